/*
 * Static helpers for the mind-map component. They cover lazily created shared objects (page
 * parameters and a centered busy overlay), parsing XML from a string, and dates in a 17-digit
 * saved form. They also turn dates into display text, build compact Base64 identifiers from GUIDs
 * and pick icon names for hyperlinks. GetDateTimeString and GetDateTimeFromString share the
 * yyyyMMddHHmmssfff layout, so a saved string reads back to the same value.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using Dradefen.MindMap.CursorSet;
using System.Windows.Controls;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// 常用的方法类
    /// </summary>
    public partial class Utility
    {
        public static bool isHack()
        {
            // Returns the constant false on every call.
            return false;
        }

        /// <summary>
        /// 客户端参数
        /// </summary>
        public static WebPageParameters WebPageParameters
        {
            // Created on first read; assigning null makes the next read build a fresh default
            // instance.
            get { return pageParameters ?? (pageParameters = new WebPageParameters()); }
            set { pageParameters = value; }
        }


        /// <summary>
        /// 启动程序时直接打开的文件路径
        /// </summary>
        public static string StartUpFileOpen
        {
            // Read and written through the field resourceKeyName.
            get { return resourceKeyName; }
            set { resourceKeyName = value; }
        }


        /// <summary>
        /// 打开文件遮罩窗口
        /// </summary>
        public static Working busyWindow
        {
            get
            {
                // One overlay is built and then reused; as a WPF element it can have only one
                // parent at a time, so callers share that single instance.
                if (cachedWorkingWindow == null)
                {
                    cachedWorkingWindow = new Working();
                    cachedWorkingWindow.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                    cachedWorkingWindow.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                }

                return cachedWorkingWindow;

            }
        }


        /// <summary>
        /// 将字符串转换为XElement
        /// </summary>
        /// <param name="elementString"></param>
        /// <returns></returns>
        public static XElement GetXElementFromString(string elementString)
        {
            // Null or empty input gives null instead of an exception; whitespace-only or malformed
            // text still makes XDocument.Load throw.
            if (!string.IsNullOrEmpty(elementString))
            {
                StringReader stringReader = new StringReader(elementString);

                var document = XDocument.Load(stringReader);

                // A loaded document always has exactly one root element, so First() returns that
                // root.
                return document.Elements().First();
            }

            return null;
        }
        /// <summary>
        /// 返回一个用于保存的DateTime字符串
        /// </summary>
        /// <param name="date">需要保存的时间</param>
        /// <param name="isNow">是否为系统时间</param>
        /// <returns></returns>
        public static string GetDateTimeString(DateTime date, bool isNow)
        {
            //判断是否为现在的时间，如果是，返回年月日+现在的24小时制时间字符串，否则，返回年月日+24小时制时间字符串
            if (isNow)
            {
                // Keeps the calendar day of the argument but replaces its time of day with the
                // current clock time. The result is still 17 digits, e.g. a time of 14:30:05.123
                // adds "143005123" after the eight date digits.
                string strDate = date.ToString("yyyyMMdd");
                DateTime now = DateTime.Now;
                return strDate + now.ToString("HHmmssfff");
            }
            else
            {
                return date.ToString("yyyyMMddHHmmssfff");
            }
        }

        /// <summary>
        /// 根据保存的DateTime字符串还原出DateTime
        /// </summary>
        /// <param name="dateTimeStr">保存的DateTime字符串</param>
        /// <param name="result">输出</param>
        /// <returns></returns>
        public static bool GetDateTimeFromString(string dateTimeStr, out DateTime result)
        {
            try
            {
                // A null provider means the current culture; the input must match all 17 digits
                // exactly.
                result = DateTime.ParseExact(dateTimeStr, "yyyyMMddHHmmssfff", null);
                return true;
            }
            catch
            {
                // When the exact parse fails, the string is handed to the general culture-based
                // parser instead; a null string gives false.
                if (dateTimeStr != null)
                    dateTimeStr = dateTimeStr.Replace("fff", ":fff");
                return DateTime.TryParse(dateTimeStr, out result);
            }
        }

        public static String GetDisplayDateTimeString(DateTime date,bool isIncludeYear)
        {
            // Both extremes are treated as "no date" and shown as empty text.
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return string.Empty;
            }

            // Without the year flag, or when the option holds one of the named styles (all begin
            // with "YYYY"), the option is matched against the styles below. Otherwise the option
            // string is used directly as a .NET format string.
            if (!isIncludeYear || UserOption.DateFormatString.StartsWith("YYYY"))
            {
                // Matching is case-insensitive here, but the StartsWith check above is not, so a
                // lowercase option such as "yyyy-MM-dd" only reaches this switch when
                // isIncludeYear is false.
                switch (UserOption.DateFormatString.ToUpper())
                {
                    case "YYYYMD":
                        return date.ToString("yyyy年M月d");
                    case "YYYYMD SHORT":
                        return date.ToString("yyyy/M/d");
                    case "YYYYMD LONG":
                        return date.ToString("yyyy年M月d日");
                    case "YYYYMDE":
                        return date.ToString("yyyy/MM/dd");
                    case "YYYYMDHM":
                        return date.ToString("yyyy年M月d日H:mm");
                    case "YYYYMDHMWEEK":
                        return date.ToString("yyyy年M月d日H:mm ddd");
                    case "YYYYMDW":
                        return date.ToString("yyyy年M月d日 ddd");
                    case "YYYYMMDD":
                        // This style shows month and day only, despite its name.
                        return date.ToString("MM/dd");
                    case "YYYYMMMMEEEEE":
                        return date.ToString("MMMM d日 dddd");
                    default:
                        return date.ToString("yyyy年M月d");
                }
            }

            // Any text the user option holds is passed to ToString as a custom format.
            return date.ToString(UserOption.DateFormatString);
        }

       
        /// <summary>
        /// 获取整个列表的下一个打开地址
        /// </summary>
        /// <param name="mapOid"></param>
        /// <returns></returns>
        public static string GetNextMapOId(string mapOid)
        {
            // The input must be GUID text, or the constructor throws. The 16 bytes always encode
            // to 24 Base64 characters ending in "==", and the result may contain '+' and '/'.
            return Convert.ToBase64String(new Guid(mapOid).ToByteArray());
        }

        public static string ShortMapOId(string mapOid)
        {
            // Gives the same result as GetNextMapOId for the same input.
            return Convert.ToBase64String(new Guid(mapOid).ToByteArray());
        }

        public static string GetNextItemId()
        {
            return Convert.ToBase64String(Guid.NewGuid().ToByteArray());
        }

        /// <summary>
        /// 获取节点的oid
        /// </summary>
        /// <param name="appNameSpace"></param>
        /// <param name="id"></param>
        /// <param name="jetId"></param>
        /// <returns></returns>
        public static string GetOId(string appNameSpace, string id, string jetId)
        {
            // Both fallbacks are generated before the choice below, even though only one of them
            // is returned.
            if (string.IsNullOrEmpty(id))
            {
                id = Utility.GetNextItemId();
            }

            if (string.IsNullOrEmpty(jetId))
            {
                jetId = Utility.GetNextItemId();
            }

            // Returns id when the namespace equals the application's virtual path, and jetId
            // otherwise.
            return appNameSpace == Utility.WebPageParameters.ApplicationVirtualPath ? id : jetId;
        }

        /// <summary>
        /// 根据扩展名获取超链接类型图标
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetHyperlinkIconByExtention(string url)
        {
            //获取文件后缀
            string extention = Path.GetExtension(url);
            // Path.GetExtension includes the leading dot, or gives an empty string when the URL
            // has no extension.
            string icon = GetFileIconByExtention(extention);

            // The two generic results from the file lookup are swapped for link-specific icon
            // names.
            if (icon == "HyperlinkDefault")
            {
                icon = "Link";
            }

            if (icon == "Disabled")
            {
                icon = "File";
            }

            return icon;
        }

    }
}
