namespace Dradefen.MindMap.FileManager
{
    /// <summary>
    /// Describes one header column. ListViewer sizes its grid column from ColumnWidth and
    /// ColumnMinWidth.
    /// </summary>
    public class ListItemColumn
    {
        /// <summary>
        /// Gets or sets the name of this column.
        /// </summary>
        /// <value>The name of this column.</value>
        public string ColumnName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the title of this column.
        /// </summary>
        /// <value>The title of this column.</value>
        public string ColumnTitle
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the width of this column.
        /// </summary>
        /// <value>The width of this column.</value>
        public double ColumnWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the min width of this column.
        /// </summary>
        /// <value>The min width of this column.</value>
        public double ColumnMinWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of this column. Currently supportted ColumnTypes: TextBlock, CheckBox
        /// </summary>
        /// <value>The type of this column.</value>
        public string ColumnType
        {
            get;
            set;
        }


        public ListItemColumn(string name, string title, double width,double minwidth)
        {
            this.ColumnName = name;
            this.ColumnMinWidth = minwidth;
            this.ColumnWidth = width;
            this.ColumnTitle = title;
            // Every column starts as a TextBlock header. To get a "check all" box, set ColumnType
            // to "CheckBox" before the list is assigned to ListViewer.Columns.
            this.ColumnType = "TextBlock";

        }
    }
}
