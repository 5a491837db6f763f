namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes different map layouts. </summary>
    public enum MapLayoutStyle
    {
        /// <summary> A circular type map. </summary>
        CircularMap = 0,

        /// <summary> A bottom type map. </summary>
        BottomMap = 1,

        /// <summary> A top type map. </summary>
        TopMap = 2,

        /// <summary> A left type map. </summary>
        LeftMap = 3,

        /// <summary> A right type map. </summary>
        RightMap = 4,

        /// <summary> A left tree type map. </summary>
        LeftTree = 5,

        /// <summary> A right tree type map. </summary>
        RightTree = 6,

        /// <summary> A free layout type map. </summary>
        FreeLayout = 7,

        /// <summary> A down o-chart type map. </summary>
        DownOChart = 8,

        /// <summary> A up o-chart type map </summary>
        UpOChart = 9,

        /// <summary> A split o-chart  type map </summary>
        SplitOChart = 10,

        /// <summary>
        /// Every member is numbered explicitly, so Table stays 11 even if the declarations are
        /// reordered.
        /// </summary>
        Table = 11
    }
}
