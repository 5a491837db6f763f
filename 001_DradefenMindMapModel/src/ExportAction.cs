namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// ExportAction
    /// </summary>
    public enum ExportAction
    {
        /// <summary>
        /// 导出为vmap文件
        /// </summary>
        VMap,

        /// <summary>
        /// 导出为分支vmap文件
        /// </summary>
        BranchVMap,

        /// <summary>
        /// 导出为MindJet文件
        /// </summary>
        MindJet
    }
}
