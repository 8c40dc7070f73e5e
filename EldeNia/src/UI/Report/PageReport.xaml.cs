/*
 * Hosts the report screen. Checkable tabs switch a frame between a day, week or month business
 * report, a flow report and a sale report. Only the business tab shows the search panel. There,
 * the report-type combo and the start date fix the end date, and Search checks the range before it
 * loads a new PageBusinessDayReport carrying the type and the dates as yyyy-MM-dd strings. Escape
 * or Back raises ChangeMainFrameEvent to return to Home, and messages show through an animated
 * coloured hint.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using EldeNia.UIL.Custom;
using PosClient=EldeNia.PosClient;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Dialog;
using Quavenor.Contracts;
using Quavenor;
using EldeNia.UIL.UI.UC;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.Report
{
    /// <summary>
    /// PageReport.xaml 的交互逻辑
    /// </summary>
    public partial class PageReport : Page
    {
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);
        /// <summary>
        /// The host subscribes to this to swap the main frame. Raising it with Home and null leaves
        /// the report page.
        /// </summary>
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;

        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            if (this.ChangeMainFrameEvent != null)
            {
                this.ChangeMainFrameEvent(mainPage, obj);
            }
        }

        /// <summary>
        /// The last report built by Search. Each search replaces it, and choosing another tab does
        /// not clear it, so Save As acts on the most recent business report.
        /// </summary>
        PageBusinessDayReport businessPage;

        PageBusinessFlowReport businessFlowPage;

        PageBusinessSaleReport businessSaleReport;

        string coc = "";
        Card currentCard;

        /// <summary>
        /// Stays false until Page_Loaded runs, so report-type changes raised before loading are
        /// ignored.
        /// </summary>
        bool isFirst;
        ControlHint.DelegateMessageTrigger messageTrigger;

        public PageReport()
        {
            InitializeComponent();
        }


        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // PreviewKeyDown sees Escape before focused child controls handle it. Focusable lets
            // the tab handlers call this.Focus().
            this.PreviewKeyDown += new KeyEventHandler(Window_KeyDown);
            this.Focusable = true;

            isFirst = true;
            // Both pickers start at today.
            dpStartDate.SelectedDate = DateTime.Now;
            dpEndDate.SelectedDate = DateTime.Now;
           
            // Checking the business tab should open the page with the search panel and the default
            // frame page.
            BusinessReport.IsChecked = true;
        }


        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                ChangeMainConcent(EnumMainPage.Home, null);
            }
        }



        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }


        private void cboReportType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (isFirst)
            {
                DateTime dt = Convert.ToDateTime(dpStartDate.SelectedDate);
                if (cboReportType.SelectedIndex == 0)
                {

                    if (dpEndDate != null)
                    {
                        // A day report uses only the start date, so the end picker is hidden.
                        dpEndDate.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                else
                {
                    if (dpEndDate != null)
                    {
                        // For week and month the end date is derived from the start date and
                        // locked, so the user can't edit it.
                        dpEndDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                        dpEndDate.Visibility = System.Windows.Visibility.Visible;
                        dpEndDate.IsEnabled = false;
                    }

                    if (cboReportType.SelectedIndex == 1)
                    { // 周报表
                        // A week spans seven days: the start date plus six.
                        DateTime dt1 = dt.AddDays(6);
                        dpEndDate.Text = dt1.ToString("yyyy/MM/dd");
                    }

                    //月报表
                    else if (cboReportType.SelectedIndex == 2)
                    {
                        // For a start on the 15th, dayFirst is -14, which gives the 1st. Adding
                        // one month and taking away one day then gives the month's last day, for
                        // example the 29th in a leap February.
                        int dayFirst = -1 * dt.Day + 1;
                        DateTime firstDayOfMonth = dt.AddDays(dayFirst);
                        DateTime firstDayOfMonthTmp = firstDayOfMonth.AddMonths(1);
                        DateTime lastDayOfMonth = firstDayOfMonthTmp.AddDays(-1);
                        dpStartDate.Text = firstDayOfMonth.ToString("yyyy/MM/dd");
                        dpEndDate.Text = lastDayOfMonth.ToString("yyyy/MM/dd"); ;
                    }
                }
            }
        }

        private void dpStartDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateDt();
        }

        /// <summary>
        /// Recomputes the end date when the start changes. It matches the combo text, not its
        /// index, so both must stay in step with the XAML items. Start text that is empty or can't
        /// be parsed leaves the end date as it is.
        /// </summary>
        private void UpdateDt() {
            DateTime dt;
            if (!DateTime.TryParse(dpStartDate.Text, out dt))
            {
                return;
            }
                // 周结报表
                if (cboReportType.Text.Equals("周报表"))
            {
                DateTime dt1 = dt.AddDays(6);
                dpEndDate.Text = dt1.ToString("yyyy/MM/dd");
            }
            //月结报表
            else if (cboReportType.Text.Equals("月报表"))
            {
                int dayFirst = -1 * dt.Day + 1;
                DateTime firstDayOfMonth = dt.AddDays(dayFirst);
                DateTime firstDayOfMonthTmp = firstDayOfMonth.AddMonths(1);
                DateTime lastDayOfMonth = firstDayOfMonthTmp.AddDays(-1);
                // The start is moved to the month's first day. A repeat pass from that date yields
                // the same two dates, so re-entry changes nothing.
                dpStartDate.Text = firstDayOfMonth.ToString("yyyy/MM/dd");
                dpEndDate.Text = lastDayOfMonth.ToString("yyyy/MM/dd"); ;
            }
        }


        public void btnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            if (businessPage != null)
            {
                // Save As is passed to the business report page and does nothing until Search has
                // built one.
                businessPage.btnSaveAs_Click(sender, e);
            }
        }
        void Search()
        {
            if (isValid())
            {
                // Chosen by combo text, so these labels must match the XAML items. The report type
                // and the dates go to the new page before navigation.
                switch (cboReportType.Text)
                {
                    case "日报表":
                        if (BusinessReportFrame != null)
                        {
                            businessPage = new PageBusinessDayReport();
                            businessPage.reportType = "日";
                            coc = "日";
                            // A day report uses the start date as both ends.
                            businessPage.endDate=businessPage.startDate= Convert.ToDateTime(dpStartDate.SelectedDate).ToString("yyyy-MM-dd");
                            BusinessReportFrame.Navigate(businessPage);
                        }
                        return;
                    case "周报表":
                        if (BusinessReportFrame != null)
                        {
                            businessPage = new PageBusinessDayReport();
                            businessPage.reportType = "周";
                            coc = "周";
                            businessPage.startDate = Convert.ToDateTime(dpStartDate.SelectedDate).ToString("yyyy-MM-dd");
                            // Week and month take the end picker's selected date, which was set
                            // from the start date.
                            businessPage.endDate = Convert.ToDateTime(dpEndDate.SelectedDate).ToString("yyyy-MM-dd");
                            BusinessReportFrame.Navigate(businessPage);
                        }
                        return;
                    case "月报表":
                        if (BusinessReportFrame != null)
                        {
                            businessPage = new PageBusinessDayReport();
                            businessPage.reportType = "月";
                            coc = "月";
                            businessPage.startDate = Convert.ToDateTime(dpStartDate.SelectedDate).ToString("yyyy-MM-dd");
                            businessPage.endDate = Convert.ToDateTime(dpEndDate.SelectedDate).ToString("yyyy-MM-dd");
                            BusinessReportFrame.Navigate(businessPage);
                        }
                        return;
                    default:break;
                }
                // Any other combo text shows the default page instead of a report.
                if (BusinessReportFrame != null)
                {
                    FrameDefaultPage defaultPage = new FrameDefaultPage();
                    BusinessReportFrame.Navigate(defaultPage);
                }
            }
        }

        private bool isValid()
        {
            // Day reports skip the range check because they use only the start date.
            if (!cboReportType.Text.Equals("日报表"))
            {
                try
                {
                    // Compares the pickers' text, so an empty or unparsable date throws and is
                    // reported by the catch below.
                    if (Convert.ToDateTime(dpStartDate.Text) > Convert.ToDateTime(dpEndDate.Text))
                    {
                        this.ShowMessage("结束时间早于开始时间！请检查一下！", true);
                        return false;
                    }
                    return true;
                }
                catch (Exception)
                {
                    this.ShowMessage("请确定已选择好了时间！", true);
                    return false;
                }

            }
            return true;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            ChangeMainConcent(EnumMainPage.Home, null);
        }

        private void MemberReport_Checked(object sender, RoutedEventArgs e)
        { 
        }

        /// <summary>
        /// The sale and flow tabs hide the search panel and use a smaller top margin. Each check
        /// builds a new page.
        /// </summary>
        private void BusinessSaleReport_Checked(object sender, RoutedEventArgs e)
        {
            businessSaleReport = new PageBusinessSaleReport();
            BusinessReportFrame.Navigate(businessSaleReport);

            PanelBusinessReportSearch.Visibility = System.Windows.Visibility.Collapsed;
            GridFrame.Margin = new Thickness(3, 5, 3, 10);
            this.Focus();
        }

        private void BusinessFlowReport_Checked(object sender, RoutedEventArgs e)
        {
            businessFlowPage = new PageBusinessFlowReport();
            BusinessReportFrame.Navigate(businessFlowPage);
            PanelBusinessReportSearch.Visibility = Visibility.Collapsed;
            GridFrame.Margin = new Thickness(3, 5, 3, 10);
            this.Focus();
        }

        private void BusinessReport_Checked(object sender, RoutedEventArgs e)
        {
            // The business tab shows the search panel with a 63 top margin and resets the frame to
            // the default page until Search runs.
            PanelBusinessReportSearch.Visibility = Visibility.Visible;
            FrameDefaultPage defaultPage = new FrameDefaultPage();
            BusinessReportFrame.Navigate(defaultPage);
            GridFrame.Margin = new Thickness(5, 63, 5, 10);
            this.Focus();
        }

        void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            var story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            // Same scheme as the dialog hint: green for information, red when isWarring is true.
            var color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new System.Windows.Media.SolidColorBrush(color);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }
    }
}
