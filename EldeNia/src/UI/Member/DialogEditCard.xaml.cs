/*
 * Edits the member behind a membership card in a modal window. The card constructor looks the
 * member up by the card's MemberId through PosClient.PosService and fills the form. Confirming, by
 * button or by Enter, validates the ID number and email, copies the form back onto currentMember
 * and closes with DialogResult true. Nothing is saved here, so the caller reads currentMember
 * after a true result. The phone number has no text box: it is held in the phone field and changes
 * only through DialogUpdatePhone.
 */
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.Member
{
    /// <summary>
    /// DialogEditCard.xaml 的交互逻辑
    /// </summary>
    public partial class DialogEditCard : Window
    {
        /// <summary>
        /// 当前会员卡信息
        /// </summary>
        public Card currentCard;
        /// <summary>
        /// 当前会员信息
        /// </summary>
        public Quavenor.Contracts.ViewEntry.Member currentMember;

        /// <summary>
        /// 手机号码
        /// </summary>
        private string phone;

        /// <summary>
        /// message info
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;



        #region 本地方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public DialogEditCard()
        {
            InitializeComponent();
            // Uses the Preview event so Escape and Enter reach the window before the focused
            // control can consume them.
            PreviewKeyDown += new KeyEventHandler(Window_KeyDown);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DialogEditCard(Card card)
            : this()
        {
            InitializeComponent();

            currentCard = card;

            // If no member is found, the form stays blank and currentMember stays null until
            // CheckMember creates a new Member on confirm.
            Quavenor.Contracts.ViewEntry.Member member = PosClient.PosService.Member_GetMemberID(card.MemberId);
            if (member != null)
            {
                currentMember = member;
                this.txtName.Text = member.Name;
                // Gender is nullable, so a null value selects the second option, the same as
                // false.
                if (member.Gender != null && member.Gender == true)
                {
                    this.man.IsChecked = true;
                }
                else
                {
                    this.woman.IsChecked = true;
                }
                // The phone is kept in a field rather than shown for editing, and is written back
                // unchanged on confirm unless DialogUpdatePhone replaced it.
                phone = member.Phone;
                // An unset DateTime formats as 0001-01-01, so it is shown as empty instead of as
                // year 1.
                this.dpBirthday.Text = member.Birthday.ToString("yyyy-MM-dd").Equals("0001-01-01") ? "" : member.Birthday.ToString("yyyy-MM-dd");
                this.txtEmail.Text = member.Email;
                this.txtQQ.Text = member.QQ;
                this.txtID.Text = member.CardId;
                this.txtAddress.Text = member.Address;
            }
        }
        /// <summary>
        /// KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting DialogResult on a modal window also closes it.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                DialogResult = false;//取消
            }
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter reuses the confirm handler, which never reads its sender or event
                // arguments, so passing nulls is fine.
                btnConfirm_Click(null, null);
            }
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so the window is only dragged while
            // it is pressed.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }


        /// <summary>
        /// 确定保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // CheckMember runs first because it also trims the ID box and guarantees currentMember
            // is not null before the fields below are written.
            string message = string.Empty;

            //检查用户信息
            if (!CheckMember(out message))
            {
                this.ShowMessage(message, true);
                return;
            }
            this.currentMember.Name = this.txtName.Text.ToString();
            // IsChecked is a nullable bool, so an unset radio button counts as false.
            this.currentMember.Gender = this.man.IsChecked == true ? true : false;
            this.currentMember.Phone = phone;
            // A blank birthday leaves the stored birthday as it was rather than clearing it.
            if (!string.IsNullOrEmpty(this.dpBirthday.Text.ToString()))
            {
                DateTime birthday;
                if (!DateTime.TryParse(this.dpBirthday.Text.ToString(), out birthday))
                {
                    this.ShowMessage("生日格式错误！", true);
                    return;
                }
                this.currentMember.Birthday = birthday;
            }
            this.currentMember.Email = this.txtEmail.Text.ToString();
            this.currentMember.QQ = this.txtQQ.Text.ToString();
            this.currentMember.CardId = this.txtID.Text.ToString();
            this.currentMember.Address = this.txtAddress.Text.ToString();

            // Validation passed, so a true result closes the dialog and hands the updated
            // currentMember to the caller.
            DialogResult = true;
        }

        /// <summary>
        /// 修改手机号码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DialogUpdatePhone dialogUpdatePhone = new DialogUpdatePhone(phone, this.txtName.Text.ToString(), currentMember);
            dialogUpdatePhone.ShowDialog();
            // The phone changes only when the phone dialog returns true; cancelling keeps the
            // previous number.
            if (dialogUpdatePhone.DialogResult == true)
            {
                phone = dialogUpdatePhone.strPhone;
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            ResetPage();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// 重置页面
        /// </summary>
        private void ResetPage()
        {
            // Only the optional fields are cleared; name, gender and phone keep their values.
            this.txtEmail.Text = "";
            this.txtID.Text = "";
            this.txtQQ.Text = "";
            this.txtAddress.Text = "";
            this.dpBirthday.SelectedDate = null;
        }
        #endregion

        #region 业务方法
        /// <summary>
        /// 身份证验证
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        static bool CheckIDCard(string id)
        {
            // Blank or whitespace input is rejected here, but CheckMember only calls this for a
            // non-blank ID.
            if (string.IsNullOrWhiteSpace(id))
                return false;

            id = id.Trim();

            long n = 0;

            // The ID must be 18 characters with the first 17 numeric, and it must still parse once
            // x or X is read as 0. The n check rejects an ID that starts with "00", since that
            // value falls below 10^16.
            if (id.Length != 18 || !long.TryParse(id.Remove(17), out n) ||
                !long.TryParse(id.Replace('x', '0').Replace('X', '0'), out n) ||
                n < Math.Pow(10, 16))
                return false;

            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62"
                + "x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";

            // The first two digits must equal one entry of this x-separated list. The digits can
            // never contain x, so a match can't straddle two entries.
            if (address.IndexOf(id.Remove(2)) == -1)
                return false;

            // Characters 6 to 13 are read as a date, e.g. "19900115" becomes "199001-15" and then
            // "1990-01-15", and must parse.
            string birth = id.Substring(6, 8).Insert(6, "-").Insert(4, "-");

            DateTime time = new DateTime();
            if (!DateTime.TryParse(birth, out time))
                return false;

            // Each of the first 17 digits is multiplied by its weight in wi and the products are
            // summed; the remainder of the sum divided by 11 indexes verifyArr.
            string[] verifyArr = "1,0,x,9,8,7,6,5,4,3,2".Split(',');
            string[] wi = "7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2".Split(',');
            char[] ai = id.Remove(17).ToCharArray();
            int sum = 0;
            for (int k = 0; k < 17; k++)
                sum += int.Parse(wi[k]) * int.Parse(ai[k].ToString());

            int y = -1;
            // The remainder is 0 to 10, so a sum of 200 gives 2, which expects "x" as the last
            // character, and 0 expects "1".
            Math.DivRem(sum, 11, out y);
            // The last character is lower-cased, so both "X" and "x" match the "x" entry.
            if (verifyArr[y] != id.Substring(17, 1).ToLower())
                return false;

            return true;
        }

        /// <summary>
        /// 检查会员信息是否符合规则
        /// 返回检查信息
        /// </summary>
        /// <returns></returns>
        private bool CheckMember(out string message)
        {
            message = string.Empty;

            // A blank ID is allowed. A filled one is trimmed in the text box itself, so the
            // trimmed value is what gets saved.
            if (!string.IsNullOrWhiteSpace(this.txtID.Text))
            {
                this.txtID.Text = this.txtID.Text.Trim();
                if (!CheckIDCard(this.txtID.Text))
                {
                    message = "无效的身份证号码！";
                    return false;
                }
            }
            // Email is optional and is only format-checked when something other than spaces was
            // typed.
            if (this.txtEmail.Text.Trim() != "" && !Quavenor.Common.TextFormatHelper.IsMailText(Convert.ToString(this.txtEmail.Text.Trim())))
            {
                message = "邮箱格式错误！";
                return false;
            }

            // Creates a fresh Member when the card's member was not found, so confirm always has
            // an object to write to.
            if (currentMember == null)
            {
                currentMember = new Quavenor.Contracts.ViewEntry.Member();
            }
            return true;

        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// 启动小键盘
        /// </summary>
        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard: closes it if it is open, otherwise opens it below
            // this window.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double Top = -5.0;
                bool isActiveHandle = true;
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, isFullWidth: isActiveHandle, topExcursion: Top, inParentCenter: false);
            }
        }

        /// <summary>
        /// 打开小键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
        #endregion

        #region 中心信息提示器
        /// <summary>
        /// 中心信息提示器
        /// </summary>
        /// <param name="message"></param>
        void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            // FindResource throws when the key is missing, so the null check only guards against a
            // resource that isn't a Storyboard.
            Storyboard storyboard = FindResource("Story4Hint") as Storyboard;
            if (null != storyboard)
            {
                storyboard.Begin(this);
            }
        }
        /// <summary>
        /// 信息提示处理
        /// </summary>
        /// <param name="message">提示信息</param>
        void ShowMessage(string message, bool isWarring = false)
        {
            // Normal messages use an opaque green background; warnings switch it to a red-orange.
            System.Windows.Media.Color color = System.Windows.Media.Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = System.Windows.Media.Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            // The delegate is rebuilt on each call and invoked at once, so the message is shown
            // synchronously.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }
        #endregion
    }
}
