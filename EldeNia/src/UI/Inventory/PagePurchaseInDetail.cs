/*
 * Builds and edits a purchase-in inventory ticket: the page collects ticket lines and a vendor and
 * warehouse, then sends them to the POS service. The constructors set the action and start the
 * lines in one of three ways: empty, from the service for an existing header, or copied from a
 * purchase order. The first Loaded event binds the material picker and the vendor and warehouse
 * lists. Picker events, keypad keys, the context menu and the import dialog all change one
 * observable collection that the list box shows. SaveForm turns that collection into the header's
 * Lines. Lines not yet saved carry negative Ids (-1, -2, …), and the quantity code uses this to
 * tell them from saved lines.
 */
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
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using ActionEnum = Quavenor.Contracts.QuavenorEnums.ActionEnum;

namespace EldeNia.UIL.UI.Inventory {

    /// <summary>
    /// PagePurchaseInDetail
    /// </summary>
    public partial class PagePurchaseInDetail : Page {

        /// <summary>
        /// Signature of the event the page raises when it cannot step back through navigation and
        /// asks its host to show another main page.
        /// </summary>
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);

        public event ChangeMainFrameDelegate ChangeMainFrameEvent;

        /// <summary>
        /// Line selected in the list box; keypad and menu operations act on it and do nothing while
        /// it is null.
        /// </summary>
        private InventoryTicketLine currentLine;
        private IList<InventoryTicketLine> currentLineList;
        private ActionEnum action;
        private ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// Keypad digits typed so far for the selected line's quantity; it is emptied whenever the
        /// selection changes.
        /// </summary>
        private string loadedNumber;
        /// <summary>
        /// Number of times the list/graphics toggle has been clicked; BackView steps back one extra
        /// journal entry once this is above zero.
        /// </summary>
        private int checkedCount;

        /// <summary>
        /// Single source of the shown lines; saving, validation, import and keypad edits all read
        /// or change this collection.
        /// </summary>
        private ObservableCollection<InventoryTicketLine> viewLineCollection = new ObservableCollection<InventoryTicketLine>();
        private IList<InventoryTicketLine> addLineList = new List<InventoryTicketLine>();
        private string message = string.Empty;
        private InventoryTicketHeader headerEdit = new InventoryTicketHeader();
        /// <summary>
        /// Loaded can fire again when the page re-enters the visual tree, so this flag keeps
        /// binding and event hookup to the first load.
        /// </summary>
        private bool isFirstLoad = true;

        public PagePurchaseInDetail() {
            InitializeComponent();
            // Without a header the page starts empty in Add mode.
            action = ActionEnum.Add;
            this.Loaded += PagePurchaseInDetail_Loaded;
        }

        public PagePurchaseInDetail(InventoryTicketHeader header, ActionEnum enumAction = ActionEnum.Edit) {
            InitializeComponent();
            action = enumAction;
            this.Loaded += PagePurchaseInDetail_Loaded;
            // Loads the header's lines at once; vendors and warehouses are bound later in the
            // Loaded handler.
            SetCurrentForm(header);
        }

        public PagePurchaseInDetail(int id, int vendorId, ActionEnum enumAction = ActionEnum.Add) {
            InitializeComponent();
            action = enumAction;
            this.Loaded += PagePurchaseInDetail_Loaded;
            // The id is a purchase-order header id; if the service returns null the page stays
            // empty and shows no message.
            List<PurchaseOrderLine> orderLines = PosClient.PosService.Inventory_GetPurchaseOrderLineByHeaderId(out message, id);
            if (orderLines == null) {
                return;
            }
            // The material catalogue is fetched once so that each order line can take its stock
            // unit from it.
            List<Material> materials = PosClient.PosService.Inventory_GetAllMaterial(out message, 0, true);
            cbVendor.SelectedValue = vendorId;
            viewLineCollection.Clear();
            try {
                foreach (PurchaseOrderLine requisitionLine in orderLines) {
                    InventoryTicketLine line = new InventoryTicketLine();
                    // Temporary negative Id from the running count: the first line gets -1 and the
                    // third gets -3.
                    line.Id = (viewLineCollection.Count + 1) * -1;
                    line.MaterialId = requisitionLine.MaterialId;
                    line.MaterialNo = requisitionLine.MaterialNo;
                    line.MaterialName = requisitionLine.MaterialName;
                    line.Unit = requisitionLine.Unit;
                    line.Quantity = requisitionLine.Quantity;
                    Material material = materials.FirstOrDefault(m => m.Id == requisitionLine.MaterialId);
                    // Falls back to the order's purchase unit when the material is missing from
                    // the catalogue.
                    line.StockUnit = material != null ? material.StockUnit : requisitionLine.Unit;
                    line.Price = requisitionLine.PurchasePrice;
                    // Example: quantity 4 at purchase price 2.5 gives amount 10.
                    line.Amount = requisitionLine.Quantity * requisitionLine.PurchasePrice;
                    line.CreateTime = DateTime.Now;
                    line.ModifyTime = DateTime.Now;
                    currentLineList = new List<InventoryTicketLine>();
                    currentLineList.Add(line);
                    viewLineCollection.Add(line);
                }
            } catch (Exception) {
                // Any lines added before the failure stay in the collection.
                MessageInfoShow("导入采购单的数据有误！", true);
            }
        }

        private void ChangeMainConcent(EnumMainPage mainPage, object obj) {
            // Copying the handler to a local before the null check means a subscriber removed in
            // between cannot cause a null call.
            ChangeMainFrameDelegate handler = ChangeMainFrameEvent;
            if (handler != null) {
                handler(mainPage, obj);
            }
        }

        /// <summary>
        /// Puts the text in the hint control and plays the Story4Hint storyboard when that resource
        /// is found; with no storyboard only the title changes.
        /// </summary>
        private void OnMessageTrigger(string message) {
            HintCenter.Title = message;
            Storyboard storyboard = this.FindResource("Story4Hint") as Storyboard;
            if (storyboard != null) {
                storyboard.Begin(this);
            }
        }

        /// <summary>
        /// One fixed brush colour marks normal messages and another marks warnings; the text itself
        /// goes through OnMessageTrigger.
        /// </summary>
        private void MessageInfoShow(string message, bool isWarring = false) {
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring) {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }

        public void SetCurrentForm(InventoryTicketHeader header) {
            // Attaches the collection and the selection handler before the lines are loaded, so
            // the list box shows the loaded lines.
            ViewBillProvider();
            LoadCurrentForm(header, true, 0);
        }

        private void PagePurchaseInDetail_Loaded(object sender, RoutedEventArgs e) {
            if (isFirstLoad) {
                ViewBillProvider();
                LoadMaterialList();
                BindVendor();
                BindWH();
                // BindWH has just selected the first warehouse, so in Edit mode the header's
                // warehouse is reapplied after binding.
                if (action == ActionEnum.Edit) {
                    cbWH.SelectedValue = headerEdit.WarehouseId;
                }
                isFirstLoad = false;
            }
            // Takes keyboard focus so that the Return and Escape keys reach the page's key
            // handler.
            this.Focus();
        }

        private void BindVendor() {
            try {
                List<Vendor> vendors = PosClient.PosService.Inventory_GetVendorList(out message);
                if (vendors == null) {
                    MessageInfoShow(message, true);
                    return;
                }
                // Vendors show by Name and are read back by Id, which is what
                // Convert.ToInt32(SelectedValue) in SaveForm expects.
                cbVendor.ItemsSource = vendors;
                cbVendor.DisplayMemberPath = "Name";
                cbVendor.SelectedValuePath = "Id";
                // The first vendor is preselected, so an empty list is the only way validation can
                // fail on the vendor.
                if (vendors.Count > 0) {
                    cbVendor.SelectedIndex = 0;
                }
            } catch (Exception ex) {
                string error = "加载供应商错误。";
                LogHelper.Error(error + ex.ToString());
                MessageInfoShow(error, true);
            }
        }

        private void BindWH() {
            try {
                // Only the warehouses of the current branch are offered.
                int branchId = PosClient.CurrentBranch.Id;
                List<Warehouse> warehouses = PosClient.PosService.Inventory_GetWarehouseByBranchId(out message, branchId);
                if (warehouses == null) {
                    MessageInfoShow(message, true);
                    return;
                }
                cbWH.ItemsSource = warehouses;
                cbWH.DisplayMemberPath = "Name";
                cbWH.SelectedValuePath = "Id";
                if (warehouses.Count > 0) {
                    cbWH.SelectedIndex = 0;
                }
            } catch (Exception ex) {
                string error = "加载仓库错误。";
                LogHelper.Error(error + ex.ToString());
                MessageInfoShow(error, true);
            }
        }

        private void PagePurchaseInDetail_OnKeyDown(object sender, KeyEventArgs e) {
            switch (e.Key) {
                // Return saves the form and Escape leaves the page; Handled stops either key from
                // routing further.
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

        private void ViewBillProvider() {
            ListBoxLine.ItemsSource = viewLineCollection;
            ListBoxLine.SelectionChanged += ListBoxBillDish_SelectionChanged;
        }

        private void ListBoxBillDish_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            currentLine = ListBoxLine.SelectedItem as InventoryTicketLine;
            if (currentLine != null) {
                ReLoadSetMenuNumber();
            }
        }

        private void BackView() {
            try {
                // One step back leaves this page; after any list/graphics toggle a second step is
                // taken as well. If navigation throws, the host is asked to show the inventory
                // page.
                NavigationService.GetNavigationService(this).GoBack();
                if (checkedCount > 0) {
                    NavigationService.GetNavigationService(this).GoBack();
                }
            } catch (Exception) {
                ChangeMainConcent(EnumMainPage.Inventory, null);
            }
        }

        /// <summary>
        /// Only the first call replaces headerEdit; the other parameters do not change what is
        /// loaded.
        /// </summary>
        private void LoadCurrentForm(InventoryTicketHeader header, bool isFirst = true, int selectBillId = 0) {
            if (isFirst) {
                headerEdit = header;
            }
            LoadLineList();
        }

        private void LoadLineList() {
            if (headerEdit == null) {
                return;
            }
            // Fetches the header again by the stored Id and shows its Lines; if either header is
            // null the current lines stay as they are.
            InventoryTicketHeader header = PosClient.PosService.Inventory_GetDistributionReturn(out message, headerEdit.Id);
            if (header == null) {
                return;
            }
            viewLineCollection.Clear();
            currentLineList = header.Lines;
            foreach (InventoryTicketLine line in currentLineList) {
                viewLineCollection.Add(line);
            }
        }

        private void LoadMaterialList() {
            // The saved view preference decides between the list picker and the graphics picker.
            CkBoxDefaultList.IsChecked = AppConfig.IsDishListShow;
            InitMaterialList(CkBoxDefaultList.IsChecked == true);
        }

        private void InitMaterialList(bool isList) {
            UIElement content;
            if (isList) {
                // The list picker raises only the material-chosen event, so keypad and menu
                // operations come only from the graphics picker.
                PageMaterialList pageList = new PageMaterialList(false, false, true, false, 0);
                pageList.CheckedMaterialEvent += PageRequestionReturnDetail_CheckedMaterialEvent;
                content = pageList;
            } else {
                // Convert.ToInt32 turns a null SelectedValue into 0, which is what the picker gets
                // on first load because LoadMaterialList runs before BindWH.
                int warehouseId = Convert.ToInt32(cbWH.SelectedValue);
                PageMaterialGraphics pageGraphics = new PageMaterialGraphics(true, false, false, true, false, warehouseId);
                pageGraphics.CheckedMaterialEvent += PageRequestionReturnDetail_CheckedMaterialEvent;
                pageGraphics.OperateMaterialEvent += PageRequestionReturnDetail_OperateMaterialEvent;
                content = pageGraphics;
            }
            ContentFrame.Content = content;
            ContentFrame.Focus();
        }

        private void PageRequestionReturnDetail_OperateMaterialEvent(string enumOperate, object operate, string message = null) {
            // Keypad and menu operations need a selected line; without one they are ignored.
            if (currentLine == null) {
                return;
            }
            switch (enumOperate) {
                case "份数":
                    SetMenuNumber(operate);
                    break;
                case "更多":
                    SetMenuMore(operate);
                    break;
                case "清除":
                    SetMenuClear(operate);
                    break;
            }
        }

        /// <summary>
        /// The picker reports a chosen material with a signed quantity; a null material is dropped.
        /// </summary>
        private void PageRequestionReturnDetail_CheckedMaterialEvent(Material material, float number, string message = null, bool isUrgent = false, float price = 0f, int warehouseId = 0, string warehouseName = "", decimal stockQuantity = 0m) {
            if (material != null) {
                ModifyMaterial(material, number, message, price, warehouseId, warehouseName, stockQuantity);
            }
        }

        /// <summary>
        /// Moves the selection one step, wrapping from the first to the last line and back when
        /// isRound is true. Example: with 3 lines and index 0, scrolling up selects index 2.
        /// </summary>
        private void LineScroll(bool scrollUp, bool isRound = true) {
            if (scrollUp) {
                if (ListBoxLine.SelectedIndex > 0) {
                    ListBoxLine.SelectedIndex -= 1;
                } else if (isRound) {
                    ListBoxLine.SelectedIndex = viewLineCollection.Count - 1;
                }
            } else {
                int lastIndex = viewLineCollection.Count - 1;
                if (ListBoxLine.SelectedIndex < lastIndex) {
                    ListBoxLine.SelectedIndex += 1;
                } else if (isRound) {
                    ListBoxLine.SelectedIndex = 0;
                }
            }
            ListBoxLine.ScrollIntoView(ListBoxLine.SelectedItem);
        }

        private void ModifyMaterial(Material material, float number, string memo, float price, int warehouseId, string warehouseName, decimal stockQuantity) {
            // A negative quantity lowers the line with the same material Id and Name, and the
            // result never goes below zero. Example: quantity 3 minus 5 gives 0, and
            // SetMaterialNumber then removes the line if it is unsaved.
            if (number < 0f) {
                float decrease = Math.Abs(number);
                InventoryTicketLine existing = viewLineCollection.FirstOrDefault(d => d.MaterialId.Equals(material.Id) && d.MaterialName.Equals(material.Name));
                if (existing != null) {
                    float remain = (float)existing.Quantity - decrease;
                    SetMaterialNumber(existing, remain > 0f ? remain : 0f);
                    return;
                }
                return;
            }
            // A positive quantity adds to the line for the same material, or creates a new line.
            InventoryTicketLine line = viewLineCollection.FirstOrDefault(vl => vl.MaterialId == material.Id);
            if (line != null) {
                line.Memo = memo;
                // The added quantity is summed, but the new price replaces the old one and the
                // amount is recalculated on the total. Example: 2 at 5 plus 3 at 6 gives quantity
                // 5 and amount 30.
                line.Quantity += (decimal)number;
                line.StockQuantity = stockQuantity;
                line.Price = (decimal)price;
                line.WarehouseId = warehouseId;
                line.WarehouseName = warehouseName;
                line.Amount = Convert.ToDecimal(line.Quantity * (decimal)price);
                line.ModifyTime = DateTime.Now;
                line.ModifyUser = PosClient.LoginedEmployee.Id;
                line.Unit = material.PurchaseUnit;
                line.StockUnit = material.StockUnit;
            } else {
                // A new line gets a negative Id one below the current count, like the lines built
                // in the constructor.
                int newId = (viewLineCollection.Count + 1) * -1;
                line = new InventoryTicketLine {
                    Id = newId,
                    MaterialId = material.Id,
                    MaterialNo = material.No,
                    MaterialName = material.Name,
                    Unit = material.PurchaseUnit,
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
                    Amount = Convert.ToDecimal(number * price),
                    StockUnit = material.StockUnit
                };
                viewLineCollection.Add(line);
            }
            // Selecting the changed line makes it the target of later keypad input and also clears
            // the typed digits.
            ListBoxLine.SelectedItem = line;
            ListBoxLine.ScrollIntoView(line);
        }

        /// <summary>
        /// Checks vendor, warehouse and line count in that order and shows a warning for the first
        /// one that fails.
        /// </summary>
        private bool ValidateForm() {
            if (cbVendor.SelectedIndex < 0) {
                MessageInfoShow("请选择供应商！", true);
                return false;
            }
            if (cbWH.SelectedIndex < 0) {
                MessageInfoShow("请选择仓库！", true);
                return false;
            }
            if (viewLineCollection.Count == 0) {
                MessageInfoShow("请添加明细！", true);
                return false;
            }
            return true;
        }

        private void SaveForm() {
            try {
                int employeeId = PosClient.LoginedEmployee.Id;
                int branchId = PosClient.CurrentBranch.Id;
                bool saved = false;
                // Edit updates the loaded header in place, while Add builds a new header with
                // creator and branch fields; both send a snapshot of the shown lines.
                if (action == ActionEnum.Edit) {
                    if (!ValidateForm()) {
                        return;
                    }
                    headerEdit.WarehouseId = Convert.ToInt32(cbWH.SelectedValue);
                    headerEdit.WarehouseName = cbWH.SelectedItem == null ? "" : (cbWH.SelectedItem as Warehouse).Name;
                    headerEdit.Operator = employeeId;
                    headerEdit.TransactionDate = DateTime.Now;
                    headerEdit.ModifyTime = DateTime.Now;
                    headerEdit.ModifyUser = employeeId;
                    headerEdit.VendorId = Convert.ToInt32(cbVendor.SelectedValue);
                    headerEdit.VendorName = cbVendor.SelectedItem == null ? "" : (cbVendor.SelectedItem as Vendor).Name;
                    // Every line gets a new modify time, whether it was changed or not.
                    foreach (InventoryTicketLine line in viewLineCollection) {
                        line.ModifyTime = DateTime.Now;
                    }
                    headerEdit.Lines = viewLineCollection.ToList();
                    saved = PosClient.PosService.Inventory_EditPurchaseIn(out message, headerEdit);
                } else if (action == ActionEnum.Add) {
                    if (!ValidateForm()) {
                        return;
                    }
                    InventoryTicketHeader header = new InventoryTicketHeader {
                        Operator = employeeId,
                        BranchId = branchId,
                        TransactionDate = DateTime.Now,
                        CreateUser = employeeId,
                        CreateTime = DateTime.Now,
                        WarehouseId = Convert.ToInt32(cbWH.SelectedValue),
                        WarehouseName = cbWH.SelectedItem == null ? "" : (cbWH.SelectedItem as Warehouse).Name,
                        VendorId = Convert.ToInt32(cbVendor.SelectedValue),
                        VendorName = cbVendor.SelectedItem == null ? "" : (cbVendor.SelectedItem as Vendor).Name
                    };
                    header.Lines = viewLineCollection.ToList();
                    saved = PosClient.PosService.Inventory_AddPurchaseIn(out message, header);
                }
                // On success the page navigates back; on failure the message from the service call
                // is shown.
                if (saved) {
                    BackView();
                } else {
                    MessageInfoShow(message, true);
                }
            } catch (Exception ex) {
                MessageInfoShow("保存采购入库失败：" + ex.Message, true);
            }
        }

        private void ReLoadSetMenuNumber() {
            // Called on every selection change, so keypad digits always start fresh for the newly
            // selected line.
            loadedNumber = string.Empty;
        }

        /// <summary>
        /// Builds the quantity one key at a time. Example: "1" then "2" gives 12; "←" removes the
        /// last digit, and removing the only digit sets the quantity to 1 and clears the buffer.
        /// Text that cannot be parsed keeps the old quantity and clears the buffer.
        /// </summary>
        private void SetMenuNumber(object operate) {
            InventoryTicketLine line = currentLine;
            string key = operate as string;
            float originalNumber = (float)line.Quantity;
            bool reset = false;
            switch (key) {
                case "←":
                    if (string.IsNullOrWhiteSpace(loadedNumber)) {
                        return;
                    }
                    loadedNumber = loadedNumber.Remove(loadedNumber.Length - 1);
                    if (string.IsNullOrWhiteSpace(loadedNumber)) {
                        loadedNumber = "1";
                        reset = true;
                    }
                    break;
                case ".":
                    // A second decimal point is ignored.
                    if (!loadedNumber.Contains(key)) {
                        loadedNumber += key;
                    }
                    break;
                default:
                    loadedNumber += key;
                    break;
            }
            float number;
            if (!float.TryParse(loadedNumber, out number)) {
                number = originalNumber;
                ReLoadSetMenuNumber();
            }
            if (reset) {
                ReLoadSetMenuNumber();
            }
            // A zero from the keypad on an unsaved line keeps the line, so that "0.5" can be typed.
            if (number.Equals(0f) && line.Id <= 0) {
                return;
            }
            SetMaterialNumber(line, number);
        }

        /// <summary>
        /// A zero on an unsaved line removes the line, after first moving the selection up so that
        /// another line stays selected. Any other value sets the quantity and recomputes the amount
        /// from the line's stored price.
        /// </summary>
        private void SetMaterialNumber(InventoryTicketLine setLine, float setNumber) {
            if (setNumber.Equals(0f) && setLine.Id <= 0) {
                LineScroll(true, true);
                viewLineCollection.Remove(setLine);
                return;
            }
            setLine.Quantity = (decimal)setNumber;
            setLine.Amount = setLine.Quantity * setLine.Price;
        }

        private void SetMenuClear(object operate) {
        }

        /// <summary>
        /// Keys are compared against the menu or keypad text; the urgent key does nothing, the
        /// delete key removes the selected line, and any other key shows a "not available" message.
        /// </summary>
        private void SetMenuMore(object operate) {
            if (currentLine == null) {
                return;
            }
            string key = operate as string;
            switch (key) {
                case "紧急":
                    return;
                case "删除":
                    DeleteLine();
                    return;
            }
            MessageInfoShow(string.Format("操作：{0}不可用！", key), false);
        }

        private void DeleteLine() {
            InventoryTicketLine line = currentLine;
            if (line == null) {
                return;
            }
            try {
                // Moving the selection first makes the previous line (or the last, after wrapping)
                // the current line once this one is gone.
                LineScroll(true, true);
                viewLineCollection.Remove(line);
            } catch (Exception ex) {
                MessageInfoShow(ex.Message, true);
            }
        }

        private void btnBack_Click(object sender, RoutedEventArgs e) {
            BackView();
        }

        /// <summary>
        /// Saves the view preference and replaces the picker content. On the second and later
        /// clicks one back entry is removed from this page's navigation service, and the count
        /// decides the extra step in BackView.
        /// </summary>
        private void CkBoxDefaultList_OnClick(object sender, RoutedEventArgs e) {
            bool isList = CkBoxDefaultList.IsChecked == true;
            AppConfig.IsDishListShow = isList;
            InitMaterialList(isList);
            if (checkedCount > 0) {
                NavigationService.GetNavigationService(this).RemoveBackEntry();
            }
            checkedCount++;
        }

        private void ButtonBaseTop_OnClick(object sender, RoutedEventArgs e) {
            LineScroll(true, true);
        }

        private void ButtonBaseBottom_OnClick(object sender, RoutedEventArgs e) {
            LineScroll(false, true);
        }

        private void ButtonConfirm_OnClick(object sender, RoutedEventArgs e) {
            SaveForm();
        }

        private void BillDishMenuItem_OnClick(object sender, RoutedEventArgs e) {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem != null) {
                // The menu item's header text is used as the operation key, so it must match the
                // keys in SetMenuMore.
                SetMenuMore(menuItem.Header.ToString());
            }
        }

        /// <summary>
        /// The user first picks lines in the selection dialog; when lines already exist, a
        /// confirmation must be accepted before they are replaced.
        /// </summary>
        private void ImportData() {
            DialogSelectPurchaseIn dialog = new DialogSelectPurchaseIn();
            dialog.Owner = Application.Current.MainWindow;
            if (dialog.ShowDialog() != true) {
                return;
            }
            string confirmText = "已有申请单数据，如果选择导入，则会清除之前填写的内容，是否导入？";
            if (viewLineCollection.Count > 0) {
                DialogConfirm confirm = new DialogConfirm(confirmText, false, "");
                confirm.Owner = Application.Current.MainWindow;
                confirm.ShowDialog();
                if (confirm.DialogResult != true) {
                    return;
                }
            }
            try {
                List<InventoryTicketLine> lines = dialog.currentLines;
                // An empty or null selection leaves the current lines unchanged; otherwise the
                // lines are replaced and renumbered -1, -2, … as unsaved lines.
                if (lines != null && lines.Any()) {
                    viewLineCollection.Clear();
                    foreach (InventoryTicketLine line in lines) {
                        line.Id = (viewLineCollection.Count + 1) * -1;
                        viewLineCollection.Add(line);
                    }
                }
            } catch (Exception) {
                MessageInfoShow("导入单据失败。", true);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            ImportData();
        }
    }
}
