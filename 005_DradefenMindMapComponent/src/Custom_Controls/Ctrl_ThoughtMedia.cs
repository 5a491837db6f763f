namespace Dradefen.MindMap.Component.Custom_Controls
{
    public class Ctrl_ThoughtMedia
    {
        // IMAGE is 0, the value ThoughtMedia's image constructor stores.
        public enum ThoughtMediaType
        {
            IMAGE = 0
        }
    }
}
