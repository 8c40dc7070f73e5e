/*
 * Shows the dining tables in a paged grid with a category or zone filter, a name search and
 * summary figures, and opens or enters a table when one is chosen. On Loaded the page starts a
 * one-second timer, rebuilds the category list and table data from PosClient, and selects the
 * first category. That selection change runs SearchedTableList, which filters viewTableList into
 * matchTables and copies the first page into currentShowTables, the collection bound to listTable.
 * The paging buttons and PageUp/PageDown find the shown page inside matchTables and refill
 * currentShowTables, using ItemCount as the page size. Choosing a table either opens it through a
 * dialog and PosService, or sends a Messenger navigation message to the order page.
 */
namespace EldeNia.UIL.UI.Order
{
    using Quavenor.Common;
    using Quavenor.Contracts;
    using Quavenor.Contracts.Entry;
    using Quavenor.Contracts.ViewEntry;
    using EldeNia.UIL.UI.Dialog;
    using EldeNia.UIL.UI.UC;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using GalaSoft.MvvmLight.Messaging;
    using EldeNia.UIL.Custom;
    using System.Windows;
    using System.Windows.Media.Animation;
    using System.Collections.ObjectModel;
    using System.Windows.Threading;

    /// <summary>
    ///     商场模式桌台界面
    /// </summary>
    public partial class PageTableMall : Page
    {
        /// <summary>
        ///     桌台宽度
        /// </summary>
        private const int TableWidth = 105;

        /// <summary>
        ///     桌台的高度－新高度
        /// </summary>
        private const int TableHeight = 102;

        /// <summary>
        /// Least width, in WPF units, that must be left over beside the table columns when the
        /// matches need more than one page; with less, SearchedTableList drops one column per row.
        /// </summary>
        private const int NavigateWidth = 2;

        /// <summary>
        /// Parameterless delegate, so that SearchedTableList can be passed to
        /// Dispatcher.BeginInvoke.
        /// </summary>
        private delegate void delegateUpdate();

        /// <summary>
        /// Holds OnMessageTrigger; MessageInfoShow assigns it and then calls it.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Items of listTableCategory: a "全部" entry with Id 0, then every table category, then
        /// every table zone, each tagged with its Type.
        /// </summary>
        private IList<ViewTableCategory> viewTableCategoryList;

        /// <summary>
        /// Full table list taken from PosClient. It is the source for filtering, the summary
        /// figures and the running-time update; a null value makes UpdateTableMallStat do nothing.
        /// </summary>
        private IList<ViewTable> viewTableList;

        /// <summary>
        ///     输入的匹配的显示桌台
        /// </summary>
        private IList<ViewTable> matchTables;

        /// <summary>
        ///     桌台数量单行
        /// </summary>
        private int ItemCount;

        /// <summary>
        /// 桌台数量,总数
        /// </summary>
        private int ItemMaxCount;

        /// <summary>
        ///      桌台区的宽度
        /// </summary>
        private double tableListWidth;

        /// <summary>
        ///     桌台区的高度
        /// </summary>
        private double tableListHeight;

        /// <summary>
        ///    付款中桌台消息提示
        /// </summary>
        private string tableMessage;

        /// <summary>
        /// The page of tables currently bound to listTable. Paging clears and refills this same
        /// instance instead of replacing it, so the binding stays attached.
        /// </summary>
        private ObservableCollection<ViewTable> currentShowTables = new ObservableCollection<ViewTable>();

        /// <summary>
        /// 更新时间计时器
        /// </summary>
        private DispatcherTimer tm;

        /// <summary>
        /// Asks the main window to switch pages. The message carries obj as content and the page
        /// enum's name as its notification text, and is sent under the "NavigationService" token.
        /// </summary>
        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            Messenger.Default.Send<NotificationMessage<object>>(new NotificationMessage<object>(obj, mainPage.ToString()), "NavigationService");
        }

        public static int index = 1;

        #region 触发提示信息

        /// <summary>
        ///     消息触发器
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            // Sets the hint text first, so it is already in place when the Story4Hint storyboard
            // plays it in.
            this.HintCenter.Title = message;
            Storyboard story = this.FindResource("Story4Hint") as Storyboard;
            // FindResource throws when the key is missing, so this check only catches a resource
            // that is not a Storyboard.
            if (story != null)
            {
                story.Begin(this);
            }
        }

        /// <summary>
        ///     显示消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isWarring"></param>
        private void MessageInfoShow(string message, bool isWarring = false)
        {
            // Green background for normal hints; isWarring switches it to red, as used for
            // exception messages.
            Color backColor = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                backColor = Color.FromArgb(255, 226, 78, 48);
            }

            this.HintCenter.Background = new SolidColorBrush(backColor);

            this.messageTrigger = OnMessageTrigger;
            this.messageTrigger(message);
        }

        #endregion

        #region 页面方法

        /// <summary>
        ///     构造函数
        /// </summary>
        /// <param name="tableObj"></param>
        public PageTableMall(object tableObj = null)
        {
            this.InitializeComponent();

            // Only a string argument becomes a message; null or any other object leaves
            // tableMessage null, and ShowNeedMessage then shows nothing.
            this.tableMessage = tableObj as string;

            // Loaded can fire each time the page enters the visual tree, and every time it reruns
            // the whole setup, the timer restart included.
            this.Loaded += new RoutedEventHandler(this.PageTableMall_Loaded);
        }

        /// <summary>
        /// 刷新显示桌台
        /// </summary>
        public void RefreshTableMallEvent()
        {
            // Recomputes only the free-table count, attendance rate and unpaid amount; the list of
            // shown tables is left as it is.
            this.UpdateTableMallStat();
        }

        /// <summary>
        /// 重置显示信息
        /// </summary>
        public void ResetTableMallEvent()
        {
            // Remembers the selected category or zone Id, so that the selection survives the
            // rebuild of the category list.
            int selectedCateId = 0;
            var selectedCate = this.listTableCategory.SelectedItem as ViewTableCategory;
            if (selectedCate != null)
            {
                selectedCateId = selectedCate.Id ?? 0;
            }

            this.viewTableCategoryList = new List<ViewTableCategory>();
            var tableCategoryList = PosClient.TableCategoryList;
            var tableZoneList = PosClient.TableZoneList;
            // "全部" with Id 0 comes first, so index 0 always means no filter; categories come
            // before zones.
            this.viewTableCategoryList = new[]
            {
                new ViewTableCategory {Id = 0, Name = "全部"}
            }.Select(b => b).Concat(tableCategoryList.Select(tc => new ViewTableCategory
            {
                Id = tc.Id,
                Name = tc.Name,
                Type = EnumViewTableCategoryType.ViewTableCategory
            })).Concat(tableZoneList.Select(tz => new ViewTableCategory
            {
                Id = tz.Id,
                Name = tz.Name,
                Type = EnumViewTableCategoryType.ViewTableZone
            })).ToList();

            this.listTableCategory.ItemsSource = this.viewTableCategoryList;

            this.viewTableList = PosClient.ViewTableList;
            // Rebinds to the same collection that is filled below, so the list shows the refilled
            // contents.
            this.listTable.ItemsSource = this.currentShowTables;

            if (this.currentShowTables != null)
            {
                this.currentShowTables.Clear();
            }
            else
            {
                this.currentShowTables = new ObservableCollection<ViewTable>();
            }

            // Shows every table for now; the next category selection change runs
            // SearchedTableList, which cuts this down to one page.
            foreach (var currT in PosClient.ViewTableList)
            {
                this.currentShowTables.Add(currT);
            }


            this.UpdateTableMallStat();

            // If the remembered Id is no longer present, the "全部" entry with Id 0 is found
            // instead, and index 0 is selected.
            this.listTableCategory.SelectedIndex = this.viewTableCategoryList.IndexOf(
                this.viewTableCategoryList.FirstOrDefault(t => t.Id == selectedCateId && t.Id != null) ??
                new ViewTableCategory { Id = 0, Name = "全部" });
        }

        /// <summary>
        /// 统计设置界面的显示
        /// </summary>
        private void UpdateTableMallStat()
        {
            if (this.viewTableList == null)
            {
                return;
            }

            // Sums the value of unpaid dishes across all unfinished bills, one PosService call per
            // bill.
            var bills = PosClient.UnFinishedBillList;
            decimal outOfBillAmount = 0;
            List<BillDish> billDishList;
            foreach (var currB in bills)
            {
                billDishList = PosClient.PosService.GetBillDishListByBillId(currB.Id);
                foreach (var currBillDish in billDishList)
                {
                    // When the branch allows prepayment, dishes in the middle of being paid are
                    // left out of the unpaid sum.
                    if (PosClient.CurrentBranch.CanPrePay && currBillDish.IsPaying)
                    {
                        continue;
                    }
                    if (currBillDish.PayState != (int)BillDishPayState.AllPayed)
                    {
                        // Adds price times quantity for any dish not fully paid; for example,
                        // Price 12.5 and Number 2 add 25.
                        outOfBillAmount += Convert.ToDecimal(
                            currBillDish.Price * currBillDish.Number);
                    }
                }
            }
            var totalTableCount = this.viewTableList.Count;
            // Only tables in the Blank state count as free; every other state counts as occupied
            // in the rate below.
            var freeTableCount =
                this.viewTableList.Count(vt => vt.State == (int)TableState.Blank);

            decimal notPayQuantity = outOfBillAmount;
            // Occupied share as a percentage. For example, 20 tables with 5 free gives 15 / 20 *
            // 100 = 75. With no tables the divisor becomes 1, so the result is 0 instead of a
            // division by zero.
            decimal attendanceRate = (decimal)((totalTableCount - freeTableCount) * 1.0 / (totalTableCount == 0 ? 1 : totalTableCount) * 100);
            this.tbFreeTable.Text = freeTableCount.ToString();
            // The "#.#" format prints an empty string for zero, which is why zero is written as
            // "0" on its own; 33.333 shows as "33.3".
            this.tbAttendanceRate.Text = (attendanceRate == 0 ? "0" : attendanceRate.ToString("#.#")) + "%";
            this.tbNotPay.Text = notPayQuantity == 0 ? "0" : notPayQuantity.ToString("#.#");
        }
        #endregion

        #region 页面事件
        /// <summary>
        ///     页面加载时初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageTableMall_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts a fresh UCMainMenu into the navigation frame on every load.
            InitNavigate();

            //刷新桌台计时
            Interval_RefreshTableCostTime();

            //桌台检索清空文本裤
            this.tbTableName.Text = "";
            // Focus goes to the search box so that typing filters at once.
            this.tbTableName.Focus();

            //显示必要消息
            this.ShowNeedMessage();

            this.listTable.ItemsSource = this.currentShowTables;

            // Resets the data first. Forcing index 0 afterwards selects "全部", and when the index
            // actually changes, the category handler clears the search text and builds the first
            // page.
            this.ResetTableMallEvent();
            this.listTableCategory.SelectedIndex = 0;
            this.listTable.UnselectAll();
        }

        /// <summary>
        ///     消息显示（结账中桌台）
        /// </summary>
        private void ShowNeedMessage()
        {
            if (!string.IsNullOrWhiteSpace(this.tableMessage))
            {
                // Shown with the normal green background, not as a warning.
                this.MessageInfoShow(this.tableMessage);
            }
        }

        /// <summary>
        ///     根据条件，重新生成显示的桌台
        /// </summary>
        private void SearchedTableList()
        {
            // Name filter text; an empty string after trimming means no name filter.
            var tableName = this.tbTableName.Text.Trim();
            var tableCategoryId = 0;
            var tableZoneId = 0;

            var categoryZone = this.listTableCategory.SelectedValue as ViewTableCategory;
            if (categoryZone != null)
            {
                // "全部" has Id 0, so whichever branch it takes, the id stays 0 and no category or
                // zone filter applies.
                if (categoryZone.Type == EnumViewTableCategoryType.ViewTableCategory)
                {
                    tableCategoryId = categoryZone.Id.Value;
                }
                else
                {
                    tableZoneId = categoryZone.Id.Value;
                }
            }

            // Filters run one after another on the same list, so name, category and zone all
            // narrow the result.
            IList<ViewTable> viewTables = this.viewTableList;
            if (tableName != "")
            {
                viewTables = viewTables.Where(vt => vt.Name.Contains(tableName)).ToList();
            }

            if (tableCategoryId != 0)
            {
                viewTables = viewTables.Where(vt => vt.CategoryId == tableCategoryId).ToList();
            }

            if (tableZoneId != 0)
            {
                viewTables = viewTables.Where(vt => vt.TableZoneId == tableZoneId).ToList();
            }

            //检查容器大小并校正ItemsCount
            this.GetTableFrame();
            this.matchTables = viewTables;
            //根据容器调整每页显示桌台数量
            var Rowcount = (int)this.tableListWidth / TableWidth;
            var Colcount = (int)(this.tableListHeight) / TableHeight;
            this.ItemCount = Rowcount * Colcount;

            if (viewTables != null)
            {
                this.ItemMaxCount = viewTables.Count;
                int count = this.ItemMaxCount;
                if (this.ItemMaxCount > this.ItemCount)
                {
                    // With 526 width the leftover is 526 - 525 = 1, which is under NavigateWidth
                    // 2, so Rowcount falls to 4 and ItemCount to 12.
                    if (this.tableListWidth - (Rowcount * TableWidth) < NavigateWidth)
                    {
                        --Rowcount;
                        this.ItemCount = Rowcount * Colcount;
                    }
                    count = this.ItemCount;

                    // The first page is shown, so only forward paging is possible.
                    this.btnNext.IsEnabled = true;
                    this.btnPrev.IsEnabled = false;
                }
                else
                {
                    this.btnPrev.IsEnabled = false;
                    this.btnNext.IsEnabled = false;
                }

                // Fills the bound collection with at most one page, taken from the start of the
                // matches.
                this.currentShowTables.Clear();
                for (var index = 0; index < count; ++index)
                {
                    this.currentShowTables.Add(viewTables[index]);
                }
            }
            this.tbTableName.Focus();
            // With no matches, the search text is selected, so the next keystroke replaces it.
            if (viewTables == null || !viewTables.Any())
            {
                this.tbTableName.SelectAll();
            }
        }

        #endregion

        #region 桌台显示部分
        /// <summary>
        /// 双击重新加载桌台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mousedown_event(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                // Deferred through the dispatcher, so the rebuild runs after the current mouse
                // event finishes.
                this.Dispatcher.BeginInvoke(new delegateUpdate(this.SearchedTableList));
            }
        }
        #endregion

        #region 搜索部分
        /// <summary>
        /// 选择桌台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listTable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.ViewTable();
        }

        /// <summary>
        /// 桌台类型选择改变，重新加载桌台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listTableCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the text raises TextChanged, which runs SearchedTableList as well; the call
            // below then runs it again with the new category.
            this.tbTableName.Text = "";
            this.SearchedTableList();
        }

        /// <summary>
        /// 桌台名称文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbTableName_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.SearchedTableList();
        }

        /// <summary>
        /// 全局事件监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // With no shown tables, every key is left to its normal handling, and focus is not
            // moved to the search box either.
            var t = this.listTable.Items.Count;
            if (t == 0)
            {
                return;
            }

            switch (e.Key)
            {
                case Key.Return:
                    // Enter always acts on the first shown table. If the index was not already 0,
                    // setting it raises SelectionChanged, which calls ViewTable; otherwise it is
                    // called directly.
                    if (this.listTable.SelectedIndex == 0) this.ViewTable();
                    else this.listTable.SelectedIndex = 0;
                    e.Handled = true;
                    break;
                case Key.Down:
                    // Up and Down are swallowed, so they do not move the list selection.
                    e.Handled = true;
                    break;
                case Key.Up:
                    e.Handled = true;
                    break;
                case Key.Left:
                    // Left stops at the first table instead of wrapping.
                    this.listTable.SelectedIndex = this.listTable.SelectedIndex - 1 < 0
                                                      ? 0
                                                      : this.listTable.SelectedIndex - 1;
                    e.Handled = true;
                    break;
                case Key.Right:
                    // Right wraps from the last shown table back to the first.
                    this.listTable.SelectedIndex = this.listTable.SelectedIndex + 1 >= t
                                                      ? 0
                                                      : this.listTable.SelectedIndex + 1;
                    e.Handled = true;
                    break;
                case Key.PageUp:
                    // The paging handlers do not read sender or e, so null arguments are enough.
                    this.btnPrev_Click(null, null);
                    e.Handled = true;
                    break;
                case Key.PageDown:
                    this.btnNext_Click(null, null);
                    e.Handled = true;
                    break;
                default:
                    // Any other key moves focus to the search box, so typed letters go into the
                    // name filter.
                    this.tbTableName.Focus();
                    break;
            }
        }

        /// <summary>
        /// 翻页左
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Finds where the shown page starts in matchTables. A first page at index 0, or a
                // table not found (-1), returns without change. An empty page makes First throw,
                // and the empty catch keeps the page as it was.
                int endPos = this.matchTables.IndexOf(this.currentShowTables.First());
                if (endPos <= 0)
                    return;
                // The page just before the current one. With ItemCount 12 and a page starting at
                // 24, indexes 12 to 23 are shown.
                int startPos = endPos - this.ItemCount;
                this.currentShowTables.Clear();
                for (var index = startPos; index < endPos; ++index)
                {
                    this.currentShowTables.Add(this.matchTables[index]);
                }
                if (startPos <= 1) this.btnPrev.IsEnabled = false;
                // Going back always leaves a later page, so forward paging is turned on.
                this.btnNext.IsEnabled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 翻页右
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The next page starts just after the last shown table. With ItemMaxCount 30,
                // ItemCount 12 and last index 11, startPos is 12.
                int startPos = this.matchTables.IndexOf(this.currentShowTables.Last()) + 1;
                if (startPos >= this.ItemMaxCount)
                    return;
                int endPos = this.ItemMaxCount;
                // A full page if enough tables remain, otherwise the rest. From 12, 18 remain, so
                // endPos is 24; from 24, only 6 remain, so endPos is 30.
                if (this.ItemMaxCount - startPos > this.ItemCount)
                    endPos = startPos + this.ItemCount;
                this.currentShowTables.Clear();
                for (var index = startPos; index < endPos; ++index)
                {
                    this.currentShowTables.Add(this.matchTables[index]);
                }

                // Once the last match is shown, forward paging is turned off.
                if (endPos >= this.matchTables.Count)
                    this.btnNext.IsEnabled = false;
                this.btnPrev.IsEnabled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 搜索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            this.SearchedTableList();
        }

        /// <summary>
        /// 鼠标划过改变指针样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeCursor(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 划过桌台后指针样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeCursorBack(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
        #endregion 搜索部分

        #region 显示桌台

        /// <summary>
        ///  执行点击动作
        /// </summary>
        private void ViewTable()
        {
            // Nothing is selected after UnselectAll or a page refill, so the handler can fire with
            // no table.
            var tableInfo = this.listTable.SelectedItem as ViewTable;
            if (tableInfo == null)
            {
                return;
            }
            // Reserved tables go through the booking dialog, free tables through the open-table
            // dialog; other states except StandBy go straight to ordering, and StandBy does
            // nothing.
            if (tableInfo.State == (int)TableState.Book)
            {
                // 预订台开台或者查看预订台
                if (this.OpenBookTable(tableInfo.BookId, tableInfo))
                {
                    this.ChangeMainConcent(EnumMainPage.OrderDefault, tableInfo);
                }
                else
                {
                    // Clears the selection after a cancel or a failure, so choosing the same table
                    // again raises SelectionChanged once more.
                    this.listTable.UnselectAll();
                }
            }
            else if (tableInfo.State == (int)TableState.Blank)
            {
                // 未开台状态进行开台
                if (this.OpenTable(tableInfo))
                {
                    this.ChangeMainConcent(EnumMainPage.OrderDefault, tableInfo);
                }
                else
                {
                    this.listTable.UnselectAll();
                }
            }
            else if (tableInfo.State != (int)TableState.Blank && tableInfo.State != (int)TableState.StandBy)
            {
                try
                {
                    this.ChangeMainConcent(EnumMainPage.OrderDefault, tableInfo);
                }
                catch (Exception ex)
                {
                    var showContent = true;
                    this.MessageInfoShow(ex.Message, showContent);
                }
            }
        }

        /// <summary>
        ///     开台状态
        /// </summary>
        /// <param name="table"> 桌台</param>
        /// <returns> 是否开台成功 </returns>
        private bool OpenTable(ViewTable table)
        {
            try
            {
                // Owned by the main window, so the modal dialog stays in front of it.
                var dialog = new DialogSetViewBill(table, "新开台");
                dialog.Owner = Application.Current.MainWindow;
                var result = dialog.ShowDialog();
                if (!result != null && !(bool)result)
                {
                    return false;
                }

                // Number of guests and the memo entered in the dialog, both passed on to
                // TableOpen.
                int customer = dialog.BillCustomer;
                string tableMemo = dialog.BillMemo;

                var posService = PosClient.PosService;
                // Opens a bill for this table under the logged-in employee, with cash-register
                // source and not-paid state.
                var bill = posService.TableOpen(table.Id, table.Name, PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name,customer, tableMemo, (int)QuavenorEnums.EnumBillSource.CashRegister, (int)QuavenorEnums.PayBillState.NotPaid, string.Empty, 0m);
                if (bill == null)
                {
                    this.MessageInfoShow("新开台失败！");
                    return false;
                }

                // Runs only after a successful open, before ViewTable navigates to the order page.
                PosClient.NoticeUpdateCurrentBill();
                return true;
            }
            catch (Exception ex)
            {
                var showContent = true;
                // Any failure is shown as a red warning with the exception text, and the method
                // reports false.
                this.MessageInfoShow(ex.Message, showContent);
                return false;
            }
        }

        /// <summary>
        ///     预订状态
        /// </summary>
        /// <param name="bookId"> 预订ID </param>
        /// <param name="table"> 桌台 </param>
        /// <returns> 是否打开预订界面 </returns>
        private bool OpenBookTable(int bookId, ViewTable table)
        {
            try
            {
                
                // 预订台转化过来的预订后续点菜。
                var viewBook = PosClient.PosService.GetViewBook(bookId);
                // A missing booking record still shows the dialog, and afterwards falls back to an
                // ordinary table opening.
                var hasBook = viewBook != null;
                var dialog = new DialogSetViewBill(table, "预订开台", viewBook);
                dialog.Owner = Application.Current.MainWindow;
                var result = dialog.ShowDialog();
                if (!result != null && !(bool)result)
                {
                    return false;
                }

                int customer = dialog.BillCustomer;
                string tableMemo = dialog.BillMemo;

                //backToLocal是否退回本地开台
                var backToLocal = false;

                // With a booking, OpenBook tries to turn it into a bill. It returns false only
                // when the user declines manual opening, and sets backToLocal when the user
                // accepts it.
                if (hasBook)
                {
                    if (!OpenBook(bookId, table, tableMemo, customer, ref backToLocal))
                    {
                        return false;
                    }
                }
                else
                {
                    backToLocal = true;
                }

                // Reached when there is no booking, or when the conversion failed and the user
                // chose manual opening; a plain table bill is opened then.
                if (backToLocal)
                {
                    // 预订转换开台不成功，生成实体台开台。
                    var posService = PosClient.PosService;
                    var bill = posService.TableOpen(table.Id, table.Name, PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name,customer, tableMemo, (int)QuavenorEnums.EnumBillSource.CashRegister, (int)QuavenorEnums.PayBillState.NotPaid, string.Empty, 0m);
                    if (bill == null)
                    {
                        this.MessageInfoShow("新开台失败！");
                        return false;
                    }
                }

                // Runs on both the converted-booking path and the manual-open path.
                PosClient.NoticeUpdateCurrentBill();
                return true;
            }
            catch (Exception ex)
            {
                var showContent = true;
                this.MessageInfoShow(ex.Message, showContent);
                return false;
            }
        }

        /// <summary>
        /// 预订开台(对预订进行转换，进菜分能力)
        /// </summary>
        /// <param name="bookId"></param>
        /// <param name="table"></param>
        /// <param name="tableMemo"></param>
        /// <param name="customer"></param>
        /// <param name="backToLocal"></param>
        /// <returns></returns>
        private static bool OpenBook(int bookId, ViewTable table, string tableMemo, int customer, ref bool backToLocal)
        {
            try
            {
                var posService = PosClient.PosService;
                Bill bill;
                // OrderBook gives back the bill through its out argument; only the returned flag
                // is checked here.
                var convertSuc = posService.OrderBook(out bill, bookId, table.Id, PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name, tableMemo, customer);
                if (!convertSuc)
                {
                    // 预订转换开台不成功，是否退回本地开台。
                    backToLocal = DialogConfirm.DialogConfirmHelper("预订台读取错误，是否人工开台?", "预订", false, true, "");
                    // Declining the manual opening ends the whole action with false. Accepting
                    // returns true, with backToLocal set for the caller.
                    if (!backToLocal)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // 预订转换开台不成功，是否退回本地开台。
                backToLocal = DialogConfirm.DialogConfirmHelper(string.Format("{0}，是否人工开台?\n取消重试!", ex.Message), "预订错误", false, true, "");
                // An exception during conversion is handled like a failed conversion, with its
                // message shown in the question.
                if (!backToLocal)
                {
                    return false;
                }
            }
            // True with backToLocal still false means the booking conversion succeeded.
            return true;
        }

        /// <summary>
        ///     显示对话框
        /// </summary>
        /// <param name="bShow"> 显示状态 </param>
        private void ShowModalDialog(bool bShow)
        {
            // The popup and the main grid are switched together, so the page cannot be used while
            // the dialog is open.
            this.ModalDialog.IsOpen = bShow;
            this.MainGrid.IsEnabled = !bShow;
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dlg_BtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.ShowModalDialog(false);
        }

        /// <summary>
        /// 确认对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dlg_BtnOK_Click(object sender, RoutedEventArgs e)
        {
            this.ShowModalDialog(false);
        }

        #endregion

        #region 计时器部分

        /// <summary>
        ///     获取桌台容器大小
        /// </summary>
        private void GetTableFrame()
        {
            // Before the list has been laid out, both sizes are 0.
            this.tableListWidth = this.listTable.ActualWidth;
            this.tableListHeight = this.listTable.ActualHeight;
        }

        /// <summary>
        /// 刷新计时器
        /// </summary>
        private void Interval_RefreshTableCostTime()
        {
            // Stops any earlier timer before replacing it, so that reloading the page does not
            // leave two timers updating the tables.
            if (this.tm != null) this.tm.Stop();
            this.tm = new DispatcherTimer();
            this.tm.Tick += new EventHandler(this.tm_RefreshTableCostTime);
            // DispatcherTimer ticks on the UI thread, so the handler can change the bound
            // ViewTable objects directly.
            this.tm.Interval = TimeSpan.FromSeconds(1.0);
            this.tm.Start();
        }

        /// <summary>
        /// 更新桌台计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tm_RefreshTableCostTime(object sender, EventArgs e)
        {
            try
            {
                IList<ViewTable> viewTables = this.viewTableList;
                if (viewTables != null && viewTables.Any())
                {
                    //将有人的桌台进行时间重新计算。
                    foreach (var vt in viewTables)
                    {
                        // Only open tables with a non-empty CostTime are updated; an empty one
                        // stays empty.
                        if (!string.IsNullOrEmpty(vt.CostTime) && vt.OpenTime.HasValue)
                        {
                            // Shows the time since the table was opened, as hours:minutes:seconds.
                            TimeSpan costSpan = DateTime.Now - vt.OpenTime.Value;
                            // For example, 1 day, 2 hours, 5 minutes and 9 seconds gives
                            // TotalHours 26 and shows "26:05:09".
                            vt.CostTime = string.Format("{0}:{1:mm\\:ss}", (int)costSpan.TotalHours, costSpan);
                        }
                    }
                }
            }
            catch { }
        }

        private void InitNavigate()
        {
            var mainMenuUc = new UCMainMenu();
            // A new menu control replaces any earlier one on each call.
            this.NavigateContentFrame.Content = mainMenuUc;
        }

        private void Page_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        #endregion

        #region 弹出键盘
        /// <summary>
        /// 弹出虚拟键盘2
        /// </summary>
        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard: it is closed if already open, otherwise opened as a
            // full keyboard below the search box, shifted 120 up.
            if (KeyboardUtils.isKeyboardOpen == true)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double topOffset = -120;
                bool closeOther = true;
                KeyboardUtils.StartKeyboardHelper(this.tbTableName, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, closeOther, false, 0, topOffset, false);
            }
        }

        private void tbTableName_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Runs on every mouse press in the search box, so a second press closes the keyboard.
            KeyboradTool();
        }
        #endregion
    }
}
