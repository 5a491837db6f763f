/*
 * The picture formats an export can produce: PNG and JPEG.
 */
namespace Dradefen.MindMap.Component
{
    public enum ExportPictureType
    {
        PNG,
        JPEG
    }
}
