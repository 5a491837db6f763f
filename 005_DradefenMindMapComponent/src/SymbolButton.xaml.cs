/*
 * Wraps a button and a text element from its XAML. It re-raises the button's click as ButtonClick
 * and exposes the shown symbol and the button's size.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// Interaction logic for SymbolButton.xaml
    /// </summary>
    public partial class SymbolButton : UserControl
    {
        public event EventHandler ButtonClick;

        public SymbolButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers receive this control as sender rather than the inner button. With no
        /// subscribers, the click is dropped.
        /// </summary>
        private void buttonRoot_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonClick != null)
            {
                ButtonClick(this, e);
            }
        }

        public String Symbol
        {
            get { return this.symbolText.Text; }
            set 
            {
                // A null symbol is ignored, so the previous text stays.
                if (value != null)
                {
                    this.symbolText.Text = value;
                }
            }
        }

        /// <summary>
        /// This and Width hide the inherited members and size only the inner button. A base-class
        /// reference sizes the control itself instead.
        /// </summary>
        public double Height
        {
            get { return this.rootButton.Height; }
            set { this.rootButton.Height = value; }
        }

        public double Width
        {
            get { return this.rootButton.Width; }
            set { this.rootButton.Width = value; }
        }
    }
}
