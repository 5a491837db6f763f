/*
 * Turns a marker key, written with the prefix "valuefont/", into the name of a PNG image file by
 * matching it against one large switch in a static method of the partial Utility class. The method
 * keeps no state and reads nothing outside its argument, so callers can use it in any order and
 * from any thread. A key that matches no case gives back an empty string instead of an exception,
 * so callers must check for that result before they build a path or load an image. The file name
 * is not always the key with its prefix removed, so the table itself is the only record of the
 * mapping.
 */
using System.Xml.XPath;
using System.Windows;

namespace Dradefen.MindMap.Component
{
    public partial class Utility
    {
        /// <summary>
        /// Returns the bare PNG file name for a marker key, or string.Empty when the key is
        /// unknown. A C# string switch compares exactly and with case, so "valuefont/Mark_Star_1"
        /// or a key with trailing spaces gets no icon. A null argument is allowed: it matches no
        /// case label and falls through to the empty result. The returned name carries no folder,
        /// so the caller decides where the images are loaded from.
        /// </summary>
        public static string GetMarkerIconFileNameFomrMark(string iconType)
        {
            // Starting from string.Empty supplies the not-found result without a default label.
            // Every case below assigns a name and then breaks, so at most one assignment ever
            // replaces this value.
            string iconFileName = string.Empty;
            // The compiler rejects duplicate case labels, so adding a key that is already listed
            // fails the build instead of quietly hiding the older entry. Every key here begins
            // with "valuefont/", and a key without that prefix, such as a bare "mark_star_1",
            // matches nothing.
            switch (iconType)
            {
                #region 数字
                // The digit markers map suffix to suffix: "valuefont/mark_number_3" gives
                // "mark_number_3.png".
                case "valuefont/mark_number_1": iconFileName = "mark_number_1.png"; break;
                case "valuefont/mark_number_2": iconFileName = "mark_number_2.png"; break;
                case "valuefont/mark_number_3": iconFileName = "mark_number_3.png"; break;
                case "valuefont/mark_number_4": iconFileName = "mark_number_4.png"; break;
                case "valuefont/mark_number_5": iconFileName = "mark_number_5.png"; break;
                case "valuefont/mark_number_6": iconFileName = "mark_number_6.png"; break;
                case "valuefont/mark_number_7": iconFileName = "mark_number_7.png"; break;
                case "valuefont/mark_number_8": iconFileName = "mark_number_8.png"; break;
                case "valuefont/mark_number_9": iconFileName = "mark_number_9.png"; break;
                // The tenth digit marker does not follow that pattern. Its key ends in "00" but
                // its file is "mark_number_10.png", so code that builds keys from the numbers 1 to
                // 10 has to use "00" for ten.
                case "valuefont/mark_number_00": iconFileName = "mark_number_10.png"; break;
                #endregion

                #region 字母
                // Only the letters a through h have letter markers. A key for "i" or any later
                // letter returns the empty string.
                case "valuefont/mark_letter_a": iconFileName = "mark_letter_a.png"; break;
                case "valuefont/mark_letter_b": iconFileName = "mark_letter_b.png"; break;
                case "valuefont/mark_letter_c": iconFileName = "mark_letter_c.png"; break;
                case "valuefont/mark_letter_d": iconFileName = "mark_letter_d.png"; break;
                case "valuefont/mark_letter_e": iconFileName = "mark_letter_e.png"; break;
                case "valuefont/mark_letter_f": iconFileName = "mark_letter_f.png"; break;
                case "valuefont/mark_letter_g": iconFileName = "mark_letter_g.png"; break;
                case "valuefont/mark_letter_h": iconFileName = "mark_letter_h.png"; break;
                #endregion

                #region 时间
                // The four time markers keep their key suffix as the file name, for example
                // "valuefont/mark_time_hour" gives "mark_time_hour.png".
                case "valuefont/mark_time_clock": iconFileName = "mark_time_clock.png"; break;
                case "valuefont/mark_time_calendar": iconFileName = "mark_time_calendar.png"; break;
                case "valuefont/mark_time_alarmclock": iconFileName = "mark_time_alarmclock.png"; break;
                case "valuefont/mark_time_hour": iconFileName = "mark_time_hour.png"; break;
                #endregion

                #region 表情
                // The keys say "emoticon" but the file names say "emotion", so
                // "valuefont/mark_emoticon_smile" yields "mark_emotion_smile.png". Renaming only
                // one side of these eight entries breaks their lookup.
                case "valuefont/mark_emoticon_smile": iconFileName = "mark_emotion_smile.png"; break;
                case "valuefont/mark_emoticon_sad": iconFileName = "mark_emotion_sad.png"; break;
                case "valuefont/mark_emoticon_sweat": iconFileName = "mark_emotion_sweat.png"; break;
                case "valuefont/mark_emoticon_smirk": iconFileName = "mark_emotion_smirk.png"; break;
                case "valuefont/mark_emoticon_mail": iconFileName = "mark_emotion_mail.png"; break;
                case "valuefont/mark_emoticon_smilelol": iconFileName = "mark_emotion_smilelol.png"; break;
                case "valuefont/mark_emoticon_sadface": iconFileName = "mark_emotion_sadface.png"; break;
                case "valuefont/mark_emoticon_bad": iconFileName = "mark_emotion_bad.png"; break;
                #endregion

                #region 旗帜
                // These three keys share the mark_flag_ prefix with the national-flag region
                // further down. Labels such as "valuefont/mark_flag_1" and
                // "valuefont/mark_flag_1_1" are distinct and resolve to different files.
                case "valuefont/mark_flag_1": iconFileName = "mark_flag_1.png"; break;
                case "valuefont/mark_flag_2": iconFileName = "mark_flag_2.png"; break;
                case "valuefont/mark_flag_4": iconFileName = "mark_flag_3.png"; break;

                // The star markers, numbered 1 to 3, map straight through: "valuefont/mark_star_2"
                // gives "mark_star_2.png".
                case "valuefont/mark_star_1": iconFileName = "mark_star_1.png"; break;
                case "valuefont/mark_star_2": iconFileName = "mark_star_2.png"; break;
                case "valuefont/mark_star_3": iconFileName = "mark_star_3.png"; break;

                // The circle markers 1 to 3 follow the same suffix-for-suffix pattern as the
                // stars.
                case "valuefont/mark_circle_1": iconFileName = "mark_circle_1.png"; break;
                case "valuefont/mark_circle_2": iconFileName = "mark_circle_2.png"; break;
                case "valuefont/mark_circle_3": iconFileName = "mark_circle_3.png"; break;

                // Only two triangle keys exist, so "valuefont/mark_triangle_3" matches nothing and
                // returns the empty string.
                case "valuefont/mark_triangle_1": iconFileName = "mark_triangle_1.png"; break;
                case "valuefont/mark_triangle_2": iconFileName = "mark_triangle_2.png"; break;

                // The diamond keys do not form an unbroken run. Keys 1, 2, 3, 6 and 7 are present,
                // so a key ending in 4 or 5 returns the empty string.
                case "valuefont/mark_diamond_1": iconFileName = "mark_diamond_1.png"; break;
                case "valuefont/mark_diamond_2": iconFileName = "mark_diamond_2.png"; break;
                case "valuefont/mark_diamond_3": iconFileName = "mark_diamond_3.png"; break;
                case "valuefont/mark_diamond_6": iconFileName = "mark_diamond_4.png"; break;
                case "valuefont/mark_diamond_7": iconFileName = "mark_diamond_6.png"; break;

                // The arrow markers run from 1 through 8, and each file number matches its key
                // number.
                case "valuefont/mark_arrow_1": iconFileName = "mark_arrow_1.png"; break;
                case "valuefont/mark_arrow_2": iconFileName = "mark_arrow_2.png"; break;
                case "valuefont/mark_arrow_3": iconFileName = "mark_arrow_3.png"; break;
                case "valuefont/mark_arrow_4": iconFileName = "mark_arrow_4.png"; break;
                case "valuefont/mark_arrow_5": iconFileName = "mark_arrow_5.png"; break;
                case "valuefont/mark_arrow_6": iconFileName = "mark_arrow_6.png"; break;
                case "valuefont/mark_arrow_7": iconFileName = "mark_arrow_7.png"; break;
                // This case is written over two lines but behaves like the single-line cases. Its
                // break ends it in the same way.
                case "valuefont/mark_arrow_8":
                    iconFileName = "mark_arrow_8.png"; break;

                // The line markers run from 1 through 8, suffix for suffix, with no gaps.
                case "valuefont/mark_line_1": iconFileName = "mark_line_1.png"; break;
                case "valuefont/mark_line_2": iconFileName = "mark_line_2.png"; break;
                case "valuefont/mark_line_3": iconFileName = "mark_line_3.png"; break;
                case "valuefont/mark_line_4": iconFileName = "mark_line_4.png"; break;
                case "valuefont/mark_line_5": iconFileName = "mark_line_5.png"; break;
                case "valuefont/mark_line_6": iconFileName = "mark_line_6.png"; break;
                case "valuefont/mark_line_7": iconFileName = "mark_line_7.png"; break;
                case "valuefont/mark_line_8": iconFileName = "mark_line_8.png"; break;

                // The layer markers also run from 1 through 8 with matching file numbers, and they
                // close this mixed flag-and-shape region.
                case "valuefont/mark_layer_1": iconFileName = "mark_layer_1.png"; break;
                case "valuefont/mark_layer_2": iconFileName = "mark_layer_2.png"; break;
                case "valuefont/mark_layer_3": iconFileName = "mark_layer_3.png"; break;
                case "valuefont/mark_layer_4": iconFileName = "mark_layer_4.png"; break;
                case "valuefont/mark_layer_5": iconFileName = "mark_layer_5.png"; break;
                case "valuefont/mark_layer_6": iconFileName = "mark_layer_6.png"; break;
                case "valuefont/mark_layer_7": iconFileName = "mark_layer_7.png"; break;
                case "valuefont/mark_layer_8": iconFileName = "mark_layer_8.png"; break;
                #endregion

                #region 工具
                // The tool markers are a fixed set of four names. Only "fan_2" carries a number,
                // and this table has no "fan_1" key.
                case "valuefont/mark_tool_tractor": iconFileName = "mark_tool_tractor.png"; break;
                case "valuefont/mark_tool_sorter": iconFileName = "mark_tool_sorter.png"; break;
                case "valuefont/mark_tool_fan_2": iconFileName = "mark_tool_fan_2.png"; break;
                case "valuefont/mark_tool_loadtruck": iconFileName = "mark_tool_loadtruck.png"; break;
                #endregion

                #region 人物
                // The keys use "people" where the file names use "person", so
                // "valuefont/mark_people_white" becomes "mark_person_white.png".
                case "valuefont/mark_people_yellow": iconFileName = "mark_person_yellow.png"; break;
                case "valuefont/mark_people_white": iconFileName = "mark_person_white.png"; break;
                #endregion

                #region 国旗
                // The national-flag keys come in two forms. Numbers 1, 2 and 4 carry a "_1"
                // suffix, which keeps them apart from the same-numbered keys in the earlier flag
                // region. From 5 onward the key is a plain number.
                case "valuefont/mark_flag_1_1": iconFileName = "mark_flag_1_1.png"; break;
                case "valuefont/mark_flag_2_1": iconFileName = "mark_flag_2_1.png"; break;
                // This key has no "_1" suffix, but its file does, so "valuefont/mark_flag_3"
                // yields "mark_flag_3_1.png".
                case "valuefont/mark_flag_3": iconFileName = "mark_flag_3_1.png"; break;
                case "valuefont/mark_flag_4_1": iconFileName = "mark_flag_4_1.png"; break;
                // From 5 up to 157 the key number and the file number agree, and the run has no
                // gaps. For example, "valuefont/mark_flag_42" gives "mark_flag_42.png".
                case "valuefont/mark_flag_5": iconFileName = "mark_flag_5.png"; break;
                case "valuefont/mark_flag_6": iconFileName = "mark_flag_6.png"; break;
                case "valuefont/mark_flag_7": iconFileName = "mark_flag_7.png"; break;
                case "valuefont/mark_flag_8": iconFileName = "mark_flag_8.png"; break;
                case "valuefont/mark_flag_9": iconFileName = "mark_flag_9.png"; break;
                case "valuefont/mark_flag_10": iconFileName = "mark_flag_10.png"; break;
                case "valuefont/mark_flag_11": iconFileName = "mark_flag_11.png"; break;
                case "valuefont/mark_flag_12": iconFileName = "mark_flag_12.png"; break;
                case "valuefont/mark_flag_13": iconFileName = "mark_flag_13.png"; break;
                case "valuefont/mark_flag_14": iconFileName = "mark_flag_14.png"; break;
                case "valuefont/mark_flag_15": iconFileName = "mark_flag_15.png"; break;
                case "valuefont/mark_flag_16": iconFileName = "mark_flag_16.png"; break;
                case "valuefont/mark_flag_17": iconFileName = "mark_flag_17.png"; break;
                case "valuefont/mark_flag_18": iconFileName = "mark_flag_18.png"; break;
                case "valuefont/mark_flag_19": iconFileName = "mark_flag_19.png"; break;
                case "valuefont/mark_flag_20": iconFileName = "mark_flag_20.png"; break;
                case "valuefont/mark_flag_21": iconFileName = "mark_flag_21.png"; break;
                case "valuefont/mark_flag_22": iconFileName = "mark_flag_22.png"; break;
                case "valuefont/mark_flag_23": iconFileName = "mark_flag_23.png"; break;
                case "valuefont/mark_flag_24": iconFileName = "mark_flag_24.png"; break;
                case "valuefont/mark_flag_25": iconFileName = "mark_flag_25.png"; break;
                case "valuefont/mark_flag_26": iconFileName = "mark_flag_26.png"; break;
                case "valuefont/mark_flag_27": iconFileName = "mark_flag_27.png"; break;
                case "valuefont/mark_flag_28": iconFileName = "mark_flag_28.png"; break;
                case "valuefont/mark_flag_29": iconFileName = "mark_flag_29.png"; break;
                case "valuefont/mark_flag_30": iconFileName = "mark_flag_30.png"; break;
                case "valuefont/mark_flag_31": iconFileName = "mark_flag_31.png"; break;
                case "valuefont/mark_flag_32": iconFileName = "mark_flag_32.png"; break;
                case "valuefont/mark_flag_33": iconFileName = "mark_flag_33.png"; break;
                case "valuefont/mark_flag_34": iconFileName = "mark_flag_34.png"; break;
                case "valuefont/mark_flag_35": iconFileName = "mark_flag_35.png"; break;
                case "valuefont/mark_flag_36": iconFileName = "mark_flag_36.png"; break;
                case "valuefont/mark_flag_37": iconFileName = "mark_flag_37.png"; break;
                case "valuefont/mark_flag_38": iconFileName = "mark_flag_38.png"; break;
                case "valuefont/mark_flag_39": iconFileName = "mark_flag_39.png"; break;
                case "valuefont/mark_flag_40": iconFileName = "mark_flag_40.png"; break;
                case "valuefont/mark_flag_41": iconFileName = "mark_flag_41.png"; break;
                case "valuefont/mark_flag_42": iconFileName = "mark_flag_42.png"; break;
                case "valuefont/mark_flag_43": iconFileName = "mark_flag_43.png"; break;
                case "valuefont/mark_flag_44": iconFileName = "mark_flag_44.png"; break;
                case "valuefont/mark_flag_45": iconFileName = "mark_flag_45.png"; break;
                case "valuefont/mark_flag_46": iconFileName = "mark_flag_46.png"; break;
                case "valuefont/mark_flag_47": iconFileName = "mark_flag_47.png"; break;
                case "valuefont/mark_flag_48": iconFileName = "mark_flag_48.png"; break;
                case "valuefont/mark_flag_49": iconFileName = "mark_flag_49.png"; break;
                case "valuefont/mark_flag_50": iconFileName = "mark_flag_50.png"; break;
                case "valuefont/mark_flag_51": iconFileName = "mark_flag_51.png"; break;
                case "valuefont/mark_flag_52": iconFileName = "mark_flag_52.png"; break;
                case "valuefont/mark_flag_53": iconFileName = "mark_flag_53.png"; break;
                case "valuefont/mark_flag_54": iconFileName = "mark_flag_54.png"; break;
                case "valuefont/mark_flag_55": iconFileName = "mark_flag_55.png"; break;
                case "valuefont/mark_flag_56": iconFileName = "mark_flag_56.png"; break;
                case "valuefont/mark_flag_57": iconFileName = "mark_flag_57.png"; break;
                case "valuefont/mark_flag_58": iconFileName = "mark_flag_58.png"; break;
                case "valuefont/mark_flag_59": iconFileName = "mark_flag_59.png"; break;
                case "valuefont/mark_flag_60": iconFileName = "mark_flag_60.png"; break;
                case "valuefont/mark_flag_61": iconFileName = "mark_flag_61.png"; break;
                case "valuefont/mark_flag_62": iconFileName = "mark_flag_62.png"; break;
                case "valuefont/mark_flag_63": iconFileName = "mark_flag_63.png"; break;
                case "valuefont/mark_flag_64": iconFileName = "mark_flag_64.png"; break;
                case "valuefont/mark_flag_65": iconFileName = "mark_flag_65.png"; break;
                case "valuefont/mark_flag_66": iconFileName = "mark_flag_66.png"; break;
                case "valuefont/mark_flag_67": iconFileName = "mark_flag_67.png"; break;
                case "valuefont/mark_flag_68": iconFileName = "mark_flag_68.png"; break;
                case "valuefont/mark_flag_69": iconFileName = "mark_flag_69.png"; break;
                case "valuefont/mark_flag_70": iconFileName = "mark_flag_70.png"; break;
                case "valuefont/mark_flag_71": iconFileName = "mark_flag_71.png"; break;
                case "valuefont/mark_flag_72": iconFileName = "mark_flag_72.png"; break;
                case "valuefont/mark_flag_73": iconFileName = "mark_flag_73.png"; break;
                case "valuefont/mark_flag_74": iconFileName = "mark_flag_74.png"; break;
                case "valuefont/mark_flag_75": iconFileName = "mark_flag_75.png"; break;
                case "valuefont/mark_flag_76": iconFileName = "mark_flag_76.png"; break;
                case "valuefont/mark_flag_77": iconFileName = "mark_flag_77.png"; break;
                case "valuefont/mark_flag_78": iconFileName = "mark_flag_78.png"; break;
                case "valuefont/mark_flag_79": iconFileName = "mark_flag_79.png"; break;
                case "valuefont/mark_flag_80": iconFileName = "mark_flag_80.png"; break;
                case "valuefont/mark_flag_81": iconFileName = "mark_flag_81.png"; break;
                case "valuefont/mark_flag_82": iconFileName = "mark_flag_82.png"; break;
                case "valuefont/mark_flag_83": iconFileName = "mark_flag_83.png"; break;
                case "valuefont/mark_flag_84": iconFileName = "mark_flag_84.png"; break;
                case "valuefont/mark_flag_85": iconFileName = "mark_flag_85.png"; break;
                case "valuefont/mark_flag_86": iconFileName = "mark_flag_86.png"; break;
                case "valuefont/mark_flag_87": iconFileName = "mark_flag_87.png"; break;
                case "valuefont/mark_flag_88": iconFileName = "mark_flag_88.png"; break;
                case "valuefont/mark_flag_89": iconFileName = "mark_flag_89.png"; break;
                case "valuefont/mark_flag_90": iconFileName = "mark_flag_90.png"; break;
                case "valuefont/mark_flag_91": iconFileName = "mark_flag_91.png"; break;
                case "valuefont/mark_flag_92": iconFileName = "mark_flag_92.png"; break;
                case "valuefont/mark_flag_93": iconFileName = "mark_flag_93.png"; break;
                case "valuefont/mark_flag_94": iconFileName = "mark_flag_94.png"; break;
                case "valuefont/mark_flag_95": iconFileName = "mark_flag_95.png"; break;
                case "valuefont/mark_flag_96": iconFileName = "mark_flag_96.png"; break;
                case "valuefont/mark_flag_97": iconFileName = "mark_flag_97.png"; break;
                case "valuefont/mark_flag_98": iconFileName = "mark_flag_98.png"; break;
                case "valuefont/mark_flag_99": iconFileName = "mark_flag_99.png"; break;
                // Three-digit numbers are written without padding. "valuefont/mark_flag_100" maps
                // to "mark_flag_100.png", while a zero-padded form such as
                // "valuefont/mark_flag_010" matches nothing.
                case "valuefont/mark_flag_100": iconFileName = "mark_flag_100.png"; break;
                case "valuefont/mark_flag_101": iconFileName = "mark_flag_101.png"; break;
                case "valuefont/mark_flag_102": iconFileName = "mark_flag_102.png"; break;
                case "valuefont/mark_flag_103": iconFileName = "mark_flag_103.png"; break;
                case "valuefont/mark_flag_104": iconFileName = "mark_flag_104.png"; break;
                case "valuefont/mark_flag_105": iconFileName = "mark_flag_105.png"; break;
                case "valuefont/mark_flag_106": iconFileName = "mark_flag_106.png"; break;
                case "valuefont/mark_flag_107": iconFileName = "mark_flag_107.png"; break;
                case "valuefont/mark_flag_108": iconFileName = "mark_flag_108.png"; break;
                case "valuefont/mark_flag_109": iconFileName = "mark_flag_109.png"; break;
                case "valuefont/mark_flag_110": iconFileName = "mark_flag_110.png"; break;
                case "valuefont/mark_flag_111": iconFileName = "mark_flag_111.png"; break;
                case "valuefont/mark_flag_112": iconFileName = "mark_flag_112.png"; break;
                case "valuefont/mark_flag_113": iconFileName = "mark_flag_113.png"; break;
                case "valuefont/mark_flag_114": iconFileName = "mark_flag_114.png"; break;
                case "valuefont/mark_flag_115": iconFileName = "mark_flag_115.png"; break;
                case "valuefont/mark_flag_116": iconFileName = "mark_flag_116.png"; break;
                case "valuefont/mark_flag_117": iconFileName = "mark_flag_117.png"; break;
                case "valuefont/mark_flag_118": iconFileName = "mark_flag_118.png"; break;
                case "valuefont/mark_flag_119": iconFileName = "mark_flag_119.png"; break;
                case "valuefont/mark_flag_120": iconFileName = "mark_flag_120.png"; break;
                case "valuefont/mark_flag_121": iconFileName = "mark_flag_121.png"; break;
                case "valuefont/mark_flag_122": iconFileName = "mark_flag_122.png"; break;
                case "valuefont/mark_flag_123": iconFileName = "mark_flag_123.png"; break;
                case "valuefont/mark_flag_124": iconFileName = "mark_flag_124.png"; break;
                case "valuefont/mark_flag_125": iconFileName = "mark_flag_125.png"; break;
                case "valuefont/mark_flag_126": iconFileName = "mark_flag_126.png"; break;
                case "valuefont/mark_flag_127": iconFileName = "mark_flag_127.png"; break;
                case "valuefont/mark_flag_128": iconFileName = "mark_flag_128.png"; break;
                case "valuefont/mark_flag_129": iconFileName = "mark_flag_129.png"; break;
                case "valuefont/mark_flag_130": iconFileName = "mark_flag_130.png"; break;
                case "valuefont/mark_flag_131": iconFileName = "mark_flag_131.png"; break;
                case "valuefont/mark_flag_132": iconFileName = "mark_flag_132.png"; break;
                case "valuefont/mark_flag_133": iconFileName = "mark_flag_133.png"; break;
                case "valuefont/mark_flag_134": iconFileName = "mark_flag_134.png"; break;
                case "valuefont/mark_flag_135": iconFileName = "mark_flag_135.png"; break;
                case "valuefont/mark_flag_136": iconFileName = "mark_flag_136.png"; break;
                case "valuefont/mark_flag_137": iconFileName = "mark_flag_137.png"; break;
                case "valuefont/mark_flag_138": iconFileName = "mark_flag_138.png"; break;
                case "valuefont/mark_flag_139": iconFileName = "mark_flag_139.png"; break;
                case "valuefont/mark_flag_140": iconFileName = "mark_flag_140.png"; break;
                case "valuefont/mark_flag_141": iconFileName = "mark_flag_141.png"; break;
                case "valuefont/mark_flag_142": iconFileName = "mark_flag_142.png"; break;
                case "valuefont/mark_flag_143": iconFileName = "mark_flag_143.png"; break;
                case "valuefont/mark_flag_144": iconFileName = "mark_flag_144.png"; break;
                case "valuefont/mark_flag_145": iconFileName = "mark_flag_145.png"; break;
                case "valuefont/mark_flag_146": iconFileName = "mark_flag_146.png"; break;
                case "valuefont/mark_flag_147": iconFileName = "mark_flag_147.png"; break;
                case "valuefont/mark_flag_148": iconFileName = "mark_flag_148.png"; break;
                case "valuefont/mark_flag_149": iconFileName = "mark_flag_149.png"; break;
                case "valuefont/mark_flag_150": iconFileName = "mark_flag_150.png"; break;
                case "valuefont/mark_flag_151": iconFileName = "mark_flag_151.png"; break;
                case "valuefont/mark_flag_152": iconFileName = "mark_flag_152.png"; break;
                case "valuefont/mark_flag_153": iconFileName = "mark_flag_153.png"; break;
                case "valuefont/mark_flag_154": iconFileName = "mark_flag_154.png"; break;
                case "valuefont/mark_flag_155": iconFileName = "mark_flag_155.png"; break;
                case "valuefont/mark_flag_156": iconFileName = "mark_flag_156.png"; break;
                // The highest national-flag key is 157. Any larger number, such as
                // "valuefont/mark_flag_158", leaves the switch unmatched and returns the empty
                // string.
                case "valuefont/mark_flag_157": iconFileName = "mark_flag_157.png"; break;
                    #endregion
            }
            // The value returned is either the assigned file name or the initial string.Empty. The
            // method never returns null and raises no exception of its own, even for null input.
            return iconFileName;
        }
    }
}
