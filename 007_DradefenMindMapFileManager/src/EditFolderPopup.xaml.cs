/*
 * Folder-name dialog: FolderName reads and writes the text box directly, and each button sets
 * DialogResult before hiding the window, so a caller shows it with ShowDialog and reads FolderName
 * once the result is true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Dradefen.MindMap.FileManager
{
    public partial class EditFolderPopup : Window
    {
        public EditFolderPopup()
        {
            InitializeComponent();
        }

        public string FolderName {
            get { return this.txtFolderName.Text; }
            set { this.txtFolderName.Text = value; }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a modal window ends ShowDialog and returns this value to the
            // caller.
            DialogResult = true;
            Hide();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Hide();
        }
    }
}
