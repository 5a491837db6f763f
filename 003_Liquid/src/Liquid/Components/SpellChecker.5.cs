/*
 * Builds every variant of the input text with one pair of neighbouring characters swapped, passing
 * each variant to AppendEntries with the word list.
 */
using System.Collections.Generic;
using System.Text;
using App.Trimming;

namespace Liquid.Components
{
    public partial class SpellChecker
    {
        private void ReorderText(List<CorrectionRule> words)
        {
            // Stopping at Length - 1 keeps i + 1 in range, so text shorter than two characters
            // produces no variants.
            for (int i = 0; i < inputText.Length - 1; i++)
            {
                // A fresh copy is made each pass so each variant carries only one swap.
                StringBuilder sb = new StringBuilder(inputText);
                char ch = sb[i];

                sb[i] = sb[i + 1];
                sb[i + 1] = ch;

                AppendEntries(sb.ToString(), true, words);
            }
        }
    }
}
