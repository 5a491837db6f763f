/*
 * Converts the model's enum values to and from their string spellings. Each strTo method matches
 * the text with an exact, case-sensitive switch. The switch accepts a urn-prefixed form, the plain
 * member name and sometimes short lowercase aliases. Most then fall back to a case-insensitive
 * Enum.Parse, and anything still unmatched, null included, keeps a fixed default. Each writer
 * returns the unprefixed form when its flag is false and the prefixed form when it is true.
 * Several spellings collapse onto one member, so a prefixed value read and then written back can
 * come out under a different name.
 */
using System;
using System.Windows;

namespace Dradefen.MindMap.Model
{
    public class EnumUtility
    {
        public static string getSelectedProtocals(int index)
        {
            switch (index)
            {
                case 0: return @"http://";
                case 1: return @"https://";
                case 2: return @"mailto:";
                case 3: return @"topic:";
                case 4: return @"map:";
                case 5: return @"attachment:";
                default:
                    return @"http://";
            }
        }
        /// <summary>
        /// Reads a layout style name that must match a member name exactly, case included, and has
        /// no Enum.Parse fallback. For example "leftmap", a prefixed name, null or any unknown text
        /// all return CircularMap rather than failing.
        /// </summary>
        public static MapLayoutStyle strToSubtopicsLayoutStyle(string name)
        {
            MapLayoutStyle mls = MapLayoutStyle.CircularMap;
            switch (name)
            {
                case "CircularMap":
                    mls = MapLayoutStyle.CircularMap;
                    break;
                case "FreeLayout":
                    mls = MapLayoutStyle.FreeLayout;
                    break;
                case "BottomMap":
                    mls = MapLayoutStyle.BottomMap;
                    break;
                case "TopMap":
                    mls = MapLayoutStyle.TopMap;
                    break;
                case "LeftMap":
                    mls = MapLayoutStyle.LeftMap;
                    break;
                case "RightMap":
                    mls = MapLayoutStyle.RightMap;
                    break;
                case "LeftTree":
                    mls = MapLayoutStyle.LeftTree;
                    break;
                case "RightTree":
                    mls = MapLayoutStyle.RightTree;
                    break;
                case "DownOChart":
                    mls = MapLayoutStyle.DownOChart;
                    break;
                case "UpOChart":
                    mls = MapLayoutStyle.UpOChart;
                    break;
                case "SplitOChart":
                    mls = MapLayoutStyle.SplitOChart;
                    break;
            }
            return mls;
        }
        /// <summary>
        /// Reads a topic border shape. The prefixed and plain spellings of a shape give the same
        /// member, and fork and bubble are extra aliases for Line and RoundedRectangle. Image has
        /// no border member and reads as Line.
        /// </summary>
        public static ThoughtBorderType strToThoughtBorderType(string name)
        {
            ThoughtBorderType t = ThoughtBorderType.Line;
            switch (name)
            {
                // The prefixed None reads as NoLine. The plain name NoLine has no case here and
                // reaches NoLine only through the Enum.Parse fallback.
                case "urn:mindjet:None":
                    t = ThoughtBorderType.NoLine;
                    break;
                case "urn:mindjet:Line":
                case "fork":
                case "Line":
                    t = ThoughtBorderType.Line;
                    break;
                case "urn:mindjet:Rectangle":
                case "Rectangle":
                    t = ThoughtBorderType.Rectangle;
                    break;
                case "urn:mindjet:RoundedRectangle":
                case "bubble":
                case "RoundedRectangle":
                    t = ThoughtBorderType.RoundedRectangle;
                    break;
                case "urn:mindjet:Hexagon":
                case "Hexagon":
                    t = ThoughtBorderType.Hexagon;
                    break;
                case "urn:mindjet:Octagon":
                case "Octagon":
                    t = ThoughtBorderType.Octagon;
                    break;
                case "urn:mindjet:Circle":
                case "Circle":
                    t = ThoughtBorderType.Circle;
                    break;
                case "urn:mindjet:Oval":
                case "Oval":
                    t = ThoughtBorderType.Oval;
                    break;
                case "urn:mindjet:Image":
                case "Image":
                    t = ThoughtBorderType.Line;
                    break;
                default:
                    try
                    {
                        // The parse ignores case, so "oval" or "OCTAGON" still reach their
                        // members. Null makes Enum.Parse throw ArgumentNullException and unknown
                        // text throws ArgumentException. The empty catch absorbs both, so t keeps
                        // Line.
                        t = (ThoughtBorderType)Enum.Parse(typeof(ThoughtBorderType), name, true);
                    }
                    catch
                    {
                    }
                    break;
            }
            return t;
        }
        /// <summary>
        /// Writes a border shape. With isToMmap false the result is type.ToString(), which
        /// strToThoughtBorderType reads back to the same member. With it true, each listed member
        /// gets its prefixed name, and a border read earlier from Image is written back as prefixed
        /// Line.
        /// </summary>
        public static string ThoughtBorderTypeToString(bool isToMmap, ThoughtBorderType type)
        {
            string re = "";
            // The early return skips the switch entirely, so the prefixed vocabulary below is used
            // only when isToMmap is true.
            if (!isToMmap)
            {
                return type.ToString();
            }
            switch (type)
            {
                case ThoughtBorderType.Circle:
                    re = "urn:mindjet:Circle";
                    break;
                case ThoughtBorderType.Hexagon:
                    re = "urn:mindjet:Hexagon";
                    break;
                case ThoughtBorderType.Line:
                    re = "urn:mindjet:Line";
                    break;
                case ThoughtBorderType.NoLine:
                    re = "urn:mindjet:None";
                    break;
                case ThoughtBorderType.Octagon:
                    re = "urn:mindjet:Octagon";
                    break;
                case ThoughtBorderType.Oval:
                    re = "urn:mindjet:Oval";
                    break;
                case ThoughtBorderType.Rectangle:
                    re = "urn:mindjet:Rectangle";
                    break;
                case ThoughtBorderType.RoundedRectangle:
                    re = "urn:mindjet:RoundedRectangle";
                    break;
                // Any value without a case above is written as prefixed Line, the same member the
                // reader uses as its default.
                default:
                    re = "urn:mindjet:Line";
                    break;
            }
            return re;
        }
        /// <summary>
        /// Callout variant of the border reader. It shares the plain spellings but reads balloon
        /// and callout names: prefixed CalloutLine gives Line, RectangleBalloon gives Rectangle and
        /// RoundedRectangleBalloon gives RoundedRectangle. Unlike the topic reader, it gives plain
        /// NoLine an explicit case.
        /// </summary>
        public static ThoughtBorderType strToCalloutThoughtBorderType(string name)
        {
            ThoughtBorderType t = ThoughtBorderType.Line;
            switch (name)
            {
                case "urn:mindjet:None":
                case "NoLine":
                    t = ThoughtBorderType.NoLine;
                    break;
                case "urn:mindjet:CalloutLine":
                case "fork":
                case "Line":
                    t = ThoughtBorderType.Line;
                    break;
                case "urn:mindjet:Rectangle":
                case "urn:mindjet:RectangleBalloon":
                case "Rectangle":
                    t = ThoughtBorderType.Rectangle;
                    break;
                case "urn:mindjet:RoundedRectangleBalloon":
                case "bubble":
                case "RoundedRectangle":
                    t = ThoughtBorderType.RoundedRectangle;
                    break;
                case "urn:mindjet:Hexagon":
                case "Hexagon":
                    t = ThoughtBorderType.Hexagon;
                    break;
                // Highlight has no member of its own and reads as Octagon. Writing that callout
                // back therefore gives the prefixed Octagon name, not Highlight.
                case "urn:mindjet:Highlight":
                case "urn:mindjet:Octagon":
                case "Octagon":
                    t = ThoughtBorderType.Octagon;
                    break;
                case "Circle":
                    t = ThoughtBorderType.Circle;
                    break;
                // ThoughtBubble and OvalBalloon both read as Oval, so after one round trip both
                // come out as prefixed OvalBalloon.
                case "urn:mindjet:ThoughtBubble":
                case "urn:mindjet:OvalBalloon":
                case "Oval":
                    t = ThoughtBorderType.Oval;
                    break;
                case "urn:mindjet:Image":
                case "Image":
                    t = ThoughtBorderType.Line;
                    break;
                default:
                    try
                    {
                        t = (ThoughtBorderType)Enum.Parse(typeof(ThoughtBorderType), name, true);
                    }
                    catch
                    {
                    }
                    break;
            }
            return t;
        }
        /// <summary>
        /// Writes a callout border using the callout vocabulary. Line becomes prefixed CalloutLine
        /// and the box shapes become balloon names. Circle and Oval both write OvalBalloon, which
        /// the callout reader turns into Oval, so a Circle callout comes back as Oval. Values
        /// without a case write prefixed None rather than Line.
        /// </summary>
        public static string CalloutThoughtBorderTypeToString(bool isToMmap, ThoughtBorderType type)
        {
            string re = "";
            if (!isToMmap)
            {
                return type.ToString();
            }
            switch (type)
            {
                case ThoughtBorderType.Hexagon:
                    re = "urn:mindjet:Hexagon";
                    break;
                case ThoughtBorderType.Line:
                    re = "urn:mindjet:CalloutLine";
                    break;
                case ThoughtBorderType.NoLine:
                    re = "urn:mindjet:None";
                    break;
                case ThoughtBorderType.Octagon:
                    re = "urn:mindjet:Octagon";
                    break;
                case ThoughtBorderType.Circle:
                    re = "urn:mindjet:OvalBalloon";
                    break;
                case ThoughtBorderType.Oval:
                    re = "urn:mindjet:OvalBalloon";
                    break;
                case ThoughtBorderType.Rectangle:
                    re = "urn:mindjet:RectangleBalloon";
                    break;
                case ThoughtBorderType.RoundedRectangle:
                    re = "urn:mindjet:RoundedRectangleBalloon";
                    break;
                default:
                    re = "urn:mindjet:None";
                    break;
            }
            return re;
        }
        /// <summary>
        /// Reads where an image sits beside the topic text. Each prefixed name spells out both
        /// sides, and the member is the image's side: TextLeftImageRight reads as Right and
        /// TextTopImageBottom as Bottom. Lowercase left and right are extra aliases.
        /// </summary>
        public static ThoughtImageAligment strToThoughtImageAligment(string name)
        {
            ThoughtImageAligment ia = ThoughtImageAligment.Left;
            switch (name)
            {
                case "urn:mindjet:TextLeftImageRight":
                case "right":
                case "Right":
                    ia = ThoughtImageAligment.Right;
                    break;
                case "urn:mindjet:TextRightImageLeft":
                case "left":
                case "Left":
                    ia = ThoughtImageAligment.Left;
                    break;
                case "urn:mindjet:TextTopImageBottom":
                case "Bottom":
                    ia = ThoughtImageAligment.Bottom;
                    break;
                case "urn:mindjet:TextBottomImageTop":
                case "Top":
                    ia = ThoughtImageAligment.Top;
                    break;
                default:
                    try
                    {
                        // Catches other spellings of the member names in any case, such as "TOP".
                        // Null or rejected text leaves Left.
                        ia = (ThoughtImageAligment)Enum.Parse(typeof(ThoughtImageAligment), name, true);
                    }
                    catch
                    {
                    }
                    break;
            }
            return ia;
        }
        /// <summary>
        /// Inverse of the reader for the four listed members; for example Left writes
        /// TextRightImageLeft, which reads back as Left. Any other value writes the
        /// TextLeftImageRight name, which reads back as Right, not as the reader's default Left.
        /// </summary>
        public static string ThoughtImageAligmentToString(bool isToMmap, ThoughtImageAligment type)
        {
            string re = "";
            if (!isToMmap)
            {
                return type.ToString();
            }
            switch (type)
            {
                case ThoughtImageAligment.Bottom:
                    re = "urn:mindjet:TextTopImageBottom";
                    break;
                case ThoughtImageAligment.Left:
                    re = "urn:mindjet:TextRightImageLeft";
                    break;
                case ThoughtImageAligment.Right:
                    re = "urn:mindjet:TextLeftImageRight";
                    break;
                case ThoughtImageAligment.Top:
                    re = "urn:mindjet:TextBottomImageTop";
                    break;
                default:
                    re = "urn:mindjet:TextLeftImageRight";
                    break;
            }
            return re;
        }
        /// <summary>
        /// Reads one of nine priority levels from its prefixed or plain name. Null or any text
        /// Enum.Parse rejects gives Prio1, the same result as an explicit Prio1.
        /// </summary>
        public static TaskPriority strToTaskPriority(string name)
        {
            TaskPriority tp = TaskPriority.Prio1;
            switch (name)
            {
                case "urn:mindjet:Prio1":
                case "Prio1":
                    tp = TaskPriority.Prio1;
                    break;
                case "urn:mindjet:Prio2":
                case "Prio2":
                    tp = TaskPriority.Prio2;
                    break;
                case "urn:mindjet:Prio3":
                case "Prio3":
                    tp = TaskPriority.Prio3;
                    break;
                case "urn:mindjet:Prio4":
                case "Prio4":
                    tp = TaskPriority.Prio4;
                    break;
                case "urn:mindjet:Prio5":
                case "Prio5":
                    tp = TaskPriority.Prio5;
                    break;
                case "urn:mindjet:Prio6":
                case "Prio6":
                    tp = TaskPriority.Prio6;
                    break;
                case "urn:mindjet:Prio7":
                case "Prio7":
                    tp = TaskPriority.Prio7;
                    break;
                case "urn:mindjet:Prio8":
                case "Prio8":
                    tp = TaskPriority.Prio8;
                    break;
                case "urn:mindjet:Prio9":
                case "Prio9":
                    tp = TaskPriority.Prio9;
                    break;
                default:
                    try
                    {
                        // Lets "prio3" or "PRIO3" reach Prio3, since this parse ignores case while
                        // the switch above does not.
                        tp = (TaskPriority)Enum.Parse(typeof(TaskPriority), name, true);
                    }
                    catch
                    {
                    }
                    break;
            }
            return tp;
        }
        /// <summary>
        /// Writes a priority. With isToMapp false the result is tp.ToString(); with it true each
        /// level gets its prefixed name. A value without a case writes prefixed Prio1.
        /// </summary>
        public static string TaskPriorityToString(bool isToMapp, TaskPriority tp)
        {
            string re = "";
            if (!isToMapp)
            {
                return tp.ToString();
            }
            switch (tp)
            {
                case TaskPriority.Prio1:
                    re = "urn:mindjet:Prio1";
                    break;
                case TaskPriority.Prio2:
                    re = "urn:mindjet:Prio2";
                    break;
                case TaskPriority.Prio3:
                    re = "urn:mindjet:Prio3";
                    break;
                case TaskPriority.Prio4:
                    re = "urn:mindjet:Prio4";
                    break;
                case TaskPriority.Prio5:
                    re = "urn:mindjet:Prio5";
                    break;
                case TaskPriority.Prio6:
                    re = "urn:mindjet:Prio6";
                    break;
                case TaskPriority.Prio7:
                    re = "urn:mindjet:Prio7";
                    break;
                case TaskPriority.Prio8:
                    re = "urn:mindjet:Prio8";
                    break;
                case TaskPriority.Prio9:
                    re = "urn:mindjet:Prio9";
                    break;
                default:
                    re = "urn:mindjet:Prio1";
                    break;
            }
            return re;
        }
        /// <summary>
        /// Reads a line dash pattern. The prefixed SquareDot has no member and reads as RoundDot,
        /// so LineDashStyleToString later writes it as prefixed RoundDot. Null or unknown text ends
        /// as Solid.
        /// </summary>
        public static LineDashStyle strToLineDashStyle(string name)
        {
            LineDashStyle lds = LineDashStyle.Solid;
            switch (name)
            {
                case "urn:mindjet:Solid":
                case "Solid":
                    lds = LineDashStyle.Solid;
                    break;
                case "urn:mindjet:RoundDot":
                case "RoundDot":
                    lds = LineDashStyle.RoundDot;
                    break;
                case "urn:mindjet:SquareDot":
                    lds = LineDashStyle.RoundDot;
                    break;
                case "urn:mindjet:Dash":
                case "Dash":
                    lds = LineDashStyle.Dash;
                    break;
                case "urn:mindjet:DashDot":
                case "DashDot":
                    lds = LineDashStyle.DashDot;
                    break;
                case "urn:mindjet:LongDash":
                case "LongDash":
                    lds = LineDashStyle.LongDash;
                    break;
                case "urn:mindjet:LongDashDot":
                case "LongDashDot":
                    lds = LineDashStyle.LongDashDot;
                    break;
                case "urn:mindjet:LongDashDotDot":
                case "LongDashDotDot":
                    lds = LineDashStyle.LongDashDotDot;
                    break;
                default:
                    try
                    {
                        lds = (LineDashStyle)Enum.Parse(typeof(LineDashStyle), name, true);
                    }
                    catch
                    {
                    }
                    break;
            }
            return lds;
        }
        /// <summary>
        /// Writes a dash pattern. The seven listed members each map to their own prefixed name,
        /// which strToLineDashStyle reads back to the same member. Any other value writes prefixed
        /// Solid.
        /// </summary>
        public static string LineDashStyleToString(bool isToMmap, LineDashStyle style)
        {
            string re = "";
            if (!isToMmap)
            {
                return style.ToString();
            }
            switch (style)
            {
                case LineDashStyle.Solid:
                    re = "urn:mindjet:Solid";
                    break;
                case LineDashStyle.RoundDot:
                    re = "urn:mindjet:RoundDot";
                    break;
                case LineDashStyle.Dash:
                    re = "urn:mindjet:Dash";
                    break;
                case LineDashStyle.DashDot:
                    re = "urn:mindjet:DashDot";
                    break;
                case LineDashStyle.LongDash:
                    re = "urn:mindjet:LongDash";
                    break;
                case LineDashStyle.LongDashDot:
                    re = "urn:mindjet:LongDashDot";
                    break;
                case LineDashStyle.LongDashDotDot:
                    re = "urn:mindjet:LongDashDotDot";
                    break;
                default:
                    re = "urn:mindjet:Solid";
                    break;
            }
            return re;
        }
        /// <summary>
        /// Reads a region outline style. The prefixed Zigzag, Scallops, Waves and CurvedLine all
        /// collapse to PolyGonRounded, which is also the result for null or unparsable text. The
        /// four Summary styles have cases only in prefixed form; their plain names reach the
        /// members through Enum.Parse.
        /// </summary>
        public static RegionLineType strToRegionLineType(string name)
        {
            RegionLineType rlt = RegionLineType.PolyGonRounded;
            switch (name)
            {
                case "urn:mindjet:Lines":
                case "PolyGon":
                    rlt = RegionLineType.PolyGon;
                    break;
                case "urn:mindjet:Zigzag":
                case "PolyGonRounded":
                    rlt = RegionLineType.PolyGonRounded;
                    break;
                case "urn:mindjet:Scallops":
                    rlt = RegionLineType.PolyGonRounded;
                    break;
                case "urn:mindjet:Waves":
                    rlt = RegionLineType.PolyGonRounded;
                    break;
                case "urn:mindjet:CurvedLine":
                    rlt = RegionLineType.PolyGonRounded;
                    break;
                case "urn:mindjet:Rectangle":
                case "Rectangle":
                    rlt = RegionLineType.Rectangle;
                    break;
                case "urn:mindjet:CurvedRectangle":
                case "RectangleRounded":
                    rlt = RegionLineType.RectangleRounded;
                    break;
                case "urn:mindjet:SummaryShearedElbow":
                    rlt = RegionLineType.SummaryShearedElbow;
                    break;
                case "urn:mindjet:SummaryElbow":
                    rlt = RegionLineType.SummaryElbow;
                    break;
                case "urn:mindjet:SummaryArc":
                    rlt = RegionLineType.SummaryArc;
                    break;
                case "urn:mindjet:SummaryCurve":
                    rlt = RegionLineType.SummaryCurve;
                    break;
                default:
                    try
                    {
                        rlt = (RegionLineType)Enum.Parse(typeof(RegionLineType), name, true);
                    }
                    catch
                    {
                    }
                    break;
            }
            return rlt;
        }
        /// <summary>
        /// Writes a region outline style. PolyGonRounded writes prefixed CurvedLine, so a region
        /// read from prefixed Zigzag, Scallops or Waves is written back as CurvedLine. PolyGon
        /// writes prefixed Lines, which reads back as PolyGon.
        /// </summary>
        public static string RegionLineTypeToString(bool isToMmap, RegionLineType type)
        {
            string re = "";
            if (!isToMmap)
            {
                return type.ToString();
            }
            switch (type)
            {
                case RegionLineType.PolyGon:
                    re = "urn:mindjet:Lines";
                    break;
                case RegionLineType.PolyGonRounded:
                    re = "urn:mindjet:CurvedLine";
                    break;
                case RegionLineType.Rectangle:
                    re = "urn:mindjet:Rectangle";
                    break;
                case RegionLineType.RectangleRounded:
                    re = "urn:mindjet:CurvedRectangle";
                    break;
                case RegionLineType.SummaryArc:
                    re = "urn:mindjet:SummaryArc";
                    break;
                case RegionLineType.SummaryCurve:
                    re = "urn:mindjet:SummaryCurve";
                    break;
                case RegionLineType.SummaryElbow:
                    re = "urn:mindjet:SummaryElbow";
                    break;
                case RegionLineType.SummaryShearedElbow:
                    re = "urn:mindjet:SummaryShearedElbow";
                    break;
                default:
                    re = "urn:mindjet:CurvedLine";
                    break;
            }
            return re;
        }
        /// <summary>
        /// Reads a relationship line shape. The prefixed Bezier and Curved both give Arc, and the
        /// plain names are Arc, StraightLine and Angle. Null or unparsable text stays Arc.
        /// </summary>
        public static RelationLineShape strToRelationLineShape(string name)
        {
            RelationLineShape rls = RelationLineShape.Arc;
            switch (name)
            {
                case "urn:mindjet:Bezier":
                case "Arc":
                    rls = RelationLineShape.Arc;
                    break;
                case "urn:mindjet:Straight":
                case "StraightLine":
                    rls = RelationLineShape.StraightLine;
                    break;
                case "urn:mindjet:Angled":
                case "Angle":
                    rls = RelationLineShape.Angle;
                    break;
                case "urn:mindjet:Curved":
                    rls = RelationLineShape.Arc;
                    break;
                default:
                    try
                    {
                        rls = (RelationLineShape)Enum.Parse(typeof(RelationLineShape), name, true);
                    }
                    catch
                    {
                    }
                    break;
            }
            return rls;
        }
        /// <summary>
        /// Writes a relationship line shape. Arc always writes prefixed Bezier, so a line read from
        /// prefixed Curved comes back as Bezier.
        /// </summary>
        public static string RelationLineShapeToString(bool isToMmap, RelationLineShape type)
        {
            string re = "";
            if (!isToMmap)
            {
                return type.ToString();
            }
            switch (type)
            {
                case RelationLineShape.Angle:
                    re = "urn:mindjet:Angled";
                    break;
                case RelationLineShape.Arc:
                    re = "urn:mindjet:Bezier";
                    break;
                case RelationLineShape.StraightLine:
                    re = "urn:mindjet:Straight";
                    break;
                default:
                    re = "urn:mindjet:Bezier";
                    break;
            }
            return re;
        }
        /// <summary>
        /// Combines the arrow styles at a relationship's two ends into one member by switching on
        /// head first and then on end. There is no Enum.Parse fallback, so an unknown head, an
        /// unknown end, or null for either keeps the default. Several pairs share a member: head
        /// Arrow with end DiamondArrow, OvalArrow or NoArrow all give LeftTriangle.
        /// </summary>
        public static RelationLineHeadType strToRelationLineHeadType(string head, string end)
        {
            // This default is the member that RelationLineHeadTypeToString splits into OvalArrow
            // and Arrow, matching that method's own fallback pair.
            RelationLineHeadType t = RelationLineHeadType.LeftPointRightTriangle;
            switch (head)
            {
                case "urn:mindjet:NoArrow":
                case "NoArrow":
                    // Only this inner switch also accepts None and Default as end names. After any
                    // other head those spellings match nothing, and the default stays.
                    switch (end)
                    {
                        case "urn:mindjet:NoArrow":
                        case "NoArrow":
                        case "None":
                            t = RelationLineHeadType.None;
                            break;
                        case "urn:mindjet:Arrow":
                        case "urn:mindjet:StealthArrow":
                        case "Arrow":
                        case "Default":
                            t = RelationLineHeadType.RightTriangle;
                            break;
                        case "urn:mindjet:OpenArrow":
                        case "OpenArrow":
                            t = RelationLineHeadType.RightArrow;
                            break;
                        case "urn:mindjet:DiamondArrow":
                        case "DiamondArrow":
                            t = RelationLineHeadType.TwoRectangle;
                            break;
                        case "urn:mindjet:OvalArrow":
                        case "OvalArrow":
                            t = RelationLineHeadType.TwoPoint;
                            break;
                    }
                    break;
                // The prefixed StealthArrow counts as Arrow at either end. An arrow head gives
                // TwoTriangle for an arrow or open end, and LeftTriangle otherwise.
                case "urn:mindjet:Arrow":
                case "urn:mindjet:StealthArrow":
                case "Arrow":
                    switch (end)
                    {
                        case "urn:mindjet:NoArrow":
                        case "NoArrow":
                            t = RelationLineHeadType.LeftTriangle;
                            break;
                        case "urn:mindjet:Arrow":
                        case "urn:mindjet:StealthArrow":
                        case "Arrow":
                            t = RelationLineHeadType.TwoTriangle;
                            break;
                        case "urn:mindjet:OpenArrow":
                        case "OpenArrow":
                            t = RelationLineHeadType.TwoTriangle;
                            break;
                        case "urn:mindjet:DiamondArrow":
                        case "DiamondArrow":
                            t = RelationLineHeadType.LeftTriangle;
                            break;
                        case "urn:mindjet:OvalArrow":
                        case "OvalArrow":
                            t = RelationLineHeadType.LeftTriangle;
                            break;
                    }
                    break;
                case "urn:mindjet:OpenArrow":
                case "OpenArrow":
                    // An open head gives TwoArrow when the end is any arrow, plain or open, and
                    // LeftTriangle for the other known ends.
                    switch (end)
                    {
                        case "urn:mindjet:NoArrow":
                        case "NoArrow":
                            t = RelationLineHeadType.LeftTriangle;
                            break;
                        case "urn:mindjet:Arrow":
                        case "urn:mindjet:StealthArrow":
                        case "Arrow":
                            t = RelationLineHeadType.TwoArrow;
                            break;
                        case "urn:mindjet:OpenArrow":
                        case "OpenArrow":
                            t = RelationLineHeadType.TwoArrow;
                            break;
                        case "urn:mindjet:DiamondArrow":
                        case "DiamondArrow":
                            t = RelationLineHeadType.LeftTriangle;
                            break;
                        case "urn:mindjet:OvalArrow":
                        case "OvalArrow":
                            t = RelationLineHeadType.LeftTriangle;
                            break;
                    }
                    break;
                // A diamond head gives LeftRectangleRightArrow when the end is a plain or open
                // arrow, and TwoRectangle for the other known ends.
                case "urn:mindjet:DiamondArrow":
                case "DiamondArrow":
                    switch (end)
                    {
                        case "urn:mindjet:NoArrow":
                        case "NoArrow":
                            t = RelationLineHeadType.TwoRectangle;
                            break;
                        case "urn:mindjet:Arrow":
                        case "urn:mindjet:StealthArrow":
                        case "Arrow":
                            t = RelationLineHeadType.LeftRectangleRightArrow;
                            break;
                        case "urn:mindjet:OpenArrow":
                        case "OpenArrow":
                            t = RelationLineHeadType.LeftRectangleRightArrow;
                            break;
                        case "urn:mindjet:DiamondArrow":
                        case "DiamondArrow":
                            t = RelationLineHeadType.TwoRectangle;
                            break;
                        case "urn:mindjet:OvalArrow":
                        case "OvalArrow":
                            t = RelationLineHeadType.TwoRectangle;
                            break;
                    }
                    break;
                // An oval head gives LeftPointRightTriangle when the end is a plain or open arrow,
                // and TwoPoint for the other known ends.
                case "urn:mindjet:OvalArrow":
                case "OvalArrow":
                    switch (end)
                    {
                        case "urn:mindjet:NoArrow":
                        case "NoArrow":
                            t = RelationLineHeadType.TwoPoint;
                            break;
                        case "urn:mindjet:Arrow":
                        case "urn:mindjet:StealthArrow":
                        case "Arrow":
                            t = RelationLineHeadType.LeftPointRightTriangle;
                            break;
                        case "urn:mindjet:OpenArrow":
                        case "OpenArrow":
                            t = RelationLineHeadType.LeftPointRightTriangle;
                            break;
                        case "urn:mindjet:DiamondArrow":
                        case "DiamondArrow":
                            t = RelationLineHeadType.TwoPoint;
                            break;
                        case "urn:mindjet:OvalArrow":
                        case "OvalArrow":
                            t = RelationLineHeadType.TwoPoint;
                            break;
                    }
                    break;
            }
            return t;
        }
        /// <summary>
        /// Splits a combined head type back into head and end names. The prefix is empty unless
        /// isToMmap is true, so one switch serves both vocabularies; for example TwoArrow gives
        /// OpenArrow for both, with or without the prefix. Passing the pair back to
        /// strToRelationLineHeadType returns the same member for each of the ten cases below.
        /// </summary>
        public static void RelationLineHeadTypeToString(bool isToMmap, RelationLineHeadType type, out string head, out string end)
        {
            string prefix = "";
            if (isToMmap)
            {
                prefix = "urn:mindjet:";
            }
            // Out parameters must be assigned on every path, so these values cover any type
            // without a case below. They carry no prefix even when isToMmap is true.
            head = "OvalArrow";
            end = "Arrow";
            switch (type)
            {
                case RelationLineHeadType.LeftPointRightTriangle:
                    head = prefix + "OvalArrow";
                    end = prefix + "Arrow";
                    break;
                case RelationLineHeadType.LeftRectangleRightArrow:
                    head = prefix + "DiamondArrow";
                    end = prefix + "OpenArrow";
                    break;
                case RelationLineHeadType.LeftTriangle:
                    head = prefix + "Arrow";
                    end = prefix + "NoArrow";
                    break;
                case RelationLineHeadType.None:
                    head = prefix + "NoArrow";
                    end = prefix + "NoArrow";
                    break;
                case RelationLineHeadType.RightArrow:
                    head = prefix + "NoArrow";
                    end = prefix + "OpenArrow";
                    break;
                case RelationLineHeadType.RightTriangle:
                    head = prefix + "NoArrow";
                    end = prefix + "Arrow";
                    break;
                case RelationLineHeadType.TwoArrow:
                    head = prefix + "OpenArrow";
                    end = prefix + "OpenArrow";
                    break;
                case RelationLineHeadType.TwoPoint:
                    head = prefix + "OvalArrow";
                    end = prefix + "OvalArrow";
                    break;
                case RelationLineHeadType.TwoRectangle:
                    head = prefix + "DiamondArrow";
                    end = prefix + "DiamondArrow";
                    break;
                case RelationLineHeadType.TwoTriangle:
                    head = prefix + "Arrow";
                    end = prefix + "Arrow";
                    break;
            }
        }
        /// <summary>
        /// Reads a text alignment. Left, Right and Center have prefixed and plain cases, and other
        /// member names are left to the case-insensitive Enum.Parse. Null or rejected text gives
        /// Left.
        /// </summary>
        public static TextAlignment strToTextAlignment(string name)
        {
            TextAlignment ta = TextAlignment.Left;
            switch (name)
            {
                case "urn:mindjet:Left":
                case "Left":
                    ta = TextAlignment.Left;
                    break;
                case "urn:mindjet:Right":
                case "Right":
                    ta = TextAlignment.Right;
                    break;
                case "urn:mindjet:Center":
                case "Center":
                    ta = TextAlignment.Center;
                    break;
                default:
                    try
                    {
                        ta = (TextAlignment)Enum.Parse(typeof(TextAlignment), name, true);
                    }
                    catch
                    {
                    }
                    break;
            }
            return ta;
        }
        /// <summary>
        /// Writes an alignment. With isToMmap false the result is align.ToString(). With it true,
        /// Left, Right and Center get their prefixed names, and any other value is written as
        /// prefixed Left.
        /// </summary>
        public static string TextAlignmentToString(bool isToMmap, TextAlignment align)
        {
            string re = "";
            if (!isToMmap)
            {
                return align.ToString();
            }
            switch (align)
            {
                case TextAlignment.Center:
                    re = "urn:mindjet:Center";
                    break;
                case TextAlignment.Left:
                    re = "urn:mindjet:Left";
                    break;
                case TextAlignment.Right:
                    re = "urn:mindjet:Right";
                    break;
                default:
                    re = "urn:mindjet:Left";
                    break;
            }
            return re;
        }
        /// <summary>
        /// Reads a branch line style from a prefixed name, a plain member name, or one of the
        /// lowercase aliases linear, sharp_linear, bezier and sharp_bezier. Null or unknown text
        /// gives None.
        /// </summary>
        public static LinkLineType strToLinkLineType(string name)
        {
            LinkLineType llt = LinkLineType.None;
            switch (name)
            {
                case "urn:mindjet:None":
                case "None":
                    llt = LinkLineType.None;
                    break;
                case "urn:mindjet:Straight":
                case "linear":
                case "sharp_linear":
                case "StraightLine":
                    llt = LinkLineType.StraightLine;
                    break;
                case "urn:mindjet:Arc":
                case "Arc":
                // The prefixed RoundedElbow has no member of its own and reads as Arc, so it is
                // later written back as prefixed Arc.
                case "urn:mindjet:RoundedElbow":
                    llt = LinkLineType.Arc;
                    break;
                case "urn:mindjet:Curve":
                case "bezier":
                case "sharp_bezier":
                case "Curve":
                    llt = LinkLineType.Curve;
                    break;
                case "urn:mindjet:Elbow":
                case "Elbow":
                    llt = LinkLineType.Elbow;
                    break;
                case "urn:mindjet:Angle":
                case "Angle":
                    llt = LinkLineType.Angle;
                    break;
                // The prefixed ShearedElbow reads as Elbow and is therefore written back as
                // prefixed Elbow.
                case "urn:mindjet:ShearedElbow":
                    llt = LinkLineType.Elbow;
                    break;
                default:
                    try
                    {
                        llt = (LinkLineType)Enum.Parse(typeof(LinkLineType), name, true);
                    }
                    catch
                    {
                    }
                    break;
            }
            return llt;
        }
        /// <summary>
        /// Writes a branch line style, with isToMapp choosing the vocabulary. With it true, None
        /// and any value without a case write prefixed None, which strToLinkLineType reads back as
        /// None.
        /// </summary>
        public static string LinkLineTypeToString(bool isToMapp, LinkLineType type)
        {
            string re = "";
            if (!isToMapp)
            {
                return type.ToString();
            }
            switch (type)
            {
                case LinkLineType.Angle:
                    re = "urn:mindjet:Angle";
                    break;
                case LinkLineType.Arc:
                    re = "urn:mindjet:Arc";
                    break;
                case LinkLineType.Curve:
                    re = "urn:mindjet:Curve";
                    break;
                case LinkLineType.Elbow:
                    re = "urn:mindjet:Elbow";
                    break;
                case LinkLineType.StraightLine:
                    re = "urn:mindjet:Straight";
                    break;
                default:
                    re = "urn:mindjet:None";
                    break;
            }
            return re;
        }
    }
}
