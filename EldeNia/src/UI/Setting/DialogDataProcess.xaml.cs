/*
 * Runs WxProcessHelper.CreateTypeData for the given type names on a background thread once the
 * dialog has loaded, and mirrors its progress through three WxProcessHelper events that are
 * subscribed in the constructor and removed on Closed. The handlers run on the raising thread,
 * read the shared values (PosClient.showProgressText, WxProcessHelper.progressValue) there, and
 * push UI updates through Dispatcher.Invoke. The close button ends the dialog only after the
 * completion event has set isFinished.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Dialog;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// Writes the chosen kinds of data for the wireless ordering program (WxProcessHelper.CreateTypeData)
    /// on a background thread and shows its progress; when done the program is restarted if the
    /// data it reads at start changed.
    /// </summary>
    public partial class DialogDataProcess : BaseDialog
    {
        private readonly IList<string> types;
        /// <summary>
        /// Set on the UI thread by the completion handler; until then the close button does
        /// nothing.
        /// </summary>
        private bool isFinished;

        public DialogDataProcess(IList<string> types)
        {
            InitializeComponent();
            this.types = types;
            WxProcessHelper.ShowProgressTextEvent += WxProcessHelper_ShowProgressTextEvent;
            WxProcessHelper.ShowProgressEvent += WxProcessHelper_ShowProgressEvent;
            WxProcessHelper.NoticeCompleteEvent += WxProcessHelper_NoticeCompleteEvent;
            Loaded += DialogDataProcess_Loaded;
            Closed += DialogDataProcess_Closed;
        }

        private void DialogDataProcess_Loaded(object sender, RoutedEventArgs e)
        {
            // IsBackground lets the process exit without waiting for this thread.
            new Thread(() => WxProcessHelper.CreateTypeData(types)) { IsBackground = true }.Start();
        }

        private void WxProcessHelper_ShowProgressTextEvent(object sender, EventArgs e)
        {
            // Read on the raising thread before the Invoke, so the line shown is the value at the
            // time the event fired.
            string text = PosClient.showProgressText;
            Dispatcher.Invoke(new Action(() =>
            {
                textProgress.AppendText(text + "\n");
                textProgress.ScrollToEnd();
            }));
        }

        private void WxProcessHelper_ShowProgressEvent(object sender, EventArgs e)
        {
            float value = WxProcessHelper.progressValue;
            // progressValue is an increment added to the bar, not a position.
            Dispatcher.Invoke(new Action(() => pbProgress.Value += value));
        }

        private void WxProcessHelper_NoticeCompleteEvent(object sender, EventArgs e)
        {
            // Called on the raising thread before the UI is updated.
            WxSettingHelper.GetWxContext().ReWxProcess(false);
            Dispatcher.Invoke(new Action(() =>
            {
                isFinished = true;
                pbProgress.Value = pbProgress.Maximum;
                btnClose.Content = "关闭";
                btnClose.IsEnabled = true;
            }));
        }

        private void DialogDataProcess_Closed(object sender, EventArgs e)
        {
            // Removing the handlers stops later events from reaching this closed dialog and keeps
            // the helper from holding on to it.
            WxProcessHelper.ShowProgressTextEvent -= WxProcessHelper_ShowProgressTextEvent;
            WxProcessHelper.ShowProgressEvent -= WxProcessHelper_ShowProgressEvent;
            WxProcessHelper.NoticeCompleteEvent -= WxProcessHelper_NoticeCompleteEvent;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (isFinished)
            {
                DialogResult = true;
            }
        }
    }
}
