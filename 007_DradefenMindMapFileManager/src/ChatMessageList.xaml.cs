/*
 * Wraps a ListViewer as a three-column chat or history log, turning ChatMessageDetail objects into
 * rows of user, message and time. By default it uses a compact chat layout whose message column
 * stretches with the control. Setting IsMessageList to false swaps in a wider history layout with
 * fixed widths and full dates. SetData and AddRow only mark that a scroll is needed, and the next
 * LayoutUpdated scrolls to the bottom once the new rows have been measured.
 */
namespace Dradefen.MindMap.FileManager
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using Component;

    public partial class ChatMessageList : UserControl
    {
        private bool isMessageList = true;

        /// <summary>
        /// Set when rows are added and cleared by the first LayoutUpdated afterwards, so the scroll
        /// happens once per change.
        /// </summary>
        private bool isNeedScroll = false;

        public ChatMessageList()
        {
            InitializeComponent();

            List<ListItemColumn> columns = new List<ListItemColumn>();
            columns.Add(new ListItemColumn("user", Utility.GetResource("ChatMsgList_User"), 80, 80));
            columns.Add(new ListItemColumn("message", Utility.GetResource("ChatMsgList_Msg"), 100, 100));
            columns.Add(new ListItemColumn("time", Utility.GetResource("ChatMsgList_Time"), 55, 55));

            // ColumnSizable has to be false before Columns is assigned, because ListViewer decides
            // whether to add splitters while it builds the header.
            this.chatMessageList.ColumnSizable = false;
            this.chatMessageList.Columns = columns;

            this.LayoutUpdated += new System.EventHandler(ChatMessageList_LayoutUpdated);
            this.SizeChanged += new SizeChangedEventHandler(ChatMessageList_SizeChanged);
        }

        public bool IsMessageList
        {
            get
            {
                return isMessageList;
            }
            set
            {
                isMessageList = value;

                // Only assigning false changes the columns; assigning true just stores the flag.
                if (!value)
                {
                    List<ListItemColumn> columns = new List<ListItemColumn>();
                    columns.Add(new ListItemColumn("user", Utility.GetResource("ChatMsgList_User"), 80, 80));
                    columns.Add(new ListItemColumn("message", Utility.GetResource("HistoryWin_Log_Title"), 370, 370));
                    columns.Add(new ListItemColumn("time", Utility.GetResource("ChatMsgList_Time"), 110, 110));

                    this.chatMessageList.ColumnSizable = false;
                    this.chatMessageList.Columns = columns;
                }
            }
        }

        private void ChatMessageList_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (IsMessageList)
            {
                // Gives the message column whatever width the other two leave: at 300 wide, 300 -
                // 80 - 55 = 165. The configured widths of columns 0 and 2 are used, not their
                // rendered widths, and a result of zero or less is ignored by SetColumnWidth.
                this.SetColumnWidth(1, e.NewSize.Width - this.chatMessageList.Columns[0].ColumnWidth - this.chatMessageList.Columns[2].ColumnWidth);
            }
        }

        private void ChatMessageList_LayoutUpdated(object sender, System.EventArgs e)
        {
            if (isNeedScroll)
            {
                // Scrolling past the list's full height puts the view at its end, showing the
                // newest row.
                this.chatScrollViewer.ScrollToVerticalOffset(this.chatMessageList.ActualHeight + 100);
                isNeedScroll = false;
            }
        }

        private ListItemRow GetListItemRow(ChatMessageDetail item)
        {
            List<ListItemCell> cells = new List<ListItemCell>();
            // Cell widths come from the header's rendered widths, which are 0 before the header
            // has been laid out.
            cells.Add(new ListItemCell("Text", "user", item.LoginName, this.chatMessageList.GetTitleWidth(0)));
            cells.Add(new ListItemCell("Text", "message", item.Message, this.chatMessageList.GetTitleWidth(1)));

            // Chat rows show only the hours and minutes of the stored time; history rows convert
            // to local time first and put the short date in front.
            if (IsMessageList)
            {
                cells.Add(new ListItemCell("Text", "time", item.Time.ToString("HH:mm"), this.chatMessageList.GetTitleWidth(2)));
            }
            else
            {
                cells.Add(new ListItemCell("Text", "time", item.Time.ToLocalTime().ToShortDateString() + " " + item.Time.ToLocalTime().ToString("HH:mm"), this.chatMessageList.GetTitleWidth(2)));
            }

            // The message itself becomes the row's data and its ID the row key.
            return new ListItemRow(cells, null, null, item, item.ID);
        }

        public void SetData(List<ChatMessageDetail> list)
        {
            List<ListItemRow> rows = new List<ListItemRow>();

            foreach (ChatMessageDetail item in list)
            {
                rows.Add(this.GetListItemRow(item));
            }

            // Replaces all rows at once; ListViewer also clears its checked items here.
            this.chatMessageList.Rows = rows;
            this.isNeedScroll = true;
        }

        public void ClearData()
        {
            this.chatMessageList.ClearList();
        }

        public List<ListItemRow> Rows
        {
            get
            {
                return this.chatMessageList.Rows;
            }
        }

        public void AddRow(ChatMessageDetail item)
        {
            this.AddRow(item, "");
        }

        public void AddRow(ChatMessageDetail item,string toolTip)
        {
            ListItemRow row = this.GetListItemRow(item);
            this.chatMessageList.AddRow(row);

            this.isNeedScroll = true;
        }

        public void SetColumnWidth(int index, double width)
        {
            if (width <= 0)
            {
                return;
            }
            this.chatMessageList.SetColumnWidth(index, width);
        }
    }
}
