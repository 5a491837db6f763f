using System;
using System.Windows.Media;
using System.Text.RegularExpressions;
using System.Windows;
using System.Globalization;
using StringDecoding;


namespace Liquid
{
    public partial class HtmlRichTextAreaStyle
    {
        #region Parse style property value

        /// <summary>
        /// Applies one style property to this object. Keys with no matching case fall through the
        /// switch and are ignored.
        /// </summary>
        public void SetProperty(string key, string value)
        {
            // Returning here on null lets every case below call methods on value without a null
            // check.
            if (value == null)
                return;

            switch (key)
            {
                case PatternText.Patterns.Get(151114573):  // font-family
                    this.FontFamily = value;
                    break;
                case PatternText.Patterns.Get(151114578):  //font-size in double
                    // Parsing uses the invariant culture, so the decimal point is always '.',
                    // whatever the thread's culture. Text that is not a number throws
                    // FormatException.
                    this.FontSize = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case PatternText.Patterns.Get(151114580):  //Brush colors
                    // The '#' prefix is stripped first, so StringToColor receives only the colour
                    // digits.
                    this.Foreground = new SolidColorBrush(StringToColor(value.TrimStart('#')));
                    break;

                case PatternText.Patterns.Get(151114576):  // font-weight
                    {
                        // Any value other than the matched one resets the weight to Normal rather
                        // than keeping the previous weight.
                        if (value.ToLower() == PatternText.Patterns.Get(151114585))
                            this.FontWeight = FontWeights.Bold;
                        else
                            this.FontWeight = FontWeights.Normal;
                        break;
                    }
                case PatternText.Patterns.Get(151114579):  // font-style
                    {
                        if (value.ToLower() == PatternText.Patterns.Get(151114587))
                            this.FontStyle = FontStyles.Italic;
                        else
                            this.FontStyle = FontStyles.Normal;
                        break;
                    }
                case PatternText.Patterns.Get(151114577):  // text-decoration
                    {
                        // One matched value leaves the current decoration unchanged. Any other
                        // unmatched value clears it.
                        if (value.ToLower() == PatternText.Patterns.Get(151114591))
                            this.TextDecoration = System.Windows.TextDecorations.Underline;
                        else if (value.ToLower() != PatternText.Patterns.Get(151114589))
                            this.TextDecoration = null;

                        break;
                    }
                case PatternText.Patterns.Get(151114582):  // text-align
                    {
                        // The enum name match ignores case. A name that is not a
                        // HorizontalAlignment member throws ArgumentException.
                        this.HorizontalAlignment = (System.Windows.HorizontalAlignment)Enum.Parse(typeof(System.Windows.HorizontalAlignment), value, true);
                        break;
                    }
                case PatternText.Patterns.Get(151114581) :  //vertical-align
                    {
                        // The value goes through a regex rewrite before the case-insensitive enum
                        // parse, so the parse sees the rewritten text.
                        this.VerticalAlignment = (System.Windows.VerticalAlignment)Enum.Parse(typeof(System.Windows.VerticalAlignment), System.Text.RegularExpressions.Regex.Replace(value, PatternText.Patterns.Get(151114595), PatternText.Patterns.Get(151114593), System.Text.RegularExpressions.RegexOptions.IgnoreCase), true);
                        break;
                    }
                // This key is accepted but deliberately has no effect.
                case PatternText.Patterns.Get(151114583):
                    break;
                case PatternText.Patterns.Get(151114572):  //CSS 'id' 
                    {
                        this.ID = value;
                        break;
                    }
            }
        }
        #endregion
    }
}
