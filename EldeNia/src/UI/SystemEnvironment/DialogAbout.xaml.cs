/*
 * An about dialog that shows PosClient.ClientVersion once it loads and rebuilds the update-list
 * XML whenever it is constructed. The upgrade button asks PosClient.CheckUpgrade. If an upgrade
 * exists, it launches AutoUpdate.exe from the application folder; otherwise it shows the returned
 * text in a message dialog.
 */
using System;
using System.Diagnostics;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Dialog;
using System.Windows;
using System.Windows.Input;
using Newtonsoft.Json;
using Quavenor.Common;
using Newtonsoft.Json.Linq;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    public partial class DialogAbout : BaseDialog
    {
        public DialogAbout()
        {
            InitializeComponent();
            // Runs on every construction, before the dialog is shown.
            BuildUpdateList.BuildUpdateListXml();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
           this.Close();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape and Enter both close the dialog.
            if (e.Key == Key.Escape||e.Key==Key.Return)
                this.Close();
        }

        /// <summary>
        /// 程序版本
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            lbVersion.Content = string.Format("版本 v{0}",PosClient.ClientVersion);

        }

        /// <summary>
        /// 检查更新
        /// </summary>
        private void ButtonUpgrade_Click(object sender, RoutedEventArgs e)
        {
            string currentUpgradeVersion = string.Empty;
            bool isHaveUpgrade = PosClient.CheckUpgrade(out currentUpgradeVersion);

            if (isHaveUpgrade)
            {
                //显示更新
                string path = AppDomain.CurrentDomain.BaseDirectory + "AutoUpdate.exe";
                // The updater starts as a separate process, and this dialog stays open.
                Process.Start(path);
            }
            else
            {
                // When there is no upgrade, the out value from CheckUpgrade becomes the message
                // body.
                DialogMessage dialog = new DialogMessage("警告", currentUpgradeVersion);
                dialog.ShowDialog();
            }
        }
    }
}
