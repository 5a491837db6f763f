using System;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using App.Trimming;

namespace Liquid.Components
{
    public partial class SpellChecker
    {
        #region private methods

        /// <summary>
        /// Builds a candidate text for every occurrence of each known faulty
        /// fragment in the input text, with the fragment replaced by its
        /// correction, and adds the candidates to the given list.
        /// </summary>
        private void ApplyCorrections(List<CorrectionRule> results)
        {
            // Pairs of "wrong right", separated by a single space.
            List<string> pairs = WordLookup.GetLines();

            for (int i = 0; i < pairs.Count; i++)
            {
                // Split the pair into the wrong fragment and its replacement.
                int separator = pairs[i].IndexOf(' ');
                // A pair without a space gives separator -1, and Substring throws
                // ArgumentOutOfRangeException.
                string wrongPart = pairs[i].Substring(0, separator);
                string rightPart = pairs[i].Substring(separator + 1);

                // Visit every occurrence of the wrong fragment.
                int position = inputText.IndexOf(wrongPart);
                while (position > -1)
                {
                    // Text before the fragment, the replacement, then the rest.
                    string candidate = inputText.Substring(0, position);
                    candidate += rightPart;
                    // Each candidate starts from the unchanged input text, so it replaces exactly
                    // one occurrence and never combines corrections.
                    candidate += inputText.Substring(position + wrongPart.Length);

                    AppendEntries(candidate, true, results);

                    // Searching from position + 1 rather than past the whole fragment also finds
                    // overlapping occurrences, so "aa" in "aaa" yields candidates at 0 and 1; it
                    // also guarantees the loop moves forward.
                    position = inputText.IndexOf(wrongPart, position + 1);
                }
            }
        }

        #endregion private methods
    }
}
