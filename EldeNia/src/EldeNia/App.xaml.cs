using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Dialog;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.SystemEnvironment;
using EldeNia.UIL.UI.User;

namespace EldeNia
{
    public partial class App : Application
    {
        /// <summary>
        /// The shell, set once the start-up dialogs have passed.
        /// </summary>
        public static new MainWindow MainWindow { get; private set; }

        private static DialogSecondScreen secondScreen;

        /// <summary>
        /// Settings, then the server start (server machine) or the server scan (terminal), the
        /// branch registration when there is no branch yet, the branch download, the mode, the
        /// data load and the login; the program ends where one of them is cancelled or fails.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (!AppConfig.IsServer)
            {
                var scan = new DialogScan();
                if (scan.ShowDialog() != true)
                {
                    Shutdown();
                    return;
                }
                if (string.IsNullOrEmpty(scan.ServerIP))
                {
                    // "Register new": this machine becomes the server of a new branch.
                    AppConfig.IsServer = true;
                    AppConfig.ServerIP = HostHelper.GetComputerIp();
                }
                else
                {
                    AppConfig.ServerIP = scan.ServerIP;
                    AppConfig.ServerPort = scan.ServerPort;
                }
            }
            if (AppConfig.IsServer)
            {
                // Ends the process itself when the server can't start.
                new DialogStart().ShowDialog();
            }
            if (string.IsNullOrEmpty(AppConfig.BranchGUID) && new WindowRegister().ShowDialog() != true)
            {
                Shutdown();
                return;
            }
            if (new DialogInit().ShowDialog() != true)
            {
                Shutdown();
                return;
            }
            if (string.IsNullOrEmpty(AppConfig.QuavenorMode))
            {
                var chooseMode = new DialogChooseMode();
                if (chooseMode.ShowDialog() != true)
                {
                    Shutdown();
                    return;
                }
            }
            PosClient.QuaveNorMode = AppConfig.QuavenorMode;
            if (new DialogLoading().ShowDialog() != true)
            {
                Shutdown();
                return;
            }
            if (new WindowLogin().ShowDialog() != true)
            {
                Shutdown();
                return;
            }
            MainWindow = new MainWindow();
            Current.MainWindow = MainWindow;
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            MainWindow.Show();
            ShowSecondScreen();
        }

        /// <summary>
        /// Opens the customer-facing screen on the second monitor when the branch has one, anew
        /// each time (after an update the posters may have changed).
        /// </summary>
        public static void ShowSecondScreen()
        {
            if (secondScreen != null)
            {
                secondScreen.Close();
                secondScreen = null;
            }
            if (!PosClient.CurrentBranch.CanSecondDisplay)
            {
                return;
            }
            secondScreen = new DialogSecondScreen();
            secondScreen.WindowStartupLocation = WindowStartupLocation.Manual;
            secondScreen.Left = SystemParameters.PrimaryScreenWidth;
            secondScreen.Top = 0;
            secondScreen.Width = SystemParameters.VirtualScreenWidth - SystemParameters.PrimaryScreenWidth > 0
                ? SystemParameters.VirtualScreenWidth - SystemParameters.PrimaryScreenWidth
                : SystemParameters.PrimaryScreenWidth;
            secondScreen.Height = SystemParameters.VirtualScreenHeight;
            secondScreen.Show();
        }

        /// <summary>
        /// Shows the dishes of the bill being ordered on the customer-facing screen.
        /// </summary>
        public static void SendSecondScreen(List<ViewBillDish> viewBillDishList)
        {
            if (secondScreen == null)
            {
                return;
            }
            var provider = secondScreen.FindResource("ViewBillHelper") as System.Windows.Data.ObjectDataProvider;
            var helper = provider == null ? null : provider.ObjectInstance as ViewBillHelper;
            float amount = viewBillDishList.Sum(p => p.GetAmount(true));
            float count = viewBillDishList.Sum(p => p.Number);
            if (helper != null)
            {
                helper.BillDishShouldPayment = amount;
                helper.BillTotalCount = (int)count;
            }
            secondScreen.TotalPrice.Text = amount.ToString("f2");
            secondScreen.FoodsNumber.Text = count.ToString();
            secondScreen.ListFoodsDetail.ItemsSource = viewBillDishList;
        }

        /// <summary>
        /// Clears the customer-facing screen when no bill is being ordered.
        /// </summary>
        public static void SendSecondScreen()
        {
            SendSecondScreen(new List<ViewBillDish>());
        }
    }
}
