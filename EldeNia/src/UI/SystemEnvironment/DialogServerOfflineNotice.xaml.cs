/*
 * Tells the user the server is unreachable, shows the configured IP and port, and lets them retry
 * or quit. The retry button disables itself and starts the ReconnectServerProgress created in the
 * constructor. Its message events rewrite TxtMsg. When it finishes, a success closes the window,
 * while a failure shows the last message and re-enables the button.
 */
using System;
using EldeNia;
using EldeNia.UIL.UI.Dialog;
using EldeNia.Progress;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    /// <summary>
    /// DialogServerOfflineNotice.xaml 的交互逻辑
    /// </summary>
    public partial class DialogServerOfflineNotice : BaseDialog
    {
        private ReconnectServerProgress reconnectServerProgress;
        public DialogServerOfflineNotice()
        {
            InitializeComponent();
            TxtMsg.Text = string.Format("服务端程序失去联系，请检查机器是非处于关闭状态（{0}:{1}）", AppConfig.ServerIP, AppConfig.ServerPort);
            reconnectServerProgress = new ReconnectServerProgress();
            reconnectServerProgress.UpdateMsgEvent += new EventHandler(reconnectServerProgress_UpdateMsgEvent);
            reconnectServerProgress.FinishedEvent += new EventHandler(reconnectServerProgress_FinishedEvent);
        }

        private void btnTryConnect_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Stays disabled until the finished event, so a second Start cannot be clicked while
            // an attempt is running.
            btnTryConnect.IsEnabled = false;
            reconnectServerProgress.Start();
        }

        private void reconnectServerProgress_FinishedEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (reconnectServerProgress.Result)
                {
                    this.Close();
                }
                else
                {
                    TxtMsg.Text = reconnectServerProgress.Msg;
                    btnTryConnect.IsEnabled = true;
                }
            }));
        }

        private void reconnectServerProgress_UpdateMsgEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                TxtMsg.Text = reconnectServerProgress.Msg;
            }));
        }

        private void btnClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Ends the whole process with exit code 0 rather than just closing the dialog.
            Environment.Exit(0);
        }
    }
}
