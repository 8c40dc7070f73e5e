/*
 * Lets a counter operator find membership cards by card number, name or phone, typed in or read
 * from an M1 card reader, and then act on the selected card. Searches go to PosClient.PosService
 * one page at a time, as set by the pager. Selecting a row stores the card in currentCard, which
 * the card actions and the command enablement logic all read. Most card actions open a modal
 * dialog owned by the main window, call the service if the dialog returns true, then update
 * currentCard locally or rerun the search, and report the outcome through ShowMessage. The reader
 * is started when the page loads and sends card numbers back through the Dispatcher; it is shut
 * down, along with the on-screen keyboard, before the page asks its host to show the home page.
 */
namespace EldeNia.UIL.UI.Member
{
    using Quavenor.Contracts;
    using Quavenor.Contracts.ViewEntry;
    using EldeNia.UIL.Custom;
    using EldeNia.UIL.UI.Dialog;
    using EldeNia.UIL.UI.UC;
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ServiceModel;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Linq;
    using EnumCardState = Quavenor.Contracts.QuavenorEnums.EnumCardState;
    using System.Windows.Media.Animation;
    using System.Reflection;
    using Quavenor.Common;

    public partial class PageMember : Page
    {
        #region 自定义
        /// <summary>
        /// The host subscribes to this event to swap the main frame's content; Back and Escape
        /// raise it with EnumMainPage.Home and a null argument.
        /// </summary>
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;
        /// <summary>
        /// Raises ChangeMainFrameEvent only when something has subscribed, so with no subscriber,
        /// navigating away silently does nothing beyond the reader and keyboard cleanup done by the
        /// callers.
        /// </summary>
        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            if (ChangeMainFrameEvent != null)
                this.ChangeMainFrameEvent(mainPage, obj);
        }

        /// <summary>
        /// Its signature matches M1Search, so InvokeM1Search can queue that method on the
        /// Dispatcher with the reader's two callback values.
        /// </summary>
        public delegate void ThreadSearch(bool isload, string cardInfo);
        /// <summary>
        /// CardM1Utils.ReadM1Card writes this field through an out parameter, so the array created
        /// here is replaced by whatever that call assigns.
        /// </summary>
        byte[] snr = new byte[5];//扇区数据    
        #endregion

        #region 属性
        /// <summary>
        /// 当前会员卡
        /// </summary>
        Card currentCard;
        /// <summary>
        /// 扇区
        /// </summary>
        private int sector = 0;

        /// <summary>
        /// 界面提示
        /// </summary>
        ControlHint.DelegateMessageTrigger messageTrigger;
        #endregion

        #region 初始化
        /// <summary>
        /// Builds only the XAML tree; the key handler, focus and card reader are set up later in
        /// Page_Loaded.
        /// </summary>
        public PageMember()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 载入完成
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // PreviewKeyDown is a tunnelling event, so Escape and Enter reach this handler before
            // the focused text box handles them.
            this.PreviewKeyDown += new KeyEventHandler(Window_KeyDown);
            this.Focusable = true;
            this.txtCardNo.Focus();
            // The reader is started only after focus is placed in the card number box, so a typed
            // search can begin at once while the reader runs.
            StartCardReadThread();
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape follows the same path as btnBack_Click: it stops the reader, closes the
            // keyboard and asks the host for the home page.
            if (e.Key == Key.Escape)
            {
                ExitM1Card();
                // With close set to true, KeyboradTool only closes the keyboard and does not use
                // the sender, so this default only guards the common shape of the call.
                if (focusSender == null)
                {
                    focusSender = txtCardNo;
                }
                this.KeyboradTool(focusSender, true, true);
                this.ChangeMainConcent(EnumMainPage.Home, null);
            }

            // Enter searches only when one of the three search boxes has focus, and it resets to
            // page 1 because the criteria may have changed since the last page was shown.
            if (e.Key == Key.Enter)
            {
                if (this.txtCardNo.IsFocused || this.txtName.IsFocused || this.txtPhone.IsFocused)
                {
                    this.pager.PageIndex = 1;
                    this.SearchCard();
                }
            }
        }

        #endregion

        #region 按钮/菜单事件
        /// <summary>
        /// 搜索事件
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // A new search always starts from page 1; paging through pager_PagerIndexChanged calls
            // SearchCard without this reset.
            this.pager.PageIndex = 1;
            this.SearchCard();
        }

        /// <summary>
        /// 列表选择改变
        /// </summary>
        private void listCard_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Runs for user clicks and also when SearchCard sets SelectedIndex to 0 or -1, so the
            // detail panel and currentCard follow every change to the list.
            this.ShowCardInfo();
        }

        /// <summary>
        /// 编辑事件
        /// </summary>
        private void CarkMenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            // Uses the same edit flow as EditCard, but any exception here is not caught by this
            // handler.
            MenuItem item = sender as MenuItem;
            if (item != null)
            {
                string header = item.Header.ToString();
                if (currentCard != null)
                {
                    DialogEditCard dialog = new DialogEditCard(currentCard);
                    dialog.Owner = Application.Current.MainWindow;
                    dialog.ShowDialog();
                    if (dialog.DialogResult == true)
                    {
                        string message = string.Empty;
                        // Sends the member edited in the dialog; on failure the service's message
                        // is shown as a warning and the list is left as it was.
                        bool result = PosClient.PosService.Member_ModifyMember(out message, dialog.currentMember);
                        if (!result)
                        {
                            ShowMessage(message, true);
                            return;
                        }

                        // The null arguments are harmless because btnSearch_Click ignores them;
                        // the reload returns to page 1 and reselects the first row, so currentCard
                        // is replaced by a freshly loaded object.
                        this.btnSearch_Click(null, null);
                        ShowMessage("修改成功！");
                    }
                }
            }
        }

        /// <summary>
        /// 命令绑定可执行
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // With no selected card, e.CanExecute keeps its default of false, so every command
            // routed here stays disabled until a card is selected.
            if (currentCard == null)
            {
                return;
            }

            //CanExecute屏蔽
            bool canOperate = false;
            // Exchange starts as allowed and is cleared by any blocking status or by a score of
            // zero or less.
            bool canExchange = true;

            bool hasCard = false;

            if (currentCard != null)
            {
                hasCard = true;
                canOperate = true;

                // Each of the five status strings blocks both ordinary operations and exchange,
                // and any other status leaves canOperate true. Example: Status "冻结" with Score 50
                // gives canOperate false and canExchange false.
                if (currentCard.Status == "注册")
                {
                    canOperate = false;
                    canExchange = false;
                }
                if (currentCard.Status == "挂失")
                {
                    canOperate = false;
                    canExchange = false;
                }
                if (currentCard.Status == "冻结")
                {
                    canOperate = false;
                    canExchange = false;
                }
                if (currentCard.Status == "发卡")
                {
                    canOperate = false;
                    canExchange = false;
                }
                if (currentCard.Status == "注销")
                {
                    canOperate = false;
                    canExchange = false;
                }
                // Example: a card whose status is none of the five, with Score 0, gives canOperate
                // true but canExchange false, so only the exchange command is disabled.
                if (currentCard.Score <= 0)
                {
                    canExchange = false;
                }
            }

            // Each command is matched against its binding resource. Print needs only a card, so
            // cards with a blocking status can still be printed, and exchange depends only on
            // canExchange.
            if (e.Command == this.CommandSearchRecord.Command)
                e.CanExecute = canOperate;
            else if (e.Command == this.CommandAddInvoice.Command)
                e.CanExecute = canOperate;
            else if (e.Command == this.CommandPrint.Command)
                e.CanExecute = hasCard;
            else if (e.Command == this.CommandFreeze.Command)
            {
                // When canOperate is true the status cannot be "冻结", because that status clears
                // canOperate, so this branch shows the freeze caption. A frozen card reaches the
                // next block, which re-enables the command with the unfreeze caption; the other
                // blocking statuses leave it disabled.
                e.CanExecute = canOperate;
                if (canOperate)
                {
                    if (currentCard.Status == "冻结")
                        btnFreeze.Content = "解冻";
                    else
                        btnFreeze.Content = "冻结";
                }
                if (!canOperate && currentCard != null && currentCard.Status == "冻结")
                {
                    btnFreeze.Content = "解冻";
                    e.CanExecute = true;
                }
            }
            else if (e.Command == this.CommandLost.Command)
            {
                // Works like the freeze case: only a lost card re-enables this command, with the
                // caption for lifting the loss report, while the other blocking statuses keep it
                // disabled.
                e.CanExecute = canOperate;
                if (canOperate)
                {
                    if (currentCard.Status == "挂失")
                        btnLost.Content = "解除挂失";
                    else
                        btnLost.Content = "挂失";
                }
                if (!canOperate && currentCard != null && currentCard.Status == "挂失")
                {
                    e.CanExecute = true;
                    btnLost.Content = "解除挂失";
                }
            }
            else if (e.Command == this.CommandUnsubscribe.Command)
            {
                // Cancelling is allowed for usable cards and also for frozen ones, but not for
                // lost, registered, issued or already cancelled cards.
                e.CanExecute = canOperate;
                if (!canOperate && currentCard != null && currentCard.Status == "冻结")
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == this.CommandRecharge.Command)
                e.CanExecute = canOperate;
            else if (e.Command == this.CommandEdit.Command)
                e.CanExecute = canOperate;
            else if (e.Command == this.CommandTransferAccount.Command)
                e.CanExecute = canOperate;
            else if (e.Command == this.CommandTransferOwner.Command)
                e.CanExecute = canOperate;
            else if (e.Command == this.CommandSetPassword.Command)
                e.CanExecute = canOperate;
            else if (e.Command == this.CommandExchange.Command)
                e.CanExecute = canExchange;
        }

        /// <summary>
        /// 命令绑定
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Runs only for commands that CanExecute enabled, which is why several of the called
            // methods can rely on currentCard being set.
            if (e.Command == this.CommandSearchRecord.Command)
            {
                SearchCardRecord();
            }
            else if (e.Command == this.CommandAddInvoice.Command)
            {
                AddInvoice();
            }
            else if (e.Command == this.CommandPrint.Command)
            {
                CardInfoPrint();
            }
            else if (e.Command == this.CommandFreeze.Command)
            {
                // Freeze or unfreeze is chosen from the button caption that CanExecute wrote, so
                // the caption strings here and in CommandBinding_CanExecute must stay identical.
                if (btnFreeze.Content.ToString() == "解冻")
                    ChangeCardState(EnumCardState.解冻);
                else
                    ChangeCardState(EnumCardState.冻结);
            }
            else if (e.Command == this.CommandLost.Command)
            {
                if (btnLost.Content.ToString() == "解除挂失")
                    ChangeCardState(EnumCardState.解除挂失);
                else
                    ChangeCardState(EnumCardState.挂失);
            }
            else if (e.Command == this.CommandUnsubscribe.Command)
            {
                // Cancelling goes through the same confirm-then-service flow as the other state
                // changes in ChangeCardState.
                ChangeCardState(EnumCardState.注销);
            }
            else if (e.Command == this.CommandRecharge.Command)
                RechargeCard();
            else if (e.Command == this.CommandEdit.Command)
                EditCard();
            else if (e.Command == this.CommandTransferAccount.Command)
                TransferAccount();
            else if (e.Command == this.CommandTransferOwner.Command)
                TransferOwner();
            else if (e.Command == this.CommandSetPassword.Command)
                SetPassword();
            else if (e.Command == this.CommandExchange.Command)
                ScoreExchange();
        }

        /// <summary>
        /// 开卡事件
        /// </summary>
        private void btnOpenCard_Click(object sender, RoutedEventArgs e)
        {
            // Opening a card is checked against the cloud connection before the dialog appears,
            // like searching.
            if (!CheckIsColudConnect())
            {
                return;
            }
            DialogOpenCard dialog = new DialogOpenCard();
            dialog.Owner = Application.Current.MainWindow;
            dialog.ShowDialog();
            if (dialog.DialogResult == true)
            {
                string message = string.Empty;
                int empId = PosClient.LoginedEmployee.Id;
                // The new card and member from the dialog are sent with the logged-in employee's
                // id; on success the result list is not reloaded.
                bool result = PosClient.PosService.Member_OpenCard(out message, dialog.currentCard, dialog.currentMember, empId);
                if (!result)
                {
                    ShowMessage(message, true);
                    return;
                }
                ShowMessage("开卡成功！");
            }
        }
        #endregion

        #region 加载数据

        /// <summary>
        /// 查询会员卡
        /// </summary>
        private void SearchCard()
        {
            // All three criteria are trimmed; when all are empty the method returns without a
            // message and leaves the current list as it is.
            string cardNo = this.txtCardNo.Text.Trim();
            string name = this.txtName.Text.Trim();
            string phone = this.txtPhone.Text.Trim();

            if (string.IsNullOrEmpty(cardNo) && string.IsNullOrEmpty(name) && string.IsNullOrEmpty(phone))
            {
                return;
            }
            if (!CheckIsColudConnect())
            {
                return;
            }
            //搜索数据
            int pageIndex = 1;
            // These defaults are replaced by the pager's values inside the try block.
            int pageSize = 10;
            int recordCount = 1;
            try
            {
                pageIndex = pager.PageIndex;
                pageSize = pager.PageSize;

                // recordCount receives the total number of matches across all pages, which the
                // pager uses as its total count; lstData holds only the requested page.
                List<Card> lstData = PosClient.PosService.Member_GetCardList(out recordCount, cardNo, name, phone, pageIndex, pageSize);
                this.pager.TotalCount = recordCount;
                this.listCard.ItemsSource = lstData;
                if (lstData != null && lstData.Count > 0)
                {
                    NoDataPanel.Visibility = Visibility.Collapsed;
                    HasDataPanel.Visibility = Visibility.Visible;
                    // Selecting the first row raises SelectionChanged, which calls ShowCardInfo
                    // and sets currentCard.
                    listCard.SelectedIndex = 0;
                }
                else
                {
                    // A null or empty result shows a warning and the no-data panel; the list then
                    // has nothing to select.
                    ShowMessage("没有符合条件的查询记录！", true);
                    NoDataPanel.Visibility = Visibility.Visible;
                    HasDataPanel.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including service faults, is reported with one generic warning,
                // and clearing the selection sets currentCard to null through ShowCardInfo.
                ShowMessage("查询会员卡失败，请稍后重试！", true);
                NoDataPanel.Visibility = Visibility.Visible;
                HasDataPanel.Visibility = Visibility.Collapsed;
                listCard.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 分页改变
        /// </summary>
        private void pager_PagerIndexChanged(object sender, EventArgs e)
        {
            // Reruns the search with the current text box contents at the pager's new index, so
            // unsearched edits to the boxes take effect on a page change.
            this.SearchCard();
        }

        /// <summary>
        /// 显示会员信息
        /// </summary>
        private void ShowCardInfo()
        {
            // The detail grid is shown even when nothing is selected. currentCard is then null,
            // which disables the card commands, while the grid keeps its previous DataContext.
            gridCardInfo.Visibility = Visibility.Visible;
            currentCard = listCard.SelectedItem as Card;
            if (currentCard == null)
            {
                return;
            }
            this.gridCardInfo.DataContext = currentCard;
            // Convert.ToDateTime(null) yields DateTime.MinValue, so a card with no end time shows
            // an empty validity text; otherwise it shows "yyyy/MM/dd-yyyy/MM/dd" from StartTime
            // and EndTime.
            this.tbValidTime.Text = currentCard.EndTime == Convert.ToDateTime(null) ? "" : (Convert.ToDateTime(currentCard.StartTime).ToString("yyyy/MM/dd") + "-" + Convert.ToDateTime(currentCard.EndTime).ToString("yyyy/MM/dd"));
            this.tbRemark.Text = currentCard.Remark;
        }
        #endregion

        #region 关闭界面
        /// <summary>
        /// 返回按钮
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // The reader tool and thread are stopped before navigating, so no reader callback
            // keeps searching on this page after it is left.
            ExitM1Card();
            if (focusSender == null)
            {
                focusSender = txtCardNo;
            }
            this.KeyboradTool(focusSender, true, true);
            this.ChangeMainConcent(EnumMainPage.Home, null);
        }
        #endregion

        #region 按钮操作

        /// <summary>
        /// 补发票
        /// </summary>
        private void AddInvoice()
        {
            // Reissues an invoice for the selected card through DialogAddInvoice.
            if (currentCard == null)
            {
                return;
            }
            DialogAddInvoice dialog = new DialogAddInvoice(currentCard);
            dialog.Owner = Application.Current.MainWindow;
            dialog.ShowDialog();

            if (dialog.DialogResult == true)
            {
                string message = string.Empty;
                int empId = PosClient.LoginedEmployee.Id;
                // Sends the dialog's card, invoice number and amount with the logged-in employee's
                // id.
                bool result = PosClient.PosService.Member_AddInvoice(out message, dialog.card, dialog.invoiceNo, dialog.invoiceMoney, empId);
                if (!result)
                {
                    ShowMessage(message, true);
                    return;
                }
                // Only the local card's outstanding invoice total is reduced; the list is not
                // reloaded. Example: a total of 300 and an invoice of 100 leave 200.
                currentCard.InvoiceToal -= dialog.invoiceMoney;
                ShowMessage("补开发票成功！");
            }
        }

        /// <summary>
        /// 改变会员卡状态
        /// </summary>
        private void ChangeCardState(EnumCardState state)
        {
            if (currentCard == null)
            {
                return;
            }

            string message = string.Empty;

            // The enum's description is used both in the confirmation prompt and in the success
            // message.
            string title = QuavenorEnums.GetDescription(state);
            DialogConfirm dialog = new DialogConfirm("确认【" + title + "】会员卡  " + currentCard.CardNumber);
            dialog.Owner = Application.Current.MainWindow;
            dialog.ShowDialog();
            if (dialog.DialogResult == true)
            {
                message = string.Empty;
                int empId = PosClient.LoginedEmployee.Id;
                // The state travels to the service as its integer value, together with the whole
                // card and the employee id.
                bool result = PosClient.PosService.Member_ChangeCardState(out message, currentCard, (int)state, empId);
                if (!result)
                {
                    ShowMessage(message, true);
                    return;
                }
                // Unfreezing and lifting a loss report both set the local status to the
                // description of 生效; other states store their own description. The next CanExecute
                // pass rebuilds the buttons from this value.
                switch (state)
                {
                    case EnumCardState.解冻:
                    case EnumCardState.解除挂失:
                        currentCard.Status = QuavenorEnums.GetDescription(EnumCardState.生效);
                        break;
                    default:
                        currentCard.Status = QuavenorEnums.GetDescription(state);
                        break;
                }
                ShowMessage(title + "成功！");
            }
        }

        /// <summary>
        /// 查询会员卡往来纪录
        /// </summary>
        private void SearchCardRecord()
        {
            // There is no null check because this is reached only through a command that
            // CanExecute enables only when currentCard is set.
            DialogSearchRecord dialog = new DialogSearchRecord(currentCard.Id);
            dialog.Owner = Application.Current.MainWindow;
            dialog.ShowDialog();
        }

        /// <summary>
        /// 充值
        /// </summary>
        private void RechargeCard()
        {
            if (currentCard == null)
            {
                return;
            }

            try
            {
                // The dialog supplies the paid amount, the credited face amount, the pay type, a
                // style flag and an authorising employee, whose id is sent instead of the
                // logged-in employee's.
                DialogRecharge dialog = new DialogRecharge(currentCard);
                dialog.Owner = Application.Current.MainWindow;
                dialog.ShowDialog();
                string message = string.Empty;
                if (dialog.DialogResult == true)
                {
                    bool result = PosClient.PosService.Member_RechargeCard(
                        out message,
                        dialog.currentCard,
                        dialog.money,
                        dialog.faceMoney,
                        dialog.payType,
                        dialog.isDefaultStyle,
                        dialog.authEmployee.Id);
                    if (!result)
                    {
                        ShowMessage(message, true);
                        return;
                    }
                    // Example: money 100 and faceMoney 120 add 100 to RechargeTotal and
                    // RechargeAmount and 20 to ExtraAmount, and the receipt is printed with 120
                    // and 20.
                    currentCard.RechargeTotal += dialog.money;
                    currentCard.RechargeAmount += dialog.money;
                    currentCard.ExtraAmount += (dialog.faceMoney - dialog.money);
                    // PrintRechargeInfo then overwrites the local balances with the values
                    // reloaded from the service, so these local additions matter only until that
                    // reload succeeds.
                    PrintRechargeInfo(dialog.faceMoney, (dialog.faceMoney - dialog.money), dialog.payType);

                    ShowMessage("充值成功！");
                }
            }
            catch (Exception e)
            {
                // Any exception from the dialog, the service call or the reload in
                // PrintRechargeInfo ends here with a generic warning.
                ShowMessage("充值失败，请稍后重试！", true);
            }
        }

        /// <summary>
        /// 人工编辑修改会员
        /// </summary>
        private void EditCard()
        {
            if (currentCard == null)
            {
                return;
            }

            try
            {
                if (currentCard != null)
                {
                    DialogEditCard dialog = new DialogEditCard(currentCard);
                    dialog.Owner = Application.Current.MainWindow;
                    dialog.ShowDialog();
                    if (dialog.DialogResult == true)
                    {
                        string message = string.Empty;
                        // Same flow as CarkMenuItem_OnClick, but wrapped in a try block so that
                        // exceptions become a warning.
                        bool result = PosClient.PosService.Member_ModifyMember(out message, dialog.currentMember);
                        if (!result)
                        {
                            ShowMessage(message, true);
                            return;
                        }

                        // Reloading from page 1 replaces currentCard with the first row of the new
                        // results.
                        this.btnSearch_Click(null, null);
                        ShowMessage("修改成功！");
                    }
                }
            }
            catch (Exception e)
            {
                ShowMessage("编辑会员失败，请稍后重试！", true);
            }
        }

        /// <summary>
        /// 转账
        /// </summary>
        private void TransferAccount()
        {
            if (currentCard == null)
            {
                return;
            }

            // Transfers balance from the selected card to another card chosen in the dialog.
            DialogTransferAccount transferAccount = new DialogTransferAccount(currentCard);
            transferAccount.Owner = Application.Current.MainWindow;
            transferAccount.ShowDialog();
            string message = string.Empty;
            if (transferAccount.DialogResult == true)
            {
                // The target card is built from only the Id and card number chosen in the dialog.
                bool result = PosClient.PosService.Member_TransferAmount(
                    out message,
                    transferAccount.fromCard,
                    new Card { Id = transferAccount.toCardId, CardNumber = transferAccount.toCardNo },
                    transferAccount.transferMoney,
                    transferAccount.invoiceMoney,
                    PosClient.LoginedEmployee.Id);
                if (!result)
                {
                    ShowMessage(message, true);
                    return;
                }
                // Example: transferring 50 with an invoice amount of 30 lowers the local
                // RechargeAmount by 50 and InvoiceToal by 30.
                currentCard.RechargeAmount -= transferAccount.transferMoney;
                currentCard.InvoiceToal -= transferAccount.invoiceMoney;
                ShowMessage("转账成功！");
            }
        }

        /// <summary>
        /// 过户
        /// </summary>
        private void TransferOwner()
        {
            if (currentCard == null)
            {
                return;
            }

            DialogTransferOwner transferOwner = new DialogTransferOwner(currentCard);
            transferOwner.Owner = Application.Current.MainWindow;
            transferOwner.ShowDialog();

            string message = string.Empty;
            if (transferOwner.DialogResult == true)
            {
                int empId = PosClient.LoginedEmployee.Id;
                // The card is handed to the member id picked in the dialog, with the logged-in
                // employee's id.
                bool result = PosClient.PosService.Member_TransferOwner(out message, transferOwner.currentCard, transferOwner.memberId, empId);
                if (!result)
                {
                    ShowMessage(message, true);
                    return;
                }
                // The display fields are copied from the dialog's TransferMember so the panel
                // shows the new owner without a reload.
                currentCard.MemberName = transferOwner.TransferMember.Name;
                currentCard.MemberPhone = transferOwner.TransferMember.Phone;
                ShowMessage("过户成功！");
            }
        }

        /// <summary>
        /// 设置密码
        /// </summary>
        private void SetPassword()
        {
            if (currentCard == null)
            {
                return;
            }

            // This method makes no service call itself; it only copies the dialog's newPsw into
            // the local card after a true result.
            DialogSetPassword setPassword = new DialogSetPassword(currentCard);
            setPassword.Owner = Application.Current.MainWindow;
            setPassword.ShowDialog();
            string message = string.Empty;
            if (setPassword.DialogResult == true)
            {
                currentCard.Password = setPassword.newPsw;
                ShowMessage("密码设置成功！");
            }
        }

        /// <summary>
        /// 积分兑换
        /// </summary>
        private void ScoreExchange()
        {
            if (currentCard == null)
            {
                return;
            }

            // Lets the operator spend the card's points through DialogScoreExchange.
            DialogScoreExchange dialog = new DialogScoreExchange(currentCard);
            dialog.Owner = Application.Current.MainWindow;
            dialog.ShowDialog();
            if (dialog.DialogResult == true)
            {
                // Example: Score 200 and payScore 50 leave 150; once the score reaches zero or
                // less, CanExecute disables exchange.
                currentCard.Score -= dialog.payScore;
                ShowMessage("兑换成功！");
            }
        }

        #region 打印
        /// <summary>
        /// 补打
        /// </summary>
        private void CardInfoPrint()
        {
            // A reprint sends the card details with a title and no extra tips text.
            bool hasTitle = true;
            Print(null, hasTitle);
        }

        /// <summary>
        /// 打印充值信息
        /// </summary>
        private void PrintRechargeInfo(double money, double extra, string payStyle)
        {
            // Reloads cards by number and picks the one with the same member name and phone, so
            // the receipt shows the server's balances. If no entry matches, card is null and the
            // next line throws into RechargeCard's catch.
            Card card = PosClient.PosService.Member_GetCardListByNumber(currentCard.CardNumber).FirstOrDefault(c => c.MemberName == currentCard.MemberName && c.MemberPhone == currentCard.MemberPhone);
            currentCard.RechargeAmount = card.RechargeAmount;
            currentCard.InvoiceToal = card.InvoiceToal;
            currentCard.Score = card.Score;
            currentCard.ExtraAmount = card.ExtraAmount;

            StringBuilder sb = new StringBuilder();
            // The tips text is built line by line with "\n" separators and then passed to Print as
            // the extra block on the receipt.
            sb.Append(string.Format("当前操作：{0}\n", QuavenorEnums.GetDescription(typeof(EnumCardState), (int)EnumCardState.充值)));
            sb.Append(string.Format("操作充值金额：{0}元\n", money));
            // The gift line depends on IsExtra and ExtraType; an ExtraType outside 0 to 2 adds no
            // gift line at all.
            if (currentCard.IsExtra == true)
            {
                switch (currentCard.ExtraType)
                {
                    case 0://金额赠送
                        sb.Append(string.Format("操作赠送金额：{0}元\n", extra));
                        break;
                    case 1://比例赠送
                        sb.Append("操作赠送方式：比率赠送\n");
                        break;
                    // Type 2 writes a fixed method line instead of the amount that type 0 writes.
                    case 2:
                        sb.Append("操作赠送方式：金额赠送\n");
                        break;
                }
            }
            else
            {
                sb.Append("操作赠送金额：不赠送\n");
            }
            sb.Append(string.Format("充值方式：{0}\n", payStyle));
            // Recharge receipts always carry a title as well as the tips text.
            Print(sb.ToString(), true);
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void Print(string tips = null, bool hasTitle = false)
        {
            try
            {
                Dictionary<string, string> dicCard = new Dictionary<string, string>();

                // Every public property of Card is copied by name into the dictionary, with null
                // values stored as empty strings, so the print template can use any card field by
                // its property name.
                Type type = typeof(Card);
                PropertyInfo[] attrs = type.GetProperties();
                foreach (PropertyInfo attr in attrs)
                {
                    // GetValue throws when currentCard is null, and that exception is caught below
                    // as a print failure.
                    var value = attr.GetValue(currentCard, null);
                    dicCard.Add(attr.Name, value == null ? "" : value.ToString());
                }
                //普通会员卡打印格式与代金券会员卡打印格式相同
                string ip = HostHelper.GetComputerIp();
                // The print setting is looked up by a fixed key and this machine's IP address, and
                // both are then sent with the branch. The success message means only that the job
                // was handed to the service.
                string printSetting = PosClient.PosService.Printer_GetTransferPrintSetting("PrintSettingCounter", ip);
                PosClient.PosService.Printer_PrintCardInformation(printSetting, hasTitle, dicCard, PosClient.CurrentBranch, tips, ip);
                ShowMessage("已发至打印机！");
            }
            catch (Exception e)
            {
                ShowMessage("打印会员卡信息失败！", true);
            }
        }
        #endregion
        #endregion

        #region M1卡读取

        /// <summary>
        /// 开始M1工具
        /// </summary>
        private void StartCardReadThread()
        {
            // StartM1Thread runs whether or not InitM1CardTool reported success.
            this.InitM1CardTool();
            this.StartM1Thread();           
        }

        /// <summary>
        /// 读M1卡
        /// </summary>
        private void ReadM1Card()
        {
            // Reads one card synchronously; on success the card number fills the search box and a
            // search runs, and on failure the reader's message is shown as a warning.
            string cardInfo = string.Empty;
            string message = string.Empty;
            bool result = CardM1Utils.ReadM1Card(this.sector, out cardInfo, out snr, out message);
            if (result)
            {
                this.txtCardNo.Text = cardInfo;
                SearchCard();
            }
            else
            {
                ShowMessage(message, true);
            }
        }

        #region 多线程多次读M1卡
        /// <summary>
        /// 开始读卡线程
        /// </summary>
        public void StartM1Thread()
        {
            // The handler is attached to a static event on CardM1Utils, so it is called from the
            // reader's own thread rather than from the UI thread.
            CardM1Utils.OnCardChanged += new CardM1Utils.TextCardChanged(CardM1Utils_OnCardChanged);
            CardM1Utils.StartM1Thread(this.sector);
        }

        private void CardM1Utils_OnCardChanged(bool isload, string cardInfo)
        {
            // Called on the reader thread, so it only forwards the values to be run on the
            // Dispatcher.
            this.InvokeM1Search(isload, cardInfo);
        }

        /// <summary>
        /// 调用业务模块搜索
        /// </summary>
        /// <param name="cardInfo">当前读出的卡号</param>
        public void InvokeM1Search(bool isload, string cardInfo)
        {
            // BeginInvoke queues M1Search on the UI thread without waiting, which is needed
            // because the text box and list may only be touched from the Dispatcher's thread.
            this.Dispatcher.BeginInvoke(new ThreadSearch(M1Search), isload, cardInfo);
        }

        public void M1Search(bool isload, string cardInfo)
        {
            // When isload is false, cardInfo carries text to show rather than a card number, and
            // it is displayed in the success colour.
            if (!isload)
            {
                ShowMessage(cardInfo);
                return;
            }
            // Setting the text and searching reuses the typed-search path, including its cloud
            // check and empty-input return, at the pager's current page index.
            this.txtCardNo.Text = cardInfo;
            SearchCard();
        }
        /// <summary>
        /// 停止读卡线程
        /// </summary>
        public void EndM1Thread()
        {
            // Stops the reader thread started by StartM1Thread; ExitM1Card calls it after closing
            // the tool.
            CardM1Utils.EndM1Thread(true);
        }
        #endregion

        #region 读卡工具

        /// <summary>
        /// 初始化卡片验证工具
        /// </summary>
        private void InitM1CardTool()
        {
            // Sector setup runs only when the reader tool reports successful initialisation.
            bool success = CardM1Utils.InitM1CardTool();
            if (success)
            {
                this.InitM1Sections();
            }
        }

        /// <summary>
        /// 初始化部分扇区
        /// </summary>
        private void InitM1Sections()
        {
            IList<int> lstSector = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                lstSector.Add(i);
            }
            // Sector 0 is the value that StartM1Thread and ReadM1Card pass to the reader.
            this.sector = 0;
        }

        /// <summary>
        /// 关闭卡片工具初始化工具
        /// </summary>
        private void ExitM1CardTool()
        {
            CardM1Utils.ExitM1CardTool();
        }

        /// <summary>
        /// 退出界面，关闭资源
        /// </summary>
        private void ExitM1Card()
        {
            // Both Back and Escape call this before leaving the page, closing the reader tool
            // first and then stopping its thread.
            this.ExitM1CardTool();
            this.EndM1Thread();
        }
        #endregion
        #endregion

        #region ControlHint界面提示
        /// <summary>
        /// 界面提示
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            // Sets the hint text and plays the Story4Hint storyboard on this page; if the resource
            // is not a Storyboard, the text changes without the animation.
            this.HintCenter.Title = message;
            Storyboard storyboard = this.FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }
        /// <summary>
        /// 消息提示框
        /// </summary>
        private void ShowMessage(string message, bool isWarring = false)
        {
            // The default colour marks success messages, and isWarring switches to the warning
            // colour used for failures.
            Color color = Color.FromArgb(0xff, 0x85, 0xc0, 0x3b);
            if (isWarring)
            {
                color = Color.FromArgb(0xff, 0xe2, 0x4e, 0x30);
            }
            this.HintCenter.Background = new SolidColorBrush(color);
            // The delegate is recreated and invoked at once, so the hint is updated synchronously
            // on the calling thread.
            this.messageTrigger = new ControlHint.DelegateMessageTrigger(this.OnMessageTrigger);
            this.messageTrigger(message);
        }

        #endregion

        #region 云端

        private bool CheckIsColudConnect()
        {
            // When the flag is false, a warning is shown and the caller is expected to stop, as
            // SearchCard and btnOpenCard_Click do.
            bool isCloudConnected = PosClient.IsCloudConnected;
            if (!isCloudConnected)
            {
                bool warn = true;
                ShowMessage("未连接到集团云！", warn);
            }
            return isCloudConnected;
        }

        #endregion

        #region 虚拟键盘
        /// <summary>
        /// 控制虚拟键盘
        /// </summary>
        private void KeyboradTool(object sender, bool openHelper = false, bool close = false)
        {
            // With close set, the keyboard is only shut. Otherwise, focus events (openHelper
            // false) move an open keyboard to the newly focused box and leave a closed one closed,
            // while the keyboard button (openHelper true) closes an open keyboard and opens a
            // closed one, so it acts as a toggle.
            if (close)
            {
                if (KeyboardUtils.isKeyboardOpen)
                {
                    KeyboardUtils.EndKeyboradHelper();
                }
            }
            else
            {
                // txt is null when the sender is not a TextBox; it is passed to
                // StartKeyboardHelper as it is.
                TextBox txt = sender as TextBox;
                if (KeyboardUtils.isKeyboardOpen)
                {
                    KeyboardUtils.EndKeyboradHelper();

                    if (!openHelper)
                    {
                        KeyboardUtils.StartKeyboardHelper(txt);
                    }
                }
                else
                {
                    // A closed keyboard is opened only on an explicit request, so focusing a box
                    // does not pop it up by itself.
                    if (openHelper)
                    {
                        KeyboardUtils.StartKeyboardHelper(txt);
                    }
                }
            }
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            // Before any search box has had focus, the keyboard targets the card number box.
            if (focusSender == null)
            {
                focusSender = txtCardNo;
            }
            this.KeyboradTool(focusSender, true);
        }

        /// <summary>
        /// Holds the last search box that received focus; the keyboard button, Back and Escape use
        /// it as the keyboard target.
        /// </summary>
        private object focusSender;
        private void txtCardNo_GotFocus(object sender, RoutedEventArgs e)
        {
            this.KeyboradTool(sender);
            focusSender = sender;
        }

        private void txtName_GotFocus(object sender, RoutedEventArgs e)
        {
            this.KeyboradTool(sender);
            focusSender = sender;
        }

        private void txtPhone_GotFocus(object sender, RoutedEventArgs e)
        {
            this.KeyboradTool(sender);
            focusSender = sender;
        }
        #endregion

        /// <summary>
        /// Freezes any given card with the logged-in employee's id and returns the service's
        /// result; it uses no page state, so callers do not need a page instance.
        /// </summary>
        public static bool Freeze(Card card, out string message)
        {
            // message is assigned first because it is an out parameter that must be set before any
            // return, including the exception path.
            message = "";
            try
            {
                int state = (int)EnumCardState.冻结;
                int empId = PosClient.LoginedEmployee.Id;
                // The service may replace message through its out parameter when the call returns.
                bool result = PosClient.PosService.Member_ChangeCardState(out message, card, state, empId);

                return result;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing logged-in employee, is reported only as
                // false.
                return false;
            }

        }
    }
}
