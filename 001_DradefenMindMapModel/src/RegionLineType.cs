namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes different region type. </summary>
    public enum RegionLineType
    {
        /// <summary> A polygon rounded rectangles boundary set. </summary>
        PolyGonRounded = 0, // 多边形圆角边框集

        /// <summary> A polygon rectangles boundary set. </summary>
        PolyGon = 1, // 多边形直角边框集

        /// <summary> A rectangle boundary set. </summary>
        Rectangle = 2, // 矩形边框

        /// <summary> A rectangle rounded boundary set. </summary>
        RectangleRounded = 3, // 圆角矩形边框

        /// <summary> summary sharing one elbow line with two sharp angles boundary set</summary>
        SummaryShearedElbow = 4, // 总结直角带切角边框集

        /// <summary> A elbow line summary boundary set. </summary>
        SummaryElbow = 5, // 总结直角边框集

        /// <summary> An arc line summary boundary set. </summary>
        SummaryArc = 6, // 总结弧线边框集

        /// <summary> A curve line summary boundary set. </summary>
        SummaryCurve = 7 // 总结曲线边框集
    }
}
