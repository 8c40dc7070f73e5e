/*
 * Hosts the settings area, where five toggle options each navigate SettingFrame to a freshly built
 * sub-page. The basic option is checked on load, so a sub-page is shown from the start. Escape and
 * the back button ask the owner, through ChangeMainFrameEvent, to show the Mine page. When the
 * page unloads and the client is connected to the cloud, the printer list and then the print
 * settings are uploaded, and any failure is swallowed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// PageSetting.xaml 的交互逻辑
    /// </summary>
    public partial class PageSetting : Page
    {
        #region  page attribute

        private const string NetPrintFlag = "(网络)";

        private Quavenor.Contracts.ViewEntry.PrinterDispatcher printerDispatcher;
        private IList<Quavenor.Contracts.Entry.DishCategory> listCategoryAll;

        private List<PhysicalPrinter> localPrintersList = new List<PhysicalPrinter>();

        private const string AreaByGroup = "传菜,前台,手机点餐";
        private const string TempDishCategory = "临时品项";

        #endregion

        public PageSetting()
        {
            InitializeComponent();

            //Page添加按键事件
            PreviewKeyDown += Page_KeyDown;

            //设置页面绑定事件
            basicSetting.Checked += basicSetting_Checked;
            printeSetting.Checked += printeSetting_Checked;
            templateSetting.Checked += templateSetting_Checked;
            transferSetting.Checked += transferSetting_Checked;
            // The assistant toggle is wired here for every branch, but Page_Loaded makes it
            // visible only when the current branch has CanWxProcess set.
            assistantSetting.Checked += assistantSetting_Checked;
        }

        #region  public field

        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);

        public event ChangeMainFrameDelegate ChangeMainFrameEvent;

        /// <summary>
        /// 切换首页的内容
        /// </summary>
        /// <param name="mainPage">当前参数用来判断</param>
        /// <param name="obj"></param>
        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            // Without a subscriber the request has no effect.
            if (ChangeMainFrameEvent != null)
                ChangeMainFrameEvent(mainPage, obj);
        }

        #endregion

        #region  control evnt

        #region 防止左右切屏

        /// <summary>
        /// 页面加载事件
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            //焦点防止左右切屏
            Focusable = true;
            // Keyboard focus on the page lets Page_KeyDown receive Escape.
            Focus();
            // Checking the basic toggle fires basicSetting_Checked, which loads PageBasicSetting
            // into SettingFrame. This works on first load because the constructor has already
            // attached the handlers.
            basicSetting.IsChecked = true;
            //门店支持微信处理时，显示助手选项
            if (PosClient.CurrentBranch.CanWxProcess) assistantSetting.Visibility = Visibility.Visible;
        }
        #endregion

        #region 点击添加界面切换事件

        private void transferSetting_Checked(object sender, RoutedEventArgs e)
        {
            // Each switch builds a new sub-page, so state left in a previously shown sub-page is
            // not kept when returning to it.
            SettingFrame.Navigate(new PageTransferSetting());
        }

        private void templateSetting_Checked(object sender, RoutedEventArgs e)
        {
            SettingFrame.Navigate(new PageTemplateSetting());
        }

        private void printeSetting_Checked(object sender, RoutedEventArgs e)
        {
            SettingFrame.Navigate(new PagePrintSetting());
        }

        private void basicSetting_Checked(object sender, RoutedEventArgs e)
        {
            SettingFrame.Navigate(new PageBasicSetting());
        }

        private void assistantSetting_Checked(object sender, RoutedEventArgs e)
        {
            SettingFrame.Navigate(new PageTerminal());
        }
        #endregion

        #region KeyBoard Click

        /// <summary>
        /// 支持ESC退出
        /// </summary>
        private void Page_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes to Mine, the same target as the back button.
            if (e.Key == Key.Escape) ChangeMainConcent(EnumMainPage.Mine, null);
        }

        #endregion

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            ChangeMainConcent(EnumMainPage.Mine, null);
        }

        /// <summary>
        ///     退出Page前 主动上传打印机和打印设置
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //未连接云通，不予上载
                if (!PosClient.IsCloudConnected) return;

                // Printers are uploaded before print settings. A false result from the
                // print-setting upload becomes an exception, and the catch absorbs it just like
                // any exception from either call. The page therefore unloads whatever the outcome,
                // and nothing is reported or retried.
                bool bolResult = false;

                //取出分单打印机数据并上传
                bolResult = PosClient.PosService.Printer_Upload();
                //取出打印设置数据并上传
                bolResult = PosClient.PosService.Printer_UploadPrintSetting();

                if (!bolResult) throw new Exception();

            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
