/*
 * Reads a line-based manifest from a stream and fills this parser's text, line list, record
 * tables, name/value list and correction rules. Lines that match a known section name switch the
 * current section. Every other non-empty line is routed by that section's number to one of six
 * handlers. The section-name table is built once by CreateSectionIndex and cached in the shared
 * LookupTables fields, so later calls reuse it.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using App.Trimming;

namespace App.Strings
{
    internal sealed partial class ManifestParser
    {
        public void Parse(System.IO.Stream stream)
        {
            using StreamReader reader = new StreamReader(stream);
            // Lines in the record and name/value sections are split into tokens by this pattern,
            // and the number of matches decides how a line is read.
            Regex tokenPattern = new Regex(StringResolver.ResolveString(1738563165), RegexOptions.None);
            string section = StringResolver.ResolveString(1738563164);
            // The record stays set across lines and across section changes, so a four-token line
            // attaches to the last three-token record seen.
            SectionRecord record = null;

            while (reader.Peek() >= 0)
            {
                string line = reader.ReadLine().Trim();
                if (line.Length <= 0)
                {
                    continue;
                }

                // NameIndex and AliasIndex are built by the same method, so header detection and
                // section routing use the same name-to-number mapping.
                if (LookupTables.NameIndex == null)
                {
                    LookupTables.NameIndex = CreateSectionIndex();
                }
                int headerIndex;
                // A line that is exactly a section name only changes the current section and is
                // not itself stored.
                if (LookupTables.NameIndex.TryGetValue(line, out headerIndex))
                {
                    section = line;
                    continue;
                }

                string currentSection = section;
                if (currentSection == null)
                {
                    continue;
                }
                if (LookupTables.AliasIndex == null)
                {
                    LookupTables.AliasIndex = CreateSectionIndex();
                }
                int sectionIndex;
                if (!LookupTables.AliasIndex.TryGetValue(currentSection, out sectionIndex))
                {
                    continue;
                }

                // Section 0 is a known header with no case here, so lines under it are skipped
                // like lines under unknown sections.
                switch (sectionIndex)
                {
                    case 1:
                        // Lines are appended with no separator, so "ab" followed by "cd" gives
                        // "abcd".
                        SetText(string.Concat(GetText(), line));
                        break;
                    case 2:
                        GetLines().Add(line);
                        break;
                    case 3:
                    case 4:
                    {
                        MatchCollection matches = tokenPattern.Matches(line);
                        // Three tokens start a new record, and four tokens add an entry to the
                        // current record.
                        if (matches.Count == 3)
                        {
                            record = new SectionRecord();
                            record.SetName(matches[0].Value);
                            if (matches[1].Value == StringResolver.ResolveString(1738563156))
                            {
                                record.SetMarked(true);
                            }
                            // Records in section 3 go to the primary table and records in section
                            // 4 go to the secondary table, both keyed by record name.
                            if (section == StringResolver.ResolveString(1738563152))
                            {
                                GetPrimaryRecords().Add(record.GetName(), record);
                            }
                            else
                            {
                                GetSecondaryRecords().Add(record.GetName(), record);
                            }
                        }
                        else if (matches.Count == 4)
                        {
                            // An entry line whose first token differs from the current record's
                            // name, or that comes before any record, is dropped.
                            if (record != null && record.GetName() == matches[0].Value)
                            {
                                ClassBuilder entry = new ClassBuilder();
                                if (matches[1].Value != StringResolver.ResolveString(1738563147))
                                {
                                    entry.SetSource(matches[1].Value);
                                }
                                entry.SetTarget(matches[2].Value);
                                // The fourth token is parsed as a character class into the same
                                // entry before the entry is stored.
                                CharClassParser.ParseCharClass(matches[3].Value, entry);
                                record.GetEntries().Add(entry);
                            }
                        }
                        break;
                    }
                    case 5:
                    {
                        MatchCollection matches = tokenPattern.Matches(line);
                        // Only the first two tokens are used, and any further tokens are ignored.
                        if (matches.Count >= 2)
                        {
                            NameValue pair = new NameValue();
                            Helpers.AssignName(matches[0].Value, pair);
                            pair.SetValue(matches[1].Value);
                            nameValues.Add(pair);
                        }
                        break;
                    }
                    case 6:
                    {
                        // The line "a/b/c" gives key "a", replacement "b" and condition "c". A
                        // line with no slash sets only the key.
                        string[] parts = line.Split('/');
                        CorrectionRule rule = new CorrectionRule();
                        rule.SetKey(parts[0]);
                        if (parts.Length >= 2)
                        {
                            rule.SetReplacement(parts[1]);
                        }
                        if (parts.Length >= 3)
                        {
                            rule.SetCondition(parts[2]);
                        }
                        GetRules().Add(rule.GetKey(), rule);
                        break;
                    }
                }
            }

            reader.Close();
        }

        /// <summary>
        /// Maps the seven section names to the numbers 0 to 6 that the switch in Parse uses.
        /// </summary>
        private static Dictionary<string, int> CreateSectionIndex()
        {
            Dictionary<string, int> index = new Dictionary<string, int>(7);
            index.Add(StringResolver.ResolveString(1738563155), 0);
            index.Add(StringResolver.ResolveString(1738563154), 1);
            index.Add(StringResolver.ResolveString(1738563153), 2);
            index.Add(StringResolver.ResolveString(1738563152), 3);
            index.Add(StringResolver.ResolveString(1738563159), 4);
            index.Add(StringResolver.ResolveString(1738563158), 5);
            index.Add(StringResolver.ResolveString(1738563157), 6);
            return index;
        }
    }
}
