/*
 * Static helpers for the mind-map component: geometry for joining two rectangles, colour building
 * from hex strings and from solid brushes, and fixed lookup lists for fonts, date formats and
 * spell-check languages. The methods share no state. Each one builds its result from its arguments
 * plus the helpers CalculatePosibleXY and LongParse and the constants MIDDLEIMAGEELEMENTHEIGHT and
 * FONTXBYY. Every list returned is created fresh on each call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Dradefen.MindMap.CursorSet;
using System.Xml.Linq;

namespace Dradefen.MindMap.Component
{
    public partial class Utility
    {
        /// <summary>
        /// Finds where a line between two rectangles leaves each of them. It offsets each centre by
        /// an (x, y) pair that CalculatePosibleXY derives from one shared slope and that
        /// rectangle's half size. The signs are then chosen so both points face the other
        /// rectangle.
        /// </summary>
        public static List<Point> FindIntertSectPoint2(Rect firstRect, Rect secondRect)
        {
            List<Point> points = new List<Point>();
            Point point1 = new Point();
            Point point8 = new Point();
            double x = 0, xsecond = 0, ysecond = 0;
            Point pointToSecond = new Point();
            double yFirst = 0;
            Point pointToFirst = new Point();
            double fwidth, fheight, deltax, deltay, k;
            Point center1, center2;
            {
                fwidth = firstRect.Width / 2.0;
                fheight = firstRect.Height / 2.0;
                center1 = new Point(firstRect.X + fwidth, firstRect.Y + fheight);
                deltax = firstRect.X - secondRect.X;
                deltay = firstRect.Y - secondRect.Y;
                // k comes from the top-left corners, not the centres, and both rectangles reuse
                // it. If deltay is 0 the double division gives infinity, or NaN when deltax is
                // also 0, and that value is passed on. Example: corners (0,0) and (200,150) give
                // deltax -200, deltay -150, k 4/3.
                k = Math.Abs(deltax / deltay);
                x = 0;
                yFirst = 0;
                // The out values come back y first, then x, matching the argument order of half
                // height then half width.
                CalculatePosibleXY(k, fheight, fwidth, out yFirst, out x);
                // fwidth and fheight are reused for the second rectangle, so center1 must already
                // be built from the first rectangle's halves before this point.
                fwidth = secondRect.Width / 2.0;
                fheight = secondRect.Height / 2.0;
                center2 = new Point(secondRect.X + fwidth, secondRect.Y + fheight);
                xsecond = 0;
                ysecond = 0;
                CalculatePosibleXY(k, fheight, fwidth, out ysecond, out xsecond);
            }

            // The quadrant is picked from the centres, and equal X or equal Y falls to the else
            // branches. Example: centres (50,25) and (250,175) take the Q4 branch. The first point
            // moves right and down from center1, and the second moves left and up from center2.
            if (center1.X < center2.X)
            {
                if (center1.Y < center2.Y)
                {//Q4
                    pointToFirst = new Point(center1.X + x, center1.Y + yFirst);
                    pointToSecond = new Point(center2.X - xsecond, center2.Y - ysecond);
                }
                else
                {//Q1
                    pointToFirst = new Point(center1.X + x, center1.Y - yFirst);
                    pointToSecond = new Point(center2.X - xsecond, center2.Y + ysecond);
                }
            }
            else
            {
                if (center1.Y < center2.Y)
                {//Q3
                    pointToFirst = new Point(center1.X - x, center1.Y + yFirst);
                    pointToSecond = new Point(center2.X + xsecond, center2.Y - ysecond);
                }
                else
                {//Q2
                    pointToFirst = new Point(center1.X - x, center1.Y - yFirst);
                    pointToSecond = new Point(center2.X + xsecond, center2.Y + ysecond);
                }
            }
            // Point is a struct, so these are copies. The list ends up holding first, second,
            // first, second, so callers get four entries.
            point8 = pointToSecond;
            point1 = pointToFirst;

            points.Add(pointToFirst);
            points.Add(point8);
            points.Add(point1);
            points.Add(pointToSecond);
            return points;
        }


        /// <summary>
        /// Turns a solid colour into a top-to-bottom gradient with four stops, keeping the alpha.
        /// Any other brush, or null, is returned unchanged.
        /// </summary>
        public static Brush SolidBrushToLinerGradientBrush(Brush inputBrush)
        {
            SolidColorBrush precolor = inputBrush as SolidColorBrush;
            if (precolor == null)
                return inputBrush;

            Color color = precolor.Color;

            byte r1 = 0;
            byte g1 = 0;
            byte b1 = 0;
            byte alpha = color.A;
            byte r1Origin = color.R;
            byte g1Origin = color.G;
            byte b1Origin = color.B;
            // Each channel's step is the channel value divided by 4.5, raised to at least
            // MIDDLEIMAGEELEMENTHEIGHT, capped at 60, then cast to byte.
            byte betweenR = (byte)Math.Min(60d, Math.Max(MIDDLEIMAGEELEMENTHEIGHT, r1Origin / 4.5));
            byte betweenG = (byte)Math.Min(60d, Math.Max(MIDDLEIMAGEELEMENTHEIGHT, g1Origin / 4.5));
            byte betweenB = (byte)Math.Min(60d, Math.Max(MIDDLEIMAGEELEMENTHEIGHT, b1Origin / 4.5));
            // When all three steps are 25 or less, an extra 15 is added to the lighter stops and
            // subtracted from the darkest one, which widens the spread for low steps.
            if (betweenR <= 25 && betweenG <= 25 && betweenB <= 25)
            {
                r1 = 15;
                g1 = 15;
                b1 = 15;
            }
            LinearGradientBrush gradient;
            GradientStop stopThird, stopFour;
            GradientStop stopFirst, stopSecond;

            gradient = new LinearGradientBrush();
            gradient.StartPoint = new Point(0.5, 0.0);
            gradient.EndPoint = new Point(0.5, 1.0);

            stopFirst = new GradientStop();
            stopFirst.Offset = 0.15;
            // byte plus byte is int in C#, so each sum is clamped by Math.Min before the cast
            // instead of wrapping. Example with R 216 and step 48: 216 + 96 = 312 clamps to 255.
            stopFirst.Color = Color.FromArgb(alpha,
                (byte)Math.Min(255, r1Origin + betweenR * 2 + r1 * 2),
                (byte)Math.Min(255, g1Origin + betweenG * 2 + g1 * 2),
                (byte)Math.Min(255, b1Origin + betweenB * 2 + b1 * 2)
                );

            stopSecond = new GradientStop();
            stopSecond.Offset = 0.3;
            // The second-lightest stop adds one step (and the extra once). In the same example,
            // 216 + 48 = 264 clamps to 255.
            stopSecond.Color = Color.FromArgb(alpha,
                (byte)Math.Min(255, r1Origin + betweenR + r1),
                (byte)Math.Min(255, g1Origin + betweenG + g1),
                (byte)Math.Min(255, b1Origin + betweenB + b1)
                );

            stopThird = new GradientStop();
            stopThird.Offset = FONTXBYY;
            // This stop keeps the base colour, except that a channel which would pass 255 with one
            // step added is lowered to 255 minus the step. In the example, 216 + 48 > 255, so the
            // channel becomes 207. The extra 15 is not used here.
            stopThird.Color = Color.FromArgb(alpha,
                (byte)Math.Min(255, r1Origin + betweenR > 255 ? 255 - betweenR : r1Origin),
                (byte)Math.Min(255, g1Origin + betweenG > 255 ? 255 - betweenG : g1Origin),
                (byte)Math.Min(255, b1Origin + betweenB > 255 ? 255 - betweenB : b1Origin)
                );

            stopFour = new GradientStop();
            stopFour.Offset = 1.0;
            // The darkest stop, at the bottom, is clamped at 0. In the example it is 216 - 48 =
            // 168.
            stopFour.Color = Color.FromArgb(alpha,
                (byte)Math.Max(0, r1Origin - betweenR - r1),
                (byte)Math.Max(0, g1Origin - betweenG - g1),
                (byte)Math.Max(0, b1Origin - betweenB - b1)
                );

            gradient.GradientStops.Add(stopFirst);
            gradient.GradientStops.Add(stopSecond);
            gradient.GradientStops.Add(stopThird);
            gradient.GradientStops.Add(stopFour);

            return gradient;
        }


        /// <summary>
        /// Reads AARRGGBB or RRGGBB, with the leading # optional. Six digits give full opacity, and
        /// any other length returns black. Example: "#80FF0000" gives alpha 128, red 255, green 0,
        /// blue 0.
        /// </summary>
        public static System.Windows.Media.Color HexToColor(string hex)
        {
            long a, r, g, b;
            // A null hex throws here, before any length check.
            if (hex.StartsWith("#"))
                hex = hex.Substring(1);
            a = LongParse(hex, NumberStyles.HexNumber);

            if (hex.Length == 8)
            {
                // Masks and shifts pull each byte out of the 32-bit value: the top byte (>> 24) is
                // alpha, down to the low byte for blue.
                a = (LongParse(hex, NumberStyles.HexNumber) & 0xFF000000L) >> 24;
                r = (LongParse(hex, NumberStyles.HexNumber) & 0x00FF0000L) >> 16;
                g = (LongParse(hex, NumberStyles.HexNumber) & 0x0000FF00L) >> 8;
                b = LongParse(hex, NumberStyles.HexNumber) & 0x000000FFL;
            }
            else
            {
                if (hex.Length == 6)
                {
                    a = 255;
                    r = (LongParse(hex, NumberStyles.HexNumber) & 0x00FF0000L) >> 16;
                    g = (LongParse(hex, NumberStyles.HexNumber) & 0x0000FF00L) >> 8;
                    b = LongParse(hex, NumberStyles.HexNumber) & 0x000000FFL;
                }
                else
                    return System.Windows.Media.Colors.Black;
            }
            return System.Windows.Media.Color.FromArgb((byte)a, (byte)r, (byte)g, (byte)b);
        }

        /// <summary>
        /// Parses like HexToColor, but alpha is always 255, so an eight-digit value's alpha byte is
        /// dropped. Lengths other than 6 or 8 throw ArgumentOutOfRangeException instead of
        /// returning black.
        /// </summary>
        public static System.Windows.Media.Color HexToNoTransparentColor(string hex)
        {
            long a, r, g, b;
            if (hex.StartsWith("#"))
                hex = hex.Substring(1);
            a = LongParse(hex, NumberStyles.HexNumber);

            if (hex.Length == 8)
            {
                a = 255;
                r = (LongParse(hex, NumberStyles.HexNumber) & 0x00FF0000L) >> 16;
                g = (LongParse(hex, NumberStyles.HexNumber) & 0x0000FF00L) >> 8;
                b = LongParse(hex, NumberStyles.HexNumber) & 0x000000FFL;
            }
            else
            {
                if (hex.Length == 6)
                {
                    a = 255;
                    r = (LongParse(hex, NumberStyles.HexNumber) & 0x00FF0000L) >> 16;
                    g = (LongParse(hex, NumberStyles.HexNumber) & 0x0000FF00L) >> 8;
                    b = LongParse(hex, NumberStyles.HexNumber) & 0x000000FFL;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("hex");
                }
            }
            return System.Windows.Media.Color.FromArgb((byte)a, (byte)r, (byte)g, (byte)b);
        }


        /// <summary>
        /// Returns name unchanged, with the caller's casing, when it matches an entry
        /// case-insensitively under the current culture. Otherwise, null included, it returns
        /// "Arial".
        /// </summary>
        public static string SilverlightSupportFontName(string name)
        {
            string[] allSilverlightSupportFontNames = new string[] {"Arial", "Arial MT", "Courier New", "Georgia", "Lucida Sans", "Lucida Sans Unicode", "Lucida Grande", "Times New Roman", 
							"Trebuchet MS", "Verdana", "webdings", "wingdings", "宋体", "仿宋体", "仿宋", "黑体", "新宋体"};

            if (allSilverlightSupportFontNames.Where(fontName => string.Equals(fontName, name, StringComparison.CurrentCultureIgnoreCase)).Count() > 0)
                return name;
            else
                return "Arial";

        }

        /// <summary>
        /// Builds a new nine-entry list on each call. Each entry pairs a date pattern with a mask
        /// of the same layout that has X in place of every field letter.
        /// </summary>
        public static List<DateFormat> GetDateFormatList()
        {
            List<DateFormat> dateFormatList = new List<DateFormat>();

            dateFormatList.Add(new DateFormat("YYYY-MM-DD HH:mm:ss", "XXXX-XX-XX XX:XX:XX"));
            dateFormatList.Add(new DateFormat("YYYY\x5e74MM\x6708DD\x65e5 HH\x5206mm\x79d2", "XXXX\x5e74XX\x6708XX\x65e5 XX\x5206XX\x79d2"));
            dateFormatList.Add(new DateFormat("YYYY\x5e74MM\x6708DD\x65e5 hh\x65f6mm\x5206 ss\x79d2", "XXXX\x5e74XX\x6708XX\x65e5 XX\x65f6XX\x5206 XX\x79d2"));
            dateFormatList.Add(new DateFormat("MM-DD-YY", "XX-XX-XX"));
            dateFormatList.Add(new DateFormat("MM-DD-YY HH:mm:ss", "XX-XX-XX XX:XX:XX"));
            dateFormatList.Add(new DateFormat("MM/DD/YY HH:mm:ss", "XX/XX/XX XX:XX:XX"));
            dateFormatList.Add(new DateFormat("MM/DD/YY", "XX/XX/XX"));
            dateFormatList.Add(new DateFormat("MMŒ“∏£‘¬ DD \x530d YY", "XXŒ“∏£‘¬ XX \x530d XX"));
            dateFormatList.Add(new DateFormat("YYYY-MM", "XXXX-XX"));

            return dateFormatList;
        }


        /// <summary>
        /// Builds a new three-entry list on each call. Only the first entry passes true as its last
        /// argument.
        /// </summary>
        public static List<SpellCheckLanguage> GetSpellCheckLanguageList()
        {
            List<SpellCheckLanguage> theList = new List<SpellCheckLanguage>();

            theList.Add(new SpellCheckLanguage("simplified Chinese", "cn-zh", "››", true));
            theList.Add(new SpellCheckLanguage("French", "fr-fr", "∑®±‡", false));
            theList.Add(new SpellCheckLanguage("Italian", "it-it", "“‚¥Û¿˚", false));
            return theList;
        }
    }
}
