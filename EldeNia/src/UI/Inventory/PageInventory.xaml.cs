/*
 * Hosts the inventory area. Checking Request, Purchase or Inventory puts a new child page into
 * MainFrame and passes this page to it. Leaving for the home page goes out through
 * ChangeMainFrameEvent, which the back button and Escape both raise. ShowMessage colours
 * HintCenter, sets its title and plays the Story4Hint storyboard.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// PageInventory.xaml 的交互逻辑
    /// 盘点的首页
    /// </summary>
    public partial class PageInventory
    {
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);

        public event ChangeMainFrameDelegate ChangeMainFrameEvent;//改变主界面

        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            // With no subscriber this does nothing, so Back and Escape only work once the host has
            // subscribed.
            if (ChangeMainFrameEvent != null)//改变主界面
                ChangeMainFrameEvent(mainPage, obj);
        }
        private bool isFirst = true;
        public PageInventory()
        {
            InitializeComponent();
        }
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.PreviewKeyDown += new KeyEventHandler(Window_KeyDown);
            // The page must be focusable and focused to receive the PreviewKeyDown that catches
            // Escape.
            this.Focusable = true;
            this.Focus();
            // Request is checked only on the first load, so a later reload keeps whichever tab is
            // current.
            if (this.isFirst)
            { 
                this.isFirst = false;
                // Setting IsChecked raises Request_Checked, which fills MainFrame.
                this.Request.IsChecked = true;
            }
            // Purchase is shown only when the branch allows it, and nothing here hides it again.
            if (PosClient.CurrentBranch.CanPurchase)
                this.Purchase.Visibility = Visibility.Visible;
        }

        private void Request_Checked(object sender, RoutedEventArgs e)
        {
            // Each check builds a new child page, so the previous one's state is not kept.
            this.MainFrame.Content = new PageRequestion(this);
        }

        private void Purchase_Checked(object sender, RoutedEventArgs e)
        {
            this.MainFrame.Content = new PagePurchase(this);
        }

        private void Inventory_Checked(object sender, RoutedEventArgs e)
        {
            this.MainFrame.Content = new PageInventoryShow(this);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            ChangeMainConcent(EnumMainPage.Home, null);
        }

        //ESC退出
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                ChangeMainConcent(EnumMainPage.Home, null);
            }
        }

        //消息触发
        private UC.ControlHint.DelegateMessageTrigger messageTrigger;

        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // The as-cast yields null for a resource that is not a Storyboard, and then no
            // animation plays.
            Storyboard moveToCenter = this.FindResource("Story4Hint") as Storyboard;
            if (moveToCenter != null)
                moveToCenter.Begin(this);
        }
        //消息提示
        private void ShowMessage(string message, bool isWarring = false)
        {
            // Green means success and red, chosen by isWarring, means failure.
            Color color = Color.FromArgb(255, 133, 192, 59);//成功绿色
            if (isWarring)
                color = Color.FromArgb(255, 226, 78, 48);//失败红色
            this.HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = new UC.ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }


    }
}
