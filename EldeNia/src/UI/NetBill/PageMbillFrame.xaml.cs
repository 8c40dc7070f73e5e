/*
 * Shows network orders (Mbill) in a WPF page, sorts them out by state, phone and order number, and
 * lets the user discard an order or place it as a bill. After the page loads it fills the state
 * filter, binds the grid to one observable collection and runs a search. Each search fetches the
 * full order list from the service, filters it in memory and copies one page of ten rows into that
 * collection. Opening an order shows a detail dialog and then either updates its state or places
 * it. Placing it may prompt for table and memo through SetBillInfo, notifies the cashier and
 * raises ChangePageEvent so the host can switch views.
 */
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Common;

using System.Windows.Controls.Primitives;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using EldeNia.UIL.Custom;

namespace EldeNia.UIL.UI.NetBill
{
    /// <summary>
    /// PageMbillFrame.xaml 的交互逻辑
    /// </summary>
    public partial class PageMbillFrame : Page
    {
        /// <summary>
        /// 1-based page currently shown; set to 0 when a search finds nothing. The paging buttons
        /// re-read it from tbPageIndex rather than trusting this field.
        /// </summary>
        private int pageIndex;//当前页数
        private int totalPage;//总页数
        /// <summary>
        /// Handlers receive the table to open after an order is placed; it is null in NORMAL mode
        /// when no table was found, and in POS mode it carries only the new bill id.
        /// </summary>
        public delegate void ChangePageDelegate(ViewTable table);
        public event ChangePageDelegate ChangePageEvent;
        /// <summary>
        /// Bound once to dgList in the Loaded handler, so each search clears and refills this same
        /// instance instead of replacing it.
        /// </summary>
        private ObservableCollection<Mbill> mbillCollection = new ObservableCollection<Mbill>();
        private int pageSize = 10;
        ControlHint.DelegateMessageTrigger messageTrigger;

        public PageMbillFrame()
        {
            InitializeComponent();
            // Setup waits for Loaded, by which point the named controls the search reads are
            // available.
            Loaded += new RoutedEventHandler(PageMbillFrame_Loaded);
        }

        void PageMbillFrame_Loaded(object sender, RoutedEventArgs e)
        {
            //加载网络订单状态
            BDComBoxState();
            //绑定网络订单数据列表
            dgList.ItemsSource = mbillCollection;
            //加载网络订单数据
            Search();
        }

        /// <summary>
        /// 加载网络订单
        /// </summary>
        private void Search()
        {
            // Without the cloud connection the order list is not requested at all, and the grid
            // keeps whatever it showed before.
            if (!PosClient.IsCloudConnected)
            {
                ShowInfoMessage("未连接到集团云！", true);
                return;
            }
            SearchDataList();
        }

        /// <summary>
        /// 网络订单列表
        /// </summary>
        private void SearchDataList()
        {
            try
            {
                // The requested page comes from the page text box, so the search button keeps the
                // current page. Text that is not a number parses to 0 and becomes page 1.
                int.TryParse(tbPageIndex.Text, out pageIndex);
                if (pageIndex == 0)
                    pageIndex = 1;
                // The rows are cleared before the fetch, so if the fetch or a filter throws, the
                // grid is left empty.
                mbillCollection.Clear();

                List<Mbill> searchMbillList = PosClient.PosService.MBill_GetMBillList();

                //订单状态不等于“全部”
                if (cbState.SelectedIndex > 0)
                {
                    // Index 0 is the "all" entry; any other entry filters on the numeric Value
                    // bound through SelectedValuePath in BDComBoxState.
                    searchMbillList = searchMbillList.Where(m => m.State == Convert.ToInt32(cbState.SelectedValue)).ToList();
                }

                //手机号查询
                if (!string.IsNullOrEmpty(txtPhone.Text.Trim()))
                {
                    // Substring match on the raw box text, so entering "138" matches any phone
                    // number containing those digits.
                    searchMbillList = searchMbillList.Where(m => m.CustomerPhone.Contains(txtPhone.Text)).ToList();
                }

                //订单号查询
                if (!string.IsNullOrEmpty(txtMBillId.Text.Trim()))
                {
                    // The id is turned into text for a partial match, so "12" finds orders 12, 112
                    // and 1203.
                    searchMbillList = searchMbillList.Where(m => m.Id.ToString().Contains(txtMBillId.Text)).ToList();
                }

                int mbillCont = searchMbillList.Count;

                //如果集合不为空，就执行以下
                if (mbillCont > 0)
                {
                    // Ceiling division: 23 orders give 23 % 10 = 3, so 2 + 1 = 3 pages; 20 orders
                    // give exactly 2. A requested page past the end is clamped to the last page.
                    totalPage = mbillCont % pageSize > 0 ? mbillCont / pageSize + 1 : mbillCont / pageSize;
                    if (pageIndex > totalPage)
                        pageIndex = totalPage;
                    // Page 3 of 23 orders walks indexes 20 to 29 and stops at 23, so the last page
                    // holds 3 rows.
                    for (int i = pageSize * (pageIndex - 1); i < pageSize * pageIndex; i++)
                    {
                        if (i >= mbillCont)
                            break;
                        mbillCollection.Add(searchMbillList[i]);
                    }
                }
                else
                {
                    pageIndex = 0;
                    ShowInfoMessage("没有符合条件的网络订单！", true);
                }
                //修改按钮状态
                ChangeButtonState();
            }
            catch (Exception)
            {
                // Any failure in fetching or filtering ends up here with one generic message, and
                // the button state is not refreshed.
                ShowInfoMessage("检索失败！", true);
            }
        }

        /// <summary>
        /// 搜索按钮
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        /// <summary>
        /// 打开网络订单明细
        /// </summary>
        private void ButtonView_Click(object sender, RoutedEventArgs e)
        {
            // The order is taken from the grid's selected row, so nothing happens when no row is
            // selected.
            Mbill selectMbill = dgList.SelectedItem as Mbill;
            if (selectMbill == null)
                return;

            DialogMbillDetail dmd = new DialogMbillDetail(selectMbill);
            dmd.Owner = App.Current.MainWindow;
            dmd.ShowDialog();
            // Only a confirmed dialog acts; its currentMBillState chooses the branch, where 3
            // means discard and 2 means place the order.
            if (dmd.DialogResult == true)
            {
                //订单状态
                int currentMBillState = dmd.currentMBillState;
                //下单类型
                EnumBillState orderState = dmd.orderState;
                //是否需要下单
                bool hasBill = dmd.hasBill;

                //废弃
                if (currentMBillState == 3)
                {
                    //更新订单状态
                    selectMbill.State = currentMBillState;
                    //定义返回信息
                    string strResult = string.Empty;
                    //更新网络订单订单状态
                    if (!PosClient.PosService.MBill_UpdateMBillState(out strResult, selectMbill))
                    {
                        // On failure the service's message is shown, the local object's State is
                        // set to 2, and the list is not reloaded.
                        ShowInfoMessage(strResult, true);

                        selectMbill.State = 2;

                        return;
                    }
                    ShowInfoMessage("操作成功！", false);
                    //重新加载
                    SearchDataList();
                }
                //下单
                else if (currentMBillState == 2)
                {
                    //人数
                    int number = 0;
                    //备注
                    string memo = "";
                    //桌台名称
                    string tableName = string.Empty;
                    //桌台ID
                    int tableId = 0;
                    //定义当前桌台对象
                    Quavenor.Contracts.Entry.Table currentTable = null;
                    // A TableId above 0 means the order names a table, which must still exist on
                    // the server; otherwise the order is refused.
                    if (selectMbill.TableId > 0)
                    {
                        //查询当前桌台
                        currentTable = PosClient.PosService.GetTable(selectMbill.TableId);
                        if (currentTable == null)
                        {
                            ShowInfoMessage(string.Format("桌台{0}不存在！", selectMbill.TableName), true);
                            return;
                        }
                        tableId = currentTable.Id;
                        tableName = currentTable.Name;
                    }

                    // Empty table passed by ref into SetBillInfo, which may replace it with an
                    // entry from PosClient.TableList or fill in its Id and Name.
                    Quavenor.Contracts.Entry.Table table = new Quavenor.Contracts.Entry.Table();
                    // When hasBill is set, no prompt runs: tableId, tableName and memo keep the
                    // values set above, which are empty unless the order named a table.
                    if (!hasBill)
                    {
                        if (PosClient.QuaveNorMode == "NORMAL")
                        {
                            //如果不是指定桌台
                            if (currentTable == null)
                            {
                                // Only orders without a table prompt for one. A cancelled dialog
                                // aborts, and the chosen id is then checked against the server.
                                if (!SetBillInfo(ref table, selectMbill, null, ref number, ref memo, ref tableName, ref tableId))
                                    return;
                                //根据桌台ID查询桌台是否可用
                                Quavenor.Contracts.Entry.Table tbl = PosClient.PosService.GetTable(table.Id);
                                if (tbl == null)
                                {
                                    ShowInfoMessage("请选择桌台！", false);
                                    return;
                                }
                                currentTable = table;
                                tableId = table.Id;
                                tableName = table.Name;
                            }
                            else
                            {
                                tableId = currentTable.Id;
                                tableName = currentTable.Name;
                                memo = selectMbill.Memo;
                            }

                        }
                        else if (PosClient.QuaveNorMode == "POS")
                        {
                            // In POS mode the customer count and memo are asked for only when
                            // serial numbers are not assigned automatically; otherwise number
                            // stays 0.
                            if (PosClient.IsAutoSerialNumber == false)
                            {
                                if (!SetBillInfo(ref table, selectMbill, "整单备注", ref number, ref memo, ref tableName, ref tableId))
                                    return;
                            }
                        }
                    }
                    // Assigned only through the out parameter below. The catch returns, so code
                    // after the try only runs once it holds the new bill id.
                    int currentBillId;
                    try
                    {
                        //定义网络订单对象
                        Mbill mBill = PosClient.PosService.MBill_GetMBill(selectMbill.Id);
                        //定义转换后的网络订单对象
                        Mbill convertedMbill = dmd.ConvertedMbill;
                        //网络订单对象赋值
                        convertedMbill.State = mBill.State;
                        // The server copy's memo wins; the memo entered in the dialog is used only
                        // when that memo is blank.
                        convertedMbill.Memo = string.IsNullOrWhiteSpace(mBill.Memo) ? memo : mBill.Memo;
                        convertedMbill.TableId = tableId;
                        convertedMbill.TableName = tableName;

                        //调用下单接口
                        PosClient.PosService.MBill_OrderMBill(out currentBillId, convertedMbill, PosClient.LoginedEmployee.Id, number, orderState);

                        //更新选中的网络订单状态
                        selectMbill.State = 2;
                    }
                    catch (Exception ex)
                    {
                        //记录错误日志
                        LogHelper.Error(ex.ToString());
                        //显示错误提示消息
                        ShowInfoMessage(ex.Message, true);
                        return;
                    }

                    // The order is already placed here, so a failed notification is only logged
                    // and does not undo it or stop navigation.
                    try
                    {
                        //通知收银端，刷新估清
                        PosClient.NoticeRefreshDishSoldOut();
                        //通知收银端，刷新当前账单
                        PosClient.NoticeUpdateCurrentBill();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("下单成功，但更新估清和更新桌台失败。\r\n" + ex.ToString());
                    }

                    // Navigation failures are not logged. The user is instead shown the bill
                    // number and where to find it, based on the mode.
                    try
                    {
                        if (PosClient.QuaveNorMode == "NORMAL")
                        {
                            ViewTable vt = null;
                            if (currentTable != null)
                                vt = new ViewTable()
                                {
                                    Id = currentTable.Id,
                                    CategoryId = currentTable.CategoryId,
                                    CBTMinute = currentTable.CBTMinute,
                                    IsChargeByTime = currentTable.IsChargeByTime,
                                    MinimumConsumption = currentTable.MinimumConsumption,
                                    MaxSeats = currentTable.MaxSeats,
                                    Name = currentTable.Name,
                                    Pos = currentTable.Pos,
                                    Seats = currentTable.Seats,
                                    State = currentTable.State,
                                    TableZoneId = currentTable.TableZoneId
                                };
                            // vt stays null when no table was resolved, and handlers of
                            // ChangePageEvent receive that null.
                            ChangeMainConcent(vt);
                        }
                        else if (PosClient.QuaveNorMode == "POS")
                        {
                            // POS mode has no table, so only the new bill id is passed on for the
                            // host to open.
                            ChangeMainConcent(new ViewTable() { BillIdViaMBill = currentBillId });
                        }
                    }
                    catch (Exception)
                    {
                        if (PosClient.QuaveNorMode == "NORMAL")
                        {
                            ShowInfoMessage(string.Format("下单成功，单号：{0}。请返回主界面，打开桌台【{1}】查看订单。", currentBillId, tableName), false);
                        }
                        else if (PosClient.QuaveNorMode == "POS")
                        {
                            ShowInfoMessage(string.Format("下单成功，单号：{0}。请返回主界面，点击【取单】查看订单。", currentBillId), false);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// 设置订单
        /// </summary>
        /// <param name="table"></param>
        /// <param name="mbill"></param>
        /// <param name="title"></param>
        /// <param name="number"></param>
        /// <param name="memo"></param>
        /// <param name="tableName"></param>
        /// <param name="tableId"></param>
        /// <returns></returns>
        private bool SetBillInfo(ref Quavenor.Contracts.Entry.Table table, Mbill mbill, string title,
            ref int number, ref string memo, ref string tableName, ref int tableId)
        {
            // Returns true only when the dialog is confirmed; a cancel, or a mode other than
            // NORMAL or POS, gives false and leaves the ref values as set so far.
            if (PosClient.QuaveNorMode == "NORMAL")
            {
                #region PosClient.QuavenorMode=NORMAL

                //桌台名称
                tableName = table.Name;

                //弹出点餐前设置备注信息弹框
                DialogSetViewBill dialogOpenTable = new DialogSetViewBill(table.Name, mbill.Number, mbill.Memo,
                    new ViewTable() { Id=mbill.TableId, CategoryId = table.CategoryId, MaxSeats = table.MaxSeats, MinimumConsumption = table.MinimumConsumption });
                // Owned by the main window so the modal dialog stays in front of it.
                dialogOpenTable.Owner = App.Current.MainWindow;
                dialogOpenTable.ShowDialog();
                if (dialogOpenTable.DialogResult == true)
                {
                    number = dialogOpenTable.BillCustomer;
                    memo = dialogOpenTable.BillMemo;
                    tableName = dialogOpenTable.BillTableName;
                    tableId = dialogOpenTable.BillTableId;

                    //查询去下单的桌台是否在可用桌台集合
                    Quavenor.Contracts.Entry.Table tableIsExists = PosClient.TableList.FirstOrDefault(t => t.Id.Equals(dialogOpenTable.BillTableId));
                    // If the chosen id is in the cached table list, that full entry replaces the
                    // caller's table; otherwise only Id and Name are copied onto the caller's
                    // object.
                    if (tableIsExists != null)
                    {
                        table = tableIsExists;
                    }
                    else
                    {
                        table.Id = dialogOpenTable.BillTableId;
                        table.Name = dialogOpenTable.BillTableName;
                    }
                    return true;
                }
                #endregion
            }
            else if (PosClient.QuaveNorMode == "POS")
            {
                #region PosClient.QuavenorMode=POS
                // POS mode shows the bill form with the given title, seeded from the order's memo
                // and customer count; tableId is not touched here.
                DialogSetViewBill dialogOpenTable = new DialogSetViewBill(new ViewBill() { Memo = mbill.Memo, CustomerNumber = mbill.Number }, title);
                dialogOpenTable.Owner = App.Current.MainWindow;
                dialogOpenTable.ShowDialog();
                if (dialogOpenTable.DialogResult == true)
                {
                    number = dialogOpenTable.BillCustomer;
                    memo = dialogOpenTable.BillMemo;
                    tableName = dialogOpenTable.BillTableName;
                    return true;
                }
                #endregion
            }
            return false;
        }

        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            // Both values are read back from the text boxes that ChangeButtonState last wrote, so
            // paging follows what is displayed.
            int.TryParse(tbPageIndex.Text, out pageIndex);
            int.TryParse(tbPageTotal.Text, out totalPage);

            //小于等于0不作任何操作
            if (pageIndex - 1 <= 0)
                return;

            //上一页，页码减1
            pageIndex--;

            //页数检索完毕
            tbPageIndex.Text = pageIndex.ToString();

            //执行检索
            SearchDataList();
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            int.TryParse(tbPageIndex.Text, out pageIndex);
            int.TryParse(tbPageTotal.Text, out totalPage);

            //如果大于总页数，则不作任何操作
            if (pageIndex + 1 > totalPage)
                return;

            //下一页，页码加1
            pageIndex++;

            //页数检索完毕
            tbPageIndex.Text = pageIndex.ToString();

            //执行检索
            SearchDataList();
        }

        /// <summary>
        /// 页面跳转
        /// </summary>
        /// <param name="table"></param>
        private void ChangeMainConcent(ViewTable table)
        {
            // Without a subscriber, placing an order does not switch views.
            if (ChangePageEvent != null)
                ChangePageEvent(table);
        }

        /// <summary>
        /// 控制上下页按钮状态
        /// </summary>
        private void ChangeButtonState()
        {
            // Writes the paging state back to the text boxes, which the next search and the paging
            // buttons read.
            tbPageIndex.Text = pageIndex.ToString();
            tbPageTotal.Text = totalPage.ToString();
            //当总页数等于1时，上下页按钮不可用
            if (totalPage == 1 || totalPage == 0)
            {
                btnPrev.IsEnabled = false;
                btnNext.IsEnabled = false;
            }
            //当页码达到总页数时，下一页按钮不可用
            else if (pageIndex == totalPage)
            {
                btnPrev.IsEnabled = true;
                btnNext.IsEnabled = false;
            }
            //当页码为1时，上一页按钮不可用
            else if (pageIndex == 1)
            {
                btnPrev.IsEnabled = false;
                btnNext.IsEnabled = true;
            }
            else
            {
                btnNext.IsEnabled = true;
                btnPrev.IsEnabled = true;
            }

        }

        private void BDComBoxState()
        {
            IList<object> listStates = new List<object>();
            // Listed out of numeric order, so filtering must use the bound Value and not the list
            // position.
            listStates.Add(new { Value = 0, Text = "全部" });
            listStates.Add(new { Value = 1, Text = "订单" });
            listStates.Add(new { Value = 2, Text = "已下单" });
            listStates.Add(new { Value = 10, Text = "过期" });
            listStates.Add(new { Value = 3, Text = "废弃" });

            cbState.ItemsSource = listStates;
            cbState.DisplayMemberPath = "Text";
            cbState.SelectedValuePath = "Value";
            // Index 1 is the entry with value 1, so the first search only shows orders in that
            // state.
            cbState.SelectedIndex = 1;
        }

        private void OnMessageTrigger(string message)
        {
            // The hint text is set first; the animation only plays if the Story4Hint resource is
            // found.
            HintCenter.Title = message;
            Storyboard story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        private void ShowInfoMessage(string message, bool isWarring = false)
        {
            // Green for normal messages; warnings switch the hint background to red before the
            // text is shown.
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            // Messages go through the delegate field into OnMessageTrigger, which starts the hint
            // animation.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }

        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard: opens a full keyboard below the order-number box, or
            // closes the one already open.
            if (!KeyboardUtils.isKeyboardOpen)
                KeyboardUtils.StartKeyboardHelper(txtMBillId, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, false, false);
            else
                KeyboardUtils.EndKeyboradHelper();
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

    }
}
