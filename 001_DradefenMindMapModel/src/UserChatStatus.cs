namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// The enum denotes different user chat status
    /// </summary>
    public enum UserChatStatus
    {
        /// <summary>
        /// When connect mmwcfservice failed,the user chat status is disconnected
        /// </summary>
        Disconnected = 0,

        /// <summary>
        /// When starting connect mmwcfservice, the user chat status is connecting
        /// </summary>
        Connecting,

        /// <summary>
        /// When connect mmwcfservice successfully, the user chat status is connected
        /// </summary>
        Connected,

        /// <summary>
        /// When connecting mmwcfservice failed, the user chat status is faulted
        /// </summary>
        Faulted
    }
}
