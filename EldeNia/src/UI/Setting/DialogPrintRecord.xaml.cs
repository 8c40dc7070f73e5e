/*
 * Shows printer log entries fetched from the POS service, filtered by a start day, an area name
 * and a bill number, and lets the user resend or abandon a single entry. On load it sets the date
 * filter to today, binds the area combo to PosClient.TableList and binds the grid to one
 * observable collection, which SearchLog clears and refills on every query. SearchLog sorts
 * entries by state using PrintLogComparer and then newest first, and strips bracket markup from
 * each entry's text through NoFormat. The row handlers take the log from the clicked element's
 * DataContext, call the service to requeue it or change its state, then call SearchLog again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.Member;

using EldeNia.UIL.UI.UC;
using System.Threading;
using EldeNia.UIL.Custom;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// 打印记录
    /// </summary>
    public partial class DialogPrintRecord : UIL.UI.Dialog.BaseDialog
    {
        /// <summary>
        /// Follows the grid selection. The row buttons first set it to the log of their own row,
        /// since clicking a button does not select that row.
        /// </summary>
        Quavenor.Contracts.Entry.PrinterLog currentPrinterLog;
        public DialogPrintRecord()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(Page_Loaded);
        }

        void Page_Loaded(object sender, RoutedEventArgs e)
        {
            fromDate.SelectedDate = DateTime.Now;
            BindSpace();
            // Only attaches the empty collection, so the grid stays empty until Search or a row
            // action runs SearchLog.
            BindLog();
        }

        Timer tim;
        private delegate void DelegateRefreshLog();
        /// <summary>
        /// 线程刷新打印机状态
        /// </summary>
        /// <param name="obj"></param>
        private void RTimer(object obj)
        {
            try
            {
                this.Dispatcher.BeginInvoke(new DelegateRefreshLog(Refresh));
            }
            catch (Exception)
            {
            }
        }

        #region 业务逻辑

        /// <summary>
        /// 线程刷新
        /// </summary>
        public void Refresh()
        {
            SearchLog();
        }

        /// <summary>
        /// 绑定所在区域
        /// </summary>
        private void BindSpace()
        {
            cbSpace.ItemsSource = PosClient.TableList;
            // SearchLog passes cbSpace.Text, the displayed Name, to the service rather than the
            // selected object.
            cbSpace.DisplayMemberPath = "Name";
        }

        /// <summary>
        /// 绑定打印记录
        /// </summary>
        private void BindLog()
        {
            // Bound once; later searches change this same collection, so the grid updates through
            // change notifications without rebinding.
            dgPrinterLog.ItemsSource = printerLogCooCollection;
        }

        ObservableCollection<Quavenor.Contracts.Entry.PrinterLog> printerLogCooCollection = new ObservableCollection<Quavenor.Contracts.Entry.PrinterLog>();

        /// <summary>
        /// 查询
        /// </summary>
        private void SearchLog()
        {
            try
            {
                // These defaults survive whenever the inner try fails: for a bill number of "12a",
                // int.Parse throws before the date line runs, so billId stays 0 and fromTime stays
                // this moment yesterday even if a day was picked; a null SelectedDate has the same
                // effect.
                int billId = 0;
                DateTime fromTime = DateTime.Now.AddDays(-1);
                try
                {
                    if (!string.IsNullOrWhiteSpace(txtBillId.Text.Trim()))
                        billId = int.Parse(txtBillId.Text.Trim());

                    // Formats the picked day and parses it again so the search starts at midnight
                    // of that day.
                    fromTime = DateTime.Parse(this.fromDate.SelectedDate.Value.ToString("yyyy-MM-dd") + " 00:00:00");
                }
                catch
                {
                }

                // Cleared before the service call, so if the call or a later step throws, the
                // outer catch leaves the grid empty.
                printerLogCooCollection.Clear();

                var printList = PosClient.PosService.Printer_GetPrinterLogList(fromTime, cbSpace.Text, billId, string.Empty);
                if (printList.Any())
                {
                    // Sorts by State with PrintLogComparer, then by CreateTime newest first within
                    // equal states; the Any() check skips sorting an empty result.
                    printList = printList.OrderBy(c => { return c.State; },
                                                  new Custom.PrintLogComparer()).ThenByDescending(c => c.CreateTime).ToList();
                }

                currentPrintList = printList;
                foreach (var item in printList)
                {
                    // Overwrites Text on the returned objects themselves, so the grid and the row
                    // handlers see the stripped text, and Print_Detial_Click tests the length of
                    // this stripped value.
                    item.Text = NoFormat(item.Text);
                }
                currentPrintList.ForEach(l => printerLogCooCollection.Add(l));
            }
            catch (Exception)
            {
            }

        }

        List<Quavenor.Contracts.Entry.PrinterLog> currentPrintList;
        private static string NoFormat(string text)
        {
            StringBuilder str = new StringBuilder(text);
            Regex regex = new Regex(@"\[(([^\(^\[]|\((?!@)|(?<!@)\))+)(\(@[^\)]+@\))?\]");
            var matches = regex.Matches(text);
            foreach (Match item in matches)
            {
                // StringBuilder.Replace replaces every occurrence of the matched text, so repeated
                // identical markup is stripped on the first pass and later identical matches
                // change nothing.
                str.Replace(item.Groups[0].Value, item.Groups[1].Value);
            }
            return str.ToString();
        }

        #endregion

        #region 消息机制

        private ControlHint.DelegateMessageTrigger messageTrigger;
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            Storyboard sb = this.FindResource("Story4Hint") as Storyboard;
            if (sb != null)
            {
                sb.Begin(this);
            }

        }

        /// <summary>
        /// Sets HintCenter's title and plays Story4Hint when that resource is found; isWarring is
        /// not read.
        /// </summary>
        private void ShowMessage(string message, bool isWarring = false)
        {
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }

        #endregion

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            SearchLog();
        }

        private void gdLog_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            currentPrinterLog = (Quavenor.Contracts.Entry.PrinterLog)dgPrinterLog.SelectedItem;
        }

        #region 右键菜单

        private void Print_Detial_Click(object sender, RoutedEventArgs e)
        {
            string currentData = string.Empty;
            string printerContent = string.Empty;
            // Prefers the log bound to the clicked element and falls back to the grid selection
            // when the sender carries no PrinterLog.
            currentPrinterLog = (sender as FrameworkElement)?.DataContext as Quavenor.Contracts.Entry.PrinterLog ?? currentPrinterLog;
            if (currentPrinterLog != null)
            {
                // currentData records the step reached so the error log names where a failure
                // happened.
                currentData = "获取打印机记录内容。";
                printerContent = currentPrinterLog.Text;
                int billId = currentPrinterLog.BillId;
                string printerTitle = currentPrinterLog.PrinterTitle;
                int quenenId = currentPrinterLog.PrinterQueueId;

                try
                {
                    currentData = "判断打印内容是否在打印队列中。";
                    // Returns with no requeue, reload or message while the entry is still queued;
                    // IsInPrinterQueue also answers true when the service cannot be reached.
                    if (IsInPrinterQueue(quenenId))
                    {
                        var state = currentPrinterLog.State;
                        return;
                    }
                    else
                    {
                        #region 打印

                        // When text or title is empty, nothing is requeued, yet the list is still
                        // reloaded and the "resent" hint still shows; a null PrinterTitle throws
                        // here and the catch below writes state 0.
                        if (printerContent.Length > 0 && printerTitle.Length > 0)
                        {
                            //打印
                            PosClient.PosService.Printer_ReJoinPrintQueue(quenenId);

                            currentData = "更新打印记录的打印状态。";
                            //更新打印记录的打印状态
                            PosClient.PosService.Printer_UpdatePrinterLogStateByQueueId(quenenId, 1);
                        }
                        #endregion
                    }

                    currentData = "重新加载打印记录。";

                    //重新加载打印记录
                    SearchLog();

                    ShowMessage("已经重新发送打印！");
                }
                catch (Exception ex)
                {
                    // Any failure in the steps above is logged with its step, and the catch then
                    // tries to write state 0 for the same queue id, ignoring a second failure.
                    Quavenor.Common.LogHelper.Error("查看详细失败：" + currentData + ex.StackTrace);
                    //打印失败
                    try
                    {
                        PosClient.PosService.Printer_UpdatePrinterLogStateByQueueId(quenenId, 0);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 是否还在打印队列中
        /// </summary>
        /// <param name="pqid"></param>
        /// <returns></returns>
        private bool IsInPrinterQueue(int pqid)
        {
            // Queue id 0 counts as not queued without calling the service.
            if (pqid == 0) return false;

            try
            {
                // A non-null queue record means the entry is still queued; an exception returns
                // true, so a failed lookup blocks resending.
                Quavenor.Contracts.Entry.PrinterQueue printerQueue = PosClient.PosService.Printer_GetPrinterQueue(pqid);
                if (printerQueue != null)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                //连接服务失败
                return true;
            }
        }

        /// <summary>
        /// Writes state 8 by queue id and reloads, with no queue check first; a failure is logged
        /// and shown as a hint.
        /// </summary>
        private void Print_Ignore_Click(object sender, RoutedEventArgs e)
        {
            string currentData = string.Empty;
            currentPrinterLog = (sender as FrameworkElement)?.DataContext as Quavenor.Contracts.Entry.PrinterLog ?? currentPrinterLog;

            if (currentPrinterLog != null)
            {
                try
                {
                    currentData = "获取打印机记录内容。";
                    int quenenId = currentPrinterLog.PrinterQueueId;

                    currentData = "更新打印记录的打印状态。";
                    //更新打印记录的打印状态
                    PosClient.PosService.Printer_UpdatePrinterLogStateByQueueId(quenenId, 8);

                    currentData = "重新加载打印记录。";
                    //重新加载打印记录
                    SearchLog();
                }
                catch (Exception ex)
                {
                    Quavenor.Common.LogHelper.Error("放弃失败：" + currentData + ex.StackTrace);
                    ShowMessage("放弃失败。");
                }
            }
        }

        #endregion

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog.
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }


        #region 控件方法

        private void btnClose_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void MoreTextBlock_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var tb = sender as TextBlock;
            if (tb != null)
            {
                // Shows the full text held in the TextBlock's ToolTip in a message dialog.
                var thisMsg = tb.ToolTip.ToString();
                DialogMessage.DialogMessageHelper("打印明细", thisMsg);
            }
            else
                ShowMessage("未获取！");
        }
        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard: closes it if open, otherwise opens a full keyboard
            // below this window at fixed offsets.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double horizontalOffset = -598;//宽度
                double verticalOffset = 293;//初始坐标
                bool outOfScreen = true;//“允许将输入键盘置于窗体可显示区域之外”：true：是，false：否
                                        //调用键盘
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, outOfScreen, false, horizontalOffset, verticalOffset, false);
            }
        }
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
        #endregion



    }
}
