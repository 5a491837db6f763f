/*
 * Builds each one-character deletion of inputText and passes it to AppendEntries with the given
 * rules and a true flag.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using App.Trimming;

namespace Liquid.Components
{
    public partial class SpellChecker
    {
        private void CheckWords(List<CorrectionRule> rules)
        {
            string e;
            int r;

            // Text of zero or one character produces no deletions.
            if (inputText.Length <= 1)
            {
                return;
            }

            for (r = 0; r < inputText.Length; r++)
            {
                // For "cat", r = 0..2 gives "at", "ct" and "ca".
                e = inputText.Remove(r, 1);
                AppendEntries(e.ToString(), true, rules);
            }
        }
    }
}
