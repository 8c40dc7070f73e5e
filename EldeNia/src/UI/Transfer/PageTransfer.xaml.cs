/*
 * Hosts the shift-handover screen: a frame whose content switches between the current handover
 * panel and the handover record list, chosen by two checkable controls. Loading the page hooks
 * Escape, takes keyboard focus and selects the handover tab, so the current panel shows first. The
 * back button and Escape both raise ChangeMainFrameEvent with Home, leaving the host to swap the
 * main content. ShowMessage colours the hint banner, sets its text and plays the "Story4Hint"
 * storyboard.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Quavenor.Contracts;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Transfer
{
    public partial class PageTransfer : Page
    {
        /// <summary>
        /// Subscribers receive the target page and an optional argument; the page never switches
        /// its own content.
        /// </summary>
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;
        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            // With no subscriber the request is dropped silently.
            if (ChangeMainFrameEvent != null)
                ChangeMainFrameEvent(mainPage, obj);
        }
        public PageTransfer()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Using the preview event lets the page see Escape before focused child controls
            // handle it.
            PreviewKeyDown += Window_KeyDown;
            // The page must be focusable and focused, or key events would not reach it until the
            // user clicks inside.
            Focusable = true;
            Focus();
            Transfer.IsChecked = true;
        }

        private void Transfer_Checked(object sender, RoutedEventArgs e)
        {
            // A new panel is built on every check, so switching back reloads figures from the
            // service.
            TransferFrame.Navigate(new PageTransferPanel());
        }

        private void TransferRecord_Checked(object sender, RoutedEventArgs e)
        {
            TransferFrame.Navigate(new PageTransferRecord());
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            ChangeMainConcent(EnumMainPage.Home, null);
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                ChangeMainConcent(EnumMainPage.Home, null);
            }
        }
        #region 消息提示
        /// <summary>
        /// Kept as a field, but it is reassigned to OnMessageTrigger on each ShowMessage call.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// 响应消息
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            // FindResource throws when the key is missing; the null check only covers a resource
            // of another type.
            var story = FindResource("Story4Hint") as System.Windows.Media.Animation.Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }
        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isWarring"></param>
        private void ShowMessage(string message, bool isWarring = false)
        {
            // The default banner colour; a warning swaps in the second colour before the brush is
            // built.
            var hintColor = System.Windows.Media.Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                hintColor = System.Windows.Media.Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new System.Windows.Media.SolidColorBrush(hintColor);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        } 
        #endregion
    }
}
