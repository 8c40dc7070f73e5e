/*
 * Runs a registration dialog with two modes: key registration, and account registration by phone
 * number and password. Both modes go through one RegistProgress instance that is wired up in the
 * constructor. A click checks the input, disables the clicked button, sets the registration type,
 * passes the input with Send and calls Start. The worker answers through UpdateMsgEvent and
 * FinishedEvent, whose handlers switch to the UI thread to show progress, close the dialog on
 * success or re-enable the button on failure. Other actions open the web registration page in a
 * browser and toggle an on-screen keyboard.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Common;
using EldeNia.UIL.UI.Dialog;
using System.Diagnostics;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.User
{
    public partial class WindowRegister : BaseDialog
    {
        /// <summary>
        /// Rebuilt on every OnMessage call; it holds the delegate that sets the hint text and plays
        /// the hint animation.
        /// </summary>
        ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// One registration worker is reused for every attempt in both modes, and its events are
        /// subscribed only once, in LoadRegist.
        /// </summary>
        RegistProgress registProgress;

        /// <summary>
        /// Sets the hint banner text, then plays the Story4Hint storyboard if the window resources
        /// contain it; without that resource the text still changes but nothing animates.
        /// </summary>
        void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            Storyboard story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        public WindowRegister()
        {
            InitializeComponent();
            // Wiring the worker in the constructor means it is ready before any button can be
            // clicked.
            LoadRegist();
        }

        private void LoadRegist()
        {
            registProgress = new RegistProgress();
            registProgress.UpdateMsgEvent += new EventHandler(registProgress_UpdateMsgEvent);
            registProgress.FinishedEvent += new EventHandler(registProgress_FinishedEvent);
        }

        /// <summary>
        /// Runs when an attempt ends; Dispatcher.Invoke moves the work onto the UI thread, which is
        /// the only thread that may touch the window and its controls.
        /// </summary>
        void registProgress_FinishedEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (registProgress.Result)
                {
                    // 此处返回true，有两个作用：①关闭窗体；②界面重新加载时会做更多操作
                    this.DialogResult = registProgress.Result;
                    this.Close();
                }
                else if (btnRegister != null)
                {
                    // On failure the button that the click handler disabled is enabled again so
                    // the user can retry.
                    btnRegister.IsEnabled = true;
                }
            }));
        }

        /// <summary>
        /// Copies the worker's current Msg into the progress text, on the UI thread, each time the
        /// worker reports progress.
        /// </summary>
        void registProgress_UpdateMsgEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                tbProgress.Text = registProgress.Msg;
            }));
        }

        /// <summary>
        /// Colors the hint banner green for normal messages, or red-orange when isWarring is true,
        /// then shows the text through the delegate.
        /// </summary>
        private void OnMessage(string message, bool isWarring = false)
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

        /// <summary>
        /// Remembers whichever button started the current attempt, key or phone, so the finish
        /// handler re-enables that same button.
        /// </summary>
        Button btnRegister;
        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            // Becomes null if the sender is not a Button, which is why the disabling below checks
            // for null.
            btnRegister = sender as Button;
            try
            {
                // Input of only whitespace trims to empty, so it is rejected with a warning and
                // the button stays enabled.
                string key = tbKey.Text.Trim();

                if (string.IsNullOrEmpty(key))
                {
                    OnMessage("请输入密钥！", true);
                    return;
                }

                if (btnRegister != null)
                {
                    // Disabled before Start so that a second click cannot begin another attempt
                    // while this one runs.
                    btnRegister.IsEnabled = false;
                }

                // The type is set before Send and Start so the worker treats the single argument
                // as a key.
                registProgress.RegistType(RegistProgress.EnumRegistType.KeyRegist);
                registProgress.Send(key);
                registProgress.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Error("密钥注册失败！" + ex.ToString());
                OnMessage("验证失败!", false);
            }
        }

        /// <summary>
        /// 手机号注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegByPhone_Click(object sender, RoutedEventArgs e)
        {
            btnRegister = sender as Button;
            try
            {
                string phone = tbPhone.Text.Trim();

                if (string.IsNullOrEmpty(phone))
                {
                    OnMessage("请输入手机号！", true);
                    return;
                }

                // The password is trimmed too, so a password made only of spaces counts as empty.
                string pwd = tbPwd.Password.Trim();

                if (string.IsNullOrEmpty(pwd))
                {
                    OnMessage("请输入密码！", true);
                    return;
                }

                if (btnRegister != null)
                {
                    btnRegister.IsEnabled = false;
                }

                // Switches the shared worker to account mode before passing it the phone and
                // password pair.
                registProgress.RegistType(RegistProgress.EnumRegistType.AcountRegist);
                registProgress.Send(phone, pwd);
                registProgress.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Error("密钥注册失败！" + ex.ToString());
                OnMessage("验证失败!", false);
            }
        }

        /// <summary>
        /// 切换到密钥模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeToKey_Click(object sender, RoutedEventArgs e)
        {
            this.Title = "密钥注册";
            // Clears the inputs of both modes, so values typed in one mode are gone when the other
            // mode is shown again.
            ClearInputText();
            spKey.Visibility = Visibility.Visible;
            spPhone.Visibility = Visibility.Collapsed;
            tbProgress.Text = "";
            // The progress text is raised by 50 units in key mode; in phone mode it keeps a top
            // margin of zero.
            tbProgress.Margin = new Thickness(100, -50, 0, 0);
        }

        /// <summary>
        /// 切换到手机注册模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeToPhone_Click(object sender, RoutedEventArgs e)
        {
            this.Title = "云账号注册";
            ClearInputText();
            spPhone.Visibility = Visibility.Visible;
            spKey.Visibility = Visibility.Collapsed;
            tbProgress.Text = "";
            tbProgress.Margin = new Thickness(100, 0, 0, 0);
        }

        /// <summary>
        /// 清空输入
        /// </summary>
        private void ClearInputText()
        {
            tbKey.Text = string.Empty;
            tbPhone.Text = string.Empty;
            tbPwd.Password = string.Empty;
        }

        /// <summary>
        /// 用户注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void regUser_Click(object sender, RoutedEventArgs e)
        {
            // The URL is built before the try so every fallback uses it, including the final
            // dialog that shows it for manual entry.
            var server = GetDefaultCloudServer();

            try
            {
                // Tries the default browser found in the registry first, then iexplore, and
                // finally shows a message asking the user to type the address.
                Process.Start(GetDefaultWebBrowserFilePath(), server);
            }
            catch (Exception ex)
            {
                LogHelper.Error("调用浏览器打开注册网址失败！" + ex.ToString());
                try
                {
                    Process.Start("iexplore", server);
                }
                catch (Exception)
                {
                    DialogMessage.DialogMessageHelper("注册", string.Format("请在浏览器地址栏中输入网址：{0}", server));
                }
            }
        }

        /// <summary>
        /// Reads the client name under StartMenuInternet from the current user hive, or from the
        /// machine hive if that key is missing, then reads that client's shell open command from
        /// the machine hive; any exception along the way returns iexplore.
        /// </summary>
        public string GetDefaultWebBrowserFilePath()
        {
            string Command = "Software\\Clients\\StartmenuInternet\\";
            string Key = "\\shell\\open\\command";

            try
            {
                string result = string.Empty;
                Microsoft.Win32.RegistryKey Key1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Command, false);
                if (Key1 == null)
                    Key1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Command, false);

                if (Key1 != null)
                {
                    result = Key1.GetValue("").ToString();
                    Key1.Close();
                }

                Key1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Command + result + Key);

                if (Key1 != null)
                {
                    result = Key1.GetValue("").ToString();
                    Key1.Close();
                }

                // For a quoted command such as "C:\B\b.exe" -- "%1", the leading quote is trimmed
                // and the text is cut at the next quote, leaving C:\B\b.exe; an unquoted command
                // is returned whole, arguments included.
                if (result.Contains("\""))
                {
                    result = result.TrimStart(new char[] { '"' });
                    result = result.Substring(0, result.IndexOf('"'));
                }

                return result;
            }
            catch
            {
                return ("iexplore");
            }
        }

        /// <summary>
        /// 获得默认云服务器的注册地址
        /// </summary>
        /// <returns></returns>
        private string GetDefaultCloudServer()
        {
            var server = CloudHelper.GetDefaultUrl();
            
            // The fixed registration route is appended to whatever base CloudHelper returns, with
            // no separator handling.
            return server + "/User/Reg";
        }
        /// <summary>
        /// Closes the on-screen keyboard if KeyboardUtils reports it open; otherwise opens a full
        /// keyboard anchored at the bottom of this window with a top padding of -10.
        /// </summary>
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {

                var topPadding = -10;
                var isFullKeyboard = true;
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard,
                        KeyboardUtils.EnumDirection.Bottom, isFullKeyboard, false, topPadding);
            }

        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
    }
}
