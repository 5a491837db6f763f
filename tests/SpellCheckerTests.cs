/*
 * These xUnit tests cover the spell checker's affix rules, dictionary lookup, suggestion order and
 * edit distance, each on a small dictionary built in memory. AddWord stores a word as a
 * CorrectionRule keyed by the word, with its affix flags kept as the rule's replacement text.
 */
using System.Reflection;
using App.Strings;
using App.Trimming;
using Liquid.Components;
using Xunit;

namespace Tests
{
    public class SpellCheckerTests
    {
        [Fact]
        public void ConditionEncodesAndSuffixIsStrippedOnlyWhenItMatches()
        {
            ClassBuilder entry = new ClassBuilder();
            entry.SetSource("y");
            entry.SetTarget("ies");
            // The condition has two positions, a bracket class and y. Stripping ies from flies and
            // adding y gives fly, where l is not a vowel, so the rule applies; boy fails because o
            // is a vowel.
            CharClassParser.ParseCharClass("[^aeiouё]y", entry);

            Assert.Equal(2, entry.PatternLength());
            Assert.Equal("fly", CharClassParser.TrimTrailing("flies", entry));
            Assert.Equal("boies", CharClassParser.TrimTrailing("boies", entry));
            Assert.Equal("cats", CharClassParser.TrimTrailing("cats", entry));
        }

        [Fact]
        public void HasEntryFindsWordsThroughFlaggedAffixRules()
        {
            ManifestParser dictionary = new ManifestParser();
            AddWord(dictionary, "car", "S");
            AddWord(dictionary, "cat", "");
            SectionRecord plural = new SectionRecord();
            plural.SetName("S");
            ClassBuilder entry = new ClassBuilder();
            entry.SetTarget("s");
            CharClassParser.ParseCharClass(".", entry);
            plural.GetEntries().Add(entry);
            dictionary.GetSecondaryRecords().Add("S", plural);

            // Lookup ignores the capital; cars is found because car carries flag S, whose entry
            // adds s after any character, while cat has no flag.
            Assert.True(dictionary.HasEntry("Car"));
            Assert.True(dictionary.HasEntry("cars"));
            Assert.False(dictionary.HasEntry("cats"));
        }

        [Fact]
        public void SuggestOrdersGeneratedKnownWordsByDistance()
        {
            SpellChecker checker = new SpellChecker();
            AddWord(checker.WordLookup, "car", "");
            AddWord(checker.WordLookup, "cast", "");
            AddWord(checker.WordLookup, "chart", "");
            checker.WordLookup.SetText("h");
            checker.WordLookup.GetLines().Add("r s");

            Assert.True(checker.IsKnownWord("Car"));
            Assert.False(checker.IsKnownWord("cart"));
            // Each suggestion is one edit from cart: an inserted h, r changed to s, or a dropped
            // t.
            Assert.Equal(new[] { "chart", "cast", "car" }, checker.Suggest("cart"));
        }

        [Fact]
        public void EditDistanceAddsOneForEachDifferingEnd()
        {
            MethodInfo editDistance = typeof(SpellChecker).GetMethod("EditDistance", BindingFlags.NonPublic | BindingFlags.Instance);
            SpellChecker checker = new SpellChecker();

            // With the flag, each differing end adds one: cat and bat go from 1 to 2, cat and bar
            // from 2 to 4, and cat and cart share both ends and stay at 1.
            Assert.Equal(1, editDistance.Invoke(checker, new object[] { "cat", "bat", false }));
            Assert.Equal(2, editDistance.Invoke(checker, new object[] { "cat", "bat", true }));
            Assert.Equal(4, editDistance.Invoke(checker, new object[] { "cat", "bar", true }));
            Assert.Equal(1, editDistance.Invoke(checker, new object[] { "cat", "cart", true }));
        }

        private static void AddWord(ManifestParser dictionary, string word, string flags)
        {
            CorrectionRule rule = new CorrectionRule();
            rule.SetKey(word);
            rule.SetReplacement(flags);
            dictionary.GetRules().Add(word, rule);
        }
    }
}
