/*
 * Dialog that lists files left in an editing state, with name and last-modified columns, and lets
 * the user pick one to reopen or delete entries. Selecting a row stores its MapOID in
 * SelectedMapOID. OK or a double-click requires that selection, sets DialogResult to true and
 * hides the window, so the caller reads the choice afterwards. Delete and Delete All call the
 * user-option service for each affected map and then reassign Files, which rebuilds the rows from
 * the remaining entries.
 */
namespace Dradefen.MindMap.FileManager
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Component;
    using Controls;

    public partial class DisasterRecoverWindow : Window
    {
        /// <summary>
        /// Backs Files; the rows on screen are rebuilt only when Files is assigned, not when this
        /// list is changed in place.
        /// </summary>
        private List<EditingFileInfo> files = new List<EditingFileInfo>();

        private MouseClickManager doubleClickManager;

        public DisasterRecoverWindow()
        {
            this.InitializeComponent();


            this.IsNeedToReadMapInfo = false;

            List<ListItemColumn> columns = new List<ListItemColumn>();
            columns.Add(new ListItemColumn("txtFileName", Utility.GetResource("FileExplorer_H_FileName"), 260, 20));
            columns.Add(new ListItemColumn("txtLastModified", Utility.GetResource("FileExplorer_H_Lastmod"), 120, 20));

            this.recoverFileList.Columns = columns;
            this.recoverFileList.MouseLeftButtonDown += new MouseButtonEventHandler(recoverFileList_MouseLeftButtonDown);

            this.doubleClickManager = new MouseClickManager(this.chatScrollViewer, 500);// now applicable to all its child 
            this.doubleClickManager.DoubleClick += new MouseButtonEventHandler(doubleClickManager_DoubleClick);
        }

        public bool IsNeedToReadMapInfo { get; set; }

        public List<EditingFileInfo> Files
        {
            get
            {
                return this.files;
            }

            // Rebuilds every row from the given list, so reassigning the same list refreshes the
            // view after in-place edits.
            set
            {
                this.files = value;

                List<ListItemRow> rows = new List<ListItemRow>();

                foreach (EditingFileInfo item in this.files)
                {
                    rows.Add(this.GetListItemRow(item));
                }

                this.recoverFileList.Rows = rows;
            }
        }

        public string SelectedMapOID { get; set; }

        private ListItemRow GetListItemRow(EditingFileInfo item)
        {
            List<ListItemCell> cells = new List<ListItemCell>();
            cells.Add(new ListItemCell("Text", "FileName", item.FileName, this.recoverFileList.GetTitleWidth(0)));
            cells.Add(new ListItemCell("Text", "LastModified", item.LastModifiedTime.ToString("yyyy-MM-dd HH:mm"), this.recoverFileList.GetTitleWidth(1)));
            // Each row reports clicks and selection changes to this window, keeps the file as its
            // data and is keyed by FileID.
            return new ListItemRow(cells, objFrameworkElement_MouseLeftButtonDown, objFrameworkElement_ItemSelectedChanged, item, item.FileID);
        }

        public void objFrameworkElement_ItemSelectedChanged(object sender, ListItemSelectedEventArgs e)
        {
            // Only a change carrying an EditingFileInfo updates the selection; null or other data
            // leaves the previous MapOID in place.
            if (e.DataContext != null)
            {
                EditingFileInfo selectedItem = e.DataContext as EditingFileInfo;

                if (selectedItem != null)
                {
                    this.SelectedMapOID = selectedItem.MapOID;
                }
            }
        }

        public void objFrameworkElement_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ListItem clickItem = (ListItem)sender;
            // Highlighting is handled here only for items whose Tag contains the draggable marker:
            // every item in the panel is deselected and reset to its no-hover state, then the
            // clicked one is selected, so at most one stays selected.
            if (clickItem.Tag.ToString().Contains("[draggable-movable]"))
            {
                foreach (ListItem child in this.recoverFileList.ItemPanel.Children)
                {
                    child.IsSelect = false;
                    child.GoToStateNoHover();
                }

                clickItem.IsSelect = true;
                clickItem.GoToStateToUnHover();
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Without a selected map the dialog stays open and shows a notice instead.
            if (string.IsNullOrEmpty(this.SelectedMapOID))
            {
                MessageBoxUtility.Show(Utility.GetResource("MessageBox_Information"), Utility.GetResource("FileExplorer_NoFileSel"), Buttons.OK);
                return;
            }

            this.DialogResult = true;
            this.Hide();
        }

        private void recoverFileList_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.doubleClickManager.HandleClick(sender, e);
        }

        /// <summary>
        /// Double-clicking behaves like OK, including the same no-selection check.
        /// </summary>
        private void doubleClickManager_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (string.IsNullOrEmpty(this.SelectedMapOID))
            {
                MessageBoxUtility.Show(Utility.GetResource("MessageBox_Information"), Utility.GetResource("FileExplorer_NoFileSel"), Buttons.OK);
                return;
            }

            this.DialogResult = true;
            this.Hide();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Hide();
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.SelectedMapOID))
            {
                MessageBoxUtility.Show(Utility.GetResource("MessageBox_Information"), Utility.GetResource("FileExplorer_NoFileSel"), Buttons.OK);
                return;
            }

            // The service delete and the local removal below both go by MapOID, so every entry
            // sharing that map is dropped from the list.
            Utility.UserOption.DeleteEditingFile(this.SelectedMapOID, Utility.WebPageParameters.webPageUserID, Utility.WebPageParameters.webPageUserName);

            // Walking backwards keeps the remaining indexes valid while entries are removed.
            for (int i = this.files.Count - 1; i >= 0; i--)
            {
                EditingFileInfo tmpFile = this.files[i];
                if (tmpFile.MapOID == this.SelectedMapOID)
                {
                    this.files.Remove(tmpFile);
                }
            }

            // Reassigning the same list rebuilds the rows; the selection is then cleared because
            // its map is gone.
            this.Files = this.files;
            this.SelectedMapOID = null;
        }

        private void DeleteAllButton_Click(object sender, RoutedEventArgs e)
        {
            // Deletes each listed map in turn, then replaces the list with an empty one, leaving
            // no rows and no selection.
            foreach (EditingFileInfo item in this.Files)
            {
                Utility.UserOption.DeleteEditingFile(item.MapOID, Utility.WebPageParameters.webPageUserID, Utility.WebPageParameters.webPageUserName);
            }

            this.Files = new List<EditingFileInfo>();
            this.SelectedMapOID = null;
        }
    }
}
