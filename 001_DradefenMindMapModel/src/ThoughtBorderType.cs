namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes different topic border types </summary>
    public enum ThoughtBorderType
    {
        /// <summary>
        /// Only Rectangle is numbered; the rest follow as 1 to 7, with NoLine at 7.
        /// </summary>
        Rectangle = 0,     //矩形
        Line,              //分隔线
        RoundedRectangle,  //圆角矩形
        Oval,              //椭圆
        Octagon,           //八边形
        Hexagon,           //六边形
        Circle,            //圆
        NoLine             //无边框
    }
}
