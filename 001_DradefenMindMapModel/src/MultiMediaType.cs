namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Denotes multimedia thought type
    /// </summary>
    public enum MultiMediaType
    { 
        /// <summary>
        /// Image multimedia thought type.
        /// </summary>
        Image = 0,

        /// <summary>
        /// Video multimedia thought type.
        /// </summary>
        Video,

        /// <summary>
        /// Audio multimedia thought type.
        /// </summary>
        Audio,

        /// <summary>
        /// None follows Audio implicitly and equals 3, so the zero default is Image, not None.
        /// </summary>
        None
    }
}
