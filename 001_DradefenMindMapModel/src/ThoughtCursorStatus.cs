namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes different cursor status on the topic </summary>
    public enum ThoughtCursorStatus
    {
        /// <summary>
        /// Normal is 0 and the default value; Changed follows Changing and equals 4.
        /// </summary>
        Normal = 0,  //正常
        Over,        //鼠标悬停在Thoughtview上
        Selected,  //左键选中或取消选中
        Changing,  //正在移动节点
        Changed
    }
}
