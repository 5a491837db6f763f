namespace Liquid
{
    /// <summary>
    /// Specifies the display type of an HTML element.
    /// </summary>
    public enum HtmlElementDisplay
    {
        /// <summary>
        /// Displays as a block-level element.
        /// </summary>
        Block,
        /// <summary>
        /// Displays as an inline element.
        /// </summary>
        Inline
    }
}
