namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Values 0 to 8 are explicit. Link, Relation and DuplexRelation are line kinds; the rest are
    /// topic kinds.
    /// </summary>
    public enum ControlType
    {
        /// <summary>
        /// 主题（Target）
        /// </summary>
        Target = 0,

        /// <summary>
        /// 主题（Thought）
        /// </summary>
        Thought = 1,

        /// <summary>
        /// 主题（SubThought）
        /// </summary>
        SubThought = 2,

        /// <summary>
        /// 浮动主题（FloatTopic）
        /// </summary>
        FloatTopic = 3,

        /// <summary>
        /// 说明主题（CalloutTopic）
        /// </summary>
        CalloutTopic = 4,

        /// <summary>
        /// 外观主题（FacadeTopic）
        /// </summary>
        FacadeTopic = 5,

        /// <summary>
        /// 链接线条（Link）
        /// </summary>
        Link = 6,

        /// <summary>
        /// 关系线条（Relation）
        /// </summary>
        Relation = 7,

        /// <summary>
        /// 关系线条（DuplexRelation）
        /// </summary>
        DuplexRelation = 8
    }
}
