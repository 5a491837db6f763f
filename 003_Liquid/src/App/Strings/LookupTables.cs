/*
 * Two static string-to-int dictionaries, which are null until some code assigns them.
 */
using System.Collections.Generic;

namespace App.Strings
{
    internal static class LookupTables
    {
        internal static Dictionary<string, int> NameIndex;
        internal static Dictionary<string, int> AliasIndex;
    }
}
