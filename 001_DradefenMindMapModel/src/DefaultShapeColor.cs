using System.Globalization;
using System.Windows.Media;
using System.Xml.Linq;
using Dradefen.MindMap.Model.Properties;

namespace Dradefen.MindMap.Model
{
    public class DefaultShapeColor
    {
        private Color lineColor;

        public Color FillColor { get; set; }

        public Color LineColor
        {
            get { return lineColor; }
            // Any assignment marks the line colour as changed, even one that sets the same colour
            // again.
            set { lineColor = value; IsLineColorDirty = true; }
        }

        public bool IsLineColorDirty { get; set; }

        /// <summary>
        /// Initializes a new instance of the DefaultShapeColor.
        /// </summary>
        public DefaultShapeColor()
        {
            FillColor = Colors.White;
            LineColor = Colors.Blue;
            // Reset after the constructor's own assignment so the default blue does not count as a
            // change and is not written.
            IsLineColorDirty = false;
        }

        public XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace)
        {
            // Colours are written as AARRGGBB hex without the leading '#', e.g. White becomes
            // FFFFFFFF.
            XElement colorElement = new XElement(appNameSpace + "DefaultColor",
                new XAttribute("Dirty", "0000000000000001"),
                new XAttribute("FillColor", FillColor.ToString(CultureInfo.InvariantCulture).Substring(1)));
            // LineColor is written only after it has been assigned following construction.
            if (IsLineColorDirty)
            {
                colorElement.Add(new XAttribute("LineColor", LineColor.ToString(CultureInfo.InvariantCulture).Substring(1)));
            }

            return colorElement;
        }
    }
}
