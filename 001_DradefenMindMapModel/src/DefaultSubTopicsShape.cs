using System.Xml.Linq;
using System.Xml;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Represents the sub topic connection style in chart.
    /// </summary>
    public class DefaultSubTopicsShape
    {
        /// <summary>
        /// The sub topic connection style.
        /// </summary>
        public LinkLineType SubTopicsConnectionStyle { get; set; }

        public MapLayoutStyle DefaultMapLayoutStyle { get; set; }

        /// <summary>
        /// Creates a new default subtopic shape.
        /// </summary>
        public DefaultSubTopicsShape()
        {
            // Arc is the default. ChartTopicGroup switches it to Elbow for levels 1 and up.
            SubTopicsConnectionStyle = LinkLineType.Arc;
        }

        /// <summary>
        /// Gets the Xml element that corresponds to this object.
        /// </summary>
        /// <param name="appNameSpace">The XML namespace of MindManager application.</param>
        /// <param name="priNameSpace">The XML namespace of MindManager primitives.</param>
        /// <param name="corNameSpace">The XML namespace of MindManager core.</param>
        /// <returns></returns>
        public XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace)
        {
            bool isStandardFormat = false;
            var xsiNamespace = (XNamespace)@"http://www.w3.org/2001/XMLSchema-instance";

            // The same exact-namespace test as the other writers decides whether the value gets
            // the standard-format string.
            if (appNameSpace == @"http://schemas.mindjet.com/MindManager/Application/2003")
            {
                isStandardFormat = true;
            }
            return new XElement(appNameSpace + "DefaultSubTopicsShape", new XAttribute("SubTopicsConnectionStyle", EnumUtility.LinkLineTypeToString(isStandardFormat, this.SubTopicsConnectionStyle)));
        }
    }
}
