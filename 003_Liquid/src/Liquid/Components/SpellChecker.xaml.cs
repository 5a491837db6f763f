/*
 * Builds every one-character insertion of inputText from the characters WordLookup.GetText()
 * returns, passing each candidate to AppendEntries with the shared rules list.
 */
using System.Collections.Generic;
using App.Trimming;

namespace Liquid.Components
{
    public partial class SpellChecker
    {
        private void InsertMissingLetters(List<CorrectionRule> rules)
        {
            // The bound includes Length so a character can also go after the last one; "cat" gives
            // positions 0 to 3.
            for (int position = 0; position <= inputText.Length; position++)
            {
                for (int letter = 0; letter < WordLookup.GetText().Length; letter++)
                {
                    string candidate = inputText.Insert(position, WordLookup.GetText()[letter].ToString());
                    AppendEntries(candidate, true, rules);
                }
            }
        }
    }
}
