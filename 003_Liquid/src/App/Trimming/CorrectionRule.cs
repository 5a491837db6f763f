/*
 * Record of a key, a replacement, a condition and a suggestion count, filled and read through
 * setter and getter pairs; the condition has a setter but no getter.
 */
namespace App.Trimming
{
    internal sealed class CorrectionRule
    {
        private string key;
        /// <summary>
        /// The replacement starts as an empty string, while the key and condition start null and
        /// the suggestion count starts at 0.
        /// </summary>
        private string replacement = "";
        private string condition;
        private int suggestions;

        public void SetKey(string key)
        {
            this.key = key;
        }

        public string GetKey()
        {
            return key;
        }

        public void SetReplacement(string replacement)
        {
            this.replacement = replacement;
        }

        public string GetReplacement()
        {
            return replacement;
        }

        public void SetCondition(string condition)
        {
            this.condition = condition;
        }

        public void SetSuggestions(int suggestions)
        {
            this.suggestions = suggestions;
        }

        public int GetSuggestions()
        {
            return suggestions;
        }
    }
}
