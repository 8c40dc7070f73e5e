/*
 * Login window that checks a user name and password with PosClient.PosService. On success it
 * stores the employee in PosClient.LoginedEmployee and closes with DialogResult true. On load it
 * may prefill the fields, shows the caps-lock hint from the real key state and focuses the user
 * name. Enter moves from the name box to the password box and then submits, while Cancel closes
 * with false. Messages appear in HintCenter through an animated storyboard, with a background
 * color that depends on whether they are warnings.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Quavenor.Common;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;
using Quavenor.Contracts.Entry;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.User {
    public partial class WindowLogin : Window {
        /// <summary>
        /// Reassigned on every MessageInfoShow call, so it holds only the latest delegate.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;

        #region 显示消息提示
        private void OnMessageTrigger(string message) {
            HintCenter.Title = message;
            var storyboard = FindResource("Story4Hint") as Storyboard;
            if (storyboard != null) storyboard.Begin(this);
        }
        private void MessageInfoShow(string message, bool isWarring = false) {
            // The background is set before the hint animates: one color for normal messages and
            // another when isWarring is true. Every call in Login passes true.
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring) {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            this.messageTrigger = new ControlHint.DelegateMessageTrigger(this.OnMessageTrigger);
            this.messageTrigger(message);
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public WindowLogin() {
            InitializeComponent();
            this.Loaded += WindowLogin_Loaded;
            this.KeyDown += WindowLogin_KeyDown;

        }

        #region 系统菜单事件
        /// <summary>
        /// 加载登陆窗口
        /// </summary>
        private void WindowLogin_Loaded(object sender, RoutedEventArgs e) {
            // The fields are prefilled only while AppConfig.IsFirstLogin is set, and a successful
            // Login clears that flag.
            if (AppConfig.IsFirstLogin) {
                txtUserName.Text = "1001";
                txtUserPwd.Password = "1001";
            }
            // The caps panel is set from the real key state here, and the later toggling in
            // WindowLogin_KeyDown depends on this starting value to stay in step.
            CapsCheckLock();
            DefaultFocus();
        }

        private void WindowLogin_KeyDown(object sender, KeyEventArgs e) {
            // Each Caps Lock press flips the panel instead of reading the key state again.
            if (e.Key == Key.Capital) CapsLock();
        }
        #endregion

        #region Method
        private bool Login() {
            try {
                // Both fields are trimmed before they are checked and before they are sent, so
                // leading or trailing spaces in the password are not sent.
                if (string.IsNullOrEmpty(txtUserName.Text.Trim())) {
                    MessageInfoShow("用户名不能为空！", true);
                    txtUserName.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtUserPwd.Password.Trim())) {
                    MessageInfoShow("密码不能为空！", true);
                    txtUserPwd.Focus();
                    return false;
                }

                string message;
                // A null employee means the login failed, and message may hold the reason.
                Employee tmpEmployee = PosClient.PosService.Login(out message, txtUserName.Text.Trim(), txtUserPwd.Password.Trim(), true);
 
                if (tmpEmployee == null) {
                    // Falls back to 用户不存在！ when the service gives no reason.
                    if (string.IsNullOrWhiteSpace(message)) message = "用户不存在！";
                    txtUserName.Focus(); txtUserName.SelectAll();
                    MessageInfoShow(message, true);
                    return false;
                }
                // The employee is stored in shared client state for the rest of the session.
                PosClient.LoginedEmployee = tmpEmployee;
                AppConfig.IsFirstLogin = false;
                return true;
            } catch (Exception ex) {
                // The exception is logged in full, and its full text, including the stack trace,
                // is shown in the hint.
                LogHelper.Error("登陆失败：" + ex.ToString());
                MessageInfoShow(ex.ToString(), true);
                return false;
            }
        }

        /// <summary>
        /// 改变大写锁定状态
        /// </summary>
        private void CapsLock() {
            // Toggles from the panel's current visibility rather than from the key state.
            CapsLockPanel.Visibility = CapsLockPanel.IsVisible ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// 检查大写键锁定状态
        /// </summary>
        private void CapsCheckLock() {
            // The panel is visible when KeyboardSend reports VK_CAPITAL as on.
            CapsLockPanel.Visibility = KeyboardSend.GetState(KeyboardSend.EnumVirtualKey.VK_CAPITAL) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// 默认焦点
        /// </summary>
        private void DefaultFocus() {
            txtUserName.Focus(); txtUserName.SelectAll();
        }
        #endregion

        #region Event
        /// <summary>
        /// 窗口拖动
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            if (MouseButtonState.Pressed == e.LeftButton)
                this.DragMove();
        }

        private void TxtKeyDown_OnKeyDown(object sender, KeyEventArgs e) {
            // Enter in the user name box moves focus to the password box, and Enter in any other
            // box wired to this handler submits the login.
            if (e.Key != Key.Return) return;
            if (Equals(sender, txtUserName)) {
                txtUserPwd.Focus(); txtUserPwd.SelectAll(); return;
            }
            // Calls the login button handler directly, so Enter and the button share the same
            // path.
            this.ButtonLogin_OnClick(sender, new RoutedEventArgs());
        }

        /// <summary>
        /// 还没有账号
        /// </summary>
        private void HyperlinkRegdit_OnClick(object sender, RoutedEventArgs e) {
        }

        /// <summary>
        /// 忘记密码
        /// </summary>
        private void HyperlinkForget_OnClick(object sender, RoutedEventArgs e) {
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void HyperlinkCancel_OnClick(object sender, RoutedEventArgs e) {
            // Setting DialogResult to false marks the window as cancelled before it closes.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 登陆
        /// </summary>
        private void ButtonLogin_OnClick(object sender, RoutedEventArgs e) {
            if (Login()) {
                this.DialogResult = true;
                this.Close();
            }
        }


        private void txtUserPwd_PasswordChanged(object sender, RoutedEventArgs e) {
            // Copies the password into txtUserPwd2 as plain text on every change.
            txtUserPwd2.Text = txtUserPwd.Password;
        }
        #endregion




    }
}
