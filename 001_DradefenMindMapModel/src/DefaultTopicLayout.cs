using Dradefen.MindMap.Component;
using System.Xml.Linq;
using System.Xml;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Represents the default layout of topic in a chart.
    /// </summary>
    public class DefaultTopicLayout
    {
        /// <summary>
        /// The layout type of image and text in topic.
        /// </summary>
        public ThoughtImageAligment TopicTextAndImagePosition { get; set; }

        /// <summary>
        /// The topic width control.
        /// </summary>
        public string TopicWidthControl { get; set; }

        /// <summary>
        /// The width of topic.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// The minimum height of topic.
        /// </summary>
        public double MinimumHeight { get; set; }

        /// <summary>
        /// Creates a new default topic layout.
        /// </summary>
        public DefaultTopicLayout()
        {
            // The default Width of 0 goes with "AutoWidth". MinimumHeight starts at 5.
            TopicTextAndImagePosition = ThoughtImageAligment.Left;
            TopicWidthControl = "AutoWidth";
            Width = 0;
            MinimumHeight = 5;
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
            // The standard-format test matches only the exact application namespace string.
            if (appNameSpace == @"http://schemas.mindjet.com/MindManager/Application/2003")
            {
                isStandardFormat = true;
            }
            var topicWidthControl = "";
            if (isStandardFormat)
            {
                topicWidthControl = "urn:mindjet:" + this.TopicWidthControl;
            }
            else
            {
                topicWidthControl = this.TopicWidthControl;
            }


            // Dirty is always "0000000000000001". A zero Width is written as it is, through
            // Utility.DToString.
            return new XElement(appNameSpace + "DefaultTopicLayout",
                new XAttribute("TopicTextAndImagePosition",
                EnumUtility.ThoughtImageAligmentToString(isStandardFormat, this.TopicTextAndImagePosition)),
                new XAttribute("Dirty", "0000000000000001"),
                new XAttribute("TopicWidthControl", topicWidthControl),
                new XAttribute("Width", Utility.DToString(Width)),
                new XAttribute("MinimumHeight", Utility.DToString(this.MinimumHeight)));
        }
    }
}
