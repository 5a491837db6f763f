/*
 * These xUnit tests cover the model's enum-to-key conversions, numbering options, marker icon
 * sorting and attachment placement. The round-trip helper writes each enum value in both file
 * formats, checks which format's key carries the shared prefix, and parses the key back. The
 * fallback test fixes what unknown, null or mis-cased keys turn into. Numbering options are
 * rebuilt from their own XML through the other constructor, which shows the XML holds the whole
 * scheme.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Dradefen.MindMap.Model;
using Xunit;

namespace Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Every enum value is tried with both values of the format flag; the prefix check requires
        /// the key to start with the prefix only when the flag is true.
        /// </summary>
        static void RoundTrip<T>(Func<bool, T, string> write, Func<string, T> read, IEnumerable<T> values)
        {
            foreach (bool mmap in new[] { true, false })
            {
                foreach (T value in values)
                {
                    string key = write(mmap, value);
                    Assert.Equal(mmap, key.StartsWith("urn:mindjet:"));
                    Assert.Equal(value, read(key));
                }
            }
        }

        static IEnumerable<T> All<T>() where T : struct, Enum
        {
            // Enum.GetValues<T> lists every declared member, so members added later are tested
            // without changing the calls.
            return Enum.GetValues<T>();
        }

        [Fact]
        public void EnumKeysRoundTripInBothFormats()
        {
            RoundTrip(EnumUtility.ThoughtBorderTypeToString, EnumUtility.strToThoughtBorderType, All<ThoughtBorderType>());
            // Circle for callouts and TaskPriority.None are left out of the round trip, so these
            // tests make no claim that they come back as themselves.
            RoundTrip(EnumUtility.CalloutThoughtBorderTypeToString, EnumUtility.strToCalloutThoughtBorderType, All<ThoughtBorderType>().Where(t => t != ThoughtBorderType.Circle));
            RoundTrip(EnumUtility.ThoughtImageAligmentToString, EnumUtility.strToThoughtImageAligment, All<ThoughtImageAligment>());
            RoundTrip(EnumUtility.TaskPriorityToString, EnumUtility.strToTaskPriority, All<TaskPriority>().Where(p => p != TaskPriority.None));
            RoundTrip(EnumUtility.LineDashStyleToString, EnumUtility.strToLineDashStyle, All<LineDashStyle>());
            RoundTrip(EnumUtility.RegionLineTypeToString, EnumUtility.strToRegionLineType, All<RegionLineType>());
            RoundTrip(EnumUtility.RelationLineShapeToString, EnumUtility.strToRelationLineShape, All<RelationLineShape>());
            RoundTrip(EnumUtility.LinkLineTypeToString, EnumUtility.strToLinkLineType, All<LinkLineType>());
            // Head types produce two keys, which are joined with a bar so the single-key helper
            // can test them; this assumes neither key contains a bar, and the end key must follow
            // the same prefix rule.
            RoundTrip((mmap, type) =>
            {
                EnumUtility.RelationLineHeadTypeToString(mmap, type, out string head, out string end);
                Assert.Equal(mmap, end.StartsWith("urn:mindjet:"));
                return head + "|" + end;
            }, key => EnumUtility.strToRelationLineHeadType(key.Split('|')[0], key.Split('|')[1]), All<RelationLineHeadType>());
        }

        [Fact]
        public void EnumKeysFallBack()
        {
            // Unknown and null keys fall back to Line, while lower-case words such as oval and
            // bubble are accepted as other spellings.
            Assert.Equal(ThoughtBorderType.Line, EnumUtility.strToThoughtBorderType("urn:mindjet:Unknown"));
            Assert.Equal(ThoughtBorderType.Line, EnumUtility.strToThoughtBorderType(null));
            Assert.Equal(ThoughtBorderType.Oval, EnumUtility.strToThoughtBorderType("oval"));
            Assert.Equal(ThoughtBorderType.RoundedRectangle, EnumUtility.strToThoughtBorderType("bubble"));
            Assert.Equal(ThoughtBorderType.Octagon, EnumUtility.strToCalloutThoughtBorderType("urn:mindjet:Highlight"));
            Assert.Equal(ThoughtImageAligment.Left, EnumUtility.strToThoughtImageAligment("middle"));
            Assert.Equal(TaskPriority.Prio1, EnumUtility.strToTaskPriority(null));
            Assert.Equal(LineDashStyle.RoundDot, EnumUtility.strToLineDashStyle("urn:mindjet:SquareDot"));
            Assert.Equal(RegionLineType.PolyGonRounded, EnumUtility.strToRegionLineType("urn:mindjet:Waves"));
            Assert.Equal(RelationLineShape.Arc, EnumUtility.strToRelationLineShape("urn:mindjet:Curved"));
            Assert.Equal(LinkLineType.None, EnumUtility.strToLinkLineType("zigzag"));
            Assert.Equal(LinkLineType.StraightLine, EnumUtility.strToLinkLineType("sharp_linear"));
            Assert.Equal(RelationLineHeadType.LeftPointRightTriangle, EnumUtility.strToRelationLineHeadType(null, null));
            Assert.Equal(RelationLineHeadType.RightTriangle, EnumUtility.strToRelationLineHeadType("NoArrow", "Default"));
            // Layout names are matched with case: leftTree with a small l is not recognised and
            // falls back to CircularMap.
            Assert.Equal(MapLayoutStyle.LeftTree, EnumUtility.strToSubtopicsLayoutStyle("LeftTree"));
            Assert.Equal(MapLayoutStyle.CircularMap, EnumUtility.strToSubtopicsLayoutStyle("leftTree"));
            // Out-of-range values still write a prefixed key: Line for borders and None for
            // callout borders.
            Assert.Equal("urn:mindjet:Line", EnumUtility.ThoughtBorderTypeToString(true, (ThoughtBorderType)99));
            Assert.Equal("urn:mindjet:None", EnumUtility.CalloutThoughtBorderTypeToString(true, (ThoughtBorderType)99));
            Assert.Equal("topic:", EnumUtility.getSelectedProtocals(3));
            Assert.Equal("http://", EnumUtility.getSelectedProtocals(-1));
        }

        static NumberOption ReadBack(XElement custom)
        {
            // The attributes are in the namespace named by the element's own Uri attribute, so
            // that attribute is read first.
            XNamespace ns = (string)custom.Attribute("Uri");
            return new NumberOption((int)custom.Attribute(ns + "Depth"), (int)custom.Attribute(ns + "Repeat"),
                (string)custom.Attribute(ns + "Separators"), (string)custom.Attribute(ns + "Numbering"),
                (string)custom.Attribute(ns + "Level1Text"), (string)custom.Attribute(ns + "Level2Text"), (string)custom.Attribute(ns + "Level3Text"),
                (string)custom.Attribute(ns + "Level4Text"), (string)custom.Attribute(ns + "Level5Text"));
        }

        [Fact]
        public void NumberOptionXmlReadsBackThroughConstructor()
        {
            // Every scheme index from 0 to 7 is tried; the rebuilt option must report the same
            // index, so the index has to follow from the separators and numbering that were
            // written.
            for (int index = 0; index <= 7; index++)
            {
                var option = new NumberOption(index, 3, (int)RepeatPolicy.RepeatNone, "a)b)c)d)e)", "one", "two", "three", "four", "five");
                NumberOption back = ReadBack(option.ToXmlElement());
                Assert.Equal(option.Scheme, back.Scheme);
                Assert.Equal(index, back.SchemeIndex);
                Assert.Equal(3, back.LevelDepth);
                Assert.Equal(option.RepeatPolicy, back.RepeatPolicy);
                Assert.Equal(option.LevelTags, back.LevelTags);
            }
            // Index 4 with depth 1 fixes the exact separator and numbering strings written for
            // that scheme.
            XElement scheme5 = new NumberOption(4, 1, 0, null, "", "", "", "", "").ToXmlElement();
            XNamespace ns = (string)scheme5.Attribute("Uri");
            Assert.Equal(".*.*.*)*)", (string)scheme5.Attribute(ns + "Separators"));
            Assert.Equal("1*A*1*a*1", (string)scheme5.Attribute(ns + "Numbering"));
        }

        [Fact]
        public void MarkerIconSourcesSortByFileName()
        {
            var icons = new List<MarkerIconSource> { new MarkerIconSource("flag", 2, false), new MarkerIconSource("arrow", 1, true), new MarkerIconSource("check", 1, false) };
            icons.Sort();
            Assert.Equal(new[] { "arrow", "check", "flag" }, icons.Select(i => i.ImageFileName));
            // Non-null icons sort before null, and comparing with a plain string also gives a
            // negative result, even when it equals the file name.
            Assert.True(icons[0].CompareTo(null) < 0);
            Assert.True(icons[0].CompareTo("arrow") < 0);
        }

        [Fact]
        public void AttachmentTakesTheFirstItemsPlacement()
        {
            Attachment attachment = new Attachment();
            // An empty group reports None; once items are added, the first item's placement wins
            // over later ones.
            Assert.Equal(AttachmentPlacement.None, attachment.Placement);

            attachment.AttacheMentGroup.Add(new AttachmentItem(AttachmentPlacement.InMap, "a", "a.txt", 1));
            attachment.AttacheMentGroup.Add(new AttachmentItem(AttachmentPlacement.OnServer, "b", "b.txt", 2));
            Assert.Equal(AttachmentPlacement.InMap, attachment.Placement);
        }
    }
}
