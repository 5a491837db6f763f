// Stand-in for the missing generated resource class: its member names are hidden, so each returns an opaque token.
namespace Dradefen.MindMap.Component.MyResources
{
    internal static class Language
    {
        internal static string ADD_QUOTE_FORESKIN755
        {
            get { return "Language_ADD_QUOTE_FORESKIN755"; }
        }

        internal static string FORMAT_VERT
        {
            get { return "Language_FORMAT_VERT"; }
        }
    }
}
