/*
 * Turns a pattern into per-character bitmasks in builder.ClassMasks(), indexed by character code.
 * Each class in the pattern gets the next bit index, and every character it matches gets that bit
 * set. A lone character outside brackets is a one-character class, and '.' there matches every
 * entry. A bracket list matches its members, or with '^' all other characters. Masks are cleared
 * first, and the class count is passed to builder.Ⴈ last; for example, "a[bc]" gives 'a' bit 0,
 * 'b' and 'c' bit 1, and count 2.
 */
using App.Strings;

namespace App.Trimming
{
    internal sealed partial class CharClassParser
    {
        public static void ParseCharClass(string pattern, ClassBuilder builder)
        {
            for (int i = 0; i < builder.ClassMasks().Length; i++)
            {
                builder.ClassMasks()[i] = 0;
            }

            // A pattern equal to this resolved string yields zero classes, leaving every mask
            // cleared.
            if (pattern == StringResolver.ResolveString(1738563145))
            {
                builder.Ⴈ(0);
                return;
            }

            bool negated = false;
            bool inBrackets = false;
            bool classComplete = false;
            int classIndex = 0;
            // Bracket lists can hold at most 200 members, and every character code must be below
            // the mask array length.
            char[] members = new char[200];
            int memberCount = 0;
            string text = pattern;

            for (int pos = 0; pos < text.Length; pos++)
            {
                char c = text[pos];

                if (c == '[')
                {
                    inBrackets = true;
                }
                else if (c == '^' && inBrackets)
                {
                    negated = true;
                }
                else if (c == ']' || !inBrackets)
                {
                    classComplete = true;
                }
                else
                {
                    members[memberCount] = c;
                    memberCount++;
                }

                if (!classComplete)
                {
                    continue;
                }

                if (!inBrackets)
                {
                    if (c == '.')
                    {
                        for (int k = 0; k < builder.ClassMasks().Length; k++)
                        {
                            // C# masks int shift counts to five bits, so class 32 shares bit 0
                            // with class 0.
                            builder.ClassMasks()[k] = builder.ClassMasks()[k] | 1 << classIndex;
                        }
                    }
                    else
                    {
                        int index = c;
                        builder.ClassMasks()[index] = builder.ClassMasks()[index] | 1 << classIndex;
                    }
                }
                else
                {
                    if (negated)
                    {
                        // Negation sets the bit everywhere, then clears it for members, so "[^a]"
                        // matches all but 'a'.
                        for (int k = 0; k < builder.ClassMasks().Length; k++)
                        {
                            builder.ClassMasks()[k] = builder.ClassMasks()[k] | 1 << classIndex;
                        }

                        for (int m = 0; m < memberCount; m++)
                        {
                            int index = members[m];
                            builder.ClassMasks()[index] = builder.ClassMasks()[index] & ~(1 << classIndex);
                        }
                    }
                    else
                    {
                        for (int m = 0; m < memberCount; m++)
                        {
                            int index = members[m];
                            builder.ClassMasks()[index] = builder.ClassMasks()[index] | 1 << classIndex;
                        }
                    }

                    // Resetting lets the next '[' start a fresh class.
                    inBrackets = false;
                    negated = false;
                    memberCount = 0;
                }

                classComplete = false;
                classIndex++;
            }

            builder.Ⴈ(classIndex);
        }
    }
}
