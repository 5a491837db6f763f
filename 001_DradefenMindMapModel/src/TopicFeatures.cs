namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// The enum denotes different topic feature
    /// </summary>
    public enum TopicFeatures
    {
        /// <summary>
        /// Topic feature contains the task infomation.
        /// </summary>
        TaskInfo = 0,

        /// <summary>
        /// Topic feature contains the multimedia type.
        /// </summary>
        Multimedia,

        /// <summary>
        /// Topic feature contains the hyperlink type.
        /// </summary>
        Hyperlink,

        /// <summary>
        /// Topic feature contains the notes type.
        /// </summary>
        Notes,

        /// <summary>
        /// Topic feature indicates if the topic has spell check or not.
        /// </summary>
        SpellCheck,

        /// <summary>
        /// Topic features indicates the active state of the topic
        /// </summary>
        Chat
    }
}
