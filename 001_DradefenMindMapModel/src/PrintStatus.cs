namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// The enum denotes different print status
    /// </summary>
    public enum PrintStatus
    {
        /// <summary>
        /// Sign of print stoping.
        /// </summary>
        Stop = 0,

        /// <summary>
        /// Sign of printing now.
        /// </summary>
        Printing,

        /// <summary>
        /// Sign of print being canceling.
        /// </summary>
        Canceling
    }
}
