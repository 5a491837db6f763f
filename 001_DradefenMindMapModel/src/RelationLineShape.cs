namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes ifferent relation line type. </summary>
    public enum RelationLineShape
    {
        /// <summary> An arc line relation. </summary>
        Arc,

        /// <summary> An angle line relation. </summary>
        Angle,

        /// <summary> A straight line relation. </summary>
        StraightLine
    }
}
