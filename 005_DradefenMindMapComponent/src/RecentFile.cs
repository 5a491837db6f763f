/*
 * A recent-file entry with a name and a map OId, written as a File element with Name and MapOID
 * attributes; a null value makes XAttribute throw.
 */
using System.Xml.Linq;

namespace Dradefen.MindMap.Component
{
    public class RecentFile
    {
        public RecentFile(string fileName, string mapOId)
        {
            this.FileName = fileName;
            this.MapId = mapOId;
        }

        public string FileName { get; private set; }

        public string MapId { get; private set; }

        public XElement ToXmlElement()
        {
            return new XElement("File", new XAttribute("Name", this.FileName), new XAttribute("MapOID", this.MapId));
        }
    }
}
