/*
 * Startup window that runs a StartProgress, shows its current message and decides what happens
 * when it finishes. Both handlers pass their work through Dispatcher.Invoke so the window's
 * controls are only touched on its UI thread. On success the window closes; otherwise an error
 * dialog ends the process or an offline notice restarts the same progress.
 */
using EldeNia.Progress;
using System;
using System.Windows;
using System.Windows.Controls;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    /// <summary>
    /// DialogStart.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DialogStart : Window
    {
        /// <summary>
        /// 진행
        /// </summary>
        private StartProgress startProgress;

        /// <summary>
        /// 메시지 갱신 대리자
        /// </summary>
        private delegate void delegateUpdateProgress();
        /// <summary>
        /// 완료 대리자
        /// </summary>
        private delegate void delegateFinishedProgress();

        /// <summary>
        /// 생성자
        /// </summary>
        public DialogStart()
        {
            InitializeComponent();

            // 시작 진행
            this.startProgress = new StartProgress();
            // The handlers are attached before Start so that events raised once it runs reach
            // them.
            this.startProgress.UpdateMsgEvent += StartProgress_UpdateProgressEvent;
            this.startProgress.FinishedEvent += StartProgress_FinishedProgressEvent;
            this.startProgress.Start();
        }

        /// <summary>
        /// 시작 진행 완료 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartProgress_FinishedProgressEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() => 
            {
                // If Result is false but the server is both started and connected, neither branch
                // matches and the window stays open.
                if (!this.startProgress.Result)
                {
                    if (!this.startProgress.IsServerStarted)
                    {
                        // ShowDialog blocks until the error dialog is closed, and only then does
                        // the process exit with code 0.
                        new DialogServerStartError().ShowDialog();

                        Environment.Exit(0);
                        return;
                    }
                    else if (!this.startProgress.IsServerConnected)
                    {
                        new DialogServerOfflineNotice().ShowDialog();

                        // Handlers stay attached, so each retry finishes back in this method,
                        // repeating until another outcome occurs.
                        this.startProgress.Start();
                        return;
                    }
                }
                else
                {
                    this.Close();
                }
            }));
        }

        /// <summary>
        /// 시작 진행 갱신 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartProgress_UpdateProgressEvent(object sender, EventArgs e)
        {
            // Each update copies the latest Msg into tbProgress.
            this.Dispatcher.Invoke(new Action(() => { this.tbProgress.Text = this.startProgress.Msg; }));
        }
    }
}
