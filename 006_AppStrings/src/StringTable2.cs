// Stand-in for the hidden-string table: the real table is not in the sources and is not rebuilt.
// Lookup returns an opaque token for each id ("StringTable2_<id>"), never the hidden text.
namespace App.Strings
{
	internal static class StringTable2
	{
		internal static string Lookup(int id)
		{
			return "StringTable2_" + id;
		}
	}
}
