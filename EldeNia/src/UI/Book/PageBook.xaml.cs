/*
 * Shows the bookings fetched from PosService in a grid. The list is loaded when the page loads and
 * again on refresh. Escape and the back button both raise ChangeMainFrameEvent with Home, leaving
 * the navigation itself to the subscriber.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EldeNia.UIL.UI.Book
{
    /// <summary>
    /// 预订: the bookings of the branch the service holds; a booked table is seated from the table map.
    /// </summary>
    public partial class PageBook : Page
    {
        public PageBook()
        {
            InitializeComponent();
            // Loading on Loaded rather than in the constructor fetches the list again whenever the
            // page is shown in a frame.
            Loaded += PageBook_Loaded;
            KeyDown += PageBook_KeyDown;
        }

        private void PageBook_Loaded(object sender, RoutedEventArgs e)
        {
            LoadBookList();
        }

        private void PageBook_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                BackHome();
            }
        }

        private void LoadBookList()
        {
            // Each call replaces the grid's items with a fresh list from the service.
            dgBook.ItemsSource = PosClient.PosService.GetViewBookList();
        }

        #region MainFrame rediret
        /// <summary>
        /// WPF界面跳转##主窗体跳转委托
        /// </summary>
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);
        /// <summary>
        /// WPF界面跳转##主窗体跳转委托
        /// </summary>
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;

        private void BackHome()
        {
            // With no subscriber, going back does nothing.
            if (ChangeMainFrameEvent != null)
            {
                ChangeMainFrameEvent(EnumMainPage.Home, null);
            }
        }
        #endregion

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            BackHome();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            LoadBookList();
        }
    }
}
