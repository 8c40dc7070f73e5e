/*
 * Edits an inventory adjustment ticket as a list of lines shown in ListBoxLine, either new or
 * loaded from the service for an existing header, with isSpill choosing between the two kinds. A
 * child material page in ContentFrame raises events when a material is picked or a keypad key is
 * pressed. Those events go through ModifyMaterial, SetMenuNumber and SetMaterialNumber, which
 * change viewLineCollection and the selected line held in currentLine. Lines not yet saved carry
 * Ids of zero or below, and this decides whether a zero quantity removes them. SaveForm sends the
 * collection as the header's lines to the add or edit service call and navigates back on success.
 */
using EldeNia.UIL.UI.UC;
using EldeNia.UIL.UI.Dialog;
using Quavenor.Common;
using Quavenor.Contracts;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// PageSpillDetail.xaml 的交互逻辑
    /// </summary>
    public partial class PageSpillDetail : Page
    {
        #region 事件、代理

        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);

        /// <summary>
        /// Raised only when navigating back throws, asking the host to show another main page.
        /// </summary>
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;

        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            if (ChangeMainFrameEvent != null)
                ChangeMainFrameEvent(mainPage, obj);
        }

        #endregion

        #region 业务成员

        /// <summary>
        /// Backs ListBoxLine. Every add, change and removal of lines goes through this collection,
        /// and SaveForm sends its contents as the ticket's lines.
        /// </summary>
        private ObservableCollection<InventoryTicketLine> viewLineCollection = new ObservableCollection<InventoryTicketLine>();
        /// <summary>
        /// Selected line, taken from the list's selection. Keypad operations are ignored while it
        /// is null.
        /// </summary>
        private InventoryTicketLine currentLine;
        /// <summary>
        /// Lines from the last service load of the edited header.
        /// </summary>
        private IList<InventoryTicketLine> currentLineList;
        private IList<InventoryTicketLine> addLineList = new List<InventoryTicketLine>();
        /// <summary>
        /// Receives the error text from service calls made with out message, and is shown when a
        /// call fails.
        /// </summary>
        private string message = string.Empty;
        private bool isSpill;
        /// <summary>
        /// Set only by the constructors; it decides whether SaveForm adds or edits.
        /// </summary>
        private ActionEnum action;
        private ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// Header being edited; replaced by the header passed to the edit constructor.
        /// </summary>
        private InventoryTicketHeader headerEdit = new InventoryTicketHeader();
        private bool isFirstLoad = true;//第一次加载标识
        /// <summary>
        /// Keypad buffer for the selected line's quantity. It is cleared on each selection change
        /// and is null until the first selection.
        /// </summary>
        private string loadedNumber;//份数（全局）
        /// <summary>
        /// Counts list/graphics toggles; BackView and the toggle handler use it to handle the extra
        /// back entries.
        /// </summary>
        private int checkedCount;
        #endregion

        #region 构造、加载

        /// <summary>
        /// New ticket: it has no lines until materials are picked.
        /// </summary>
        public PageSpillDetail(bool isSpill = false)
        {
            InitializeComponent();
            this.isSpill = isSpill;
            action = ActionEnum.新增;
            Loaded += PageSpillDetail_Loaded;
        }

        /// <summary>
        /// Edit: the existing lines load right away, before the page is shown. Choosing the
        /// warehouse waits for Loaded, because cbWH is only filled there.
        /// </summary>
        public PageSpillDetail(InventoryTicketHeader header, bool isSpill = false)
        {
            InitializeComponent();
            this.isSpill = isSpill;
            action = ActionEnum.编辑;
            Loaded += PageSpillDetail_Loaded;
            SetCurrentForm(header);
        }

        /// <summary>
        /// 初始化加载
        /// </summary>
        void PageSpillDetail_Loaded(object sender, RoutedEventArgs e)
        {
            //只需要在第一次加载时，执行以下代码
            if (isFirstLoad)
            {
                // Loaded fires again each time the page is returned to, so the isFirstLoad guard
                // keeps the title, lists, warehouses and child page from being rebuilt and
                // re-subscribed.
                if (isSpill)
                {
                    txtTitle.Content = "报溢";
                }
                else
                {
                    txtTitle.Content = "报损";
                }
                ViewBillProvider();
                LoadMaterialList();
                BindWH();
                // BindWH has just selected the first warehouse. In edit mode that default is
                // replaced by the ticket's own warehouse.
                if (action == ActionEnum.编辑)
                {
                    cbWH.SelectedValue = headerEdit.WarehouseId;
                }
                isFirstLoad = false;
            }
            //重新加载页面之后，让当前页面处于激活状态
            this.Focus();
        }

        private void PageSpillDetail_OnKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Return saves and Escape goes back. Marking the key handled keeps it from reaching
            // other handlers.
            switch (e.Key)
            {
                case Key.Return:
                    SaveForm();
                    e.Handled = true;
                    break;
                case Key.Escape:
                    BackView();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// 设置当前显示窗体
        /// </summary>
        public void SetCurrentForm(InventoryTicketHeader header)
        {
            ViewBillProvider();
            LoadCurrentForm(header, true, 0);
        }

        /// <summary>
        /// 设置视图数据供应商
        /// </summary>
        private void ViewBillProvider()
        {
            // Binds the list to the shared collection, so later changes to viewLineCollection show
            // up without rebinding.
            ListBoxLine.ItemsSource = viewLineCollection;
            ListBoxLine.SelectionChanged += ListBoxBillDish_SelectionChanged;

        }

        void ListBoxBillDish_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A selection change clears the keypad buffer, so the digits typed next replace the
            // new line's quantity instead of extending the old one's.
            currentLine = ListBoxLine.SelectedItem as InventoryTicketLine;

            if (currentLine != null)
            {
                ReLoadSetMenuNumber();
            }
        }



      



        /// <summary>
        /// 返回
        /// </summary>
        private void BackView()
        {
            try
            {
                // Goes back one page, and a second GoBack follows once the list/graphics toggle
                // has been used. If navigation throws, for example when there is no navigation
                // service or no back entry, the host is asked to show the Inventory main page
                // instead.
                NavigationService.GetNavigationService(this).GoBack();
                if (checkedCount > 0)
                {
                    NavigationService.GetNavigationService(this).GoBack();
                }
            }
            catch (Exception)
            {
                ChangeMainConcent(EnumMainPage.Inventory, null);
            }

        }

       

        /// <summary>
        /// 加载-仓库
        /// </summary>
        private void BindWH()
        {
            try
            {
                int branchId = PosClient.CurrentBranch.Id;
                // A null list means the service call failed, and message holds the reason. An
                // empty list still binds but warns that no warehouse exists.
                var list = PosClient.PosService.Inventory_GetWarehouseByBranchId(out message, branchId);
                if (list == null)
                {
                    MessageInfoShow(message, true);
                    return;
                }

                if (list.Count == 0)
                    MessageInfoShow("请先在云端添加仓库信息！", true);
                cbWH.ItemsSource = list;
                // Items are Warehouse objects shown by Name, with Id as the selected value that
                // SaveForm and ModifyMaterial read.
                cbWH.DisplayMemberPath = "Name";
                cbWH.SelectedValuePath = "Id";

                if (list != null && list.Count > 0)
                    cbWH.SelectedIndex = 0;
            }
            catch (Exception ex)
            {

                // The full exception is logged, while the user sees only a short message.
                var msg = "加载仓库失败！";
                LogHelper.Error(msg + ex.ToString());
                MessageInfoShow(msg, true);

            }
        }
        #endregion
        #region
        /// <summary>
        /// 加载正在处理的当前商户报损
        /// </summary>
        private void LoadCurrentForm(InventoryTicketHeader header, bool isFirst = true, int selectBillId = 0)
        {
            // With isFirst, the given header becomes headerEdit; otherwise the current headerEdit
            // is reloaded.
            if (isFirst)
            {
                headerEdit = null;
                headerEdit = header;
            }
            LoadLineList();
        }
        /// <summary>
        /// 加载-报损/溢-明细
        /// </summary>
        private void LoadLineList()
        {
            if (headerEdit == null)
                return;
            // Lines are fetched again by the header's Id instead of being taken from the passed
            // header. If that fetch returns null, the collection is left as it was.
            InventoryTicketHeader header = PosClient.PosService.Inventory_GetAdjustment(out message, headerEdit.Id);
            if (header == null)
                return;
            // Clearing and refilling the same collection keeps the list's binding in place.
            viewLineCollection.Clear();
            currentLineList = header.Lines;
            foreach (var line in currentLineList)
            {
                viewLineCollection.Add(line);
            }
        }

        /// <summary>
        /// 初始化物料列表
        /// </summary>
        private void LoadMaterialList()
        {
            // The checkbox mirrors the saved AppConfig setting, and a null IsChecked counts as
            // graphics mode.
            CkBoxDefaultList.IsChecked = AppConfig.IsDishListShow;
            InitMaterialList(CkBoxDefaultList.IsChecked ?? false);
        }

        /// <summary>
        /// 物料列表初始化
        /// </summary>
        private void InitMaterialList(bool isList)
        {
            UIElement childPage = null;
            // List mode raises only material picks. Graphics mode also raises keypad and more
            // operations, so quantity editing by keypad exists only there.
            if (isList)
            {
                childPage = new PageMaterialList(false, false, false, false, 0);
                (childPage as PageMaterialList).CheckedMaterialEvent += PageSpillDetail_CheckedMaterialEvent;
            }
            else
            {
                bool isGroup = true;
                childPage = new PageMaterialGraphics(true, false, isGroup, false, false, 0);
                (childPage as PageMaterialGraphics).CheckedMaterialEvent += PageSpillDetail_CheckedMaterialEvent;
                (childPage as PageMaterialGraphics).OperateMaterialEvent += PageSpillDetail_OperateMaterialEvent;
            }
            // Replaces the child page shown in ContentFrame.
            ContentFrame.Content = childPage;
            ContentFrame.Focus();
        }

        private void PageSpillDetail_OperateMaterialEvent(string enumOperate, object operate, string message = null)
        {
            // Operations need a selected line. The string names the keypad or more action raised
            // by the graphics child page.
            if (currentLine != null)
            {
                switch (enumOperate)
                {
                    case "份数":
                        SetMenuNumber(operate);
                        break;
                    case "更多":
                        SetMenuMore(operate);
                        break;
                    case "清除":
                        SetMenuClear(operate);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 子页面--物料选中之后执行事件
        /// </summary>
        /// <param name="material">物料对象</param>
        /// <param name="number">份数</param>
        /// <param name="message">备注</param>
        /// <param name="isUrgent">紧急标识</param>
        /// <param name="price">价格</param>
        void PageSpillDetail_CheckedMaterialEvent(Material material, float number, string message = null, bool isUrgent = false, float price = 0, int warehouseId = 0, string warehouseName = "", decimal stockQuantity = 0)
        {
            // The warehouse arguments from the child page are not used here, and a null material
            // is ignored.
            if (material != null)
            {
                ModifyMaterial(material, number, message, price, stockQuantity);
            }
        }
        #endregion
        /// <summary>
        /// 滚动
        /// </summary>
        /// <param name="scrollUp">true向上，false向下</param>
        /// <param name="isRound">是否循环</param>
        private void LineScroll(bool scrollUp, bool isRound = true)
        {
            // With isRound the selection wraps: with 3 lines, up from index 0 goes to 2 and down
            // from 2 goes to 0. With nothing selected (index -1), up goes to the last line and
            // down goes to the first.
            if (scrollUp)
            {
                if (ListBoxLine.SelectedIndex > 0)
                {
                    ListBoxLine.SelectedIndex -= 1;
                }
                else if (isRound)
                {
                    int maxIndex = viewLineCollection.Count - 1;
                    ListBoxLine.SelectedIndex = maxIndex;
                }
            }
            else
            {
                int maxIndex = viewLineCollection.Count - 1;
                if (ListBoxLine.SelectedIndex < (maxIndex))
                {
                    ListBoxLine.SelectedIndex += 1;
                }
                else if (isRound)
                {
                    ListBoxLine.SelectedIndex = 0;
                }
            }

            ListBoxLine.ScrollIntoView(ListBoxLine.SelectedItem);
        }
        /// <summary>
        /// 修改物料
        /// </summary>
        /// <param name="material"></param>
        /// <param name="number"></param>
        private void ModifyMaterial(Material material, float number, string memo, float price, decimal stockQuantity)
        {
            //valuepad分主菜单和子菜单，主菜单清空逻辑
            if (AppConfig.IsDishListShow)
            {
                bool isDoClear = true;
                if (!isDoClear)
                    return;
            }

            //负数,减数量
            if (number < 0)
            {
                float n = Math.Abs(number);
                var curLine = viewLineCollection.FirstOrDefault(d => d.MaterialId.Equals(material.Id) && d.MaterialName.Equals(material.Name));
                if (curLine != null)
                {
                    // A negative number subtracts from the matching line and stops at 0. For
                    // example, 5 with -7 gives 0, which removes an unsaved line. If no line
                    // matches on both Id and name, the number is ignored.
                    float newQuantity = (float)curLine.Quantity - n > 0 ? (float)curLine.Quantity - n : 0;
                    SetMaterialNumber(curLine, newQuantity);
                    return;
                }
                return;
            }

            //增加库存提示
            if (!isSpill)
            {
                // For a 报损 ticket a warehouse must be chosen, and the line's stock is looked up
                // from it. For 报溢 the stockQuantity supplied by the child page is kept.
                if (Convert.ToInt32(cbWH.SelectedValue) <= 0)
                {
                    MessageInfoShow("请先选择仓库！", true);
                    return;
                }
                int totalCount = 0;
                try
                {
                    // Searches the warehouse's stock by the material's category and name on the
                    // first page of 10 and takes the first result. If none is found the passed
                    // value stays; an exception sets it to 0.
                    var bi = PosClient.PosService.Inventory_GetMaterialStock(out message, out totalCount,Convert.ToInt32( cbWH.SelectedValue), material.CategoryId, material.Name, 1, 10).FirstOrDefault();
                    if (bi!=null)
                    {
                        stockQuantity = bi.Quantity;
                    }
                }
                catch (Exception)
                {
                    stockQuantity = 0m;
                }
            }

            bool hasDish = false;
            // Here a line matches on MaterialId alone, so picking the same material again adds to
            // that line instead of making a second one.
            var line = viewLineCollection.FirstOrDefault(vl => vl.MaterialId == material.Id);
            //刷新已存在菜品
            if (line != null)
            {
                hasDish = true;
                line.Memo = memo;
                // Quantities add up, and Amount is recomputed from the total at the newest price:
                // 2 plus 3 at price 1.5 gives 5 and 7.5. Memo and stock are overwritten.
                line.Quantity += (decimal)number;
                line.StockQuantity = stockQuantity;
                line.Price = (decimal)price;
                line.Amount = Convert.ToDecimal(line.Quantity * (decimal)price);
                line.ModifyTime = DateTime.Now;
                line.ModifyUser = PosClient.LoginedEmployee.Id;
            }
            if (!hasDish)
            {
                // New unsaved lines get negative Ids from the count, so with 3 lines the new one
                // is -4. Ids at or below zero mark lines the service has not stored, and
                // SetMaterialNumber and SetMenuNumber rely on this.
                int lineId = (viewLineCollection.Count + 1) * -1;
                line = new InventoryTicketLine
                {
                    Id = lineId,
                    MaterialId = material.Id,
                    MaterialNo = material.No,
                    MaterialName = material.Name,
                    Unit = material.StockUnit,
                    Quantity = (decimal)number,
                    StockQuantity = stockQuantity,
                    CreateTime = DateTime.Now,
                    CreateUser = PosClient.LoginedEmployee.Id,
                    ModifyUser = PosClient.LoginedEmployee.Id,
                    ModifyTime = DateTime.Now,
                    Memo = memo,
                    Price = (decimal)price,
                    Amount = Convert.ToDecimal(number * price)
                };
                viewLineCollection.Add(line);
            }
            // Selecting the line makes it currentLine through SelectionChanged, so the keypad acts
            // on it next.
            ListBoxLine.SelectedItem = line;
            ListBoxLine.ScrollIntoView(line);
        }

        #region 保存
        private void SaveForm()
        {
            try
            {

                int userId = PosClient.LoginedEmployee.Id;
                int branchId = PosClient.CurrentBranch.Id;
                bool flag = false;

                // Both branches refuse to save without a chosen warehouse or with no lines, and
                // show a warning instead.
                if (action == ActionEnum.编辑)
                {
                    if (cbWH.SelectedIndex < 0) { MessageInfoShow("请选择仓库！", true); return; }
                    if (viewLineCollection.Count == 0) { MessageInfoShow("请添加明细！", true); return; }
                    headerEdit.WarehouseId = Convert.ToInt32(cbWH.SelectedValue);
                    headerEdit.WarehouseName = cbWH.SelectedItem == null ? "" : (cbWH.SelectedItem as Warehouse).Name;
                    headerEdit.Operator = userId;
                    headerEdit.TransactionDate = DateTime.Now;
                    headerEdit.ModifyTime = DateTime.Now;
                    headerEdit.ModifyUser = userId;

                    // Every line's ModifyTime is stamped, whether it changed or not, before the
                    // lines replace headerEdit.Lines.
                    foreach (var line in viewLineCollection)
                    {
                        line.ModifyTime = DateTime.Now;
                    }
                    
                    headerEdit.Lines = viewLineCollection.ToList();
                    flag = PosClient.PosService.Inventory_EditAdjustment(out message,headerEdit);
                }
                else if (action == ActionEnum.新增)
                {
                    if (cbWH.SelectedIndex < 0) { MessageInfoShow("请选择仓库！", true); return; }
                    if (viewLineCollection.Count == 0) { MessageInfoShow("请添加明细！", true); return; }
                    InventoryTicketHeader newHeader = new InventoryTicketHeader
                    {
                        Operator = userId,
                        BranchId = branchId,
                        TransactionDate = DateTime.Now,
                        CreateUser = userId,
                        CreateTime = DateTime.Now,
                        TransactionCode = isSpill ? "I" : "O",
                        TransactionCodeName = isSpill ? "入库" : "出库",
                        WarehouseId = Convert.ToInt32(cbWH.SelectedValue),
                        WarehouseName = cbWH.SelectedItem == null ? "" : (cbWH.SelectedItem as Warehouse).Name
                    };
                    newHeader.Lines = viewLineCollection.ToList();
                    flag = PosClient.PosService.Inventory_AddAdjustment(out message, newHeader);
                }

                // On success the page navigates back. On failure it keeps its lines and shows the
                // service's message.
                if (flag)
                {
                    BackView();
                }
                else
                {
                    MessageInfoShow(message, true);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageInfoShow("保存报溢失败：" + ex.Message, true);
            }
        }
        #endregion
        #region 物料数量设置
        private void ReLoadSetMenuNumber()
        {
            // An empty buffer means the next keypad digit starts a new number.
            loadedNumber = string.Empty;
        }
        /// <summary>
        /// 设置物料数量
        /// </summary>
        /// <param name="operate"></param>
        private void SetMenuNumber(object operate)
        {
            //菜品数量
            InventoryTicketLine curLine = currentLine;
            // Builds the quantity in loadedNumber one key at a time. For example, after selecting
            // a line, 2 then . then 5 gives 2.5. ← removes the last character; if that empties the
            // buffer, the quantity becomes 1 and the buffer is cleared again. A second . is
            // ignored.
            string num = operate as string;
            float oldNum = (float)curLine.Quantity;
            bool isEqualZero = false;//按了删除键后数量为空时为true
            switch (num)
            {
                case "←"://删除
                    if (string.IsNullOrWhiteSpace(loadedNumber))
                        return;
                    loadedNumber = loadedNumber.Remove(loadedNumber.Length - 1);
                    if (string.IsNullOrWhiteSpace(loadedNumber))
                    {
                        loadedNumber = "1";
                        isEqualZero = true;
                    }
                    break;
                case ".":
                    if (loadedNumber.Contains(num) == false)
                    {
                        loadedNumber += num;
                    }
                    break;
                default:
                    loadedNumber += num;
                    break;
            }

            float count = 0;
            bool convertResult = float.TryParse(loadedNumber, out count);
            // If the buffer does not parse, the old quantity is kept and the buffer is cleared, so
            // the next key starts over.
            if (convertResult == false)
            {
                count = oldNum;
                ReLoadSetMenuNumber();
            }
            if (isEqualZero)
                ReLoadSetMenuNumber();
            // A zero from the keypad on an unsaved line keeps the line, so that "0.5" can be typed.
            if (count.Equals(0) && curLine.Id <= 0)
                return;
            SetMaterialNumber(curLine, count);
        }
        /// <summary>
        /// 设置物料数量
        /// </summary>
        /// <param name="setLine"></param>
        /// <param name="setNumber"></param>
        private void SetMaterialNumber(InventoryTicketLine setLine, float setNumber)
        {
            // A zero quantity removes an unsaved line, while a saved line keeps its place with
            // quantity 0. The selection moves up first so that a neighbouring line stays selected.
            // With a single line the selection stays on it until removal empties the list.
            if (setNumber.Equals(0) && setLine.Id <= 0)
            {
                LineScroll(true, true);
                viewLineCollection.Remove(setLine);
            }
            else
            {
                setLine.Quantity = (decimal)setNumber;
                // Amount follows quantity times the line's stored price; for example, 4 at 2.5
                // gives 10.
                setLine.Amount = setLine.Quantity * setLine.Price;
            }

        }
        private void SetMenuClear(object operate)
        {

        }
        #endregion

        #region 更多设置
        /// <summary>
        /// 设置菜品更多操作
        /// </summary>
        /// <param name="operate"></param>
        private void SetMenuMore(object operate)
        {
            InventoryTicketLine curLine = currentLine;
            if (curLine == null)
                return;
            string more = operate as string;
            // Operation names come from the graphics page or from a context menu item's header. 紧急
            // does nothing, and unknown names show a non-warning hint.
            switch (more)
            {
                case "紧急":
                    break;
                case "删除":
                    DeleteLine();
                    break;
                default:
                    MessageInfoShow(string.Format("操作：{0}不可用！", more), false);
                    break;
            }
        }
        private void DeleteLine()
        {
            // Removes the selected line whether or not it was saved. Unlike a zero quantity, this
            // also drops lines with positive Ids.
            InventoryTicketLine line = currentLine;
            if (line == null)
                return;
            try
            {
                LineScroll(true, true);
                viewLineCollection.Remove(line);
            }
            catch (Exception ex)
            {
                bool isWarring = true;
                MessageInfoShow(ex.Message, isWarring);
            }
        }
        #endregion

        #region 快捷按钮
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            BackView();
        }

        /// <summary>
        /// 经典菜单和快捷菜单切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CkBoxDefaultList_OnClick(object sender, RoutedEventArgs e)
        {
            //1默认菜单，0单菜单
            bool iAppConfigDefaultDishList = CkBoxDefaultList.IsChecked ?? false;
            // The choice is saved to AppConfig, so later pages start in the same mode.
            AppConfig.IsDishListShow = iAppConfigDefaultDishList;
            InitMaterialList(iAppConfigDefaultDishList);
            // After the first toggle, each further toggle removes a back entry. BackView steps
            // back twice once any toggle has happened.
            if (checkedCount > 0)
            {
                NavigationService.GetNavigationService(this).RemoveBackEntry();
            }
            checkedCount++;
        }

        /// <summary>
        /// 向上滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBaseTop_OnClick(object sender, RoutedEventArgs e)
        {
            LineScroll(true, true);
        }

        /// <summary>
        /// 向下滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBaseBottom_OnClick(object sender, RoutedEventArgs e)
        {
            LineScroll(false, true);
        }

        private void ButtonConfirm_OnClick(object sender, RoutedEventArgs e)
        {
            SaveForm();
        }

        private void BillDishMenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            MenuItem item = sender as MenuItem;
            if (item != null)
            {
                // The menu item's header text is used as the operation name for SetMenuMore.
                string more = item.Header.ToString();
                SetMenuMore(more);
            }
        }

        #endregion

        #region 提示窗体

        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            // The hint text is set, and the Story4Hint storyboard animates it. If that resource is
            // not a Storyboard, nothing animates.
            Storyboard hintStoryboard = FindResource("Story4Hint") as Storyboard;
            if (hintStoryboard != null)
            {
                hintStoryboard.Begin(this);
            }
        }

        private void MessageInfoShow(string message, bool isWarring = false)
        {
            // Warnings use a second background color, and both kinds go through OnMessageTrigger
            // by way of messageTrigger.
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }

        #endregion

    }
}
