/*
 * Runs a page that creates or edits a purchase-return ticket. Its lines live in
 * viewLineCollection, which is bound to ListBoxLine. Materials picked in the list or graphics
 * picker shown in ContentFrame are merged into those lines by ModifyMaterial. Keypad and "more"
 * commands then act on the selected line held in currentLine, using the text buffer loadedNumber.
 * The constructor used sets action, which decides whether SaveForm adds or edits the ticket
 * through PosClient.PosService before navigating back. Vendors, warehouses and the picker are
 * bound only on the first Loaded event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Quavenor.Common;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Quavenor.Contracts;
using Quavenor.Contracts.ViewEntry;
using static Quavenor.Contracts.QuavenorEnums;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// 采购退货
    /// </summary>
    public partial class PagePurchaseReturnDetail : Page
    {
        /// <summary>
        /// Signature of the request sent to the host to swap the main content, used when back
        /// navigation fails.
        /// </summary>
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);

        public event ChangeMainFrameDelegate ChangeMainFrameEvent;

        /// <summary>
        /// Raises ChangeMainFrameEvent only when a handler is attached, so a page with no host
        /// subscriber does nothing here.
        /// </summary>
        void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            if (ChangeMainFrameEvent != null)
                ChangeMainFrameEvent(mainPage, obj);
        }

        /// <summary>
        /// Sets the hint text, then plays the Story4Hint storyboard when FindResource returns it as
        /// a Storyboard.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            Storyboard storyboard = FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
                storyboard.Begin(this);
        }

        /// <summary>
        /// Picks one fixed background for normal hints and another when isWarring is true, then
        /// shows the text through the messageTrigger delegate.
        /// </summary>
        private void MessageInfoShow(string message, bool isWarring = false)
        {
            var showColor = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
                showColor = Color.FromArgb(255, 226, 78, 48);

            HintCenter.Background = new SolidColorBrush(showColor);

            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }

        /// <summary>
        /// Holds the lines shown in ListBoxLine; SaveForm copies exactly these into the ticket, so
        /// removing an item here drops it from the save.
        /// </summary>
        private ObservableCollection<InventoryTicketLine> viewLineCollection = new ObservableCollection<InventoryTicketLine>();
        private IList<InventoryTicketLine> addLineList = new List<InventoryTicketLine>();

        /// <summary>
        /// Receives the out error text of every service call on this page and is shown when a call
        /// returns null or false.
        /// </summary>
        private string message = string.Empty;
        private ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Holds the ticket being edited in Edit mode; SaveForm's edit branch overwrites its
        /// vendor, warehouse, dates and lines.
        /// </summary>
        private InventoryTicketHeader headerEdit = new InventoryTicketHeader();

        /// <summary>
        /// Holds the line selected in ListBoxLine, updated by SelectionChanged; keypad and "more"
        /// commands act on it.
        /// </summary>
        private InventoryTicketLine currentLine;
        private IList<InventoryTicketLine> currentLineList;
        /// <summary>
        /// Set once by the constructor; SaveForm uses it to choose between the add and edit service
        /// calls.
        /// </summary>
        private ActionEnum action;
        /// <summary>
        /// Lets the bindings in the Loaded handler run once, since Loaded can be raised again each
        /// time the page is shown.
        /// </summary>
        private bool isFirstLoad = true;

        /// <summary>
        /// 新建单据界面
        /// </summary>
        public PagePurchaseReturnDetail()
        {
            InitializeComponent();
            // With the parameterless constructor, the page starts in Add mode with an empty line
            // list.
            action = ActionEnum.Add;
            Loaded += PagePurchaseReturnDetail_Loaded;
        }
        /// <summary>
        /// 修改单据界面
        /// </summary>
        public PagePurchaseReturnDetail(InventoryTicketHeader header)
        {
            InitializeComponent();
            action = ActionEnum.Edit;
            Loaded += PagePurchaseReturnDetail_Loaded;
            // In Edit mode the header's lines are fetched from the server here, before the page is
            // loaded.
            SetCurrentForm(header);
        }

        /// <summary>
        /// Binds the line list, then loads the header's lines from the server; LoadCurrentForm
        /// stores the header first, so LoadLineList has an Id to query.
        /// </summary>
        public void SetCurrentForm(InventoryTicketHeader header)
        {
            ViewBillProvider();
            LoadCurrentForm(header);
        }

        private void PagePurchaseReturnDetail_Loaded(object sender, RoutedEventArgs e)
        {
            // Binding happens only on the first load; later Loaded events just take focus back.
            if (isFirstLoad)
            {
                ViewBillProvider();
                LoadMaterialList();
                isFirstLoad = false;
                BindVendor();
                BindWH();
            }
            Focus();
        }

        /// <summary>
        /// Fills cbVendor with the vendor list. On a null list the server message is shown and the
        /// combo is left empty, so SaveForm later reads a SelectedValue of null, which
        /// Convert.ToInt32 turns into 0.
        /// </summary>
        private void BindVendor()
        {
            try
            {
                var list = PosClient.PosService.Inventory_GetVendorList(out message);
                if (list == null)
                {
                    MessageInfoShow(message, true);
                }
                cbVendor.ItemsSource = list;
                cbVendor.DisplayMemberPath = "Name";
                cbVendor.SelectedValuePath = "Id";
                // Preselects the first vendor, so a ticket can be saved without touching the
                // combo.
                if (list != null && list.Count > 0)
                {
                    cbVendor.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                string exStr = "加载供应商错误。";
                LogHelper.Error(exStr + ex.ToString());
                MessageInfoShow(exStr, true);
            }
        }

        /// <summary>
        /// Fills cbWH with the warehouses of the current branch and preselects the first;
        /// ModifyMaterial refuses positive quantities while no warehouse id above 0 is selected.
        /// </summary>
        private void BindWH()
        {
            try
            {
                int brandID = PosClient.CurrentBranch.Id;
                var list = PosClient.PosService.Inventory_GetWarehouseByBranchId(out message, brandID);
                if (list == null)
                {
                    MessageInfoShow(message, true);
                }
                cbWH.ItemsSource = list;
                cbWH.DisplayMemberPath = "Name";
                cbWH.SelectedValuePath = "Id";
                if (list != null && list.Count > 0)
                {
                    cbWH.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                string exStr = "加载仓库信息错误。";
                LogHelper.Error(exStr + ex.ToString());
                MessageInfoShow(exStr, true);
            }
        }

        #region 输入事件

        /// <summary>
        /// Enter saves and Escape goes back; marking the event Handled stops the key from reaching
        /// other handlers.
        /// </summary>
        private void PageRequestionReturnDetail_OnKeyDown(object sender, KeyEventArgs e)
        {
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

        #endregion

        #region 界面相关操作
        /// <summary>
        /// 明细列表初始化
        /// </summary>
        private void ViewBillProvider()
        {
            // Binds the list to the shared line collection and hooks selection tracking.
            ListBoxLine.ItemsSource = viewLineCollection;
            ListBoxLine.SelectionChanged += ListBoxBillDish_SelectionChanged;
        }

        /// <summary>
        /// A new selection clears the keypad buffer, so digits typed next start a fresh quantity
        /// for that line instead of appending to the last one.
        /// </summary>
        private void ListBoxBillDish_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            currentLine = ListBoxLine.SelectedItem as InventoryTicketLine;
            if (currentLine != null)
                ReLoadSetMenuNumber();
        }

        /// <summary>
        /// 返回上一页
        /// </summary>
        private void BackView()
        {
            // Goes back once, and once more if the picker mode was ever toggled (checkedCount
            // above 0). If navigation throws, for example when no back entry exists, the host is
            // asked to show the Inventory main page instead.
            try
            {
                NavigationService.GetNavigationService(this).GoBack();

                if (checkedCount > 0)
                    NavigationService.GetNavigationService(this).GoBack();
            }
            catch (Exception ex)
            {
                ChangeMainConcent(EnumMainPage.Inventory, null);
            }
        }

        /// <summary>
        /// 加载单据
        /// </summary>
        /// <param name="isFirst">是否第一次进入</param>
        /// <param name="selectBillId">选定的单据</param>
        private void LoadCurrentForm(InventoryTicketHeader header, bool isFirst = true, int selectBillId = 0)
        {
            // Only the first load replaces the stored header; later calls reload lines for the
            // header already held.
            if (isFirst)
            {
                headerEdit = null;
                headerEdit = header;
            }

            LoadLineList();
        }

        /// <summary>
        /// Fetches the ticket with its lines by headerEdit.Id and replaces the whole collection. On
        /// a null result the current lines stay as they are and nothing is shown.
        /// </summary>
        private void LoadLineList()
        {
            if (headerEdit == null) return;
            var head = PosClient.PosService.Inventory_GetDistributionReturn(out message, headerEdit.Id);
            if (head == null)
                return;
            viewLineCollection.Clear();
            currentLineList = head.Lines;
            foreach (var line in currentLineList)
            {
                viewLineCollection.Add(line);
            }
        }

        /// <summary>
        /// 加载物料列表
        /// </summary>
        private void LoadMaterialList()
        {
            // Restores the saved list-or-graphics choice from AppConfig, treating an unset
            // checkbox as graphics mode.
            CkBoxDefaultList.IsChecked = AppConfig.IsDishListShow;
            InitMaterialList(CkBoxDefaultList.IsChecked ?? false);
        }

        /// <summary>
        /// 物料菜单初始化
        /// </summary>
        /// <param name="isList">列表菜单/图片菜单</param>
        private void InitMaterialList(bool isList)
        {
            // Both picker pages raise CheckedMaterialEvent to add material. Only the graphics page
            // is wired to OperateMaterialEvent, so keypad and "more" commands come only from that
            // mode. The new page replaces whatever ContentFrame held.
            UIElement page = null;
            if (isList)
            {
                bool receiveDish = true;
                bool isSetMeal = true;
                page = new PageMaterialList(false, false, isSetMeal,
                    receiveDish);
                (page as PageMaterialList).CheckedMaterialEvent += PageRequestionReturnDetail_CheckedMaterialEvent;
            }
            else
            {
                bool receiveDish = true;
                bool isSetMeal = true;
                page = new PageMaterialGraphics(true, false, false, isSetMeal,
                                                receiveDish);
                (page as PageMaterialGraphics).CheckedMaterialEvent += PageRequestionReturnDetail_CheckedMaterialEvent;
                (page as PageMaterialGraphics).OperateMaterialEvent += PageRequestionReturnDetail_OperateMaterialEvent;
            }

            ContentFrame.Content = page;
            ContentFrame.Focus();
        }

        // 按钮操作指令
        private void PageRequestionReturnDetail_OperateMaterialEvent(string enumOperate, object operate, string message = null)
        {
            // Every command edits the selected line, so commands are ignored while no line is
            // selected; this also keeps currentLine non-null inside SetMenuNumber.
            if (currentLine == null)
                return;

            switch (enumOperate)
            {
                case "份数":
                    SetMenuNumber(operate);
                    break;
                case "清除":
                    SetMenuClear(operate);
                    break;
                case "更多":
                    SetMenuMore(operate);
                    break;
                default:
                    break;
            }
        }

        // 物料添加到列表的操作
        private void PageRequestionReturnDetail_CheckedMaterialEvent(Material material, float number, string message = null, bool isUrgent = false, float price = 0, int warehouseId = 0, string warehouseName = "", decimal stockQuantity = 0)
        {
            // A null material is ignored. Otherwise the picker's quantity, memo, price, warehouse
            // and stock values are passed on unchanged.
            if (material == null)
                return;

            // 添加 Number 份物料
            ModifyMaterial(material, number, message, price, warehouseId, warehouseName, stockQuantity);
        }
        /// <summary>
        /// 列表滚动
        /// </summary>
        /// <param name="scrollUp">向上滚动</param>
        private void LineScroll(bool scrollUp, bool isRound = true)
        {
            // Moves the selection one step and wraps when isRound is true. With 3 lines, going up
            // from index 0 selects 2, and going down from index 2 selects 0.
            if (scrollUp)
            {
                if (ListBoxLine.SelectedIndex > 0)
                    ListBoxLine.SelectedIndex = ListBoxLine.SelectedIndex - 1;
                else if (isRound)
                {
                    int index = viewLineCollection.Count - 1;
                    ListBoxLine.SelectedIndex = index;
                }
            }
            else
            {
                int index = viewLineCollection.Count - 1;
                if (ListBoxLine.SelectedIndex < index)
                    ListBoxLine.SelectedIndex = ListBoxLine.SelectedIndex + 1;
                else if (isRound)
                    ListBoxLine.SelectedIndex = 0;
            }
            ListBoxLine.ScrollIntoView(ListBoxLine.SelectedItem);
        }

        private void ModifyMaterial(Material material, float number, string memo, float price, int warehouseId, string warehouseName, decimal stockQuantity)
        {
            // A negative quantity subtracts from the line matching both material id and name, and
            // never goes below 0. A line of 3 minus 5 gives 0, which SetMaterialNumber removes if
            // the line is unsaved. With no matching line nothing happens, and this path skips the
            // warehouse check.
            if (number < 0)
            {
                float numberAbs = Math.Abs((float)number);
                var currentExistLine = viewLineCollection.FirstOrDefault(d => d.MaterialId.Equals(material.Id) && d.MaterialName.Equals(material.Name));
                if (currentExistLine != null)
                {
                    float resultNumber = (float)currentExistLine.Quantity - numberAbs > 0
                                            ? (float)currentExistLine.Quantity - numberAbs
                                            : 0;
                    SetMaterialNumber(currentExistLine, resultNumber);
                    return;
                }
                return;
            }

            // Positive additions need a warehouse; a null SelectedValue converts to 0 and is
            // rejected here.
            if (Convert.ToInt32(cbWH.SelectedValue) <= 0)
            {
                MessageInfoShow("请先选择仓库！", true);
                return;
            }

            int totalCount = 0;
            try
            {
                // Looks up stock in the picker's warehouse if its id is above 0, otherwise in the
                // combo's warehouse. It takes the first row of a page of 10 matches by category
                // and name. With no match, the stockQuantity passed in is kept; a failed call sets
                // it to 0.
                var stockInfo = PosClient.PosService.Inventory_GetMaterialStock(out message, out totalCount, warehouseId <= 0 ? Convert.ToInt32(cbWH.SelectedValue) : warehouseId, material.CategoryId, material.Name, 1, 10)
                    .FirstOrDefault();
                if (stockInfo != null)
                    stockQuantity = stockInfo.Quantity;
            }
            catch (Exception exp)
            {
                stockQuantity = 0;
            }


            bool isFound = false;
            // This local shadows the currentLine field; the field is updated only through the
            // SelectionChanged raised when SelectedItem is set below.
            InventoryTicketLine currentLine = viewLineCollection.FirstOrDefault(vl => vl.MaterialId == material.Id);
            if (currentLine != null)
            {
                isFound = true;
                currentLine.Memo = memo;
                // Quantities accumulate, and Amount is recomputed from the new total and the new
                // price: an existing 2 plus 3 at price 1.5 gives quantity 5 and amount 7.5. The
                // warehouse fields take the picker's values as they come.
                currentLine.Quantity = currentLine.Quantity + (decimal)number;
                currentLine.StockQuantity = stockQuantity;
                currentLine.Price = (decimal)price;
                currentLine.WarehouseId = warehouseId;
                currentLine.WarehouseName = warehouseName;
                currentLine.Amount = Convert.ToDecimal(currentLine.Quantity * (decimal)price);

                currentLine.ModifyTime = DateTime.Now;
                currentLine.ModifyUser = PosClient.LoginedEmployee.Id;
            }
            if (!isFound)
            {
                // New lines get a negative Id, such as -3 when 2 lines exist. Id values of 0 or
                // less mark a line as unsaved, which decides whether a zero quantity removes it.
                int tempID = (viewLineCollection.Count + 1) * -1;
                currentLine = new InventoryTicketLine
                {
                    Id = tempID,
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
                    WarehouseId = warehouseId,
                    WarehouseName = warehouseName,
                    Amount = Convert.ToDecimal(number * price)
                };

                viewLineCollection.Add(currentLine);
            }

            // Selecting the line makes it the target of keypad commands, and when the selection
            // changes the keypad buffer is reset.
            ListBoxLine.SelectedItem = currentLine;
            ListBoxLine.ScrollIntoView(currentLine);
        }
        /// <summary>
        /// 保存单据
        /// </summary>
        private void SaveForm()
        {
            // Both modes need at least one line. Vendor and warehouse come from the combos, with
            // an empty name when nothing is selected. Success navigates back; a false result shows
            // the server message, and an exception shows its message.
            try
            {
                int employeeID = PosClient.LoginedEmployee.Id;
                int centerBranchID = PosClient.CurrentBranch.Id;
                bool result = false;

                if (action == ActionEnum.Edit)
                {
                    if (viewLineCollection.Count == 0)
                    {
                        MessageInfoShow("请添加明细！", true);
                        return;
                    }
                    // Edit mode overwrites the stored header's vendor, warehouse, operator and
                    // transaction date with the current choices.
                    headerEdit.VendorId = Convert.ToInt32(cbVendor.SelectedValue);
                    headerEdit.VendorName = cbVendor.SelectedItem == null ? "" : (cbVendor.SelectedItem as Vendor).Name;
                    headerEdit.Operator = employeeID;
                    headerEdit.TransactionDate = DateTime.Now;
                    headerEdit.ModifyTime = DateTime.Now;
                    headerEdit.ModifyUser = employeeID;
                    headerEdit.WarehouseId = Convert.ToInt32(cbWH.SelectedValue);
                    headerEdit.WarehouseName = cbWH.SelectedItem == null ? "" : (cbWH.SelectedItem as Warehouse).Name;

                    foreach (var vv in viewLineCollection)
                    {
                        vv.ModifyTime = DateTime.Now;
                    }
                    // The lines are copied into a new list so the header does not hold the
                    // observable collection itself.
                    headerEdit.Lines = viewLineCollection.ToList();
                    result = PosClient.PosService.Inventory_EditPurchaseReturn(out message, headerEdit);
                }
                else if (action == ActionEnum.Add)
                {
                    if (viewLineCollection.Count == 0)
                    {
                        MessageInfoShow("请添加明细！", true);
                        return;
                    }
                    // Add mode builds a fresh header in which both the operator branch and the
                    // ticket branch are the current branch.
                    var billHeader = new InventoryTicketHeader
                    {
                        TicketTypeId = 1,
                        TransactionCode = "O",
                        TransactionDate = DateTime.Now,
                        Operator = employeeID,
                        OperatorBranchId = centerBranchID,
                        VendorId = Convert.ToInt32(cbVendor.SelectedValue),
                        VendorName = cbVendor.SelectedItem == null ? "" : (cbVendor.SelectedItem as Vendor).Name,
                        WarehouseId = Convert.ToInt32(cbWH.SelectedValue),
                        WarehouseName = cbWH.SelectedItem == null ? "" : (cbWH.SelectedItem as Warehouse).Name,
                        BranchId = centerBranchID,
                        CreateUserName = PosClient.LoginedEmployee.Name,
                        CreateUser = employeeID,
                        CreateTime = DateTime.Now
                    };
                    billHeader.Lines = viewLineCollection.ToList();
                    result = PosClient.PosService.Inventory_AddPurchaseReturn(out message, billHeader);
                }
                if (result)
                {
                    BackView();
                }
                else
                {
                    MessageInfoShow(message, true);
                }
            }
            catch (Exception ex)
            {
                MessageInfoShow("保存采购退货失败：" + ex.Message, true);
            }
        }

        /// <summary>
        /// 重置已输入的数量
        /// </summary>
        private void ReLoadSetMenuNumber()
        {
            // Empties the keypad buffer so the next key starts a new number.
            loadedNumber = string.Empty;
        }

        /// <summary>
        /// Keypad text typed for the selected line, for example "2.5"; cleared on selection change
        /// and after invalid or fully deleted input.
        /// </summary>
        string loadedNumber = string.Empty;

        /// <summary>
        /// Counts how often the picker mode was toggled; BackView and the checkbox handler use it
        /// to decide on extra navigation steps.
        /// </summary>
        int checkedCount = 0;
        /// <summary>
        /// 输入物料数量
        /// </summary>
        /// <param name="operate">按钮</param>
        private void SetMenuNumber(object operate)
        {
            // Builds the quantity from keypad text. Typing "2", ".", "5" gives the buffer "2",
            // "2.", "2.5", and the quantity follows as 2, 2, 2.5. Backspace removes the last
            // character; once the buffer is empty, the quantity becomes 1 and the buffer is
            // cleared.
            InventoryTicketLine line = currentLine;
            string strValue = operate as string;
            float currentNumber = (float)line.Quantity;
            bool isAllDeleted = false;
            switch (strValue)
            {
                case "←":
                    if (string.IsNullOrWhiteSpace(loadedNumber))
                        return;
                    loadedNumber = loadedNumber.Remove(loadedNumber.Length - 1);

                    if (string.IsNullOrWhiteSpace(loadedNumber))
                    {
                        loadedNumber = "1";
                        isAllDeleted = true;
                    }
                    break;
                case ".":
                    // A second decimal point is ignored, so the buffer holds at most one.
                    if (loadedNumber.Contains(strValue))
                        break;
                    loadedNumber += strValue;
                    break;
                default:
                    loadedNumber += strValue;
                    break;
            }
            float inputNumber = 0;
            // Text that does not parse as a float keeps the current quantity and clears the
            // buffer.
            if (!float.TryParse(loadedNumber, out inputNumber))
            {
                inputNumber = currentNumber;
                ReLoadSetMenuNumber();
            }

            if (isAllDeleted)
                ReLoadSetMenuNumber();

            // A zero from the keypad on an unsaved line keeps the line, so that "0.5" can be typed.
            if (inputNumber.Equals(0) && line.Id <= 0)
                return;
            // Applies the parsed value to the selected line.
            SetMaterialNumber(line, inputNumber);
        }

        private void SetMaterialNumber(InventoryTicketLine setLine, float setNumber)
        {
            // A zero quantity on an unsaved line (Id of 0 or less) removes it after moving the
            // selection up one place. Saved lines keep a zero quantity instead.
            if (setNumber.Equals(0) && setLine.Id <= 0)
            {
                LineScroll(true);
                viewLineCollection.Remove(setLine);
                return;
            }
            setLine.Quantity = (decimal)setNumber;
            // Amount follows Quantity times Price, for example 2.5 at 4 gives 10.
            setLine.Amount = setLine.Quantity * setLine.Price;
        }
        /// <summary>
        /// 清除
        /// </summary>
        private void SetMenuClear(object operate)
        {

        }

        /// <summary>
        /// 明细扩展操作
        /// </summary>
        /// <param name="operate"></param>
        private void SetMenuMore(object operate)
        {
            // Reached from the keypad's "more" command and from the line context menu. Only "删除"
            // has an effect; "紧急" is accepted silently, and any other command shows a non-warning
            // hint.
            InventoryTicketLine line = currentLine;
            if (line == null)
                return;
            string strValue = operate as string;
            switch (strValue)
            {
                case "紧急":
                    break;
                case "删除":
                    DeleteLine();
                    break;
                default:
                    MessageInfoShow(string.Format("操作：{0}不可用！", strValue), false);
                    break;
            }
        }

        /// <summary>
        /// 删除当前明细
        /// </summary>
        /// <returns></returns>
        private void DeleteLine()
        {
            // Moves the selection up, wrapping to the last line, before removing, so another line
            // stays selected. Saved and unsaved lines alike are removed from the collection that
            // SaveForm sends.
            InventoryTicketLine currentline = currentLine;
            if (currentline == null)
                return;

            try
            {
                LineScroll(true);
                viewLineCollection.Remove(currentline);
            }
            catch (Exception exp)
            {
                bool isWarring = true;
                MessageInfoShow(exp.Message, isWarring);
            }
        }
        #endregion

        #region 基础控件
        /// <summary>
        /// 返回
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            BackView();
        }

        /// <summary>
        /// 物料列表/图片菜单切换
        /// </summary>
        private void CkBoxDefaultList_OnClick(object sender, RoutedEventArgs e)
        {
            // Saves the chosen mode to AppConfig and rebuilds the picker. From the second toggle
            // onward, each toggle removes one back entry from this page's navigation service
            // before the count grows.
            bool isChecked = CkBoxDefaultList.IsChecked ?? false;
            AppConfig.IsDishListShow = isChecked;
            InitMaterialList(isChecked);
            if (checkedCount > 0)
                NavigationService.GetNavigationService(this).RemoveBackEntry();
            checkedCount++;
        }
        /// <summary>
        /// 明细列表向上滚动
        /// </summary>
        private void ButtonBaseTop_OnClick(object sender, RoutedEventArgs e)
        {
            LineScroll(true);
        }
        /// <summary>
        /// 明细列表向下滚动
        /// </summary>
        private void ButtonBaseBottom_OnClick(object sender, RoutedEventArgs e)
        {
            LineScroll(false);
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void ButtonConfirm_OnClick(object sender, RoutedEventArgs e)
        {
            SaveForm();
        }
        /// <summary>
        /// 明细菜单事件
        /// </summary>
        private void BillDishMenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            // The menu item's Header text is used as the command, so it has to match the strings
            // tested in SetMenuMore.
            MenuItem menu = sender as MenuItem;
            if (menu != null)
            {
                string strValue = menu.Header.ToString();

                SetMenuMore(strValue);
            }
        }
        #endregion
    }

}
