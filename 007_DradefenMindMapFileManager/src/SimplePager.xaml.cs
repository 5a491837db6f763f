/*
 * Pager with Previous and Next buttons that keeps the current page within 1 to TotalPageNumber and
 * enables each button only when a move in that direction is possible. A click first moves the
 * page, then raises PreviousPageClicked or NextPageClicked, so handlers read the updated
 * CurrentPageNumber.
 */
namespace Dradefen.MindMap.FileManager
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public partial class SimplePager : UserControl
    {
        /// <summary>
        /// Starts on the first page; the setter never stores a value below 1.
        /// </summary>
        private int currentPageNumber = 1;
        /// <summary>
        /// Until a total is assigned, the page count is int.MaxValue, so the upper clamp in
        /// CurrentPageNumber has no effect.
        /// </summary>
        private int totalPageNumber = int.MaxValue;

        public SimplePager()
        {
            this.InitializeComponent();
        }

        public int TotalPageNumber
        {
            get { return totalPageNumber; }
            // Setting the total goes back to the first page. Previous is always disabled,
            // and Next is enabled only when there is more than one page.
            set
            {
                totalPageNumber = value;
                currentPageNumber = 1;
                if (value <= 1)
                {
                    btnPrevious.IsEnabled = false;
                    btnNext.IsEnabled = false;
                }
                else
                {
                    btnPrevious.IsEnabled = false;
                    btnNext.IsEnabled = true;
                }
            }
        }

        public int CurrentPageNumber
        {
            get { return currentPageNumber; }
            set
            {
                // Out-of-range values are clamped: with 5 pages, 0 becomes 1 and 7 becomes 5; with
                // a total of 0 or less the page becomes 1.
                if (value < 1)
                {
                    value = 1;
                }
                if (value > TotalPageNumber)
                {
                    value = Math.Max(1, TotalPageNumber);
                }
                this.currentPageNumber = value;

                // Button states follow the clamped page: the first page disables Previous (and
                // Next too when there is at most one page), the last page disables Next, and any
                // middle page enables both.
                if (value == 1)
                {
                    if (this.TotalPageNumber <= 1)
                    {
                        btnPrevious.IsEnabled = false;
                        btnNext.IsEnabled = false;
                    }
                    else
                    {
                        btnPrevious.IsEnabled = false;
                        btnNext.IsEnabled = true;
                    }
                }
                else if (value == this.TotalPageNumber)
                {
                    btnPrevious.IsEnabled = true;
                    btnNext.IsEnabled = false;
                }
                else
                {
                    btnPrevious.IsEnabled = true;
                    btnNext.IsEnabled = true;
                }
            }
        }

        public event EventHandler PreviousPageClicked;

        public event EventHandler NextPageClicked;

        private void btnPrevious_Click(object sender, RoutedEventArgs e)
        {
            // The setter clamps the result, so moving back from page 1 stays on page 1.
            this.CurrentPageNumber = this.CurrentPageNumber - 1;

            if (PreviousPageClicked != null)
            {
                PreviousPageClicked(this, new RoutedEventArgs());
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentPageNumber = this.CurrentPageNumber + 1;

            if (NextPageClicked != null)
            {
                NextPageClicked(this, new RoutedEventArgs());
            }
        }
    }
}
