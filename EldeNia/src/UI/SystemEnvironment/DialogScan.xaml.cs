/*
 * Runs a ScanProgress from the moment the dialog is built. It mirrors the scan's progress text
 * into the window, and when the scan finishes it copies the result, server IP and port into public
 * fields for the caller. Both handlers go through Dispatcher.Invoke, so control and DialogResult
 * updates run on the dialog's thread. The isClosed flag is set when the user picks the
 * new-register button, and it stops later scan events from writing into the cleared fields.
 */
using System;
using System.Windows;
using Quavenor.Common;
using EldeNia.Progress;
using EldeNia.UIL.UI.Dialog;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    public partial class DialogScan : BaseDialog
    {
        private ScanProgress scanProgress;
        private bool isClosed = false;

        /// <summary>
        /// 结果的ip地址
        /// </summary>
        public string ServerIP = "";

        /// <summary>
        /// 结果的端口
        /// </summary>
        public string ServerPort = "";

        public string Msg = "";

        public DialogScan()
        {
            this.InitializeComponent();
            this.scanProgress = new ScanProgress();
            this.scanProgress.UpdateMsgEvent += new EventHandler(scanProgress_UpdateMsgEvent);
            this.scanProgress.FinishedEvent += new EventHandler(scanProgress_FinishedEvent);
            // The scan starts inside the constructor, so its events can arrive before the window
            // is shown.
            this.scanProgress.Start();
        }

        private void scanProgress_FinishedEvent(object sender, EventArgs e)
        {
            try
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    try
                    {
                        if (!this.isClosed)
                        {
                            // Setting DialogResult on a modal window closes it, so this ends the
                            // dialog with the scan's outcome. The IP and port are copied in the
                            // same call and stay readable after ShowDialog returns.
                            this.DialogResult = this.scanProgress.Result;
                            this.ServerIP = this.scanProgress.ServerIP;
                            this.ServerPort = this.scanProgress.ServerPort;
                        }
                    }
                    catch (Exception exc)
                    {
                        LogHelper.Error("scanProgress_FinishedEvent-->Dispatcher.Invoke--->new Action" + exc.ToString());
                    }
                })
                );
            }
            catch (Exception exc)
            {
                // Failures in the invoke itself are logged here and swallowed, so a failed finish
                // leaves the fields and DialogResult unchanged.
                LogHelper.Error("scanProgress_FinishedEvent" + exc.ToString());
            }
        }

        private void scanProgress_UpdateMsgEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (!this.isClosed)
                {
                    this.textProgress.Text = this.scanProgress.Msg;
                    this.Msg = this.scanProgress.Msg;

                }
            }));
        }

        private void btnNewRegister_Click(object sender, RoutedEventArgs e)
        {
            // The flag is set before the fields are cleared so a scan that finishes afterwards
            // cannot refill them. The caller therefore sees a true result with empty IP and port.
            this.isClosed = true;
            this.Msg = "";
            this.ServerIP = "";
            this.ServerPort = "";
            this.DialogResult = true;
            this.Close();
        }
    }
}
