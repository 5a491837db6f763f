using System.Xml.Linq;
using Dradefen.MindMap.Model.Properties;
using Dradefen.MindMap.Component;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// 关系线条组
    /// </summary>
    public class RelationshipGroup
    {
        public double LineWidth;

        public DefaultShapeColor DefaultColor { get; set; }

        public LineDashStyle LineDashStyle { get; set; }

        /// <summary>
        /// 连接线末端的形状名称
        /// </summary>
        public string ConnectionShapeHead { get; set; }

        /// <summary>
        /// 连接线起始端的形状名称
        /// </summary>
        public string ConnectionShapeEnd { get; set; }

        public RelationLineShape LineShape { get; set; }

        public RelationLineHeadType HeadType { get; set; }

        /// <summary>
        /// 初始化关系线条组的新实例
        /// </summary>
        public RelationshipGroup()
        {
            DefaultColor = new DefaultShapeColor();
            LineDashStyle = Model.LineDashStyle.RoundDot;
            // Both connection shape strings are replaced when the element is built, by the values
            // EnumUtility derives from HeadType.
            ConnectionShapeHead = "urn:mindjet:OvalArrow";
            ConnectionShapeEnd = "urn:mindjet:Arrow";
            LineShape = RelationLineShape.Arc;
            LineWidth = 3;
            HeadType = RelationLineHeadType.LeftPointRightTriangle;
        }

        public XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace)
        {
            bool isMindManagerFormat = false;
            // Only an exact match with the .mmap application namespace selects that format; every
            // other namespace is written as .vmap.
            if (appNameSpace == "http://schemas.mindjet.com/MindManager/Application/2003") { isMindManagerFormat = true; }

            double lineWidth;
            if (isMindManagerFormat) // If save in .mmap
            {
                // Only a width of exactly 10 is changed, to 12; any other width, such as the
                // default 3, is written unchanged.
                lineWidth = LineWidth == 10 ? 12 : LineWidth;
            }
            else // If save in .vmap
            {
                lineWidth = LineWidth;
            }

            string connectionShapeHead = ConnectionShapeHead;
            string connectionShapeEnd = ConnectionShapeEnd;
            // Both out values come from HeadType, so the shapes written below follow HeadType.
            EnumUtility.RelationLineHeadTypeToString(isMindManagerFormat, HeadType, out connectionShapeHead, out connectionShapeEnd);

            // Child order is colour, line style, head shape (Index 0), end shape (Index 1), then
            // line shape.
            XElement relationshipDefaultsGroup = new XElement(appNameSpace + "RelationshipDefaultsGroup",
                DefaultColor.ToXmlElement(appNameSpace, priNameSpace, corNameSpace),
                new XElement(appNameSpace + "DefaultLineStyle",
                    new XAttribute("LineDashStyle", EnumUtility.LineDashStyleToString(isMindManagerFormat, LineDashStyle)),
                    new XAttribute("Dirty", "0000000000000001"),
                    new XAttribute("LineWidth", Utility.DToString(lineWidth))),
                new XElement(appNameSpace + "DefaultConnectionStyle",
                    new XAttribute("ConnectionShape", connectionShapeHead),
                    new XAttribute("Index", 0),
                    new XAttribute("Dirty", "0000000000000001")),
                new XElement(appNameSpace + "DefaultConnectionStyle",
                    new XAttribute("ConnectionShape", connectionShapeEnd),
                    new XAttribute("Index", 1),
                    new XAttribute("Dirty", "0000000000000001")),
                new XElement(appNameSpace + "DefaultRelationshipLineShape",
                    new XAttribute("LineShape", EnumUtility.RelationLineShapeToString(isMindManagerFormat, LineShape)),
                    new XAttribute("Dirty", "0000000000000001")));

            return relationshipDefaultsGroup;
        }
    }
}
