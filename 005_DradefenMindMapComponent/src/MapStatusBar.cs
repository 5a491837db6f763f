/*
 * Implements a templated status bar for a mind map view: it shows a title and user name, optional
 * chat, message and online-status image buttons, and a zoom control built from plus and minus
 * buttons, a slider and a percentage button. OnApplyTemplate looks up the named template parts
 * once, applies any image paths set before that, and wires part clicks to handlers that re-raise
 * them as the public events. The zoom level lives in ZoomLevel, normally from 0.1 to 4, and maps
 * onto slider positions 0 to 100 through a pair of piecewise-linear conversions that put 1 at
 * position 50. Slider moves raise ZoomValueChanging on every change and defer one ZoomValueChanged
 * to the next LayoutUpdated. Plus and minus clicks raise ZoomValueChanged at once, and
 * SyncZoomLevel moves the slider without going through the slider handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// These attributes declare the named parts the control template is expected to contain;
    /// OnApplyTemplate fetches each one by the matching constant below and casts it to the concrete
    /// type that the code then uses.
    /// </summary>
    [TemplatePart(Name = "imgButtonMessage", Type = typeof(ImgButton))]
    [TemplatePart(Name = "imgButtonChat", Type = typeof(ImgButton))]
    [TemplatePart(Name = "imgOnlineStatus", Type = typeof(ImgButton))]
    [TemplatePart(Name = "plusButton", Type = typeof(CircleButton))]
    [TemplatePart(Name = "minusButton", Type = typeof(CircleButton))]
    [TemplatePart(Name = "sliderZoom", Type = typeof(Slider))]
    [TemplatePart(Name = "btnZoom", Type = typeof(Button))]
    [TemplatePart(Name = "txtCheckOrModify", Type = typeof(TextBlock))]
    [TemplatePart(Name = "txtUser", Type = typeof(TextBlock))]
    [TemplatePart(Name = "gridStatus", Type = typeof(Grid))]
    [TemplatePart(Name = "canvasStatus", Type = typeof(Canvas))]
    public class MapStatusBar : ContentControl
    {
        /// <summary>
        /// Names passed to GetTemplateChild; each must equal the x:Name used in the control
        /// template, otherwise the lookup returns null.
        /// </summary>
        public const string ImgButtonMessage = "imgButtonMessage";
        public const string ImgButtonChat = "imgButtonChat";
        public const string ImgOnlineStatus = "imgOnlineStatus";
        public const string PlusButton = "plusButton";
        public const string MinusButton = "minusButton";
        public const string SliderZoom = "sliderZoom";
        public const string BtnZoom = "btnZoom";
        public const string TxtCheckOrModify = "txtCheckOrModify";
        public const string TxtUser = "txtUser";
        public const string TxtTime = "txtTime";
        public const string GridStatus = "gridStatus";
        public const string CanvasStatus = "canvasStatus";

        public MapStatusBar()
        {
            // Points the control at the style keyed by its own type, so the default template that
            // holds the named parts is picked up from the theme resources.
            this.DefaultStyleKey = typeof(MapStatusBar);
            // Starts at 1, the 100% level, which GetZoomToSliderPosition maps to the slider
            // midpoint 50.
            ZoomLevel = 1;  
            // SizeChanged hides or shows the status parts by width, and LayoutUpdated delivers the
            // deferred ZoomValueChanged after slider moves.
            SizeChanged += new SizeChangedEventHandler(MapStatusBar_SizeChanged);
            LayoutUpdated += new EventHandler(MapStatusBar_LayoutUpdated);
        }

        #region 事件声明

        /// <summary>
        /// 缩放值改变事件
        /// </summary>
        public event ZoomValueChangeHandler ZoomValueChanged;

        /// <summary>
        /// 缩放值正在改变事件
        /// </summary>
        public event ZoomValueChangeHandler ZoomValueChanging;

        /// <summary>
        /// “恢复为默认大小”按钮 单击事件
        /// </summary>
        public event EventHandler ZoomButtonClicked;

        /// <summary>
        /// 聊天按钮单击事件
        /// </summary>
        public event EventHandler ChatButtonClicked;

        /// <summary>
        /// 留言按钮单击事件
        /// </summary>
        public event EventHandler MessageButtonClicked;

        /// <summary>
        /// 是否在线按钮单击事件
        /// </summary>
        public event EventHandler OnlineStatusButtonClicked;
        #endregion 

        #region 依赖属性
        /// <summary>
        /// 减号图片地址Uri
        /// </summary>
        public static readonly DependencyProperty MinusImageSourceProperty =
            DependencyProperty.Register("MinusImageSource", typeof(string), typeof(MapStatusBar), new PropertyMetadata(OnPropertyMinusImageSourceChanged));

        /// <summary>
        /// 减号图片地址Uri
        /// </summary>
        public string MinusImageSource
        {
            get { return (string)this.GetValue(MinusImageSourceProperty); }
            set { this.SetValue(MinusImageSourceProperty, value); }
        }

        /// <summary>
        /// 当前缩放值
        /// </summary>
        public double ZoomLevel { get; set; }

        /// <summary>
        /// Forwards the new path to the minus button only once the template has been applied; a
        /// value set earlier is copied over in OnApplyTemplate instead. A null value is passed
        /// through as is.
        /// </summary>
        private static void OnPropertyMinusImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            
            MapStatusBar bar = d as MapStatusBar;
            if (bar != null)
            {
                if (bar.minusButton != null)
                {
                    bar.minusButton.ImageSource = (string)e.NewValue;
                }
            }
        }

        /// <summary>
        /// 加号图片地址Uri
        /// </summary>
        public static readonly DependencyProperty PlusImageSourceProperty =
            DependencyProperty.Register("PlusImageSource", typeof(string), typeof(MapStatusBar), new PropertyMetadata(OnPropertyPlusImageSourceChanged));

        /// <summary>
        /// 加号图片地址Uri
        /// </summary>
        public string PlusImageSource
        {
            get { return (string)this.GetValue(PlusImageSourceProperty); }
            set { this.SetValue(PlusImageSourceProperty, value); }
        }

        /// <summary>
        /// Same pattern as the minus image: the plus button gets the value directly when it exists,
        /// otherwise OnApplyTemplate copies it later.
        /// </summary>
        private static void OnPropertyPlusImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapStatusBar bar = d as MapStatusBar;
            if (bar != null)
            {
                if (bar.plusButton != null)
                {
                    bar.plusButton.ImageSource = (string)e.NewValue;
                }
            }
        }

        /// <summary>
        /// 聊天图片的Uri地址
        /// </summary>
        public static readonly DependencyProperty ChatImageSourceProperty =
            DependencyProperty.Register("ChatImageSource", typeof(string), typeof(MapStatusBar), new PropertyMetadata(OnPropertyChatImageSourceChanged));

        /// <summary>
        /// 聊天图片Uri地址
        /// </summary>
        public string ChatImageSource
        {
            get { return (string)this.GetValue(ChatImageSourceProperty); }
            set { this.SetValue(ChatImageSourceProperty, value); }
        }

        /// <summary>
        /// Only a non-null value is applied, so clearing the property leaves the previous image and
        /// its visibility in place. The path is resolved through
        /// Utility.GetImageSourceUrlFromImageFolder and loaded as a relative Uri.
        /// </summary>
        private static void OnPropertyChatImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapStatusBar bar = d as MapStatusBar;
            if (bar != null)
            {
                if (bar.imgButtonChat != null)
                {
                    if (bar.ChatImageSource != null)
                    {
                        bar.imgButtonChat.Source = new BitmapImage(new Uri(Utility.GetImageSourceUrlFromImageFolder((string)e.NewValue), UriKind.Relative));
                        bar.imgButtonChat.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// 在线状态的图片地址Uri
        /// </summary>
        public static readonly DependencyProperty OnlineStatusImageSourceProperty =
            DependencyProperty.Register("OnlineStatusImageSource", typeof(string), typeof(MapStatusBar), new PropertyMetadata(OnPropertyOnlineStatusImageSourceChanged));

        /// <summary>
        /// 在线状态的图片地址Uri
        /// </summary>
        public string OnlineStatusImageSource
        {
            get { return (string)this.GetValue(OnlineStatusImageSourceProperty); }
            // The set is queued on the control's Dispatcher rather than applied inline, so it can
            // be called from another thread. Because BeginInvoke is asynchronous, a get right
            // after a set can still return the old value.
            set
            {
                //防止跨线程访问组件错误
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.SetValue(OnlineStatusImageSourceProperty, value);
                }));
            }
        }

        /// <summary>
        /// Loads the new image and picks the tooltip by whether the path contains "online", an
        /// ordinal and case-sensitive test. This tooltip replaces the generic one OnApplyTemplate
        /// assigns, but only for changes made after the template exists.
        /// </summary>
        private static void OnPropertyOnlineStatusImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapStatusBar bar = d as MapStatusBar;
            if (bar != null)
            {
                if (bar.imgOnlineStatus != null)
                {
                    if (bar.OnlineStatusImageSource != null)
                    {
                        string source = (string)e.NewValue;
                        bar.imgOnlineStatus.Source = new BitmapImage(new Uri(Utility.GetImageSourceUrlFromImageFolder(source), UriKind.RelativeOrAbsolute));
                        bar.imgOnlineStatus.Visibility = Visibility.Visible;
                        if (source.Contains("online"))
                        {
                            ToolTipService.SetToolTip(bar.imgOnlineStatus, Utility.GetResource("StrOnlineTip"));
                        }
                        else
                        {
                            ToolTipService.SetToolTip(bar.imgOnlineStatus, Utility.GetResource("StrOfflineTip"));
                        }
                    }
                }
            }
        }

        public bool IsOnline { get; set; }

        /// <summary>
        /// 留言图片地址Uri
        /// </summary>
        public static readonly DependencyProperty MessageImageSourceProperty =
            DependencyProperty.Register("MessageImageSource", typeof(string), typeof(MapStatusBar), new PropertyMetadata(OnPropertyMessageImageSourceChanged));

        /// <summary>
        /// 留言图片地址Uri
        /// </summary>
        public string MessageImageSource
        {
            get { return (string)this.GetValue(MessageImageSourceProperty); }
            set { this.SetValue(MessageImageSourceProperty, value); }
        }

        /// <summary>
        /// 是否存在留言
        /// </summary>
        public bool IsHasMessage
        {
            // Reports whether the message button is showing, and returns false before the template
            // is applied because the button is not yet known.
            get
            {
                if (imgButtonMessage == null)
                {
                    return false;
                }
                return (imgButtonMessage.Visibility == Visibility.Visible);
            }
            set
            {
                if (imgButtonChat != null)
                {
                    if (value)
                    {
                        imgButtonMessage.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        imgButtonMessage.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// Returns early for a non-MapStatusBar sender, then follows the chat image pattern: a null
        /// value is ignored, and any other value is loaded and makes the button visible.
        /// </summary>
        private static void OnPropertyMessageImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapStatusBar bar = d as MapStatusBar;
            if (bar == null)
            {
                return;
            }
            if (bar.imgButtonMessage != null)
            {
                if (bar.MessageImageSource != null)
                {
                    bar.imgButtonMessage.Source = new BitmapImage(new Uri(Utility.GetImageSourceUrlFromImageFolder((string)e.NewValue), UriKind.RelativeOrAbsolute));
                    bar.imgButtonMessage.Visibility = Visibility.Visible;
                }
            }
        }

        #endregion

        #region 组件属性及变量定义
        /// <summary>
        /// Template parts are null until OnApplyTemplate fills them, so every path that can run
        /// earlier checks them for null first.
        /// </summary>
        private CircleButton minusButton;
        private CircleButton plusButton;
        private Slider sliderZoom;
        private MyTransparentButton btnZoom;
        private TextBlock txtCheckOrModfy;
        private TextBlock txtUser;
        

        private Grid gridStatus;
        private Canvas canvasStatus;

        private ImgButton imgButtonChat;
        private ImgButton imgButtonMessage;
        private ImgButton imgOnlineStatus;
        
        /// <summary>
        /// Set at the end of OnApplyTemplate so that lookup and event wiring happen only once; a
        /// later template application keeps the first set of part references.
        /// </summary>
        private bool _isLoaded;
        /// <summary>
        /// Armed by sliderZoom_ValueChanged and cleared by MapStatusBar_LayoutUpdated, which limits
        /// a run of slider changes to a single ZoomValueChanged.
        /// </summary>
        private bool _needFireZoomValueChanged;
        /// <summary>
        /// Zoom level from before the current change, sent as the old value in both zoom events.
        /// </summary>
        private double _beforeSliderZoomLevel;
        #endregion

        #region 事件响应函数
        /// <summary>
        /// 状态栏尺寸变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapStatusBar_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Ignores size changes that come before the template is applied.
            if (gridStatus == null)
            {
                return;
            }
            // Below 460 device-independent pixels, the grid and canvas holding the status parts
            // are collapsed so the bar keeps only its remaining content.
            if (this.ActualWidth < 460)
            {
                //隐藏按钮
                gridStatus.Visibility = Visibility.Collapsed;
                canvasStatus.Visibility = Visibility.Collapsed;
            }
            else
            {
                //显示按钮
                gridStatus.Visibility = Visibility.Visible;
                canvasStatus.Visibility = Visibility.Visible;
            }
        }

        private void MapStatusBar_LayoutUpdated(object sender, EventArgs e)
        {
            // LayoutUpdated fires very often, so it does nothing unless a slider change is
            // pending. Clearing the flag first makes the event fire once per batch. For example, a
            // drag that raises three ValueChanged calls before layout runs produces one
            // ZoomValueChanged, carrying the level from before the first call.
            if (!this._needFireZoomValueChanged) return;
            this._needFireZoomValueChanged = false;

            double zoomValue = this.ZoomLevel;
            if (this.ZoomValueChanged != null)
            {
                // Reports ZoomLevel as the new value; the slider handler keeps it current.
                this.ZoomValueChanged(this, new StatusBarEventArgs(zoomValue, _beforeSliderZoomLevel));
            }
        }

        /// <summary>
        /// “在线状态” 单击响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgOnlineStatus_ButtonClick(object sender, EventArgs e)
        {
            // Passes on the ImgButton as sender together with its original args, not this control.
            if (OnlineStatusButtonClicked != null)
            {
                OnlineStatusButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// “留言信息” 单击响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgButtonMessage_ButtonClick(object sender, EventArgs e)
        {
            // Re-raises the message button click with the clicked button as sender.
            if (MessageButtonClicked != null)
            {
                MessageButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// “聊天信息” 单击响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgButtonChat_ButtonClick(object sender, EventArgs e)
        {
            // Re-raises the chat button click with the clicked button as sender.
            if (ChatButtonClicked != null)
            {
                ChatButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// “恢复为默认大小” 单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZoom_ButtonClick(object sender, EventArgs e)
        {
            // Unlike the image buttons, this raises the event with the status bar itself as sender
            // and fresh EventArgs. Resetting the zoom is left to the subscriber.
            if (ZoomButtonClicked != null)
            {
                ZoomButtonClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// 加号按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void plusButton_ButtonClicked(object sender, EventArgs e)
        {
            double zoomValue = 1d;

            // Records the level before the step so subscribers get both old and new values.
            _beforeSliderZoomLevel = ZoomLevel;
            // Steps up by 0.1 while below 4, for example 1.0 to 1.1. A level already at 4 or above
            // is set to 4.
            if (ZoomLevel < 4)
            {
                ZoomLevel += 0.1;
            }
            else
            {
                ZoomLevel = 4;
            }

            // Moves the slider and the text without sliderZoom_ValueChanged, so the event below is
            // the only one raised for the click.
            SyncZoomLevel(ZoomLevel);

            if (this.ZoomValueChanged != null)
            {
                this.ZoomValueChanged(this, new StatusBarEventArgs(ZoomLevel, _beforeSliderZoomLevel));
            }
        }

        /// <summary>
        /// 减号按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minusButton_ButtonClicked(object sender, EventArgs e)
        {
            double zoomValue = 1d;
            // Records the level before the step for the event args.
            _beforeSliderZoomLevel = ZoomLevel;
            // Steps down by 0.1 while above 0.2, for example 1.0 to 0.9. At 0.2 or below the level
            // snaps to the floor 0.1.
            if (ZoomLevel > 0.2)
            {
                ZoomLevel = ZoomLevel - 0.1;
            }
            else
            {
                ZoomLevel = 0.1;      
            }

            // Updates the slider and the percentage text with the slider handler detached, so no
            // ZoomValueChanging or deferred event is queued by this click.
            SyncZoomLevel(ZoomLevel);

            if (this.ZoomValueChanged != null)
            {
                this.ZoomValueChanged(this, new StatusBarEventArgs(ZoomLevel, _beforeSliderZoomLevel));
            }
        }
        #endregion

        /// <summary>
        /// 将缩放值转换为对应的位置
        /// </summary>
        /// <param name="zoomValue">缩放值</param>
        /// <returns>
        /// 缩放值对应缩放条的位置 范围：[ 0 - 100]
        /// </returns>
        private double GetZoomToSliderPosition(double zoomValue)
        {
            // Levels above 4 are clamped to 4. From 1 to 4 the result runs linearly from 50 to
            // 100, and from 0.1 to 1 it runs from 0 to 50. For example, 2.5 gives 50 + 1.5 × 50 /
            // 3 = 75, and 0.55 gives 0.45 / 0.9 × 50 = 25. NaN fails both comparisons and returns
            // 0.
            double result = 0;

            switch (zoomValue > 4)
            {
                case true:
                    zoomValue = 4;
                    break;
            }

            switch (zoomValue >= 1)
            {
                case true:
                    // The multiplication happens before the division, so 50 / 3 is evaluated in
                    // double arithmetic rather than as the integer 16.
                    result = 50 + (zoomValue - 1) * 50/3;
                    break;
                default:
                    switch (zoomValue < 1)
                    {
                        case true:
                            result = (zoomValue - 0.1) / 0.9 * 50;
                            break;
                    };
                    break;
            };
            return result;
        }

        /// <summary>
        /// 将缩放条位置转换为对应缩放比例
        /// </summary>
        /// <param name="sliderPosition">缩放条的位置</param>
        /// <returns>缩放值[ 0.1 - 4 ]</returns>
        private double GetSliderPositionToZoom(double sliderPosition)
        {
            // Inverse of GetZoomToSliderPosition. Position 75 gives 1 + 25 / 50 × 3 = 2.5, and
            // position 25 gives 0.1 + 0.9 × 0.5 = 0.55, so both examples round-trip. Positions
            // above 100 are not clamped here, and NaN returns 0.
            double result = 0;
            switch (sliderPosition >= 50)
            {
                case true:
                    result = 1 + (sliderPosition - 50) / 50 * 3;
                    break;
                default:
                    switch (sliderPosition < 50)
                    {
                        case true:
                            result = 0.1 + 0.9 * (sliderPosition / 50);
                            break;
                    };
                    break;
            };
            return result;
        }

        /// <summary>
        /// 设置用户信息
        /// </summary>
        /// <param name="modifyTItle"></param>
        /// <param name="user"></param>
        /// <param name="time"></param>
        public void SetUserInfo(string modifyTItle, string user, DateTime time)
        {
            // Writes the title and user into their text blocks when those parts exist. Calls made
            // before the template is applied are dropped, not stored for later.
            if (txtCheckOrModfy != null)
            {
                txtCheckOrModfy.Text = modifyTItle;
            }

            if (txtUser != null)
            {
                txtUser.Text =  user;
            }
        }

        /// <summary>
        /// Overload that writes the same two text blocks without a time argument.
        /// </summary>
        public void SetUserInfo(string modifyTItle, string user)
        {
            if (txtCheckOrModfy != null)
            {
                txtCheckOrModfy.Text = modifyTItle;
            }

            if (txtUser != null)
            {
                txtUser.Text = user;
            }
        }

        /// <summary>
        /// 同步缩放值，不触发缩放条的值改变事件
        /// </summary>
        /// <param name="zoomLevel">缩放值</param>
        public void SyncZoomLevel(double zoomLevel)
        {
            // Detaches the slider handler so that setting Value below does not raise
            // ZoomValueChanging or arm the deferred ZoomValueChanged. Removing a newly created
            // delegate works because delegates compare equal by target and method.
            if (sliderZoom != null)
            {
                sliderZoom.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(sliderZoom_ValueChanged);
            }

            // ZoomLevel is updated even when no template is applied, so a later plus or minus
            // click steps from this value.
            ZoomLevel = zoomLevel;

            if (sliderZoom != null)
            {
                sliderZoom.Value = this.GetZoomToSliderPosition(zoomLevel);
                // The percentage is truncated, not rounded: 1.25 shows "125%" and 0.555 shows
                // "55%".
                btnZoom.Content = ((int)(ZoomLevel * 100)).ToString() + "%";
                // Re-attached inside the same null check, so the handler is only added back where
                // it was removed.
                sliderZoom.ValueChanged += new RoutedPropertyChangedEventHandler<double>(sliderZoom_ValueChanged);
            }
        }

        /// <summary> 
        /// Handler for Slider.ValueChanged event. 
        /// </summary> 
        private void sliderZoom_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Only the first change in a batch records the previous level. Later changes before
            // the next layout pass keep that original, so the final ZoomValueChanged spans the
            // whole drag.
            if (!this._needFireZoomValueChanged)
            {
                _beforeSliderZoomLevel = ZoomLevel;
            }
            this._needFireZoomValueChanged = true;
            // Converts the 0–100 slider position into a zoom level, which becomes the new
            // ZoomLevel.
            double newZoomLevel = this.GetSliderPositionToZoom(e.NewValue);
            ZoomLevel = newZoomLevel;
            btnZoom.Content = ((int)(newZoomLevel * 100)).ToString() + "%";

            // Raised on every slider change, unlike ZoomValueChanged, which waits for layout.
            if (this.ZoomValueChanging != null)
            {
                this.ZoomValueChanging(this, new StatusBarEventArgs(newZoomLevel, _beforeSliderZoomLevel));
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Prevents a second template application from repeating the lookups and attaching the
            // click handlers again.
            if (this._isLoaded)
                return;

            #region 根据属性查找组件 
            // Direct casts: a missing part yields null, while a part of a different type throws
            // InvalidCastException.
            minusButton = (CircleButton)this.GetTemplateChild(MinusButton);
            plusButton = (CircleButton)this.GetTemplateChild(PlusButton);
            btnZoom = (MyTransparentButton)this.GetTemplateChild(BtnZoom);
            sliderZoom = (Slider)this.GetTemplateChild(SliderZoom);
            txtCheckOrModfy = (TextBlock)this.GetTemplateChild(TxtCheckOrModify);
            txtUser = (TextBlock)this.GetTemplateChild(TxtUser);
            gridStatus = (Grid)this.GetTemplateChild(GridStatus);
            canvasStatus = (Canvas)this.GetTemplateChild(CanvasStatus);
            imgButtonMessage = (ImgButton)this.GetTemplateChild(ImgButtonMessage);
            imgButtonChat = (ImgButton)this.GetTemplateChild(ImgButtonChat);
            imgOnlineStatus = (ImgButton)this.GetTemplateChild(ImgOnlineStatus);
            #endregion

            // Property callbacks that ran before this point found no parts and did nothing, so
            // values already set are copied onto the parts here.
            if (!string.IsNullOrEmpty(this.MinusImageSource))
            {
                minusButton.ImageSource = this.MinusImageSource;
            }
            if (!string.IsNullOrEmpty(PlusImageSource))
            {
                plusButton.ImageSource = this.PlusImageSource;
            }
            if (!string.IsNullOrEmpty(this.MessageImageSource))
            {
                imgButtonMessage.Source = new BitmapImage(new Uri(Utility.GetImageSourceUrlFromImageFolder(this.MessageImageSource), UriKind.RelativeOrAbsolute));
                imgButtonMessage.Visibility = Visibility.Visible;
            }
            if (!string.IsNullOrEmpty(this.ChatImageSource))
            {
                imgButtonChat.Source = new BitmapImage(new Uri(Utility.GetImageSourceUrlFromImageFolder(this.ChatImageSource), UriKind.RelativeOrAbsolute));
                imgButtonChat.Visibility = Visibility.Visible;
            }
            // The online status image loaded here gets the generic tooltip assigned below; the
            // online or offline tooltip appears only when the property changes later.
            if (!string.IsNullOrEmpty(OnlineStatusImageSource))
            {
                imgOnlineStatus.Source = new BitmapImage(new Uri(Utility.GetImageSourceUrlFromImageFolder(this.OnlineStatusImageSource), UriKind.RelativeOrAbsolute));
                imgOnlineStatus.Visibility = Visibility.Visible;
            }

            // Wiring assumes every part is present in the template; a null part makes these lines
            // throw NullReferenceException.
            this.imgButtonChat.ButtonClick += imgButtonChat_ButtonClick;
            this.imgButtonMessage.ButtonClick += imgButtonMessage_ButtonClick;
            this.imgOnlineStatus.ButtonClick += imgOnlineStatus_ButtonClick;
            this.minusButton.ButtonClicked += minusButton_ButtonClicked;
            this.plusButton.ButtonClicked += plusButton_ButtonClicked;
            sliderZoom.ValueChanged += new RoutedPropertyChangedEventHandler<double>(sliderZoom_ValueChanged);
            this.btnZoom.ButtonClick += btnZoom_ButtonClick;

            // Tooltip texts are looked up by key through Utility.GetResource.
            imgButtonMessage.ToolTip = Utility.GetResource("btnMessageTip");
            imgOnlineStatus.ToolTip = Utility.GetResource("btnOnlineStatusTip");
            imgButtonChat.ToolTip = Utility.GetResource("btnChatTip");

            minusButton.ToolTip = Utility.GetResource("btnMinusTip");
            plusButton.ToolTip = Utility.GetResource("btnPlusTip");
            btnZoom.ToolTip = Utility.GetResource("btnZoomTip");
            // Marks the lookup and wiring as done so the guard at the top skips them from now on.
            this._isLoaded = true;
        }
    }
}
