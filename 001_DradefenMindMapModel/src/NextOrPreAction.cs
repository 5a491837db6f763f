namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// 创建新的下一个（上一个）主题的不同操作
    /// </summary>
    public enum NextOrPreAction
    {
        /// <summary>
        /// 创建新的下一个（上一个）主题
        /// </summary>
        New = 0,

        /// <summary>
        /// 移动到已存在的下一个主题
        /// </summary>
        Next,

        /// <summary>
        /// 移动到已存在的上一个主题
        /// </summary>
        Previous
    }
}
