/*
 * A named section with a marked flag and a list of ClassBuilder entries. The list is created once
 * per instance and GetEntries returns it by reference, so callers fill it in place.
 */
using System.Collections.Generic;

namespace App.Strings
{
    internal sealed class SectionRecord
    {
        private string name;
        private bool marked;
        private readonly List<ClassBuilder> entries = new List<ClassBuilder>();

        public void SetName(string name)
        {
            this.name = name;
        }

        public string GetName()
        {
            return name;
        }

        public void SetMarked(bool marked)
        {
            this.marked = marked;
        }

        public List<ClassBuilder> GetEntries()
        {
            return entries;
        }
    }
}
