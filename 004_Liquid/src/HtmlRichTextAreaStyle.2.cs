/*
 * Builds a map of CSS property names to values from this style's font, color, weight, italics,
 * underline, alignment and margin. Properties left at their default are mostly skipped, so the
 * caller gets only the entries that matter.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Globalization;

namespace Liquid
{
    public partial class HtmlRichTextAreaStyle
    {
        public Dictionary<string, string> ToHTML(object element)
        {
            Dictionary<string, string> Properties = new Dictionary<string, string>();
            Properties.Add("font-family", FontFamily);
            double? FontSizeValue = FontSize;
            // Invariant culture keeps a dot as the decimal separator in every locale, so 10.5
            // becomes "10.5px" and 14 becomes "14px".
            Properties.Add("font-size", Math.Round((double)FontSizeValue, 2).ToString(CultureInfo.InvariantCulture) + "px");
            if (Foreground != null)
            {
                Color Fg = ((SolidColorBrush)Foreground).Color;
                // A fully transparent color (alpha 0) adds no color entry.
                if (Fg.A > 0)
                    Properties.Add("color", Utility.BrushToHexColor(Foreground));
            }
            bool FontWeightBool = FontWeight == System.Windows.FontWeights.Bold;
            if (FontWeightBool)
                Properties.Add("font-weight", "bold");
            bool FontStyleBool = FontStyle == System.Windows.FontStyles.Italic;
            if (FontStyleBool)
                Properties.Add("font-style", "italic");
            if (TextDecoration == System.Windows.TextDecorations.Underline)
            {
                if (!Properties.ContainsKey("text-decoration"))
                    Properties.Add("text-decoration", "underline");
            }
            if (!Properties.ContainsKey("vertical-align"))
                Properties.Add("vertical-align", VerticalAlignment.ToString().Replace("Top", "top"));
            // Left is skipped; Center, for example, becomes "center".
            if (HorizontalAlignment != HorizontalAlignment.Left)
                Properties.Add("text-align", HorizontalAlignment.ToString().ToLower());
            Thickness Margin = this.Margin;
            // The margin is written only when at least one side is nonzero.
            if (Margin.Bottom != 0d || Margin.Top != 0d || Margin.Left != 0d || Margin.Right != 0d)
                Properties.Add("margin", Utility.ThicknessToCSS(Margin));
            return Properties;
        }
    }
}
