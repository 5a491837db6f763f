/*
 * Turns text into a brush: a seven-character "#" string becomes a solid color brush, other "#"
 * strings give null, and anything else is parsed as XAML.
 */
namespace Liquid
{
    public partial class Utility
    {
        public static System.Windows.Media.Brush GetBrush(string brush)
        {
            System.Windows.Media.Brush brush2 = null;
            if (brush.StartsWith("#"))
            {
                if (brush.Length == 7)
                {
                    // The "#" is replaced by a decoded pattern string before color parsing.
                    brush = brush.Replace("#", StringDecoding.Patterns.Get(151114569));
                    brush2 = new System.Windows.Media.SolidColorBrush(HtmlRichTextAreaStyle.StringToColor(brush.TrimStart(new char[]
					{
						'#'
					})));
                }
            }
            else
            {
                // The direct cast throws if the XAML yields a non-Brush object.
                brush2 = (System.Windows.Media.Brush)CreateFromXaml(brush);
            }
            return brush2;
        }
    }
}
