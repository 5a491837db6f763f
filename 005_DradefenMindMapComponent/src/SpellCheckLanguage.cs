/*
 * Holds one spell-check language entry: a key, a language name, a description and whether a
 * dictionary is supported. The constructor sets all four, and each stays writable afterward.
 */
using System;

namespace Dradefen.MindMap.Component
{
    public class SpellCheckLanguage
    {
        private string language;
        private string key;
        private string description;
        private bool isSupportDictionary;

        /// <summary>
        /// Values go through the properties, whose setters do no checks, so null or empty strings
        /// are stored as given.
        /// </summary>
        public SpellCheckLanguage(String key, String language,string description, bool isSupportDic)
        {
            this.Key = key;
            this.Language = language;
            this.Description = description;
            this.IsSupportDictionary = isSupportDic;
        }

        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public bool IsSupportDictionary
        {
            get { return isSupportDictionary; }
            set { isSupportDictionary = value; }
        }
    }
}
