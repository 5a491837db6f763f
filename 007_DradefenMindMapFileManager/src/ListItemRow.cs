/*
 * Holds the description of one list row before it is shown: its cells, the object it stands for, a
 * numeric key, and the handlers for clicks, selection and check changes. ListViewerBody.AddRow
 * copies these onto a new ListItem.
 */
namespace Dradefen.MindMap.FileManager
{
    using System.Collections.Generic;
    using System.Windows.Input;

    public class ListItemRow
    {
        public ListItemRow(List<ListItemCell> cells, MouseButtonEventHandler mouseLeftButtonDown, ListItemSelectedChangedHandler selectedChanged, object dataContext, long key)
        {
            this.Cells = cells;
            this.MouseLeftButtonDown = mouseLeftButtonDown;
            this.SelectedChanged = selectedChanged;
            this.DataContext = dataContext;
            this.Key = key;
        }

        public List<ListItemCell> Cells { get; set; }

        public MouseButtonEventHandler MouseLeftButtonDown { get; set; }

        public ListItemSelectedChangedHandler SelectedChanged { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays null unless assigned afterwards.
        /// </summary>
        public ListItemSelectedChangedHandler Checked { get; set; }

        public ListItemSelectedChangedHandler Unchecked { get; set; }

        public object DataContext { get; set; }

        public long Key { get; set; }
    }
}
