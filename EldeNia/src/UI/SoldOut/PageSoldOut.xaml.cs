/*
 * Hosts the sold-out screen. On load it sends its inner SoldOutMainFrame to a settings page, and
 * two radio buttons switch that frame between a new settings page and a new record page. Escape
 * and the back button ask the host to go Home through ChangeMainFrameEvent; MainWindow subscribes
 * MainWindow_MainFrame when it builds this page.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EldeNia.UIL.UI.SoldOut
{
    public partial class PageSoldOut : Page
    {
        #region Initialization

        public PageSoldOut()
        {
            InitializeComponent();
            Loaded += PageSoldOut_Loaded;
            // KeyDown reaches this page only while the page or one of its children has keyboard
            // focus.
            KeyDown += PageSoldOut_KeyDown;
        }
        private void PageSoldOut_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                BackHome();
            }
        }
        private void PageSoldOut_Loaded(object sender, RoutedEventArgs e)
        {
            InnerSoldOutMainFrame();
        }
        #endregion

        #region MainFrame rediret
        /// <summary>
        /// WPF界面跳转##主窗体跳转委托
        /// </summary>
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);
        /// <summary>
        /// WPF界面跳转##主窗体跳转委托
        /// </summary>
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;
        /// <summary>
        /// WPF界面跳转##主窗体跳转
        /// </summary>
        /// <param name="mainPage"></param>
        /// <param name="obj"></param>
        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            // With no subscriber, the request is dropped without effect.
            if (ChangeMainFrameEvent != null)
            {
                ChangeMainFrameEvent(mainPage, obj);
            }
        }
        private void BackHome()
        {
            ChangeMainConcent(EnumMainPage.Home, null);
        }
        #endregion

        #region 内部跳转设置界面，记录界面
        /// <summary>
        /// isSetting defaults to true, so both the load handler and the settings radio handler show
        /// the settings page. Each call builds a new page instead of reusing one.
        /// </summary>
        private void InnerSoldOutMainFrame(bool isSetting = true)
        {
            Page page;
            if (isSetting)
            {
                page = new PageSoldOutSetting();
                // The matching radio button is checked here so the selection follows the page that
                // is shown.
                RadioButtonSoldOutSetting.IsChecked = true;
            }
            else
            {
                page = new PageSoldOutRecord();
                RadioButtonSoldOutRecord.IsChecked = true;
            }
            SoldOutMainFrame.Navigate(page);
        }
        #endregion

        #region 全局事件

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            BackHome();
        }
        private void RadioButtonSoldOutSetting_Checked(object sender, RoutedEventArgs e)
        {
            InnerSoldOutMainFrame();
        }

        private void RadioButtonSoldOutRecord_Checked(object sender, RoutedEventArgs e)
        {
            InnerSoldOutMainFrame(false);
        }

        #endregion
    }
}
