/*
 * The shell window of the client: it picks a start page from PosClient.QuaveNorMode, hosts each
 * screen in MainFrame, and switches screens through MainWindow_MainFrame. That method is reached
 * from the Messenger "NavigationService" token, from each child page's ChangeMainFrameEvent and
 * from the header buttons. Each PosClient event handler posts its work through
 * Dispatcher.BeginInvoke, so controls are only touched on the window's thread. UpdateState
 * repaints the status icons and the unread notice and net bill counters, and rebroadcasts those
 * counts on the "MessageUnread" token. The table map and order pages are cached in fields and
 * reused; the other pages are built anew on each visit.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI;
using EldeNia.UIL.UI.Order;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Controls;
using EldeNia.UIL.UI.Book;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.Inventory;
using EldeNia.UIL.UI.Member;
using EldeNia.UIL.UI.NetBill;
using EldeNia.UIL.UI.SystemEnvironment;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Notice;
using EldeNia.UIL.UI.SoldOut;
using EldeNia.UIL.UI.Transfer;
using EldeNia.UIL.UI.Setting;
using EldeNia.UIL.UI.Report;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace EldeNia
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Sets the first page before any PosClient event is subscribed; the branch, employee,
            // clock and status texts are filled later by MainWindow_Loaded.
            InitSoftEnvironment();
            PosClient.UpdateStateEvent += PosClient_UpdateStateEvent;
            PosClient.UpdateBranchEvent += PosClient_UpdateBranchEvent;
            PosClient.ResetTableMallEvent += PosClient_ResetTableMallEvent;
            PosClient.RefreshTableMallEvent += PosClient_RefreshTableMallEvent;
            PosClient.NoticePrintWarningEvent += PosClient_NoticePrintWarningEvent;
            Loaded += MainWindow_Loaded;
            Closed += MainWindow_Closed;
            // The notification text is a page name or "Update", and Content is passed on as the
            // page argument.
            Messenger.Default.Register<NotificationMessage<object>>(this, "NavigationService",
                message => Navigateion(message.Notification, message.Content));
        }
        #region 数据方法

        //初始化
        private void InitSoftEnvironment()
        {
            // Clears the guest display by sending an empty string with the 消费 type.
            PosClient.GuestLCDDisplay(string.Empty, GuestLCDHelper.EnumType.消费);
            // Only the exact mode string "POS" opens the order page directly, with a null table;
            // any other value, including null, opens the table map.
            switch (PosClient.QuaveNorMode)
            {
                case "POS":
                    MainWindow_MainFrame(EnumMainPage.OrderDefault, null);
                    break;
                default:
                    MainWindow_MainFrame(EnumMainPage.TableMall, null);
                    break;
            }
        }



        //初始化系统状态
        public bool isMaxState = false;
        /// <summary>
        /// Posting through BeginInvoke lets UpdateState touch the image and text controls on the
        /// window's thread.
        /// </summary>
        void PosClient_UpdateStateEvent(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(new delegateUpdate(UpdateState));
        }
        /// <summary>
        /// Shared by every PosClient handler here to post a parameterless method to the Dispatcher.
        /// </summary>
        delegate void delegateUpdate();
        /// <summary>
        /// Also called once from MainWindow_Loaded. An exception in any section ends the whole
        /// update, so the sections after it keep their previous state until the next call.
        /// </summary>
        void UpdateState()
        {
            try
            {
                #region 服务器状态

                // The flag stops a second offline dialog from opening while one is showing.
                // ShowDialog blocks until the user dismisses the dialog, so the flag is cleared,
                // and the icons below are updated, only after that.
                if (!PosClient.IsServerConnected && !IsServerOfflineNoticeOpened)
                {
                    IsServerOfflineNoticeOpened = true;
                    new DialogServerOfflineNotice().ShowDialog();
                    IsServerOfflineNoticeOpened = false;
                }
                #endregion

                #region 网络联接状态
                bool isConnected = PosClient.IsNetConnected;
                // Both images are built on each call; only the one matching the current state is
                // assigned.
                BitmapImage netImage = new BitmapImage(new Uri("/EldeNia;component/Images/icon_net.png", UriKind.Relative));
                BitmapImage netUnImage = new BitmapImage(new Uri("/EldeNia;component/Images/icon_net_un.png", UriKind.Relative));
                if (isConnected)
                {
                    imgNet.Source = netImage;
                }
                else
                {
                    imgNet.Source = netUnImage;
                }
                #endregion

                #region 云服务连接状态

                bool isCloudConnected = PosClient.IsCloudConnected;
                BitmapImage cloudImage = new BitmapImage(new Uri("/EldeNia;component/Images/icon_cloud.png", UriKind.Relative));
                BitmapImage cloudUnImage = new BitmapImage(new Uri("/EldeNia;component/Images/icon_cloud_un.png", UriKind.Relative));
                if (isCloudConnected)
                {
                    imgCloud.Source = cloudImage;
                }
                else
                {
                    imgCloud.Source = cloudUnImage;
                }
                #endregion

                #region 打印机状态
                bool isPrintError = PosClient.IsPrintError;
                BitmapImage printUnImage = new BitmapImage(new Uri("/EldeNia;component/Images/icon_Printer_un.png", UriKind.Relative));
                BitmapImage printImage = new BitmapImage(new Uri("/EldeNia;component/Images/icon_printer.png", UriKind.Relative));
                // The test is inverted compared with the other icons: IsPrintError true shows the
                // _un printer image.
                if (isPrintError)
                {
                    imgPrint.Source = printUnImage;
                }
                else
                {
                    imgPrint.Source = printImage;
                }
                #endregion

                #region 通知消息未读数
                // Unread notices replace the clock text with the notice button. The count is
                // broadcast with notification "Mine" on the MessageUnread token, and a zero is
                // sent when nothing is unread, so listeners also receive the cleared count.
                if (PosClient.NoticeCount > 0)
                {
                    tbTime.Visibility = Visibility.Hidden;
                    btnNoticeCount.Visibility = Visibility.Visible;
                    btnNoticeCount.Content = string.Format("有{0}条通知",
                           PosClient.NoticeCount);
                    Messenger.Default.Send(new NotificationMessage<int>(PosClient.NoticeCount, "Mine"), "MessageUnread");
                }
                else
                {
                    tbTime.Visibility = Visibility.Visible;
                    btnNoticeCount.Visibility = Visibility.Hidden;
                    Messenger.Default.Send(new NotificationMessage<int>(0, "Mine"), "MessageUnread");
                }
                #endregion

                #region 外卖数量
                // This section must run after the notice section because it reads the notice
                // button's state. Example: NoticeCount 2 and NetBillCount 3 hide the clock and
                // show both buttons, with the net bill button given a right border and a 58-unit
                // right margin.
                if (PosClient.NetBillCount > 0)
                {

                    tbTime.Visibility = Visibility.Hidden;
                    btnNetBillCount.Visibility = Visibility.Visible;
                    // IsVisible, unlike the Visibility check further down, is also false when an
                    // ancestor of the button is not visible.
                    if (btnNoticeCount.IsVisible)
                    {
                        btnNetBillCount.BorderThickness = new Thickness(0, 0, 1, 0);
                        btnNetBillCount.Margin = new Thickness(0, 0, 58, 0);
                    }
                    else
                    {
                        btnNetBillCount.BorderThickness = new Thickness(0);
                        btnNetBillCount.Margin = new Thickness(0);
                    }
                    btnNetBillCount.Content = string.Format("有{0}条网络订单",
                          PosClient.NetBillCount);
                    Messenger.Default.Send(new NotificationMessage<int>(PosClient.NetBillCount, "MBill"), "MessageUnread");
                }
                else
                {
                    // With no net bills, the clock stays hidden only while the notice button
                    // shows, so the clock comes back only when both counts are zero.
                    if (btnNoticeCount.Visibility == Visibility.Visible)
                    {
                        tbTime.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        tbTime.Visibility = Visibility.Visible;
                    }
                    btnNetBillCount.Visibility = Visibility.Hidden;
                    Messenger.Default.Send(new NotificationMessage<int>(0, "MBill"), "MessageUnread");
                }
                #endregion
            }
            catch (Exception)
            {
            }
        }

        void PosClient_NoticePrintWarningEvent(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(new delegateUpdate(PrintWarning));
        }
        void PrintWarning()
        {
            // A warning is raised only for a current branch with CanCallFood set; with no current
            // branch nothing happens.
            var needNotice = PosClient.CurrentBranch != null && PosClient.CurrentBranch.CanCallFood;
            if (needNotice)
            {
                PrinterWarningHelper.Warning();
            }
        }

        private void print_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PrinterWarningHelper.PrintRecord();
        }

        /// <summary>
        /// The clock timer starts first, then the branch, employee and status are painted.
        /// UpdateState may hide tbTime again when either count is above zero. The window is
        /// maximized only in the POS environment, and the Wx process is started last.
        /// </summary>
        void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Tnterval_RefreshTimeNow();
            UpdateCurrentBranch();
            ShowCurrentEemployee();
            UpdateState();
            WindowsStateDefault();
            StartWxProcess();
        }

        private void MainWindow_Closed(object sender, EventArgs e)
        {
            // Stops the Wx process started in MainWindow_Loaded.
            ExitWxProcess();
        }

        void WindowsStateDefault()
        {
            if (PageOrderDefault.IsPosEnvironment())
            {
                MaxWindow();
            }
        }
        #endregion

        #region 窗体操作

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Dragging is allowed only while isMaxState is false. DragMove blocks until the button
            // is released, and then a double click toggles MaxWindow.
            if (MouseButtonState.Pressed == e.LeftButton && !isMaxState)
            {
                DragMove();
            }
            if (e.ClickCount == 2)
            {
                MaxWindow();
            }
        }

        /// <summary>
        /// Toggles on isMaxState rather than on WindowState.
        /// </summary>
        void MaxWindow()
        {
            if (!isMaxState)
            {
                WindowState = WindowState.Maximized;
                var thickness = new Thickness(7);
                // Outside the POS environment, the maximized height is capped 9 units below the
                // primary screen's maximized height and the bottom border drops to 3. For example,
                // a maximized height of 1040 gives a MaxHeight of 1031.
                if (!PageOrderDefault.IsPosEnvironment())
                {
                    MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight - 9;
                    thickness.Bottom = 3;
                }
                BorderThickness = thickness;
                isMaxState = true;
            }
            else
            {
                // In the POS environment the window is kept maximized, so a restore request
                // changes nothing.
                if (PageOrderDefault.IsPosEnvironment())
                    return;
                WindowState = WindowState.Normal;
                BorderThickness = new Thickness(1);
                isMaxState = false;
            }
        }

        private void btnMin_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }
        #endregion
        System.Windows.Threading.DispatcherTimer tm;
        #region 实时刷新时间
        void Tnterval_RefreshTimeNow()
        {
            // The clock is painted at once so it is not blank before the first tick; after that it
            // repaints every second.
            RefreshTimeNow();
            tm = new System.Windows.Threading.DispatcherTimer();
            tm.Tick += new EventHandler(tm_Tick);
            tm.Interval = new TimeSpan(0, 0, 1);
            tm.Start();
        }

        void tm_Tick(object sender, EventArgs e)
        {
            RefreshTimeNow();
        }

        void RefreshTimeNow()
        {
            // The date is written as yyyy/MM/dd followed by the abbreviated day name, then the
            // long time string, both in the current culture.
            tbTime.Text = string.Format("{0} {1}", DateTime.Now.ToString("yyyy/MM/dd ddd"),
                DateTime.Now.ToLongTimeString());
        }
        #endregion
        #region 刷新桌位图

        void PosClient_RefreshTableMallEvent(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(new delegateUpdate(RefreshTableMallEvent));
        }

        void RefreshTableMallEvent()
        {
            // Does nothing until the table map page has been created once; the cached instance is
            // refreshed even when it is not the current page.
            if (pageTableMall != null)
                pageTableMall.RefreshTableMallEvent();
        }
        #endregion
        #region 重置桌位图

        void PosClient_ResetTableMallEvent(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(new delegateUpdate(ResetTableMallEvent));
        }

        void ResetTableMallEvent()
        {
            // Like the refresh handler, this acts only on the cached table map page, whether or
            // not it is showing.
            if (pageTableMall != null)
                pageTableMall.ResetTableMallEvent();
        }
        #endregion
        #region 更新分店

        void PosClient_UpdateBranchEvent(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(new delegateUpdate(UpdateCurrentBranch));
        }
        /// <summary>
        /// Called from Loaded and on each UpdateBranchEvent. It shows an empty text when there is
        /// no branch or when reading the branch throws.
        /// </summary>
        void UpdateCurrentBranch()
        {
            var ret = string.Empty;
            try
            {
                var b = PosClient.CurrentBranch;
                if (b != null)
                {
                    ret = b.Name;
                }
            }
            catch (Exception)
            {
                ret = string.Empty;
            }
            tbBranch.Text = ret;
        }

        #endregion

        #region 显示当前登录员工
        void ShowCurrentEemployee()
        {
            // With no logged-in employee, tbEmp keeps its current text; this is only called from
            // Loaded.
            if (PosClient.LoginedEmployee != null)
            {
                tbEmp.Text = string.Format("用户名:{0} 工号:{1}",
                    PosClient.LoginedEmployee.Name,
                    PosClient.LoginedEmployee.JobNumber);
            }
        }
        #endregion
        #region 钱箱相关
        void KickOutCashDrawer()
        {
            //开启钱箱
            var hashError = string.Empty;
            CashDrawer.KickOut(out hashError);
        }


        private void btnCashDrawer_Click(object sender, RoutedEventArgs e)
        {
            KickOutCashDrawer();
        }
        #endregion
        #region 窗体头部菜单
        /// <summary>
        /// 普通弹窗阻断退出
        /// </summary>
        bool AlertPaing()
        {
            // Returns true after showing a modal warning, owned by the main window, only when the
            // payment page is current. Callers return early on true, so they cannot exit or
            // navigate away from a payment in progress.
            if (MainFrame.Content is PagePayment)
            {
                var d = new DialogMessage("警告", "正在结账不可直接退出！")
                {
                    Owner = App.MainWindow
                };
                d.ShowDialog();
                return true; //弹窗阻断
            }
            return false;
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            //普通弹窗阻断退出
            if (AlertPaing())
            {
                return;
            }
            //关闭窗体
            var d = new DialogPrepareQuit();
            d.Owner = Application.Current.MainWindow;
            var ret = d.ShowDialog();
            // ShowDialog returns bool?, so only an explicit true quits. Close raises Closed, which
            // stops the Wx process, and then AppConfig.IsRunClient is cleared. A false or null
            // result still checks transferQuit, which opens the Transfer page instead.
            if (ret != null && (bool)ret)
            {
                Close();
                AppConfig.IsRunClient = false;
                return;
            }
            //换机退出
            if (d.transferQuit)
            {
                MainWindow_MainFrame(EnumMainPage.Transfer, null);
            }
        }
        #endregion
        #region 微信买单启动进程
        void StartWxProcess()
        {
            // The context comes from WxSettingHelper; ExitWxProcess gets a context the same way
            // when the window closes.
            var wxContext = WxSettingHelper.GetWxContext();
            wxContext.DoWxProcess();
        }



        #endregion
        #region 微信买单关闭进程

        void ExitWxProcess()
        {
            var wxContext = WxSettingHelper.GetWxContext();
            wxContext.ExitWxProcess();
        }

        #endregion
        #region 网络账单
        private void btnNetBillCount_Click(object sender, RoutedEventArgs e)
        {
            //普通弹窗阻断退出
            if (AlertPaing())
            {
                return;
            }

            MainWindow_MainFrame(EnumMainPage.MBill, null);
        }
        #endregion
        #region 通知消息
        private void btnNoticeCount_Click(object sender, RoutedEventArgs e)
        {
            //普通弹窗阻断退出
            if (AlertPaing())
            {
                return;
            }
            // Forces the notice view even if NoticeCount has dropped to zero by now; the Mine case
            // resets the flag after using it.
            directNotice = true;
            MainWindow_MainFrame(EnumMainPage.Mine, null);
        }


        #endregion
        #region 网站云链接

        private void btnCloudWebsite_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The URL from CloudHelper is opened by the shell's default handler.
            System.Diagnostics.Process.Start(CloudHelper.GetDefaultUrl());
        }
        #endregion
        #region Mvvm消息处理
        private void Navigateion(string menuItemName, object obj)
        {
            // The name "Update" runs a data sync instead of navigating. Any other name is parsed
            // case-insensitively into EnumMainPage, so "tablemall" opens the table map. A numeric
            // string also parses, and a name that does not parse is ignored.
            if (menuItemName == "Update")
            {
                var syncDataService = new SyncDataService();
                syncDataService.SyncData();
            }
            else
            {
                EnumMainPage mainPage;
                if (Enum.TryParse(menuItemName, true, out mainPage))
                {
                    MainWindow_MainFrame(mainPage, obj);
                }
            }
        }
        #endregion
        #region 主窗体
        /// <summary>
        /// Set by the notice button and reset to false by the Mine case each time it builds the
        /// notice page.
        /// </summary>
        bool directNotice;
        /// <summary>
        /// Keeps UpdateState from stacking server offline dialogs.
        /// </summary>
        bool IsServerOfflineNoticeOpened = false;
        /// <summary>
        /// 主窗体跳转
        /// </summary>
        public void MainWindow_MainFrame(EnumMainPage mainPage, object obj)
        {
            // Pages are shown by assigning MainFrame.Content. Each newly built page gets this
            // method on its ChangeMainFrameEvent so it can navigate onward. Values without a case
            // fall to default and change nothing.
            switch (mainPage)
            {
                default:
                    break;
                case EnumMainPage.Home:
                    // Home goes back to the start page chosen by the mode, which reuses the cached
                    // page instances.
                    InitSoftEnvironment();
                    break;
                case EnumMainPage.TableMall:
                    if (pageTableMall == null)
                        pageTableMall = new PageTableMall();
                    MainFrame.Content = pageTableMall;
                    break;
                case EnumMainPage.OrderDefault:
                    // The order page is built once, and later visits re-initialise it with the new
                    // table. obj must be a ViewTable or null, otherwise the cast throws.
                    if (pageOrderDefault == null)
                        pageOrderDefault = new PageOrderDefault((ViewTable)obj);
                    else
                        pageOrderDefault.InitSoftEnvironment((ViewTable)obj);
                    MainFrame.Content = pageOrderDefault;
                    break;
                case EnumMainPage.Member:
                    var pageMember = new PageMember();
                    pageMember.ChangeMainFrameEvent += MainWindow_MainFrame;
                    MainFrame.Content = pageMember;
                    break;
                case EnumMainPage.SoldOut:
                    var pageSoldOut = new PageSoldOut();
                    pageSoldOut.ChangeMainFrameEvent += MainWindow_MainFrame;
                    MainFrame.Content = pageSoldOut;
                    break;
                case EnumMainPage.Transfer:
                    var pageTransfer = new PageTransfer();
                    pageTransfer.ChangeMainFrameEvent += MainWindow_MainFrame;
                    MainFrame.Content = pageTransfer;
                    break;
                case EnumMainPage.Setting:
                    var pageSetting = new PageSetting();
                    pageSetting.ChangeMainFrameEvent += MainWindow_MainFrame;
                    MainFrame.Content = pageSetting;
                    break;
                case EnumMainPage.Book:
                    var pageBook = new PageBook();
                    pageBook.ChangeMainFrameEvent += MainWindow_MainFrame;
                    MainFrame.Content = pageBook;
                    break;
                case EnumMainPage.Report:
                    var pageReport = new PageReport();
                    pageReport.ChangeMainFrameEvent += MainWindow_MainFrame;
                    MainFrame.Content = pageReport;
                    break;
                case EnumMainPage.Inventory:
                    var pageInventory = new PageInventory();
                    pageInventory.ChangeMainFrameEvent += MainWindow_MainFrame;
                    MainFrame.Content = pageInventory;
                    break;
                case EnumMainPage.MBill:
                    var pageMBill = new PageMBill();
                    pageMBill.ChangeMainFrameEvent += MainWindow_MainFrame;
                    MainFrame.Content = pageMBill;
                    break;
                case EnumMainPage.Payment:
                    // obj is passed through unchanged. While this page is current, AlertPaing
                    // blocks the close, notice and net bill buttons.
                    var pagePayment = new PagePayment(obj);
                    pagePayment.ChangeMainFrameEvent += MainWindow_MainFrame;
                    MainFrame.Content = pagePayment;
                    break;
                case EnumMainPage.Mine:

                    // Unread notices also turn on direct mode. The flag is cleared before the page
                    // is shown, so the next Mine visit starts from false.
                    if (PosClient.NoticeCount > 0)
                    {
                        directNotice = true;
                    }
                    var pageMine = new PageNotice(directNotice);
                    pageMine.ChangeMainFrameEvent += MainWindow_MainFrame;
                    directNotice = false;
                    MainFrame.Content = pageMine;
                    break;
            }
        }
        #endregion
        #region 主窗体页面点击切换

        /// <summary>
        /// Cached so that returning to these pages reuses the same instances, and so that the
        /// PosClient refresh and reset handlers can reach the table map.
        /// </summary>
        private PageTableMall pageTableMall;
        private PageOrderDefault pageOrderDefault;

        #endregion

    }
}
