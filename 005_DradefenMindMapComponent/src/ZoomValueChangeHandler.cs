/*
 * Zoom-change handlers receive their data as StatusBarEventArgs.
 */
namespace Dradefen.MindMap.Component
{
    public delegate void ZoomValueChangeHandler(object sender, StatusBarEventArgs e);
}
