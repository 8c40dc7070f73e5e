/*
 * Checks on a background thread whether the cloud has newer store data and, if so, runs the update
 * through modal dialogs on the UI thread. The check stops with a message when the cloud is not
 * connected, has no version information, or reports nothing to download. Otherwise the user is
 * asked to confirm, a progress dialog runs, and a successful result calls App.ShowSecondScreen. If
 * the check itself throws, the same confirm-and-update dialogs are shown anyway and the error is
 * logged afterwards.
 */
using EldeNia.UIL.UI.SystemEnvironment;
using System;
using System.Threading;
using System.Windows;

namespace EldeNia
{
    public class SyncDataService
    {
        public void SyncData()
        {
            // Read on the calling thread; the worker reaches the window only through its
            // Dispatcher.
            var mainWindow = System.Windows.Application.Current.MainWindow;
            try
            {
                new Thread(new ThreadStart(delegate
                {
                    try
                    {
                        if (PosClient.IsCloudConnected == false)
                        {
                            // Dispatcher.Invoke is synchronous, so the worker waits here until the
                            // message dialog is closed.
                            mainWindow.Dispatcher.Invoke(new Action(() =>
                            {
                                UIL.UI.Dialog.DialogMessage.DialogMessageHelper("消息", "云连接失败，请检查网络是否正常");
                            }));
                            return;
                        }

                        //判读云端是否有需要下载的数据
                        bool cloud_NoVersionControl = false;
                        // The out flag is tested before the return value, so missing version
                        // information takes precedence over the need-download result.
                        bool cloud_NeedDownload = PosClient.PosService.Cloud_NeedDownload(out cloud_NoVersionControl);
                        if (cloud_NoVersionControl)
                        {
                            mainWindow.Dispatcher.Invoke(new Action(() =>
                            {
                                UIL.UI.Dialog.DialogMessage.DialogMessageHelper("消息", "集团端没有下载数据的版本信息");
                            }));
                            return;
                        }

                        if (cloud_NeedDownload == false)
                        {
                            mainWindow.Dispatcher.Invoke(new Action(() =>
                            {
                                UIL.UI.Dialog.DialogMessage.DialogMessageHelper("消息", "当前门店数据为最新版本");
                            }));
                            return;
                        }

                        mainWindow.Dispatcher.Invoke(new Action(() =>
                        {
                            try
                            {
                                var requestUpdate = new UIL.UI.SystemEnvironment.DialogRequestUpdate();
                                requestUpdate.Owner = App.Current.MainWindow;
                                bool? ret1 = requestUpdate.ShowDialog();
                                //确认更新
                                if (ret1 != null && ret1.Value)
                                {
                                    var updateProgress = new UIL.UI.SystemEnvironment.DialogUpdateProgress();
                                    updateProgress.Owner = mainWindow;
                                    updateProgress.ShowDialog();
                                    //更新成功
                                    if (updateProgress.DialogResult != null && updateProgress.DialogResult.Value)
                                    { App.ShowSecondScreen(); }
                                }

                            }
                            catch (Exception e)
                            {
                                Quavenor.Common.Log.Error("同步信息出错：" + e.ToString());
                                return;
                            }
                        }));
                    }
                    catch (Exception e1)
                    {
                        // An exception from the connection or version checks still offers the
                        // update instead of stopping.
                        mainWindow.Dispatcher.Invoke(new Action(() =>
                        {
                            var requestUpdate = new UIL.UI.SystemEnvironment.DialogRequestUpdate();
                            requestUpdate.Owner = mainWindow;
                            bool? ret1 = requestUpdate.ShowDialog();
                            //确认更新
                            if (ret1 != null && ret1.Value)
                            {
                                var updateProgress = new UIL.UI.SystemEnvironment.DialogUpdateProgress();
                                updateProgress.Owner = mainWindow;
                                updateProgress.ShowDialog();
                                //更新成功
                                if (updateProgress.DialogResult != null && updateProgress.DialogResult.Value)
                                { App.ShowSecondScreen(); }
                            }
                        }));

                        // Logged only after the dialogs close, because the Invoke above blocks
                        // until they do.
                        Quavenor.Common.Log.Error("同步信息检查：" + e1.ToString());
                        return;
                    }

                })) { IsBackground = true, Name = "MainWindow(Update)" }.Start();

            }
            catch (Exception e)
            {
                // Covers only creating and starting the thread; exceptions raised on the worker
                // thread never reach this catch.
                Quavenor.Common.Log.Error("同步信息检查：" + e.ToString());
            }
        }
    }
}
