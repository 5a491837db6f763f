/*
 * Implements a WPF content control that its user can resize by dragging its edges or corners with
 * the mouse or by touch, and that moves to the front when pressed. A press calls
 * GetResizeDirection to test the pointer against hot zones around the Container template part. A
 * press inside a zone starts a resize: the start point and size are stored, the pointer is
 * captured, and each move turns the distance travelled, divided by the shared mind map scale, into
 * a new Width and Height through AdjustSize and OnApplySize. Releasing raises Resized if any move
 * happened. Size changes keep the resize border in step and raise Resizing. A static MaxZIndex is
 * shared by all instances to keep a pressed control on top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;
using System.Windows.Media;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// Container is required and Root and resizeBorder are optional: OnApplyTemplate throws without
    /// Container, while resizeBorder is only null-checked in OnSizeChanged. The controlState visual
    /// states are declared for templates.
    /// </summary>
    [TemplatePart(Name = "resizeBorder", Type = typeof(ResizableBorder))]
    [TemplatePart(Name = "Root", Type = typeof(Canvas))]
    [TemplatePart(Name = "Container", Type = typeof(Panel))]
    [TemplateVisualState(Name = "UnFocused", GroupName = "controlState")]
    [TemplateVisualState(Name = "Focused", GroupName = "controlState")]
    public class ResizableControl : ContentControl
    {
        #region Private Variables
        /// <summary>
        /// True from a press that lands in a resize zone until release; while set, moves resize the
        /// control instead of updating the hover cursor.
        /// </summary>
        private bool IsThumbDrag;

        /// <summary>
        /// Set by the first move of a resize drag, so a press and release without moving raises no
        /// Resized event.
        /// </summary>
        private bool isDragging = false;

        /// <summary>
        /// Result of the latest hit test; it decides which deltas OnUpdateMouseMoveCommand reads
        /// during a drag.
        /// </summary>
        protected ResizeDirection ResizeDirection = ResizeDirection.None;

        protected ResizableBorder resizeBorder;

        protected Canvas Root;

        protected Panel Container;

        /// <summary>
        /// Created once in the constructor and set as RenderTransform in OnApplyTemplate.
        /// </summary>
        private TranslateTransform transMatr;

        protected ResizeState resizeState;

        /// <summary>
        /// Backing delegates for the Resizing, Resized and IsOnFocused events, changed only through
        /// the lock-free accessors below.
        /// </summary>
        private SizeChangedEventHandler resizing;

        private EventHandler resized;

        private EventHandler onFocused;

        #endregion

        /// <summary>
        /// Static and shared by every instance: the highest ZIndex handed out so far, used to stack
        /// new and pressed controls on top.
        /// </summary>
        public static int MaxZIndex = 0;

        private bool _isFocused;

        /// <summary>
        /// Pointer position relative to the main window when the drag began; every resize delta is
        /// measured from it, not from the previous move.
        /// </summary>
        private Point MouseStartPosition;

        /// <summary>
        /// ActualWidth and ActualHeight at the start of the drag, to which scaled deltas are added.
        /// </summary>
        private double ChildStartWidth;

        private double ChildStartHeight;

        #region Public Events

        /// <summary>
        /// Resizing event, raised when the size of the control changes
        /// </summary>
        public event SizeChangedEventHandler Resizing
        {
            add
            {
                // Lock-free subscribe: the combined delegate is stored only if the field still
                // holds the value it was built from, and otherwise the loop retries with the newer
                // value, so concurrent subscribers are not lost. Combining the same handler twice
                // adds it twice.
                SizeChangedEventHandler handler = resizing;
                SizeChangedEventHandler tmpHandler;
                do
                {
                    tmpHandler = handler;
                    SizeChangedEventHandler newHandler = (SizeChangedEventHandler)Delegate.Combine(tmpHandler, value);
                    handler = Interlocked.CompareExchange(ref resizing, newHandler, tmpHandler);
                } while (handler != tmpHandler);
            }
            remove
            {
                // Same retry loop for removal; Delegate.Remove takes out the last occurrence of
                // the handler and returns the list unchanged if it is absent.
                SizeChangedEventHandler handler = resizing;
                SizeChangedEventHandler tmpHandler;
                do
                {
                    tmpHandler = handler;
                    SizeChangedEventHandler newHandler = (SizeChangedEventHandler)Delegate.Remove(tmpHandler, value);
                    handler = Interlocked.CompareExchange(ref resizing, newHandler, tmpHandler);
                } while (handler != tmpHandler);
            }
        }

        /// <summary>
        /// Resized event, raised when a resize drag ends
        /// </summary>
        public event EventHandler Resized
        {
            // Same compare-and-swap subscribe loop as Resizing, applied to the resized field.
            add
            {
                EventHandler handler = resized;
                EventHandler tmpHandler;
                do
                {
                    tmpHandler = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(tmpHandler, value);
                    handler = Interlocked.CompareExchange(ref resized, newHandler, tmpHandler);
                } while (handler != tmpHandler);
            }
            remove
            {
                EventHandler handler = resized;
                EventHandler tmpHandler;
                do
                {
                    tmpHandler = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(tmpHandler, value);
                    handler = Interlocked.CompareExchange(ref resized, newHandler, tmpHandler);
                } while (handler != tmpHandler);
            }
        }

        public event EventHandler IsOnFocused
        {
            add
            {
                // Same compare-and-swap pattern for the focus event, which the IsFocused setter
                // raises only on a change to true.
                EventHandler handler = onFocused;
                EventHandler tmpHandler;
                do
                {
                    tmpHandler = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(tmpHandler, value);
                    handler = Interlocked.CompareExchange(ref onFocused, newHandler, tmpHandler);
                } while (handler != tmpHandler);
            }
            remove
            {
                EventHandler handler = onFocused;
                EventHandler tmpHandler;
                do
                {
                    tmpHandler = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(tmpHandler, value);
                    handler = Interlocked.CompareExchange(ref onFocused, newHandler, tmpHandler);
                } while (handler != tmpHandler);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the IsResizing property. This dependency property 
        /// indicates whether the component is currently being resized.
        /// </summary>
        public bool IsResizing
        {
            get { return (bool)GetValue(IsResizingProperty); }
            set { SetValue(IsResizingProperty, value); }
        }

        /// <summary>
        /// IsResizing Dependency Property
        /// </summary>
        public static readonly DependencyProperty IsResizingProperty =
            DependencyProperty.Register("IsResizing", typeof(bool), typeof(ResizableControl),
                new PropertyMetadata(OnIsResizingChanged));

        /// <summary>
        /// Handles changes to the IsResizing property.
        /// </summary>
        /// <param name="d">
        /// The DependencyObject upon which the property has changed value.
        /// </param>
        /// <param name="e">
        /// Event data for the event.
        /// </param>
        private static void OnIsResizingChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ResizableControl)d).OnIsResizingChanged(e);
        }

        /// <summary>
        /// Provides derived classes an opportunity to handle changes to the IsResizing property.
        /// </summary>
        /// <param name="e">
        /// Event data for the event.
        /// </param>
        protected virtual void OnIsResizingChanged(DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Gets/Sets the CanResize property
        /// </summary>
        public bool CanResize
        {
            get { return (bool)GetValue(CanResizeProperty); }
            set { SetValue(CanResizeProperty, value); }
        }

        /// <summary>
        /// CanResize Dependency Property
        /// </summary>
        public static readonly DependencyProperty CanResizeProperty =
            DependencyProperty.Register("CanResize", typeof(bool), typeof(ResizableControl),
            null);

        /// <summary>
        /// 获取当前元素所在的缩放
        /// </summary>
        public double CurrentScale
        {
            get
            {
                // Reads the shared Utility.MindMapScale, so every control uses the same zoom
                // factor when turning screen distances into sizes.
                return Utility.MindMapScale;
            }
        }
        #endregion

        # region 构造
        /// <summary>
        /// Constructor for ResizableControl, sets the default style key
        /// </summary>
        public ResizableControl()
        {
            DefaultStyleKey = typeof(ResizableControl);

            // Each new control takes the current MaxZIndex and then raises it, so later controls
            // stack above earlier ones: with MaxZIndex 3, this control gets 3 and the next gets 4.
            SetValue(Canvas.ZIndexProperty, MaxZIndex);
            MaxZIndex++;

            transMatr = new TranslateTransform();

            // Mouse and touch each get a down, move and up handler that run matching logic;
            // SizeChanged keeps the resize border in step with the control.
            this.MouseLeftButtonDown += new MouseButtonEventHandler(DragDropControl_MouseLeftButtonDown);
            this.MouseLeftButtonUp += new MouseButtonEventHandler(DragDropControl_MouseLeftButtonUp);
            this.MouseMove += new MouseEventHandler(DragDropControl_MouseMove);
            this.TouchDown += new EventHandler<TouchEventArgs>(ResizableControl_TouchDown);
            this.TouchUp += new EventHandler<TouchEventArgs>(ResizableControl_TouchUp);
            this.TouchMove += new EventHandler<TouchEventArgs>(ResizableControl_TouchMove);
            this.SizeChanged += OnSizeChanged;
        } 
        #endregion


        /// <summary>
        /// Needs resizeBorder resolved by OnApplyTemplate before it is set. Setting it to true
        /// again raises IsOnFocused again, since no old value is compared.
        /// </summary>
        public bool IsFocused
        {
            get { return _isFocused; }
            set
            {
                _isFocused = value;
                if (_isFocused)
                {
                    resizeBorder.Visibility = System.Windows.Visibility.Visible;
                    // CanResize gates hover hit testing in the move handlers, so only a focused
                    // control shows resize cursors.
                    this.CanResize = true;
                    if (this.onFocused != null)
                        this.onFocused(this, new EventArgs());

                }
                else
                {
                    resizeBorder.Visibility = System.Windows.Visibility.Collapsed;
                    this.CanResize = false;
                }
            }
        }

        #region Template Methods
        /// <summary>
        /// Getting access to the template parts
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Root and resizeBorder are read with as-casts and may be null; only Container is
            // checked.
            Root = this.GetTemplateChild("Root") as Canvas;

            Container = this.GetTemplateChild("Container") as Panel;

            // Container is checked because ArrangeOverride and GetResizeDirection read its size
            // and position.
            if (Container == null)
            {
                throw new ResizableException("Template part 'resizeBorder' of type 'Css.ResizableBorder' could not be found");
            }

            resizeBorder = this.GetTemplateChild("resizeBorder") as ResizableBorder;

            // The translate transform keeps the offsets it was created with, zero on both axes.
            this.RenderTransform = transMatr;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Base arrangement runs first so Container has an ActualWidth and ActualHeight to
            // copy.
            Size returnSize = base.ArrangeOverride(finalSize);

            // An unset (NaN) Width or Height is filled from Container once, after which the
            // control has an explicit size that drags can change.
            if (double.IsNaN(this.Width))
            {
                this.Width = Container.ActualWidth;
            }
            if (double.IsNaN(this.Height))
            {
                this.Height = Container.ActualHeight;
            }

            // The content is arranged at the top-left at its own desired size, independent of
            // finalSize.
            UIElement child = this.Content as UIElement;
            if (child != null)
            {
                Size desiredSize = child.DesiredSize;

                child.Arrange(new Rect(0, 0, desiredSize.Width, desiredSize.Height));
            }

            return returnSize;
        }

        #endregion

        private void ResizableControl_TouchMove(object sender, System.Windows.Input.TouchEventArgs e)
        {
            // Touch position relative to the main window, the same reference used for the start
            // point.
            Point currentPoint = e.GetTouchPoint(Application.Current.MainWindow).Position;
            // During a resize drag every move recomputes the size from the stored start values.
            if (IsThumbDrag)
            {
                isDragging = true;
                if (this.ResizeDirection != ResizeDirection.None)
                {
                    this.OnUpdateMouseMoveCommand(sender, e);
                }
            }
            else if (CanResize)
            {
                // Not dragging: hovering over a zone of a focused control only updates
                // ResizeDirection and the cursor.
                ResizeDirection = GetResizeDirection(currentPoint);
                UpdateResizeCursor(this.ResizeDirection);
            }
        }

        private void DragDropControl_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Mouse hit testing uses GetPosition(null), while the drag deltas in
            // OnUpdateMouseMoveCommand use positions relative to the main window.
            Point currentPoint = e.GetPosition(null);
            if (IsThumbDrag)
            {
                isDragging = true;
                if (this.ResizeDirection != ResizeDirection.None)
                {
                    this.OnUpdateMouseMoveCommand(sender, e);
                }
            }
            else if (CanResize)
            {
                ResizeDirection = GetResizeDirection(currentPoint);
                UpdateResizeCursor(this.ResizeDirection);
            }
        }

        #region Private Methods

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {

            // Before the template is applied there is no border to size and Resizing is not
            // raised. After that, every size change raises it, including ones from layout or from
            // UpdateNewSizeWhenZoomWithTouch, not just from drags.
            if (resizeBorder != null)
            {
                resizeBorder.Width = e.NewSize.Width;
                resizeBorder.Height = e.NewSize.Height;

                if (this.resizing != null)
                {
                    this.resizing(this, e);
                }
            }
        }

        private void DragDropControl_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Ends a resize drag. Opacity is set back to 1 rather than divided by 0.8, so the
            // pressed dimming is fully undone.
            if (IsThumbDrag)
            {
                this.Opacity = 1;
                // Resized is raised only if the pointer moved while dragging.
                if (isDragging)
                {
                    OnResized();
                }

                this.ReleaseMouseCapture();
                IsThumbDrag = false;
                IsResizing = false;
                isDragging = false;
            }

            // The button release is always marked handled, even when no drag was in progress.
            e.Handled = true;
        }

        private void ResizableControl_TouchUp(object sender, System.Windows.Input.TouchEventArgs e)
        {
            // Touch counterpart of the mouse-up logic; it releases the touch device captured on
            // TouchDown.
            if (IsThumbDrag)
            {
                this.Opacity = 1;
                if (isDragging)
                {
                    OnResized();
                }

                this.ReleaseTouchCapture(e.TouchDevice);
                IsThumbDrag = false;
                IsResizing = false;
                isDragging = false;
            }

            e.Handled = true;
        }

        /// <summary>
        /// bring to front when touched
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResizableControl_TouchDown(object sender, System.Windows.Input.TouchEventArgs e)
        {
            // Focus is applied before the handled check, so a press already handled by a child
            // still focuses the control.
            if (IsFocused == false)
            {
                IsFocused = true;                
            }

            // A handled press skips both the resize start and the bring-to-front step.
            if (e.Handled)
            {
                return;
            }

            // Start point and start size are stored on every unhandled press, whether or not it
            // lands in a resize zone.
            this.MouseStartPosition = e.GetTouchPoint(Application.Current.MainWindow).Position;
            this.ChildStartWidth = this.ActualWidth;
            this.ChildStartHeight = this.ActualHeight;

            Point currentPoint = e.GetTouchPoint(Application.Current.MainWindow).Position;
            ResizeDirection = GetResizeDirection(currentPoint);
            // Only a press inside a zone starts a drag. A press elsewhere leaves the event
            // unhandled and the control at its size.
            if (this.ResizeDirection != ResizeDirection.None)
            {
                IsThumbDrag = true;
                // Dims the control to 80% of its opacity while resizing; the release handler
                // restores full opacity.
                this.Opacity *= .8;
                this.CaptureTouch(e.TouchDevice);
                IsResizing = true;
                e.Handled = true;
            }

            // Raises the control to the top: if its index is above MaxZIndex, MaxZIndex becomes
            // index+1; if below, MaxZIndex goes up by one; if equal, it stays. For example, with
            // MaxZIndex 5, index 3 gives 6, index 5 stays 5, and index 8 gives 9.
            int currentIndex = (int)this.GetValue(Canvas.ZIndexProperty);

            if (currentIndex > MaxZIndex)
            {
                MaxZIndex = currentIndex + 1;
            }
            else if (currentIndex < MaxZIndex)
            {
                MaxZIndex++;
            }
            SetValue(Canvas.ZIndexProperty, MaxZIndex);
        }

        /// <summary>
        /// Bring to front and focus when mouse down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragDropControl_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Mouse counterpart of TouchDown: focus first, then return early if the press is
            // already handled.
            if (IsFocused == false)
            {
                IsFocused = true;                
            }

            if (e.Handled)
            {
                return;
            }

            this.MouseStartPosition = e.GetPosition(Application.Current.MainWindow);
            this.ChildStartWidth = this.ActualWidth;
            this.ChildStartHeight = this.ActualHeight;

            // The hit test uses a point from GetPosition(null), while the stored start point is
            // relative to the main window.
            Point currentPoint = e.GetPosition(null);
            ResizeDirection = GetResizeDirection(currentPoint);
            if (this.ResizeDirection != ResizeDirection.None)
            {
                IsThumbDrag = true;
                this.Opacity *= .8;
                this.CaptureMouse();
                IsResizing = true;
                e.Handled = true;
            }

            // Same bring-to-front rule as TouchDown: the control ends with ZIndex equal to the
            // updated MaxZIndex.
            int currentIndex = (int)this.GetValue(Canvas.ZIndexProperty);

            if (currentIndex > MaxZIndex)
            {
                MaxZIndex = currentIndex + 1;
            }
            else if (currentIndex < MaxZIndex)
            {
                MaxZIndex++;
            }
            SetValue(Canvas.ZIndexProperty, MaxZIndex);
        }

        /// <summary>
        /// Compares the point with the Container bounds from Position.GetAbsolutePosition, widened
        /// by the scaled width and height. Corners are tested first within 6×scale on both axes,
        /// then edges within 4×scale in the order top, right, bottom, left. Example at scale 1,
        /// Container at (100,100) sized 200×50: point (103,148) is 3 from the left and 2 from the
        /// bottom, giving SouthWest; point (150,102) is near no corner and 2 from the top, giving
        /// North.
        /// </summary>
        private ResizeDirection GetResizeDirection(Point p)
        {
            double left = p.X;
            double top = p.Y;

            Point containerPosition = Position.GetAbsolutePosition(this.Container);
            double containerLeft = containerPosition.X;
            double containerTop = containerPosition.Y;
            //右面的坐标
            double containerRight = containerLeft + this.Container.ActualWidth * Utility.MindMapScale;
            //下面的坐标
            double containerBottom = containerTop + this.Container.ActualHeight * Utility.MindMapScale;
            // Corner zones are wider than edge zones, and both grow with the zoom so they stay the
            // same size on screen relative to the content.
            double helperVar = 6 * Utility.MindMapScale;    //热区范围
            double edgeHelperVar = 4 * Utility.MindMapScale;

            // Near the left or right edge but not near a corner, the tests fall through to the
            // edge checks below.
            if (Math.Abs(left - containerLeft) < helperVar)
            {
                if (Math.Abs(top - containerTop) < helperVar)
                {
                    this.ResizeDirection = ResizeDirection.NorthWest;
                    return this.ResizeDirection;
                }
                if (Math.Abs(containerBottom - top) < helperVar)
                {
                    this.ResizeDirection = ResizeDirection.SouthWest;
                    return this.ResizeDirection;
                }
            }
            else if (Math.Abs(containerRight - left) < helperVar)
            {
                if (Math.Abs(containerBottom - top) < helperVar)
                {
                    this.ResizeDirection = ResizeDirection.SouthEast;
                    return this.ResizeDirection;
                }
                if (Math.Abs(top - containerTop) < helperVar)
                {
                    this.ResizeDirection = ResizeDirection.NorthEast;
                    return this.ResizeDirection;
                }
            }

            // The first matching edge wins, so a point within range of both top and bottom, which
            // happens on very short containers, reports North.
            if (Math.Abs(top - containerTop) < edgeHelperVar)
            {
                this.ResizeDirection = ResizeDirection.North;
            }
            else if (Math.Abs(containerRight - left) < edgeHelperVar)
            {
                this.ResizeDirection = ResizeDirection.East;
            }
            else if (Math.Abs(containerBottom - top) < edgeHelperVar)
            {
                this.ResizeDirection = ResizeDirection.South;
            }
            else if (Math.Abs(left - containerLeft) < edgeHelperVar)
            {
                this.ResizeDirection = ResizeDirection.West;
            }
            else
            {
                this.ResizeDirection = ResizeDirection.None;
            }

            return this.ResizeDirection;
        }


        /// <summary>
        /// Only the four edge directions get a sizing cursor. Corners and None show the arrow
        /// cursor.
        /// </summary>
        private void UpdateResizeCursor(ResizeDirection direction)
        {
            switch (direction)
            {
                case ResizeDirection.East:
                case ResizeDirection.West:
                    this.Cursor = System.Windows.Input.Cursors.SizeWE;
                    break;

                case ResizeDirection.North:
                case ResizeDirection.South:
                    this.Cursor = System.Windows.Input.Cursors.SizeNS;
                    break;

                default:
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                    break;
            }
        }

        private void OnResized()
        {
            if (this.resized != null)
            {
                // Subscribers receive null as their EventArgs.
                this.resized(this, null);
            }
        }
        #endregion

        /// <summary>
        /// Animated size change
        /// </summary>
        /// <param name="finalSize"></param>
        protected virtual void OnPreviewChangeSize(Size finalSize)
        {

        }

        /// <summary>
        /// Hook for derived classes to constrain a requested size; the base returns the size
        /// unchanged.
        /// </summary>
        protected virtual Size AdjustSize(Size desiredSize)
        {
            return desiredSize;
        }

        /// <summary>
        /// Runs on every drag move: AdjustSize may alter the request, and the method returns early
        /// if the result equals the current Width and Height.
        /// </summary>
        private void OnApplySize(Size desiredSize)
        {
            Size adjustSize = AdjustSize(desiredSize);

            if (adjustSize.Equals(new Size(Width, Height)))
            {
                return;
            }
            else
            {
                // Derived classes see the new size before it is applied. Setting Width and Height
                // then triggers SizeChanged, which updates resizeBorder and raises Resizing.
                OnPreviewChangeSize(adjustSize);

                Width = adjustSize.Width;
                Height = adjustSize.Height;                
                return;
            }
        }

        /// <summary>
        /// Turns the pointer travel since the press into a size change. North and West deltas are
        /// reversed so that dragging up or left makes the control larger.
        /// </summary>
        private void OnUpdateMouseMoveCommand(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Point p = e.GetPosition(Application.Current.MainWindow);
            double deltaHorizontal = 0, deltaVertical = 0;

            // Each case fills only the axes its direction controls; the other delta stays 0, so
            // that dimension keeps its start size.
            switch (this.ResizeDirection)
            {
                case ResizeDirection.North:
                    deltaVertical = MouseStartPosition.Y - p.Y;
                    break;

                case ResizeDirection.East:
                    deltaHorizontal = p.X - MouseStartPosition.X;
                    break;

                case ResizeDirection.South:
                    deltaVertical = p.Y - MouseStartPosition.Y;
                    break;

                // Negating the rightward travel gives the same value as the start X minus the
                // current X used by the touch version.
                case ResizeDirection.West:
                    deltaHorizontal = p.X - MouseStartPosition.X;
                    deltaHorizontal = -deltaHorizontal;
                    break;

                case ResizeDirection.NorthEast:
                    deltaHorizontal = p.X - MouseStartPosition.X;
                    deltaVertical = MouseStartPosition.Y - p.Y;
                    break;
                case ResizeDirection.NorthWest:
                    deltaHorizontal = MouseStartPosition.X - p.X;
                    deltaVertical = MouseStartPosition.Y - p.Y;
                    break;

                case ResizeDirection.SouthEast:
                    deltaHorizontal = p.X - MouseStartPosition.X;
                    deltaVertical = p.Y - MouseStartPosition.Y;
                    break;

                case ResizeDirection.SouthWest:
                    deltaHorizontal = MouseStartPosition.X - p.X;
                    deltaVertical = p.Y - MouseStartPosition.Y;
                    break;
            }

            // Deltas are in screen units and are divided by the scale to get control units, then
            // clamped at 0. Example: scale 2, start width 100, an East drag from X 300 to 340
            // gives delta 40 and width 100 + 40/2 = 120; dragging back past X 100 gives a negative
            // sum, clamped to 0.
            this.OnApplySize(new Size(Math.Max(0, ChildStartWidth + deltaHorizontal / this.CurrentScale), Math.Max(0, ChildStartHeight + deltaVertical / this.CurrentScale)));
        }

        /// <summary>
        /// Touch version of the mouse overload: the same direction table and formula, using the
        /// touch point relative to the main window.
        /// </summary>
        private void OnUpdateMouseMoveCommand(object sender, System.Windows.Input.TouchEventArgs e)
        {
            Point p = e.GetTouchPoint(Application.Current.MainWindow).Position;
            double deltaHorizontal = 0, deltaVertical = 0;

            switch (this.ResizeDirection)
            {
                case ResizeDirection.East:
                    deltaHorizontal = p.X - MouseStartPosition.X;
                    break;

                case ResizeDirection.North:
                    deltaVertical = MouseStartPosition.Y - p.Y;
                    break;

                case ResizeDirection.South:
                    deltaVertical = p.Y - MouseStartPosition.Y;
                    break;

                case ResizeDirection.West:
                    deltaHorizontal = MouseStartPosition.X - p.X;
                    break;

                case ResizeDirection.NorthEast:
                    deltaHorizontal = p.X - MouseStartPosition.X;
                    deltaVertical = MouseStartPosition.Y - p.Y;
                    break;

                case ResizeDirection.NorthWest:
                    deltaHorizontal = MouseStartPosition.X - p.X;
                    deltaVertical = MouseStartPosition.Y - p.Y;
                    break;

                case ResizeDirection.SouthEast:
                    deltaHorizontal = p.X - MouseStartPosition.X;
                    deltaVertical = p.Y - MouseStartPosition.Y;
                    break;

                case ResizeDirection.SouthWest:
                    deltaHorizontal = MouseStartPosition.X - p.X;
                    deltaVertical = p.Y - MouseStartPosition.Y;
                    break;
            }
            // Same scaled and clamped formula as the mouse overload, so touch and mouse drags
            // resize alike.
            OnApplySize(new Size(Math.Max(0, ChildStartWidth + deltaHorizontal / this.CurrentScale), Math.Max(0, ChildStartHeight + deltaVertical / this.CurrentScale)));
        }

        /// <summary>
        /// Sets the size directly from the arguments, treating them as sizes, not as amounts added
        /// to the current size. Each dimension is at least 16: (10, 40) gives 16×40.
        /// </summary>
        public void UpdateNewSizeWhenZoomWithTouch(double deltaX, double deltaY)
        {
            this.Width = Math.Max(16, deltaX);
            this.Height =Math.Max(16, deltaY);
        }
    }
}
