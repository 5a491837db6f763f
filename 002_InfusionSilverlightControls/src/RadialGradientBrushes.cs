namespace Infusion.Silverlight.Controls {
    /// <summary>
    /// Defines a collection of RadialGradientBrushes used in the Office 2007 and Ribbon controls.
    /// </summary>
    public enum RadialGradientBrushes {
        /// <summary>
        /// RadialGradientBrushes for the Office button highlight at rest, on hover and on click.
        /// </summary>
        OfficeButtonHighlight,

        OfficeButtonHighlightHover,

        OfficeButtonHighlightClick
    }
}
