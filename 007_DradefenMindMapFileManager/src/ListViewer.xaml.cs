/*
 * List control made of a header grid and a listBody that holds the rows. It builds header cells
 * from ListItemColumn definitions, passes rows through to listBody, and tracks which row data
 * items are checked. Assigning Columns rebuilds the header, so ColumnSizable must be set first to
 * decide whether splitters are added. Rows assigned or added here get this control's check
 * callbacks, which keep CheckedItems and an optional header check box in step. When a text header
 * changes size, every row's column widths are copied from the header's rendered widths so the
 * cells stay aligned.
 */
namespace Dradefen.MindMap.FileManager
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;

    public partial class ListViewer : UserControl
    {
        /// <summary>
        /// Null until Columns is read or assigned; the getter creates an empty list on demand.
        /// </summary>
        private List<ListItemColumn> columns = null;

        /// <summary>
        /// Data items of checked rows, in the order they were checked; cleared whenever the rows
        /// are replaced or the list is cleared.
        /// </summary>
        private List<object> checkedItems = new List<object>();

        /// <summary>
        /// Header check box of the most recent CheckBox column, or null when there is none; the
        /// check callbacks skip it when null.
        /// </summary>
        private CheckBox listViewerTitleCheckBox;

        public ListViewer()
        {
            this.InitializeComponent();
            this.ColumnSizable = true;
        }

        public void Next()
        {
            listBody.Next();
        }

        public void Previous()
        {
            listBody.Previous();
        }

        public bool ColumnSizable { get; set; }

        public List<ListItemColumn> Columns
        {
            get
            {
                if (columns == null)
                {
                    columns = new List<ListItemColumn>();
                }
                return columns;
            }
            set
            {
                this.columns = value;

                // An empty list is stored but leaves the existing header as it was.
                if (columns.Count > 0)
                {
                    this.gridTitle.Children.Clear();

                    this.gridTitle.ColumnDefinitions.Clear();

                    int colIndex = 0;
                    foreach (ListItemColumn col in columns)
                    {
                        // Each column gets its own grid column, and its header element is placed
                        // in the column just added (Count - 1).
                        ColumnDefinition definition = new ColumnDefinition();
                        definition.Width = new GridLength(col.ColumnWidth);
                        definition.MinWidth = col.ColumnMinWidth;
                        this.gridTitle.ColumnDefinitions.Add(definition);

                        // Only the type names TextBlock and CheckBox produce a header element; any
                        // other type leaves its grid column empty.
                        if (col.ColumnType == "TextBlock")
                        {
                            TextBlock txtColumn = new TextBlock();
                            txtColumn.Name = col.ColumnName;
                            txtColumn.Text = col.ColumnTitle;
                            txtColumn.FontSize = 12;
                            txtColumn.FontWeight = FontWeights.Bold;
                            txtColumn.Margin = new Thickness(2);
                            txtColumn.SizeChanged += new SizeChangedEventHandler(Title_SizeChanged);
                            this.gridTitle.Children.Add(txtColumn);
                            txtColumn.SetValue(Grid.ColumnProperty, gridTitle.ColumnDefinitions.Count - 1);
                        }
                        else if (col.ColumnType == "CheckBox")
                        {
                            CheckBox txtColumn = new CheckBox();
                            // Kept so the row check callbacks can update it; a later CheckBox
                            // column replaces it.
                            this.listViewerTitleCheckBox = txtColumn;

                            listViewerTitleCheckBox.Checked += new RoutedEventHandler(listViewerTitleCheckBox_Checked);
                            listViewerTitleCheckBox.Unchecked += new RoutedEventHandler(listViewerTitleCheckBox_Unchecked);

                            txtColumn.Name = col.ColumnName;
                            txtColumn.Content = col.ColumnTitle;
                            txtColumn.FontSize = 12;
                            txtColumn.FontWeight = FontWeights.Bold;
                            txtColumn.Margin = new Thickness(2);
                            txtColumn.SizeChanged += new SizeChangedEventHandler(Title_SizeChanged);
                            this.gridTitle.Children.Add(txtColumn);
                            txtColumn.SetValue(Grid.ColumnProperty, gridTitle.ColumnDefinitions.Count - 1);
                        }
                        colIndex++;

                        if (ColumnSizable)
                        {
                            // The splitter shares its title's column and sits at that column's
                            // right edge, so dragging it resizes that column.
                            GridSplitter gridsplitter = new GridSplitter();
                            gridsplitter.Width = 2;
                            gridsplitter.HorizontalAlignment = HorizontalAlignment.Right;
                            gridsplitter.Background = new SolidColorBrush(Colors.Transparent);
                            gridsplitter.IsTabStop = false;
                            this.gridTitle.Children.Add(gridsplitter);
                            gridsplitter.SetValue(Grid.ColumnProperty, gridTitle.ColumnDefinitions.Count - 1);
                        }
                    }
                }
            }
        }

        public void SetColumnWidth(int index, double width)
        {
            // Out-of-range indexes are ignored and negative widths become 0, so a width of -5 sets
            // the column to 0.
            if (index < 0)
            {
                return;
            }
            if (index >= gridTitle.ColumnDefinitions.Count)
            {
                return;
            }
            gridTitle.ColumnDefinitions[index].Width = new GridLength(Math.Max(0, width));
        }

        public List<ListItemRow> Rows
        {
            get
            {
                return listBody.Rows;
            }
            set
            {
                // Every row is wired to this control's check handlers before listBody receives it,
                // and old checked items are dropped because they belonged to the previous rows.
                foreach (ListItemRow row in value)
                {
                    row.Checked = listViewer_Checked;
                    row.Unchecked = listViewer_UnChecked;
                }

                this.checkedItems.Clear();
                listBody.Rows = value;
            }
        }

        public void AddRow(ListItemRow item)
        {
            // Same wiring as the Rows setter, but the existing checked items are kept.
            item.Checked = listViewer_Checked;
            item.Unchecked = listViewer_UnChecked;
            listBody.AddRow(item);
        }

        public void ClearList()
        {
            this.checkedItems.Clear();
            this.listBody.ClearList();
        }

        public List<ListItem> HighlightedItems
        {
            get
            {
                return this.listBody.HighlightedItems;
            }
            set
            {
                this.listBody.HighlightedItems = value;
            }
        }

        public List<object> CheckedItems
        {
            get { return checkedItems; }
            set { this.checkedItems = value; }
        }

        /// <summary>
        /// Sum of the rendered widths of all header columns, which is 0 before the header is laid
        /// out.
        /// </summary>
        public double TitleWidth
        {
            get
            {
                double width = 0;
                for (int i = 0; i < gridTitle.ColumnDefinitions.Count; i++)
                {
                    width += gridTitle.ColumnDefinitions[i].ActualWidth;
                }
                return width;
            }
        }

        public StackPanel ItemPanel
        {
            get { return this.listBody.ItemPanel; }
            set { this.listBody.ItemPanel = value; }
        }

        /// <summary>
        /// Rendered width of one header column, or 0 for an index out of range or before layout.
        /// </summary>
        public double GetTitleWidth(int index)
        {
            if (index >= 0 && index < gridTitle.ColumnDefinitions.Count)
            {
                return gridTitle.ColumnDefinitions[index].ActualWidth;
            }
            return 0;
        }

        /// <summary>
        /// Linear search by title text, returning the first match or -1; duplicate titles all
        /// resolve to the first such column.
        /// </summary>
        private int GetIndexOfColumnByTitle(string title)
        {
            for (int i = 0; i < this.Columns.Count; i++)
            {
                if (this.Columns[i].ColumnTitle == title)
                {
                    return i;
                }
            }
            return -1;
        }

        public void listViewer_Checked(object sender, ListItemSelectedEventArgs e)
        {
            this.CheckedItems.Add(e.DataContext);

            // The header box is ticked only once every row is checked: with 4 rows, the fourth
            // check makes the counts equal.
            if (checkedItems.Count == this.Rows.Count && listViewerTitleCheckBox != null)
            {
                listViewerTitleCheckBox.IsChecked = true;
            }
        }

        public void listViewer_UnChecked(object sender, ListItemSelectedEventArgs e)
        {
            this.CheckedItems.Remove(e.DataContext);

            // The header box is cleared only when no row is left checked, not on the first
            // uncheck.
            if (checkedItems.Count < 1 && listViewerTitleCheckBox != null)
            {
                listViewerTitleCheckBox.IsChecked = false;
            }
        }

        /// <summary>
        /// Unticking the header unticks the check box of each ListItem in the panel; the Checked
        /// handler below does the reverse.
        /// </summary>
        private void listViewerTitleCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (UIElement item in this.listBody.ItemPanel.Children)
            {
                ListItem listItem = item as ListItem;
                if (listItem != null)
                {
                    listItem.CheckBoxItem.IsChecked = false;
                }
            }
        }

        private void listViewerTitleCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            foreach (UIElement item in this.listBody.ItemPanel.Children)
            {
                ListItem listItem = item as ListItem;
                if (listItem != null)
                {
                    listItem.CheckBoxItem.IsChecked = true;
                }
            }
        }

        private void Title_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            TextBlock textBlock=sender as TextBlock;
            
            // Only TextBlock headers are handled; a CheckBox header's size change returns here.
            if(textBlock==null)return;
            int colIndexOfTitle = GetIndexOfColumnByTitle(textBlock.Text);
            // A title not found among the columns stops the update.
            if (colIndexOfTitle < 0) return;
            foreach (UIElement item in this.listBody.ItemPanel.Children)
            {
                ListItem listItem = item as ListItem;
                if (listItem != null)
                {
                    // All columns are copied, not just the one whose title changed, so each row
                    // matches the whole header.
                    for (int i = 0; i < this.gridTitle.ColumnDefinitions.Count; i++)
                    {
                        listItem.SetColumnWidth(i, gridTitle.ColumnDefinitions[i].ActualWidth);
                    }
                }
            }
        }
    }
}
