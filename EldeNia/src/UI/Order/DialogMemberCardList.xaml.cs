/*
 * Lets the user pick one ShortCard from a list the caller passes in. The list is bound when the
 * window's Loaded event fires, and the first entry is preselected. OK stores the selected entry in
 * TheCard and closes with DialogResult true, while Cancel closes with false. Prompts appear in the
 * HintCenter banner through the Story4Hint storyboard.
 */
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.UC;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.Order
{
    public partial class DialogMemberCardList : Dialog.BaseDialog
    {
        /// <summary>
        /// 会员卡列表
        /// </summary>
        private List<ShortCard> MemberCardList;
        /// <summary>
        /// message info
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// 返回信息
        /// </summary>
        public ShortCard TheCard { get; set; }

        /// <summary>
        /// 中心信息提示器
        /// </summary>
        /// <param name="message"></param>
        void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            Storyboard storyboard = FindResource("Story4Hint") as Storyboard;
            if (null != storyboard)
            {
                // Starting the storyboard against this window resolves the named banner elements
                // it animates within this dialog.
                storyboard.Begin(this);
            }
        }
        /// <summary>
        /// 信息提示处理
        /// </summary>
        /// <param name="message">提示信息</param>
        void MessageInfoShow(string message)
        {
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cards"></param>
        public DialogMemberCardList(List<ShortCard> cards)
        {
            InitializeComponent();

            //获取会员卡列表
            MemberCardList = cards;

            // Binding waits for Loaded, so the list view is in place when ItemsSource and the
            // selection are set.
            Loaded += DialogMemberCardList_Loaded;
        }
        /// <summary>
        /// 加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DialogMemberCardList_Loaded(object sender, RoutedEventArgs e)
        {
            BindCardList();
        }

        /// <summary>
        /// 绑定会员卡列表
        /// </summary>
        public void BindCardList()
        {
            try
            {
                lvMemberCardList.ItemsSource = MemberCardList;
                // Preselecting the first card lets OK succeed without a click whenever the list
                // has entries.
                lvMemberCardList.SelectedIndex = 0;//给ListView绑定数据
            }
            catch (Exception)
            {
                // Any exception from binding is shown as a banner message instead of propagating
                // out of the Loaded handler.
                MessageInfoShow("获取会员信息失败！");
            }
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // The dialog closes only when a card is selected; otherwise it stays open and asks the
            // user to choose one.
            if (DesignateCard())
            {
                DialogResult = true;
            }
            else
            {
                MessageInfoShow("请选择会员信息！");
            }
        }

        /// <summary>
        /// 指定会员卡
        /// </summary>
        /// <returns></returns>
        public bool DesignateCard()
        {
            if (lvMemberCardList.SelectedItem != null)
            {
                // The items are the ShortCard list bound earlier, so the selected item has that
                // type; the caller reads TheCard after a true result.
                TheCard = (ShortCard)lvMemberCardList.SelectedItem;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // A false result leaves TheCard unset by this dialog.
            DialogResult = false;
        }
    }
}
