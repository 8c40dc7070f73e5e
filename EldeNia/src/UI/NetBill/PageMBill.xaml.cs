/*
 * Hosts the net bill view inside MainFrame and passes user actions to its owner as navigation
 * requests. Loading checks the NetBill toggle, whose handler builds a PageMbillFrame and forwards
 * a table chosen there as an OrderDefault request. Escape and the back button request Home.
 */
using System.Windows;
using System.Windows.Input;
using EldeNia.UIL.UI.UC;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.NetBill
{
    /// <summary>
    /// PageMBill.xaml 的交互逻辑
    /// </summary>
    public partial class PageMBill
    {
        #region  page attributes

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


        #region  public method

        public PageMBill()
        {
            InitializeComponent();
            // PreviewKeyDown tunnels from the page down, so Escape is seen even while a control
            // inside MainFrame has focus.
            PreviewKeyDown += Window_KeyDown;
            Focusable = true;
        }

        #endregion

        #region  page event

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            NetBill.IsChecked = true;
        }

        #region KeyBoard Click

        /// <summary>
        /// 支持ESC退出
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                ChangeMainConcent(EnumMainPage.Home, null);
        }

        #endregion

        #endregion

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            ChangeMainConcent(EnumMainPage.Home, null);
        }

        #region  event表单操作

        private void NetBill_Checked(object sender, RoutedEventArgs e)
        {
            PageMbillFrame tmp = new PageMbillFrame();
            // A new frame is built on each check and wired before navigation, so a chosen table
            // reaches ChangePageEvent below.
            tmp.ChangePageEvent += (ChangePageEvent);
            MainFrame.Navigate(tmp);
            // Focus returns to the page so Escape keeps reaching it.
            Focus();
        }

        public void ChangePageEvent(ViewTable table)
        {
            ChangeMainConcent(EnumMainPage.OrderDefault, table);
        }

        #endregion
    }
}
