using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.Strings;
using App.Trimming;

namespace Liquid.Components
{
    public partial class SpellChecker
    {
        /// <summary>
        /// Holds the word passed to the current Suggest call, so the steps that follow can read it;
        /// each new call overwrites it.
        /// </summary>
        private string inputText;
        internal readonly ManifestParser WordLookup = new ManifestParser();

        public void LoadDictionary(Stream stream)
        {
            WordLookup.Parse(stream);
        }

        public List<string> Suggest(string word)
        {
            inputText = word;
            List<CorrectionRule> found = new List<CorrectionRule>();
            // Each step adds its candidates to the same list, in this order.
            CheckWords(found);
            InsertMissingLetters(found);
            ReorderText(found);
            ApplyCorrections(found);
            SuggestCorrections(found);
            // Candidates are ranked by what GetSuggestions returns, and their keys are returned;
            // duplicate keys are kept.
            return found.OrderBy(rule => rule.GetSuggestions()).Select(rule => rule.GetKey()).ToList();
        }

        /// <summary>
        /// Returns the Levenshtein distance; useCost adds one each when the first or last
        /// characters differ, e.g. "cat"/"bat" gives 1+1=2. With useCost, both strings must be
        /// non-empty.
        /// </summary>
        private int EditDistance(string s1, string s2, bool useCost)
        {
            var m = (int[,])Array.CreateInstance(typeof(int), s1.Length + 1, s2.Length + 1);
            m[0, 0] = 0;
            for (var j = 1; j <= s2.Length; j++)
            {
                m[0, j] = m[0, j - 1] + 1;
            }

            for (var i = 1; i <= s1.Length; i++)
            {
                m[i, 0] = m[i - 1, 0] + 1;
                for (var j = 1; j <= s2.Length; j++)
                {
                    // Diagonal move: a substitution costs 1 and a match costs 0.
                    var cost = m[i - 1, j - 1] + (s1.Substring(i - 1, 1) != s2.Substring(j - 1, 1) ? 1 : 0);
                    // Deletion or insertion from the adjacent cells.
                    var tempMin = System.Math.Min(m[i - 1, j] + 1, m[i, j - 1] + 1);
                    m[i, j] = System.Math.Min(cost, tempMin);
                }
            }

            var distance = m[s1.Length, s2.Length];
            if (useCost)
            {
                if (s1[0] != s2[0])
                {
                    distance++;
                }

                if (s1[s1.Length - 1] != s2[s2.Length - 1])
                {
                    distance++;
                }
            }

            return distance;
        }
    }
}
