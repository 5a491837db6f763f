/*
 * An Image that raises ButtonClick, with the mouse event data, on every left-button release over
 * it, after the base handling.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dradefen.MindMap.Component
{
    public class ImgButton : Image
    {
        public event EventHandler ButtonClick;

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (ButtonClick != null)
            {
                ButtonClick(this, e);
            }
        }
    }
}
