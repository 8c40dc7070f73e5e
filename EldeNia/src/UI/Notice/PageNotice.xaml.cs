/*
 * Hosts a notice area whose inner frame shows either an evaluation page or a notice-center page,
 * and asks its host to swap the main content through ChangeMainFrameEvent. The constructor flag
 * decides which menu item is checked on load, and that item's Checked handler fills MainFrame.
 * Escape, the back button, the setting item and ChangePageEvent raise the event with no payload,
 * so a host must subscribe for any of them to take effect.
 */
using Quavenor.Common;
using EldeNia.UIL.UI.Notice;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EldeNia.UIL.UI.Notice
{
    /// <summary>
    /// Interaction logic for PageNotice.xaml
    /// </summary>
    public partial class PageNotice : Page
    {
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;
        /// <summary>
        /// Raises ChangeMainFrameEvent only when a handler is attached; with none, the request is
        /// ignored.
        /// </summary>
        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            if (ChangeMainFrameEvent != null)
            {
                ChangeMainFrameEvent(mainPage, obj);
            }
        }
        /// <summary>
        /// Set once in the constructor and read in Page_Loaded to choose the first checked item.
        /// </summary>
        private bool directNotice = false;
        public PageNotice(bool directNotice = false)
        {
            InitializeComponent();
            // PreviewKeyDown tunnels from the page down, so Escape is seen even while a child
            // control holds focus.
            PreviewKeyDown += Window_KeyDown;
            this.Focusable = true; 
            this.directNotice = directNotice;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            if (directNotice)
            {
                MsgNotice.IsChecked = true;
            }
            else
            {
                Evaluate.IsChecked = true;
            }

            MyMenu.DataContext = PosClient.LoginedEmployee;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                ChangeMainConcent(EnumMainPage.Home, null);
            }
        }
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            ChangeMainConcent(EnumMainPage.Home, null);
        }

        private void Evaluate_Checked(object sender, RoutedEventArgs e)
        {
            PageEvaluate pageMemberRecord = new PageEvaluate();
            // A new sub-page is built on every check, so its state is not kept between switches.
            MainFrame.Navigate(pageMemberRecord);
            this.Focus();
        }

        private void MsgNotice_Checked(object sender, RoutedEventArgs e)
        {
            PageNoticeCenter pageMemberList = new PageNoticeCenter();
            MainFrame.Navigate(pageMemberList);
            this.Focus();
        }

        private void Setting_Checked(object sender, RoutedEventArgs e)
        {
            ChangeMainConcent(EnumMainPage.Setting, null);
            this.Focus();
        }
        /// <summary>
        /// Public route for other code to request the order screen through the same event.
        /// </summary>
        public void ChangePageEvent()
        {
            ChangeMainConcent(EnumMainPage.OrderDefault, null);
        }

    }
}
