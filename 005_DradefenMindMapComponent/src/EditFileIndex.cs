/*
 * Identifies one map opened by one user and writes its three values as attributes of a File
 * element.
 */
using System.Xml.Linq;

namespace Dradefen.MindMap.Component
{
    public class EditFileIndex
    {
        public EditFileIndex(string mapOID, string userId, string userName)
        {
            this.MapOID = mapOID;
            this.UserID = userId;
            this.UserName = userName;
        }

        public string MapOID { get; private set; }

        public string UserID { get; private set; }

        public string UserName { get; private set; }

        /// <summary>
        /// XAttribute rejects a null value, so all three constructor arguments must be non-null
        /// before this is called.
        /// </summary>
        public XElement ToXmlElement()
        {
            return new XElement("File", new XAttribute("MapOID", this.MapOID), new XAttribute("UserID", this.UserID), new XAttribute("UserName", this.UserName));
        }
    }
}
