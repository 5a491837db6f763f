/*
 * Holds one set of text-style values and moves them between CSS-like text and WPF inline elements.
 * FromInlineStyle takes the text before the first '}', turns it into key/value pairs with
 * GetDictionaryFromStyle, and passes each pair to SetProperty, which parses the value into the
 * matching property. ApplyToElement then copies the font and decoration values onto an Inline. The
 * alignment, Margin and ID values are parsed here but ApplyToElement does not copy them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Text.RegularExpressions;
using System.Windows;
using System.Globalization;
using StringDecoding;


namespace Liquid
{
    public partial class HtmlRichTextAreaStyle
    {
        public string ID { get; set; }
        public string FontFamily { get; set; }
        /// <summary>
        /// Null means no size was given, and ApplyToElement then leaves the element's size alone.
        /// </summary>
        public double? FontSize { get; set; }
        public Brush Foreground { get; set; }
        public FontWeight FontWeight { get; set; }
        public FontStyle FontStyle { get; set; }
        /// <summary>
        /// ApplyToElement writes this even when it is null.
        /// </summary>
        public TextDecorationCollection TextDecoration { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public Thickness Margin { get; set; }

        /// <summary>
        /// FontFamily, FontSize and Foreground are written only when they are set, so the element
        /// keeps its current values for those. FontWeight, FontStyle and TextDecoration are always
        /// written.
        /// </summary>
        public void ApplyToElement(System.Windows.Documents.Inline element)
        {
            if (FontFamily != null)
                element.FontFamily = new System.Windows.Media.FontFamily(FontFamily);
            if (FontSize.HasValue)
                element.FontSize = FontSize.Value;
            if (Foreground != null)
                element.Foreground = Foreground;
            element.FontWeight = FontWeight;
            element.FontStyle = FontStyle;
            element.TextDecorations = TextDecoration;
        }

        /// <summary>
        /// Split('}')[0] keeps the text before the first brace, or the whole string if it has no
        /// brace. A null style throws.
        /// </summary>
        public void FromInlineStyle(string style)
        {
            // FromHTML passes the rule body with its closing brace.
            foreach (KeyValuePair<string, string> pair in GetDictionaryFromStyle(style.Split('}')[0]))
                SetProperty(pair.Key, pair.Value);
        }

        // "RRGGBB" is opaque; "AARRGGBB" carries its alpha.
        public static Color StringToColor(string hex)
        {
            // For example, "FF0000" parses to 0x00FF0000. Its length is 6, so alpha 0xFF is added,
            // giving A=255, R=255, G=0, B=0. "80FF0000" keeps alpha 0x80. Text that is not hex
            // throws FormatException.
            uint argb = uint.Parse(hex, NumberStyles.HexNumber);
            if (hex.Length <= 6)
                argb |= 0xFF000000;
            return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }

        #region Parse style property value

        /// <summary>
        /// Applies one style property to this object. Keys with no matching case are ignored.
        /// </summary>
        public void SetProperty(string key, string value)
        {
            // A null value leaves the property as it is.
            if (value == null)
                return;

            {
                // Keys are compared exactly and case-sensitively. Only the first matching branch
                // runs.
                if (key == Patterns.Get(151114573))  // font-family
                    this.FontFamily = value;
                else if (key == Patterns.Get(151114578))  //font-size in double
                    // A "px" unit, as ToHTML writes it, is dropped. Parsing uses the invariant
                    // culture, so the decimal point is always '.'. Other text throws FormatException.
                    this.FontSize = double.Parse(value.Replace("px", ""), CultureInfo.InvariantCulture);
                else if (key == Patterns.Get(151114580))  //Brush colors
                    this.Foreground = new SolidColorBrush(StringToColor(value.TrimStart('#')));

                else if (key == Patterns.Get(151114576))  // font-weight
                    {
                        // The value is lowercased before the comparison. Any value that does not
                        // match sets Normal rather than keeping the current weight.
                        if (value.ToLower() == Patterns.Get(151114585))
                            this.FontWeight = FontWeights.Bold;
                        else
                            this.FontWeight = FontWeights.Normal;
                    }
                else if (key == Patterns.Get(151114579))  // font-style
                    {
                        if (value.ToLower() == Patterns.Get(151114587))
                            this.FontStyle = FontStyles.Italic;
                        else
                            this.FontStyle = FontStyles.Normal;
                    }
                else if (key == Patterns.Get(151114577))  // text-decoration
                    {
                        // One matching value sets Underline and a second one leaves the current
                        // decoration unchanged. Any other value clears it to null.
                        if (value.ToLower() == Patterns.Get(151114591))
                            this.TextDecoration = System.Windows.TextDecorations.Underline;
                        else if (value.ToLower() != Patterns.Get(151114589))
                            this.TextDecoration = null;

                    }
                else if (key == Patterns.Get(151114582))  // text-align
                    {
                        // Parsing ignores case, so the value must name a HorizontalAlignment
                        // member, such as "center". Any other value throws ArgumentException.
                        this.HorizontalAlignment = (System.Windows.HorizontalAlignment)Enum.Parse(typeof(System.Windows.HorizontalAlignment), value, true);
                    }
                else if (key == Patterns.Get(151114581))  //vertical-align
                    {
                        // A case-insensitive regex replacement rewrites the value first. The
                        // result is then parsed, ignoring case, as a VerticalAlignment member, and
                        // text that does not match throws.
                        this.VerticalAlignment = (System.Windows.VerticalAlignment)Enum.Parse(typeof(System.Windows.VerticalAlignment), System.Text.RegularExpressions.Regex.Replace(value, Patterns.Get(151114595), Patterns.Get(151114593), System.Text.RegularExpressions.RegexOptions.IgnoreCase), true);
                    }
                else if (key == Patterns.Get(151114583))
                    { }
                else if (key == Patterns.Get(151114572))  //CSS 'id' 
                    {
                        // The value is stored as given, with no parsing.
                        this.ID = value;
                    }
            }
        }
        #endregion
    }
}
