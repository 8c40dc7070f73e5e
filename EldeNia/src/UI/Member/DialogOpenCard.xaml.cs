/*
 * A modal WPF window for opening a membership card: it collects member details and a card number,
 * checks them against the server through PosClient.PosService, and closes with DialogResult true
 * only when both pass. Leaving the card number box looks up a card in "发卡" status into
 * currentCard, and leaving the name or phone box loads a matching member into currentMember. On
 * confirm, CheckMember runs first and copies the form into currentMember, then CheckCard resolves
 * the card if needed, checks its category dates and writes the password and remark onto it. The
 * password lives in a field set only through a separate input dialog, and hints appear through a
 * colored animated banner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using EldeNia.UIL.UI.UC;
using EldeNia.UIL.Custom;

namespace EldeNia.UIL.UI.Member
{
    /// <summary>
    /// DialogOpenCard.xaml 的交互逻辑
    /// </summary>
    public partial class DialogOpenCard : Window
    {
        /// <summary>
        /// Holds the card to open. It is preset by the card constructor or set by the card-number
        /// lookup, and is cleared back to null whenever the number box loses focus or Enter is
        /// pressed in it.
        /// </summary>
        public Quavenor.Contracts.ViewEntry.Card currentCard = null;
        /// <summary>
        /// Holds the server's member record when a lookup matches; otherwise CheckMember creates a
        /// new one. By the time DialogResult is set true it holds the trimmed form values.
        /// </summary>
        public Quavenor.Contracts.ViewEntry.Member currentMember = null;
        /// <summary>
        /// Stays null until the password dialog is confirmed, and ResetPage sets it to empty;
        /// CheckCard copies whatever it holds onto the card.
        /// </summary>
        string password = null;
        ControlHint.DelegateMessageTrigger messageTrigger;

        public DialogOpenCard()
        {
            InitializeComponent();
            this.PreviewKeyDown += Window_KeyDown;
        }

        public DialogOpenCard(Quavenor.Contracts.ViewEntry.Card card) : this()
        {
            this.currentCard = card;
            // Looks up the member by the card's stored name and phone so email and QQ can be
            // prefilled; name and phone come from the card itself either way.
            var member = PosClient.PosService.Member_GetMember(card.MemberName, card.MemberPhone);
            if (member != null)
            {
                currentMember = member;
                txtEmail.Text = member.Email;
                txtQQ.Text = member.QQ;
            }
            this.txtName.Text = card.MemberName;
            this.txtPhone.Text = card.MemberPhone;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog as cancelled, and Handled stops the key from reaching the
            // focused control.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                this.DialogResult = false;
            }
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                // Enter does not move focus, so the number box's LostFocus lookup has not run yet.
                // Clearing currentCard makes CheckCard look the card up again from the typed
                // number.
                if (txtCardNumber.IsKeyboardFocused)
                {
                    currentCard = null;
                }
                this.btnConfirm_Click(null, null);
            }
        }
        /// <summary>
        /// 按下标题栏可以移动窗体
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                this.DragMove();
            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            string message = string.Empty;
            // Member checks run before card checks, so only the first failing rule is shown and
            // the card is not looked up while member fields are invalid.
            if (!CheckMember(out message))
            {
                ShowMessage(message, isWarring: true);
                return;
            }
            if (!CheckCard(out message))
            {
                ShowMessage(message, isWarring: true);
                return;
            }
            // Setting DialogResult closes a window shown with ShowDialog; currentMember and
            // currentCard are complete at this point.
            this.DialogResult = true;
        }

        /// <summary>
        /// Any earlier card is dropped first, so a failed or empty lookup leaves currentCard null
        /// and the category box empty.
        /// </summary>
        private void txtCardNumber_LostFocus(object sender, RoutedEventArgs e)
        {
            currentCard = null;
            txtCardCategory.Text = "";
            try
            {
                var cards = PosClient.PosService.Member_GetCardListByNumber(txtCardNumber.Text);
                // Only cards whose Status equals "发卡" can be opened; when several match, the first
                // is used.
                cards = cards.Where(c => c.Status == "发卡").ToList();
                if (cards != null && cards.Count > 0)
                {
                    currentCard = cards[0];
                    txtCardCategory.Text = currentCard.CardCategoryName;
                }
                else
                {
                    ShowMessage("卡号错误，或已开卡！", isWarring: true);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void txtName_LostFocus(object sender, RoutedEventArgs e)
        {
            FillMemberInfo();
        }

        private void txtPhone_LostFocus(object sender, RoutedEventArgs e)
        {
            // A badly formatted phone shows a hint and skips the member lookup, so the fields keep
            // what was typed.
            if (!Quavenor.Common.TextFormatHelper.IsPhoneText(txtPhone.Text))
            {
                ShowMessage("电话号码格式错误！", isWarring: true);
                return;
            }
            FillMemberInfo();
        }

        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            ResetPage();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        void ResetPage()
        {
            // Password is reset to empty rather than null; currentCard and currentMember are not
            // touched here.
            password = string.Empty;
            txtCardCategory.Text = "";
            txtCardNumber.Text = "";
            txtEmail.Text = "";
            txtID.Text = "";
            txtName.Text = "";
            txtPhone.Text = "";
            txtQQ.Text = "";
            txtAddress.Text = "";
            txtRemark.Text = "";
            dpBirthday.SelectedDate = null;

        }

        /// <summary>
        /// Looks the member up by trimmed name and phone. On a match, every listed field, including
        /// name and phone, is overwritten with the stored values. If nothing matches or the call
        /// throws, currentMember stays null and the typed values remain.
        /// </summary>
        void FillMemberInfo()
        {
            currentMember = null;
            try
            {
                currentMember = PosClient.PosService.Member_GetMember(txtName.Text.Trim(), txtPhone.Text.Trim());
                if (currentMember != null)
                {
                    txtQQ.Text = currentMember.QQ;
                    txtPhone.Text = currentMember.Phone;
                    txtName.Text = currentMember.Name;
                    txtID.Text = currentMember.CardId;
                    txtEmail.Text = currentMember.Email;
                    dpBirthday.SelectedDate = currentMember.Birthday;
                }
            }
            catch (Exception ex)
            {
               
            }
        }
        /// <summary>
        /// Checks an 18-character ID number: the first 17 characters must be digits and the last a
        /// digit or x/X. The first two digits must appear in the code list, characters 7–14 must
        /// parse as a date, and the check character must match a weighted sum.
        /// </summary>
        static bool CheckIDCard(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                return false;
            }
            id = id.Trim();
            long n = 0;
            // Replacing x/X with 0 lets the full 18 characters parse as a number. 18 digits fit in
            // a long, and n below 10^16 only happens when both leading digits are 0.
            if (id.Length != 18 || !long.TryParse(id.Remove(17), out n) || !long.TryParse(id.Replace('x', '0').Replace('X', '0'), out n) || n < Math.Pow(10, 16))
            {
                return false;
            }
            string x = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            // Matches the first two characters as a substring of the list, so a two-digit code
            // found anywhere in it passes.
            if (x.IndexOf(id.Remove(2)) == -1)
            {
                return false;
            }
            // For "19900101", Insert(6,"-") gives "199001-01" and then Insert(4,"-") gives
            // "1990-01-01". Inserting at the later index first keeps the earlier index valid.
            string birth = id.Substring(6, 8).Insert(6, "-").Insert(4, "-");
            DateTime time = new DateTime();
            if (!DateTime.TryParse(birth, out time))
            {
                return false;
            }
            string[] arrVarifyCode = ("1,0,x,9,8,7,6,5,4,3,2").Split(',');
            string[] Wi = ("7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2").Split(',');
            char[] Ai = id.Remove(17).ToCharArray();
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                sum += int.Parse(Wi[i]) * int.Parse(Ai[i].ToString());
            }
            int y = -1;
            // The remainder y of the weighted sum divided by 11 indexes the expected check
            // character. For example, y = 0 expects "1" and y = 2 expects "x". The last character
            // is lowercased so "X" matches.
            Math.DivRem(sum, 11, out y);
            if (arrVarifyCode[y] != id.Substring(17, 1).ToLower())
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Validation runs in order: required name and phone, phone format, an optional ID number,
        /// then an optional email. On success, the trimmed form values are written into
        /// currentMember, which is created if no lookup found one.
        /// </summary>
        bool CheckMember(out string message)
        {
            message = string.Empty;
            if (txtName.Text.Trim() == "")
            {
                message = "姓名不能为空！";
                return false;
            }
            if (txtPhone.Text.Trim() == "")
            {
                message = "电话不能为空！";
                return false;
            }

            if (!Quavenor.Common.TextFormatHelper.IsPhoneText(txtPhone.Text))
            {
                message = "电话号码格式错误！";
                return false;
            }
            if (!string.IsNullOrWhiteSpace(txtID.Text))
            {
                // The trimmed ID is written back to the box so the value checked is the same one
                // stored in CheckIDCard and CardId.
                txtID.Text = txtID.Text.Trim();
                if (!CheckIDCard(txtID.Text))
                {
                    message = "无效的身份证号码！";
                    return false;
                }
            }
            if (txtEmail.Text.Trim() != "" && !Quavenor.Common.TextFormatHelper.IsMailText(txtEmail.Text.Trim()))
            {
                message = "邮箱格式错误！";
                return false;
            }
            if (currentMember == null)
            {
                currentMember = new Quavenor.Contracts.ViewEntry.Member();
            }
            currentMember.Name = txtName.Text.Trim();
            currentMember.Phone = txtPhone.Text.Trim();
            currentMember.QQ = txtQQ.Text.Trim();
            currentMember.Phone = txtPhone.Text.Trim();
            currentMember.CardId = txtID.Text.Trim();
            currentMember.Email = txtEmail.Text.Trim();
            return true;
        }

        bool CheckCard(out string message)
        {
            message = string.Empty;
            if (txtCardNumber.Text.Trim() == "")
            {
                message = "卡号不能为空！";
                return false;
            }
            try
            {
                // A card already resolved by the constructor or the number-box lookup skips this
                // server query.
                if (currentCard == null)
                {
                    var cards = PosClient.PosService.Member_GetCardListByNumber(txtCardNumber.Text);
                    if (cards == null || cards.Count < 1)
                    {
                        message = "会员卡不存在！";
                        return false;
                    }
                    // The first branch already returned on an empty list, so this block always
                    // runs when reached.
                    if (cards.Count>0)
                    {//判断卡状态
                        cards = cards.Where(c => c.Status == "发卡").ToList();
                        if (cards.Count < 1)
                        {
                            message = "会员开不是发卡状态,不能开卡！";
                            return false;
                        }
                        currentCard = cards[0];
                    }
                    
                    
                    if (currentCard == null)
                    {
                        message = "会员卡不存在！";
                        return false;
                    }
                }
                // The category check runs for preset cards too, so an out-of-period category
                // blocks the open either way.
                if (!CheckCardCategory(currentCard.CardCategoryId, out message))
                {
                    return false;
                }

                // The password and remark are written onto the card only after every check passes.
                currentCard.Password = password;
                currentCard.Remark = txtRemark.Text.ToString();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        bool CheckCardCategory(int id, out string message)
        {
            message = string.Empty;
            try
            {
                var cardCategory = PosClient.PosService.Member_GetCardCategoryById(id);
                if (cardCategory == null)
                {
                    message = "此卡卡类型异常！";
                    return false;
                }
                // The date checks run only when a bound is set; a category with neither start nor
                // end time passes. Both are compared with the local clock.
                if (cardCategory.StartTime != null && cardCategory.StartTime > DateTime.Now)
                {
                    message = "此卡不在使用期！";
                    return false;
                }
                if (cardCategory.EndTime != null && cardCategory.EndTime < DateTime.Now)
                {
                    message = "此卡已过期！";
                    return false;
                }
            }
            catch (Exception e)
            {
                message = "检查卡类型失败，请检查网络！";
                return false;
            }
            return true;
        }

        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var diaolog = new DialogInputPassword();
            // The password is kept only when the dialog is confirmed; cancelling leaves the
            // previous value.
            diaolog.ShowDialog();
            if (diaolog.DialogResult == true)
            {
                password = diaolog.password;
            }
        }

        #region 触摸屏键盘

        private void KeyboradTool()
        {
            // KeyboardUtils keeps the open state itself, so the same button closes the keyboard
            // when it is open and opens it docked at the bottom when it is closed.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double offsetY = -5;
                bool isAutoHide = true;
                KeyboardUtils.StartKeyboardHelper(
                    this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, isAutoHide, false, offsetY, 0, false);
            }
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        //控件弹出提示
        void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // The banner title is set before the Story4Hint storyboard starts, so the animation
            // shows the new text.
            var storyboard = this.FindResource("Story4Hint") as System.Windows.Media.Animation.Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }

        void ShowMessage(string message, bool isWarring = false)
        {
            // Hints use a green background by default and red when isWarring is true.
            var colorInfo = System.Windows.Media.Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                colorInfo = System.Windows.Media.Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new System.Windows.Media.SolidColorBrush(colorInfo);

            // The message is routed through a ControlHint delegate that points at
            // OnMessageTrigger, which sets the text and starts the animation.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Expands the panel to the taller layout and shows the four detail lines and the up
            // element in place of the short message.
            title.Height = 515;
            stackPanel.Height = 416;
            message.Visibility = Visibility.Collapsed;
            message1.Visibility = Visibility.Visible;
            message2.Visibility = Visibility.Visible;
            message3.Visibility = Visibility.Visible;
            message4.Visibility = Visibility.Visible;
            up.Visibility = Visibility.Visible;
        }


        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Restores the shorter heights and the single short message, hiding the detail lines
            // and the up element.
            title.Height = 344;
            stackPanel.Height = 240;
            message.Visibility = Visibility.Visible;
            message1.Visibility = Visibility.Collapsed;
            message2.Visibility = Visibility.Collapsed;
            message3.Visibility = Visibility.Collapsed;
            message4.Visibility = Visibility.Collapsed;
            up.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Applies the same expanded layout as the image handler, so clicking this text works like
        /// clicking the image.
        /// </summary>
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            title.Height = 515;
            stackPanel.Height = 416;
            message.Visibility = Visibility.Collapsed;
            message1.Visibility = Visibility.Visible;
            message2.Visibility = Visibility.Visible;
            message3.Visibility = Visibility.Visible;
            message4.Visibility = Visibility.Visible;
            up.Visibility = Visibility.Visible;
        }

        #endregion
    }

}
