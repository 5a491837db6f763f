/*
 * Shows ListItem controls in a vertical stack, each built from a ListItemRow, and tracks which
 * items are highlighted. AddRow turns a row into an item and keeps the row beside it, and
 * ClearList drops both together. Next and Previous move a single highlight, and clicking an item
 * makes it the highlight.
 */
namespace Dradefen.MindMap.FileManager
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    public class ListViewerBody : UserControl
    {
        private List<ListItemRow> rows = new List<ListItemRow>();

        public ListViewerBody()
        {
            this.HighlightedItems = new List<ListItem>();
            this.ItemPanel = new StackPanel();
        }

        public List<ListItemRow> Rows
        {
            get { return this.rows; }
            set
            {
                // Setting Rows replaces everything: the list is cleared first, then each given row
                // is added in order.
                this.ClearList();
                foreach (ListItemRow row in value)
                {
                    this.AddRow(row);
                }
            }
        }

        public List<ListItem> HighlightedItems { get; set; }

        public StackPanel ItemPanel
        {
            get { return (StackPanel)this.Content; }
            set { this.Content = value; }
        }

        public void AddRow(ListItemRow row)
        {
            ListItem item = new ListItem();
            item.Background = Brushes.Transparent;
            item.DataContext = row.DataContext;
            item.Key = row.Key;
            item.Tag = "[draggable-movable]";
            item.Cells = row.Cells;
            item.SelectedChanged += row.SelectedChanged;
            item.Checked += row.Checked;
            item.Unchecked += row.Unchecked;
            // The viewer's own click handler is added before the row's handler, so the highlight
            // is already the clicked item when the row's handler runs.
            item.MouseLeftButtonDown += new MouseButtonEventHandler(item_MouseLeftButtonDown);
            if (row.MouseLeftButtonDown != null)
            {
                item.MouseLeftButtonDown += row.MouseLeftButtonDown;
            }

            this.rows.Add(row);
            this.ItemPanel.Children.Add(item);
        }

        public void ClearList()
        {
            // New lists are created instead of clearing the old ones, so lists handed out earlier
            // by Rows or HighlightedItems keep their old contents.
            this.rows = new List<ListItemRow>();
            this.ItemPanel.Children.Clear();
            this.HighlightedItems = new List<ListItem>();
        }

        public void Next()
        {
            this.MoveHighlight(1);
        }

        public void Previous()
        {
            this.MoveHighlight(-1);
        }

        private void MoveHighlight(int step)
        {
            int count = this.ItemPanel.Children.Count;
            if (count == 0)
            {
                return;
            }
            // The start sits just outside the list, so with nothing highlighted Next lands on
            // index 0 and Previous on index count-1.
            int index = step > 0 ? -1 : count;
            if (this.HighlightedItems.Count > 0)
            {
                // The last highlighted item is the anchor; if it has left the panel, IndexOf gives
                // -1 and Next goes to 0.
                index = this.ItemPanel.Children.IndexOf(this.HighlightedItems[this.HighlightedItems.Count - 1]);
            }
            // The target is clamped to the ends, so with 5 items Next from index 4 stays on 4; a
            // child that isn't a ListItem leaves the highlight unchanged.
            ListItem item = this.ItemPanel.Children[Math.Max(0, Math.Min(count - 1, index + step))] as ListItem;
            if (item == null)
            {
                return;
            }
            foreach (ListItem highlighted in this.HighlightedItems)
            {
                highlighted.IsSelect = false;
                highlighted.GoToStateNoHover();
            }
            this.HighlightedItems = new List<ListItem> { item };
            item.IsSelect = true;
            item.GoToStateToUnHover();
            item.BringIntoView();
        }

        private void item_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.HighlightedItems = new List<ListItem> { (ListItem)sender };
        }
    }
}
