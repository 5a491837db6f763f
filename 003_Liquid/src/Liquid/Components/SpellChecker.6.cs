/*
 * Offers corrections for run-together input by splitting it into two known words and adding each
 * valid split as a suggestion.
 */
using App.Strings;
using App.Trimming;
using System.Collections.Generic;

namespace Liquid.Components
{
    public partial class SpellChecker
    {
		private void SuggestCorrections(List<CorrectionRule> suggestions)
		{
			// The head keeps at least one character and the tail at least two, so "abc" only tries
			// "a"+"bc", and input under three characters tries nothing.
			for (int split = 1; split < inputText.Length - 1; split++)
			{
				string preceeding = inputText.Substring(0, split);
				string text = inputText.Substring(split);
				if (IsKnownWord(preceeding) && IsKnownWord(text))
				{
					AppendEntries(preceeding + StringResolver.ResolveString(1738563166) + text, false, suggestions);
				}
			}
		}
    }
}
