namespace Dradefen.MindMap.FileManager
{
    /// <summary>
    /// This is the handler signature for upload progress notifications, taking the sender and the
    /// progress args.
    /// </summary>
    public delegate void ProgressChangedEvent(object sender, UploadProgressChangedEventArgs args);
}
