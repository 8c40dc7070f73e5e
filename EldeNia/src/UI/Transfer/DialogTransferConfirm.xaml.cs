/*
 * Confirms a shift handover by sending the given Transfer to the POS service through AddTransfer.
 * On success it either logs the current employee out and runs a new login followed by a new main
 * window, or just closes, depending on the change-user checkbox. Passing hasChangedUser false
 * hides that checkbox, swaps the prompt text and clears hasExit, so a plain confirm leaves the
 * main window open. Service errors returned through the out string appear in the hint strip.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using EldeNia.UIL.UI.UC;
using EldeNia.UIL.UI.Dialog;

namespace EldeNia.UIL.UI.Transfer
{
    /// <summary>
    /// Interaction logic for DialogTransferConfirm.xaml
    /// </summary>
    public partial class DialogTransferConfirm : UIL.UI.Dialog.BaseDialog
    {
        private Quavenor.Contracts.Entry.Transfer currentTransfer;

        public DialogTransferConfirm(Quavenor.Contracts.Entry.Transfer transfer, bool hasChangedUser = true)
        {
            this.InitializeComponent();
            currentTransfer = transfer;

            if (!hasChangedUser)
            {
                cbChangeUser.Visibility = Visibility.Collapsed;
                tbShowMessage.Text = "确认交接此班次？";
                hasExit = false;
            }
        }

        /// <summary>
        /// True unless the constructor gets hasChangedUser false; decides whether a plain confirm
        /// also closes the main window.
        /// </summary>
        bool hasExit = true;

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            string beValue = string.Empty;
            if (currentTransfer != null)
            {
                Quavenor.Contracts.Entry.Transfer transfer = PosClient.PosService.AddTransfer(out beValue, currentTransfer);
                // Failure means a null result together with a non-empty message; a null result
                // with an empty message is treated as success.
                if (transfer == null && !string.IsNullOrEmpty(beValue))
                {
                    ShowMessage(beValue);
                    return;
                }
                else
                {
                    if (cbChangeUser.IsChecked == true)
                    {
                        // Closes this dialog, clears the logged-in employee and closes the main
                        // window before showing the login modally; IsRunClient stays true during
                        // login and the new main window and returns to false on both branches.
                        this.DialogResult = true;
                        PosClient.LoginedEmployee = null;
                        Application.Current.MainWindow.Close();
                        AppConfig.IsRunClient = true;
                        if (new User.WindowLogin().ShowDialog() == true)
                        {
                            new MainWindow().ShowDialog();

                            AppConfig.IsRunClient = false;
                        }
                        else
                        {
                            AppConfig.IsRunClient = false;
                        }
                    }
                    else
                    {
                        // With hasExit true, the main window is closed before this dialog reports
                        // success.
                        if (hasExit)
                        {
                            Application.Current.MainWindow.Close();
                        }
                        this.DialogResult = true;
                    }
                }
            }
            else
            {
                ShowMessage("交接班数据有误,请返回重试！");
            }

        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Cancel makes no service call and returns false to the caller.
            this.DialogResult = false;
        }


        #region 消息机制

        private ControlHint.DelegateMessageTrigger messageTrigger;
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            Storyboard sb = this.FindResource("Story4Hint") as Storyboard;
            if (sb != null)
            {
                sb.Begin(this);
            }
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            // Green for normal hints, replaced by red when isWarring is true.
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }

        #endregion


    }
}
