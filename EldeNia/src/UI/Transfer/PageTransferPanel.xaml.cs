/*
 * Shows a cashier's takings for a handover period and lets the user confirm the handover, print it
 * and review reminders. Three constructors set the mode: the parameterless one is the live current
 * shift, the others review a saved record or one reminder slice; on Loaded, LoadTransferSetting
 * fixes the period and fetches totals from PosClient.PosService, then LoadData writes them into
 * the text blocks. In live mode the reminder check is queued on the dispatcher and runs the static
 * TransferRemind, which cuts the time since the last handover into ranges using
 * PosClient.BusinessHoursList and keeps those the service reports bills for. The period, cashier
 * and mode flags are fields shared by loading, confirming and printing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Transfer
{
    public partial class PageTransferPanel : Page
    {
        private DateTime startDate;
        /// <summary>
        /// Starts true but TransferPrint overwrites it, and later reloads reuse the new value: a
        /// high print for employee Id 0 sets it to false.
        /// </summary>
        private bool isOnlyCurrent = true;
        private DateTime endDate;
        /// <summary>
        /// Taken from the current branch; false when no branch is set.
        /// </summary>
        private bool canCalcBillingViaEndTime;
        private int cashierId;
        private string cashierName;
        private ViewTransfer currentViewTransfer;
        /// <summary>
        /// Set only by the review constructors; the close button that uses it is shown only in
        /// those modes.
        /// </summary>
        private readonly Window currentWindow;
        private readonly bool isReViewTransferRecord;
        private readonly bool isReViewTransferRemind;
        private List<string> printList;
        /// <summary>
        /// Set only in live mode to the start of the open shift; it anchors the reminder
        /// calculation and seeds the reminder and high-print dialogs.
        /// </summary>
        private DateTime lasterTransferDate;
        private List<ViewTransferRemind> transferRemindList = new List<ViewTransferRemind>();
        /// <summary>
        /// Raised only after a confirmed handover in reminder-review mode, carrying that slice's
        /// end time.
        /// </summary>
        public event DelegateTransfed onDelegateTransfed;
        private delegate void DelegateTransfer();
        public delegate void DelegateTransfed(DateTime lastTransferDate);

        public PageTransferPanel()
        {
            InitializeComponent();
            // The review constructors chain to this one, so their fields are set before Loaded
            // fires and LoadTransferSetting reads them.
            Loaded += PageTransferPanel_Loaded;
        }

        void PageTransferPanel_Loaded(object sender, RoutedEventArgs e)
        {
            LoadTransferSetting();
            LoadData();
        }

        public PageTransferPanel(ViewTransfer vf, Window window) : this()
        {
            // Only the record's times, cashier id and name are used; its totals are re-fetched on
            // load.
            isReViewTransferRecord = true;
            currentViewTransfer = vf;
            currentWindow = window;
        }

        public PageTransferPanel(ViewTransferRemind vtf, Window window)
            : this()
        {
            // Only the slice's times are copied; the cashier comes from the logged-in employee.
            isReViewTransferRemind = true;
            currentViewTransfer = new ViewTransfer
            {
                StartTime = vtf.StartTime,
                EndTime = vtf.EndTime
            };
            currentWindow = window;
        }

        private void LoadTransferSetting()
        {
            canCalcBillingViaEndTime = PosClient.CurrentBranch != null &&
                                       PosClient.CurrentBranch.CanCalcBillingViaEndTime;
            // Id 0 stands in when nobody is logged in.
            cashierId = PosClient.LoginedEmployee == null ? 0 : PosClient.LoginedEmployee.Id;
            var moreTransfers = string.Empty;
            if (isReViewTransferRecord)
            {
                startDate = currentViewTransfer.StartTime;
                endDate = currentViewTransfer.EndTime;
                cashierId = currentViewTransfer.CashierId;
                cashierName = currentViewTransfer.CashierName;
                // Review of a saved record is read-only: confirm is hidden and the high-print
                // panel too.
                btnConfirm.Visibility = Visibility.Hidden;
                btnClose.Visibility = Visibility.Visible;
                HighPanel.Visibility = Visibility.Hidden;
                currentViewTransfer = PosClient.PosService.GetTransferDetail(cashierId, startDate, endDate, isOnlyCurrent,
                    canCalcBillingViaEndTime);
                // The name saved before the fetch is copied onto the freshly returned detail.
                currentViewTransfer.CashierName = cashierName;
            }
            else
            {
                if (isReViewTransferRemind)
                {
                    startDate = currentViewTransfer.StartTime;
                    endDate = currentViewTransfer.EndTime;
                    currentViewTransfer = PosClient.PosService.GetTransferDetail(cashierId, startDate, endDate,
                        isOnlyCurrent, canCalcBillingViaEndTime);
                    cashierName = PosClient.LoginedEmployee == null ? "未登录" : PosClient.LoginedEmployee.Name;
                    currentViewTransfer.CashierName = cashierName;
                    btnClose.Visibility = Visibility.Visible;
                    HighPanel.Visibility = Visibility.Hidden;
                    ControlPanel.Margin = new Thickness(160, 450, 0, 0);
                }
                else
                {
                    // The service decides the open period for this cashier; the start becomes the
                    // last handover time.
                    PosClient.PosService.GetTransferDate(out startDate, out endDate, out moreTransfers, cashierId,
                        isOnlyCurrent, canCalcBillingViaEndTime);
                    lasterTransferDate = startDate;
                    btnConfirm.Visibility = Visibility.Visible;
                    btnClose.Visibility = Visibility.Hidden;
                    currentViewTransfer = PosClient.PosService.GetTransferDetail(cashierId, startDate, endDate, isOnlyCurrent,
                                 canCalcBillingViaEndTime);
                    cashierName = PosClient.LoginedEmployee == null ? "未登录" : PosClient.LoginedEmployee.Name;
                    currentViewTransfer.CashierName = cashierName;

                    // Queued rather than called, so it runs after this load finishes.
                    OnDelegateTransferRemind();
                }
            }
        }

        private void LoadData()
        {
            // Nothing is shown when no detail was loaded.
            if (currentViewTransfer == null)
            {
                return;
            }

            // Every amount is rounded to the branch's payment decimals and suffixed with the
            // currency text.
            tbBankCardMoney.Text = currentViewTransfer.BandCardMoney.GetRound(PosClient.CurrentBranch.DefaultPaymentDecimals)
                                    +"元";
            tbCashMoney.Text =
                currentViewTransfer.CashMoney.GetRound(PosClient.CurrentBranch.DefaultPaymentDecimals) + "元";
            tbMemberRechargeMoney.Text = currentViewTransfer.MemberRechargeMoney.GetRound(PosClient.CurrentBranch
                .DefaultPaymentDecimals) + "元";
            tbOtherMoney.Text = currentViewTransfer.OtherMoney.GetRound(PosClient.CurrentBranch.DefaultPaymentDecimals)
                                + "元";
            tbRechargeMoney.Text =
                currentViewTransfer.RechargeCardMoney.GetRound(PosClient.CurrentBranch.DefaultPaymentDecimals) + "元";
            tbTotalCashMoney.Text = currentViewTransfer.TotalCashMoney.GetRound(PosClient.CurrentBranch.DefaultPaymentDecimals)
                                    + "元";
            tbTotalMoney.Text =
                currentViewTransfer.TotalMoney.GetRound(PosClient.CurrentBranch.DefaultPaymentDecimals) + "元";
            tbTransferDate.Text = startDate.ToString("yyyy/MM/dd HH:mm:ss") + " - " +
                                  endDate.ToString("yyyy/MM/dd HH:mm:ss");
            tbTransferName.Text = "【" + currentViewTransfer.CashierName + "】";
        }

        /// <summary>
        /// 获取交接班提醒
        /// </summary>
        private void GetTransferRemind()
        {
            // Any failure is only logged; the reminder button keeps its previous visibility.
            try
            {
                // Ranges run from the last handover up to the current time.
                transferRemindList = TransferRemind(lasterTransferDate, DateTime.Now, cashierId,
                    canCalcBillingViaEndTime);
                if (transferRemindList.Any())
                {
                    ButtonTransferRemind.Visibility = Visibility.Visible;
                }
                else
                {
                    ButtonTransferRemind.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("交接班提醒错误:" + ex);
            }
        }
        /// <summary>
        /// 触发交接班提醒
        /// </summary>
        private void OnDelegateTransferRemind()
        {
            // BeginInvoke queues the check on the UI dispatcher, so LoadData renders the totals
            // before the reminder service calls run.
            Dispatcher.BeginInvoke(new DelegateTransfer(GetTransferRemind), new object[0]);
        }
        /// <summary>
        /// 开始交接班
        /// </summary>
        private void Transfer()
        {
            // The check compares the rendered text, so it only fires when both values display
            // exactly as "0元".
            if (tbTotalMoney.Text.Trim() == "0元" && tbMemberRechargeMoney.Text.Trim() == "0元")
            {
                var confirm = DialogConfirm.DialogConfirmHelper("检测到当前时段没有营业，确定要进行交接班操作吗？");
                if (!confirm)
                {
                    return;
                }
            }
            var transfer = new Quavenor.Contracts.Entry.Transfer
            {
                CashierId = cashierId,
                CashierName = PosClient.LoginedEmployee.Name,
                CreateTime = DateTime.Now,
                EndTime = endDate,
                StartTime = startDate
            };
            // The flag is true in live mode and false in reminder mode.
            var dialogTransferConfirm = new DialogTransferConfirm(transfer,!isReViewTransferRemind);
            dialogTransferConfirm.ShowDialog();
            if (dialogTransferConfirm.DialogResult == true)
            {
                // In live mode a confirmed handover raises nothing and the panel is not reloaded.
                if (isReViewTransferRemind)
                {
                    if (onDelegateTransfed != null)
                        onDelegateTransfed(endDate); 
                }
            }
        }
        /// <summary>
        /// 快捷交接班打印
        /// </summary>
        private void TransferPrint()
        {
            TransferPrint(startDate, endDate, cashierId, cashierName);
        }
        /// <summary>
        /// 交接班打印
        /// </summary>
        private void TransferPrint(DateTime startTime, DateTime endTime, int cashierId, string cashierName)
        {
            // Any non-zero cashier limits the printout to that cashier; the value persists into
            // later loads.
            isOnlyCurrent = !cashierId.Equals(0);
            var computername = HostHelper.GetComputerIp();
            // The printer is looked up by the setting key and this machine's IP.
            string printerName = PosClient.PosService.Printer_GetTransferPrintSetting("PrintSettingCounter", computername);
            var printStr = "";
            printList = PosClient.PosService.GetTransferPrintString(startTime, endTime, PosClient.CurrentBranch, cashierId,
                isOnlyCurrent, canCalcBillingViaEndTime, cashierName);
            if (printList.Count > 0)
            {
                // Concatenates the lines in order; with an empty list the printer receives an
                // empty string.
                printStr = printList.Aggregate(printStr, (current, s) => current + s);
            }
            PosClient.PosService.Printer_PrintTranfer(printerName, printStr, computername);
            // The success hint appears once the print call returns, without checking a result.
            ShowMessage("已发送！");
        }
        /// <summary>
        /// 查看交接班提醒
        /// </summary>
        private void ViewTansferRemind()
        {
            var dialogTransferRemind = new DialogTransferRemind(transferRemindList, PosClient.LoginedEmployee.Name, PosClient.LoginedEmployee.JobNumber, lasterTransferDate) { Owner = Application.Current.MainWindow };
            dialogTransferRemind.ShowDialog();
            // Only when the dialog reports a completed handover is the panel refreshed.
            var hasTransfered = dialogTransferRemind.hasTransfered;
            if (!hasTransfered)
            {
                return;
            }
            ButtonTransferRemind.Visibility = Visibility.Hidden;

            // Reloading in live mode re-queries the period and queues a fresh reminder check.
            LoadTransferSetting();
            LoadData();
        }
        /// <summary>
        /// 高级交接班打印
        /// </summary>
        private void HighPrint()
        {
            // The dialog opens from the last handover time; the chosen range and employee replace
            // this panel's own.
            var dialogTransferHighPrint = new DialogTransferHighPrint(lasterTransferDate) { Owner = Application.Current.MainWindow };
            dialogTransferHighPrint.ShowDialog();
            if (dialogTransferHighPrint.DialogResult == true)
            {
                var startTime = dialogTransferHighPrint.StartTime;
                var endTime = dialogTransferHighPrint.EndTime;
                var employee = dialogTransferHighPrint.TransferEmployee;
                TransferPrint(startTime, endTime, employee.Id, employee.Name);
            }
        }
        /// <summary>
        /// 交接班打印
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            TransferPrint();
        }
        /// <summary>
        /// 交接班
        /// </summary>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            Transfer();
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Reachable only in review modes, where the window was supplied.
            currentWindow.Close();
        }

        private void ButtonTransferRemind_OnClick(object sender, RoutedEventArgs e)
        {
            ViewTansferRemind();
        }

        private void ButtonTransferHighPrint_OnClick(object sender, RoutedEventArgs e)
        {
            HighPrint();
        }
        #region 消息提示
        private ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// 响应消息
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var story = FindResource("Story4Hint") as System.Windows.Media.Animation.Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }
        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isWarring"></param>
        private void ShowMessage(string message, bool isWarring = false)
        {
            var hintColor = System.Windows.Media.Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                hintColor = System.Windows.Media.Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new System.Windows.Media.SolidColorBrush(hintColor);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        } 
        #endregion

        #region 集合计算

        /// <summary>
        /// 交接班提醒
        /// </summary>
        /// <param name="lastTransferDate"></param>
        /// <param name="transferDate"></param>
        /// <param name="cashierId"></param>
        /// <param name="canCalcBillingViaEndTime"></param>
        /// <returns></returns>
        public static List<ViewTransferRemind> TransferRemind(DateTime lastTransferDate, DateTime transferDate, int cashierId,
                                                               bool canCalcBillingViaEndTime)
        {
            // Returns an empty list when no business hours are configured or none has IsTimeSlice
            // false.
            var transferRemindList = new List<ViewTransferRemind>();
            if (PosClient.BusinessHoursList == null || !PosClient.BusinessHoursList.Any())
            {
                return transferRemindList;
            }
            // The first entry with IsTimeSlice false defines the business day; entries with it
            // true are shift slices.
            var firstSettingHour = PosClient.BusinessHoursList.FirstOrDefault(h => h.IsTimeSlice.Equals(false));
            if (firstSettingHour == null)
            {
                return transferRemindList;
            }
            // The window starts at StartTime on the last handover's date and ends at EndTime:59
            // that many DaysAfter later.
            var startTimeInBusinessTimeRange = GetBusinessDateTime(lastTransferDate, firstSettingHour);
            var endTimeInBusinessTimeRange = GetBusinessDateTime(lastTransferDate, firstSettingHour, false);
            // Inside that window, each slice whose end falls after the last handover and no later
            // than now yields a range from the last handover to that end.
            if (DateTime.Compare(transferDate, endTimeInBusinessTimeRange) <= 0 && DateTime.Compare(transferDate, startTimeInBusinessTimeRange) >= 0)//不超过营业日的班组时段截止时间
            {
                foreach (var businessHours in PosClient.BusinessHoursList.Where(h => h.IsTimeSlice))
                {
                    // Despite the name, this is the slice's end: slice end 14:00 with DaysAfter 0,
                    // last handover 09:00, now 15:00 gives 14:00:59, so a range from 09:00 to
                    // 14:00:59 is added if bills exist.
                    var startTime = GetBusinessDateTime(lastTransferDate, businessHours, false);
                    if (DateTime.Compare(lastTransferDate, startTime) < 0 && DateTime.Compare(transferDate, startTime) >= 0)
                    {
                        AddTransferRemind(transferRemindList, businessHours.Name, lastTransferDate, startTime, true, cashierId,
                            canCalcBillingViaEndTime);//班组时段在交接班时间之后
                    }
                }
                // The closing "至今" range, from the last handover to now, is added without a bill
                // check and only when some slice range was found.
                if (transferRemindList.Any())
                {
                    transferRemindList.Add(new ViewTransferRemind
                    {
                        Name = "至今",
                        StartTime = lastTransferDate,
                        EndTime = transferDate,
                        IsTimeSlice = true
                    });
                }
            }
            else if (transferDate.Date > lastTransferDate.Date)
            {
                // Only whole days count: from day 1 at 20:00 to day 3 at 10:00 is 1 day 14 hours,
                // so Days is 1.
                var daycount = transferDate - lastTransferDate;
                //首次营业时间设置
                var wasbusinessHours = PosClient.BusinessHoursList.FirstOrDefault(h => h.IsTimeSlice.Equals(false));
                if (wasbusinessHours == null)
                {
                    return transferRemindList;
                }
                // Only the first slice is examined: past its end, one range from the last handover
                // to now is tried, then the loop stops either way.
                foreach (var eb in PosClient.BusinessHoursList.Where(h => h.IsTimeSlice))//营业时间段设置
                {
                    var ebEndTime = GetBusinessDateTime(lastTransferDate, eb, false);
                    if (DateTime.Compare(transferDate, ebEndTime) <= 0)//截至值
                    {
                        break;
                    }
                    AddTransferRemind(transferRemindList, "至今", lastTransferDate, transferDate, false, cashierId,
                        canCalcBillingViaEndTime);//营业不满一天,直接和开始日期一样,截止日期为 交接班日期
                    break;
                }
                // Each whole day adds a range from the last handover to that business day's end,
                // clamped to now; DaysAfter 1, EndTime 02:00, i 0 gives the next day at 02:00:59.
                for (int i = 0; i < daycount.Days; i++)//单班跨天
                {
                    var endEbTime = Convert.ToDateTime(lastTransferDate.AddDays(wasbusinessHours.DaysAfter + i)
                        .ToString("yyyy-MM-dd") +
                                                       " " + wasbusinessHours.EndTime + ":59");
                    var temptransferDate = endEbTime;
                    //截止时间超过交接班日期
                    if (DateTime.Compare(endEbTime, transferDate) > 0)
                    {
                        temptransferDate = transferDate;
                    }
                    AddTransferRemind(transferRemindList, wasbusinessHours.Name, lastTransferDate, temptransferDate, false,
                              cashierId, canCalcBillingViaEndTime);
                    //班组时段在横跨天数的跨天时间之后
                }
            }
            return transferRemindList;
        }

        /// <summary>
        /// 获取设置时间
        /// </summary>
        /// <param name="date"></param>
        /// <param name="businessHour"></param>
        /// <param name="isStartTime"></param>
        /// <returns></returns>
        public static DateTime GetBusinessDateTime(DateTime date, BusinessHours businessHour, bool isStartTime = true)
        {
            DateTime resuldate;
            if (isStartTime)
            {
                // The appended seconds mean StartTime is expected as hours and minutes;
                // Convert.ToDateTime parses with the current culture and throws on text it cannot
                // read.
                resuldate = Convert.ToDateTime(date.ToString("yyyy-MM-dd") + " " + businessHour.StartTime + ":00");
            }
            else
            {
                // The end is shifted by DaysAfter days and made inclusive to the last second of
                // its minute.
                resuldate =
                    Convert.ToDateTime(date.AddDays(businessHour.DaysAfter).ToString("yyyy-MM-dd") +
                                       " " +
                                       businessHour.EndTime
                                       + ":59");
            }
            return resuldate;
        }
        /// <summary>
        /// 添加交班提醒
        /// </summary>
        /// <param name="transferRemindList"></param>
        /// <param name="remindName"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="isTimeSlice"></param>
        /// <param name="cashierId"></param>
        /// <param name="canCalcBillingViaEndTime"></param>
        public static void AddTransferRemind(List<ViewTransferRemind> transferRemindList, string remindName,
                                             DateTime startTime,
                                             DateTime endTime, bool isTimeSlice, int cashierId, bool canCalcBillingViaEndTime)
        {
            try
            {
                // A range is kept only when the service reports at least one bill in it for this
                // cashier.
                var anyBill = PosClient.PosService.GetTransferBillAny(startTime, endTime, cashierId, 6, canCalcBillingViaEndTime);
                if (anyBill)
                {
                    transferRemindList.Add(new ViewTransferRemind
                              {
                                  Name = remindName,
                                  StartTime = startTime,
                                  EndTime = endTime,
                                  IsTimeSlice = isTimeSlice
                              });
                }
            }
            catch (Exception ex)
            {
                // A failed query drops only this range; the caller keeps building the list.
                LogHelper.Error("检索交接班时间段账单错误:" + ex);
            }
        } 
        #endregion
    }
}
