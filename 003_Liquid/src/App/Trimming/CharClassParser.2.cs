/*
 * Swaps a known suffix for a replacement, then keeps the new string only if each of its last
 * PatternLength characters belongs to the character class allowed at that position; otherwise the
 * input comes back unchanged.
 */
using App.Strings;

namespace App.Trimming {
    internal sealed partial class CharClassParser {
        public static string TrimTrailing(string text, ClassBuilder builder) {
            int stemLength = text.Length - builder.Suffix().Length;
            if (stemLength <= 0) {
                return text;
            }

            // Ensures the rewritten string has at least PatternLength characters, keeping the
            // loop's index in range.
            if (stemLength + builder.Replacement().Length < builder.PatternLength()) {
                return text;
            }

            if (!text.EndsWith(builder.Suffix())) {
                return text;
            }

            string result = text.Substring(0, stemLength);
            result += builder.Replacement();

            int matched = 0;
            for (int position = 0; position < builder.PatternLength(); position++) {
                int code = result[result.Length - (builder.PatternLength() - position)];
                // Codes past the mask table count as unmatched.
                if (code >= builder.ClassMasks().Length) {
                    continue;
                }
                // Bit `position` of the character's mask must be set, e.g. position 2 needs bit
                // value 4.
                if ((builder.ClassMasks()[code] & 1 << position) != 1 << position) {
                    continue;
                }
                matched++;
            }

            if (matched != builder.PatternLength()) {
                return text;
            }

            return result;
        }
    }
}
