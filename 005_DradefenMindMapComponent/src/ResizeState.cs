/*
 * An enum with no named members; only its default, zero, exists.
 */
namespace Dradefen.MindMap.Component
{
    public enum ResizeState
    {
    }
}
