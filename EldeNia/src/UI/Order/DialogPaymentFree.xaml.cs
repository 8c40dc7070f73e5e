/*
 * Lets the user pick the customer an order is made free for. On load and on each search, the
 * trimmed text of txtName is sent to PosClient.PosService.GetFreeCustomerList, and the results are
 * bound to listCustomerFree. Confirming runs CheckData, which stores the selected row in
 * currentFreeCustomer and, only if one is chosen, sets DialogResult to true, so the caller reads
 * currentFreeCustomer after a true result. Warnings appear in the HintCenter banner, coloured by
 * severity and played through the Story4Hint storyboard.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using EldeNia.UIL.Custom;
using DelegateMessageTrigger = EldeNia.UIL.UI.UC.ControlHint.DelegateMessageTrigger;

namespace EldeNia.UIL.UI.Order
{
    /// <summary>
    /// 免单详情
    /// </summary>
    public partial class DialogPaymentFree : UIL.UI.Dialog.BaseDialog
    {
        /// <summary>
        /// 当前免单人
        /// </summary>
        public Customer currentFreeCustomer = null;

        /// <summary>
        /// Holds the delegate that routes a message to OnMessageTrigger; ShowInfoMessage replaces
        /// it on every call.
        /// </summary>
        private DelegateMessageTrigger messageTrigger;

        public DialogPaymentFree()
        {
            InitializeComponent();
            this.KeyDown += new KeyEventHandler(DialogPaymentFree_KeyDown);
            this.Loaded += new RoutedEventHandler(DialogPaymentFree_Loaded);
        }

        void DialogPaymentFree_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs one search with the box's starting text, so the list is filled before the user
            // types.
            SearchFreeCustomer();
        }
        #region button事件
        /// <summary>
        /// 搜索免单人按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            SearchFreeCustomer();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult ends the modal dialog; false tells the caller no customer was
            // confirmed.
            this.DialogResult = false;
        }
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            // CheckData also fills currentFreeCustomer, so a true DialogResult always comes with a
            // selected customer.
            if (!CheckData())
            {
                return;
            }
            //继续免单操作
            this.DialogResult = true;
        }
        private void DialogPaymentFree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // When the confirm button is hidden, Enter cancels the dialog instead of
                // confirming.
                if (this.btnEnter.IsVisible)
                {
                    // The handler ignores its sender and arguments, so placeholder objects are
                    // passed.
                    this.btnEnter_Click(new object(), new RoutedEventArgs());
                }
                else
                {
                    this.DialogResult = false;
                }
            }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 搜索免单人
        /// </summary>
        private void SearchFreeCustomer()
        {
            // Clears the earlier choice so a customer from a previous search cannot be returned
            // after the list changes.
            currentFreeCustomer = null;
            listCustomerFree.ItemsSource = null;
            string name = this.txtName.Text.Trim();
            var freeCustomerList = PosClient.PosService.GetFreeCustomerList(name);

            listCustomerFree.ItemsSource = null;
            listCustomerFree.ItemsSource = freeCustomerList;
            // Focusing and selecting the search text lets the next keystrokes replace the query at
            // once.
            this.txtName.Focus();
            this.txtName.SelectAll();
        }
        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        public bool CheckData()
        {
            // The as cast gives null both when nothing is selected and when the row is not a
            // Customer, and both cases fail the check.
            this.currentFreeCustomer = this.listCustomerFree.SelectedItem as Customer;
            if (this.currentFreeCustomer == null)
            {
                ShowInfoMessage("请选择免单人！", true);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 启动关闭小键盘
        /// </summary>
        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard on the shared KeyboardUtils flag: closes it if open,
            // otherwise opens a full keyboard below this dialog.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double left = -10;
                bool isSaveControlLocation = true;
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, isSaveControlLocation, false, left, 0, false);

            }
        }
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
        /// <summary>
        /// 消息触发
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // If the Story4Hint resource is not a Storyboard, the title is still set but nothing
            // is animated.
            Storyboard sbMessageTip = FindResource("Story4Hint") as Storyboard;
            if (sbMessageTip != null)
            {
                sbMessageTip.Begin(this);
            }
        }
        /// <summary>
        /// 显示提示消息
        /// </summary>
        private void ShowInfoMessage(string message, bool isWarring = false)
        {
            // Info messages use green (133,192,59); warnings switch to red (226,78,48).
            Color backColor = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                backColor = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new SolidColorBrush(backColor);

            messageTrigger = new DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }
        #endregion
    }
}
