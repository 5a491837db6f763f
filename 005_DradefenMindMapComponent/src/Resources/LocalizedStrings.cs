/*
 * Keeps a set of brush definitions as one const markup string, compiled into the assembly, which
 * has to be parsed before any brush can be used.
 */
namespace Resources
{
    /// <summary>
    /// The set holds twelve brushes: a border, a background border, a background and a highlight in
    /// each of three looks, with Hover and Click as the name suffixes. The linear backgrounds run
    /// top to bottom, from StartPoint (0.5, 0) to EndPoint (0.5, 1). The radial highlights are
    /// centred on the top edge with a radius of 0.8 and end at a fully transparent stop with alpha
    /// 00. Each brush carries a Name attribute, so renaming one breaks any lookup by that name.
    /// </summary>
    public class LocalizedStrings
    {
        /// <summary>
        /// The brushes of CircleButton's normal, hover and click looks, read by CircleButton.GetBrush.
        /// </summary>
        public const string OfficeButtonBrushSet =
@"<BrushSet>
  <SolidColorBrush Name=""OfficeButtonBorder"" Color=""#FF8DB2E3"" />
  <SolidColorBrush Name=""OfficeButtonBorderHover"" Color=""#FFFFB700"" />
  <SolidColorBrush Name=""OfficeButtonBorderClick"" Color=""#FFC28A30"" />
  <SolidColorBrush Name=""OfficeButtonBackgroundBorder"" Color=""#FFFFFFFF"" />
  <SolidColorBrush Name=""OfficeButtonBackgroundBorderHover"" Color=""#FFFFF3CB"" />
  <SolidColorBrush Name=""OfficeButtonBackgroundBorderClick"" Color=""#FFFBDBB5"" />
  <LinearGradientBrush Name=""OfficeButtonBackground"" StartPoint=""0.5, 0"" EndPoint=""0.5, 1"">
    <GradientStop Offset=""0"" Color=""#FFE3EFFF"" />
    <GradientStop Offset=""1"" Color=""#FFC4DDFF"" />
  </LinearGradientBrush>
  <LinearGradientBrush Name=""OfficeButtonBackgroundHover"" StartPoint=""0.5, 0"" EndPoint=""0.5, 1"">
    <GradientStop Offset=""0"" Color=""#FFFFF9D9"" />
    <GradientStop Offset=""1"" Color=""#FFFFD77A"" />
  </LinearGradientBrush>
  <LinearGradientBrush Name=""OfficeButtonBackgroundClick"" StartPoint=""0.5, 0"" EndPoint=""0.5, 1"">
    <GradientStop Offset=""0"" Color=""#FFFDB97A"" />
    <GradientStop Offset=""1"" Color=""#FFF89A3C"" />
  </LinearGradientBrush>
  <RadialGradientBrush Name=""OfficeButtonHighlight"" GradientOrigin=""0.5, 0"" Center=""0.5, 0"" RadiusX=""0.8"" RadiusY=""0.8"">
    <GradientStop Offset=""0"" Color=""#B3FFFFFF"" />
    <GradientStop Offset=""1"" Color=""#00FFFFFF"" />
  </RadialGradientBrush>
  <RadialGradientBrush Name=""OfficeButtonHighlightHover"" GradientOrigin=""0.5, 0"" Center=""0.5, 0"" RadiusX=""0.8"" RadiusY=""0.8"">
    <GradientStop Offset=""0"" Color=""#CCFFFFFF"" />
    <GradientStop Offset=""1"" Color=""#00FFFFFF"" />
  </RadialGradientBrush>
  <RadialGradientBrush Name=""OfficeButtonHighlightClick"" GradientOrigin=""0.5, 0"" Center=""0.5, 0"" RadiusX=""0.8"" RadiusY=""0.8"">
    <GradientStop Offset=""0"" Color=""#80FFFFFF"" />
    <GradientStop Offset=""1"" Color=""#00FFFFFF"" />
  </RadialGradientBrush>
</BrushSet>";
    }
}
