using System.Xml.Linq;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Represents the default topic border shape in chart.
    /// </summary>
    public class LabelTopicShape : DefaultSubTopicShape
    {
        /// <summary>
        /// Creates a new default topic border shape.
        /// </summary>
        public LabelTopicShape()
        {
        }

        /// <summary>
        /// Gets the Xml element that corresponds to this object.
        /// </summary>
        /// <param name="appNameSpace">The XML namespace of MindManager application.</param>
        /// <param name="priNameSpace">The XML namespace of MindManager primitives.</param>
        /// <param name="corNameSpace">The XML namespace of MindManager core.</param>
        /// <param name="elementName">The name of Xml element.</param>
        /// <param name="shapeName">The name of MindManager topic border shape.</param>
        /// <returns></returns>
        public override XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace, string elementName, string shapeName)
        {
            bool isStandardFormat = false;
            var xsiNamespace = (XNamespace)@"http://www.w3.org/2001/XMLSchema-instance";

            if (appNameSpace == @"http://schemas.mindjet.com/MindManager/Application/2003")
            {
                isStandardFormat = true;
            }
            // An empty or null name selects the label element and attribute names.
            if (string.IsNullOrEmpty(elementName))
            {
                elementName = "DefaultLabelFloatingTopicShape";
            }
            if (string.IsNullOrEmpty(shapeName))
            {
                shapeName = "LabelFloatingTopicShape";
            }
            //<DefaultLabelFloatingTopicShape LabelFloatingTopicShape="Rectangle" />
            return new XElement(appNameSpace + elementName, new XAttribute(shapeName, EnumUtility.ThoughtBorderTypeToString(isStandardFormat, this.SubTopicShape)));
        }
    }
}
