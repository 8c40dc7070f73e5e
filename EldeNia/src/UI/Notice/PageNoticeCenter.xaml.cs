/*
 * Page that lists notices for a chosen date range, read state and source, one page at a time
 * through the pager. The grid is bound once to an ObservableCollection, which SearchDataList
 * clears and refills from the cloud service. Viewing a notice marks it read on the service before
 * the detail dialog opens. Printing sends the notice's print strings to the counter printer
 * configured for this computer's IP. Hints are shown through a storyboard whose background shows
 * whether the message is a warning or information.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Common;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Notice
{
    /// <summary>
    /// PageNoticeCenter.xaml 的交互逻辑
    /// </summary>
    public partial class PageNoticeCenter : Page
    {
        /// <summary>
        /// The grid's ItemsSource, bound once on load; queries refill it in place instead of
        /// replacing it.
        /// </summary>
        private readonly ObservableCollection<Quavenor.Contracts.ViewEntry.Notice> noticeCollection = new ObservableCollection<Quavenor.Contracts.ViewEntry.Notice>();
        private List<string> printList;
        private ControlHint.DelegateMessageTrigger messageTrigger;

        public PageNoticeCenter()
        {
            InitializeComponent();
            Loaded += PageEvaluate_Loaded;
        }

        //切换为当前页面
        void PageEvaluate_Loaded(object sender, RoutedEventArgs e)
        {
            // By default the range runs from one month ago to today.
            dpStartDate.SelectedDate = DateTime.Now.AddMonths(-1);
            dpEndDate.SelectedDate = DateTime.Now;
            BDComBoxSource();
            BindState();
            dgList.ItemsSource = noticeCollection;
            SearchDataList();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // A new search always starts at the first page.
            pager.PageIndex = 1;
            SearchDataList();
        }

        /// <summary>
        ///     读取数据并且绑定
        /// </summary>
        private void SearchDataList()
        {
            int dataCount = 0;
            bool? queryBool = null;
            if (noticeCollection != null)
            {
                noticeCollection.Clear();
            }

            // State filter values map as follows: 0 queries with null (no filter), 1 with true and
            // 2 with false.
            if (Convert.ToInt32(cbState.SelectedValue) == 1)
            {
                queryBool = true;
            }
            if (Convert.ToInt32(cbState.SelectedValue) == 2)
            {
                queryBool = false;
            }

            // A page index of 0 is the marker for a previous empty result; it is reset to 1 before
            // the query.
            if(pager.PageIndex==0){
                pager.PageIndex = 1;
            }
            // The start date is pinned to 00:00:00 and the end date to 23:59:59, so both whole
            // days are included. The source filter value -1 means all sources.
            IList<Quavenor.Contracts.ViewEntry.Notice> list = PosClient.PosService.Cloud_GetNoticeListByPage(out dataCount,queryBool,Convert.ToDateTime((dpStartDate.SelectedDate.GetValueOrDefault().ToString("yyyy-MM-dd 00:00:00"))), Convert.ToDateTime((dpEndDate.SelectedDate.GetValueOrDefault().ToString("yyyy-MM-dd 23:59:59"))), pager.PageIndex, pager.PageSize, (int)cbFrom.SelectedValue);
            if (list != null&&list.Count>0)
            {
                foreach (Quavenor.Contracts.ViewEntry.Notice b in list)
                {
                    noticeCollection.Add(b);
                }
            }
            else
            {
                // An empty result sets the page index to 0 and shows a warning hint.
                pager.PageIndex = 0;
                ShowInfoMessage("暂无通知！", true);
            }
            pager.TotalCount = dataCount;
        }

        private void ButtonView_Click(object sender, RoutedEventArgs e)
        {
            Quavenor.Contracts.ViewEntry.Notice notice = dgList.SelectedItem as Quavenor.Contracts.ViewEntry.Notice;
            if (notice == null)
            {
                return;
            }
            // The local item is marked read as well as the server record, so the grid row matches
            // without a new query.
            notice.IsRead = true;
            PosClient.PosService.Cloud_UpdateNoticeRead(notice.NoticeId);
            DialogNoticeDetail dialogNoticeDetail = new DialogNoticeDetail(notice, false)
            {
                Owner = Application.Current.MainWindow
            };
            dialogNoticeDetail.ShowDialog();
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            Quavenor.Contracts.ViewEntry.Notice notice = dgList.SelectedItem as Quavenor.Contracts.ViewEntry.Notice;
            if (notice == null)
            {
                return;
            }
            string clientIp = HostHelper.GetComputerIp();
            // The printer name is looked up by the counter print setting and this machine's IP;
            // the same IP is passed again when printing.
            string printName = PosClient.PosService.Printer_GetTransferPrintSetting("PrintSettingCounter", clientIp);
            string printStr = "";
            printList = PosClient.PosService.GetNoticePrintString(notice);

            if (printList != null && printList.Count>0)
            {
                foreach (string print in printList)
                {
                    // The print strings are joined in order with no separator.
                    printStr += print;
                }
                PosClient.PosService.Printer_PrintTranfer(printName, printStr, clientIp);
            }
            ShowInfoMessage("已成功发送至打印机！", false);
        }

        /// <summary>
        ///     绑定来源
        /// </summary>
        private void BDComBoxSource()
        {
            //绑定隶属
            IList<object> sourceList = new List<object>();
            sourceList.Add(new { Value = -1, Text = "全部" });
            sourceList.Add(new { Value = 0, Text = "示例公司" });
            sourceList.Add(new { Value = 1, Text = "集团总部" });
            cbFrom.ItemsSource = sourceList;
            cbFrom.DisplayMemberPath = "Text";
            cbFrom.SelectedValuePath = "Value";
            cbFrom.SelectedIndex = 0;
        }

        /// <summary>
        ///     绑定是否已读
        /// </summary>
        private void BindState()
        {
            IList<object> sourceList = new List<object>();
            sourceList.Add(new { Value = 0, Text = "全部" });
            sourceList.Add(new { Value = 1, Text = "未读" });
            sourceList.Add(new { Value = 2, Text = "已读" });
            cbState.ItemsSource = sourceList;
            cbState.DisplayMemberPath = "Text";
            cbState.SelectedValuePath = "Value";
            // The state filter defaults to index 1, the value mapped to true in SearchDataList.
            cbState.SelectedIndex = 1;
        }

        /// <summary>
        /// Each page change re-queries with the pager's current index and size.
        /// </summary>
        private void pager_PagerIndexChanged(object sender, EventArgs e)
        {
            SearchDataList();
        }

        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var sb = FindResource("Story4Hint") as Storyboard;
            if (sb != null) sb.Begin(this);
        }

        /// <summary>
        /// Uses one background colour by default and a different one when isWarring is true, then
        /// plays the hint storyboard with the message.
        /// </summary>
        private void ShowInfoMessage(string message, bool isWarring = false)
        {
            var messageColor = System.Windows.Media.Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                messageColor = System.Windows.Media.Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new System.Windows.Media.SolidColorBrush(messageColor);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }
    }
}
