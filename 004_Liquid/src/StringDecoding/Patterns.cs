// Stand-in for the hidden-string decoder: the real one is not in the sources and is not rebuilt.
// Get returns an opaque token for each id ("Patterns_<id>"), never the hidden text.
namespace StringDecoding
{
	internal static class Patterns
	{
		internal static string Get(int id)
		{
			return "Patterns_" + id;
		}
	}
}
