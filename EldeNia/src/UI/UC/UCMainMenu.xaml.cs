using GalaSoft.MvvmLight.Messaging;
using System.Windows;
using System.Windows.Controls;

namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    /// 主菜单: each button sends its Tag (an EnumMainPage name, or "Update") on the "NavigationService" token;
    /// the unread counts MainWindow sends on "MessageUnread" show on the 网单 and 消息 buttons.
    /// </summary>
    public partial class UCMainMenu : UserControl
    {
        public UCMainMenu()
        {
            InitializeComponent();
        }

        private void MenuButton_Click(object sender, RoutedEventArgs e)
        {
            var page = (string)((Button)sender).Tag;
            Messenger.Default.Send(new NotificationMessage<object>(null, page), MessengerTokenConstants.NavigationService);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Register<NotificationMessage<int>>(this, "MessageUnread", message => ShowUnread(message.Notification, message.Content));
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Unregister(this);
        }

        private void ShowUnread(string page, int count)
        {
            var button = page == "MBill" ? btnMBill : btnMine;
            var text = page == "MBill" ? "网单" : "消息";
            button.Content = count > 0 ? string.Format("{0}({1})", text, count) : text;
        }
    }
}
