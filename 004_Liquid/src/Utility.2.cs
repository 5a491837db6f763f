using System;
using System.Windows;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace Liquid
{
    /// <summary>
    /// Common Utility functions.
    /// </summary>
    public partial class Utility
    {
        /// <summary>
        /// Parse a thickness value, my way.
        /// </summary>
        /// <param name="value">Value of the thickness, e.g. "5" is all around, and "5 5 5 5" is top, right, bottom, left.</param>
        /// <param name="xaml">If this is for XAML, parse XAML's string conversion for thickness (left, top, right, bottom).</param>
        /// <returns>A thickness object.</returns>
        public static Thickness ParseThickness(string value, bool xaml)
        {
            Thickness rtn = new Thickness();
            string[] chunks;
            // Chunk counts other than one or four throw, since the four-value branches index up to
            // chunks[3]. Values parse with the invariant culture, so "." is always the decimal
            // separator.
            if (xaml)
                chunks = value.Split(',');
            else
                chunks = Regex.Replace(value, @"\s*,\s*", ",", RegexOptions.IgnoreCase).Split(' ');

            // See http://msdn.microsoft.com/en-us/library/ms741293.aspx
            if (chunks.Length == 1)
                rtn = new Thickness(double.Parse(chunks[0], System.Globalization.CultureInfo.InvariantCulture));
            else if (xaml)
                rtn = new Thickness(double.Parse(chunks[0], System.Globalization.CultureInfo.InvariantCulture), double.Parse(chunks[1],System.Globalization.CultureInfo.InvariantCulture), double.Parse(chunks[2],System.Globalization.CultureInfo.InvariantCulture), double.Parse(chunks[3],System.Globalization.CultureInfo.InvariantCulture));
            else
                rtn = new Thickness(double.Parse(chunks[3], System.Globalization.CultureInfo.InvariantCulture), double.Parse(chunks[0], System.Globalization.CultureInfo.InvariantCulture), double.Parse(chunks[1], System.Globalization.CultureInfo.InvariantCulture), double.Parse(chunks[2], System.Globalization.CultureInfo.InvariantCulture));
            // For the space-separated form, "1 2 3 4" gives Left 4, Top 1, Right 2, Bottom 3,
            // because the Thickness constructor takes left, top, right, bottom. Comma input passes
            // straight through in that same order.
            return rtn;
        }

        /// <summary>
        /// CSS order: top, right, bottom, left.
        /// </summary>
        public static string ThicknessToCSS(Thickness thickness)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}px {1}px {2}px {3}px", thickness.Top, thickness.Right, thickness.Bottom, thickness.Left);
        }
    }
}
