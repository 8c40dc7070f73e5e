/*
 * A modal window that attaches an invoice number and amount to a bill. When it loads, it shows the
 * bill's discount, amount due and amount paid, and places a number keyboard control. On Confirm,
 * CheckData parses the typed amount into the shared invoiceMoney field. The number and amount are
 * then copied onto the bill, which is sent to PosClient.PosService.AddBillInvoice. DialogResult
 * becomes true only when both steps succeed; otherwise the returned message appears in the hint
 * banner. Escape and the close button end the dialog with false.
 */
using Quavenor.Contracts.Entry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace EldeNia.UIL.UI.Order
{
    /// <summary>
    /// 添加账单发票
    /// </summary>
    public partial class DialogAddBillInvoice : Window
    {
        /// <summary>
        /// The caller's bill. The invoice fields are written to it before the service call, so the
        /// caller's object carries them even when that call fails.
        /// </summary>
        private Bill currentBill = null;

        public DialogAddBillInvoice(Bill bill)
        {
            InitializeComponent();
            currentBill = bill;
            // The bill is first read in this handler, so a null bill fails when the window loads,
            // not in the constructor.
            Loaded += new RoutedEventHandler(DialogBillDetail_Loaded);
            KeyDown += new KeyEventHandler(DialogAddBillInvoice_KeyDown);
        }

        void DialogBillDetail_Loaded(object sender, RoutedEventArgs e)
        {
            tbDiscountPrice.Text = currentBill.DiscountPayment.ToString();
            tbShouldPayment.Text = currentBill.ShouldPayment.ToString();
            tbPayment.Text = currentBill.Payment.ToString();
            MathKeyBoard.Content = new UCNumberKeyboard(this, 0, true);
        }

        void DialogAddBillInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case System.Windows.Input.Key.Escape:
                    // Setting DialogResult closes a window opened with ShowDialog. Handled stops
                    // the key from routing further.
                    DialogResult = false;
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        /// <summary>
        /// 移动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove is only valid while the left button is down, so the check avoids an
            // InvalidOperationException.
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                this.DragMove();
            }
        }

        /// <summary>
        /// Filled only by CheckData through its out parameter, so btnConfirm_Click must call
        /// CheckData before reading it.
        /// </summary>
        private decimal invoiceMoney = 0;

        /// <summary>
        /// 确认添加发票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            string message = string.Empty;
            if (!CheckData(out message))
            {
                ShowMessage(message);
                return;
            }
            currentBill.InvoiceNumber = txtInvoiceNo.Text;
            currentBill.InvoiceAmount = invoiceMoney;
            // The same message variable is reused to receive the service's error text.
            if (!PosClient.PosService.AddBillInvoice(out message, currentBill))
            {
                ShowMessage(message);
                return;
            }
            DialogResult = true;
        }

        private bool CheckData(out string message)
        {
            message = string.Empty;
            // TryParse uses the current culture. For example, "12.50" gives 12.50, while empty or
            // non-numeric text fails and leaves invoiceMoney at 0.
            if (!decimal.TryParse(txtInvoiceMoney.Text, out invoiceMoney))
            {
                message = "发票金额格式错误！";
                return false;
            }
            return true;
        }


        /// <summary>
        /// 键盘
        /// </summary>
        private void KeyboradTool()
        {
            // The button works as a toggle: a click while the keyboard is open closes it instead.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
                return;
            }
            //键盘位置
            double topPosition = -10;
            //是否固定在目标下方
            bool isFootOfAim = true;
            KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard,
                KeyboardUtils.EnumDirection.Bottom,
                isFootOfAim, false, topPosition, 0f, false);
        }

        ///<summary>
        ///键盘按钮事件
        /// </summary>
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        #region 自定义提示

       /// <summary>
       /// Replaced with a new delegate on every ShowMessage call.
       /// </summary>
       ControlHint.DelegateMessageTrigger messageTrigger = null;

        /// <summary>
        /// 动画触发执行的方法
        /// </summary>
        /// <param name="message">显示的消息</param>
        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // FindResource throws if the key is missing, so the null check only covers a resource
            // that is not a Storyboard.
            Storyboard sb = this.FindResource("Story4Hint") as Storyboard;
            if (sb != null) { sb.Begin(this); }
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="message">显示消息</param>
        /// <param name="isWarring">是否是警告</param>
        private void ShowMessage(string message, bool isWarring = false)
        {
            // Green background by default, switched to red for warnings.
            Color bg = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                bg = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(bg);
            //消息句柄
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            //触发消息
            messageTrigger.Invoke(message);
        }

        #endregion
    }
}
