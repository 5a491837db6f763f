/*
 * Builds the XML for the root topic group, the group at level -1, which alone also carries a
 * default label floating topic shape. It follows the same two paths as the base group writer. When
 * the application namespace is the 2003 MindManager one, it updates a template element in place:
 * DefaultColor and DefaultText are replaced or inserted, and attributes already present in the
 * other default elements are overwritten. Otherwise it builds a fresh element whose children
 * appear in a fixed order, ending with DefaultSubTopicsVisibility. Unlike the base group, the
 * fresh element gets no Level attribute.
 */
using Dradefen.MindMap.Component;
using System;
using System.Windows;
using System.Xml.Linq;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Root topic group in mind map
    /// </summary>
    public class ChartRootTopicGroup : ChartTopicGroup
    {
        public bool IsVersion1350;
        /// <summary>
        /// Border shape for label floating topics, kept only on the root group. Its SubTopicShape
        /// becomes the LabelFloatingTopicShape attribute, and its VerticalSubTopicShape is written
        /// only when updating a template that already has VerticalLabelFloatingTopicShape.
        /// </summary>
        public LabelTopicShape DefaultLabelFloatingTopicShape { get; set; }

        /// <summary>
        /// Creates a new root topic group
        /// </summary> 
        public ChartRootTopicGroup()
            : base(-1)
        {
            // base(-1) has already applied the root defaults: fill ARGB(255,60,157,255),
            // VerticalSubTopicShape RoundedRectangle and connection style Arc.
            this.DefaultLabelFloatingTopicShape = new LabelTopicShape();
            // VerticalSubTopicShape keeps Rectangle from the DefaultSubTopicShape constructor, so
            // the label shape ends up Rectangle on both attributes.
            this.DefaultLabelFloatingTopicShape.SubTopicShape = ThoughtBorderType.Rectangle;
        }

        /// <summary>
        /// Gets the Xml element that corresponds to this object.
        /// </summary>
        /// <param name="appNameSpace">The XML namespace of MindManager application.</param>
        /// <param name="priNameSpace">The XML namespace of MindManager primitives.</param>
        /// <param name="corNameSpace">The XML namespace of MindManager core.</param>
        /// <returns></returns>

        public override XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace, XElement standardElement)
        {
            bool isStandardFormat = false;
            var xsiNamespace = (XNamespace)@"http://www.w3.org/2001/XMLSchema-instance";

            // XNamespace is compared with the string by value, so only this exact application
            // namespace selects the template-updating path. The flag is also passed to every
            // EnumUtility conversion below.
            if (appNameSpace == @"http://schemas.mindjet.com/MindManager/Application/2003")
            {
                isStandardFormat = true;
            }
            XElement groupElement = null;

            if (isStandardFormat)
            {
                // standardElement is used by reference, so the caller's template tree is changed
                // and returned. A null template throws here, and also on the other branch when it
                // reads Name.
                groupElement = standardElement;
                XElement defaultColorElement = DefaultColor.ToXmlElement(appNameSpace, priNameSpace, corNameSpace);
                XElement defaultTextElement = DefaultText.ToXmlElement(appNameSpace, priNameSpace, corNameSpace);

                if (groupElement.Element(appNameSpace + "DefaultColor") != null)
                {
                    groupElement.Element(appNameSpace + "DefaultColor").ReplaceWith(defaultColorElement);
                }
                else
                {
                    // AddFirst keeps DefaultColor as the first child when the template lacks it.
                    groupElement.AddFirst(defaultColorElement);
                }
                if (groupElement.Element(appNameSpace + "DefaultText") != null)
                {
                    groupElement.Element(appNameSpace + "DefaultText").ReplaceWith(defaultTextElement);
                }
                else
                {
                    // DefaultColor is certain to exist here because the step above either replaced
                    // it or added it. Swapping these two steps would dereference null when the
                    // template has neither element.
                    groupElement.Element(appNameSpace + "DefaultColor").AddAfterSelf(defaultTextElement);
                }


                //*************Add DefaultSubTopicShape***********
                XElement subTopicShapeElement = groupElement.Element(appNameSpace + "DefaultSubTopicShape");
                // Only attributes that already exist in the template are overwritten. A missing
                // element or attribute is skipped and never added.
                if (subTopicShapeElement != null && subTopicShapeElement.Attribute("SubTopicShape") != null)
                {
                    subTopicShapeElement.Attribute("SubTopicShape").Value = EnumUtility.ThoughtBorderTypeToString(isStandardFormat, DefaultSubTopicShape.SubTopicShape);
                }
                if (subTopicShapeElement != null && subTopicShapeElement.Attribute("VerticalSubTopicShape") != null)
                {
                    subTopicShapeElement.Attribute("VerticalSubTopicShape").Value = EnumUtility.ThoughtBorderTypeToString(isStandardFormat, DefaultSubTopicShape.VerticalSubTopicShape);
                }
                //***********Add DefaultLabelFloatingTopicShape******
                //<DefaultLabelFloatingTopicShape LabelFloatingTopicShape="Rectangle" VerticalLabelFloatingTopicShape="Underline" />
                XElement labelFloatingTopicShapeElement = groupElement.Element(appNameSpace + "DefaultLabelFloatingTopicShape");
                // The label shape reuses the DefaultSubTopicShape fields: SubTopicShape feeds
                // LabelFloatingTopicShape and VerticalSubTopicShape feeds
                // VerticalLabelFloatingTopicShape.
                if (labelFloatingTopicShapeElement != null && labelFloatingTopicShapeElement.Attribute("LabelFloatingTopicShape") != null)
                {
                    labelFloatingTopicShapeElement.Attribute("LabelFloatingTopicShape").Value = EnumUtility.ThoughtBorderTypeToString(isStandardFormat, DefaultLabelFloatingTopicShape.SubTopicShape);
                }

                if (labelFloatingTopicShapeElement != null && labelFloatingTopicShapeElement.Attribute("VerticalLabelFloatingTopicShape") != null)
                {
                    labelFloatingTopicShapeElement.Attribute("VerticalLabelFloatingTopicShape").Value = EnumUtility.ThoughtBorderTypeToString(isStandardFormat, DefaultLabelFloatingTopicShape.VerticalSubTopicShape);
                }

                //***********Add DefaultCalloutFloatingTopicShape**************
                XElement calloutFloatingTopicShapeElement = groupElement.Element(appNameSpace + "DefaultCalloutFloatingTopicShape");
                if (calloutFloatingTopicShapeElement != null && calloutFloatingTopicShapeElement.Attribute("CalloutFloatingTopicShape") != null)
                {
                    calloutFloatingTopicShapeElement.Attribute("CalloutFloatingTopicShape").Value = EnumUtility.CalloutThoughtBorderTypeToString(isStandardFormat, DefaultCalloutFloatingTopicShape.CalloutFloatingTopicShape);
                }
                if (calloutFloatingTopicShapeElement != null && calloutFloatingTopicShapeElement.Attribute("VerticalCalloutFloatingTopicShape") != null)
                {
                    calloutFloatingTopicShapeElement.Attribute("VerticalCalloutFloatingTopicShape").Value = EnumUtility.CalloutThoughtBorderTypeToString(isStandardFormat, DefaultCalloutFloatingTopicShape.VerticalCalloutFloatingTopicShape);
                }

                //***********Add Default Topic Layout*****************
                XElement defaultTopicLayoutElement = groupElement.Element(appNameSpace + "DefaultTopicLayout");
                // Only TopicTextAndImagePosition, Width and MinimumHeight are refreshed.
                // TopicWidthControl and Dirty stay as the template has them.
                if (defaultTopicLayoutElement != null)
                {
                    if (defaultTopicLayoutElement.Attribute("TopicTextAndImagePosition") != null)
                        defaultTopicLayoutElement.Attribute("TopicTextAndImagePosition").Value = EnumUtility.ThoughtImageAligmentToString(isStandardFormat, DefaultTopicLayout.TopicTextAndImagePosition);
                    if (defaultTopicLayoutElement.Attribute("Width") != null)
                        defaultTopicLayoutElement.Attribute("Width").Value = Utility.DToString(DefaultTopicLayout.Width);
                    if (defaultTopicLayoutElement.Attribute("MinimumHeight") != null)
                        defaultTopicLayoutElement.Attribute("MinimumHeight").Value = Utility.DToString(DefaultTopicLayout.MinimumHeight);
                }
                //***********Add DefaultSubTopicsShape************
                //<DefaultSubTopicsShape SubTopicsConnectionStyle="urn:mindjet:Straight" />
                XElement defaultSubTopicsShapeElement = groupElement.Element(appNameSpace + "DefaultSubTopicsShape");
                if (defaultSubTopicsShapeElement != null && defaultSubTopicsShapeElement.Attribute("SubTopicsConnectionStyle") != null)
                {
                    defaultSubTopicsShapeElement.Attribute("SubTopicsConnectionStyle").Value = EnumUtility.LinkLineTypeToString(isStandardFormat, this.DefaultSubTopicsShape.SubTopicsConnectionStyle);
                }
            }
            else
            {

                // A new element is built with the template's name only; none of the template's
                // attributes or children are copied.
                groupElement = new XElement(standardElement.Name);
                groupElement.Add(DefaultColor.ToXmlElement(appNameSpace, priNameSpace, corNameSpace));
                groupElement.Add(DefaultText.ToXmlElement(appNameSpace, priNameSpace, corNameSpace));
                if (DefaultSubTopicShape != null)
                {
                    groupElement.Add(DefaultSubTopicShape.ToXmlElement(appNameSpace, priNameSpace, corNameSpace, "", ""));
                }
                if (DefaultLabelFloatingTopicShape != null)
                {
                    // LabelTopicShape writes a single attribute taken from SubTopicShape, so no
                    // vertical label attribute appears on this path.
                    groupElement.Add(DefaultLabelFloatingTopicShape.ToXmlElement(appNameSpace, priNameSpace, corNameSpace, "DefaultLabelFloatingTopicShape", "LabelFloatingTopicShape"));
                }
                if (DefaultCalloutFloatingTopicShape != null)
                {
                    groupElement.Add(DefaultCalloutFloatingTopicShape.ToXmlElement(appNameSpace, priNameSpace, corNameSpace, "DefaultCalloutFloatingTopicShape", "CalloutFloatingTopicShape"));
                }
                if (DefaultTopicLayout != null)
                {
                    groupElement.Add(DefaultTopicLayout.ToXmlElement(appNameSpace, priNameSpace, corNameSpace));
                }
                if (DefaultSubTopicsShape != null)
                {
                    groupElement.Add(DefaultSubTopicsShape.ToXmlElement(appNameSpace, priNameSpace, corNameSpace));
                }
                //<DefaultSubTopicsVisibility Dirty="0000000000000000" Hidden="false" />
                var defaultSubTopicsVisibilityElement = new XElement(appNameSpace + "DefaultSubTopicsVisibility", new XAttribute("Dirty", "0000000000000000"), new XAttribute("Hidden", Hidden ? "true" : "false"));
                // Dirty is a fixed string, and Hidden is written as "true" or "false". The
                // template path above leaves this element untouched.
                groupElement.Add(defaultSubTopicsVisibilityElement);

            }
            // Holds the caller's mutated template on the 2003 path, and the newly built element
            // otherwise.
            return groupElement;


        }
    }
}
