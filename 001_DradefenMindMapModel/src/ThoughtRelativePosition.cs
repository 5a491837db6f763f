namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes the direction in playing shadow topics </summary>
    public enum ThoughtRelativePosition
    {
        Left = 0,
        Center,
        Right,
        Up,
        Down,
        /// <summary>
        /// Unknown is 5, not 0, so a default value reads as Left.
        /// </summary>
        Unknown
    }
}
