/*
 * Asks for an extra invoice amount for a card. On load it attaches an on-screen number keyboard to
 * the amount text box and shows the card number and its current invoice total. Confirming by
 * button or Enter parses the text into invoiceMoney and closes with true. If parsing fails, a red
 * hint appears and the window stays open. Escape or the close button close it with false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Input;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.UC;
using EldeNia.UIL.UI.Dialog;

namespace EldeNia.UIL.UI.Member
{
    /// <summary>
    /// DialogAddInvoice.xaml 的交互逻辑
    /// </summary>
    public partial class DialogAddInvoice : Window
    {
        /// <summary>
        /// Read by the caller after a true result; a failed parse also writes 0 here.
        /// </summary>
        public float invoiceMoney = 0f;
        public Card card;
        ControlHint.DelegateMessageTrigger messageTrigger;
        public string invoiceNo = string.Empty;
        public DialogAddInvoice(Card card)
        {
            InitializeComponent();
            this.card = card;
            this.Loaded += new RoutedEventHandler(DialogAddInvoice_Loaded);
            // PreviewKeyDown tunnels, so Escape and Enter are caught before the focused text box
            // handles them.
            this.PreviewKeyDown += new KeyEventHandler(DialogAddInvoice_PreviewKeyDown);
        }

        void DialogAddInvoice_Loaded(object sender, RoutedEventArgs e)
        {
            this.MathKeyBoard.Content = new UCNumberKeyboard(this.txtAddInvoiceMoney, 0, true);
            this.tbCardNumber.Text = card.CardNumber;
            this.tbInvoiceMoney.Text = card.InvoiceToal.ToString();
        }

        void DialogAddInvoice_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            { 
                case Key.Escape:
                    this.DialogResult = false;
                    break;
                case Key.Enter:
                    // The confirm handler ignores its arguments, so nulls are enough here.
                    btnConfirm_Click(null,null);
                    break;
                default:
                    break;

            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Parsing uses the current culture; "12.5" gives 12.5, while "abc" or empty text fails
            // and keeps the dialog open. Negative amounts parse and are accepted.
            if (!float.TryParse(this.txtAddInvoiceMoney.Text, out invoiceMoney))
            {
                ShowMessage("金额填写错误！", true);
                return;
            }
            this.DialogResult = true;
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                // DragMove only works while the left button is down, so the state check comes
                // first.
                this.DragMove();
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void KeyboradTool()
        {
            // The button toggles the helper: a second press closes an open keyboard instead of
            // opening another.
            if (Custom.KeyboardUtils.isKeyboardOpen)
            {
                Custom.KeyboardUtils.EndKeyboradHelper();
                return;
            }

            Double val = -10;

            bool isBelow = true;

            // Opens the full keyboard toward the bottom of this window, with an offset of -10.
            Custom.KeyboardUtils.StartKeyboardHelper(
               this,
                Custom.KeyboardUtils.EnumConfiguration.FullKeyboard,
                Custom.KeyboardUtils.EnumDirection.Bottom, isBelow, false,
                val, 0, false);
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        private void OnMessageTrigger(String message)
        {
            HintCenter.Title = message;
            Storyboard story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        /// <summary>
        /// 自定义提示信息。
        /// </summary>
        /// <param name="message">提示文字</param>
        /// <param name="isWarring">是否是警告</param>
        private void ShowMessage(String message, Boolean isWarring = false)
        {
            // Same green and red hint colours as the other dialogs; a warning uses red.
            Color c = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                c = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(c);
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }
    }
}
