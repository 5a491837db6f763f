namespace Liquid.Components
{
    public partial class SpellChecker
    {
        private bool IsKnownWord(string word)
        {
            if (WordLookup.Contains(word))
            {
                return true;
            }

            // Falls back to lower case so capitalized words like sentence starts still match.
            return WordLookup.Contains(word.ToLower());
        }
    }
}
