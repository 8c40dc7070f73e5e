/*
 * Builds the list of lines for one inventory ticket and sends it to PosClient.PosService to be
 * added or edited. The constructor chooses how the list starts: empty, loaded from an existing
 * header, or copied from purchase requisition lines. A hosted material page raises events into
 * ModifyMaterial, which adds to or reduces the lines. Keypad events type a quantity for the
 * selected line through the loadedNumber buffer. Lines that have not been saved get negative Ids,
 * and that sign decides whether setting a line to zero removes it. SaveForm checks the warehouse
 * and the lines, sends the ticket and goes back on success.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;


using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Quavenor.Common;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Dialog;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// PageRequestionInDetail.xaml 的交互逻辑
    /// </summary>
    public partial class PageRequestionInDetail : Page
    {
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;
        /// <summary>
        /// Raises ChangeMainFrameEvent only when it has subscribers. BackView uses it as the
        /// fallback when going back throws.
        /// </summary>
        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            if (ChangeMainFrameEvent != null)
            {
                ChangeMainFrameEvent(mainPage, obj);
            }
        }

        /// <summary>
        /// Set from the list box selection. The keypad and menu operations act on it.
        /// </summary>
        private InventoryTicketLine currentLine;
        private IList<InventoryTicketLine> currentLineList;

        /// <summary>
        /// Bound to ListBoxLine and holds every line that SaveForm sends. Each edit is made here.
        /// </summary>
        private ObservableCollection<InventoryTicketLine> viewLineCollection = new ObservableCollection<InventoryTicketLine>();
        private IList<InventoryTicketLine> addLineList = new List<InventoryTicketLine>();

        private string message = string.Empty;

        /// <summary>
        /// Chooses the service call in SaveForm. Any value other than Add or Edit means SaveForm
        /// sends nothing and shows the failure message.
        /// </summary>
        private ActionEnum action;

        //必须是内存中存在的编辑的form
        private InventoryTicketHeader headerEdit = new InventoryTicketHeader();

        //首次进入时的加载
        private bool isFirstLoad = true;

        /// <summary>
        /// Keypad buffer holding the digits typed for the selected line. It is cleared on every
        /// selection change, so each line starts with an empty entry.
        /// </summary>
        private string loadedNumber;

        #region 标题动画

        private UC.ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Shows the text in HintCenter and plays the "Story4Hint" storyboard if the page resources
        /// contain it. Otherwise the text changes without animation.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            Storyboard story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }
        /// <summary>
        /// Green background for information and red for warnings, set before the message is shown.
        /// </summary>
        private void MessageInfoShow(string message, bool isWarring = false)
        {
            Color c = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                c = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new SolidColorBrush(c);

            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }
        #endregion

        public PageRequestionInDetail()
        {
            InitializeComponent();
            action = ActionEnum.Add;
            Loaded += PageRequestionInDetail_Loaded;
        }

        public PageRequestionInDetail(InventoryTicketHeader header, ActionEnum enumAction = ActionEnum.Edit)
        {
            InitializeComponent();
            action = enumAction;
            Loaded += PageRequestionInDetail_Loaded;

            SetCurrentForm(header);
        }
        public PageRequestionInDetail(int id, ActionEnum enumAction = ActionEnum.Add)
        {
            InitializeComponent();
            action = enumAction;
            Loaded += PageRequestionInDetail_Loaded;

            // Lines are copied from the purchase requisition lines with Price and Amount set to 0.
            // If the service returns null, the list stays empty.
            List<PurchaseRequisitionLine> list = PosClient.PosService.Inventory_GetPurchaseRequisitionLineByHeaderId(out message, id);
            if (list == null)
            {
                return;
            }
            this.viewLineCollection.Clear();
            foreach (var line in list)
            {
                // Ids count down from -1, for example -1, -2, -3 for three lines. This marks each
                // line as unsaved.
                InventoryTicketLine viewLine = new InventoryTicketLine
                {
                    Id = (viewLineCollection.Count + 1) * -1,
                    MaterialId = line.MaterialId,
                    MaterialNo = line.MaterialNo,
                    MaterialName = line.MaterialName,
                    Unit = line.Unit,
                    Quantity = line.Quantity,
                    Price = 0,
                    Amount = 0,
                    CreateTime = DateTime.Now,
                    ModifyTime = DateTime.Now
                };
                currentLineList = new List<InventoryTicketLine>
                {
                    viewLine
                };
                this.viewLineCollection.Add(viewLine);
            }
        }

        void PageRequestionInDetail_Loaded(object sender, RoutedEventArgs e)
        {
            #region 绑定明细列表数据
            // The setup order matters. The list must be bound before lines are added, and the
            // warehouse list must be filled before an edit selects a warehouse.
            if (isFirstLoad)
            {
                //初始化明细新增或编辑界面
                this.ViewBillProvider();

                LoadMaterialList();

                BindWH();
                if (action == ActionEnum.Edit)
                {
                    // BindWH has already selected index 0, so an edit then moves the selection to
                    // the warehouse stored on the header.
                    cbWH.SelectedValue = headerEdit.WarehouseId;
                }

                isFirstLoad = false;
            }
            #endregion

            this.Focus();
        }
        private void PageRequestionInDetail_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Return saves the form and Escape goes back. Both are marked handled so the key does
            // not reach other controls.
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


        #region 明细列表以及栏位点击事件

        private void ViewBillProvider()
        {
            this.ListBoxLine.ItemsSource = this.viewLineCollection;
            this.ListBoxLine.SelectionChanged += ListBoxBillDish_SelectionChanged;
        }

        void ListBoxBillDish_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            currentLine = this.ListBoxLine.SelectedItem as InventoryTicketLine;

            // Selecting a line, including by code in ModifyMaterial, clears the keypad buffer.
            if (currentLine != null)
            {
                ReLoadSetMenuNumber();
            }
        }
        #endregion

        #region 导航事件

        private void BackView()
        {
            try
            {
                NavigationService.GetNavigationService(this).GoBack();
                // If the material view has been switched at least once, the page goes back one
                // more step.
                if (checkedCount > 0)
                {
                    NavigationService.GetNavigationService(this).GoBack();
                }
            }
            catch (Exception)
            {
                // Reached when going back throws, for example when there is no back entry. The
                // main frame is then asked to show the inventory page.
                ChangeMainConcent(EnumMainPage.Inventory, null);
            }
        }
        #endregion

        #region 加载具体数据
        private void BindWH()
        {
            try
            {
                int branchId = PosClient.CurrentBranch.Id;
                List<Warehouse> wh = PosClient.PosService.Inventory_GetWarehouseByBranchId(out message, branchId);
                // A null result means the service call failed, so its message is shown and the
                // combo box stays unbound.
                if (wh == null)
                {
                    MessageInfoShow(message, true);
                    return;
                }
                // An empty list still gets bound, with a warning, so SaveForm later stops at the
                // warehouse check.
                if (wh.Count == 0)
                {
                    MessageInfoShow("请先在云端添加仓库信息！", true);
                }
                cbWH.ItemsSource = wh;
                cbWH.DisplayMemberPath = "Name";
                cbWH.SelectedValuePath = "Id";
                if (wh != null && wh.Count > 0)
                {
                    cbWH.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                string strMsg = "加载仓库失败！";
                LogHelper.Error(strMsg + ex.ToString());
                MessageInfoShow(strMsg, true);
            }
        }
        public void SetCurrentForm(InventoryTicketHeader header)
        {
            this.ViewBillProvider();

            // Used by the header constructor. It stores the header and replaces the list with that
            // header's lines from the service.
            this.LoadCurrentForm(header, true);
        }
        private void LoadCurrentForm(InventoryTicketHeader header, bool isFirst = true, int selectBillId = 0)
        {
            // When isFirst is false the stored header is kept, and only the lines are loaded
            // again.
            if (isFirst)
            {
                //单据基本信息
                headerEdit = null;
                headerEdit = header;
            }

            LoadLineList();
        }

        private void LoadLineList()
        {
            // With no header, or when the service returns null, the current lines are left as they
            // are.
            if (headerEdit == null)
            {

                return;
            }

            InventoryTicketHeader line = PosClient.PosService.Inventory_GetDistributionIn(out message, headerEdit.Id);
            if (line == null)
            {
                return;
            }
            this.viewLineCollection.Clear();
            // Lines from the service keep their own Ids. Those are usually positive, so setting
            // one to zero keeps the line instead of removing it.
            currentLineList = line.Lines;
            foreach (var viewModel in currentLineList)
            {
                viewLineCollection.Add(viewModel);
            }
        }

        private void LoadMaterialList()
        {
            CkBoxDefaultList.IsChecked = AppConfig.IsDishListShow;

            // The list page is used when the checkbox is checked, and the graphic page otherwise.
            // A null IsChecked counts as unchecked.
            this.InitMaterialList(CkBoxDefaultList.IsChecked ?? false);
        }
        private void InitMaterialList(bool isList)
        {
            UIElement inner = null;
            if (isList)
            {
                inner = new PageMaterialList();
                (inner as PageMaterialList).CheckedMaterialEvent += this.PageRequestionInDetail_CheckedMaterialEvent;
            }
            else
            {
                // Only the graphic page has the keypad operation event. With the list page,
                // quantities change only through material checks.
                inner = new PageMaterialGraphics();
                (inner as PageMaterialGraphics).CheckedMaterialEvent += this.PageRequestionInDetail_CheckedMaterialEvent;
                (inner as PageMaterialGraphics).OperateMaterialEvent += this.PageRequestionInDetail_OperateMaterialEvent;
            }
            this.ContentFrame.Content = inner;
            this.ContentFrame.Focus();
        }
        #endregion

        #region 功能按钮事件响应

        private void PageRequestionInDetail_OperateMaterialEvent(string enumOperate, object operate, string message = null)
        {

            // Every operation acts on the selected line, so with no selection all keys are
            // ignored.
            if (currentLine == null)
            {
                return;
            }

            // Dispatches on the key label sent by the material page. Unknown labels do nothing.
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

        private void PageRequestionInDetail_CheckedMaterialEvent(Material material, float number, string message = null, bool isUrgent = false, float price = 0, int warehouseId = 0, string warehouseName = "", decimal stockQuantity = 0)
        {
            // A null material is ignored. The urgent, warehouse id and warehouse name arguments
            // are not used here.
            if (material != null)
            {
                ModifyMaterial(material, number, message, price, stockQuantity);
            }
        }
        private void LineScroll(bool scrollUp,bool isRound = true)
        {
            // The selection wraps around when isRound is true. With 3 lines, moving up from index
            // 0 selects 2, and moving down from 2 selects 0. With isRound false it stops at the
            // ends.
            if(scrollUp){
                if (this.ListBoxLine.SelectedIndex > 0)
                {
                    this.ListBoxLine.SelectedIndex = this.ListBoxLine.SelectedIndex - 1;
                }
                else
                {
                    if (isRound)
                    {
                        int selectIndex = viewLineCollection.Count - 1;
                        this.ListBoxLine.SelectedIndex = selectIndex;
                    }
                }
            }else{
                int selectIndex = viewLineCollection.Count - 1;
                if (this.ListBoxLine.SelectedIndex < selectIndex)
                {
                    this.ListBoxLine.SelectedIndex = this.ListBoxLine.SelectedIndex + 1;
                }
                else
                {
                    if (isRound)
                    {
                        this.ListBoxLine.SelectedIndex = 0;
                    }
                }
            }
            // Keeps the newly selected line visible after the move.
            ListBoxLine.ScrollIntoView(ListBoxLine.SelectedItem);
        }
        private void ModifyMaterial(Material material, float number, string memo, float price, decimal stockQuantity)
        {
            // A negative number reduces the matching line and never adds one. Asking for -2 on a
            // line of 5 leaves 3. Asking for -2 on a line of 1 gives 0, which removes the line if
            // it is unsaved.
            if (number < 0)
            {
                #region 允许减菜
                var absNumber = Math.Abs(number);
                // When reducing, the line must match on both material id and name. When adding,
                // only the id is checked.
                var delValue = viewLineCollection.FirstOrDefault(d => d.MaterialId.Equals(material.Id) && d.MaterialName.Equals(material.Name));
                if (delValue != null)
                {
                    {
                        var newNumber = ((float)delValue.Quantity - absNumber) > 0 ? ((float)delValue.Quantity - absNumber) : 0;
                        SetMaterialNumber(delValue, newNumber);
                    }
                    return;
                }
                // If no line matches, the negative number is ignored.
                return;
                #endregion
            }
            #region 允许新增菜
            var find = false;
            var viewModel = viewLineCollection.FirstOrDefault(vl => vl.MaterialId == material.Id);

            // An existing line adds the new number to its quantity and takes the latest price,
            // memo and stock. Amount is then worked out on the new total: 3 plus 2 at price 2.5
            // gives 5 and 12.5.
            if (viewModel != null)
            {
                find = true;
                viewModel.Memo = memo;
                viewModel.Quantity += (decimal)number;
                viewModel.StockQuantity = stockQuantity;
                viewModel.Price = (decimal)price;
                viewModel.Amount = Convert.ToDecimal(viewModel.Quantity * (decimal)price);
                viewModel.ModifyTime = DateTime.Now;
                viewModel.ModifyUser = PosClient.LoginedEmployee.Id;
            }

            if (!find)
            {

                // The new Id is minus one more than the current line count, so with 2 lines the
                // new line gets -3.
                var newId = viewLineCollection.Count + 1;
                InventoryTicketLine line = new InventoryTicketLine
                {
                    Id = newId*-1,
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
                    Amount = Convert.ToDecimal(number * price),
                };

                viewModel = line;
                this.viewLineCollection.Add(viewModel);
            }
            #endregion
            // Selecting the line also clears the keypad buffer through the selection handler.
            this.ListBoxLine.SelectedItem = viewModel;
            this.ListBoxLine.ScrollIntoView(viewModel);
        }
        private void SaveForm()
        {
            try
            {
                var userId = PosClient.LoginedEmployee.Id;
                var branchId = PosClient.CurrentBranch.Id;

                var result = false;
                // Add and edit run the same checks for a selected warehouse and at least one line
                // before anything is sent.
                if (action == ActionEnum.Edit)
                {
                    if (cbWH.SelectedIndex < 0)
                    {
                        MessageInfoShow("请选择仓库！", true);
                        return;
                    }
                    if (viewLineCollection.Count == 0)
                    {
                        MessageInfoShow("请添加明细！", true);
                        return;
                    }
                    // SelectedValue is the warehouse Id because BindWH set SelectedValuePath to
                    // "Id".
                    headerEdit.WarehouseId = Convert.ToInt32(cbWH.SelectedValue);
                    headerEdit.WarehouseName = (cbWH.SelectedItem == null ? "" : (cbWH.SelectedItem as Warehouse).Name);
                    //基本信息
                    headerEdit.Operator = userId;
                    headerEdit.TransactionDate = DateTime.Now;
                    headerEdit.ModifyTime = DateTime.Now;
                    headerEdit.ModifyUser = userId;

                    //明细基本信息                        
                    foreach (var line in viewLineCollection)
                    {
                        line.ModifyTime = DateTime.Now;
                    }

                    // The lines are copied into a new list, so later edits to the view do not
                    // change the header that was sent.
                    headerEdit.Lines = viewLineCollection.ToList();
                    result = PosClient.PosService.Inventory_EditDistributionIn(out message, headerEdit);
                }
                else if (action == ActionEnum.Add)
                {
                    if (cbWH.SelectedIndex < 0)
                    {
                        MessageInfoShow("请选择仓库！", true);
                        return;
                    }
                    if (viewLineCollection.Count == 0)
                    {
                        MessageInfoShow("请添加明细！", true);
                        return;
                    }
                    InventoryTicketHeader header = new InventoryTicketHeader
                    {
                        Operator = userId,
                        BranchId = branchId,
                        TransactionDate = DateTime.Now,
                        CreateUser = userId,
                        CreateTime = DateTime.Now,
                        WarehouseId = Convert.ToInt32(cbWH.SelectedValue),
                        WarehouseName = (cbWH.SelectedItem == null ? "" : (cbWH.SelectedItem as Warehouse).Name),
                    };
                    header.Lines = viewLineCollection.ToList();
                    result = PosClient.PosService.Inventory_AddDistributionIn(out message, header);
                }
                // A false result shows the message set by the service. An exception is shown with
                // its text after the fixed prefix.
                if (result)
                {
                    // On success the page goes back, through the same path as Escape.
                    this.BackView();
                }
                else
                {
                    MessageInfoShow(message, true);
                }
            }
            catch (Exception ex)
            {
                MessageInfoShow("保存要货申请失败：" + ex.Message, true);
            }
        }
        #region "设置菜的份数"
        /// <summary>
        /// 重新加载SetMenu数量
        /// </summary>
        private void ReLoadSetMenuNumber()
        {
            loadedNumber = string.Empty;
        }
        private void SetMenuNumber(object operate)
        {
            var setLine = currentLine;

            var btnKey = operate as string;

            //当前数量
            float currentNumber = (float)setLine.Quantity;
            bool isReduceNumber = false;
            switch (btnKey)
            {
                // Backspace with an empty buffer does nothing. If removing the last character
                // empties the buffer, the quantity becomes 1 and the buffer is then cleared.
                case "←":
                    if (string.IsNullOrWhiteSpace(loadedNumber))
                    {
                        return;
                    }
                    else
                    {
                        loadedNumber = loadedNumber.Remove(loadedNumber.Length - 1);
                        //退格后检测是否还有“份数”
                        if (string.IsNullOrWhiteSpace(loadedNumber))
                        {
                            loadedNumber = "1";
                            isReduceNumber = true;
                        }
                    }
                    break;
                case ".":
                    // Only one decimal point is kept, so typing ".", "." then "5" gives ".5".
                    if (!loadedNumber.Contains(btnKey))
                    {
                        loadedNumber += btnKey;
                    }
                    break;
                default:
                    // Digits are appended, so typing "1" then "2" sets the quantity to 12 rather
                    // than adding.
                    loadedNumber += btnKey;
                    break;
            }

            float number = 0;
            // Text that does not parse keeps the line's current quantity and clears the buffer.
            if (!float.TryParse(loadedNumber, out number))
            {
                number = currentNumber;
                ReLoadSetMenuNumber();
            }

            if (isReduceNumber)
            {
                //退格后检测是否还有“份数”
                ReLoadSetMenuNumber();
            }
            // A zero from the keypad on an unsaved line keeps the line, so that "0.5" can be typed.
            if (number.Equals(0) && setLine.Id <= 0)
            {
                return;
            }
            // A parsed number replaces the quantity; it does not add to it.
            SetMaterialNumber(setLine, number);
        }

        private void SetMaterialNumber(InventoryTicketLine setLine, float setNumber)
        {
            // Zero removes an unsaved line, which has an Id of 0 or less. A saved line is kept
            // with quantity 0.
            if (setNumber.Equals(0) && setLine.Id <= 0)
            {
                // The selection moves up first, so after the removal it sits on the line above or,
                // wrapping, on the last line.
                LineScroll(true);
                viewLineCollection.Remove(setLine);

            }
            else
            {
                setLine.Quantity = (decimal)setNumber;
                // Amount is worked out again from the line's existing price: 2.5 units at 4 gives
                // 10.
                setLine.Amount = setLine.Quantity * setLine.Price;
            }
        }

        #endregion

        private void SetMenuClear(object operate)
        {
        }

        private void SetMenuMore(object operate)
        {
            var setLine = currentLine;

            if (setLine == null)
            {
                return;
            }

            var btnKey = operate as string;
            switch (btnKey)
            {
                // "紧急" is accepted but changes nothing. Labels not handled here show an
                // information message instead of a warning.
                case "紧急":
                    break;
                case "删除":
                    DeleteLine();
                    break;
                default:
                    MessageInfoShow(string.Format("操作：{0}不可用！", btnKey), false);
                    break;
            }
        }

        private void DeleteLine()
        {
            var setLine = currentLine;
            if (setLine == null)
            {
                return;
            }
            try
            {
                // Unlike a zero quantity, this removes the line whatever its Id, so saved lines
                // can be deleted too.
                LineScroll(true);
                viewLineCollection.Remove(setLine);
            }
            catch (Exception ex)
            {
                var isError = true;
                MessageInfoShow(ex.Message, isError);
            }
        }
        #endregion
        #region 按钮事件

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            this.BackView();
        }
        private int checkedCount = 0;
        private void CkBoxDefaultList_OnClick(object sender, RoutedEventArgs e)
        {

            var isDishListShow = CkBoxDefaultList.IsChecked ?? false;
            AppConfig.IsDishListShow = isDishListShow;
            this.InitMaterialList(isDishListShow);

            // From the second switch on, the newest back entry is removed from the page's
            // navigation journal. checkedCount also tells BackView to go back twice.
            if (checkedCount > 0)
            {
               NavigationService.GetNavigationService(this).RemoveBackEntry();
            }
            checkedCount++;
        }

        private void ButtonBaseTop_OnClick(object sender, RoutedEventArgs e)
        {
            LineScroll(true);
        }

        private void ButtonBaseBottom_OnClick(object sender, RoutedEventArgs e)
        {
            LineScroll(false);
        }

        private void ButtonConfirm_OnClick(object sender, RoutedEventArgs e)
        {
            this.SaveForm();
        }

        /// <summary>
        /// Context menu items reuse the operation path for "更多", passing their header text as the
        /// key.
        /// </summary>
        private void BillDishMenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem != null)
            {
                var btnKey = menuItem.Header.ToString();
                SetMenuMore(btnKey);
            }
        }
        #endregion
        #region 导入功能
        private void ImportData()
        {
            DialogSelectRequestionIn selectView = new DialogSelectRequestionIn();
            selectView.Owner = Application.Current.MainWindow;
            var result = selectView.ShowDialog();

            // Nothing changes unless the selection dialog returns true.
            if (result ?? false)
            {
                string message = "已有申请单数据，如果选择导入，则会清除之前填写的内容，是否导入？";
                // If the page already has lines, they are replaced only after the user confirms.
                if (viewLineCollection.Count > 0)
                {
                    DialogConfirm dialog = new DialogConfirm(message);
                    dialog.Owner = Application.Current.MainWindow;
                    dialog.ShowDialog();
                    if (!(dialog.DialogResult ?? false))
                    {
                        return;
                    }
                }
                try
                {
                    var bookedOrder = selectView.currentLines;
                    // An empty or null selection leaves the current lines as they are, even after
                    // confirming.
                    if (bookedOrder != null && bookedOrder.Any())
                    {
                        viewLineCollection.Clear();

                        foreach (var item in bookedOrder)
                        {
                            // Imported lines are given new Ids of -1, -2 and so on, so they count
                            // as unsaved and can be removed by setting them to zero.
                            item.Id = (viewLineCollection.Count + 1) * -1;
                            viewLineCollection.Add(item);
                        }
                    }
                }
                catch (Exception)
                {
                    MessageInfoShow("导入单据失败。", true);
                }

            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ImportData();
        }

        #endregion

    }
}
