namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Denotes different file type on server
    /// </summary>
    public enum ServerFileType
    {
        /// <summary>
        /// .vmap file type
        /// </summary>
        Vmap = 0,

        /// <summary>
        /// .mmap file type
        /// </summary>
        Mmap,

        /// <summary>
        /// .png file type
        /// </summary>
        Png,

        /// <summary>
        /// freemind file type
        /// </summary>
        FreeMind,

        /// <summary>
        /// .avi file type
        /// </summary>
        Avi,

        /// <summary>
        /// .rtf file type
        /// </summary>
        RtfWord,

        /// <summary>
        /// excel file type
        /// </summary>
        Excel,

        /// <summary>
        /// pdf file type
        /// </summary>
        PDF,

        /// <summary>
        /// vmaps file type
        /// </summary>
        Vmaps,

        /// <summary>
        /// other file type
        /// </summary>
        Others,

        /// <summary>
        /// all file type
        /// </summary>
        All = -1
    }
}
