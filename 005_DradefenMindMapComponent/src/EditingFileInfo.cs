/*
 * Describes a map file being edited and round-trips it through XML. ToXmlElement writes every
 * field as an attribute of an EditingFile element, and FromString reads the same attribute names
 * back into a new instance. The access and sharing flags are kept as ints, and LastModifiedTime is
 * the only value set after construction.
 */
using System;
using System.Xml.Linq;

namespace Dradefen.MindMap.Component
{
    public class EditingFileInfo
    {
        private string userID;
        private string userName;
        private long folderID;
        private int modifyAccess;
        private int deleteAccess;
        private int isShared;
        private int isVMap;

        public EditingFileInfo(string userID, string userName, string mapOID, long fileID, long folderID,
            string fileName, int modifyAccess, int deleteAccess, int isShared, int isVMap)
        {
            this.userID = userID;
            this.userName = userName;
            this.MapOID = mapOID;
            this.FileID = fileID;
            this.folderID = folderID;
            this.FileName = fileName;
            this.modifyAccess = modifyAccess;
            this.deleteAccess = deleteAccess;
            this.isShared = isShared;
            this.isVMap = isVMap;
        }

        public string MapOID { get; private set; }

        public long FileID { get; private set; }

        public string FileName { get; private set; }

        /// <summary>
        /// This is not a constructor argument, so it stays DateTime.MinValue until it is set;
        /// ToXmlElement writes it either way.
        /// </summary>
        public DateTime LastModifiedTime { get; set; }

        /// <summary>
        /// XAttribute writes the numbers and the date in XML schema form. A null userID, userName,
        /// MapOID or FileName makes its constructor throw.
        /// </summary>
        public XElement ToXmlElement()
        {
            return new XElement("EditingFile",
                new XAttribute("UserID", this.userID),
                new XAttribute("UserName", this.userName),
                new XAttribute("MapOID", this.MapOID),
                new XAttribute("FileID", this.FileID),
                new XAttribute("FolderID", this.folderID),
                new XAttribute("FileName", this.FileName),
                new XAttribute("ModifyAccess", this.modifyAccess),
                new XAttribute("DeleteAccess", this.deleteAccess),
                new XAttribute("IsShared", this.isShared),
                new XAttribute("IsVMap", this.isVMap),
                new XAttribute("LastModifiedTime", this.LastModifiedTime));
        }

        /// <summary>
        /// Uses explicit XAttribute casts. A missing attribute gives null for the strings but
        /// throws for the long, int and DateTime casts, as does text that does not parse. The
        /// attribute names must match ToXmlElement exactly.
        /// </summary>
        public static EditingFileInfo FromString(XElement element)
        {
            EditingFileInfo info = new EditingFileInfo((string)element.Attribute("UserID"), (string)element.Attribute("UserName"),
                (string)element.Attribute("MapOID"), (long)element.Attribute("FileID"), (long)element.Attribute("FolderID"),
                (string)element.Attribute("FileName"), (int)element.Attribute("ModifyAccess"), (int)element.Attribute("DeleteAccess"),
                (int)element.Attribute("IsShared"), (int)element.Attribute("IsVMap"));
            info.LastModifiedTime = (DateTime)element.Attribute("LastModifiedTime");
            return info;
        }
    }
}
