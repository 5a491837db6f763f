/*
 * Builds a correction rule for one word, keyed by its lower-cased form with suggestions from
 * checking the stored input text, and appends it to the caller's list.
 */
namespace Liquid.Components
{
    using App.Trimming;
    using System;
    using System.Collections.Generic;

    public partial class SpellChecker
    {
        private void AppendEntries(string word, bool requireKnown, List<CorrectionRule> entries)
        {
            // When requireKnown is set, an unknown word adds nothing and the list stays unchanged.
            if (requireKnown && !this.IsKnownWord(word))
            {
                return;
            }
            CorrectionRule item = new CorrectionRule();
            item.SetKey(word.ToLower());
            item.SetSuggestions(this.CheckSpelling(this.inputText, word));
            // Nothing checks for an existing rule with the same key, so repeated calls add
            // duplicates.
            entries.Add(item);
        }
    }
}
