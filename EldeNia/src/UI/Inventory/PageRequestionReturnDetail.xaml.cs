/*
 * Edits a distribution return ticket in a WPF page. The line list ListBoxLine is bound to
 * viewLineCollection, and a material picker hosted in ContentFrame adds to, reduces or retypes
 * quantities on those lines through its events. When built with a header, the page loads that
 * ticket's lines from PosClient.PosService and saves through the edit call; the parameterless
 * constructor starts empty and saves through the add call. currentLine follows the list selection
 * and is the target of every keypad and menu action, while loadedNumber buffers keypad input for
 * it. Saving or leaving navigates back, and falls back to asking the host through
 * ChangeMainFrameEvent when navigation throws.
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
using Quavenor.Contracts;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// PageRequestionReturnDetail.xaml 的交互逻辑
    /// </summary>
    public partial class PageRequestionReturnDetail : Page
    {
        #region Event&Delegate

        /// <summary>
        /// Raised to ask the host to switch the main frame; this page uses it only when back
        /// navigation throws.
        /// </summary>
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);
        private const string Story4Hint = "Story4Hint";
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;

        /// <summary>
        /// Raises ChangeMainFrameEvent only when a handler is attached, so a page with no
        /// subscriber does nothing here.
        /// </summary>
        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            if (ChangeMainFrameEvent != null)
            {
                ChangeMainFrameEvent(mainPage, obj);
            }
        }
        #endregion

        #region Hint
        private ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Puts the message in the HintCenter title and plays the Story4Hint resource; if that
        /// resource is not a Storyboard, the title still changes but nothing animates.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var storyboard = FindResource(Story4Hint) as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }

        /// <summary>
        /// Green background for normal hints and red when isWarring is true; the message then goes
        /// through messageTrigger to OnMessageTrigger.
        /// </summary>
        private void MessageInfoShow(string message, bool isWarring = false)
        {
            var color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }
        #endregion

        /// <summary>
        /// Binds the list and loads the ticket; the edit constructor calls it before the page has
        /// loaded.
        /// </summary>
        public void SetCurrentForm(InventoryTicketHeader header)
        {
            ViewBillProvider();
            LoadCurrentForm(header);
        }

        /// <summary>
        /// The selected line, set only by the list's SelectionChanged handler; keypad, more-menu
        /// and delete actions all work on it.
        /// </summary>
        private InventoryTicketLine currentLine;
        private IList<InventoryTicketLine> currentLineList;
        /// <summary>
        /// Source of the visible lines and of the Lines sent on save; unsaved lines carry an Id of
        /// 0 or below.
        /// </summary>
        private ObservableCollection<InventoryTicketLine> viewLineCollection = new ObservableCollection<InventoryTicketLine>();
        private IList<InventoryTicketLine> addLineList = new List<InventoryTicketLine>();
        /// <summary>
        /// Receives the error text from the PosService calls, which is shown when a save fails.
        /// </summary>
        private string message = string.Empty;
        /// <summary>
        /// The ticket being edited; in the parameterless path it stays a blank header that SaveForm
        /// does not use.
        /// </summary>
        private InventoryTicketHeader headerEdit = new InventoryTicketHeader();

        /// <summary>
        /// Chooses between add (Initialize) and edit (Edit) in SaveForm, and is set only by the
        /// constructors.
        /// </summary>
        private ActionEnum action;
        private bool isFirstLoad = true;

        /// <summary>
        /// New-ticket path: the line list starts empty and is saved through
        /// Inventory_AddDistributionReturn.
        /// </summary>
        public PageRequestionReturnDetail()
        {
            InitializeComponent();
            action = ActionEnum.Initialize;
            Loaded += PageRequestionReturnDetail_Loaded;
        }
        /// <summary>
        /// Edit path: the header's lines are loaded right away, before Loaded fires.
        /// </summary>
        public PageRequestionReturnDetail(InventoryTicketHeader header)
        {
            InitializeComponent();
            action = ActionEnum.Edit;
            Loaded += PageRequestionReturnDetail_Loaded;
            SetCurrentForm(header);
        }

        /// <summary>
        /// Loaded can fire again when the page is shown again, so isFirstLoad stops the picker from
        /// being rebuilt; Focus runs on every load so Enter and Escape reach the page's key
        /// handler.
        /// </summary>
        void PageRequestionReturnDetail_Loaded(object sender, RoutedEventArgs e)
        {
            if (isFirstLoad)
            {
                ViewBillProvider();
                LoadMaterialList();
                isFirstLoad = false;
            }
            Focus();
        }

        /// <summary>
        /// Enter saves and Escape leaves; both mark the key handled so it does not travel further.
        /// </summary>
        private void PageRequestionReturnDetail_OnKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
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
        /// Each call attaches the selection handler again; the handler only reassigns currentLine
        /// and clears the keypad buffer, so repeated runs of it end in the same state.
        /// </summary>
        private void ViewBillProvider()
        {
            ListBoxLine.ItemsSource = viewLineCollection;
            ListBoxLine.SelectionChanged += ListBoxBillDish_SelectionChanged;
        }

        /// <summary>
        /// A new selection resets the keypad buffer, so typed digits replace the newly selected
        /// line's quantity instead of extending what was typed for the previous line.
        /// </summary>
        void ListBoxBillDish_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            currentLine = ListBoxLine.SelectedItem as InventoryTicketLine;
            if (currentLine != null)
            {
                ReLoadSetMenuNumber();
            }
        }
        #region Page_Behavior
        /// <summary>
        /// Goes back once, and a second time once the list/graphics toggle has been clicked; any
        /// exception, including a null navigation service when the page is not hosted in one, hands
        /// control to the host with the Inventory main page.
        /// </summary>
        private void BackView()
        {
            try
            {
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
        /// With isFirst (the default), the given header replaces headerEdit before the lines are
        /// reloaded; with false, the current header's lines are simply fetched again.
        /// </summary>
        private void LoadCurrentForm(InventoryTicketHeader header, bool isFirst = true, int selectBillId = 0)
        {
            if (isFirst)
            {
                headerEdit = null;
                headerEdit = header;
            }
            LoadLineList();
        }

        /// <summary>
        /// Fetches the ticket by headerEdit.Id. A null result leaves the lines on screen untouched;
        /// otherwise the collection is cleared and refilled item by item so the bound list sees
        /// each line.
        /// </summary>
        private void LoadLineList()
        {
            if (headerEdit == null)
            {
                return;
            }
            var distribution = PosClient.PosService.Inventory_GetDistributionReturn(out message,headerEdit.Id);
            if (distribution == null)
            {
                return;
            }
            viewLineCollection.Clear();
            currentLineList = distribution.Lines;
            foreach (var line in currentLineList)
            {
                viewLineCollection.Add(line);
            }
        }
        #endregion

        #region BillDish
        /// <summary>
        /// The picker style comes from AppConfig.IsDishListShow, which the checkbox also writes
        /// back.
        /// </summary>
        private void LoadMaterialList()
        {
            CkBoxDefaultList.IsChecked = AppConfig.IsDishListShow;
            InitMaterialList(CkBoxDefaultList.IsChecked ?? false);
        }
        /// <summary>
        /// Only the graphics picker has its OperateMaterialEvent wired, so keypad numbers and
        /// more-menu commands from the picker work only in that mode; both modes report picked
        /// materials through CheckedMaterialEvent.
        /// </summary>
        private void InitMaterialList(bool isList)
        {
            UIElement uiElement = null;
            bool isAddCategory = true;
            if (isList)
            {
                uiElement = new PageMaterialList(false, false, false, isAddCategory, 0);

                (uiElement as PageMaterialList).CheckedMaterialEvent += PageRequestionReturnDetail_CheckedMaterialEvent;
            }
            else
            {
                isAddCategory = true;
                uiElement = new PageMaterialGraphics(true, false, false, false, isAddCategory, 0);
                (uiElement as PageMaterialGraphics).CheckedMaterialEvent += PageRequestionReturnDetail_CheckedMaterialEvent;
                (uiElement as PageMaterialGraphics).OperateMaterialEvent += PageRequestionReturnDetail_OperateMaterialEvent;
            }
            ContentFrame.Content = uiElement;
            ContentFrame.Focus();
        }

        /// <summary>
        /// Keypad and menu commands apply to the selected line, so they are dropped when nothing is
        /// selected; the first case forwards a quantity key and the second a more-menu choice.
        /// </summary>
        private void PageRequestionReturnDetail_OperateMaterialEvent(string enumOperate, object operate, string message = null)
        {
            if (currentLine == null)
            {
                return;
            }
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
            }
        }
        /// <summary>
        /// A null material is ignored; the remaining values go on to ModifyMaterial.
        /// </summary>
        private void PageRequestionReturnDetail_CheckedMaterialEvent(Material material, float number, string message = null, bool isUrgent = false, float price = 0, int warehouseId = 0, string warehouseName = "", decimal stockQuantity = 0)
        {
            if (material != null)
            {
                ModifyMaterial(material, number, message, price,warehouseId,warehouseName, stockQuantity);
            }
        }
        /// <summary>
        /// Moves the selection one row up or down, wrapping to the other end when isRound is true.
        /// With 3 lines, up from index 0 selects 2 and down from index 2 selects 0; with one line,
        /// up from index 0 stays on 0.
        /// </summary>
        private void LineScroll(bool scrollUp, bool isRound = true)
        {
            if (scrollUp)
            {
                if (ListBoxLine.SelectedIndex > 0)
                {
                    ListBoxLine.SelectedIndex -= 1;
                }
                else if (isRound)
                {
                    var max = viewLineCollection.Count - 1;
                    ListBoxLine.SelectedIndex = max;
                }
            }
            else
            {
                var max = viewLineCollection.Count - 1;
                if (ListBoxLine.SelectedIndex < max)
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
        /// A negative number subtracts from an existing line, and any other number adds to a line
        /// or creates one; the touched line is then selected and scrolled into view, so later
        /// keypad input targets it.
        /// </summary>
        private void ModifyMaterial(Material material, float number, string memo, float price, int warehouseId,string warehouseName,decimal stockQuantity)
        {
			if (AppConfig.IsDishListShow)
			{
				var isList = true;
				if (!isList)
				{
					return;
				}

			}
            // A reduction matches on both material Id and name and never goes below zero. A
            // quantity of 3 with number -5 becomes 0, which removes an unsaved line but keeps a
            // line with a server Id at 0. No matching line means nothing changes.
            if (number < 0)
            {
                var minus = Math.Abs(number);
                var e = viewLineCollection.FirstOrDefault(d => d.MaterialId.Equals(material.Id) && d.MaterialName.Equals(material.Name));
                if (e != null)
                {
                    var setNumber = (float)e.Quantity - minus > 0 ? (float)e.Quantity - minus : 0;
                    SetMaterialNumber(e, setNumber);
                    return;
                }
                return;
            }

            var isExist = false;
            //要暂时存储的明细
            var line = viewLineCollection.FirstOrDefault(vl => vl.MaterialId == material.Id);
            // Adding to an existing line overwrites its memo, stock, price and warehouse with the
            // latest pick and recomputes Amount from the new total: 2 plus 3 at price 1.5 gives
            // quantity 5 and amount 7.5.
            if (line != null)
            {
                isExist = true;
                line.Memo = memo;
                line.Quantity = line.Quantity + (decimal)number;
                line.StockQuantity = stockQuantity;
                line.Price = (decimal)price;
                line.WarehouseId = warehouseId;
                line.WarehouseName = warehouseName;
                line.Amount = Convert.ToDecimal(line.Quantity * (decimal)price);
                line.ModifyTime = DateTime.Now;
                line.ModifyUser = PosClient.LoginedEmployee.Id;
            }

            if (!isExist)
            {
                // New lines get a negative temporary Id based on the current count, such as -3
                // when two lines exist; an Id of 0 or below is what marks a line as unsaved
                // elsewhere in this page.
                var tempId = (viewLineCollection.Count + 1) * -1;
                //暂时存储明细
                line = new InventoryTicketLine
                {
                    Id = tempId,
                    MaterialId = material.Id,
                    MaterialNo = material.No,
                    MaterialName = material.Name,
                    Unit = material.StockUnit,
                    Quantity = (decimal)number,
                    StockQuantity = stockQuantity,
                    CreateTime = DateTime.Now,
                    CreateUser = PosClient.LoginedEmployee.Id,
                    ModifyUser=PosClient.LoginedEmployee.Id,
                    ModifyTime=DateTime.Now,
                    Memo=memo,
                    Price = (decimal)price,
                    WarehouseId = warehouseId,
                    WarehouseName = warehouseName,
                    Amount = Convert.ToDecimal(number * price)
                };
                viewLineCollection.Add(line);
            }
            ListBoxLine.SelectedItem = line;
            ListBoxLine.ScrollIntoView(line);
        }

        /// <summary>
        /// Both paths refuse an empty line list with a red hint. Edit stamps the existing header
        /// and each line's ModifyTime; add builds a fresh header for the current branch. The lines
        /// sent are a List copy of the collection taken at save time. On success the page navigates
        /// back; otherwise the service's message is shown in red.
        /// </summary>
        private void SaveForm()
        {
            try
            {
                var empId = PosClient.LoginedEmployee.Id;
                var branchId = PosClient.CurrentBranch.Id;
                var isSucceed = false;
                if (action == ActionEnum.Edit)
                {
                    if (viewLineCollection.Count == 0)
                    {
                        MessageInfoShow("请添加明细！", true);
                        return;
                    }
                    
                    headerEdit.Operator = empId;
                    headerEdit.TransactionDate = DateTime.Now;
                    headerEdit.ModifyTime = DateTime.Now;
                    headerEdit.ModifyUser = empId;
                    foreach (var inventoryTicketLine in viewLineCollection)
                    {
                        inventoryTicketLine.ModifyTime = DateTime.Now;
                    }
                    headerEdit.Lines = viewLineCollection.ToList();
                    isSucceed = PosClient.PosService.Inventory_EditDistributionReturn(out message, headerEdit);
                }
                else if (action == ActionEnum.Initialize)
                {
                    if (viewLineCollection.Count == 0)
                    {
                        MessageInfoShow("请添加明细！", true);
                        return;
                    }
                    var inventoryTicketHeader = new InventoryTicketHeader
                    {
                        Operator = empId,
                        BranchId = branchId,
                        TransactionDate = DateTime.Now,
                        CreateUser = empId,
                        CreateTime = DateTime.Now
                    };
                    inventoryTicketHeader.Lines = viewLineCollection.ToList();
                    isSucceed = PosClient.PosService.Inventory_AddDistributionReturn(out message, inventoryTicketHeader);
                }

                if (isSucceed)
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
                // Any exception during save, including one from the service call, becomes a red
                // hint instead of escaping the key or click handler.
                MessageInfoShow("保存要货申请失败：" + ex.Message, true);
            }
        }
        /// <summary>
        /// Keypad buffer for the selected line's quantity; it becomes an empty string on every new
        /// selection, so it is never null while currentLine is set.
        /// </summary>
        private string loadedNumber;

        private void ReLoadSetMenuNumber()
        {
            loadedNumber = string.Empty;
        }
        /// <summary>
        /// Digits build a new quantity in loadedNumber rather than adding to the old one. After a
        /// fresh selection, typing 1 then 2 sets the quantity to 1 and then to 12. A second decimal
        /// point is ignored.
        /// </summary>
        private void SetMenuNumber(object operate)
        {
            var liveLine = currentLine;
            var number = operate as string;
            var oldNumber = (float)liveLine.Quantity;

            var isZero = false;
            if (number != null)
                switch (number)
                {
                    // Backspace on an empty buffer does nothing. Removing the last remaining digit
                    // sets the quantity to 1 and then clears the buffer: buffer 5 becomes empty,
                    // parses as 1, and the next digit starts over.
                    case "←":
                        if (string.IsNullOrWhiteSpace(loadedNumber))
                        {
                            return;
                        }
                        loadedNumber = loadedNumber.Remove(loadedNumber.Length - 1);
                        if (string.IsNullOrWhiteSpace(loadedNumber))
                        {
                            loadedNumber = "1";
                            isZero = true;
                        }
                        break;
                    case ".":
                        {
                            if (loadedNumber.Contains(number))
                            {
                                break;
                            }
                            loadedNumber += number;
                        }
                        break;
                    default:
                        loadedNumber += number;
                        break;
                }
            var setNumber = 0f;
            // A buffer that does not parse keeps the old quantity and starts the buffer over.
            if (!float.TryParse(loadedNumber, out setNumber))
            {
                setNumber = oldNumber;
                ReLoadSetMenuNumber();
            }

            if (isZero)
            {
                ReLoadSetMenuNumber();
            }
            // A zero from the keypad on an unsaved line keeps the line, so that "0.5" can be typed.
            if (setNumber.Equals(0) && liveLine.Id <= 0)
            {
                return;
            }
            SetMaterialNumber(liveLine, setNumber);
        }
        /// <summary>
        /// Zero on an unsaved line removes it. LineScroll runs first so the selection lands on a
        /// neighbour before the line disappears. Otherwise Quantity is set and Amount is recomputed
        /// from the line's stored Price, so 4 at 2.5 gives 10.
        /// </summary>
        private void SetMaterialNumber(InventoryTicketLine setLine, float setNumber)
        {
            if (setNumber.Equals(0) && setLine.Id <= 0)
            {
                LineScroll(true);
                viewLineCollection.Remove(setLine);
                return;
            }
            setLine.Quantity = (decimal)setNumber;
            setLine.Amount = setLine.Quantity * setLine.Price;
        }
        private void SetMenuClear(object operate)
        {
        }
        /// <summary>
        /// Runs a more-menu action by its text: the delete label removes the selected line, and an
        /// unknown label shows a green, non-warning hint that names it.
        /// </summary>
        private void SetMenuMore(object operate)
        {
            var liveLine = currentLine;
            if (liveLine == null)
            {
                return;
            }
            var more = operate as string;
            switch (more)
            {
                case "紧急":
                    break;
                case "删除":
                    DeleteLine();
                    break;
                default:
                    MessageInfoShow(string.Format("操作：{0}不可用！", more));
                    break;
            }
        }

        /// <summary>
        /// liveLine is captured first because LineScroll changes the selection, and the
        /// SelectionChanged handler then points currentLine at the neighbour; removing the captured
        /// line still removes the one the user chose. An exception during removal becomes a red
        /// hint.
        /// </summary>
        private void DeleteLine()
        {
            var liveLine = currentLine;
            if (liveLine == null)
            {
                return;
            }
            try
            {
                LineScroll(true);
                viewLineCollection.Remove(liveLine);
            }
            catch (Exception ex)
            {
                var isWarring = true;
                MessageInfoShow(ex.Message, isWarring);
            }
        }
        #endregion

        #region OnClick
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            BackView();
        }

        /// <summary>
        /// Stores the list/graphics choice in AppConfig, rebuilds the picker and counts the toggle.
        /// From the second toggle on, one back entry is removed each time, and BackView goes back
        /// an extra time once the count is above zero.
        /// </summary>
        private void CkBoxDefaultList_OnClick(object sender, RoutedEventArgs e)
        {
            var isChecked = CkBoxDefaultList.IsChecked != null && (bool)CkBoxDefaultList.IsChecked;
            AppConfig.IsDishListShow = isChecked;
            InitMaterialList(isChecked);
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
            SaveForm();
        }

        /// <summary>
        /// Toggle count shared with BackView; it is only ever incremented on this page.
        /// </summary>
        private int checkedCount;
        /// <summary>
        /// The menu item's header text is passed on as the more-menu command, so it must match one
        /// of SetMenuMore's labels to do anything beyond showing a hint.
        /// </summary>
        private void BillDishMenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem != null)
            {
                var more = menuItem.Header.ToString();
                SetMenuMore(more);
            }
        }
        #endregion
    }
}
