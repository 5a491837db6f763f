/*
 * None, plus the four edges and four corners, for resizing.
 */
namespace Dradefen.MindMap.Component
{
    public enum ResizeDirection
    {
        None,
        North,
        East,
        South,
        West,
        NorthEast,
        NorthWest,
        SouthEast,
        SouthWest
    }
}
