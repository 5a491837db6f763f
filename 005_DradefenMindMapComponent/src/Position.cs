using System.Windows;

namespace Dradefen.MindMap.Component
{
    public static class Position
    {
        /// <summary>
        /// Top-left corner of the element in its window, the frame of MouseEventArgs.GetPosition(null).
        /// </summary>
        public static Point GetAbsolutePosition(UIElement element)
        {
            return element.TransformToAncestor(Window.GetWindow(element)).Transform(new Point(0, 0));
        }
    }
}
