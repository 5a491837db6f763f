/*
 * Static helpers on the partial Utility class that build the fixed spell-check language list,
 * encode strings to and from a "ud"-prefixed hex form, wrap URL and HTML escaping, render a WPF
 * element to a JPEG or PNG stream, load images, supply dash patterns for lines, and convert file
 * classes to and from semicolon-separated ID or name strings. Image export goes through
 * ConvertToBitmap, which lays out the element and renders it, before the encoder writes to the
 * caller's stream. Class ID lookup searches the tree from GetFileClasses depth-first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Rect = System.Windows.Rect;
using Size = System.Windows.Size;
using Point = System.Windows.Point;
using System.IO;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using Dradefen.MindMap.Controls;
using System.Net;

namespace Dradefen.MindMap.Component
{
    public partial class Utility
    {
        /// <summary>
        /// Builds a new list on each call with 24 entries, each pairing a language code with .aff
        /// and .dic names built from that code; only en-us gets true as the fourth argument.
        /// </summary>
        public static List<SpellCheckLanguage> GetPDFSupportLanguageList()
        {
            List<SpellCheckLanguage> res = new List<SpellCheckLanguage>();
            res.Add(new SpellCheckLanguage("en-us", "Spell.en-us.aff", "Spell.en-us.dic", true));
            res.Add(new SpellCheckLanguage("zh-cn", "Spell.zh-cn.aff", "Spell.zh-cn.dic", false));
            res.Add(new SpellCheckLanguage("ja-jp", "Spell.ja-jp.aff", "Spell.ja-jp.dic", false));
            res.Add(new SpellCheckLanguage("fr-fr", "Spell.fr-fr.aff", "Spell.fr-fr.dic",false));
            res.Add(new SpellCheckLanguage("it-it", "Spell.it-it.aff", "Spell.it-it.dic",false));
            res.Add(new SpellCheckLanguage("de-du", "Spell.de-du.aff", "Spell.de-du.dic",false));//德国De-DE
            res.Add(new SpellCheckLanguage("es-es", "Spell.es-es.aff", "Spell.es-es.dic",false));
            res.Add(new SpellCheckLanguage("ru-ru", "Spell.ru-ru.aff", "Spell.ru-ru.dic",false));

            res.Add(new SpellCheckLanguage("en-gb", "Spell.en-gb.aff", "Spell.en-gb.dic",false));
            res.Add(new SpellCheckLanguage("zh-hk", "Spell.zh-hk.aff", "Spell.zh-hk.dic",false));
            res.Add(new SpellCheckLanguage("ko-kr", "Spell.ko-kr.aff", "Spell.ko-kr.dic",false));
            res.Add(new SpellCheckLanguage("pt-pt", "Spell.pt-pt.aff", "Spell.pt-pt.dic",false));//葡萄牙PT-PT
            res.Add(new SpellCheckLanguage("sv-se", "Spell.sv-se.aff", "Spell.sv-se.dic",false));
            res.Add(new SpellCheckLanguage("nl-nl", "Spell.nl-nl.aff", "Spell.nl-nl.dic",false));
            res.Add(new SpellCheckLanguage("pl-pl", "Spell.pl-pl.aff", "Spell.pl-pl.dic",false));

            res.Add(new SpellCheckLanguage("en-ca", "Spell.en-ca.aff", "Spell.en-ca.dic",false));
            res.Add(new SpellCheckLanguage("zh-tw", "Spell.zh-tw.aff", "Spell.zh-tw.dic",false));
            res.Add(new SpellCheckLanguage("fi-fl", "Spell.fi-fl.aff", "Spell.fi-fl.dic",false));
            res.Add(new SpellCheckLanguage("pt-br", "Spell.pt-br.aff", "Spell.pt-br.dic",false));
            res.Add(new SpellCheckLanguage("ar", "Spell.ar.aff", "Spell.ar.dic",false));
            res.Add(new SpellCheckLanguage("da-dk", "Spell.da-dk.aff", "Spell.da-dk.dic",false));
            res.Add(new SpellCheckLanguage("tr-tr", "Spell.tr-tr.aff", "Spell.tr-tr.dic",false));

            res.Add(new SpellCheckLanguage("en-au", "Spell.en-au.aff", "Spell.en-au.dic",false));
            res.Add(new SpellCheckLanguage("cs-cz", "Spell.cs-cz.aff", "Spell.cs-cz.dic",false));

            return res;
        }


        /// <summary>
        /// 从MIndMap转换XML
        /// </summary>
        public static string escape(string s)
        {
            // Works on UTF-16 little-endian code units and writes each as "ud" plus four hex
            // digits, high byte first. For example "A" gives bytes 41 00 and becomes "ud0041". An
            // empty string gives an empty result.
            StringBuilder sb = new StringBuilder();
            byte[] ba = Encoding.Unicode.GetBytes(s);

            // Steps by two because Encoding.Unicode yields two bytes per code unit, so the array
            // length is always even and ba[i + 1] stays in range.
            for (int i = 0; i < ba.Length; i += 2)
            {
                sb.Append("ud");
                sb.Append(ba[i + 1].ToString("x2"));
                sb.Append(ba[i].ToString("x2"));
            }

            return sb.ToString();
        }
        /// <summary>
        /// 从XML 转 MIndMap
        /// </summary>
        public static string unescape(string s)
        {
            try
            {
                // Drops the leading "ud" so the split does not start with an empty element.
                // Traced: "ud0041ud0042" becomes "0041ud0042", splits into "0041" and "0042",
                // gives bytes 41 00 42 00, and decodes to "AB".
                string str = s.Remove(0, 2);
                string[] data = str.Split(new string[] { "ud" }, StringSplitOptions.None);
                Byte[] bs = new Byte[data.Length * 2];
                for (int i = 0, j = 0; i < data.Length; i++, j += 2)
                {
                    // The first two hex digits are the high byte, so they go to the odd index to
                    // restore little-endian order for Encoding.Unicode.
                    bs[j + 1] = Convert.ToByte(data[i].Substring(0, 2), 16);
                    bs[j] = Convert.ToByte(data[i].Substring(2, 2), 16);
                }
                str = Encoding.Unicode.GetString(bs);
                return str;
            }
            catch
            {
                // Any failure, such as input shorter than two characters, a group shorter than
                // four digits or non-hex digits, returns the input unchanged, so text not produced
                // by escape passes through as is.
                return s;
            }
        }


        public static string UrlEncode(string str)
        {
            // Null maps to an empty string, because Uri.EscapeDataString throws on null.
            if (str == null)
                return string.Empty;
            return Uri.EscapeDataString(str);
        }

        public static string UrlDecode(string str)
        {
            if (str == null)
                return string.Empty;
            return Uri.UnescapeDataString(str);
        }



        public static string HtmlDecode(string s)
        {
            return System.Net.WebUtility.HtmlDecode(s);
        }

        public static string HtmlEncode(string s)
        {
            return System.Net.WebUtility.HtmlEncode(s);
        }


        #region 转换XAML
        public static void ExportPictureAsImageToStream(FrameworkElement element, Rect size, ExportPictureType encoder, Stream stream, int refineLevel, double mindmapScale)
        {
            // Uses 96 dpi, which gives one bitmap pixel per device-independent unit.
            ExportPictureAsImageToStream(element, size, encoder, stream, refineLevel, mindmapScale, 96);
        }

        /// <summary>
        /// 保存图像到文件（支持jpg,png）
        /// </summary>
        public static void ExportPictureAsImageToStream(FrameworkElement element, Rect size, ExportPictureType encoder, Stream stream, int refineLevel, double mindmapScale, double dpi)
        {
            try
            {

                // ConvertToBitmap returns null when any edge of the rectangle is NaN, and in that
                // case nothing is written to the stream.
                RenderTargetBitmap bitmap = ConvertToBitmap(element, size, dpi, mindmapScale);

                if (bitmap == null)
                    return;

                // Any encoder value other than JPEG produces PNG.
                if (encoder == ExportPictureType.JPEG)
                {
                    JpegBitmapEncoder jpegEncoder = new JpegBitmapEncoder();
                    jpegEncoder.Frames.Add(BitmapFrame.Create(bitmap));
                    jpegEncoder.Save(stream);
                }
                else
                {
                    PngBitmapEncoder pngEncoder = new PngBitmapEncoder();
                    pngEncoder.Frames.Add(BitmapFrame.Create(bitmap));
                    pngEncoder.Save(stream);
                }
            }
            catch (OutOfMemoryException)
            {
                // Running out of memory shows a localized error dialog instead of the generic
                // report below.
                MessageBoxUtility.ShowError(GetResource("DialogFileOutofRange"));
            }
            catch (System.Security.SecurityException)
            {

            }
            catch (Exception ex) // we need this since encoding may fail with low memory
            {
                // Reports the exception type, the element's type and the stack trace. A
                // SecurityException is swallowed above without any message.
                ReportError(ex.Message, "Exception type: " + ex.GetType() + "\nOn: " + element.GetType() + "\n\nStack:\n" + ex.StackTrace, 2);
            }
        }


        public static RenderTargetBitmap ConvertToBitmap(FrameworkElement uiElement, Rect rect, double dpi, double mindmapscale)
        {
            // Scales the pixel size against 96 dpi. At 192 dpi the ratio is 2, so a 100 by 50 area
            // becomes a 200 by 100 pixel bitmap, and its dpi of 192 keeps the same physical size.
            double widthRatio = dpi / 96;

            // No bitmap can be created for an undefined boundary.
            if (double.IsNaN(rect.Left) || double.IsNaN(rect.Top) || double.IsNaN(rect.Width) || double.IsNaN(rect.Height))
            {
                return null;
            }

            // Measures with unbounded space so the element computes its full desired size before
            // Arrange places it.
            uiElement.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            // Converts the rectangle into scaled coordinates. With scale 2, (10, 20, 100, 50)
            // becomes (20, 40, 200, 100).
            rect = new Rect(rect.Left * mindmapscale, rect.Top * mindmapscale, rect.Width * mindmapscale, rect.Height * mindmapscale);
            // Arranges the element at the negated offset so the rectangle's top-left corner lands
            // on the bitmap origin and Render captures only that region. The element stays
            // arranged at this offset afterwards.
            uiElement.Arrange(new Rect(rect.Left * -1, rect.Top * -1, rect.Width, rect.Height));

            // Create a Bitmap and draw the Visual into it.
            var bitmap = new RenderTargetBitmap((int)(widthRatio * Math.Max(0, rect.Width)), (int)(widthRatio * Math.Max(0, rect.Height)), widthRatio * 96, widthRatio * 96, PixelFormats.Default);
            bitmap.Render(uiElement);
            return bitmap;
        }


        #endregion



        #region loadresource
        #region 载入图像资源
        /// <summary>
        /// Returns null instead of throwing when the URI or the BitmapImage cannot be created, so
        /// callers must check the result.
        /// </summary>
        public static Image GetImage(string strUri, UriKind uriKind)
        {
            Image image = new Image();
            try
            {
                Uri uri = new Uri(strUri, uriKind);
                image.Source = new BitmapImage(uri);
            }
            catch
            {
                image = null;
            }
            return image;
        }
        #endregion 


        #region  线形形式
        //实线
        public static DoubleCollection GetLinePatternOfSolid()
        {
            // An empty dash array draws an unbroken stroke. Values in the patterns below are WPF
            // dash and gap lengths measured in multiples of the stroke thickness.
            DoubleCollection pattern1 = new DoubleCollection();
            return pattern1;
        }
        

        //虚线
        public static DoubleCollection GetLinePatternOfDash()
        {
            DoubleCollection pattern2 = new DoubleCollection();
            // Dashes 4 long with gaps of 2.
            pattern2.Add(4);
            pattern2.Add(2);
            return pattern2;
        }
        //点划线
        public static DoubleCollection GetLinePatternOfDashDot()
        {
            DoubleCollection pattern3 = new DoubleCollection();
            // A dash of 4, a gap of 2, a dot of 1 and a gap of 2, repeated.
            pattern3.Add(4);
            pattern3.Add(2);
            pattern3.Add(1);
            pattern3.Add(2);
            return pattern3;
        }
        //长划线
        public static DoubleCollection GetLinePatternOfLongDash()
        {
            DoubleCollection pattern4 = new DoubleCollection();
            pattern4.Add(8);
            pattern4.Add(2);
            return pattern4;
        }
        //长点划线
        public static DoubleCollection GetLinePatternOfLongDashDot()
        {
            DoubleCollection pattern5 = new DoubleCollection();
            // Dashes 6 long with gaps of 2.
            pattern5.Add(6);
            pattern5.Add(2);
            return pattern5;
        }
        //方点线
        public static DoubleCollection GetLinePatternOfSquareDot()
        {
            DoubleCollection pattern6 = new DoubleCollection();
            // Dots 1 long with gaps of 2; the second pair repeats the first.
            pattern6.Add(1);
            pattern6.Add(2);
            pattern6.Add(1);
            pattern6.Add(2);
            return pattern6;
        }
        //长点点划线
        public static DoubleCollection GetLinePatternOfLongDashDotDot()
        {
            DoubleCollection pattern7 = new DoubleCollection();
            // One dash of 4 followed by two dots of 1, each separated by gaps of 2.
            pattern7.Add(4);
            pattern7.Add(2);
            pattern7.Add(1);
            pattern7.Add(2);
            pattern7.Add(1);
            pattern7.Add(2);
            return pattern7;
        }
        #endregion

        #endregion

        private static void SetClassNamesByLanguage(FileClassObject classObject)
        {
            // "zh-CHS" and "zh-CHT" select the Chinese name fields, and every other UI language
            // falls back to the English name.
            switch (UserOption.UILanguage)
            {
                case "zh-CHS":
                    classObject.ClassName = classObject.ClassName_Chs;
                    break;
                case "zh-CHT":
                    classObject.ClassName = classObject.ClassName_Cht;
                    break;
                default:
                    classObject.ClassName = classObject.ClassName_en;
                    break;
            }

            // Recurses so the whole subtree under this class gets names in the same language.
            if (classObject.SubClasses != null && classObject.SubClasses.Count > 0)
            {
                foreach (FileClassObject fco in classObject.SubClasses)
                {
                    SetClassNamesByLanguage(fco);
                }
            }
        }

        /// <summary>
        /// Returns matches in tree order rather than the order of the IDs. An ID listed twice adds
        /// the same object twice, and an empty or null string gives an empty collection.
        /// </summary>
        public static ObservableCollection<FileClassObject> ClassIDsToFileClassObjects(string classIds)
        {
            ObservableCollection<FileClassObject> res = new ObservableCollection<FileClassObject>();
            if (string.IsNullOrEmpty(classIds))
            {
                return res;
            }

            // Splitting "3;5" gives "3" and "5". The comparison below is exact string equality
            // with ClassID.ToString(), so spaces around an ID prevent a match.
            string[] ids = classIds.Split(new char[] { ';' });

            var result = GetFileClasses();

            foreach (FileClassObject fco in result)
            {
                foreach (string id in ids)
                {
                    if (fco.ClassID.ToString() == id)
                    {
                        res.Add(fco);
                    }
                }
                // Checks this top-level class's descendants against the same IDs after the class
                // itself.
                AddMatchingSubClasses(ids, result, res, fco);
            }
            return res;
        }

        static void AddMatchingSubClasses(string[] ids, ObservableCollection<FileClassObject> result, ObservableCollection<FileClassObject> res, FileClassObject fco)
        {
            // Goes depth-first: each child is tested against every ID before the search descends
            // into its own children.
            foreach (FileClassObject tr in fco.SubClasses)
            {
                foreach (string id in ids)
                {
                    if (tr.ClassID.ToString() == id)
                    {
                        res.Add(tr);
                    }
                }
                AddMatchingSubClasses(ids, result, res, tr);
            }
        }

        /// <summary>
        /// Produces the string that ClassIDsToFileClassObjects reads back. IDs 3 and 5 give "3;5",
        /// and an empty list gives an empty string.
        /// </summary>
        public static string FileClassObjectsToClassIDs(ObservableCollection<FileClassObject> list)
        {
            string result = string.Empty;
            StringBuilder sb = new StringBuilder();

            foreach (FileClassObject fco in list)
            {
                sb.Append(fco.ClassID.ToString() + ";");
            }
            result = sb.ToString();
            // Trims only the separator appended after the last item.
            if (result.Length > 1 && result.EndsWith(";"))
            {
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }


        /// <summary>
        /// Joins display names the same way as the ID version, so the result reflects whatever
        /// language SetClassNamesByLanguage last applied.
        /// </summary>
        public static string FileClassObjectsToClassNames(ObservableCollection<FileClassObject> list)
        {
            string result = string.Empty;
            StringBuilder sb = new StringBuilder();

            foreach (FileClassObject fco in list)
            {
                sb.Append(fco.ClassName.ToString() + ";");
            }
            result = sb.ToString();
            if (result.Length > 1 && result.EndsWith(";"))
            {
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }

    }
}
