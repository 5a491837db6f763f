using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace App.Strings
{
    internal sealed partial class ManifestParser
    {
        /// <summary>
        /// Returns true on the first match; exact key is tried before its lower-case form, table
        /// before the Ⴐ lookup. Null key throws at ToLower.
        /// </summary>
        public bool HasEntry(string key)
        {
            // Cleared on every call, even when a match returns early.
            ax.Clear();

            if (aq.ContainsKey(key))
                return true;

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
