/*
 * Turns an inline CSS style string into a dictionary that maps each lowercased property name to
 * its trimmed value.
 */
namespace Liquid {
    using System.Windows;
    using System.Windows.Media.Animation;

    using System;
    using System.Collections.Generic;
    public partial class HtmlRichTextAreaStyle {
        public static Dictionary<string, string> GetDictionaryFromStyle(string style) {
            Dictionary<string, string> dict = new Dictionary<string, string>();

            if (style != null)
            {
                string[] cssStyles = style.Split(';');

                for (int index = 0; index < cssStyles.Length; index++)
                {
                    // Splitting at the first colon only keeps values that contain colons whole, so
                    // "Font:a:b" gives key "font" and value "a:b".
                    string[] parts = cssStyles[index].Trim().Split(new char[] { ':' }, 2);

                    // Pieces with no colon, such as the empty piece after a trailing semicolon,
                    // are skipped.
                    if (parts.Length > 1)
                    {
                        // A repeated property overwrites the earlier value, so the last one wins.
                        dict[parts[0].ToLower()] = parts[1].Trim();
                    }
                }
            }

            return dict;
        }
    }
}
