namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes different link line type which is a kind of cross map relation. </summary>
    public enum LinkLineType
    {
        /// <summary> A straight line. </summary>
        StraightLine = 0,

        /// <summary> An elbow link line. </summary>
        Elbow,

        /// <summary> An angle link line. </summary>
        Angle,

        /// <summary> An arc link line. </summary>
        Arc,

        /// <summary> A curve link line. </summary>
        Curve,

        /// <summary> No link line. </summary>
        None
    }
}
