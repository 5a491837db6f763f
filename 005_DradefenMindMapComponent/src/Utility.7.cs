/*
 * Provides static helpers for the component: mapping a file extension to an icon string through a
 * lookup table built on first use, hashing a string with SHA-1, turning plain text into paragraph
 * HTML, testing HTML for visible content, and building the WCF binding and service endpoint
 * addresses. The extension lookup fills the shared static _extentions dictionary on its first
 * non-empty call and reuses it afterwards. GetBinding supplies the binding and GetManagerEndPoint,
 * GetViewerEndPoint or GetReportEndPoint supply an address, the two pieces a WCF client needs, and
 * every address and redirect URL here is built on WebPageParameters.webPageWebServiceBase.
 * IsCanCallRemoteService only checks local network availability.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel;
using Resources;


namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// 公共类
    /// </summary>
    public partial class Utility
    {
        /// <summary>
        /// 文件图标
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static string GetFileIconByExtention(string extension)
        {
            // Every branch below overwrites this, so the empty initial value is never returned.
            string fileIcon = "";
            string key;
            // An empty extension returns its own icon string without building or reading the
            // lookup table; a null extension throws NullReferenceException here.
            if (extension.Length < 1)
            {
                fileIcon = StringDecoder5.Decode(1970815643);
            }
            else
            {
                // The first character, such as the dot in ".PDF", is dropped and the rest is
                // lower-cased with the current culture, so ".PDF" becomes "pdf"; a one-character
                // extension gives an empty key.
                key = extension.Substring(1).ToLower();
                // The table is built once, on the first call that reaches this point, and then
                // kept for the life of the process.
                if (_extentions == null)
                {
                    // Each key maps to an index from 0 to 93 that the switch below groups into
                    // icons; the collection initializer calls Add, so two keys with the same text
                    // would throw ArgumentException and leave _extentions null for the next call
                    // to retry.
                    _extentions = new Dictionary<string, int>(94)
                    {
                        { StringDecoder7.GetString(1970815636), 0 },
                        { StringDecoder4.Decode(1970815659), 1 },
                        { StringDecoder6.DecodeString(1970815656), 2 },
                        { StringDecoder2.GetString(1200287712), 3 },
                        { StringDecoder3.DecodeString(1970815662), 4 },
                        { StringDecoder.GetString(1970815654), 5 },
                        { StringDecoder5.Decode(1970815642), 6 },
                        { StringDecoder7.GetString(1970815638), 7 },
                        { StringDecoder4.Decode(1970815658), 8 },
                        { StringDecoder6.DecodeString(1970815659), 9 },
                        { StringDecoder5.Decode(1970815645), 10 },
                        { StringDecoder2.GetString(1200287715), 11 },
                        { StringDecoder7.GetString(1970815641), 12 },
                        { StringDecoder3.DecodeString(1970815633), 13 },
                        { StringDecoder4.Decode(1970815661), 14 },
                        { StringDecoder.GetString(1970815657), 15 },
                        { StringDecoder6.DecodeString(1970815658), 16 },
                        { StringDecoder5.Decode(1970815644), 17 },
                        { StringDecoder2.GetString(1200287714), 18 },
                        { StringDecoder7.GetString(1970815640), 19 },
                        { StringDecoder3.DecodeString(1970815632), 20 },
                        { StringDecoder4.Decode(1970815663), 21 },
                        { StringDecoder.GetString(1970815656), 22 },
                        { StringDecoder6.DecodeString(1970815660), 23 },
                        { StringDecoder5.Decode(1970815647), 24 },
                        { StringDecoder2.GetString(1200287716), 25 },
                        { StringDecoder7.GetString(1970815643), 26 },
                        { StringDecoder3.DecodeString(1970815635), 27 },
                        { StringDecoder4.Decode(1970815662), 28 },
                        { StringDecoder.GetString(1970815659), 29 },
                        { StringDecoder6.DecodeString(1970815663), 30 },
                        { StringDecoder5.Decode(1970815646), 31 },
                        { StringDecoder2.GetString(1200287719), 32 },
                        { StringDecoder7.GetString(1970815642), 33 },
                        { StringDecoder3.DecodeString(1970815637), 34 },
                        { StringDecoder4.Decode(1970815633), 35 },
                        { StringDecoder.GetString(1970815661), 36 },
                        { StringDecoder6.DecodeString(1970815662), 37 },
                        { StringDecoder5.Decode(1970815616), 38 },
                        { StringDecoder2.GetString(1200287718), 39 },
                        { StringDecoder7.GetString(1970815645), 40 },
                        { StringDecoder3.DecodeString(1970815636), 41 },
                        { StringDecoder4.Decode(1970815632), 42 },
                        { StringDecoder.GetString(1970815660), 43 },
                        { StringDecoder6.DecodeString(1970815633), 44 },
                        { StringDecoder5.Decode(1970815619), 45 },
                        { StringDecoder2.GetString(1200287705), 46 },
                        { StringDecoder7.GetString(1970815644), 47 },
                        { StringDecoder3.DecodeString(1970815639), 48 },
                        { StringDecoder4.Decode(1970815635), 49 },
                        { StringDecoder.GetString(1970815663), 50 },
                        { StringDecoder6.DecodeString(1970815632), 51 },
                        { StringDecoder5.Decode(1970815618), 52 },
                        { StringDecoder2.GetString(1200287704), 53 },
                        { StringDecoder7.GetString(1970815647), 54 },
                        { StringDecoder3.DecodeString(1970815638), 55 },
                        { StringDecoder4.Decode(1970815634), 56 },
                        { StringDecoder.GetString(1970815662), 57 },
                        { StringDecoder6.DecodeString(1970815635), 58 },
                        { StringDecoder5.Decode(1970815621), 59 },
                        { StringDecoder2.GetString(1200287707), 60 },
                        { StringDecoder7.GetString(1970815646), 61 },
                        { StringDecoder3.DecodeString(1970815641), 62 },
                        { StringDecoder4.Decode(1970815637), 63 },
                        { StringDecoder.GetString(1970815633), 64 },
                        { StringDecoder6.DecodeString(1970815634), 65 },
                        { StringDecoder5.Decode(1970815620), 66 },
                        { StringDecoder2.GetString(1200287706), 67 },
                        { StringDecoder7.GetString(1970815617), 68 },
                        { StringDecoder3.DecodeString(1970815640), 69 },
                        { StringDecoder4.Decode(1970815636), 70 },
                        { StringDecoder.GetString(1970815632), 71 },
                        { StringDecoder6.DecodeString(1970815637), 72 },
                        { StringDecoder5.Decode(1970815623), 73 },
                        { StringDecoder2.GetString(1200287709), 74 },
                        { StringDecoder7.GetString(1970815619), 75 },
                        { StringDecoder3.DecodeString(1970815643), 76 },
                        { StringDecoder4.Decode(1970815638), 77 },
                        { StringDecoder.GetString(1970815635), 78 },
                        { StringDecoder6.DecodeString(1970815639), 79 },
                        { StringDecoder5.Decode(1970815622), 80 },
                        { StringDecoder2.GetString(1200287708), 81 },
                        { StringDecoder7.GetString(1970815618), 82 },
                        { StringDecoder3.DecodeString(1970815645), 83 },
                        { StringDecoder4.Decode(1970815641), 84 },
                        { StringDecoder.GetString(1970815634), 85 },
                        { StringDecoder6.DecodeString(1970815638), 86 },
                        { StringDecoder5.Decode(1970815625), 87 },
                        { StringDecoder2.GetString(1200287711), 88 },
                        { StringDecoder7.GetString(1970815621), 89 },
                        { StringDecoder3.DecodeString(1970815644), 90 },
                        { StringDecoder4.Decode(1970815640), 91 },
                        { StringDecoder.GetString(1970815637), 92 },
                        { StringDecoder6.DecodeString(1970815641), 93 }
                    };
                }
                // A key not in the table skips the switch and gets the fallback icon from the else
                // branch.
                if (extension.Substring(1).ToLower() != null && _extentions.TryGetValue(key, out int index))
                {
                    // Stacked case labels let many indices share one icon; for example a key with
                    // index 40 falls in the 37 to 49 group and returns
                    // StringDecoder.GetString(1970815639). A new key needs its index added to one
                    // of these groups or given its own case.
                    switch (index)
                    {
                        case 0:
                        case 1:
                            fileIcon = StringDecoder5.Decode(1970815624);
                            break;
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                        case 20:
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                            // Indices 2 to 24, 23 keys in all, share this icon, the largest group
                            // in the switch.
                            fileIcon = StringDecoder3.DecodeString(1970815647);
                            break;
                        case 25:
                            fileIcon = StringDecoder6.DecodeString(1970815640);
                            break;
                        case 26:
                            fileIcon = StringDecoder7.GetString(1970815620);
                            break;
                        case 27:
                            fileIcon = StringDecoder.GetString(1970815636);
                            break;
                        case 28:
                            fileIcon = StringDecoder2.GetString(1200287710);
                            break;
                        case 29:
                            fileIcon = StringDecoder4.Decode(1970815643);
                            break;
                        case 30:
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 35:
                            // Indices 30 to 35 share this icon.
                            fileIcon = StringDecoder5.Decode(1970815627);
                            break;
                        case 36:
                            fileIcon = StringDecoder6.DecodeString(1970815643);
                            break;
                        case 37:
                        case 38:
                        case 39:
                        case 40:
                        case 41:
                        case 42:
                        case 43:
                        case 44:
                        case 45:
                        case 46:
                        case 47:
                        case 48:
                        case 49:
                            // Indices 37 to 49, thirteen keys, share this icon.
                            fileIcon = StringDecoder.GetString(1970815639);
                            break;
                        case 50:
                        case 51:
                        case 52:
                        case 53:
                            fileIcon = StringDecoder4.Decode(1970815642);
                            break;
                        case 54:
                        case 55:
                        case 56:
                        case 57:
                            fileIcon = StringDecoder3.DecodeString(1970815646);
                            break;
                        case 58:
                            fileIcon = StringDecoder7.GetString(1970815623);
                            break;
                        case 59:
                        case 60:
                        case 61:
                            fileIcon = StringDecoder2.GetString(1200287697);
                            break;
                        case 62:
                            fileIcon = StringDecoder5.Decode(1970815626);
                            break;
                        case 63:
                        case 64:
                        case 65:
                        case 66:
                        case 67:
                        case 68:
                        case 69:
                        case 70:
                        case 71:
                        case 72:
                        case 73:
                        case 74:
                        case 75:
                        case 76:
                        case 77:
                        case 78:
                        case 79:
                        case 80:
                        case 81:
                            // Indices 63 to 81, nineteen keys, share this icon.
                            fileIcon = StringDecoder6.DecodeString(1970815642);
                            break;
                        case 82:
                            fileIcon = StringDecoder.GetString(1970815638);
                            break;
                        case 83:
                            fileIcon = StringDecoder4.Decode(1970815645);
                            break;
                        case 84:
                            fileIcon = StringDecoder3.DecodeString(1970815617);
                            break;
                        case 85:
                            fileIcon = StringDecoder7.GetString(1970815622);
                            break;
                        case 86:
                        case 87:
                            fileIcon = StringDecoder2.GetString(1200287696);
                            break;
                        case 88:
                            fileIcon = StringDecoder5.Decode(1970815629);
                            break;
                        case 89:
                        case 90:
                        case 91:
                        case 92:
                        case 93:
                            // Indices 89 to 93, the last five in the table, share this icon.
                            fileIcon = StringDecoder6.DecodeString(1970815645);
                            break;
                        // Every index from 0 to 93 has a case above, so this is reached only if
                        // the table gains an index with no matching case; it returns the same
                        // fallback as an unknown key.
                        default:
                            fileIcon = StringDecoder.GetString(1970815641);
                            break;
                    }
                }
                else
                {
                    // Same fallback string as the default case, so unknown extensions and
                    // unmatched indices get the same icon.
                    fileIcon = StringDecoder.GetString(1970815641);
                }
            }
            return fileIcon;
        }

       
        /// <summary>
        /// Shared lookup from lower-cased extension text to a switch index; it stays null until
        /// GetFileIconByExtention first receives a non-empty extension.
        /// </summary>
        private static Dictionary<string, int> _extentions = null;

        /// <summary>
        /// 获取Sha1字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetSHA1Hash(string str)
        {
            // The text is encoded as UTF-8 before hashing, so the digest depends on the UTF-8
            // bytes rather than on .NET's UTF-16 chars.
            System.Text.Encoder enc = System.Text.Encoding.UTF8.GetEncoder();
            // The buffer is the larger of twice the char count and the UTF-8 byte count, and the
            // whole buffer is hashed; for "abc" that is 6 bytes, the 3 encoded bytes followed by 3
            // zero bytes, so changing this sizing changes every hash produced.
            byte[] unicodeText = new byte[Math.Max(str.Length * 2, System.Text.Encoding.UTF8.GetByteCount(str))];
            // The final true flushes the encoder, so a trailing lone surrogate is written as a
            // replacement character instead of being held back.
            enc.GetBytes(str.ToCharArray(), 0, str.Length, unicodeText, 0, true);
            // now hash that binary array...
            System.Security.Cryptography.SHA1 sha = new System.Security.Cryptography.SHA1Managed();
            // The digest is read back through sha.Hash rather than from the return value of
            // ComputeHash; both hold the same 20 bytes.
            sha.ComputeHash(unicodeText);
            // Base64 of the 20-byte SHA-1 digest is always 28 characters, the last one being '='.
            return Convert.ToBase64String(sha.Hash);
        }
        
        /// <summary>
        /// Wraps each non-blank line of plain text in its own &lt;p&gt; element after HTML-encoding
        /// it; a null plainText throws NullReferenceException at the Split call.
        /// </summary>
        public static string GetHtmlLoadText(string plainText)
        {
            string line;
            // CR and LF are split on separately, so "a\r\nb" yields "a", "" and "b"; the empty
            // piece between them is dropped by the checks below.
            string[] strs = plainText.Split(new char[] { '\r', '\n' });
            StringBuilder sb = new StringBuilder();
            foreach (string str in strs)
            {
                line = str;
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }
                // Lines made only of whitespace are dropped too, but kept lines keep their leading
                // and trailing spaces because the trimmed copy is used only for this test.
                if (string.IsNullOrEmpty(line.Trim()))
                {
                    continue;
                }
                // HtmlEncode, from this partial class, is applied before wrapping so the <p> tags
                // added here are the only markup produced; input with no non-blank lines returns
                // an empty string.
                sb.Append("<p>" + HtmlEncode(line) + "</p>");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns true when the HTML has no visible text once paragraph ends, line breaks and
        /// space entities are removed; null and empty input count as empty.
        /// </summary>
        public static bool IsEmptyContentHtml(string strHtml)
        {
            if (string.IsNullOrEmpty(strHtml))
            {
                return true;
            }
            // Order matters: "</p>" and "<br/>" are first turned into CRLF and then every CRLF is
            // deleted, so both tags vanish, while a lone CR or LF survives until Trim removes it
            // at the ends. For "<br/></p>" the string is empty before the last two replacements
            // and the method returns true; "&nbsp;" and "&emsp;" become spaces so Trim can remove
            // them.
            strHtml = strHtml.Replace("</p>", "\r\n").Replace("<br/>", "\r\n").Replace("\r\n", "").Replace("&nbsp;", " ").Replace("&emsp;", " ").Replace(StringDecoder3.DecodeString(1970815619), StringDecoder.GetString(1970815648)).Replace(StringDecoder7.GetString(1970815624), StringDecoder4.Decode(1970815653)).Trim();
            return string.IsNullOrEmpty(strHtml);
        }

        public static System.ServiceModel.Channels.Binding GetBinding()
        {
            // Returns a new binding on each call, so callers can change it without affecting other
            // clients.
            BasicHttpBinding winHttpBinding = new BasicHttpBinding();
            // 63345000 bytes is about 60.4 MiB; BasicHttpBinding uses buffered transfer by
            // default, and WCF requires MaxBufferSize to equal MaxReceivedMessageSize in that
            // mode, so the two must be changed together.
            winHttpBinding.MaxReceivedMessageSize = 63345000;
            winHttpBinding.MaxBufferSize = 63345000;
            winHttpBinding.OpenTimeout = TimeSpan.FromMinutes(2);
            winHttpBinding.SendTimeout = TimeSpan.FromMinutes(2);  //发送数据的超时时间
            // Receiving gets 15 minutes, far longer than the two minutes allowed for opening,
            // sending and closing.
            winHttpBinding.ReceiveTimeout = TimeSpan.FromMinutes(15); //接收数据超时时间
            winHttpBinding.CloseTimeout = TimeSpan.FromMinutes(2);//关闭数据超时
            // The reader quotas cap how much XML the message reader will accept, and a reply
            // exceeding any of them fails even when it fits under MaxReceivedMessageSize.
            winHttpBinding.ReaderQuotas.MaxDepth = 3200;  //读取深度
            winHttpBinding.ReaderQuotas.MaxStringContentLength = 819200; //读取最大字符串内容
            winHttpBinding.ReaderQuotas.MaxArrayLength = 1638400;  //读取最大数组长度
            winHttpBinding.ReaderQuotas.MaxBytesPerRead = 409600;  //读取每次字节数
            winHttpBinding.ReaderQuotas.MaxNameTableCharCount = 1638400; //读取最大名称


            return winHttpBinding;
        }

        /// <summary>
        /// 更改语言的转向连接
        /// </summary>
        /// <returns></returns>
        public static string GetChangeLanguageRedirectUrl()
        {
            // The site id is appended without URL encoding, so it must already be safe for a query
            // string.
            string siteId = WebPageParameters.webPageSiteID;
            if (WebPageParameters.webPageIsShowAds)
            {
                // The address shown below is replaced by the path from
                // StringDecoder7.GetString(1970815627) when ads are shown; the base is joined by
                // plain concatenation, so a base ending in a slash gives a double slash.
                return WebPageParameters.webPageWebServiceBase + StringDecoder7.GetString(1970815627) + siteId;
            }
            // Without ads the redirect goes to Service/Redirect.aspx under the web service base,
            // with the site id as the siteId query value.
            return WebPageParameters.webPageWebServiceBase + "/Service/Redirect.aspx?siteId=" + siteId;
        }

        
        /// <summary>
        /// 获取Manage站点的路径
        /// </summary>
        /// <returns></returns>
        public static System.ServiceModel.EndpointAddress GetManagerEndPoint()
        {
            // The EndpointAddress constructor parses the joined string as a URI, so
            // webPageWebServiceBase must be an absolute address or this throws UriFormatException.
            System.ServiceModel.EndpointAddress ad = new System.ServiceModel.EndpointAddress(WebPageParameters.webPageWebServiceBase + "/Manager/Manage.asmx");

            return ad;
        }

        /// <summary>
        /// 获取Viewer站点的路径
        /// </summary>
        /// <returns></returns>
        public static System.ServiceModel.EndpointAddress GetViewerEndPoint()
        {

            // Built the same way as the manager endpoint, pointing at Viewer/Viewer.asmx under the
            // same base.
            System.ServiceModel.EndpointAddress ad = new System.ServiceModel.EndpointAddress(WebPageParameters.webPageWebServiceBase + "/Viewer/Viewer.asmx");

            return ad;
        }

        /// <summary>
        /// 获取Report站点的路径
        /// </summary>
        /// <returns></returns>
        public static System.ServiceModel.EndpointAddress GetReportEndPoint()
        {
            // Built the same way as the manager endpoint, pointing at Report/Common.asmx under the
            // same base.
            System.ServiceModel.EndpointAddress ad = new System.ServiceModel.EndpointAddress(WebPageParameters.webPageWebServiceBase + "/Report/Common.asmx");

            return ad;
        }

        /// <summary>
        /// 检查网络状态
        /// </summary>
        /// <returns></returns>
        public static bool IsCanCallRemoteService()
        {

            // This only checks local network interfaces, so true does not mean the web service is
            // reachable or will answer.
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

      

    }
}
