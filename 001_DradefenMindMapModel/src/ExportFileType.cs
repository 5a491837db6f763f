namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Implicit values 0 to 4 follow declaration order, so reordering changes them.
    /// </summary>
    public enum ExportFileType
    {
        /// <summary>
        /// Word 文档
        /// </summary>
        Word,

        /// <summary>
        /// PPT 文档
        /// </summary>
        PPT,

        /// <summary>
        /// Mpp文件
        /// </summary>
        MPP,

        /// <summary>
        /// PDF文档
        /// </summary>
        PDF,

        /// <summary>
        /// FreeMind文件
        /// </summary>
        FreeMind
    }
}
