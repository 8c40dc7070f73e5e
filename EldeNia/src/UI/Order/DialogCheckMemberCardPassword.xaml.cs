/*
 * Checks a typed password against a member card's stored password and closes with true on a match,
 * or false when the change button is pressed. Each non-empty wrong entry is counted, and the
 * fourth one freezes the card instead of showing a hint. The outcome is exposed through the public
 * fields and DialogResult. Hint text is shown by setting HintCenter's title and playing the
 * Story4Hint storyboard.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Common;
using static Quavenor.Contracts.QuavenorEnums;
using EldeNia.UIL.Custom;
using System.Windows.Input;
using System.Windows.Media.Animation;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Order
{
    /// <summary>
    /// DialogCheckMemberCardPassword.xaml 的交互逻辑
    /// </summary>
    public partial class DialogCheckMemberCardPassword : Dialog.BaseDialog
    {
        /// <summary>
        /// Re-created on every MessageInfoShow call and invoked at once.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;
        public ShortCard currentCard;

        /// <summary>
        /// Counts only non-blank attempts, because blank input returns before the increment.
        /// </summary>
        int enterCount = 0;
        public string strPassword = string.Empty;
        public bool isFreezeFalg = false;

        public DialogCheckMemberCardPassword(ShortCard membercard)
        {
            InitializeComponent();
            currentCard = membercard;
            Title = string.Format("输入密码 - {0}", currentCard.CardNumber);
            textPassword.Focus();
            textPassword.SelectAll();
        }
        private void textPassword_KeyDown(object sender, KeyEventArgs e)
        {
            //通过回车，转化为鼠标单击事件
            if (e.Key == Key.Return)
            {
                // KeyEventArgs derives from RoutedEventArgs, so Enter can reuse the button handler
                // as is.
                btnSure_Click(this, e);
            }
        }

        private void btnSure_Click(object sender, RoutedEventArgs e)
        {
            strPassword = textPassword.Password.Trim();
            if (string.IsNullOrWhiteSpace(strPassword))
            {
                MessageInfoShow("请输入密码！");
                textPassword.Focus();
                return;
            }
            enterCount++;

            // The typed text is run through CryptUtil.Encrypt with a fixed key and compared with
            // the card's stored value. Setting DialogResult to true closes the dialog.
            if (currentCard.Password == CryptUtil.Encrypt(strPassword, "CARD_PASSWORD_KEY"))
            {
                DialogResult = true;
            }
            else
            {
                // The count is shown only from the second try on, e.g. the first miss gives
                // "密码错误!" and the second gives "密码错误2次!".
                string msg = string.Format("密码错误{0}!", enterCount > 1 ? string.Format("{0}次", enterCount) : "");
                // With greater-than-3, tries one to three show the message, and the fourth wrong
                // try freezes the card with no retry hint.
                if (enterCount > 3)
                {
                    FreezeCard();//冻结此会员卡
                    return;
                }
                MessageInfoShow(msg);
                textPassword.SelectAll();
            }
        }
        /// <summary>
        /// 输密码次数超过3次，冻结会员卡
        /// </summary>
        private void FreezeCard()
        {
            if (currentCard != null)
            {
                string msg = "";
                // Only Id and CardNumber are copied for the freeze call.
                Card card = new Card { Id = currentCard.Id, CardNumber = currentCard.CardNumber };
                isFreezeFalg = EldeNia.UIL.UI.Member.PageMember.Freeze(card, out msg);//冻结操作
                if (isFreezeFalg)
                {
                    MessageInfoShow("此卡已冻结！");
                    Title = string.Format("已冻结 - {0}", currentCard.CardNumber);
                    // Disabling the box stops further entries once the freeze succeeds.
                    textPassword.IsEnabled = false;
                }
            }
        }

        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            Storyboard sb = this.FindResource("Story4Hint") as Storyboard;
            if (sb != null)
                sb.Begin(this);
        }
        private void MessageInfoShow(string message)
        {
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }

        private void btnChange_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void KeyboradTool()
        {
            // The same button toggles the on-screen keyboard, closing it if it is already open.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double customMarginRight = -10; bool topAlign = true;
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, topAlign, false, customMarginRight, 0, false);
            }
        }
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
    }
}
