/*
 * Handler signature for upload progress reported through UploadProgressChangedEventArgs.
 */
namespace Dradefen.MindMap.FileManager
{
    using System.Net;

    public delegate void ProgressChangedEvent(object sender, UploadProgressChangedEventArgs args);
}
