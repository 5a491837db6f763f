using System.Windows;
using System.Xml.Linq;
using Dradefen.MindMap.Component;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Represents the default text format in a chart.
    /// </summary>
    public class DefaultText
    {
        /// <summary>
        /// Creates a new default text format.
        /// </summary>
        public DefaultText()
        {
            // TextCapitalization is stored without a prefix. The writer adds "urn:mindjet:" in the
            // standard format, so "None" becomes "urn:mindjet:None".
            TextAlignment = TextAlignment.Left;
            TextCapitalization = "None";
            PlainText = "";
            ReadOnly = false;
            DefaultFont = new DefaultFont();
        }

        /// <summary>
        /// The text alignment in topics.
        /// </summary>
        public TextAlignment TextAlignment { get; set; }

        /// <summary>
        /// The default font in chart.
        /// </summary>
        public DefaultFont DefaultFont { get; set; }
        /// <summary>
        /// The text capitalization.
        /// </summary>
        public string TextCapitalization { get; set; }

        /// <summary>
        /// The default plain text.
        /// </summary>
        public string PlainText { get; set; }
        /// <summary>
        /// Whether the text is editable.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Gets the Xml element that corresponds to this object.
        /// </summary>
        /// <param name="appNameSpace">The XML namespace of MindManager application.</param>
        /// <param name="priNameSpace">The XML namespace of MindManager primitives.</param>
        /// <param name="corNameSpace">The XML namespace of MindManager core.</param>
        /// <returns></returns>
        public virtual XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace)
        {
            bool isStandardFormat = false;
            var xsiNamespace = (XNamespace)@"http://www.w3.org/2001/XMLSchema-instance";

            if (appNameSpace == @"http://schemas.mindjet.com/MindManager/Application/2003")
            {
                isStandardFormat = true;
            }

            string textAlignment18 = "";
            // Right and Center are mapped as they are. Every other alignment, including Justify,
            // is written as Left. In the standard format the value gets the "urn:mindjet:" prefix,
            // for example "urn:mindjet:Center".
            switch (TextAlignment)
            {
                case TextAlignment.Right:
                    if (isStandardFormat)
                    {
                        textAlignment18 = @"urn:mindjet:" + "Right";
                    }
                    else
                    {
                        textAlignment18 = "Right";
                    }
                    break;
                case TextAlignment.Center:
                    if (isStandardFormat)
                    {
                        textAlignment18 = @"urn:mindjet:" + "Center";
                    }
                    else
                    {
                        textAlignment18 = "Center";
                    }
                    break;
                default:
                    if (isStandardFormat)
                    {
                        textAlignment18 = @"urn:mindjet:" + "Left";
                    }
                    else
                    {
                        textAlignment18 = "Left";
                    }
                    break;

            }

            // ReadOnly is written in lowercase ("true"/"false"), and Dirty is always
            // "0000000000000001".
            var levelElement = new XElement(appNameSpace + "DefaultText",
                new XAttribute("TextAlignment", textAlignment18),
                new XAttribute("TextCapitalization", isStandardFormat ? @"urn:mindjet:" + this.TextCapitalization : this.TextCapitalization),
                new XAttribute("Dirty", "0000000000000001"),
                new XAttribute("PlainText", this.PlainText),
                new XAttribute("ReadOnly", this.ReadOnly ? "true" : "false"));
            // The font is a child element. With a null DefaultFont, the text element is written
            // without one.
            if (DefaultFont != null)
            {
                levelElement.Add(DefaultFont.ToXmlElement(appNameSpace, priNameSpace, corNameSpace, ""));
            }
            return levelElement;
        }
    }
}
