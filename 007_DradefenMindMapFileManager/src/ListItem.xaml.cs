/*
 * A list row control that builds its grid from ListItemCell descriptions and passes selection and
 * checkbox changes on to subscribers. Assigning Cells runs RefreshListItem. That method removes
 * the generated children but keeps Rectangle children. It then rebuilds one column per cell plus a
 * filler column, and puts an Image, CheckBox or TextBlock in each cell column. IsSelect raises
 * SelectedChanged only when the row goes from unselected to selected. The row's own CheckBox
 * events are re-raised as Checked and Unchecked, carrying the row's DataContext. Mouse events and
 * the public GoToState methods switch between the Hover, NoHover and UnHover visual states.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Collections.Generic;
using Dradefen.MindMap.Component;

namespace Dradefen.MindMap.FileManager
{
    /// <summary>
    /// Shared signature of SelectedChanged, Checked and Unchecked; the args carry the row's
    /// DataContext value.
    /// </summary>
    public delegate void ListItemSelectedChangedHandler(object sender, ListItemSelectedEventArgs e);
    /// <summary>
    /// 下载、上传列表
    /// </summary>
    public partial class ListItem : UserControl
    {
        #region 事件

        /// <summary>
        /// 选中状态改变时触发
        /// </summary>
        public event ListItemSelectedChangedHandler SelectedChanged; // 外部不能直接调用 event

        /// <summary>
        /// 复选框被选中时触发
        /// </summary>
        public event ListItemSelectedChangedHandler Checked; // 外部不能直接调用 event

        /// <summary>
        /// 复选框被取消选中时触发
        /// </summary>
        public event ListItemSelectedChangedHandler Unchecked; // 外部不能直接调用 event
        #endregion

        #region 字段

        /// <summary>
        /// 获取或设置单元格集合
        /// </summary>
        private List<ListItemCell> cells = null;

        /// <summary>
        /// 记录当前的选中状态
        /// </summary>
        private bool isSelected = false;
        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public ListItem()
        {
            InitializeComponent();
            // RefreshListItem reads IsShadowType, so it must be set to true before Cells is
            // assigned for the two-column layout to apply.
            IsShadowType = false;
        }
        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置单元格集合
        /// </summary>
        public List<ListItemCell> Cells
        {
            get
            {
                // Lazily creates the list, so RefreshListItem can rely on Cells, and after it the
                // cells field, being non-null.
                if (this.cells == null)
                {
                    this.cells = new List<ListItemCell>();
                }
                return this.cells;
            }
            set
            {
                this.cells = value;
                // Only assignment rebuilds the row; adding to the list returned by the getter
                // changes nothing on screen until RefreshListItem is called.
                this.RefreshListItem();
            }
        }

        /// <summary>
        /// Get the CheckBox control from content of this item.
        /// </summary>
        public CheckBox CheckBoxItem { get; set; }

        /// <summary>
        /// When true, only the first two cells are laid out.
        /// </summary>
        public bool IsShadowType { get; set; }


        /// <summary>
        /// 获取或设置选中状态,由未选中变为选中时触发 SelectedChanged
        /// </summary>
        public bool IsSelect
        {
            get { return isSelected; }
            set
            {
                // The event fires only for a false-to-true change: setting true twice fires once,
                // and setting false never fires.
                if (SelectedChanged != null)
                {
                    if (value && !isSelected )
                    {
                        SelectedChanged(this, new ListItemSelectedEventArgs(this.DataContext));
                    }
                }
                // The new state is stored whether or not anyone is subscribed.
                this.isSelected = value;
            }
        }

        /// <summary>
        /// Get or set the data context of this list item.
        /// </summary>
        public object DataContext { get; set; }

        public long Key { get; set; }
        #endregion

        #region 方法
        /// <summary>
        /// 获取指定下标在该列表项里的列宽,出错时返回为0.
        /// </summary>
        /// <param name="index">从左到右的下标位置</param>
        /// <returns></returns>
        public double GetColumnWidth(int index)
        {
            // ActualWidth stays 0 until the grid has been laid out, and an out-of-range index also
            // yields 0.
            if (index >= 0 && index < this.LayoutRoot.ColumnDefinitions.Count)
            {
               return this.LayoutRoot.ColumnDefinitions[index].ActualWidth;
            }
            return 0;
        }

        /// <summary>
        /// 设置指定下标的单元格在该列表项里的列宽.
        /// </summary>
        /// <param name="index">从左到右的下标位置</param>
        /// <param name="width">宽度</param>
        public void SetColumnWidth(int index, double width)
        {
            if (index >= 0 && index < this.LayoutRoot.ColumnDefinitions.Count)
            {
                // Negative widths are clamped, so SetColumnWidth(1, -5) sets column 1 to 0 pixels;
                // out-of-range indexes are ignored.
                this.LayoutRoot.ColumnDefinitions[index].Width = new GridLength(Math.Max(0, width));
            }
        }


        /// <summary>
        /// 重新布局整个ListItem.
        /// </summary>
        public void RefreshListItem()
        {
            //重排外部的宽度
            double width = 0;
            int i = 0;
            // With no cells, the existing children and columns are left untouched, and only the
            // highlight span below changes.
            if (this.Cells.Count > 0)
            {
                // Walks backwards so that RemoveAt does not shift children not yet visited;
                // Rectangle children survive with their old Grid.Column.
                for (var row = this.LayoutRoot.Children.Count; row > 0; row--)
                {
                    if(this.LayoutRoot.Children[row-1] as Rectangle == null)
                    this.LayoutRoot.Children.RemoveAt(row - 1);
                }
                this.LayoutRoot.ColumnDefinitions.Clear();
                foreach (ListItemCell cell in this.Cells)
                {
                    // In shadow mode only cells 0 and 1 get columns and controls, and the loop
                    // stops at the third.
                    if (IsShadowType && i >= 2) //Only set width and image on this item.
                        break;
                    ColumnDefinition col = new ColumnDefinition();
                    col.Width = new GridLength(cell.ColumnWidth);
                    // The running total sizes the filler column after the loop.
                    width = width + cell.ColumnWidth; //We need reset  the last column again
                    this.LayoutRoot.ColumnDefinitions.Add(col);

                    switch (cell.DataType)
                    {
                        case "Image":
                            //------------  新建一个Image控件
                            Image showImage = new Image();
                            showImage.Name = cell.ColumnName;
                            showImage.Margin = new Thickness(2);
                            showImage.VerticalAlignment = VerticalAlignment.Center;
                            showImage.HorizontalAlignment = HorizontalAlignment.Left;
                            showImage.Stretch = System.Windows.Media.Stretch.None;

                            this.LayoutRoot.Children.Add(showImage);
                            // ColumnData is turned into an image address by
                            // Utility.GetImageSourceUrlFromImageFolder, and the Uri accepts either
                            // a relative or an absolute result.
                            showImage.Source = new BitmapImage(new Uri(Utility.GetImageSourceUrlFromImageFolder(cell.ColumnData), UriKind.RelativeOrAbsolute));
                            // Count - 1 is the index of the column just added for this cell.
                            showImage.SetValue(Grid.ColumnProperty, this.LayoutRoot.ColumnDefinitions.Count - 1);
                            break;
                        case "CheckBox":
                            CheckBox showCheckBox = new CheckBox();
                            // If several cells are CheckBoxes, CheckBoxItem ends up holding the
                            // last one created.
                            this.CheckBoxItem = showCheckBox;
                            showCheckBox.Name = cell.ColumnName;
                            showCheckBox.Margin = new Thickness(2);
                            showCheckBox.VerticalAlignment = VerticalAlignment.Center;
                            showCheckBox.HorizontalAlignment = HorizontalAlignment.Left;
                            this.LayoutRoot.Children.Add(showCheckBox);
                            // The handlers are attached to each new CheckBox, so every rebuild
                            // wires the replacement controls again.
                            showCheckBox.Checked += new RoutedEventHandler(checkbox_Checked);
                            showCheckBox.Unchecked += new RoutedEventHandler(checkbox_Unchecked);
                            showCheckBox.SetValue(Grid.ColumnProperty, this.LayoutRoot.ColumnDefinitions.Count - 1);
                            break;
                        case "Text":
                            TextBlock showTextBox = new TextBlock();
                            showTextBox.TextWrapping = TextWrapping.Wrap;
                            showTextBox.Name = cell.ColumnName;
                            showTextBox.Text = cell.ColumnData;
                            showTextBox.HorizontalAlignment = HorizontalAlignment.Left;
                            showTextBox.FontSize = 12;
                            showTextBox.Margin = new Thickness(2);
                            showTextBox.MinHeight = 16;

                            this.LayoutRoot.Children.Add(showTextBox);
                            showTextBox.SetValue(Grid.ColumnProperty, this.LayoutRoot.ColumnDefinitions.Count - 1);
                            break;
                        // An unknown DataType still gets an empty column of its width and still
                        // counts toward i.
                        default:
                            break;
                    }
                    i++;
                 }

                //Fill the extra space between last column and right
                  ColumnDefinition lastcol = new ColumnDefinition();
                  // The filler pads the row to 1200 pixels with a 10-pixel minimum, e.g. widths
                  // 300 + 500 give 400, while a total of 1250 gives 10.
                  lastcol.Width = new GridLength(Math.Max(10,1200 - width));
                  this.LayoutRoot.ColumnDefinitions.Add(lastcol);

                  // An empty TextBlock occupies the filler column.
                  TextBlock shadow = new TextBlock();
                  shadow.Name = "txtBlank";
                  shadow.HorizontalAlignment = HorizontalAlignment.Left;
                  shadow.FontSize = 12;
                  shadow.Margin = new Thickness(2);
                  this.LayoutRoot.Children.Add(shadow);
                  shadow.SetValue(Grid.ColumnProperty, this.LayoutRoot.ColumnDefinitions.Count - 1);
                
            }
            if (IsShadowType)
            {
                // In shadow mode the highlight covers only the first two columns.
                highlight.SetValue(Grid.ColumnSpanProperty, 2);
                return;
            }
            // Covers every cell column plus the filler; e.g. 3 cells give a span of 4. With no
            // cells, the span becomes 1.
            highlight.SetValue(Grid.ColumnSpanProperty, cells.Count + 1);
        }
        #endregion

        #region 事件
        /// <summary>
        /// Re-raises the inner CheckBox change as the row's own event, with the row's DataContext
        /// rather than the CheckBox's.
        /// </summary>
        void checkbox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (Unchecked != null)
            {
                Unchecked(this, new ListItemSelectedEventArgs(this.DataContext));
            }
        }

        void checkbox_Checked(object sender, RoutedEventArgs e)
        {
            if (Checked != null)
            {
                Checked(this, new ListItemSelectedEventArgs(this.DataContext));
            }
        }

        private void UserControl_MouseEnter(object sender, MouseEventArgs e)
        {
            VisualStateManager.GoToState(this, "Hover", true);
        }

        /// <summary>
        /// Leaving the row restores NoHover for an unselected row and UnHover for a selected one,
        /// so the two states mark whether selection stays visible.
        /// </summary>
        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!IsSelect)
            {
                VisualStateManager.GoToState(this, "NoHover", true);
            }
            if (IsSelect)
            {
                VisualStateManager.GoToState(this, "UnHover", true);
            }

        }

        /// <summary>
        /// These let a parent set the visual state without a mouse event, for example when it
        /// changes selection.
        /// </summary>
        public void GoToStateHover()
        {
            VisualStateManager.GoToState(this, "Hover", true);
        }

        public void GoToStateNoHover()
        {
            VisualStateManager.GoToState(this, "NoHover", true);
        }
        public void GoToStateToUnHover() {
            VisualStateManager.GoToState(this, "UnHover", true);
        }
        #endregion
    }

    /// <summary>
    /// Event args for the row events; the value passed in is the row's DataContext at the moment of
    /// raising.
    /// </summary>
    public class ListItemSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Get or set the bound column data of a clicked list item.
        /// </summary>
        public Object DataContext { get; set; }

        public ListItemSelectedEventArgs(object context)
        {
            DataContext = context;
        }
    }

    /// <summary>
    /// Describes one column: DataType picks the control ("Image", "CheckBox" or "Text"), ColumnName
    /// becomes the control's Name, ColumnData is the text or image reference, and ColumnWidth is
    /// the pixel width.
    /// </summary>
    public class ListItemCell
    {
        public string DataType { get; set; }
        public string ColumnName { get; set; }
        public string ColumnData { get; set; }
        public double ColumnWidth { get; set; }

        public ListItemCell(string datatype, string name, string data, double width)
        {
            this.DataType = datatype;
            this.ColumnName = name;
            this.ColumnData = data;
            this.ColumnWidth = width;
        }
    }

}
