namespace Dradefen.MindMap.Model
{
    /// <summary> 标记任务信息中的优先级的取值 </summary>
    public enum TaskPriority
    {
        /// <summary>
        /// None is 0, so a default value means no priority; Prio1 to Prio9 equal 1 to 9.
        /// </summary>
        None = 0,

        Prio1 = 1,

        Prio2 = 2,

        Prio3 = 3,

        Prio4 = 4,

        Prio5 = 5,

        Prio6 = 6,

        Prio7 = 7,

        Prio8 = 8,

        Prio9 = 9
    }
}
