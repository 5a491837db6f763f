namespace Dradefen.MindMap.Model
{
    /// <summary> 
    /// Hyperlink type
    /// </summary>
    public enum HyperlinkType
    {
        /// <summary>
        /// Http link type.
        /// </summary>
        Http = 0,

        /// <summary>
        /// Https link type.
        /// </summary>
        Https = 1,

        /// <summary>
        /// Mail to link type.
        /// </summary>
        MailTo = 2,

        /// <summary>
        /// Topic link type.
        /// </summary>
        Topic = 3,

        /// <summary>
        /// Map link type.
        /// </summary>
        Map = 4,

        /// <summary>
        /// Attch link type.
        /// </summary>
        Attachment = 5
    }
}
