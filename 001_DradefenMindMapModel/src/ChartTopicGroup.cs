/*
 * Holds the default formatting for all topics at one level of a chart, and writes it as XML in one
 * of two ways. With the 2003 MindManager application namespace, it patches a template element:
 * DefaultColor and DefaultText are swapped in whole, while existing attributes on the shape,
 * layout and connection elements are overwritten. With any other namespace, it builds a new
 * element carrying a Level attribute, with children in a fixed order. The constructor chooses
 * defaults by level. CloneWithoutLevel copies field values from one group into another group's
 * existing sub-objects. ToTopicGroup copies the same values into a new TopicGroup of the same
 * level.
 */
using Dradefen.MindMap.Component;
using System;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Topic group in chart.
    /// </summary>
    public class ChartTopicGroup
    {
        /// <summary>
        /// -1 is the root group, 0 the first level below it, and so on. The constructor's defaults
        /// depend on this value.
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// The color of topics in this group.
        /// </summary>
        public DefaultShapeColor DefaultColor { get; set; }

        /// <summary>
        /// The text format of topics in this group.
        /// </summary>
        public DefaultText DefaultText { get; set; }

        /// <summary>
        /// The default border shape of the topics in this group.
        /// </summary>
        public DefaultSubTopicShape DefaultSubTopicShape { get; set; }

        /// <summary>
        /// The default border shape of the callout topics in this group.
        /// </summary>
        public CalloutTopicShape DefaultCalloutFloatingTopicShape { get; set; }

        /// <summary>
        /// The default layout of the topics in this group.
        /// </summary>
        public DefaultTopicLayout DefaultTopicLayout { get; set; }

        /// <summary>
        /// The default connection shape of topics in this group.
        /// </summary>
        public DefaultSubTopicsShape DefaultSubTopicsShape { get; set; }

        /// <summary>
        /// Whether the topics in this group is hidden.
        /// </summary>
        public bool Hidden { get; set; }

        /// <summary>
        /// Creates a new topic group in a chart.
        /// </summary>
        /// <param name="level">
        /// The level of topics belong to this group.
        /// The root topic level is -1.
        /// The first topic level is 0.
        /// The second topic level is 1, and so on.
        /// </param>
        public ChartTopicGroup(int level)
        {
            // Each sub-object is created here, so the writers and the copy methods can dereference
            // them unless a caller later sets one to null.
            Level = level;
            DefaultColor = new DefaultShapeColor();
            DefaultColor.FillColor = Colors.Transparent;
            // Every level starts with a transparent fill and line ARGB(255,208,208,208). Only the
            // fill is then changed, and only for the root.
            DefaultColor.LineColor = Color.FromArgb(255, 208, 208, 208);
            DefaultText = new DefaultText();

            DefaultSubTopicShape = new DefaultSubTopicShape();
            DefaultCalloutFloatingTopicShape = new CalloutTopicShape();
            // Only the root group, level -1, gets the fill ARGB(255,60,157,255).
            if (level == -1)
            {
                DefaultColor.FillColor = Color.FromArgb(255, 60, 157, 255);
            }
            // Levels -1 and 0 get RoundedRectangle as the vertical shape. From level 1 on, it
            // stays Rectangle, the DefaultSubTopicShape default.
            if (level < 1)
            {
                DefaultSubTopicShape.VerticalSubTopicShape = ThoughtBorderType.RoundedRectangle;
            }

            DefaultTopicLayout = new DefaultTopicLayout();

            DefaultSubTopicsShape = new DefaultSubTopicsShape();
            // Levels -1 and 0 keep the Arc connection style from the DefaultSubTopicsShape
            // constructor. Level 1 and deeper switch to Elbow.
            if (level >= 1)
            {
                DefaultSubTopicsShape.SubTopicsConnectionStyle = LinkLineType.Elbow;
            }
            Hidden = false;
        }

        /// <summary>
        /// Gets the Xml element that corresponds to this object.
        /// </summary>
        /// <param name="appNameSpace">The XML namespace of MindManager application.</param>
        /// <param name="priNameSpace">The XML namespace of MindManager primitives.</param>
        /// <param name="corNameSpace">The XML namespace of MindManager core.</param>
        /// <returns></returns>
        public virtual XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace, XElement standardElement)
        {
            bool isStandardFormat = false;
            var xsiNamespace = (XNamespace)@"http://www.w3.org/2001/XMLSchema-instance";

            // XNamespace is compared with the string by value, so only this exact namespace
            // selects the template path. The flag then goes into every conversion, where for
            // example DefaultText prefixes values with "urn:mindjet:".
            if (appNameSpace == @"http://schemas.mindjet.com/MindManager/Application/2003")
            {
                isStandardFormat = true;
            }
            XElement groupElement = null;


            if (isStandardFormat)
            {
                // The template is modified in place and the same instance is returned, so the
                // caller's document changes too. A null template throws here, and also on the
                // other branch when it reads Name.
                groupElement = standardElement;
                XElement defaultColorElement = DefaultColor.ToXmlElement(appNameSpace, priNameSpace, corNameSpace);
                XElement defaultTextElement = DefaultText.ToXmlElement(appNameSpace, priNameSpace, corNameSpace);

                if (groupElement.Element(appNameSpace + "DefaultColor") != null)
                {
                    groupElement.Element(appNameSpace + "DefaultColor").ReplaceWith(defaultColorElement);
                }
                else
                {
                    // AddFirst puts DefaultColor in front of any existing children.
                    groupElement.AddFirst(defaultColorElement);
                }
                if (groupElement.Element(appNameSpace + "DefaultText") != null)
                {
                    groupElement.Element(appNameSpace + "DefaultText").ReplaceWith(defaultTextElement);
                }
                else
                {
                    // This cannot fail, because the previous step guarantees a DefaultColor child.
                    // The DefaultText step must therefore come after the DefaultColor step.
                    groupElement.Element(appNameSpace + "DefaultColor").AddAfterSelf(defaultTextElement);
                }


                //*************Add DefaultSubTopicShape***********
                XElement subTopicShapeElement = groupElement.Element(appNameSpace + "DefaultSubTopicShape");
                // Values are written only where the template already has the element and
                // attribute; nothing missing is created.
                if (subTopicShapeElement != null && subTopicShapeElement.Attribute("SubTopicShape") != null)
                {
                    subTopicShapeElement.Attribute("SubTopicShape").Value = EnumUtility.ThoughtBorderTypeToString(isStandardFormat, DefaultSubTopicShape.SubTopicShape);
                }
                if (subTopicShapeElement != null && subTopicShapeElement.Attribute("VerticalSubTopicShape") != null)
                {
                    subTopicShapeElement.Attribute("VerticalSubTopicShape").Value = EnumUtility.ThoughtBorderTypeToString(isStandardFormat, DefaultSubTopicShape.VerticalSubTopicShape);
                }


                //***********Add DefaultCalloutFloatingTopicShape**************
                XElement calloutFloatingTopicShapeElement = groupElement.Element(appNameSpace + "DefaultCalloutFloatingTopicShape");
                // Unlike the root group, the base group does not touch any label floating topic
                // shape element.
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
                // TopicWidthControl is not refreshed on this path, so the template's value stays.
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
                // Hidden and DefaultSubTopicsVisibility are not written on this path.
                if (defaultSubTopicsShapeElement != null && defaultSubTopicsShapeElement.Attribute("SubTopicsConnectionStyle") != null)
                {
                    defaultSubTopicsShapeElement.Attribute("SubTopicsConnectionStyle").Value = EnumUtility.LinkLineTypeToString(isStandardFormat, this.DefaultSubTopicsShape.SubTopicsConnectionStyle);
                }
            }
            else
            {
                // Level is written with the invariant culture, so -1 becomes "-1" whatever the
                // current locale. Child elements are named in the application namespace while this
                // element keeps the template's name.
                groupElement = new XElement(standardElement.Name, new XAttribute("Level", Level.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                groupElement.Add(DefaultColor.ToXmlElement(appNameSpace, priNameSpace, corNameSpace));
                groupElement.Add(DefaultText.ToXmlElement(appNameSpace, priNameSpace, corNameSpace));
                // Each optional part is skipped when null. DefaultColor and DefaultText are not
                // checked, and are assumed to be set.
                if (DefaultSubTopicShape != null)
                {
                    groupElement.Add(DefaultSubTopicShape.ToXmlElement(appNameSpace, priNameSpace, corNameSpace, "", ""));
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
                // DefaultSubTopicsVisibility always comes last, after the topic layout and the
                // connection shape.
                groupElement.Add(defaultSubTopicsVisibilityElement);
            }
            return groupElement;
        }

        /// <summary>
        /// Copies properties from <paramref name="source"/> to <paramref name="target"/> except Level.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static ChartTopicGroup CloneWithoutLevel(ChartTopicGroup source, ChartTopicGroup target)
        {
            // Values are written into target's existing sub-objects rather than sharing source's,
            // so the two groups stay independent. Every sub-object on both groups must be
            // non-null. The return value is target itself.
            target.DefaultColor.FillColor = source.DefaultColor.FillColor;
            target.DefaultColor.LineColor = source.DefaultColor.LineColor;
            // The dirty flag is reset instead of copied.
            target.DefaultColor.IsLineColorDirty = false;

            target.DefaultSubTopicShape.SubTopicShape = source.DefaultSubTopicShape.SubTopicShape;
            target.DefaultSubTopicShape.VerticalSubTopicShape = source.DefaultSubTopicShape.VerticalSubTopicShape;

            target.DefaultCalloutFloatingTopicShape.CalloutFloatingTopicShape = source.DefaultCalloutFloatingTopicShape.CalloutFloatingTopicShape;
            target.DefaultCalloutFloatingTopicShape.VerticalCalloutFloatingTopicShape = source.DefaultCalloutFloatingTopicShape.VerticalCalloutFloatingTopicShape;

            target.DefaultSubTopicsShape.SubTopicsConnectionStyle = source.DefaultSubTopicsShape.SubTopicsConnectionStyle;
            target.DefaultSubTopicsShape.DefaultMapLayoutStyle = source.DefaultSubTopicsShape.DefaultMapLayoutStyle;

            // Only the font is copied from DefaultText. TextAlignment, TextCapitalization,
            // PlainText and ReadOnly keep target's values.
            target.DefaultText.DefaultFont.Bold = source.DefaultText.DefaultFont.Bold;
            target.DefaultText.DefaultFont.Color = source.DefaultText.DefaultFont.Color;
            target.DefaultText.DefaultFont.Italic = source.DefaultText.DefaultFont.Italic;
            target.DefaultText.DefaultFont.Name = source.DefaultText.DefaultFont.Name;
            target.DefaultText.DefaultFont.Size = source.DefaultText.DefaultFont.Size;
            target.DefaultText.DefaultFont.Strikethrough = source.DefaultText.DefaultFont.Strikethrough;
            target.DefaultText.DefaultFont.Underline = source.DefaultText.DefaultFont.Underline;

            // Every layout field is copied here, including TopicWidthControl, which the template
            // path of ToXmlElement never writes.
            target.DefaultTopicLayout.MinimumHeight = source.DefaultTopicLayout.MinimumHeight;
            target.DefaultTopicLayout.TopicTextAndImagePosition = source.DefaultTopicLayout.TopicTextAndImagePosition;
            target.DefaultTopicLayout.TopicWidthControl = source.DefaultTopicLayout.TopicWidthControl;
            target.DefaultTopicLayout.Width = source.DefaultTopicLayout.Width;

            target.Hidden = source.Hidden;

            // Level is never touched, so target keeps its own level and the level-based defaults
            // from its constructor, such as a level 1 group keeping Elbow only if source also uses
            // Elbow.
            return target;
        }
        public TopicGroup ToTopicGroup()
        {
            // These nested initializers assign into the sub-objects the new TopicGroup already
            // holds, rather than creating new ones. The field choice matches CloneWithoutLevel:
            // the line color dirty flag is reset to false, and only the font is taken from
            // DefaultText.
            return new TopicGroup(Level)
            {
                DefaultColor = { FillColor = DefaultColor.FillColor, LineColor = DefaultColor.LineColor, IsLineColorDirty = false },
                DefaultSubTopicShape = { SubTopicShape = DefaultSubTopicShape.SubTopicShape, VerticalSubTopicShape = DefaultSubTopicShape.VerticalSubTopicShape },
                DefaultSubTopicsShape = { SubTopicsConnectionStyle = DefaultSubTopicsShape.SubTopicsConnectionStyle, DefaultMapLayoutStyle = DefaultSubTopicsShape.DefaultMapLayoutStyle },
                DefaultText = { DefaultFont =
                {
                    Bold = DefaultText.DefaultFont.Bold,
					Color = DefaultText.DefaultFont.Color,
					Italic = DefaultText.DefaultFont.Italic,
					Name = DefaultText.DefaultFont.Name,
					Size = DefaultText.DefaultFont.Size,
					Strikethrough = DefaultText.DefaultFont.Strikethrough,
					Underline = DefaultText.DefaultFont.Underline
                }},
                DefaultTopicLayout = { MinimumHeight = DefaultTopicLayout.MinimumHeight,
                    TopicTextAndImagePosition = DefaultTopicLayout.TopicTextAndImagePosition,
                    TopicWidthControl = DefaultTopicLayout.TopicWidthControl,
                    Width = DefaultTopicLayout.Width},
                Hidden = Hidden
            };
        }
    }
}
