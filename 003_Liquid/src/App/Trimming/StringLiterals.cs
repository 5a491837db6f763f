// Stand-in for the hidden-string table: the real table is not in the sources and is not rebuilt.
// Ⴍ returns an opaque token for each id ("StringLiterals_<id>"), never the hidden text.
namespace App.Trimming
{
    internal static class StringLiterals
    {
        internal static string Ⴍ(int id)
        {
            return "StringLiterals_" + id;
        }
    }
}
