using System.Xml.Linq;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Represents the default callout topic border shape in chart.
    /// </summary>
    public class CalloutTopicShape
    {
        /// <summary>
        /// Creates a new default callout topic border shape.
        /// </summary>
        public CalloutTopicShape()
        {
            // Both callout shapes default to NoLine, so callouts have no border unless one is set.
            CalloutFloatingTopicShape = ThoughtBorderType.NoLine;
            VerticalCalloutFloatingTopicShape = ThoughtBorderType.NoLine;
        }

        /// <summary>
        /// The topic border shape of the callout.
        /// </summary>
        public ThoughtBorderType CalloutFloatingTopicShape { get; set; }
        /// <summary>
        /// If <see cref="VerticalCalloutFloatingTopicShape"/> uses the same value as 
        /// <see cref="CalloutFloatingTopicShape"/>, determines whether the border shapes used on the
        /// top and left edges of the parent topic. If this attribute uses a different value from 
        /// <see cref="CalloutFloatingTopicShape"/>, this attribute does not affect the topic.
        /// </summary>
        public ThoughtBorderType VerticalCalloutFloatingTopicShape { get; set; }
        /// <summary>
        /// Gets the Xml element that corresponds to this object.
        /// </summary>
        /// <param name="appNameSpace">The XML namespace of MindManager application.</param>
        /// <param name="priNameSpace">The XML namespace of MindManager primitives.</param>
        /// <param name="corNameSpace">The XML namespace of MindManager core.</param>
        /// <param name="elementName">The name of Xml element.</param>
        /// <param name="shapeName">The name of MindManager topic border shape.</param>
        /// <returns></returns>
        public XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace, string elementName, string shapeName)
        {
            bool isStandardFormat = false;
            var xsiNamespace = (XNamespace)@"http://www.w3.org/2001/XMLSchema-instance";

            if (appNameSpace == @"http://schemas.mindjet.com/MindManager/Application/2003")
            {
                isStandardFormat = true;
            }
            // <DefaultCalloutFloatingTopicShape CalloutFloatingTopicShape="NoLine" VerticalCalloutFloatingTopicShape="NoLine" />
            if (string.IsNullOrEmpty(elementName))
            {
                elementName = "DefaultCalloutFloatingTopicShape";
            }
            if (string.IsNullOrEmpty(shapeName))
            {
                shapeName = "CalloutFloatingTopicShape";
            }
            // The vertical attribute name is fixed. Values go through
            // CalloutThoughtBorderTypeToString, not the subtopic converter.
            return new XElement(appNameSpace + elementName, new XAttribute(shapeName, EnumUtility.CalloutThoughtBorderTypeToString(isStandardFormat, this.CalloutFloatingTopicShape)), new XAttribute("VerticalCalloutFloatingTopicShape", EnumUtility.CalloutThoughtBorderTypeToString(isStandardFormat, this.VerticalCalloutFloatingTopicShape)));
        }
    }
}
