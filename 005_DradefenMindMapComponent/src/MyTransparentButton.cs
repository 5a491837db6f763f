/*
 * A borderless button with a transparent background that raises ButtonClick after the normal click
 * handling.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Dradefen.MindMap.Component
{
    public class MyTransparentButton : Button
    {
        public event EventHandler ButtonClick;

        public MyTransparentButton()
        {
            // A transparent brush, unlike a null one, still takes mouse hits over the whole area.
            Background = Brushes.Transparent;
            BorderThickness = new Thickness(0);
        }

        /// <summary>
        /// Reads Content only when it is a string; any other content reads as null.
        /// </summary>
        public string Text
        {
            get { return Content as string; }
            set { Content = value; }
        }

        protected override void OnClick()
        {
            base.OnClick();
            if (ButtonClick != null)
            {
                ButtonClick(this, EventArgs.Empty);
            }
        }
    }
}
