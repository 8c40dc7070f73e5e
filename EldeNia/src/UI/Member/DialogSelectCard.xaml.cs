/*
 * Shows a list of cards passed in by the caller and returns the one the user picks. The list is
 * bound once the dialog has loaded. Enter runs CheckData, which stores the selection in
 * currentCard and only then sets DialogResult to true. With no selection, a colored hint animates
 * and the dialog stays open.
 */
using EldeNia.UIL.UI.UC;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using EldeNia.UIL.UI.Dialog;
using System.Collections.Generic;

namespace EldeNia.UIL.UI.Member
{
    /// <summary>
    /// DialogSelectCard.xaml 的交互逻辑
    /// </summary>
    public partial class DialogSelectCard : BaseDialog
    {
        /// <summary>
        /// Written only by CheckData; after a true DialogResult the caller reads the chosen card
        /// here.
        /// </summary>
        public Quavenor.Contracts.ViewEntry.Card currentCard;
        List<Quavenor.Contracts.ViewEntry.Card> cardList;
        private ControlHint.DelegateMessageTrigger messageTrigger;

        public DialogSelectCard(List<Quavenor.Contracts.ViewEntry.Card> cardList)
        {
            this.InitializeComponent();
            this.cardList = cardList;
            this.Loaded += DialogSelectCard_Loaded;
        }

        private void DialogSelectCard_Loaded(object sender, RoutedEventArgs e)
        {
            // Clearing ItemsSource first makes the list rebind even if the same list instance was
            // assigned before.
            this.listCard.ItemsSource = null;
            this.listCard.ItemsSource = cardList;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            if (!this.CheckData())
            {
                return;
            }
            DialogResult = true;
        }

        public bool CheckData()
        {
            // The as cast yields null when nothing is selected or the item is not a Card, and
            // either case fails validation.
            currentCard = this.listCard.SelectedItem as Quavenor.Contracts.ViewEntry.Card;
            if (currentCard == null)
            {
                ShowInfoMessage("请选择会员卡！", true);
                return false;
            }
            return true;
        }

        #region 提示消息
        /// <summary>
        /// 订阅消息的触发事件
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            Storyboard story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }
        /// <summary>
        /// 提供方式用于提示信息
        /// </summary>
        private void ShowInfoMessage(string message, bool isWarring = false)
        {
            Color borderDrawingColor = Color.FromArgb(0xFF, 0x85, 0xC0, 0x3B);
            // A warning hint swaps the default background color for a second color.
            if (isWarring) borderDrawingColor = Color.FromArgb(0xFF, 0xE2, 0x4E, 0x30);
            HintCenter.Background = new SolidColorBrush(borderDrawingColor);
            // The delegate is rebuilt on each call and invoked at once, so the title and animation
            // update synchronously.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }
        #endregion
    }
}
