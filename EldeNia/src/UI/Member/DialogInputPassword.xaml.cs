/*
 * A window for setting a numeric password, entered twice. Confirm runs CheckData; on success the
 * encrypted password is left in the public password field and the window closes with true. On
 * failure a red hint is shown and the first box is focused again. Escape or Cancel closes the
 * window with false. Return in the first box moves focus to the confirmation box, and Return in
 * the confirmation box confirms. A button toggles an on-screen keyboard.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Member
{
    /// <summary>
    /// DialogInputPassword.xaml 的交互逻辑
    /// </summary>
    public partial class DialogInputPassword : Window
    {
        /// <summary>
        /// Holds the trimmed input while CheckData runs and the encrypted value only once every
        /// check has passed.
        /// </summary>
        public string password = string.Empty;
        private ControlHint.DelegateMessageTrigger messageTrigger;
        public DialogInputPassword()
        {
            InitializeComponent();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    this.DialogResult = false;
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            string msg = string.Empty;
            if (!CheckData(out msg))
            {
                this.ShowMessage(msg, true);
                return;
            }
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// Each failed rule sets msg and then throws; the catch turns any exception, including one
        /// from Convert or Encrypt, into false and keeps the last msg. Example: "12ab" passes the
        /// length check, msg becomes the digits message, Convert.ToInt32 throws, and that message
        /// is shown.
        /// </summary>
        private bool CheckData(out string msg)
        {
            bool flag = true;
            msg = "请输入合法的字符！";
            try
            {
                password = txtPassword.Password.Trim();
                if (password == string.Empty)
                {
                    msg = "请输入密码！";
                    throw new Exception();
                }
                if (password.Length < 6)
                {
                    msg = "密码至少6位数字！";
                    throw new Exception();
                }
                msg = "密码至少6位数字！";
                // The result is discarded; the call only checks that the text parses as an Int32,
                // so a string of 11 digits such as "12345678901" overflows and fails with the same
                // message.
                Convert.ToInt32(password);
                // The confirmation box is compared without trimming, so "123456" in the first box
                // and "123456 " in the second do not match.
                if (password != txtPasswordConfirm.Password)
                {
                    msg = "输入密码不一致！";
                    throw new Exception();
                }
                // Encryption runs only after every check has passed.
                password = Quavenor.Common.CryptUtil.Encrypt(password, "ENCRYPTION_KEY_PLACEHOLDER");
            }
            catch (Exception)
            {
                txtPassword.Focus();
                txtPassword.SelectAll();
                flag = false;
            }
            return flag;
        }

        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (sender == txtPassword)
                {
                    this.txtPasswordConfirm.Focus();
                    txtPasswordConfirm.SelectAll();
                }
                else if (sender == txtPasswordConfirm)
                {
                    // The KeyEventArgs is passed as the routed args; btnConfirm_Click does not
                    // read them.
                    this.btnConfirm_Click(this, e);
                }
            }
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                DragMove();
            }
        }

        private void KeyboradTool()
        {
            // Acts as a toggle: if the keyboard is already open, it is closed and no new one is
            // started.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
                return;
            }
            double offsetY = -10;
            bool spy = true;
            KeyboardUtils.StartKeyboardHelper(this,
                KeyboardUtils.EnumConfiguration.FullKeyboard,
                KeyboardUtils.EnumDirection.Bottom, spy, false, offsetY, 0, false);
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            Storyboard story4Hint = this.FindResource("Story4Hint") as Storyboard;
            if (story4Hint != null)
            {
                story4Hint.Begin(this);
            }
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            Color c = Color.FromArgb(255, 133, 192, 59);//0x85c03b, 鲜绿
            if (isWarring)
            {
                c = Color.FromArgb(255, 226, 78, 48);//0xe24e30(226,78,48), 
            }
            this.HintCenter.Background = new SolidColorBrush(c);
            // Same hint mechanism as elsewhere: a new delegate sets the title and plays Story4Hint
            // if the resource exists.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }
    }
}
