using System.Xml.Linq;
using System.Windows.Media;
using Dradefen.MindMap.Model.Properties;
using Dradefen.MindMap.Component;
using System.Globalization;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// The font default setting.
    /// </summary>
    public class DefaultFont
    {
        /// <summary>
        /// Gets or sets the text font color.
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// Gets or sets the font size.
        /// </summary>
        public double Size { get; set; }

        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the font is bold style.
        /// </summary>
        public bool Bold { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the font is italic style.
        /// </summary>
        public bool Italic { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the font is underline style.
        /// </summary>
        public bool Underline { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the font is strikethrough style.
        /// </summary>
        public bool Strikethrough { get; set; }

        /// <summary>
        /// Initializes a new instance of the DefaultFont.
        /// </summary>
        public DefaultFont()
        {
            // Defaults are black 12-point Verdana with no styling.
            Color = Colors.Black;
            Size = 12;
            Name = "Verdana";
            Bold = false;
            Italic = false;
            Underline = false;
            Strikethrough = false;
        }

        public XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace, string elementName)
        {
            // Null or empty falls back to an element named Font.
            if (string.IsNullOrEmpty(elementName))
            {
                elementName = "Font";
            }

            // Size is written 2 smaller, so 12 is saved as 10. A reader that takes the value as it
            // stands loses 2 points on each save and load. Color is AARRGGBB without '#', so Black
            // becomes FF000000.
            return new XElement(appNameSpace + elementName,
                    new XAttribute("Color", Color.ToString(CultureInfo.InvariantCulture).Substring(1)),
                    new XAttribute("Size", Utility.DToString(Size - 2)), // 有和MindManager画布大小不一致的情况，总体偏大的趋势
                    new XAttribute("Name", Name),
                    new XAttribute("Bold", Bold ? "true" : "false"),
                    new XAttribute("Italic", Italic ? "true" : "false"),
                    new XAttribute("Underline", Underline ? "true" : "false"),
                    new XAttribute("Strikethrough", Strikethrough ? "true" : "false"));
        }

    }
}
