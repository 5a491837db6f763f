namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes different shadow topic type </summary>
    public enum ThoughtShadowType
    {
        /// <summary>
        /// None is 0, so a default value means no shadow topic.
        /// </summary>
        None = 0,           //不创建阴影
        Shadow = 1,         //创建阴影
        PosiblePosition = 2 //创建可能的位置
    }
}
