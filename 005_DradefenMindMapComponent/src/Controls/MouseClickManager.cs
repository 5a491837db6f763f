/*
 * Turns clicks into double clicks by timing alone: HandleClick compares each click with the last
 * remembered time.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dradefen.MindMap.Controls
{
    /// <summary>
    /// Turns two clicks handed to HandleClick within the timeout into one DoubleClick.
    /// </summary>
    public class MouseClickManager
    {
        private readonly int timeout;
        /// <summary>
        /// MinValue puts the first click far outside any timeout, so it can never count as the
        /// second click of a pair.
        /// </summary>
        private DateTime lastClickTime = DateTime.MinValue;

        public event MouseButtonEventHandler DoubleClick;

        public MouseClickManager(Control control, int timeout)
        {
            this.timeout = timeout;
        }

        public void HandleClick(object sender, MouseButtonEventArgs e)
        {
            DateTime now = DateTime.Now;
            // For example, with a timeout of 300, clicks at 0 and 250 ms fire DoubleClick; a gap
            // of exactly 300 ms also counts.
            if ((now - lastClickTime).TotalMilliseconds <= timeout)
            {
                // Reset so that a third quick click starts a new pair instead of firing
                // DoubleClick again.
                lastClickTime = DateTime.MinValue;
                if (DoubleClick != null)
                {
                    DoubleClick(sender, e);
                }
            }
            else
            {
                lastClickTime = now;
            }
        }
    }
}
