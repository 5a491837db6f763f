/*
 * Holds the static state and helpers the mind-map component uses to reach its web portal: resource
 * lookup, lazily loaded user options, and the shared WebPageParameters record that describes the
 * signed-in user. RetrieveLastUserWebParameter rebuilds that record from the saved options and
 * SaveLastUserWebParameter writes it back. Most URL builders and every right check read its
 * fields, so it should be populated before they run. URL builders fill decoded format strings with
 * base addresses, IDs and credentials, and the attachment opener first fetches a download token
 * from the report service. The right checks gate local saving, exporting, sharing, printing and
 * uploading by account type and group membership.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows;
using Dradefen.MindMap.Component.ReportErrorService;
using Resources;

namespace Dradefen.MindMap.Component
{
    public partial class Utility
    {
        #region static content

        /// <summary>
        /// Wraps the backing field resourceManager2. If it is null, both lookups in GetResource
        /// throw and the fallback string is returned.
        /// </summary>
        public static System.Resources.ResourceManager resourceManager
        {
            get
            {
                return Utility.resourceManager2;
            }
            set
            {
                Utility.resourceManager2 = value;
            }
        }

        /// <summary>
        /// Culture passed to the first lookup in GetResource; a null culture makes ResourceManager
        /// use the current UI culture.
        /// </summary>
        public static System.Globalization.CultureInfo resourceCulture
        {
            get
            {
                return Utility.resourceCultureCache;
            }
            set
            {
                Utility.resourceCultureCache = value;
            }
        }
        
        /// <summary>
        /// Tries the culture-specific lookup, then a lookup with the current UI culture, then a
        /// fixed decoded fallback. A name that is simply absent makes GetString return null rather
        /// than throw, so the fallback is reached only on exceptions.
        /// </summary>
        public static string GetResource(string resource)
        {
            try
            {
                return resourceManager.GetString(resource, resourceCulture);
            }
            catch
            {
                try
                {
                    return resourceManager.GetString(resource);
                }
                catch (Exception ex)
                {
                    return StringDecoder7.GetString(1970815668);
                }
            }
        }

        /// <summary>
        /// Creates and reads UserOptions on first access and reuses the cached instance afterwards.
        /// Assigning null through the setter makes the next get read the options again.
        /// </summary>
        public static UserOptions UserOption
        {
            get
            {
                while (userOptions == null)
                {
                    userOptions = new UserOptions();
                    userOptions.Read();
                }
                return userOptions; ;
            }
            set
            {
                userOptions = value;
            }
        }

        /// <summary>
        /// When KeepLastUserParameters is off, the XML of a default WebPageParameters is stored,
        /// which overwrites any credentials saved earlier. Either way the options are persisted by
        /// Save.
        /// </summary>
        public static void SaveLastUserWebParameter()
        {
            if (UserOption.KeepLastUserParameters)
            {
                UserOption.WebParametersString = WebPageParameters.ToXmlElement();
            }
            else
            {
                UserOption.WebParametersString = new WebPageParameters().ToXmlElement();
            }

            UserOption.Save();
        }

        public static void RetrieveLastUserWebParameter()
        {
            // Reset to defaults first, so every early return below leaves a default record rather
            // than the previous session.
            WebPageParameters = new Component.WebPageParameters();

            if (!UserOption.KeepLastUserParameters)
            {
                return;
            }

            // A saved record is accepted only if user ID, name and email are all non-empty.
            WebPageParameters tempP = WebPageParameters.FromString(UserOption.WebParametersString);
            if (string.IsNullOrEmpty(tempP.webPageUserID))
            {
                return;
            }
            if (string.IsNullOrEmpty(tempP.webPageUserName))
            {
                return;
            }
            if (string.IsNullOrEmpty(tempP.webPageUserEmail))
            {
                return;
            }

            // Type 0 is restored as is; a positive type only while AccountExpireDate is still
            // ahead of now, e.g. type 2 expired yesterday stays default; a negative type is never
            // restored.
            if (tempP.webPageAccountType == 0)
            {
                WebPageParameters = tempP;
            }
            else if (tempP.webPageAccountType > 0)
            {
                if (tempP.AccountExpireDate > DateTime.Now)
                {
                    WebPageParameters = tempP;
                }
            }
        }

        /// <summary>
        /// This and the three builders below pass arguments in the order webPageBase, mapOId,
        /// webPagePortalID; the decoded format string decides where each lands.
        /// </summary>
        public static string GetMapEditorUrl(string mapOId)
        {
            return string.Format(StringDecoder4.Decode(1970815711), WebPageParameters.webPageBase, mapOId, WebPageParameters.webPagePortalID);
        }
        public static string GetMapViewerUrl(string mapOId)
        {
            return string.Format(StringDecoder3.DecodeString(1970815706), WebPageParameters.webPageBase, mapOId, WebPageParameters.webPagePortalID);
        }
        public static string GetMapHtmlUrl(string mapOId)
        {
            return string.Format(StringDecoder7.GetString(1970815694), WebPageParameters.webPageBase, mapOId, WebPageParameters.webPagePortalID);
        }
        public static string GetMapRssUrl(string mapOId)
        {
            return string.Format(StringDecoder2.GetString(1200287647), WebPageParameters.webPageBase, mapOId, WebPageParameters.webPagePortalID);
        }

        /// <summary>
        /// Appends a decoded suffix to the viewer URL and wraps the result between a decoded prefix
        /// and a decoded closing string.
        /// </summary>
        public static string GetEmbededHtmlCode(string mapOId)
        {
            string hrefUrl = GetMapViewerUrl(mapOId) + StringDecoder2.GetString(1200287646);
            string previousStr = StringDecoder4.Decode(1970815710);
            string fullStr = previousStr + hrefUrl + StringDecoder.GetString(1970815680);
            return fullStr;
        }
        
        /// <summary>
        /// [功能] 获得地图的URL，以便发送给发送邮件的人。这里判断传入的从SERVER端的返回的，并不是完整地址的URL，根据穿进来的URL地判断加什么类型的后缀。
        /// 但如果已完整则无所谓，直接替换掉基址即可
        /// </summary>
        /// <param name="originalUrl">传入的源基本地址</param>
        public static string GetHyperLinkToMapUrl(string originalUrl)
        {
            // The result is a parameter string built from session fields; originalUrl only decides
            // which parts are added and is not copied into it, and a null originalUrl throws.
            // mapOwnerEmail holds the user ID.
            string mapOwnerEmail = WebPageParameters.webPageUserID;

            string portalID = WebPageParameters.webPagePortalID;

            string strResultUrl = StringDecoder.GetString(1970815648);

            // IndexOf returning 0 counts as absent here, as does -1. When the user-ID part is
            // added, it replaces the initial decoded value rather than appending to it.
            if ((originalUrl.IndexOf(StringDecoder.GetString(1970815683)) <= 0) && !string.IsNullOrEmpty(mapOwnerEmail))
            {
                strResultUrl = StringDecoder.GetString(1970815682) + mapOwnerEmail;
            }

            if ((originalUrl.IndexOf(StringDecoder6.DecodeString(1970815684)) <= 0) && !string.IsNullOrEmpty(portalID))
            {
                strResultUrl = strResultUrl + StringDecoder.GetString(1970815685) + portalID;
            }

            // A marker found past position 0, or a missing encrypted password, returns a fixed
            // decoded string and discards everything built so far.
            if ((originalUrl.IndexOf(StringDecoder6.DecodeString(1970815687)) > 0) || string.IsNullOrEmpty(WebPageParameters.webPageEncryptedPassword))
            {
                return StringDecoder2.GetString(1200287723);
            }

            return strResultUrl + StringDecoder3.DecodeString(1970815709) + WebPageParameters.webPageEncryptedPassword;
        }

        /// <summary>
        /// 得到服务器端图片的绝对地址，通过传入的文件ID
        /// </summary>
        public static string GetServerImageUrl(string fileID)
        {
            // Uses only fileID; no session fields are involved.
            string urlString = string.Format(StringDecoder.GetString(1970815684), fileID);
            return urlString;
        }


        /// <summary>
        /// 传人的是该图片的基本地址，现在需要把其他数据附加上去
        /// </summary>
        public static string GetServerImageUrlAdditional(string strImageUrl)
        {
            // Argument order is web service base, portal ID, module ID, user ID, password, image
            // URL, email; GetServerImageThumnailUrl uses the same order with the file ID in the
            // sixth slot.
            strImageUrl = string.Format(StringDecoder4.Decode(1970815681),
                new object[]{WebPageParameters.webPageWebServiceBase,WebPageParameters.webPagePortalID , WebPageParameters.webPageModuleID, WebPageParameters.webPageUserID, WebPageParameters.webPagePassword, strImageUrl, WebPageParameters.webPageUserEmail});
            return strImageUrl;
        }

        /// <summary>
        /// 根据传入的文件ID，得到服务器端图片缩略图的地址
        /// </summary>
        public static string GetServerImageThumnailUrl(string fileID)
        {
            string strImageUrl = string.Format(StringDecoder3.DecodeString(1970815708),
  new object[]{WebPageParameters.webPageWebServiceBase, WebPageParameters.webPagePortalID, WebPageParameters.webPageModuleID, WebPageParameters.webPageUserID, WebPageParameters.webPagePassword, fileID, WebPageParameters.webPageUserEmail});
            return strImageUrl;
        }


        /// <summary>
        /// 得到服务器端文档附件的绝对地址，通过传入的文件ID
        /// </summary>
        public static string GetAttachmentDocumentUrl(string fileID)
        {
            string urlString = string.Format(StringDecoder7.GetString(1970815537), fileID);
            return urlString;
        }

        /// <summary>
        /// 传人的是该附件的基本地址，现在需要把其他数据附加上去
        /// </summary>
        public static string GetAttachmentDocumentUrlAdditional(string strImageUrl, string token)
        {
            // Arguments are web service base, attachment URL, download token and portal ID, in
            // that order.
            strImageUrl = string.Format(StringDecoder2.GetString(1200287633), 
                new object[]{WebPageParameters.webPageWebServiceBase, strImageUrl, token, WebPageParameters.webPagePortalID});
            return strImageUrl;
        }

        /// <summary>
        /// [功能]根据传入的URL，使得使用个人机器的浏览器打开此URL
        /// </summary>
        /// <param name="url">要打开的浏览器地址路径</param>
        public static void NavigateToAUrl(string url)
        {
            // A null or empty URL is ignored. UseShellExecute hands the URL to the operating
            // system's default handler, and any launch failure is swallowed.
            if (!string.IsNullOrEmpty(url))
            {
                try
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                }
                catch
                { 
                
                }
                
            }

        }

        /// <summary>
        /// [功能]根据传入的URL，使得使用个人机器的浏览器打开此URL
        /// </summary>
        /// <param name="url">要打开的浏览器地址路径</param>
        public static void NavigateToAAttachementDocument(string url,bool isNewWindows)
        {
            // Returns without contacting the service whenever IsCanCallRemoteService() returns
            // false.
            if (!IsCanCallRemoteService())
            {
                return;
            }
            ReportErrorWebServiceClient aSerice = new ReportErrorWebServiceClient(GetBinding(), GetReportEndPoint());
            
            try
            {
                // The portal, module and user IDs are stored as strings and converted with
                // IntParse before the call.
                string token = aSerice.GetADownloadToken(IntParse(WebPageParameters.webPagePortalID), IntParse(WebPageParameters.webPageModuleID), IntParse(WebPageParameters.webPageUserID), WebPageParameters.webPageUserEmail, WebPageParameters.webPagePassword, WebPageParameters.webPageIpAddress, WebPageParameters.webPageMindvVersion);

                // In either branch the URL is opened only when both url and token are non-empty,
                // after GetAttachmentDocumentUrlAdditional adds the token.
                if (isNewWindows)
                {
                    if (!string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(token))
                    {
                        url = GetAttachmentDocumentUrlAdditional(url, token);
                        System.Diagnostics.Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(token))
                    {
                        url = GetAttachmentDocumentUrlAdditional(url, token);
                        System.Diagnostics.Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                    }
                }
                aSerice.Close();
            }
            catch
            { 
                // Any exception from the token call or the launch ends up here; Abort tears the
                // channel down without the graceful Close, which can itself throw on a faulted WCF
                // channel.
                aSerice.Abort();
            }
           
        }

        /// <summary>
        /// 得到一个临时文件的绝对地址，如果目录不存在，那么就建立 一个目录，以便存放临时文件
        /// </summary>
        /// <param name="fileShortName"> 传入的任何非空的参数均可以，只要是符合文件名称的格式，以便去掉可能的路径</param>

        public static FileInfo GetATempFile(string fileShortName, bool isNeedClearOtherFile)
        {
            // Returns null for a null or empty name; the returned file is never created, only its
            // path is resolved.
            if (string.IsNullOrEmpty(fileShortName))
            {
                return null;
            }
            // Strips any directory part, so a name like a\b.txt becomes b.txt.
            fileShortName = Path.GetFileName(fileShortName);

            string tempString = string.Empty;

            try
            {
                tempString = AppDomain.CurrentDomain.BaseDirectory + StringDecoder6.DecodeString(1970815686);
                DirectoryInfo aTempDirInfo = new DirectoryInfo(tempString);
                if (!aTempDirInfo.Exists)
                {
                    aTempDirInfo.Create();
                }

                // When clearing is requested every file in the temp directory is deleted;
                // otherwise only a file with the same name is removed.
                if (isNeedClearOtherFile)
                {
                    FileInfo[] allFileInfos = aTempDirInfo.GetFiles();
                    foreach (FileInfo aFileInfo in allFileInfos)
                    {
                        aFileInfo.Delete();
                    }
                }
                else
                {
                    FileInfo[] allFileInfos = aTempDirInfo.GetFiles();
                    foreach (FileInfo aFileInfo in allFileInfos)
                    {
                        if (aFileInfo.Name == fileShortName)
                        {
                            aFileInfo.Delete();
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException ex1)
            {
                // 表示在该区域没有权限写文件，那么可以当这次写文件失败，可以当没有存，寻找另外区域尝试。
                tempString = StringDecoder5.Decode(1970815545);
                // Fallback directory after an access failure; here only the same-named file is
                // removed even when clearing was requested, and an exception here propagates to
                // the caller.
                DirectoryInfo aTempDirInfo = new DirectoryInfo(tempString);
                if (!aTempDirInfo.Exists)
                {
                    aTempDirInfo.Create();
                }


                FileInfo[] allFileInfos = aTempDirInfo.GetFiles();
                foreach (FileInfo aFileInfo in allFileInfos)
                {
                    if (aFileInfo.Name == fileShortName)
                    {
                        aFileInfo.Delete();
                    }
                }
            }

            // Directory and name are concatenated directly, so the decoded directory string must
            // end with a path separator.
            FileInfo fileInfo = new FileInfo(tempString + fileShortName);
            return fileInfo;
        }


        /// <summary>
        /// Returns false as written, so the guest checks in the right methods leave their result
        /// unchanged.
        /// </summary>
        private static bool IsGuestUserAccount()
        {
            bool vret = false;
            return (vret);
        }

        #endregion
        #region static content

        /// <summary>
        /// 当前是否具有保存的权限，保存适用于文件或某个图可以修改的状态。当然用 IsHasRightToExportFile方法（保存为xxyy的方式）也需要该权限。 
        /// </summary>

        #region right definition

        public static bool IsHasRightToSaveOnLocal()
        {
            // Whenever isHack() returns true, this and every right check below return false before
            // any account field is read.
            bool vret = false;

            if (isHack())
            {
                return (vret);
            }

            // Account type 0 or above, or group membership, grants the right; e.g. type -1 without
            // membership gets false.
            if (WebPageParameters.webPageAccountType >= 0)
            {
                vret = true;
            }
            else if (WebPageParameters.AccountIsGroupMember)
            {
                vret = true;
            }

            // A user whose email equals this decoded value is denied even when type or membership
            // granted the right.
            if (WebPageParameters.webPageUserEmail == StringDecoder4.Decode(1970815680))
            {
                vret = false;
            }

            if (IsGuestUserAccount())
            {
                vret = true;
            }
            return (vret);
        }


        /// <summary>
        /// 当前是否具有导出为MindJET的权限
        /// </summary>
        public static bool IsHasRightToExportMindJet()
        {
            bool vret=false;

            if (isHack())
            {
                return (vret);
            }

            // Requires a positive account type or group membership; type 0 is denied here although
            // it may save locally.
            if (WebPageParameters.webPageAccountType > 0)
            {
                vret = true;
            }
            else if (WebPageParameters.AccountIsGroupMember)
            {
                vret = true;
            }

            if (IsGuestUserAccount())
            {
                vret = true;
            }

            return (vret);
        }

        /// <summary>
        /// 当前包括将文件保存为另外一个名称，将文件导出指定的格式，将文件保存为MINDMAPTemplate，将文件导出为MINDMAP（添加节点文件）
        /// </summary>
        public static bool IsHasRightToExportFile()
        {
            bool vret=false;

            if (isHack())
            {
                return (vret);
            }

            // Same rule as the MindJet export: type above 0 or group membership.
            if (WebPageParameters.webPageAccountType > 0)
            {
                vret = true;
            }
            else if (WebPageParameters.AccountIsGroupMember)
            {
                vret = true;
            }

            if (IsGuestUserAccount())
            {
                vret = true;
            }

            return (vret);

        }
        
        /// <summary>
        ///  当前是否具有分享文件的权限
        /// </summary>
        public static bool IsHasRightToShareFile()
        {
            bool vret = false;

            if (isHack())
            {
                return (vret);
            }

            // Type 0 or above, or group membership, grants sharing; there is no email exclusion as
            // in local saving.
            if (WebPageParameters.webPageAccountType >= 0)
            {
                vret = true;
            }
            else if (WebPageParameters.AccountIsGroupMember)
            {
                vret = true;
            }

            return (vret);
        }

        /// <summary>
        /// 当前是否具有打印文件权限
        /// </summary>
        public static bool IsHasRightToPrint()
        {
            bool vret = false;

            if (isHack())
            {
                return (vret);
            }

            // Printing requires type above 0 or group membership.
            if (WebPageParameters.webPageAccountType > 0)
            {
                vret = true;
            }
            else if (WebPageParameters.AccountIsGroupMember)
            {
                vret = true;
            }

            if (IsGuestUserAccount())
            {
                vret = true;
            }

            return (vret);
        }
        

        /// <summary>
        /// 当前是否具有上传文件的权限
        /// </summary>
        public static bool IsHasRightToUploadFile()
        {
            bool vret = false;

            if (isHack())
            {
                return (vret);
            }

            // Uploading needs type above 1, so type 1 without group membership is denied, e.g.
            // type 1 yields false while type 2 yields true.
            if (WebPageParameters.webPageAccountType > 1)
            {
                vret = true;
            }
            else if (WebPageParameters.AccountIsGroupMember)
            {
                vret = true;
            }

            return vret;
        }
        #endregion
        #endregion

    }


}
