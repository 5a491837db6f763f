/*
 * Keeps a user's settings for a mind-map component in memory and mirrors them to
 * IsolatedStorageSettings.ApplicationSettings. Read loads each stored key, or seeds a missing key
 * with the current in-memory value, and then refreshes the storage quota. Save writes every key
 * back and flushes the store. The recent-file list and the editing-file index are held as XElement
 * trees and stored as escaped XML strings through their *String properties. Each editing record
 * lives under its own key, made from MapOID followed by user name, next to its entry in the index;
 * the editing-file methods update both and then flush.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO.IsolatedStorage;
using System.IO;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// Setters change memory only; nothing reaches isolated storage until Read, Save, RefreshData
    /// or one of the editing-file methods writes to ApplicationSettings.
    /// </summary>
    public class UserOptions
    {
        /// <summary>
        /// 设置样式面板是在左侧还是右侧
        /// </summary>
        private bool _isPanelPositionLeft;
        public bool IsPanelPositionLeft
        {
            get
            {
                return this._isPanelPositionLeft;
            }
            set
            {
                this._isPanelPositionLeft = value;
            }
        }

        /// <summary>
        /// 用户的IsolatedStorage的动态分配空间
        /// </summary>
        private long _isolatedStorageSize;
        /// <summary>
        /// Holds the application store quota in megabytes once RefreshData has run; Read ends with
        /// RefreshData, so a value loaded from settings is replaced by the current quota.
        /// </summary>
        public long IsolatedStorageSize
        {
            get
            {
                return this._isolatedStorageSize;
            }
            set
            {
                this._isolatedStorageSize = value;
            }
        }

        /// <summary>
        /// 用户界面语言
        /// </summary>
        private string _uILanguage;
        public string UILanguage
        {
            get
            {
                return this._uILanguage;
            }
            set
            {
                this._uILanguage = value;
            }
        }

        /// <summary>
        /// 默认导图样式
        /// </summary>
        private string _defaultMapStyle;
        public string DefaultMapStyle
        {
            get
            {
                return this._defaultMapStyle;
            }
            set
            {
                this._defaultMapStyle = value;
            }
        }

        /// <summary>
        /// 用户自定义的导图样式代码
        /// </summary>
        private string _customMapStyleString;
        public string CustomMapStyleString
        {
            get
            {
                return this._customMapStyleString;
            }
            set
            {
                this._customMapStyleString = value;
            }
        }

        /// <summary>
        /// 最近打开的文件
        /// </summary>
        private XElement _recentFiles;
        public XElement RecentFiles
        {
            get
            {
                return this._recentFiles;
            }
            set
            {
                this._recentFiles = value;
            }
        }
        /// <summary>
        /// The getter creates an empty RecentFiles root when none exists, so it never returns null;
        /// a fresh instance gives "&lt;RecentFiles /&gt;". The setter replaces the whole tree with
        /// the parsed string.
        /// </summary>
        public string RecentFilesString
        {
            get
            {
                if (this.RecentFiles == null)
                {
                    this.RecentFiles = new XElement("RecentFiles");
                }
                return this.RecentFiles.ToString();
            }
            set
            {
                this.RecentFiles = Utility.GetXElementFromString(value);
            }
        }

        /// <summary>
        /// 最近使用的Web服务器参数
        /// </summary>
        private string _WebParametersString;
        public string WebParametersString
        {
            get
            {
                return this._WebParametersString;
            }
            set
            {
                this._WebParametersString = value;
            }
        }
        /// <summary>
        /// 记录上一次用户登录的参数
        /// </summary>
        private bool _KeepLastUserParameters;
        public bool KeepLastUserParameters
        {
            get
            {
                return this._KeepLastUserParameters;
            }
            set
            {
                this._KeepLastUserParameters = value;
            }
        }
        /// <summary>
        /// 是否在任务时间格式中启用年份
        /// </summary>
        private bool _isIncludeYearInTaskInfoDate;
        public bool IsIncludeYearInTaskInfoDate
        {
            get
            {
                return this._isIncludeYearInTaskInfoDate;
            }
            set
            {
                this._isIncludeYearInTaskInfoDate = value;
            }
        }
        /// <summary>
        /// 消息记录中允许容纳的最大记录数量。
        /// </summary>
        private int _maxMessageID;
        public int MaxMessageID
        {
            get
            {
                return this._maxMessageID;
            }
            set
            {
                this._maxMessageID = value;
            }
        }
        /// <summary>
        /// 消息最长保留天数
        /// </summary>
        private int _maxDaysOfMessage;
        public int MaxDaysOfMessage
        {
            get
            {
                return this._maxDaysOfMessage;
            }
            set
            {
                this._maxDaysOfMessage = value;
            }
        }

        /// <summary>
        /// 日期选择器控件的参数string
        /// </summary>
        private string _calenderString = "0,0,0,0,0";
        /// <summary>
        /// Read falls back to this same five-field default when the key is absent, and Clone copies
        /// only a non-empty value, so an empty source leaves the clone at this default.
        /// </summary>
        public string CalenderString
        {
            get
            {
                return this._calenderString;
            }
            set
            {
                this._calenderString = value;
            }
        }

        /// <summary>
        /// 最近时间格式设置的格式字符串
        /// </summary>
        private string _dateFormatString = string.Empty;
        public string DateFormatString
        {
            get
            {
                return this._dateFormatString;
            }
            set
            {
                this._dateFormatString = value;
            }
        }

        /// <summary>
        /// 默认服务器URL
        /// </summary>
        private string _defaultServerURL = string.Empty;
        public string DefaultServerURL
        {
            get
            {
                return this._defaultServerURL;
            }
            set
            {
                this._defaultServerURL = value;
            }
        }

        /// <summary>
        /// 正在编辑的文件信息列表，记录所有编辑过的文件信息
        /// </summary>
        private XElement _editingFilesIndexElements;
        public XElement EditingFilesIndexElements
        {
            get
            {
                return _editingFilesIndexElements;
            }
            set
            {
                _editingFilesIndexElements = value;
            }
        }
        /// <summary>
        /// Like RecentFilesString, the getter creates an empty Files root when none exists, so a
        /// fresh instance serializes as "&lt;Files /&gt;" and never as null.
        /// </summary>
        public string EditingFilesIndexElementsString
        {
            get
            {
                if (this.EditingFilesIndexElements == null)
                {
                    this.EditingFilesIndexElements = new XElement("Files");
                }
                return this.EditingFilesIndexElements.ToString();
            }
            set
            {
                this.EditingFilesIndexElements = Utility.GetXElementFromString(value);
            }
        }

        /// <summary>
        /// 用户创建的以来宾用户身份创建的新的思维导图名称中的数字
        /// 1.xmmap,2.xmmap,3.xmmap
        /// </summary>
        private int _newFileNumberAsAGuestUser;
        /// <summary>
        /// Incremented and persisted together by IncreaseNewFileNumberOfGuestUser.
        /// </summary>
        public int NewFileNumberAsAGuestUser
        {
            get
            {
                return this._newFileNumberAsAGuestUser;
            }
            set
            {
                this._newFileNumberAsAGuestUser = value;
            }
        }

        /// <summary>
        /// Read and Save store this under the lower-case key "distanceToMainTopic"; both must use
        /// the same spelling or the value is lost on reload.
        /// </summary>
        private double _distanceToMainTopic;
        public double DistanceToMainTopic
        {
            get
            {
                return this._distanceToMainTopic;
            }
            set
            {
                this._distanceToMainTopic = value;
            }
        }

        private bool _isNeedSavePrecisionThumbnails;
        public bool IsNeedSavePrecisionThumbnails
        {
            get
            {
                return this._isNeedSavePrecisionThumbnails;
            }
            set
            {
                this._isNeedSavePrecisionThumbnails = value;
            }
        }
        /// <summary>
        /// Scalar values are assigned directly, but both XML lists are rebuilt through the add
        /// methods, so the clone gets its own XElement trees instead of sharing this instance's.
        /// Those methods also apply their rules again: the recent-file list is capped at 13 entries
        /// and repeated MapOIDs are dropped.
        /// </summary>
        public UserOptions Clone()
        {
            UserOptions result=new UserOptions();
            result.IsPanelPositionLeft = this.IsPanelPositionLeft;
            result.IsolatedStorageSize = this.IsolatedStorageSize;
            result.UILanguage = this.UILanguage;
            result.DefaultMapStyle = this.DefaultMapStyle;
            // An empty source value is not copied, so the clone keeps its own default of null.
            if (!string.IsNullOrEmpty(this.CustomMapStyleString))
            {
                result.CustomMapStyleString = this.CustomMapStyleString;
            }
            List<RecentFile> rlist = this.GetFileLists();
            // AddNewRecentFile inserts at the head, so the list is copied from its last entry to
            // keep the recent-file order in the clone.
            rlist.Reverse();
            foreach (RecentFile r in rlist)
            {
                result.AddNewRecentFile(r.FileName, r.MapId);
            }
            result.IsIncludeYearInTaskInfoDate = this.IsIncludeYearInTaskInfoDate;
            result.MaxMessageID = this.MaxMessageID;
            result.MaxDaysOfMessage = this.MaxDaysOfMessage;
            if (!string.IsNullOrEmpty(this.CalenderString))
            {
                // Strings are immutable, so this yields the same text as a plain assignment.
                result.CalenderString = this.CalenderString.Substring(0);
            }
            result.DateFormatString = this.DateFormatString;
            List<EditFileIndex> elist = this.GetEditingFileIndexLists();
            // AddEditingFileIndexList also inserts at the head, so the index is copied from its
            // last entry too; entries with a repeated MapOID and UserName collapse to one.
            elist.Reverse();
            foreach (EditFileIndex r in elist)
            {
                // AddEditingFileIndexList is private, but the clone is of the same class, so the
                // call is allowed.
                result.AddEditingFileIndexList(r.MapOID, r.UserID, r.UserName);
            }
            result.NewFileNumberAsAGuestUser = this.NewFileNumberAsAGuestUser;
            result.DistanceToMainTopic = this.DistanceToMainTopic;
            result.IsNeedSavePrecisionThumbnails = this.IsNeedSavePrecisionThumbnails;
            result.WebParametersString = this.WebParametersString;
            result.KeepLastUserParameters = this.KeepLastUserParameters;
            result.DefaultServerURL = this.DefaultServerURL;
            return result;
        }
        /// <summary>
        /// Each key follows one pattern: if it is stored, cast it and load it; otherwise write the
        /// current in-memory value into the settings dictionary as a seed. Seeds are not flushed
        /// here and persist only when a later Save or editing-file method calls
        /// ApplicationSettings.Save. Any exception, such as a stored value of an unexpected type,
        /// ends the loop of keys: values loaded before it stay applied, and later keys keep their
        /// in-memory values.
        /// </summary>
        public void Read()
        {
            try
            {
                if (IsolatedStorageSettings.ApplicationSettings.Contains("IsPanelPositionLeft"))
                {
                    // The cast must match the type Save wrote; a bool stored under this key is
                    // expected here.
                    this.IsPanelPositionLeft = (bool)IsolatedStorageSettings.ApplicationSettings["IsPanelPositionLeft"];
                }
                else
                {
                    // The first run on a machine stores the field default, false.
                    IsolatedStorageSettings.ApplicationSettings["IsPanelPositionLeft"] = this.IsPanelPositionLeft;
                }

                if (IsolatedStorageSettings.ApplicationSettings.Contains("IsolatedStorageSize"))
                {
                    this.IsolatedStorageSize = (long)IsolatedStorageSettings.ApplicationSettings["IsolatedStorageSize"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["IsolatedStorageSize"] = this.IsolatedStorageSize;
                }

                if (IsolatedStorageSettings.ApplicationSettings.Contains("UILanguage"))
                {
                    this.UILanguage = (string)IsolatedStorageSettings.ApplicationSettings["UILanguage"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["UILanguage"] = this.UILanguage;
                }

                if (IsolatedStorageSettings.ApplicationSettings.Contains("DefaultMapStyle"))
                {
                    this.DefaultMapStyle = (string)IsolatedStorageSettings.ApplicationSettings["DefaultMapStyle"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["DefaultMapStyle"] = this.DefaultMapStyle;
                }

                if (IsolatedStorageSettings.ApplicationSettings.Contains("RecentFiles"))
                {
                    // Stored text is escaped by Save, so it is unescaped before being parsed back
                    // into the RecentFiles tree.
                    this.RecentFilesString = Utility.unescape((string)IsolatedStorageSettings.ApplicationSettings["RecentFiles"]);
                }
                else
                {
                    // Reading RecentFilesString here creates an empty root, so the seed stored is
                    // the escaped form of "<RecentFiles />".
                    IsolatedStorageSettings.ApplicationSettings["RecentFiles"] = Utility.escape(this.RecentFilesString);
                }

                if (IsolatedStorageSettings.ApplicationSettings.Contains("CustomMapStyleString"))
                {
                    // Unlike most keys, a missing CustomMapStyleString is not seeded into
                    // settings; a fixed placeholder text is set in memory instead.
                    this.CustomMapStyleString = (string)IsolatedStorageSettings.ApplicationSettings["CustomMapStyleString"];
                }
                else
                {
                    // This placeholder reaches storage only when Save runs.
                    this.CustomMapStyleString = "初始数据";
                }

                if (IsolatedStorageSettings.ApplicationSettings.Contains("IsIncludeYearInTaskInfoDate"))
                {
                    this.IsIncludeYearInTaskInfoDate = (bool)IsolatedStorageSettings.ApplicationSettings["IsIncludeYearInTaskInfoDate"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["IsIncludeYearInTaskInfoDate"] = this.IsIncludeYearInTaskInfoDate;
                }
                if (IsolatedStorageSettings.ApplicationSettings.Contains("MaxMessageID"))
                {
                    this.MaxMessageID = (int)IsolatedStorageSettings.ApplicationSettings["MaxMessageID"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["MaxMessageID"] = this.MaxMessageID;
                }
                if (IsolatedStorageSettings.ApplicationSettings.Contains("MaxDaysOfMessage"))
                {
                    this.MaxDaysOfMessage = (int)IsolatedStorageSettings.ApplicationSettings["MaxDaysOfMessage"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["MaxDaysOfMessage"] = this.MaxDaysOfMessage;
                }

                if (IsolatedStorageSettings.ApplicationSettings.Contains("CalenderString"))
                {
                    // Unescaped here because Save stores this string in escaped form.
                    this.CalenderString = Utility.unescape((string)IsolatedStorageSettings.ApplicationSettings["CalenderString"]);
                }
                else
                {
                    // Same default as the field initializer, set in memory without seeding the
                    // settings.
                    this.CalenderString = "0,0,0,0,0";
                }

                if (IsolatedStorageSettings.ApplicationSettings.Contains("DateFormatString"))
                {
                    this.DateFormatString = (string)IsolatedStorageSettings.ApplicationSettings["DateFormatString"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["DateFormatString"] = this.DateFormatString;
                }

                if (IsolatedStorageSettings.ApplicationSettings.Contains("EditingFilesIndexElements"))
                {
                    // Unescaped and parsed back into the EditingFilesIndexElements tree.
                    this.EditingFilesIndexElementsString = Utility.unescape((string)IsolatedStorageSettings.ApplicationSettings["EditingFilesIndexElements"]);
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["EditingFilesIndexElements"] = Utility.escape(this.EditingFilesIndexElementsString);
                }
                if (IsolatedStorageSettings.ApplicationSettings.Contains("NewFileNumberAsAGuestUser"))
                {
                    this.NewFileNumberAsAGuestUser = (int)IsolatedStorageSettings.ApplicationSettings["NewFileNumberAsAGuestUser"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["NewFileNumberAsAGuestUser"] = this.NewFileNumberAsAGuestUser;
                }
                // Lower-case key; it must match the one in Save.
                if (IsolatedStorageSettings.ApplicationSettings.Contains("distanceToMainTopic"))
                {
                    this.DistanceToMainTopic = (double)IsolatedStorageSettings.ApplicationSettings["distanceToMainTopic"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["distanceToMainTopic"] = this.DistanceToMainTopic;
                }
                if (IsolatedStorageSettings.ApplicationSettings.Contains("IsNeedSavePrecisionThumbnails"))
                {
                    this.IsNeedSavePrecisionThumbnails = (bool)IsolatedStorageSettings.ApplicationSettings["IsNeedSavePrecisionThumbnails"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["IsNeedSavePrecisionThumbnails"] = this.IsNeedSavePrecisionThumbnails;
                }
                if (IsolatedStorageSettings.ApplicationSettings.Contains("WebParametersString"))
                {
                    this.WebParametersString = (string)IsolatedStorageSettings.ApplicationSettings["WebParametersString"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["WebParametersString"] = this.WebParametersString;
                }
                if (IsolatedStorageSettings.ApplicationSettings.Contains("KeepLastUserParameters"))
                {
                    this.KeepLastUserParameters = (bool)IsolatedStorageSettings.ApplicationSettings["KeepLastUserParameters"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["KeepLastUserParameters"] = this.KeepLastUserParameters;
                }
                if (IsolatedStorageSettings.ApplicationSettings.Contains("DefaultServerURL"))
                {
                    this.DefaultServerURL = (string)IsolatedStorageSettings.ApplicationSettings["DefaultServerURL"];
                }
                else
                {
                    IsolatedStorageSettings.ApplicationSettings["DefaultServerURL"] = this.DefaultServerURL;
                }
            }
            catch (Exception)
            {
            }
            // Runs after the try block, so the quota is refreshed even when loading stopped part
            // way.
            this.RefreshData();
        }
        /// <summary>
        /// Writes all 18 keys into the settings dictionary and then flushes it. A failed flush is
        /// ignored, so the new values remain only in the in-memory dictionary until a later flush
        /// succeeds.
        /// </summary>
        public void Save()
        {
            IsolatedStorageSettings.ApplicationSettings["IsPanelPositionLeft"] = this.IsPanelPositionLeft;
            IsolatedStorageSettings.ApplicationSettings["IsolatedStorageSize"] = this.IsolatedStorageSize;
            IsolatedStorageSettings.ApplicationSettings["UILanguage"] = this.UILanguage;
            // Both XML lists and the calendar string are escaped before storing; Read unescapes
            // the same three keys.
            IsolatedStorageSettings.ApplicationSettings["RecentFiles"] = Utility.escape(this.RecentFilesString);
            IsolatedStorageSettings.ApplicationSettings["DefaultMapStyle"] = this.DefaultMapStyle;
            IsolatedStorageSettings.ApplicationSettings["CustomMapStyleString"] = this.CustomMapStyleString;
            IsolatedStorageSettings.ApplicationSettings["IsIncludeYearInTaskInfoDate"] = this.IsIncludeYearInTaskInfoDate;
            IsolatedStorageSettings.ApplicationSettings["MaxMessageID"] = this.MaxMessageID;
            IsolatedStorageSettings.ApplicationSettings["MaxDaysOfMessage"] = this.MaxDaysOfMessage;
            IsolatedStorageSettings.ApplicationSettings["CalenderString"] = Utility.escape(this.CalenderString);
            IsolatedStorageSettings.ApplicationSettings["DateFormatString"] = this.DateFormatString;
            IsolatedStorageSettings.ApplicationSettings["EditingFilesIndexElements"] = Utility.escape(this.EditingFilesIndexElementsString);
            IsolatedStorageSettings.ApplicationSettings["NewFileNumberAsAGuestUser"] = this.NewFileNumberAsAGuestUser;
            IsolatedStorageSettings.ApplicationSettings["distanceToMainTopic"] = this.DistanceToMainTopic;
            IsolatedStorageSettings.ApplicationSettings["IsNeedSavePrecisionThumbnails"] = this.IsNeedSavePrecisionThumbnails;
            IsolatedStorageSettings.ApplicationSettings["WebParametersString"] = this.WebParametersString;
            IsolatedStorageSettings.ApplicationSettings["KeepLastUserParameters"] = this.KeepLastUserParameters;
            IsolatedStorageSettings.ApplicationSettings["DefaultServerURL"] = this.DefaultServerURL;
            try
            {
                IsolatedStorageSettings.ApplicationSettings.Save();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Saves every setting, not only the counter, so other pending in-memory changes are
        /// persisted too.
        /// </summary>
        public void IncreaseNewFileNumberOfGuestUser()
        {
            this.NewFileNumberAsAGuestUser++;
            this.Save();
        }

        /// <summary>
        /// Quota is in bytes and integer division twice gives whole megabytes, rounded down:
        /// 5,000,000 bytes gives 4882 after the first division and 4 after the second. The value
        /// goes into the dictionary without a flush. If the store cannot be opened, the previous
        /// value stays.
        /// </summary>
        public void RefreshData()
        {
            try
            {
                // The using block disposes the store handle once the quota is read.
                using (IsolatedStorageFile istore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    this.IsolatedStorageSize = istore.Quota / 1024 / 1024;
                    IsolatedStorageSettings.ApplicationSettings["IsolatedStorageSize"] = this.IsolatedStorageSize;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 添加新的导图文件记录
        /// </summary>
        /// <param name="fileName"></param>
        public void AddNewRecentFile(string fileName, string mapOId)
        {
            // Creates the root on first use so AddFirst has a parent element.
            if (this.RecentFiles == null)
            {
                this.RecentFiles = new XElement("RecentFiles");
            }
            RecentFile file = new RecentFile(fileName, mapOId);

            // The new entry goes to the head, making the list newest first.
            this.RecentFiles.AddFirst(file.ToXmlElement());


            // Rebuilds the list so that the head (the new entry) is always kept, later entries
            // with the same MapOID are skipped, and at most 13 entries survive. Example: [A, B, C]
            // plus B becomes [B, A, B, C], then [B, A, C]. Elements added here still have a
            // parent, so LINQ to XML adds copies of them to the new root.
            XElement result = new XElement("RecentFiles");
            int i = 0;
            foreach (XElement ele in this.RecentFiles.Elements("File"))
            {
                // The counter only grows for kept entries; when it is 0, the new head is kept
                // without comparing MapOIDs.
                if (i > 0)
                {
                    if (ele.Attribute("MapOID").Value == mapOId)
                    {
                        continue;
                    }
                }
                result.Add(ele);
                i++;
                // Once 13 entries are kept, the loop stops and any older entries are dropped.
                if (i >= 13)
                {
                    break;
                }
            }
            this.RecentFiles = result;
        }
        /// <summary>
        /// Returns entries in stored order, newest first, or an empty list when no tree exists.
        /// Every File element must carry Name and MapOID attributes, since their values are read
        /// directly.
        /// </summary>
        public List<RecentFile> GetFileLists()
        {
            List<RecentFile> lists = new List<RecentFile>();
            if (this.RecentFiles != null)
            {
                string strName;
                string strOId;
                foreach (XElement ele in this.RecentFiles.Elements("File"))
                {
                    strName = ele.Attribute("Name").Value;
                    strOId = ele.Attribute("MapOID").Value;
                    lists.Add(new RecentFile(strName, strOId));
                }
            }
            return lists;
        }
        /// <summary>
        /// Returns true when an entry with the same MapOID and UserName already exists; the index
        /// is then left unchanged, including that entry's position and its UserID, which is not
        /// compared. Otherwise the new entry is inserted at the head. Unlike the recent-file list,
        /// there is no size cap.
        /// </summary>
        private bool AddEditingFileIndexList(string mapOID, string userId, string userName)
        {
            bool bHave = false;
            if (this.EditingFilesIndexElements == null)
            {
                this.EditingFilesIndexElements = new XElement("Files");
            }
            foreach (XElement ele in this.EditingFilesIndexElements.Elements("File"))
            {
                if (ele.Attribute("MapOID").Value == mapOID && ele.Attribute("UserName").Value == userName)
                {
                    bHave = true;
                    break;
                }
            }
            if (!bHave)
            {
                EditFileIndex file = new EditFileIndex(mapOID, userId, userName);
                this.EditingFilesIndexElements.AddFirst(file.ToXmlElement());
            }
            return bHave;
        }
        /// <summary>
        /// Returns index entries in stored order, or an empty list when no tree exists.
        /// </summary>
        public List<EditFileIndex> GetEditingFileIndexLists()
        {
            List<EditFileIndex> lists = new List<EditFileIndex>();
            if (this.EditingFilesIndexElements != null)
            {
                string strMapOID;
                string strUserID;
                string strUserName;
                foreach (XElement ele in this.EditingFilesIndexElements.Elements("File"))
                {
                    strMapOID = ele.Attribute("MapOID").Value;
                    strUserName = ele.Attribute("UserName").Value;
                    try
                    {
                        // A File element without a UserID attribute makes Attribute return null,
                        // so reading Value throws; the catch then substitutes webPageUserID.
                        strUserID = ele.Attribute("UserID").Value;
                    }
                    catch
                    {
                        strUserID = Utility.WebPageParameters.webPageUserID;
                    }
                    lists.Add(new EditFileIndex(strMapOID, strUserID, strUserName));
                }
            }
            return lists;
        }
        /// <summary>
        /// Updates the index and the per-file record together, then flushes once. The record's key
        /// is the map id followed by the user name: map "m1" and user "bob" give the key "m1bob".
        /// The four flags are stored as 1 for true and 0 for false.
        /// </summary>
        public void AddNewEditingFile(string mapOId, string userID, string userName,
             long fileID, long folderID,
            string fileName, bool modifyAccess, bool deleteAccess, bool isShared, bool isVMap)
        {
            this.AddEditingFileIndexList(mapOId, userID, userName);
            // The index is written to the dictionary before the per-file record; both are
            // persisted only by the flush below.
            IsolatedStorageSettings.ApplicationSettings["EditingFilesIndexElements"] = Utility.escape(this.EditingFilesIndexElementsString);

            //将 XElement 转换为Xml格式的字符串，并进行编码，最后根据 用户名+MapOID储存到当前用户的isolated配置文件中
            EditingFileInfo file = new EditingFileInfo(userID, userName, mapOId,
                                                    fileID, folderID,
                                                    fileName, modifyAccess == true ? 1 : 0, deleteAccess == true ? 1 : 0, isShared == true ? 1 : 0, isVMap == true ? 1 : 0);

            // A second call for the same map and user replaces the stored entry.
            IsolatedStorageSettings.ApplicationSettings[mapOId + userName] = Utility.escape(file.ToXmlElement().ToString());

            // A failed flush is ignored, and both writes stay only in the in-memory dictionary.
            try
            {
                IsolatedStorageSettings.ApplicationSettings.Save();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns null when no record is stored under the MapOID-plus-user-name key or when the
        /// stored text does not parse into an element.
        /// </summary>
        public EditingFileInfo GetCurrentEditingFileObject(string mapOID, string userName)
        {
            if (IsolatedStorageSettings.ApplicationSettings.Contains(mapOID + userName))
            {
                string editingXmlString = IsolatedStorageSettings.ApplicationSettings[mapOID + userName] as string;

                // Records are stored escaped by AddNewEditingFile and SaveEditingFile, so they are
                // unescaped before parsing.
                XElement element = Utility.GetXElementFromString(Utility.unescape(editingXmlString));
                if (element != null)
                {
                    return EditingFileInfo.FromString(element);
                }
            }
            return null;
        }
        /// <summary>
        /// Stamps the caller's info object with the current local time before it is serialized, so
        /// the stored record carries that time. The index entry is added when missing, and the
        /// record is then added or replaced under the MapOID-plus-user-name key.
        /// </summary>
        public void SaveEditingFile(string mapOID, string userID, string userName, EditingFileInfo info)
        {
            info.LastModifiedTime = DateTime.Now;
            this.AddEditingFileIndexList(mapOID, userID, userName);
            // The index is written to the dictionary even when no entry was added, which keeps the
            // stored copy in step with memory.
            IsolatedStorageSettings.ApplicationSettings["EditingFilesIndexElements"] = Utility.escape(this.EditingFilesIndexElementsString);
            if (IsolatedStorageSettings.ApplicationSettings.Contains(mapOID + userName))
            {
                IsolatedStorageSettings.ApplicationSettings[mapOID + userName] = Utility.escape(info.ToXmlElement().ToString());
            }
            else
            {
                IsolatedStorageSettings.ApplicationSettings.Add(mapOID + userName, Utility.escape(info.ToXmlElement().ToString()));
            }
            try
            {
                IsolatedStorageSettings.ApplicationSettings.Save();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Drops every index entry whose MapOID and user name match, whatever its UserID, and
        /// removes the matching per-file record. It then flushes and deletes the map's folder from
        /// isolated storage: first the shared-cluster folder, and if that fails, the user's
        /// editing-cluster folder.
        /// </summary>
        public void DeleteEditingFile(string pmapOId, string puserID, string puserName)
        {
            // Unmatched entries are collected into a new root, which then replaces the index.
            XElement elements = new XElement("Files");
            if (this.EditingFilesIndexElements != null)
            {
                string strMapOId;
                string strUserName;
                foreach (XElement ele in this.EditingFilesIndexElements.Elements("File"))
                {
                    strMapOId = ele.Attribute("MapOID").Value;
                    strUserName = ele.Attribute("UserName").Value;
                    if (pmapOId == strMapOId && puserName == strUserName)
                    {
                        // The record key is built from the parameters, so it matches the key used
                        // by AddNewEditingFile and SaveEditingFile.
                        if (IsolatedStorageSettings.ApplicationSettings.Contains(pmapOId + puserName))
                        {
                            IsolatedStorageSettings.ApplicationSettings.Remove(pmapOId + puserName);
                        }
                    }
                    else
                    {
                        elements.Add(ele);
                    }
                }
            }
            // After this the index is a non-null Files root, empty when nothing remained or none
            // existed.
            this.EditingFilesIndexElements = elements;
            // The reduced index must be written to the dictionary before the flush, or the removed
            // entry would come back on the next Read.
            IsolatedStorageSettings.ApplicationSettings["EditingFilesIndexElements"] = Utility.escape(this.EditingFilesIndexElementsString);
            try
            {
                IsolatedStorageSettings.ApplicationSettings.Save();
            }
            catch
            {
            }
            //删除当前文件的索引相关的资源文件
            try
            {
                //删除管理员共享的文件夹下面的编辑文件夹
                if (!IsolatedFileHelper.DeleteDirectoryFromIsolatedStorage("%*SharedCluster*%",
                                    puserID, Utility.ShortMapOId(pmapOId), true))
                {
                    // A false result from the helper is turned into an IsolatedStorageException so
                    // that the catch below tries the personal folder.
                    throw new IsolatedStorageException();
                }
            }
            catch (IsolatedStorageException)
            {
                // Reached when the shared-folder delete returns false or throws an
                // IsolatedStorageException; it tries the same map folder under the editing
                // cluster.
                try
                {
                    //删除用户个人的的编辑文件夹
                    IsolatedFileHelper.DeleteDirectoryFromIsolatedStorage("%*EditingCluster*%",
                                                    puserID, Utility.ShortMapOId(pmapOId), true);
                }
                catch (Exception e)
                {
                    // A failure of the fallback delete is reported with the exception's type and
                    // stack trace instead of being thrown to the caller.
                    Utility.ReportError(e.Message, "删除文件异常：类型为" + e.GetType().ToString() + "异常堆栈：" + e.StackTrace, 2);
                }
            }
            catch (Exception e)
            {
                // Exceptions of other types from the shared-folder attempt are reported here, and
                // the personal folder is not tried.
                Utility.ReportError(e.Message, "删除文件异常：类型为" + e.GetType().ToString() + "异常堆栈：" + e.StackTrace, 2);
            }
        }
    }
}
