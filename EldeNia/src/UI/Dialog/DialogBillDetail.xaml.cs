/*
 * Shows a finished bill read-only: on load it fills text blocks from the given ViewBill and binds
 * the dish report rows to the grid. Print and invoice run in place and report through an animated
 * hint whose background is green for success and red for warnings. Revert closes the dialog with
 * DialogResult true and ButtonAction set to "Revert" so the caller can act on it; Escape and Close
 * return false.
 */
using EldeNia.UIL.Converter;
using EldeNia.UIL.UI.Order;
using EldeNia.UIL.UI.UC;
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// DialogBillDetail.xaml 的交互逻辑
    /// </summary>
    public partial class DialogBillDetail : BaseDialog
    {
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);

        public event ChangeMainFrameDelegate ChangeMainFrameEvent;

        /// <summary>
        /// Does nothing when no handler is subscribed to ChangeMainFrameEvent.
        /// </summary>
        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            if (ChangeMainFrameEvent != null)
            {
                ChangeMainFrameEvent(mainPage, obj);
            }
        }

        #region  全局变量

        /// <summary>
        /// Stays empty unless RevertBill sets it to "Revert"; the caller reads it after ShowDialog
        /// returns.
        /// </summary>
        public string ButtonAction;

        private ViewBill currentBill;

        /// <summary>
        /// Filled by LoadList and used as the grid's source; public so the caller can read the
        /// rows.
        /// </summary>
        public List<BillDish> billDishes;

        private ControlHint.DelegateMessageTrigger messageTrigger;

        #endregion

        public DialogBillDetail(ViewBill bill)
        {
            InitializeComponent();
            ButtonAction = String.Empty;
            currentBill = bill;
            this.Loaded += DialogBillDetail_Loaded;
        }

        private void DialogBillDetail_Loaded(object sender, RoutedEventArgs e)
        {
            tbBillId.Text = currentBill.Id.ToString();
            tbTableName.Text = currentBill.TableName;
            tbCashierName.Text = currentBill.CashierEmployeeName;
            tbPersonNumber.Text = currentBill.CustomerNumber.ToString();
            tbShouldPayment.Text = currentBill.ShouldPayment.ToString();
            tbPayment.Text = currentBill.Payment.ToString();
            // Shows a start-to-end time range, for example 18:05~19:40.
            tbTime.Text = currentBill.StartTime.ToString("HH:mm") + "~" + currentBill.EndTime.ToString("HH:mm");

            tbSync.Text = (currentBill.Sync) ? "已同步" : "未同步";
            // Unsynced bills are shown in the same red that ShowMessage uses for warnings.
            if (!currentBill.Sync)
            {
                tbSync.Foreground = new SolidColorBrush(Color.FromArgb(255, 226, 78, 48));
            }
            // The key handler is attached on load, so Escape only takes effect after loading.
            PreviewKeyDown += DialogBillDetail_PreviewKeyDown;
            LoadList();
        }

        private void DialogBillDetail_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    {
                        DialogResult = false;
                        break;
                    }
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            List<BillPayment> payments = PosClient.PosService.GetBillPaymentList(currentBill.Id);
            List<BillPackageDish> billpackagedishs = PosClient.PosService.GetBillPackageDishList(currentBill.Id, -1, null);
            List<BillDish> billDishes = PosClient.PosService.GetBillDishListByBillId(currentBill.Id);
            // The print data is fetched fresh; this local list is not the grid's billDishes.
            // Dishes with a nonzero price print at OriginalPrice (price 18, original 20 prints
            // 20), while zero-price dishes keep 0.
            foreach (var billDish in billDishes.Where(bd => !NumberHelper.IsZero(bd.Price)))
            {
                billDish.Price = billDish.OriginalPrice;
            }
            PosClient.PosService.Printer_PrintBill(ViewBill.CopyToBill(currentBill), billDishes, payments, billpackagedishs, PosClient.CurrentBranch, HostHelper.GetComputerIp());
            ShowMessage("已成功发送至打印机！", false);
        }

        private void btnRevert_Click(object sender, RoutedEventArgs e)
        {
            RevertBill();
        }

        private void btnAddBillInvoice_Click(object sender, RoutedEventArgs e)
        {
            // The main grid stays dimmed while the modal invoice dialog is open and is restored
            // whatever its result.
            MainGrid.Opacity = 0.6;
            DialogAddBillInvoice dialogAddInvoice = new DialogAddBillInvoice(ViewBill.CopyToBill(currentBill));
            dialogAddInvoice.ShowDialog();
            if (dialogAddInvoice.DialogResult == true)
            {
                ShowMessage("补开发票成功！");
            }
            MainGrid.Opacity = 1;
        }

        #region 辅助函数
        private void LoadList()
        {
            billDishes = PosClient.PosService.GetBillDishReport(currentBill.Id);
            dgDishList.ItemsSource = billDishes;
        }

        private void RevertBill()
        {
            ButtonAction = "Revert";
            DialogResult = true;
        }

        /// <summary>
        /// 消息触发 变 消息显示
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            var storyboard = this.FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }

        /// <summary>
        /// 消息提示
        /// </summary>
        /// <param name="message"></param>
        private void ShowMessage(string message, bool isWarring = false)
        {
            // Green is the default; isWarring switches to red.
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = new ControlHint.DelegateMessageTrigger(this.OnMessageTrigger);
            messageTrigger(message);
        }
        #endregion
    }
}
