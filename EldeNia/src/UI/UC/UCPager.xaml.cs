/*
 * Pager control holding a 1-based page index and a total row count; setting either redraws the
 * label and the Prev/Next buttons, and the buttons raise PagerIndexChanged after moving the page
 * so the host reloads its rows.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    /// 分页控件: the page shows PageSize rows from page PageIndex (from 1) of TotalCount rows.
    /// </summary>
    public partial class UCPager : UserControl
    {
        private int pageIndex = 1;
        private int totalCount;

        public UCPager()
        {
            InitializeComponent();
            ShowPage();
        }

        /// <summary>
        /// Raised when the user turns the page; the page then reloads its rows.
        /// </summary>
        public event EventHandler PagerIndexChanged;

        /// <summary>
        /// Set this before TotalCount, because changing it doesn't redraw.
        /// </summary>
        public int PageSize { get; set; } = 10;

        public int PageIndex
        {
            get { return pageIndex; }
            // The setter neither clamps the value nor raises PagerIndexChanged.
            set { pageIndex = value; ShowPage(); }
        }

        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; ShowPage(); }
        }

        private int PageCount
        {
            // Ceiling division: 25 rows at size 10 give (25 + 9) / 10 = 3 pages, and 0 rows give
            // 0.
            get { return (totalCount + PageSize - 1) / PageSize; }
        }

        private void ShowPage()
        {
            tbPage.Text = string.Format("第 {0}/{1} 页  共 {2} 条", pageIndex, PageCount, totalCount);
            btnPrev.IsEnabled = pageIndex > 1;
            btnNext.IsEnabled = pageIndex < PageCount;
        }

        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            // This button is disabled on page 1, so it never takes the index below 1.
            PageIndex = pageIndex - 1;
            PagerIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            PageIndex = pageIndex + 1;
            PagerIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
