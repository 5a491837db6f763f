/*
 * Message dialog whose only action is OK, which sets DialogResult to true and hides the window, so
 * ShowDialog returns true to its caller.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Dradefen.MindMap.FileManager
{
    public partial class InformationPopup : Window
    {
        public InformationPopup()
        {
            InitializeComponent();
        }


        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Hide();
        }

    }
}
