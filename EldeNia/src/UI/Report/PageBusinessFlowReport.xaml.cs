/*
 * Lists the business flow for a date range, ten bills per page, with optional filtering by number
 * and number type; it can also export the whole result and revert a checked-out bill. A search
 * reads its page number from tbPageIndex, calls GetBillFlowReport, turns each Bill into a ViewBill
 * with amounts rounded to the branch's decimals, and rebinds the grid. The search criteria are
 * stored in fields, so the export repeats the last search rather than reading the current
 * controls. A revert passes through the day check, employee authorization, the member card check
 * when cloud-connected, and confirmation. It then calls the revert service for one bill or a
 * linked group and opens the payment page for the bill.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using EldeNia.UIL.UI.Dialog;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using Quavenor.Common;
using static EldeNia.UIL.UI.UC.ControlHint;
using EldeNia.UIL.UI.UC;
using EldeNia.Custom;

namespace EldeNia.UIL.UI.Report
{
    /// <summary>
    /// PageBusinessFlowReport.xaml 的交互逻辑
    /// </summary>
    public partial class PageBusinessFlowReport : Page
    {
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, Object obj);
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;

        /// <summary>
        /// Raises ChangeMainFrameEvent, or does nothing when no handler is subscribed.
        /// </summary>
        private void ChangeMainConcent(EnumMainPage mainPage, Object obj)
        {
            if (ChangeMainFrameEvent != null)
                ChangeMainFrameEvent(mainPage, obj);
        }

        /// <summary>
        /// Holds the current page as returned by the service, rebuilt on each search.
        /// </summary>
        List<Bill> bills = new List<Bill>();
        /// <summary>
        /// This list is the grid's ItemsSource and is cleared and refilled in place by each search.
        /// </summary>
        List<ViewBill> viewBills = new List<ViewBill>();
        int pageSize = 10;
        int pageIndex;
        int totalPage;
        /// <summary>
        /// These fields keep the criteria of the last successful search for btnSaveAs_Click. Before
        /// any search they keep their starting values.
        /// </summary>
        DateTime _StartTime = DateTime.MinValue;
        DateTime _EndTime = DateTime.MinValue;
        string _Number = string.Empty;
        bool _CanCalcBillingViaEndTime = false;//计算昨日单 应结状态账单
        int _NumberType = 0;

        public PageBusinessFlowReport()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PageBusinessFlowReport_Loaded);
        }

        void PageBusinessFlowReport_Loaded(object sender, RoutedEventArgs e)
        {
            tbPageIndex.Text = pageIndex.ToString();
            tbPageTotal.Text = totalPage.ToString();
            // Shows page 0 of 0 and sets both dates to today; nothing is loaded until Search is
            // clicked.
            dpStartDate.SelectedDate = dpEndDate.SelectedDate = DateTime.Now.Date;
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // SearchBillFlowReport reads the page number from this text box, so a new search
            // always starts at page 1.
            this.tbPageIndex.Text = "1";
            this.SearchBillFlowReport();
        }

        private void ButtonView_Click(object sender, RoutedEventArgs e)
        {
            // Dims the page while the detail dialog is open and restores full opacity afterwards.
            MainGrid.Opacity = 0.6;
            ViewBill key = dgBillFlow.SelectedItem as ViewBill;
            DialogBillDetail dialog = new DialogBillDetail(key);

            if (dialog.ShowDialog() == true)
            {
                // When the detail dialog closes with true and the "Revert" action, the same revert
                // path as the menu item runs for the grid's selected item.
                if (dialog.ButtonAction == "Revert")
                {
                    this.MenuItemReBill_Click(dgBillFlow, null);
                }
            }
            MainGrid.Opacity = 1;
        }

        private void SearchBillFlowReport()
        {
            if (this.dpStartDate.SelectedDate == null)
            {
                this.ShowMessage("请选择开始时间！", true);
                return;
            }
            if (this.dpEndDate.SelectedDate == null)
            {
                this.ShowMessage("请选择结束时间！", false);
                return;
            }
            try
            {
                DateTime startTime = this.dpStartDate.SelectedDate.GetValueOrDefault();
                DateTime endTime = this.dpEndDate.SelectedDate.GetValueOrDefault();
                int selectType = 0;
                if (this.cbNumberType.SelectedItem != null)
                {
                    var cofficeBoxItem = cbNumberType.SelectedItem as ComboBoxItem;
                    string numType = cofficeBoxItem.Content.ToString();
                    // Maps the selected item's text to a value by enum description; with no
                    // selection the type stays 0.
                    selectType = (int)QuavenorEnums.GetValueByEnumDescription(typeof(EnumBusinessFlowSearchType), numType);
                }
                // An empty or unparsable page box parses to 0, which is then treated as page 1.
                int.TryParse(this.tbPageIndex.Text, out pageIndex);
                if (pageIndex==0)
                {
                    pageIndex = 1;
                }
                this._StartTime = startTime;
                this._EndTime = endTime;
                this._Number = this.txtNumber.Text.Trim();
                // This is false when there is no current branch.
                this._CanCalcBillingViaEndTime = PosClient.CurrentBranch != null && PosClient.CurrentBranch.CanCalcBillingViaEndTime;
                this._NumberType = selectType;

                // The service returns one page and reports the page count through totalPage.
                bills = PosClient.PosService.GetBillFlowReport(out totalPage, startTime, endTime, selectType, _Number, pageSize, pageIndex, _CanCalcBillingViaEndTime);
                this.viewBills.Clear();
                bills.ForEach(
                    b => 
                    {
                        ViewBill viewBill = ConvertClass.ToObject<ViewBill>(b);
                        // With a current branch, amounts are rounded to its payment decimals for
                        // display; the export applies the same rounding.
                        if (PosClient.CurrentBranch != null)
                        {
                            viewBill.ShouldPayment = NumberHelper.GetRound(viewBill.ShouldPayment, PosClient.CurrentBranch.DefaultPaymentDecimals);
                            viewBill.Payment = NumberHelper.GetRound(viewBill.Payment, PosClient.CurrentBranch.DefaultPaymentDecimals);
                        }
                        viewBills.Add(viewBill); 
                    });
                if (totalPage == 0)
                {
                    // With no pages the display shows 0 of 0 and both paging buttons are disabled.
                    pageIndex = 0;
                }
                // viewBills is the same list instance every time, so the source is cleared first
                // to make the grid reread it.
                dgBillFlow.ItemsSource = null;
                dgBillFlow.ItemsSource = viewBills;
                ChangeButtonState();
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown, and the grid keeps its previous contents.
                LogHelper.Error("查询营业流水错误@" + ex.Message);
                this.ShowMessage("查询营业流水错误，请重试。", true);
            }
        }

        private void ChangeButtonState()
        {

            tbPageIndex.Text = pageIndex.ToString();
            tbPageTotal.Text = totalPage.ToString();
            // For example, with 5 pages: page 5 enables only Prev, page 1 enables only Next, page
            // 3 enables both; with 0 or 1 page neither is enabled.
            if (totalPage == 1 || totalPage == 0)
            {
                this.btnPrev.IsEnabled = false;
                this.btnNext.IsEnabled = false;
                return;
            }
            if (pageIndex == totalPage)
            {
                this.btnPrev.IsEnabled = true;
                this.btnNext.IsEnabled = false;
                return;
            }
            if (pageIndex == 1)
            {
                this.btnPrev.IsEnabled = false;
                this.btnNext.IsEnabled = true;
                return;
            }
            this.btnNext.IsEnabled = true;
            this.btnPrev.IsEnabled = true;
        }

        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            // The current page and page count are read back from the text boxes, not taken from
            // the fields.
            int.TryParse(tbPageIndex.Text, out pageIndex);
            int.TryParse(tbPageTotal.Text, out totalPage);
            if (pageIndex - 1 <= 0)
            {
                return;
            }

            // The new number is written to tbPageIndex because the search reads the page from
            // there; on page 1, 1 - 1 = 0 returns early.
            pageIndex -= 1;
            tbPageIndex.Text = pageIndex.ToString();
            SearchBillFlowReport();
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            int.TryParse(tbPageIndex.Text, out pageIndex);
            int.TryParse(tbPageTotal.Text, out totalPage);
            // For example, on page 5 of 5, 6 > 5 returns without searching.
            if (pageIndex + 1 > totalPage)
            {
                return;
            }
            pageIndex += 1;
            tbPageIndex.Text = pageIndex.ToString();
            SearchBillFlowReport();
        }

        private void MenuItemReBill_Click(object sender, RoutedEventArgs e)
        {
            // Returns without doing anything unless the selected grid item is a Bill.
            Bill bill = dgBillFlow.SelectedItem as Bill;
            if (bill == null)
            {
                return;
            }
            //日结时间控制
            if (!DateAuth(bill))
                return;
            //获取提交请求用户权限授权密码
            Employee emp = Authorization.GetAuthorizationEmployee(EnumAuthorization.反结账授权);
            if (emp == null)
            {
                return;
            }
            // The authorizing employee is passed on, and the revert proceeds only after the day
            // check and authorization have both succeeded.
            BillReConsume(bill, emp);
        }

        /// <summary>
        /// 反结账操作
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="emp"></param>
        private void BillReConsume(Bill bill, Employee emp)
        {
            // The member card check runs only when connected to the cloud, and isNullCorss is true
            // so bills without a card pass.
            if (PosClient.IsCloudConnected)
            {
                //会员结账操作
                if (!MemberAuth(bill,true))
                    return;
            }
            // ConnectBill holds a comma-separated list of linked bill ids. When it is present,
            // every listed bill is fetched and reverted together.
            bool isLinkTable = !string.IsNullOrWhiteSpace(bill.ConnectBill);
            string tableString = isLinkTable ? bill.ConnectBill : bill.Id.ToString();

            var result = DialogConfirm.DialogConfirmHelper(string.Format("需要执行反结账的账单号有{0}", tableString));
            if (result)
            {
                // Records the current step so a logged exception says where it failed.
                string errorSection = string.Empty;
                try
                {

                    if (isLinkTable)
                    {
                        List<Bill> bills = new List<Bill>();
                        errorSection = "获取连台的账单号";
                        string[] cTables = bill.ConnectBill.Split(',');
                        foreach (string tableId in cTables)
                        {
                            // An id that fails to parse becomes 0 and is still looked up.
                            int.TryParse(tableId, out int bId);
                            errorSection = "根据连台的账单号，获取账单";
                            Bill eBill = PosClient.PosService.GetBillById(bId);
                            bills.Add(eBill);
                        }
                        errorSection = "调用反结账服务";
                        // Both revert services run under the logged-in employee's id and name.
                        bool result2 = PosClient.PosService.BillsRevert(out string message, bills, PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name);
                        if (result2)
                        {
                            ForwardPayment(bill);
                        }
                        else
                        {
                            ShowMessage(message,false);
                        }
                    }
                    else//非连台账务
                    {
                        errorSection = "调用非联台反结账服务";
                        bool result2 = PosClient.PosService.BillRevert(out string message, bill.Id, PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name);
                        if (result2)
                        {
                            ForwardPayment(bill);
                        }
                        else
                        {
                            ShowMessage(message, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("反结账失败。" + errorSection + ex.ToString());
                    this.ShowMessage("反结账错误："+ex.Message, false);
                }
            }
        }

        /// <summary>
        /// The payment page is opened only after a successful revert. It receives the bill as a
        /// ViewBill marked IsPreComplete, and replaces the main frame's content.
        /// </summary>
        private void ForwardPayment(Bill bill)
        {
            try
            {
                var forBill = ConvertClass.ToObject<ViewBill>(bill);
                forBill.IsPreComplete = true;
                var pagePayment = new EldeNia.UIL.UI.Order.PagePayment(forBill);
                // Subscribes the main window's frame handler so the payment page can navigate on
                // from there.
                pagePayment.ChangeMainFrameEvent += App.MainWindow.MainWindow_MainFrame;
                App.MainWindow.MainFrame.Content = pagePayment;


            }
            catch (Exception ex)
            {
                this.ShowMessage("转向结账页面失败。", false);
                LogHelper.Error("反结账成功后，转向结账页面失败。" + ex.ToString());
            }

        }

        /// <summary>
        /// Returns true when the branch does not require a member check. Otherwise the bill's card
        /// must be in the enabled state, and its password must be confirmed if it has one.
        /// </summary>
        private bool MemberAuth(Bill bill, bool isNullCorss=false)
        {
            if (PosClient.CurrentBranch.CanMemberAuth)
            {
                try
                {
                    var card = PosClient.PosService.Member_GetCardByBill(bill.Id);
                    if (card == null)
                    {
                        // A bill with no card returns isNullCorss, and the error is shown only
                        // when that flag is false.
                        if (!isNullCorss)
                        {
                            ShowMessage($"获取账单{bill.Id}会员卡结账信息失败！", false);
                        }
                        return isNullCorss;
                    }
                    // The status is compared with the description text of the enabled enum value,
                    // not with a number.
                    if (!card.Status.Equals(QuavenorEnums.GetDescription(typeof(EnumCardState), (int)EnumCardState.启用)))
                    {
                        ShowMessage($"会员卡 {card.CardNumber}\n状态 {card.Status}，不可操作！");
                        return false;
                    }
                    if (!string.IsNullOrWhiteSpace(card.Password))
                    {
                        // The password dialog is owned by the main window, and any result other
                        // than true cancels the operation.
                        var dialogMemberCardPassword = new EldeNia.UIL.UI.Dialog.DialogMemberCardPassword(card) { Owner = Application.Current.MainWindow };
                        var result = dialogMemberCardPassword.ShowDialog() == true;
                        if (!result)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Service errors are shown and count as a failed check.
                    ShowMessage(ex.Message, false);
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 权限————时间权限控制(仅允许操作当天的反结账)
        /// </summary>
        /// <returns></returns>
        private bool DateAuth(Bill bill)
        {
            // The day check runs only when the branch sets CanDayReverse. It then needs the cloud
            // connection and the group's current time.
            if (PosClient.CurrentBranch.CanDayReverse)
            {
                if (!PosClient.IsCloudConnected)
                {
                    DialogMessage.DialogMessageHelper("反结账时间控制", "云服务连接失败，请重试!");
                    return false;
                }
                DateTime date = PosClient.PosService.GetGroupDateTime();
                // DateTime.MinValue from the service is treated as a failed time lookup.
                if (date.Equals(DateTime.MinValue))
                {
                    DialogMessage.DialogMessageHelper("反结账时间控制", "获取集团当前时间错误，请重试!");
                    return false;
                }
                // Only the calendar dates are compared, so a bill started just before midnight
                // yesterday is rejected today.
                if (DateTime.Compare(bill.StartTime.Date, date.Date) != 0)
                {
                    DialogMessage.DialogMessageHelper("权限", "集团管控，\n仅允许反结账当天的账单!");
                    return false;
                }

            }
            return true;
        }

        #region 键盘工具方法
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen == false)
            {
                // When the keyboard is closed, this opens the full on-screen keyboard under
                // txtNumber with no offset; when it is open, the call closes it.
                KeyboardUtils.StartKeyboardHelper(this.txtNumber, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, false, false, 0, 00, false);
            }
            else
            {
                KeyboardUtils.EndKeyboradHelper();
            }
        }
        #endregion 键盘工具方法
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            this.KeyboradTool();
        }

        void OnMessageTrigger(String message)
        {
            this.HintCenter.Title = message;

            Storyboard sb = this.FindResource("Story4Hint") as Storyboard;
            if (sb != null)
            {
                sb.Begin(this);
            }
        }


        private DelegateMessageTrigger messageTrigger;

        private void ShowMessage(String message, bool isWarring = false)
        {
            // Ordinary messages use this background color, and warnings use the second one.
            var col = System.Windows.Media.Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
                col = System.Windows.Media.Color.FromArgb(255, 226, 78, 48);

            HintCenter.Background = new SolidColorBrush(col);

            messageTrigger = OnMessageTrigger;
            messageTrigger.Invoke(message);

        }

        private void btnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            List<ViewBill> lst = new List<ViewBill>();
            //调用服务端，加载所有内容，并导出
            List<Bill> bills = PosClient.PosService.GetBillFlowReport(out int total, _StartTime, _EndTime, _NumberType, _Number, 99999, 1, _CanCalcBillingViaEndTime);
            bills.ForEach(
                    b =>
                    {
                        ViewBill viewBill = ConvertClass.ToObject<ViewBill>(b);
                        // Applies the same rounding as the grid, so the exported amounts match the
                        // screen.
                        if (PosClient.CurrentBranch != null)
                        {
                            viewBill.ShouldPayment = NumberHelper.GetRound(viewBill.ShouldPayment, PosClient.CurrentBranch.DefaultPaymentDecimals);
                            viewBill.Payment = NumberHelper.GetRound(viewBill.Payment, PosClient.CurrentBranch.DefaultPaymentDecimals);
                        }
                        lst.Add(viewBill);
                    });
            // In a custom format, "/" is the current culture's date separator, so the range text
            // can vary by locale.
            var date =  string.Format("{0:yyyy/MM/dd} - {1:yyyy/MM/dd}",_StartTime,_EndTime);
            ExcelBuilder builder = new ExcelBuilder();
            // The template path is relative, so it is resolved against the process's current
            // directory.
            if (!builder.LoadTemplate(@"ExcelTemplate\营业流水.xls"))
            {
                this.ShowMessage(builder.Message);
                return;
            }
            // The date range is passed to the sheet together with the rows.
            if (!builder.AddSheet("Sheet1", new Ref<string>(date), lst, false))
            {
                this.ShowMessage(builder.Message);
                return;
            }

            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.Filter = "ExceL|*.xls";

            // Show save file dialog box
            var result = dialog.ShowDialog();

            // Process save file dialog box results

            if (result == true)
            {
                if (builder.Save(dialog.FileName))
                {
                    this.ShowMessage("成功导出");
                }
                else
                {
                    this.ShowMessage(builder.Message);
                }

            }
        }


    }
}
