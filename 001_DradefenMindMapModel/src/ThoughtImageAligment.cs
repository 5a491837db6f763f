namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes different image topic placements </summary>
    public enum ThoughtImageAligment
    {
        /// <summary>
        /// Left is 0 and the default; declaration order gives Top 1, Bottom 2, Right 3.
        /// </summary>
        Left = 0,
        Top,
        Bottom,
        Right
    }
}
