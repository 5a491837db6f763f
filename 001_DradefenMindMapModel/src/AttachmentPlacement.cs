namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// The enum denotes different attachment placement, such as none, isolated file, on server or in map.
    /// </summary>
    public enum AttachmentPlacement
    {
        /// <summary>
        /// None is 0, so a default value means no attachment.
        /// </summary>
        None = 0,
        IsolatedFile = 1,
        OnServer = 2,
        InMap = 3
    }
}
