/*
 * A modal window that looks up a second member by card number and phone so a card can be
 * transferred to them. The card passed to the constructor fills the read-only card labels once the
 * window loads, and a number pad is attached to the phone box. Confirm and the Enter key both run
 * CheckData, which queries PosClient.PosService. The window closes with DialogResult true only
 * when an enabled member is found, leaving TransferMember and memberId for the caller to read.
 * Escape and the close button return false, and failed checks show a red banner.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EldeNia.UIL.UI.UC;
using System.Media;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Contracts;
using EldeNia.UIL.Custom;

namespace EldeNia.UIL.UI.Member
{
    public partial class DialogTransferOwner : Window
    {   
        /// <summary>
        /// Assigned on every CheckData lookup. When the dialog returns true, it holds the enabled
        /// member that was found.
        /// </summary>
        public Quavenor.Contracts.ViewEntry.Member TransferMember;
        /// <summary>
        /// Copied from TransferMember.Id only after the member passes both the null check and the
        /// enabled check.
        /// </summary>
        public int memberId;
        public Card currentCard;

        #region CenterDisplayBox

        /// <summary>
        /// Rebuilt on every ShowMessage call and used only to invoke OnMessageTrigger.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger = null;

        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // FindResource throws when the key is missing, so the null check only skips playback
            // when the resource is not a Storyboard.
            Storyboard story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            // Green is used for normal notices and is replaced by red-orange when isWarring is
            // true.
            Color backgroudColor = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                backgroudColor = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new SolidColorBrush(backgroudColor);
            this.messageTrigger = new ControlHint.DelegateMessageTrigger(this.OnMessageTrigger);
            this.messageTrigger(message);
        }
        #endregion
        public DialogTransferOwner(Card card)
        {
            InitializeComponent();
            this.PreviewKeyDown += DialogTransferOwner_PreviewKeyDown;

            // Must be set before Loaded fires, because the Loaded handler reads its fields; a null
            // card would throw there.
            this.currentCard = card;
            this.Loaded += DialogTransferOwner_Loaded;
        }

        private void DialogTransferOwner_Loaded(object sender, RoutedEventArgs e)
        {
            this.MathKeyBoard.Content = new UC.UCNumberKeyboard(txtPhone, 0, true);
            this.tbCardMember.Text = currentCard.MemberName;
            this.tbCardNumber.Text = currentCard.CardNumber;
            this.tbCardPhone.Text = currentCard.MemberPhone;
            // Focus starts on txtName, which CheckData reads as the card number.
            txtName.Focus();
        }

        void DialogTransferOwner_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    // Setting DialogResult on a window opened with ShowDialog closes it and
                    // returns the value to the caller.
                    this.DialogResult = false;
                    break;
                case Key.Return:
                    // Enter reuses the confirm path with null arguments, which the handler never
                    // reads.
                    this.btnConfirm_Click(null,null);
                    break;
            }
           
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, hence the state check.
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                this.DragMove();
            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            string msg = string.Empty;
            // On failure the window stays open. When CheckData fails through an exception, msg is
            // still empty and the banner shows no text.
            if (!CheckData(out msg))
            {
                ShowMessage(msg, true);
                return;
            }


            this.DialogResult = true;
        }

        private bool CheckData(out string message)
        {
            message = string.Empty;
            try
            {
                // Both inputs are trimmed, so whitespace counts as empty. The card is checked
                // first, so when both are empty only the card message appears.
                string cardNum = txtName.Text.Trim();
                if (cardNum == string.Empty)
                {
                    message = "会员卡不能为空！";
                    return false;
                }
                string phone = txtPhone.Text.Trim();
                if (phone == string.Empty)
                {
                    message = "会员电话不能为空！";
                    return false;
                }


                // The member must match both card number and phone; a null result means no such
                // member.
                TransferMember = PosClient.PosService.Member_GetMember(cardNum, phone);

                if (TransferMember == null)
                {
                    message = "会员不存在！";
                    return false;
                }

                if (!TransferMember.IsEnabled)
                {
                    message = "此会员已停用，不可操作！";
                    return false;
                }

                this.memberId = TransferMember.Id;

                return true;
            }
            catch
            {
                // Any exception, for example from the service call, rejects the input and leaves
                // message empty.
                return false;
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void KeyboradTool()
        {
            // Acts as a toggle: a second press closes the open keyboard instead of opening
            // another.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
                return;
            }
            double ver_proportion = -10; //[可选参数，弹出键盘时，位于键盘上方件应该有的偏移量(相对于键盘的高度的百分比)]
            bool is_AutoCorrect = true; //[可选参数，当窗体在键盘之后才打开，窗体自身控件的位置是否自动随键盘方向做位置调整]
            KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, is_AutoCorrect, false, ver_proportion);
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            this.KeyboradTool();
        }
    }
}
