/*
 * Decides whether a word is in the lookup, ignoring capitals as a fallback.
 */
namespace Liquid.Components
{
    public partial class SpellChecker
    {
        public bool IsKnownWord(string word)
        {
            if (WordLookup.HasEntry(word))
            {
                return true;
            }

            // Lets "Hello" match a stored "hello".
            return WordLookup.HasEntry(word.ToLower());
        }
    }
}
