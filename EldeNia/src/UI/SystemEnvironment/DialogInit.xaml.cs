/*
 * Looks up the store branch for the configured GUID when the window loads, records it on PosClient
 * and the service, then runs a cloud download and closes with that download's outcome. Progress
 * messages go to tbProgress, and the finished event copies Result into DialogResult; both go
 * through the Dispatcher so the controls are touched on the UI thread. If no branch matches, the
 * dialog closes with false at once; if the lookup throws, it shows an error and closes with false
 * after three seconds.
 */
using System;
using System.Windows;
using Quavenor.Common;
using EldeNia;
using System.Threading;
using EldeNia.UIL.UI.Dialog;
using EldeNia.Progress;
using Quavenor.Contracts.Entry;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    /// <summary>
    /// DialogInit.xaml 的交互逻辑
    /// </summary>
    public partial class DialogInit : System.Windows.Window
    {
        /// <summary>
        /// Created only after the branch lookup succeeds, so the two handlers below run only once
        /// this is set.
        /// </summary>
        private CloudDownloadProgress cloudDownloadProgress;
        public DialogInit()
        {
            InitializeComponent();
        }

        private void cloudDownloadProgress_FinishedEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                // Result becomes the value that ShowDialog returns to the caller.
                this.DialogResult = cloudDownloadProgress.Result;
                this.Close();
            }));
        }

        private void cloudDownloadProgress_UpdateMsgEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.tbProgress.Text = cloudDownloadProgress.Msg;
            }));
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tbProgress.Text = "正在准备";
            try
            {
                // Loaded is raised on the UI thread, so this Invoke runs the delegate straight
                // away, and the lookup blocks the window until it returns.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    //获取门店ID获取之后是不会发生变化的
                    try
                    {
                        Branch branch = PosClient.PosService.Cloud_GetBranchByGUID(AppConfig.BranchGUID);
                        if (branch != null)
                        {
                            PosClient.CurrentBranch = branch;
                            PosClient.PosService.Cloud_UpdateBranchId(branch.Id);
                        }
                        else
                        {
                            // Returning here keeps the download from starting when no branch
                            // matches the GUID.
                            this.DialogResult = false;
                            this.Close();
                            return;
                        }
                    }
                    catch(Exception)
                    {
                        this.tbProgress.Text = "网络获取门店失败，请重试！";
                        var closeTimer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };
                        closeTimer.Tick += (s, args) =>
                        {
                            closeTimer.Stop();
                            this.DialogResult = false;
                            this.Close();
                        };
                        // Stops the timer if the window closes some other way first, so the tick
                        // does not act on a closed window.
                        this.Closed += (s, args) => closeTimer.Stop();
                        closeTimer.Start();
                        return;
                    }

                    //启动云服务器更新显示窗口
                    cloudDownloadProgress = new CloudDownloadProgress();
                    cloudDownloadProgress.UpdateMsgEvent += new EventHandler(cloudDownloadProgress_UpdateMsgEvent);
                    cloudDownloadProgress.FinishedEvent += new EventHandler(cloudDownloadProgress_FinishedEvent);
                    cloudDownloadProgress.Start();
                }));
            }
            catch (Exception e1)
            {
                LogHelper.Error("准备获取门店信息失败：" + e1.ToString());
            }
        }
    }
}
