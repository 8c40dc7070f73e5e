/*
 * Shows a loading window while an InitDataProgress runs. The constructor creates the progress
 * object, subscribes to its message and finished events, then starts it. Each handler uses the
 * window's dispatcher to copy the current message into the progress text, or to set DialogResult
 * from the progress result and close.
 */
using EldeNia.Progress;
using System;
using System.Windows;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    /// <summary>
    /// DialogLoading.xaml 的交互逻辑
    /// </summary>
    public partial class DialogLoading : Window
    {
        /// <summary>
        /// 初始化数据解析进度线程
        /// </summary>
        private InitDataProgress initDataProgress;

        public DialogLoading()
        {
            initDataProgress = new InitDataProgress();

            InitializeComponent();

            // Both handlers are attached before Start so that early messages and a quick finish
            // still reach the window.
            initDataProgress.UpdateMsgEvent += new EventHandler(InitProgress_UpdateProgressEvent);

            initDataProgress.FinishedEvent += new EventHandler(InitProgress_FinishedProgressEvent);

            initDataProgress.Start();
        }

        private void InitProgress_FinishedProgressEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.DialogResult = initDataProgress.Result;

                this.Close();
            }));
        }

        private void InitProgress_UpdateProgressEvent(object sender, EventArgs e)
        {
            // Invoke is synchronous, so Msg is read on the UI thread while the progress side waits
            // for the update to finish.
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.tbProgress.Text = initDataProgress.Msg;
            }));
        }
    }
}
