namespace Dradefen.MindMap.Component
{
    public static class Resource
    {
        // The OId under which the map's root topic is recorded in edit actions.
        public const string MINDMAPROOT = "MindMapRoot";
    }
}
