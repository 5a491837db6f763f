/*
 * Holds a text, its lines, two section-record tables, a name-value list and the aq table, and
 * answers whether a key is known. The getters hand out the instance's own collections, so changes
 * made by callers are what HasEntry later searches. HasEntry tries aq directly, then lower-cased,
 * then through Ⴐ for both forms, stopping at the first hit. Stems tried along the way collect in
 * ax.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using App.Trimming;

namespace App.Strings
{
    internal sealed partial class ManifestParser
    {
        private string text;
        private readonly List<string> lines;
        private readonly Dictionary<string, SectionRecord> primaryRecords;
        private readonly Dictionary<string, SectionRecord> secondaryRecords;
        private readonly List<NameValue> nameValues;
        private readonly Dictionary<string, CorrectionRule> aq;
        /// <summary>
        /// Every stem Ⴐ produced during the latest HasEntry call is kept here, whether or not it
        /// matched.
        /// </summary>
        private readonly List<string> ax;

        public ManifestParser()
        {
            text = "";
            lines = new List<string>();
            primaryRecords = new Dictionary<string, SectionRecord>();
            secondaryRecords = new Dictionary<string, SectionRecord>();
            nameValues = new List<NameValue>();
            aq = new Dictionary<string, CorrectionRule>();
            ax = new List<string>();
        }

        public void SetText(string text)
        {
            this.text = text;
        }

        public string GetText()
        {
            return text;
        }

        public List<string> GetLines()
        {
            return lines;
        }

        public Dictionary<string, SectionRecord> GetPrimaryRecords()
        {
            return primaryRecords;
        }

        public Dictionary<string, SectionRecord> GetSecondaryRecords()
        {
            return secondaryRecords;
        }

        public Dictionary<string, CorrectionRule> GetRules()
        {
            return aq;
        }

        // A word is known through an affix rule when stripping one of the rule's entries leaves a
        // stem whose flags name the rule.
        private bool Ⴐ(string key)
        {
            // Primary records are searched before secondary ones, and the first matching entry
            // ends the search.
            foreach (Dictionary<string, SectionRecord> records in new[] { primaryRecords, secondaryRecords })
            {
                foreach (SectionRecord record in records.Values)
                {
                    foreach (ClassBuilder entry in record.GetEntries())
                    {
                        string stem = CharClassParser.TrimTrailing(key, entry);
                        // An unchanged result means the entry stripped nothing, so no stem is
                        // recorded or looked up.
                        if (stem == key)
                        {
                            continue;
                        }
                        ax.Add(stem);
                        CorrectionRule rule;
                        // The stem must itself be in aq, and its rule's replacement must contain
                        // this record's name.
                        if (aq.TryGetValue(stem, out rule) && rule.GetReplacement().Contains(record.GetName()))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public bool HasEntry(string key)
        {
            // Ⴐ never clears ax, so clearing here keeps it to this call's stems, from both Ⴐ
            // passes.
            ax.Clear();

            if (aq.ContainsKey(key))
                return true;

            // A capitalised key such as "Word" still matches a stored "word".
            if (aq.ContainsKey(key.ToLower()))
                return true;

            if (this.Ⴐ(key))
                return true;

            if (this.Ⴐ(key.ToLower()))
                return true;

            return false;
        }
    }
}
