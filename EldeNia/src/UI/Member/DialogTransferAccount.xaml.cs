/*
 * Collects and checks the target card and the amounts for a transfer out of the card passed to the
 * constructor. The target number is looked up through PosClient.PosService both when its box loses
 * focus and again on confirm. Cards whose Status is "发卡" are dropped; if more than one card
 * remains, DialogSelectCard asks the user to pick one. The chosen id goes into toCardId. Confirm,
 * or Enter, runs CheckData, which parses the amounts into the public fields and closes the dialog
 * with DialogResult true, while Escape and the close button close it with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Member
{
    /// <summary>
    /// DialogTransferAccount.xaml 的交互逻辑
    /// </summary>
    public partial class DialogTransferAccount : Window
    {
        /// <summary>
        /// Results read after a successful confirm: toCardId comes from the focus-loss lookup or
        /// from CheckData, and transferMoney and invoiceMoney are filled by CheckData.
        /// </summary>
        public string toCardNo;
        public float transferMoney = 0;
        public float invoiceMoney = 0;
        public int toCardId = 0;
        public Card fromCard;
        private ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// Fills the read-only source side; fromCard is kept so CheckData can reject a transfer to
        /// the same card number.
        /// </summary>
        public DialogTransferAccount(Card card)
        {
            InitializeComponent();
            fromCard = card;
            this.tbFromCardNumber.Text = card.CardNumber;
            this.tbFromCardInvoiceMoney.Text = card.InvoiceToal.ToString();
            this.tbFromCardMoney.Text = card.RechargeAmount.ToString();

        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                DragMove();
            }
        }

        /// <summary>
        /// Setting DialogResult to true closes the modal dialog; when a check fails, the dialog
        /// stays open and shows the message in the warning color.
        /// </summary>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            string message = string.Empty;
            if (!CheckData(out message))
            {
                ShowMessage(message, true);
                return;
            }
            this.DialogResult = true;
        }

        /// <summary>
        /// Checks run in order: empty number, same number as the source card, no card found, no
        /// card left after dropping those with Status "发卡", target card choice, then the two
        /// amounts. The first failure sets message and returns false.
        /// </summary>
        private Boolean CheckData(out String message)
        {
            message = String.Empty;
            string cardNumber = txtToCardNumber.Text.Trim(); //转入卡号
            if (cardNumber == string.Empty)
            {
                message = "会员卡号不能为空！";
                return false;
            }
            if (cardNumber == fromCard.CardNumber) {
                message = "转入卡与转出卡为同一会员卡！";
                return false;
            }
            List<Card> cards = PosClient.PosService.Member_GetCardListByNumber(cardNumber); //会员卡号查询
            if (cards == null||cards.Count<1)
            {
                message = "转入会员卡不存在！";
                return false;
            } //非发卡状态
            cards = cards.Where(c => c.Status != "发卡").ToList();
            if (cards.Count<1) {
                message = "转入会员卡为发卡状态，不可操作！";
                return false;
            }
            // With several matches, toCardId keeps the id chosen earlier in DialogSelectCard only if it
            // belongs to one of them; otherwise the card is chosen here.
            if ( cards.Count == 1) {
                this.toCardId = cards[0].Id;
            }
            else if (!cards.Any(c => c.Id == this.toCardId)) {
                DialogSelectCard selectCard = new DialogSelectCard(cards);
                selectCard.Owner = Application.Current.MainWindow;
                if (selectCard.ShowDialog() != true || selectCard.currentCard == null) {
                    message = "请选择转入会员卡！";
                    return false;
                }
                this.toCardId = selectCard.currentCard.Id;
            }

            // The cash amount must parse, so an empty box fails here, unlike the invoice amount
            // below.
            if (!float.TryParse(txtCardMoney.Text, out transferMoney))
            {
                message = "转现金金额错误！";
                return false;
            }
            // An empty or whitespace invoice box counts as 0: "" becomes "0" and invoiceMoney is
            // 0.
            if (!float.TryParse(string.IsNullOrWhiteSpace(txtToCardInvoiceMoney.Text) ? "0" : txtToCardInvoiceMoney.Text, out  invoiceMoney))
            {
                message = "转发票金额错误！";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves the target card as soon as the number field loses focus, so CheckData can reuse
        /// toCardId instead of asking again. A null result, or no card left after filtering, leaves
        /// toCardId unchanged.
        /// </summary>
        private void txtToCardNumber_LostFocus(object sender, RoutedEventArgs e)
        {
            List<Card> cards = PosClient.PosService.Member_GetCardListByNumber(txtToCardNumber.Text);
            if (cards != null)
            {
              cards=  cards.Where(c => c.Status != "发卡").ToList();
                if (cards.Count == 1)
                {
                    this.toCardId = cards[0].Id;
                }
                else if (cards.Any() && cards.Count>1)
                {

                    DialogSelectCard selectCard = new DialogSelectCard(cards);
                    selectCard.Owner = Application.Current.MainWindow;
                    selectCard.ShowDialog();
                    // Cancelling the choice empties the number field and puts focus back on it.
                    if (selectCard.DialogResult == false)
                    {
                        this.txtToCardNumber.Text = "";
                        this.txtToCardNumber.Focus();
                        return;
                    }
                    else
                    {
                        this.toCardId = selectCard.currentCard.Id;
                    }
                }
                
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
           this.MathKeyBoard.Content = new UCNumberKeyboard(this, 0, true);
            // PreviewKeyDown tunnels to the window first, so Escape and Enter are caught before
            // the focused text box handles them.
            this.PreviewKeyDown += new KeyEventHandler(DialogTransferAccount_KeyDown);
            this.txtToCardNumber.Focus();
          
        }

        private void DialogTransferAccount_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    this.DialogResult = false;
                    break;
                case Key.Enter:
                    // Enter runs the same validation as the confirm button; that handler does not
                    // use its arguments, so null is passed.
                    btnConfirm_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Toggles the on-screen keyboard. It closes the keyboard when KeyboardUtils reports it
        /// open, otherwise opens it for this window with the numeric flag set and an offset of -10.
        /// </summary>
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double point = -10;
                Boolean isNumKeyboard = true;
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard,
                    KeyboardUtils.EnumDirection.Bottom, isNumKeyboard, false, point, 0, false);
               

            }
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {

            this.KeyboradTool();
        }

        #region 提示信息
        private void OnMessageTrigger(String message)
        {
          
            this.HintCenter.Title = message;
            Storyboard storyboard = this.FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }

        /// <summary>
        /// Sets the hint background, using the warning color when isWarring is true, then shows the
        /// text and plays the Story4Hint storyboard through OnMessageTrigger.
        /// </summary>
        private void ShowMessage(String message, Boolean isWarring = false)
        {
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }

            this.HintCenter.Background = new SolidColorBrush(color);
         
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }

        #endregion
    }
}
