/*
 * Mutable holder of a per-character mask table, a length set through Ⴈ, and two strings.
 * Replacement returns what SetSource stored and Suffix returns what SetTarget stored.
 */
namespace App.Strings
{
    internal sealed class ClassBuilder
    {
        /// <summary>
        /// One slot for each UTF-16 char value, 65536 in all, so any char can index the table
        /// directly. ClassMasks hands out this same array.
        /// </summary>
        private readonly int[] classMasks = new int[char.MaxValue + 1];
        private int patternLength;
        private string source = "";
        private string target = "";

        public int[] ClassMasks()
        {
            return classMasks;
        }

        public void Ⴈ(int length)
        {
            patternLength = length;
        }

        public int PatternLength()
        {
            return patternLength;
        }

        public void SetSource(string source)
        {
            this.source = source;
        }

        public string Replacement()
        {
            return source;
        }

        public void SetTarget(string target)
        {
            this.target = target;
        }

        public string Suffix()
        {
            return target;
        }
    }
}
