using System.Xml.Linq;
using System.Windows.Media;
using Dradefen.MindMap.Model.Properties;
using Dradefen.MindMap.Component;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// 边界集的定义
    /// </summary>
    public class BoundaryGroup
    {
        public DefaultShapeColor DefaultColor { get; set; }

        public LineDashStyle LineDashStyle { get; set; }

        public double LineWidth { get; set; }

        public RegionLineType BoundaryShape { get; set; }

        /// <summary>
        /// 初始化边界集的新实例
        /// </summary>
        public BoundaryGroup()
        {
            LineDashStyle = Model.LineDashStyle.RoundDot;
            LineWidth = 3;
            BoundaryShape = RegionLineType.RectangleRounded;

            DefaultColor = new DefaultShapeColor();
            // Alpha 127 makes the fill about half transparent; it is written as 7FCED9AF.
            DefaultColor.FillColor = Color.FromArgb(127, 206, 217, 175);
            // Assigned after construction, so the dirty flag stays set and Red is written as
            // LineColor.
            DefaultColor.LineColor = Colors.Red;
        }

        public XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace)
        {
            bool isMindManagerFormat = false;
            if (appNameSpace == "http://schemas.mindjet.com/MindManager/Application/2003") { isMindManagerFormat = true; }

            XElement borderentDefaultsGroup = new XElement(appNameSpace + "BoundaryDefaultsGroup");
            // In .mmap output the boundary group carries no DefaultColor child, so fill and line
            // colour are not saved there.
            if (!isMindManagerFormat) // If save in .vmap
            {
                borderentDefaultsGroup.Add(DefaultColor.ToXmlElement(appNameSpace, priNameSpace, corNameSpace));
            }

            borderentDefaultsGroup.Add(new XElement(appNameSpace + "DefaultLineStyle",
                new XAttribute("LineDashStyle", EnumUtility.LineDashStyleToString(isMindManagerFormat, LineDashStyle)),
                new XAttribute("Dirty", "0000000000000001"),
                new XAttribute("LineWidth", Utility.DToString(LineWidth))));

            // Margin is always written as "0." whatever the boundary shape.
            borderentDefaultsGroup.Add(new XElement(appNameSpace + "DefaultBoundaryShape",
                new XAttribute("BoundaryShape", EnumUtility.RegionLineTypeToString(isMindManagerFormat, BoundaryShape)),
                new XAttribute("Dirty", "0000000000000001"),
                new XAttribute("Margin", "0.")));

            return borderentDefaultsGroup;
        }
    }
}
