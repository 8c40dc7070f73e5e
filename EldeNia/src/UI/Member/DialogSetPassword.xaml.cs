/*
 * Lets the cashier change or clear a member card's password in one of two tabs. Tab 0 checks the
 * old password when the card has one, validates the new one and sends both to
 * PosService.Member_ModifyCardPassword. Tab 1 proves ownership by the old password or by the
 * owner's name and phone, then calls Member_ClearPassword. Validation methods fill the shared
 * fields oldPsw, newPsw and oldMember, encrypting passwords with CryptUtil.Encrypt, so they must
 * run before the comparison and server steps that read those fields. Success closes the dialog
 * with DialogResult true; a failure shows a hint and keeps it open.
 */
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using EldeNia.UIL.Custom;
using Quavenor.Common;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Member
{
    /// <summary>
    /// DialogSetPassword.xaml 的交互逻辑
    /// </summary>
    public partial class DialogSetPassword : Window
    {
        #region 属性

        /// <summary>
        /// 旧密码
        /// </summary>
        public string oldPsw;

        /// <summary>
        /// 新密码
        /// </summary>
        public string newPsw;
        /// <summary>
        /// 是否验证了旧密码
        /// </summary>
        bool isCheckedPassword;
        /// <summary>
        /// 当前输入的Card
        /// </summary>
        Card currentCard;

        /// <summary>
        /// 查询到的会员
        /// </summary>
        private Quavenor.Contracts.ViewEntry.Member oldMember;


        /// <summary>
        /// 提示
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger = null;
        #endregion

        #region 构造方法

        /// <summary>
        /// Only stores the card; control setup and event hooks are done in
        /// DialogSetPassword_Loaded.
        /// </summary>
        public DialogSetPassword(Card card)
        {
            InitializeComponent();
            currentCard = card;
            this.Loaded += DialogSetPassword_Loaded;
        }
        #endregion

        #region 窗口事件
        /// <summary>
        /// 窗口打开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DialogSetPassword_Loaded(object sender, RoutedEventArgs e)
        {
            txtOldPsw.Focus();
            txtOldPsw.SelectAll();
            // Whether the card already has a password decides if the old-password panel and the
            // reset tab are available.
            HasPassword(!string.IsNullOrWhiteSpace(currentCard.Password));
            this.PreviewKeyDown += DialogSetPassword_PreviewKeyDown;
            rdChoosePassword.Checked += Radio_Checked;
            rdChooseName.Checked += Radio_Checked;
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DialogSetPassword_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Only Escape is handled here; it closes the dialog with a false result.
                case Key.Escape:
                    //关闭
                    DialogResult = false;
                    break;
            }
        }


        /// <summary>
        ///拖动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the window be moved by dragging this grid while the left button is held.
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                DragMove();
            }
        }
        #endregion

        #region 辅助方法



        #region 通用



        /// <summary>
        /// 设置是否包含有密码
        /// </summary>
        /// <param name="has">true为设置，false为重设</param>
        public void HasPassword(bool has)
        {
            // A card with a password needs the old one to change it and may be reset; without one,
            // the old-password panel is hidden, the reset tab is disabled and focus goes to the
            // new-password box.
            if (has)
            {
                PanelNewPsw.Visibility = Visibility.Visible;
                tabReset.IsEnabled = true;
                txtOldPsw.Focus(); 
            }
            else
            {
                PanelNewPsw.Visibility = Visibility.Collapsed;
                tabReset.IsEnabled = false;
                txtNewPsw.Focus();
            }
        }

        /// <summary>
        /// 切换页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Acts only when the sender is tabReset; it re-applies the checked radio's input state
            // so the right boxes are enabled and focused.
            if (sender == tabReset)
            {
                //选中
                if (rdChoosePassword.IsChecked == true)
                {
                    ChooseRadio(rdChoosePassword, false);
                }
                else
                {
                    ChooseRadio(rdChooseName, false);
                }
            }
        }

        /// <summary>
        /// 启用录入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="isenble"></param>
        void ChooseRadio(object sender, bool isenble)
        {
            // With isenble false, as in every call here, the password radio enables only txtPsw
            // and the name radio enables only name and phone; true would invert both.
            if (sender == this.rdChoosePassword)
            {
                this.txtName.IsEnabled = isenble;
                this.txtPhone.IsEnabled = isenble;

                this.txtPsw.IsEnabled = !isenble;
                this.txtPsw.Focus();
                this.txtPsw.SelectAll();
            }
            if (sender == this.rdChooseName)
            {
                this.txtName.IsEnabled = !isenble;
                this.txtPhone.IsEnabled = !isenble;

                this.txtPsw.IsEnabled = isenble;
                this.txtName.Focus();
                this.txtName.SelectAll();
            }
        }

        /// <summary>
        /// 改变Radio状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Radio_Checked(object sender, RoutedEventArgs e)
        {
            // Each radio switch enables its own inputs and moves focus there.
            ChooseRadio(sender, false);
        }
        #endregion
        #region 修改密码
        /// <summary>
        /// 密码修改,重设界面确认方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            string resultMessage = string.Empty;
            switch (TabPasswordSet.SelectedIndex)
            {
                case 0:
                    //修改密码
                    CheckDataTableModify(out resultMessage);
                    //验证原密码
                    if (PanelNewPsw.IsVisible && !isCheckedPassword && !CheckOldPassword(currentCard, out resultMessage))
                    {
                        isCheckedPassword = false;
                        txtOldPsw.Focus();
                        txtOldPsw.SelectAll();
                        ShowMessage(resultMessage);
                        return;
                    }
                    //验证并重设密码
                    if (!CheckDataTableModify(out resultMessage))
                    {
                        ShowMessage(resultMessage, true);
                        return;
                    }
                    // Both passwords go to the server encrypted; for a card without a password
                    // oldPsw is the empty trimmed text, which is not encrypted.
                    if (!ResetPassword(currentCard, oldPsw, newPsw, out resultMessage))
                    {
                        ShowMessage(resultMessage, true);
                        return;
                    }

                    break;

                case 1:
                    //重设密码
                    //验证表单
                    if (!CheckDataTableReset(out resultMessage))
                    {
                        ShowMessage(resultMessage, true);
                        return;
                    }
                    // CheckDataTableReset has already filled oldPsw or oldMember for whichever
                    // ownership proof the radios select.
                    if (rdChoosePassword.IsChecked == true)
                    {
                        //原密码验证
                        if (!CheckOldPassword(currentCard, out resultMessage))
                        {
                            ShowMessage(resultMessage, true);
                            return;
                        }
                    }
                    else
                    {
                        //验证会员身份
                        if (!CheckDataMember(oldMember, out resultMessage))
                        {
                            ShowMessage(resultMessage, true);
                            return;
                        }
                    }

                    //清空密码
                    if (!ClearPassword(currentCard, out resultMessage))
                    {
                        ShowMessage(resultMessage, true);
                        return;
                    }
                    break;
            }
            // Reached after the selected tab's checks and server call have passed.
            DialogResult = true;
        }

        /// <summary>
        /// 重设密码界面表单验证
        /// </summary>
        /// <param name="message">输出的信息</param>
        /// <returns>是/否</returns>
        bool CheckDataTableReset(out string message)
        {
            // Starts as passing; the password branch clears canSave for a blank entry, and the
            // name branch throws to reach the focus logic in the catch block.
            bool canSave = true;
            int errorIndex = 0;
            message = "请输入合法字符!";
            try
            {
                if (rdChoosePassword.IsChecked == true)
                {
                    errorIndex = 1;
                    message = "密码输入错误!";
                    // Trimmed, then encrypted with the same key as the modify tab, so
                    // CheckOldPassword can compare it with card.Password as a string.
                    oldPsw = this.txtPsw.Password.Trim();

                    if (!string.IsNullOrWhiteSpace(oldPsw))
                    {
                        oldPsw = CryptUtil.Encrypt(oldPsw, "ENCRYPTION_KEY_PLACEHOLDER");
                    }
                    else
                    {
                        // A blank password fails without an exception, so focus is not moved to
                        // txtPsw.
                        canSave = false;
                    }
                }
                else
                {
                    errorIndex = 2;
                    // A fresh Member holds the typed name and phone for CheckDataMember, which may
                    // later replace it with the server's record.
                    oldMember = new Quavenor.Contracts.ViewEntry.Member();
                    oldMember.Name = this.txtName.Text.Trim();
                    if (string.IsNullOrWhiteSpace(oldMember.Name))
                    {
                        message = "姓名不能为空!";
                        // Throwing jumps to the catch block, where errorIndex 2 focuses the name
                        // box; message already holds the empty-name text.
                        throw new Exception();
                    }
                    errorIndex = 3;
                    oldMember.Phone = this.txtPhone.Text.Trim();
                    if (string.IsNullOrWhiteSpace(oldMember.Phone))
                    {
                        message = "联系电话不为空!";
                        // errorIndex 3 sends focus to the phone box.
                        throw new Exception();
                    }

                    if (oldMember.Phone != string.Empty)
                    {
                        message = "联系电话格式不正确!";
                    }
                }
                return canSave;
            }
            catch (Exception ex)
            {
                if (message.Length < 0)
                {
                    message = ex.Message;
                }
                // errorIndex records which field was being checked, so that input gets focus and
                // its text is selected.
                switch (errorIndex)
                {
                    case 1:
                        this.txtPsw.Focus();
                        this.txtPsw.SelectAll();
                        break;
                    case 2:
                        this.txtName.Focus();
                        this.txtName.SelectAll();
                        break;
                    case 3:
                        this.txtPhone.Focus();
                        this.txtPhone.SelectAll();
                        break;
                    default:
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// 表单验证
        /// </summary>
        /// <param name="message">提示信息</param>
        /// <returns>通过验证</returns>
        private bool CheckDataTableModify(out string message)
        {
            string confirmPsw = string.Empty;
            message = string.Empty;
            int errorIndex = 0;
            try
            {
                errorIndex = 1;
                // The old password is encrypted only when non-blank; an empty entry stays empty.
                oldPsw = this.txtOldPsw.Password.Trim();
                errorIndex = 2;
                newPsw = this.txtNewPsw.Password.Trim();
                if (!string.IsNullOrWhiteSpace(oldPsw))
                {
                    oldPsw = CryptUtil.Encrypt(oldPsw, "ENCRYPTION_KEY_PLACEHOLDER");
                }
                if (newPsw == string.Empty)
                {
                    message = "新密码不为空！";
                    return false;
                }
                // Length is counted after Trim and before encryption: '  12345 ' trims to five
                // characters and is rejected.
                if (newPsw.Length < 6)
                {
                    message = "密码至少6位！";
                    return false;
                }
                errorIndex = 3;
                confirmPsw = this.txtConfirmNewPsw.Password.Trim();
                // Compared as plain trimmed text, before newPsw is encrypted.
                if (newPsw != confirmPsw)
                {
                    message = "输入的新密码与确认密码不一致！";
                    return false;
                }
                // newPsw is encrypted only after all checks pass; every false path returns before
                // this.
                newPsw = CryptUtil.Encrypt(newPsw, "ENCRYPTION_KEY_PLACEHOLDER");
                return true;
            }
            catch (Exception ex)
            {
                if (message.Length < 0)
                {
                    message = ex.Message;
                }
                // Focus goes to the field whose step was running when an exception was thrown.
                switch (errorIndex)
                {
                    case 1:
                        this.txtOldPsw.Focus();
                        this.txtOldPsw.SelectAll();
                        break;
                    case 2:
                        this.txtNewPsw.Focus();
                        this.txtNewPsw.SelectAll();
                        break;
                    case 3:
                        this.txtConfirmNewPsw.Focus();
                        this.txtConfirmNewPsw.SelectAll();
                        break;
                    default:
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// 验证用户信息
        /// </summary>
        /// <param name="member">用户信息</param>
        /// <param name="message">提示错误</param>
        /// <returns></returns>
        public bool CheckDataMember(Quavenor.Contracts.ViewEntry.Member member, out string message)
        {
            // message starts with the network-failure text, so after an exception that text is
            // kept, since it is not empty and ex.Message is not used.
            bool result = true;
            message = "操作失败，请检查网络！";
            try
            {
                // Both owner checks run; if name and phone both differ, the name message is
                // returned because it is set last.
                if (currentCard.MemberPhone != member.Phone)
                {
                    message = "电话与该会员卡所有者电话不符！";
                    result = false;
                }
                if (currentCard.MemberName != member.Name)
                {
                    message = "姓名与该会员卡所有者姓名不符！";
                    result = false;
                }
                if (result)
                {
                    // The server lookup replaces oldMember and is reached only when both typed
                    // values match the card's owner.
                    oldMember = PosClient.PosService.Member_GetMember(member.Name, member.Phone);
                    if (null == oldMember)
                    {
                        message = "无此会员信息!";
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (message.Length < 1)
                {
                    message = ex.Message;
                }
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 验证原密码
        /// </summary>
        /// <param name="currentCard">当前会员卡</param>
        /// <param name="message">信息</param>
        /// <returns>验证是否成功</returns>
        public bool CheckOldPassword(Card currentCard, out string message)
        {
            message = string.Empty;
            bool result = true;

            // Compares the card's stored password with the oldPsw field rather than a passed
            // value, so a validation method must have filled and encrypted oldPsw first.
            if (currentCard.Password != oldPsw)
            {
                message = "密码不正确！";
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 服务器端重设密码
        /// </summary>
        /// <param name="card">会员卡</param>
        /// <param name="currentOldPasswrod">原密码</param>
        /// <param name="currentNewPassword">新密码</param>
        /// <param name="msg">返回信息</param>
        /// <returns>执行结果</returns>
        bool ResetPassword(Card card, string currentOldPasswrod, string currentNewPassword, out string msg)
        {
            msg = string.Empty;
            try
            {
                // The window's currentCard is sent with the already encrypted old and new
                // passwords; the service supplies the result and msg.
                return PosClient.PosService.Member_ModifyCardPassword(out msg, currentCard, currentOldPasswrod, currentNewPassword, 0);
            }
            catch (Exception ex)
            {
                // An exception gives false with msg still empty.
                return false;
            }
        }

        /// <summary>
        /// 清除会员卡密码
        /// </summary>
        /// <param name="card">会员卡信息</param>
        /// <param name="msg">返回信息</param>
        /// <returns>处理结果</returns>
        private bool ClearPassword(Card card, out string msg)
        {
            msg = string.Empty;
            try
            {
                //服务器端清除
                return PosClient.PosService.Member_ClearPassword(out msg, card, 0);
            }
            catch (Exception ex)
            {
                // If msg is still empty, the exception text becomes the message shown to the
                // cashier.
                if (msg.Length < 1)
                {
                    msg = ex.Message;
                }
                return false;
            }
        }
        #endregion
        #endregion

        #region 按钮事件
        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// 键盘工具
        /// </summary>
        private void KeyboradTool()
        {
            // Same open/close toggle as the keyboard button elsewhere: the KeyboardUtils flag
            // decides whether to close it or open a full keyboard below this window.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double offSet = -10.0;  //设置偏移位置
                bool isOpenCapsLock = true;      //CT-完整版时是否打开大小写
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, isOpenCapsLock, false, offSet, 0, false);
            }
        }
        /// <summary>
        /// 键盘按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
        /// <summary>
        /// 显示确认卡到账或密码更新
        /// </summary>
        /// <param name="message">显示的信息</param>
        private void OnMessageTrigger(string message)
        {
            // Sets the hint text and plays Story4Hint if that resource is a Storyboard.
            HintCenter.Title = message;

            Storyboard story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="message">提示信息</param>
        private void ShowMessage(string message, bool isWarring = false)
        {
            //设置提示颜色
            Color color = Color.FromArgb(255, 133, 192, 59);
            // Warnings switch the hint background from green to red.
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }
        #endregion
    }
}
