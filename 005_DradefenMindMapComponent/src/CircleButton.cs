/*
 * A round WPF content control whose template supplies two ellipses, a highlight path, an image and
 * a click surface, and whose look changes with the mouse. OnApplyTemplate resolves the named parts
 * once, finds the color animations inside the highlight storyboard and attaches the mouse handlers
 * to the click surface. Entering and pressing swap brushes at once, and pressing also raises
 * ButtonClicked; leaving points each animation from the brush now shown to the normal brush and
 * replays the storyboard. Every brush comes from GetBrush, which parses an XML brush set string on
 * each call with the help of HexToColor, ParsePoint and GetGradientCollection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Xml;
using System.Windows.Media.Animation;
using System.IO;
using Path = System.Windows.Shapes.Path;
using Infusion.Silverlight.Controls;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// Each name the template must supply is declared here. The constants below carry the same
    /// strings and are also used for the lookups in OnApplyTemplate, so a rename must match the
    /// template exactly, including the lower-case AnimateCanvas value.
    /// </summary>
    [TemplatePart(Name = AnimateCanvas, Type = typeof(Canvas))]
    [TemplatePart(Name = ImgOfficeButton, Type = typeof(Image))]
    [TemplatePart(Name = AnimateHighlight, Type = typeof(Storyboard))]
    [TemplatePart(Name = ColorAnimationEllipseOfficeButtonBorder, Type = typeof(ColorAnimation))]
    [TemplatePart(Name = ColorAnimationEllipseOfficeButton, Type = typeof(ColorAnimation))]
    [TemplatePart(Name = ColorAnimationEllipseOfficeButtonGradient0, Type = typeof(ColorAnimation))]
    [TemplatePart(Name = ColorAnimationEllipseOfficeButtonGradient1, Type = typeof(ColorAnimation))]
    [TemplatePart(Name = ColorAnimationPathOfficeButtonHighlightGradient0, Type = typeof(ColorAnimation))]
    [TemplatePart(Name = ColorAnimationPathOfficeButtonHighlightGradient1, Type = typeof(ColorAnimation))]
    [TemplatePart(Name = EllipseOfficeButtonBorder, Type = typeof(Ellipse))]
    [TemplatePart(Name = EllipseOfficeButton, Type = typeof(Ellipse))]
    [TemplatePart(Name = PathOfficeButtonHighlight, Type = typeof(Path))]
    [TemplatePart(Name = CanvasOfficeButtonClickSurface, Type = typeof(Canvas))]
    public class CircleButton : ContentControl
    {
        public const string ImgOfficeButton = "ImgOfficeButton";
        public const string AnimateHighlight = "AnimateHighlight";
        public const string ColorAnimationEllipseOfficeButtonBorder = "ColorAnimationEllipseOfficeButtonBorder";
        public const string ColorAnimationEllipseOfficeButton = "ColorAnimationEllipseOfficeButton";
        public const string ColorAnimationEllipseOfficeButtonGradient0 = "ColorAnimationEllipseOfficeButtonGradient0";
        public const string ColorAnimationEllipseOfficeButtonGradient1 = "ColorAnimationEllipseOfficeButtonGradient1";
        public const string ColorAnimationPathOfficeButtonHighlightGradient0 = "ColorAnimationPathOfficeButtonHighlightGradient0";
        public const string ColorAnimationPathOfficeButtonHighlightGradient1 = "ColorAnimationPathOfficeButtonHighlightGradient1";
        public const string EllipseOfficeButtonBorder = "EllipseOfficeButtonBorder";
        public const string EllipseOfficeButton = "EllipseOfficeButton";
        public const string PathOfficeButtonHighlight = "PathOfficeButtonHighlight";
        public const string CanvasOfficeButtonClickSurface = "CanvasOfficeButtonClickSurface";
        public const string AnimateCanvas = "animateCanvas";

        /// <summary>
        /// Stays null until the template is applied, so an ImageSource set earlier is loaded by
        /// OnApplyTemplate rather than by the change callback.
        /// </summary>
        private Image imgOfficeButton;
        internal Storyboard HighlightStoryboard;
        internal ColorAnimation BorderColorAnimation;
        internal ColorAnimation EllipseButtonColorAnimation;
        internal ColorAnimation GradientStop0Animation;
        internal ColorAnimation GradientStop1Animation;
        internal ColorAnimation HighlightGradient0Animation;
        internal ColorAnimation HighlightGradient1Animation;

        internal Ellipse BorderEllipse;
        internal Ellipse ButtonEllipse;
        internal Path HighlightPath;
        internal Canvas ClickSurfaceCanvas;
        internal Canvas AnimationCanvas;
        /// <summary>
        /// Set at the end of OnApplyTemplate so that a second call returns early and the mouse
        /// handlers are not attached twice.
        /// </summary>
        private bool isTemplateApplied;
        public CircleButton()
        {
            // Lets the theme style keyed by this type supply the control template.
            DefaultStyleKey = typeof(CircleButton);
        }

        /// <summary>
        /// Holds a path string, not an ImageSource object; the change callback turns it into a URI
        /// through Utility.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(string), typeof(CircleButton), new PropertyMetadata(
new PropertyChangedCallback(ImageSourceProperty_Changed)));
        public event EventHandler ButtonClicked;

        public string ImageSource
        {
            get { return (string)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Any change before the template is applied, or to null, is ignored here and left to
        /// OnApplyTemplate.
        /// </summary>
        private static void ImageSourceProperty_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            CircleButton ib = obj as CircleButton;
            if (ib == null || ib.ImageSource == null ||
                ib.imgOfficeButton == null ||
                e.NewValue == null)
            {
                return;
            }
            // The URI is built as RelativeOrAbsolute, so the string returned by Utility may take
            // either form.
            ib.imgOfficeButton.Source = new BitmapImage(new Uri(Utility.GetImageSourceUrlFromImageFolder((string)e.NewValue), UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// The order matters: the canvas must be found before the storyboard is read from its
        /// resources, and HighlightStoryboard must be set before any GetAnimation call, because
        /// GetAnimation walks its children.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (isTemplateApplied)
            {
                return;
            }
            this.AnimationCanvas = (Canvas)GetTemplateChild(AnimateCanvas);
            // If the canvas part is missing, this call on a null canvas throws; WPF FindResource
            // also throws when the key is not found.
            this.HighlightStoryboard = (Storyboard)this.AnimationCanvas.FindResource(AnimateHighlight);
            this.BorderColorAnimation = GetAnimation(ColorAnimationEllipseOfficeButtonBorder);
            this.EllipseButtonColorAnimation = GetAnimation(ColorAnimationEllipseOfficeButton);
            this.GradientStop0Animation = GetAnimation(ColorAnimationEllipseOfficeButtonGradient0);
            this.GradientStop1Animation = GetAnimation(ColorAnimationEllipseOfficeButtonGradient1);
            
            this.HighlightGradient0Animation = GetAnimation(ColorAnimationPathOfficeButtonHighlightGradient0);
            this.HighlightGradient1Animation = GetAnimation(ColorAnimationPathOfficeButtonHighlightGradient1);

            this.BorderEllipse = (Ellipse)GetTemplateChild(EllipseOfficeButtonBorder);
            this.ButtonEllipse = (Ellipse)GetTemplateChild(EllipseOfficeButton);
            this.HighlightPath = (Path)GetTemplateChild(PathOfficeButtonHighlight);
            this.imgOfficeButton = (Image)GetTemplateChild(ImgOfficeButton);
            this.ClickSurfaceCanvas = (Canvas)GetTemplateChild(CanvasOfficeButtonClickSurface);
            // The handlers sit on the click surface canvas, not on the control itself, so only
            // that canvas responds to the mouse.
            this.ClickSurfaceCanvas.MouseEnter += new MouseEventHandler(canvasOfficeButtonClickSurface_MouseEnter);
            this.ClickSurfaceCanvas.MouseLeave += new MouseEventHandler(canvasOfficeButtonClickSurface_MouseLeave);
            this.ClickSurfaceCanvas.MouseLeftButtonDown+=new MouseButtonEventHandler(canvasOfficeButtonClickSurface_MouseLeftButtonDown);
            // Loads an image whose path was set before the template existed, which the change
            // callback skipped.
            if (this.imgOfficeButton != null)
            {
                if (ImageSource != null)
                {
                    imgOfficeButton.Source = new BitmapImage(new Uri(Utility.GetImageSourceUrlFromImageFolder(this.ImageSource), UriKind.RelativeOrAbsolute));
                }
            }
            isTemplateApplied = true;
        }

        /// <summary>
        /// A name declared inside a template's resource may not reach the template's name scope in
        /// WPF, so the animation is also looked for by name in the storyboard.
        /// </summary>
        private ColorAnimation GetAnimation(string name)
        {
            // A part found in the template name scope wins; the storyboard is searched only while
            // the result is still null, and null is returned when neither lookup finds the name.
            ColorAnimation animation = GetTemplateChild(name) as ColorAnimation;
            foreach (Timeline timeline in HighlightStoryboard.Children)
            {
                if (animation == null && timeline.Name == name)
                {
                    animation = timeline as ColorAnimation;
                }
            }
            return animation;
        }

        /// <summary>
        /// The event fires on mouse down, not on release. The click brushes stay in place until the
        /// mouse leaves.
        /// </summary>
        void canvasOfficeButtonClickSurface_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            BorderEllipse.Stroke = GetBrush(SolidColorBrushes.OfficeButtonBorderClick);
            ButtonEllipse.Fill = GetBrush(LinearGradientBrushes.OfficeButtonBackgroundClick);
            ButtonEllipse.Stroke = GetBrush(SolidColorBrushes.OfficeButtonBackgroundBorderClick);
            HighlightPath.Fill = GetBrush(RadialGradientBrushes.OfficeButtonHighlightClick);

            // With no subscribers the field is null, so the event is raised only when a handler is
            // attached.
            if (ButtonClicked != null)
            {
                ButtonClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// From and To must be set before the storyboard starts. Stop followed by Begin replays it
        /// from the start even if a previous run is still going.
        /// </summary>
        void canvasOfficeButtonClickSurface_MouseLeave(object sender, MouseEventArgs e)
        {
            SetAnimationEndLerpValues(false);
            HighlightStoryboard.Stop();
            HighlightStoryboard.Begin();
        }

        /// <summary>
        /// The hover brushes replace the current ones at once, with no animation.
        /// </summary>
        void canvasOfficeButtonClickSurface_MouseEnter(object sender, MouseEventArgs e)
        {
            BorderEllipse.Stroke = GetBrush(SolidColorBrushes.OfficeButtonBorderHover);
            ButtonEllipse.Fill = GetBrush(LinearGradientBrushes.OfficeButtonBackgroundHover);
            ButtonEllipse.Stroke = GetBrush(SolidColorBrushes.OfficeButtonBackgroundBorderHover);
            HighlightPath.Fill = GetBrush(RadialGradientBrushes.OfficeButtonHighlightHover);
        }

        /// <summary>
        /// Sets From to the colors now shown and To to the normal brushes, or to the hover brushes
        /// when isHovered is true; this class only calls it with false.
        /// </summary>
        private void SetAnimationEndLerpValues(bool isHovered)
        {
            // Each GetBrush call parses the whole brush set again, so this method parses it four
            // times, or eight when isHovered is true.
            SolidColorBrush officeButtonBorderBrush = GetBrush(SolidColorBrushes.OfficeButtonBorder) as SolidColorBrush;
            SolidColorBrush officeButtonBackgroundBorderBrush = GetBrush(SolidColorBrushes.OfficeButtonBackgroundBorder) as SolidColorBrush;
            LinearGradientBrush officeButtonBackgroundBrush = GetBrush(LinearGradientBrushes.OfficeButtonBackground) as LinearGradientBrush;
            RadialGradientBrush officeButtonHighlightBrush = GetBrush(RadialGradientBrushes.OfficeButtonHighlight) as RadialGradientBrush;
            if (isHovered)
            {
                officeButtonBorderBrush = GetBrush(SolidColorBrushes.OfficeButtonBorderHover) as SolidColorBrush;
                officeButtonBackgroundBorderBrush = GetBrush(SolidColorBrushes.OfficeButtonBackgroundBorderHover) as SolidColorBrush;
                officeButtonBackgroundBrush = GetBrush(LinearGradientBrushes.OfficeButtonBackgroundHover) as LinearGradientBrush;
                officeButtonHighlightBrush = GetBrush(RadialGradientBrushes.OfficeButtonHighlightHover) as RadialGradientBrush;
            }

            // From is read from the live brushes, so the fade starts where the visuals are. For
            // example, after a mouse enter the border stroke is the OfficeButtonBorderHover brush,
            // so the border fades from that color to the OfficeButtonBorder color.
            this.BorderColorAnimation.From = ((SolidColorBrush)this.BorderEllipse.Stroke).Color;
            this.BorderColorAnimation.To = officeButtonBorderBrush.Color;
            this.EllipseButtonColorAnimation.From = ((SolidColorBrush)this.ButtonEllipse.Stroke).Color;
            this.EllipseButtonColorAnimation.To = officeButtonBackgroundBorderBrush.Color;
            // Only the first two gradient stops take part in the animation. The casts require the
            // current Fill and Stroke to be of the brush types the handlers assign, each gradient
            // with at least two stops.
            this.GradientStop0Animation.From = ((LinearGradientBrush)this.ButtonEllipse.Fill).GradientStops[0].Color;
            this.GradientStop0Animation.To = officeButtonBackgroundBrush.GradientStops[0].Color;
            this.GradientStop1Animation.From = ((LinearGradientBrush)this.ButtonEllipse.Fill).GradientStops[1].Color;
            this.GradientStop1Animation.To = officeButtonBackgroundBrush.GradientStops[1].Color;
            
            
            this.HighlightGradient0Animation.From = ((RadialGradientBrush)this.HighlightPath.Fill).GradientStops[0].Color;
            this.HighlightGradient0Animation.To = officeButtonHighlightBrush.GradientStops[0].Color;
            this.HighlightGradient1Animation.From = ((RadialGradientBrush)this.HighlightPath.Fill).GradientStops[1].Color;
            this.HighlightGradient1Animation.To = officeButtonHighlightBrush.GradientStops[1].Color;
            
        }
        /// <summary>
        /// Gets a brush by its declared name in the embedded brush set resource
        /// </summary>
        /// <param name="brush"> the name that was declared in the brush set for that brush </param>
        public static Brush GetBrush(Enum brush)
        {
            // Stays null if no element carries the requested name, and then null is returned.
            Brush returnBrush = null;
            using (XmlReader reader = XmlReader.Create(new StringReader(global::Resources.LocalizedStrings.OfficeButtonBrushSet)))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Only these three element names are taken as brushes; other elements in
                        // the set are passed over.
                        if (reader.Name == "SolidColorBrush" || reader.Name == "RadialGradientBrush" || reader.Name == "LinearGradientBrush")
                        {
                            string brushType = reader.Name;
                            string name;
                            // A brush element without a Name attribute throws even when it is not
                            // the one requested, as long as the scan reaches it before a match.
                            if (reader.MoveToAttribute("Name"))
                            {
                                name = reader.Value;
                            }
                            else
                            {
                                throw new Exception(string.Format("The brush type \"{0}\" is missing a required Name attribute", brushType));
                            }
                            // An enum value's ToString gives its member name, so
                            // SolidColorBrushes.OfficeButtonBorderHover matches
                            // Name="OfficeButtonBorderHover". The first matching element wins, and
                            // later duplicates are never read.
                            if (name == brush.ToString())
                            {
                                switch (brushType)
                                {
                                    case "SolidColorBrush":
                                        {
                                            // Unlike the gradient brushes, a solid brush must have
                                            // a Color attribute.
                                            string color;
                                            if (reader.MoveToAttribute("Color"))
                                            {
                                                color = reader.Value;
                                            }
                                            else
                                            {
                                                throw new Exception(string.Format("The solid color brush \"{0}\" is missing a required Color attribute", name));
                                            }
                                            returnBrush = new SolidColorBrush(HexToColor(color));
                                            break;
                                        }
                                    case "LinearGradientBrush":
                                        {
                                            returnBrush = new LinearGradientBrush();
                                            // Attributes left out keep the brush defaults.
                                            // MoveToAttribute moves the reader onto the attribute,
                                            // and the Read call inside GetGradientCollection moves
                                            // it on into the element's children.
                                            if (reader.MoveToAttribute("StartPoint"))
                                            {
                                                ((LinearGradientBrush)returnBrush).StartPoint = ParsePoint(reader.Value);
                                            }
                                            if (reader.MoveToAttribute("EndPoint"))
                                            {
                                                ((LinearGradientBrush)returnBrush).EndPoint = ParsePoint(reader.Value);
                                            }
                                            ((LinearGradientBrush)returnBrush).GradientStops = GetGradientCollection(brushType, reader);
                                            break;
                                        }
                                    case "RadialGradientBrush":
                                        {
                                            returnBrush = new RadialGradientBrush();
                                            if (reader.MoveToAttribute("GradientOrigin"))
                                            {
                                                ((RadialGradientBrush)returnBrush).GradientOrigin = ParsePoint(reader.Value);
                                            }
                                            if (reader.MoveToAttribute("Center"))
                                            {
                                                ((RadialGradientBrush)returnBrush).Center = ParsePoint(reader.Value);
                                            }
                                            if (reader.MoveToAttribute("RadiusX"))
                                            {
                                                ((RadialGradientBrush)returnBrush).RadiusX = Utility.ConverToDouble(reader.Value);
                                            }
                                            if (reader.MoveToAttribute("RadiusY"))
                                            {
                                                ((RadialGradientBrush)returnBrush).RadiusY = Utility.ConverToDouble(reader.Value);
                                            }
                                            ((RadialGradientBrush)returnBrush).GradientStops = GetGradientCollection(brushType, reader);
                                            break;
                                        }
                                }
                                // This ends the whole read loop once the requested brush is built;
                                // the break statements inside the cases only leave the switch.
                                break;
                            }
                        }
                    }
                }
            }
            return returnBrush;
        }

        /// <summary>
        /// Converts a hexadecimal value to a color
        /// </summary>
        /// <param name="hex"> The hexadecimal color value. the format is expected to be
        /// rrggbb or aarrggbb, optionally prefixed with # </param>
        public static Color HexToColor(string hex)
        {
            // The digits are parsed into a long so an eight-digit value with a high alpha byte
            // stays positive while the channels are masked out.
            long alpha;
            long red;
            long green;
            long blue;
            if (hex.StartsWith("#"))
            {
                hex = hex.Substring(1);
            }
            // Parsing runs before the length check, so text that is not hex fails in the parse
            // before a wrong length is reported.
            long argb = Utility.LongParse(hex, System.Globalization.NumberStyles.HexNumber);
            // Six digits mean opaque. For example, "#00FF00" becomes "00FF00", so alpha is 255,
            // red 0, green 255 and blue 0.
            if (hex.Length == 6)
            {
                alpha = 255L;
                red = (argb & 0xff0000) >> 16;
                green = (argb & 0xff00) >> 8;
                blue = argb & 0xff;
            }
            else if (hex.Length == 8)
            {
                // For example, "80FF0000" gives alpha 0x80, which is 128, red 255, green 0 and
                // blue 0.
                alpha = (argb & 0xff000000) >> 24;
                red = (argb & 0xff0000) >> 16;
                green = (argb & 0xff00) >> 8;
                blue = argb & 0xff;
            }
            else
            {
                throw new ArgumentOutOfRangeException("hex");
            }
            return Color.FromArgb((byte)alpha, (byte)red, (byte)green, (byte)blue);
        }
        /// <summary>
        /// Converts a string representation of a point into an actual point
        /// </summary>
        /// <param name="pointAsString"> the string representation of a point </param>
        public static Point ParsePoint(string pointAsString)
        {
            // X is the text before the first comma and Y the text after the first space, so "0.5,
            // 1" gives (0.5, 1). Text with no comma makes Substring throw. Text with no space
            // makes IndexOf return -1, so Y becomes the whole string.
            string x = pointAsString.Substring(0, pointAsString.IndexOf(","));
            string y = pointAsString.Substring(pointAsString.IndexOf(" ") + 1);
            return new Point(Utility.DoubleParse(x), Utility.DoubleParse(y));
        }
        /// <summary>
        /// Gets the gradient stop collection for a gradient brush
        /// given the parent element name as an argument and a the xml reader
        /// </summary>
        /// <param name="parentName"> the name of the parent xml element </param>
        /// <param name="reader"> the xml reader instance </param>
        private static GradientStopCollection GetGradientCollection(string parentName, XmlReader reader)
        {
            // Reads forward from the current reader position and builds one stop for each
            // GradientStop element met before the parent's end tag.
            GradientStopCollection returnValue = new GradientStopCollection();
            bool isEndOfParent = false;
            // The loop stops only when it reaches the end element named parentName, so the reader
            // is left on the brush's closing tag.
            while (!isEndOfParent)
            {
                reader.Read();
                if (reader.Name == "GradientStop")
                {
                    GradientStop stop = new GradientStop();
                    // A stop with no Offset or Color attribute keeps the GradientStop default for
                    // that value.
                    if (reader.MoveToAttribute("Offset"))
                    {
                        stop.Offset = Utility.DoubleParse(reader.Value);
                    }
                    if (reader.MoveToAttribute("Color"))
                    {
                        stop.Color = HexToColor(reader.Value);
                    }
                    returnValue.Add(stop);
                }
                // Both the name and the EndElement type are checked, so a start tag with the same
                // name does not end the loop.
                if (reader.Name == parentName && reader.NodeType == XmlNodeType.EndElement)
                {
                    isEndOfParent = true;
                }
            }
            return returnValue;
        }
    }
}
