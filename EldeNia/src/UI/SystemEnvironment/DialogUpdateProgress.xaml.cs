/*
 * Shows a running log of a cloud download that starts as soon as the dialog is constructed, and
 * controls how the dialog can be closed. Each message event appends Msg as a new line, or drops
 * the last line when Msg is blank, and then scrolls to the end. The finished event enables the
 * close button, sets isUpdateFinished, asks the top menu to reload through the MvvmLight
 * messenger, and records a failed Result in isUpdateFailed. These two flags decide what Escape,
 * Enter and the close button do.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using Quavenor.Common;
using EldeNia.UIL.UI.Dialog;
using EldeNia.Progress;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    /// <summary>
    /// DialogUpdateProgress.xaml 的交互逻辑
    /// </summary>
    public partial class DialogUpdateProgress : BaseDialog
    {
        /// <summary>
        /// Set only by the finished handler; until then, Enter does nothing and the close button
        /// returns false.
        /// </summary>
        private bool isUpdateFinished = false;
        private bool isUpdateFailed = false;
        private CloudDownloadProgress cloudDownloadProgress;

        /// <summary>
        /// 完成时控件处理
        /// </summary>
        private delegate void delegateFinishedProgress();
        /// <summary>
        /// 进度更新是动态封装消息显示
        /// </summary>
        private delegate void delegateUpdateProgress();
        /// <summary>
        /// 初始化更新进度框
        /// </summary>
        public DialogUpdateProgress()
        {
            InitializeComponent();
            //开始进度日志
            cloudDownloadProgress = new CloudDownloadProgress();
            cloudDownloadProgress.UpdateMsgEvent += new EventHandler(UpdateProgress_UpdateProgressEvent);
            cloudDownloadProgress.FinishedEvent += new EventHandler(UpdateProgress_FinishedProgressEvent);
            cloudDownloadProgress.Start();
        }

        /// <summary>
        /// 更新完成位置处理真实在“关闭”窗口
        /// </summary>
        private void UpdateProgress_FinishedProgressEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                btnClose.IsEnabled = true;
                btnClose.Content = "关闭";
                textProgress.IsEnabled = true;
                this.isUpdateFinished = true;

                try
                {
                    // Recipients registered for the TopMenuReLoad token receive this message; a
                    // throw is logged, so the Result check below still runs.
                    Messenger.Default.Send(new NotificationMessage("TopMenuReLoad"), "TopMenuReLoad");   //触发刷新顶部菜单
                }
                catch (Exception e1)
                {
                    LogHelper.Error("更新数据时，刷新导航权限失败：" + e1.ToString());
                }

                //如果失败则修改为可以提供关闭操作，能够继续运行不中断操作只提示用户
                if (!cloudDownloadProgress.Result)
                {
                    isUpdateFailed = true;
                }
            }));
        }

        /// <summary>
        /// 更新进度条事件
        /// </summary>
        private void UpdateProgress_UpdateProgressEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                string p = cloudDownloadProgress.Msg;
                if (string.IsNullOrWhiteSpace(p))
                {
                    //要删除最后一次重复的行
                    string strInfo = textProgress.Text;
                    // Example: with text "a\nb\n", the first cut gives "a\nb" and the second keeps
                    // text up to the remaining newline, "a\n", which removes the last line. With
                    // only "a\n", the second LastIndexOf returns -1, so the text becomes empty.
                    int lastIndex = strInfo.LastIndexOf('\n');
                    if (lastIndex >= 0)
                    {
                        strInfo = strInfo.Substring(0, lastIndex);
                        strInfo = strInfo.Substring(0, strInfo.LastIndexOf('\n') + 1);
                        textProgress.Text = strInfo;
                    }
                }
                else
                {
                    textProgress.Text += p + "\n";
                }
                textProgress.ScrollToEnd();
            }));
        }

        /// <summary>
        /// 键盘事件处理，更新完成之前是不允许点击回车的
        /// </summary>
        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape is left unhandled while the update runs and is marked handled once the update
            // has finished.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                if (!isUpdateFinished)
                {
                    return;
                }
                e.Handled = true;
            }
            if (e.Key == System.Windows.Input.Key.Return)
            {
                if (isUpdateFinished)
                {
                    // Setting DialogResult on a dialog closes it, so Enter closes the dialog only
                    // after the update has finished.
                    this.DialogResult = true;
                }
                else
                {
                    //更新过程中不允许用户做任何操作除了等待
                }
                e.Handled = true;   //禁用回车关闭窗口
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btnClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!isUpdateFinished)
            {
                //更新失败的时候视为提示用户
                if (!isUpdateFailed)
                {
                    this.DialogResult = false;
                }
                else
                {
                    this.DialogResult = true;
                }
            }
            else
            {
                // Once the update has finished, the dialog returns true even if the download
                // failed, in line with the note above that a failure should not stop the program.
                this.DialogResult = true;
            }
        }
    }
}
