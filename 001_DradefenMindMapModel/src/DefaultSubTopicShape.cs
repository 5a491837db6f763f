using System.Xml.Linq;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Represents the default topic border shape in chart.
    /// </summary>
    public class DefaultSubTopicShape
    {
        /// <summary>
        /// Creates a new default topic border shape.
        /// </summary>
        public DefaultSubTopicShape()
        {
            // These defaults are overridden in ChartTopicGroup: the vertical shape becomes
            // RoundedRectangle for levels below 1.
            SubTopicShape = ThoughtBorderType.Line;
            VerticalSubTopicShape = ThoughtBorderType.Rectangle;
        }

        /// <summary>
        /// The topic border shape that appears on the side of the parent topic closest to the subtopic.
        /// </summary>
        public ThoughtBorderType SubTopicShape { get; set; }

        /// <summary>
        /// If <see cref="VerticalSubTopicShape"/> uses the same value as <see cref="SubTopicShape"/>, 
        /// determines whether the border shapes used on the top and left edges of the parent topic.
        /// If this attribute uses a different value from <see cref="SubTopicShape"/>, 
        /// <see cref="VerticalSubTopicShape"/> does not affect the topic.
        /// </summary>
        public ThoughtBorderType VerticalSubTopicShape { get; set; }

        /// <summary>
        /// Gets the Xml element that corresponds to this object.
        /// </summary>
        /// <param name="appNameSpace">The XML namespace of MindManager application.</param>
        /// <param name="priNameSpace">The XML namespace of MindManager primitives.</param>
        /// <param name="corNameSpace">The XML namespace of MindManager core.</param>
        /// <param name="elementName">The name of Xml element.</param>
        /// <param name="shapeName">The name of MindManager topic border shape.</param>
        /// <returns></returns>
        public virtual XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace, string elementName, string shapeName)
        {
            bool isStandardFormat = false;
            var xsiNamespace = (XNamespace)@"http://www.w3.org/2001/XMLSchema-instance";

            if (appNameSpace == @"http://schemas.mindjet.com/MindManager/Application/2003")
            {
                isStandardFormat = true;
            }
            // An empty or null name selects the default, so callers pass "" to get the standard
            // subtopic element.
            if (string.IsNullOrEmpty(elementName))
            {
                elementName = "DefaultSubTopicShape";
            }
            if (string.IsNullOrEmpty(shapeName))
            {
                shapeName = "SubTopicShape";
            }
            // Only the first attribute name can be chosen. "VerticalSubTopicShape" is fixed even
            // when elementName is changed.
            return new XElement(appNameSpace + elementName, new XAttribute(shapeName, EnumUtility.ThoughtBorderTypeToString(isStandardFormat, this.SubTopicShape)), new XAttribute("VerticalSubTopicShape", EnumUtility.ThoughtBorderTypeToString(isStandardFormat, this.VerticalSubTopicShape)));
        }
    }
}
