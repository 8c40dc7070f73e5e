/*
 * Edits one purchase order: vendors and any existing lines come from PosClient.PosService,
 * materials are added through a picker page hosted in ContentFrame, and quantities change through
 * keypad and menu operations. The lines live in viewLineCollection, which is bound to ListBoxLine;
 * currentLine follows the selection, and loadedNumber collects keypad input for that line. Lines
 * not yet saved carry negative Ids, which decide whether a zero quantity removes a line. Saving
 * calls the add or the edit service according to action. BackView uses checkedCount, kept by the
 * picker switch handler, to decide how many journal entries to pop.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Quavenor.Common;
using Quavenor.Contracts;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// PagePurchaseDetail.xaml 的交互逻辑
    /// </summary>
    public partial class PagePurchaseDetail : Page
    {
        /// <summary>
        /// Lets the host swap the main frame's content. ChangeMainConcent raises it, and BackView
        /// uses that as its fallback.
        /// </summary>
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            if (this.ChangeMainFrameEvent != null)
            {
                this.ChangeMainFrameEvent(mainPage, obj);
            }
        }

        /// <summary>
        /// 消息通知
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageTrigger(string message)
        {
            // The title is set even if the Story4Hint resource is missing; in that case the hint
            // is simply not animated.
            this.HintCenter.Title = message;
            Storyboard myStoryboard = this.FindResource("Story4Hint") as Storyboard;
            if (myStoryboard != null)
            {
                myStoryboard.Begin(this);
            }
        }

        private void MessageInfoShow(string message, bool isWarring = false)
        {
            // Uses one background for normal messages and another for warnings, then shows the
            // text through the messageTrigger delegate, which points at OnMessageTrigger.
            var fromArgb = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                fromArgb = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new SolidColorBrush(fromArgb);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }

        #region 属性成员

        /// <summary>
        /// 单据明细集合
        /// </summary>
        ObservableCollection<PurchaseOrderLine> viewLineCollection = new ObservableCollection<PurchaseOrderLine>();
        /// <summary>
        /// 要添加的要货明细
        /// </summary>
        IList<PurchaseOrderLine> addLineList = new List<PurchaseOrderLine>();
        /// <summary>
        /// 当前明细
        /// </summary>
        PurchaseOrderLine currentLine;
        /// <summary>
        /// Holds the last list fetched by LoadLineList. Its items are the same objects copied into
        /// viewLineCollection, so edits made on screen change them too.
        /// </summary>
        IList<PurchaseOrderLine> currentLineList;
        /// <summary>
        /// 消息
        /// </summary>
        string message = string.Empty;
        /// <summary>
        /// 操作
        /// </summary>
        ActionEnum action;
        /// <summary>
        /// The order being edited, replaced by LoadCurrentForm. In Add mode it stays the instance
        /// created here, and Loaded preselects its vendor only when VendorId is positive.
        /// </summary>
        PurchaseOrderHeader headerEdit = new PurchaseOrderHeader();

        /// <summary>
        /// WPF raises Loaded each time the page re-enters the visual tree, for example after
        /// navigating back to it; this flag makes vendor and picker setup run only once.
        /// </summary>
        bool isFirstLoad = true;

        private ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// 当前界面选中项已加载的份数
        /// </summary>
        private string loadedNumber;
        /// <summary>
        /// 界面切换统计
        /// </summary>
        private int checkedCount = 0;
        #endregion

        #region 构造函数

        /// <summary>
        /// 新建订货单
        /// </summary>
        public PagePurchaseDetail()
        {
            InitializeComponent();
            action = ActionEnum.Add;
            Loaded += PagePurchaseDetail_Loaded;
        }
        /// <summary>
        /// 修改订货单
        /// </summary>
        public PagePurchaseDetail(PurchaseOrderHeader header, ActionEnum enumAction = ActionEnum.Edit)
        {
            InitializeComponent();
            action = enumAction;
            Loaded += PagePurchaseDetail_Loaded;

            // Lines are loaded here, before the vendor combo is filled, so the header's vendor is
            // selected later in PagePurchaseDetail_Loaded.
            this.SetCurrentForm(header);
        }
        #endregion
        /// <summary>
        /// Rebinds the list and reloads the lines of the given header from the service.
        /// </summary>
        public void SetCurrentForm(PurchaseOrderHeader header)
        {
            this.ViewBillProvider();
            LoadCurrentForm(header);
        }
        private void PagePurchaseDetail_Loaded(object sender, RoutedEventArgs e)
        {
            if (isFirstLoad)
            {
                this.BindVendor();
                this.ViewBillProvider();
                LoadDishList();
                isFirstLoad = false;

                // BindVendor has just selected index 0; this replaces that choice with the vendor
                // of the edited order.
                if (headerEdit != null && headerEdit.VendorId > 0)
                {
                    this.cbVendor.SelectedValue = headerEdit.VendorId;
                }
            }
            // Focus lets PageFormDetail_OnKeyDown receive Enter and Escape.
            this.Focus();
        }

        void BindVendor()
        {
            try
            {
                // A null result means failure, and the reason comes back in the out message.
                List<Vendor> vendors = PosClient.PosService.Inventory_GetVendorList(out message);
                if (vendors == null)
                {
                    MessageInfoShow(message, true);
                    return;
                }
                this.cbVendor.ItemsSource = vendors;
                this.cbVendor.DisplayMemberPath = "Name";
                this.cbVendor.SelectedValuePath = "Id";
                // Selecting the first vendor means the vendor check in SaveRequestion passes
                // unless the list is empty.
                if (vendors != null && vendors.Count > 0)
                {
                    this.cbVendor.SelectedIndex = 0;
                }
            }
            catch (Exception exs)
            {
                // The full exception goes to the log, while the user sees only the short text.
                string inventoryLoadFail = "加载供应商错误。";
                LogHelper.Error(inventoryLoadFail + exs.ToString());
                MessageInfoShow(inventoryLoadFail, true);
            }
        }
        /// <summary>
        /// 快键操作
        /// </summary>
        private void PageFormDetail_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves and Escape leaves. Marking the key as handled keeps other controls from
            // acting on it.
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
        /// 界面显示绑定源
        /// </summary>
        void ViewBillProvider()
        {
            this.ListBoxLine.ItemsSource = viewLineCollection;
            this.ListBoxLine.SelectionChanged += new SelectionChangedEventHandler(ListBoxBillDish_SelectionChanged);
        }
        /// <summary>
        /// 单据列表项选择改变事件
        /// </summary>
        protected void ListBoxBillDish_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change of selection empties the keypad buffer, so the digits typed next start a
            // new number for the newly selected line.
            currentLine = this.ListBoxLine.SelectedItem as PurchaseOrderLine;
            if (currentLine != null)
            {
                ReLoadSetMenuNumber();
            }
        }

        void BackView()
        {
            try
            {
                // The first GoBack leaves this page. When the picker has been switched,
                // ContentFrame has left one extra journal entry, because CkBoxDefaultList_OnClick
                // trims all but one, so a second GoBack is needed.
                NavigationService nav = NavigationService.GetNavigationService(this);
                nav.GoBack();
                if (checkedCount > 0)
                {
                    nav.GoBack();
                }
            }
            catch (Exception e)
            {
                // Any exception leads here, including a null nav when the page is not hosted by a
                // navigator. The host is then asked to show the inventory main page.
                this.ChangeMainConcent(EnumMainPage.Inventory, null);
            }
        }

        private void LoadCurrentForm(PurchaseOrderHeader header, bool isFirst = true, int selectBillId = 0)
        {
            // With isFirst false the header is kept and only its lines are reloaded.
            if (isFirst)
            {
                this.headerEdit = null;
                this.headerEdit = header;
            }
            this.LoadLineList();
        }

        void LoadLineList()
        {
            // With no header there is nothing to load. Lines from the service keep their stored
            // positive Ids.
            if (headerEdit == null) return;
            this.viewLineCollection.Clear();
            currentLineList = PosClient.PosService.Inventory_GetPurchaseOrderLineByHeaderId(out message, headerEdit.Id);
            foreach (var line in currentLineList)
            {
                viewLineCollection.Add(line);
            }
        }

        void LoadDishList()
        {
            // The picker kind is read from AppConfig, so the choice last made in
            // CkBoxDefaultList_OnClick is restored.
            CkBoxDefaultList.IsChecked = AppConfig.IsDishListShow;
            InitDishList(CkBoxDefaultList.IsChecked ?? false);
        }

        /// <summary>
        /// Each call builds a new picker. The list picker only reports chosen materials, while the
        /// graphics picker also reports keypad and menu operations through OperateMaterialEvent.
        /// </summary>
        void InitDishList(bool isDishList)
        {
            var obj = default(FrameworkElement);

            if (isDishList)
            {
                obj = new PageMaterialList(isPur: true);
                (obj as PageMaterialList).CheckedMaterialEvent += PagePurchaseDetail_CheckedMaterialEvent;
            }
            else
            {
                obj = new PageMaterialGraphics(isPur: true);
                (obj as PageMaterialGraphics).CheckedMaterialEvent += PagePurchaseDetail_CheckedMaterialEvent;
                (obj as PageMaterialGraphics).OperateMaterialEvent += this.PageFormDetail_OperateMaterialEvent;
            }

            this.ContentFrame.Content = obj;
            this.ContentFrame.Focus();
        }

        private void PageFormDetail_OperateMaterialEvent(string enumOperate, object operate, string message = null)
        {
            // Operations are ignored while no line is selected. The operation name decides which
            // handler gets the payload.
            if (currentLine != null)
            {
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
                    case "紧急":
                        SetMenuUrgent(operate);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 选中食材后，添加或修改明细
        /// </summary>
        void PagePurchaseDetail_CheckedMaterialEvent(Material material, float number, string message = null, bool isUrgent = false, float price = 0, int warehouseId = 0, string warehouseName = "", decimal stockQuantity = 0)
        {
            // A null material is ignored. Of the remaining arguments, only number, message,
            // isUrgent and price are passed on.
            if (material != null)
            {
                ModifyMaterial(material, number, isUrgent, message, price);
            }
        }

        //滚动列表
        private void LineScroll(bool scrollUp, bool isRound = true)
        {
            // Moving up from index 0, or from no selection (-1), wraps to the last line when
            // isRound is set; moving down from the last line wraps to 0. For example, with 3
            // lines, moving up from 0 selects 2.
            if (scrollUp)
            {
                if (this.ListBoxLine.SelectedIndex > 0)
                {
                    this.ListBoxLine.SelectedIndex -= 1;
                }
                else if (isRound)
                {
                    var lastIndex = viewLineCollection.Count - 1;
                    this.ListBoxLine.SelectedIndex = lastIndex;
                }
            }
            else
            {
                var lastIndex = viewLineCollection.Count - 1;
                if (this.ListBoxLine.SelectedIndex < lastIndex)
                {
                    this.ListBoxLine.SelectedIndex += 1;
                }
                else if (isRound)
                {
                    this.ListBoxLine.SelectedIndex = 0;
                }
            }
            // Brings the new selection into view after the index changes.
            this.ListBoxLine.ScrollIntoView(this.ListBoxLine.SelectedItem);
        }

        /// <summary>
        /// 修改食材 
        /// </summary>
        private void ModifyMaterial(Material material, float number, bool isUrgent, string memo, float price)
        {
            // A negative number subtracts from the first line with the same material Id and name,
            // whatever its urgency, and never goes below zero. For example, quantity 3 and number
            // -5 give 0, and SetMaterialNumber then removes the line only if it is unsaved.
            // Without a matching line nothing happens.
            if (number < 0)
            {
                var dNum = Math.Abs(number);
                var first = viewLineCollection.FirstOrDefault(d => d.MaterialId.Equals(material.Id) && d.MaterialName.Equals(material.Name));
                if (first != null)
                {
                    float setNum = (float)first.Quantity - dNum > 0 ? (float)first.Quantity - dNum : 0;
                    SetMaterialNumber(first, setNum);
                    return;
                }
                return;
            }

            var isExsit = false;
            // A line is merged only when both the material and the urgency flag match, so urgent
            // and normal lines for the same material stay separate. On a merge the quantity is
            // added (2 plus 1.5 gives 3.5), while memo and price are overwritten.
            var modifyMaterial = viewLineCollection.FirstOrDefault(vl => vl.MaterialId == material.Id && vl.IsUrgent == isUrgent);
            if (modifyMaterial != null)
            {
                isExsit = true;
                modifyMaterial.Memo = memo;
                modifyMaterial.Quantity += (decimal)number;
                modifyMaterial.PurchasePrice = (decimal)price;
                modifyMaterial.ModifyTime = DateTime.Now;
                modifyMaterial.ModifyUser = PosClient.LoginedEmployee.Id;
            }

            if (!isExsit)
            {
                // New lines get a negative Id as an unsaved marker: with 4 lines on screen the new
                // Id is -5.
                var lineId = -(viewLineCollection.Count + 1);
                modifyMaterial = new PurchaseOrderLine
                {
                    Id = lineId,
                    MaterialId = material.Id,
                    MaterialNo = material.No,
                    MaterialName = material.Name,
                    Unit = material.StockUnit,
                    Quantity = (decimal)number,
                    IsUrgent = isUrgent,
                    PurchasePrice = (decimal)price,
                    CreateTime = DateTime.Now,
                    CreateUser = PosClient.LoginedEmployee.Id,
                    ModifyUser = PosClient.LoginedEmployee.Id,
                    ModifyTime = DateTime.Now,
                    Memo = memo
                };
                viewLineCollection.Add(modifyMaterial);
            }

            //定位
            this.ListBoxLine.SelectedItem = modifyMaterial;
            // Selecting the line raises SelectionChanged, which empties the keypad buffer for it.
            this.ListBoxLine.ScrollIntoView(modifyMaterial);
        }

        #region 数据交互

        void SaveForm()
        {
            SaveRequestion();
        }

        /// <summary>
        /// 保存订货单
        /// </summary>
        void SaveRequestion()
        {
            try
            {
                var curBillUid = PosClient.LoginedEmployee.Id;
                var curBranchId = PosClient.CurrentBranch.Id;
                var result = false;
                // Convert.ToInt32 turns a null SelectedValue into 0. The SelectedIndex checks
                // below stop the save before that value is used.
                int vendorId = Convert.ToInt32(this.cbVendor.SelectedValue);

                if (action == ActionEnum.Edit)
                {
                    if (this.cbVendor.SelectedIndex < 0)
                    {
                        MessageInfoShow("请选择供应商！", true);
                        return;
                    }
                    if (this.viewLineCollection.Count == 0)
                    {
                        MessageInfoShow("请添加明细！", true);
                        return;
                    }
                    var urgentCount = viewLineCollection.Count(l => l.IsUrgent);

                    headerEdit.VendorId = vendorId;
                    headerEdit.TotalAmount = 0;
                    foreach (var line in this.viewLineCollection)
                    {
                        headerEdit.TotalAmount += line.Quantity * line.PurchasePrice;
                        line.ModifyTime = DateTime.Now;                        
                    }
                    // The header gets a snapshot list of every line, unsaved negative-Id lines
                    // included.
                    headerEdit.Lines = viewLineCollection.ToList();
                    result = PosClient.PosService.Inventory_EditPurchaseOrder(out message, headerEdit);
                }
                else if (action == ActionEnum.Add)
                {
                    if (this.cbVendor.SelectedIndex < 0)
                    {
                        MessageInfoShow("请选择供应商！", true);
                        return;
                    }
                    if (this.viewLineCollection.Count == 0)
                    {
                        MessageInfoShow("请添加明细！", true);
                        return;
                    }
                    var urgentCount = viewLineCollection.Count(l => l.IsUrgent);

                    // A new order stamps all of its dates with the current time and all of its
                    // user fields with the logged-in employee.
                    var header = new PurchaseOrderHeader
                    {
                        VendorId = vendorId,
                        RequestDate = DateTime.Now,
                        BranchId = curBranchId,
                        PurchaseUser = curBillUid,
                        TotalAmount = viewLineCollection.Sum(l => l.Quantity * l.PurchasePrice),
                        OrderDate = DateTime.Now,
                        ApproveDate = DateTime.Now,
                        ReverseDate = DateTime.Now,
                        ApproveUser = curBillUid,
                        CreateUser = curBillUid,
                        CreateTime = DateTime.Now,
                        ModifyUser = curBillUid,
                        ModifyTime = DateTime.Now
                    };
                    header.Lines = viewLineCollection.ToList();
                    result = PosClient.PosService.Inventory_AddPurchase(out message, header);
                }

                // On success the page navigates back. On failure the service's out message is
                // shown and the user stays on the page.
                if (result)
                {
                    BackView();
                }
                else
                {
                    MessageInfoShow(message, true);
                    return;
                }
            }
            catch (Exception e)
            {
                MessageInfoShow("保存要货申请失败：" + e.Message, true);
            }
        }

        #endregion

        #region 订菜菜单变更

        /// <summary>
        /// 重新加载当前界面的份数
        /// </summary>
        private void ReLoadSetMenuNumber()
        {
            // Emptying the buffer makes the next keypad key start a new number instead of
            // appending to the old one.
            loadedNumber = string.Empty;
        }

        /// <summary>
        /// 修改份数
        /// </summary>
        private void SetMenuNumber(object operate)
        {
            // Each key is added to loadedNumber, and the buffer is parsed as the new quantity. For
            // example, from an empty buffer, "2" gives 2, "." gives "2." (still 2), and "5" gives
            // 2.5. If parsing fails, the original quantity is kept and the buffer is emptied.
            var setLine = currentLine;
            var number = operate as string;
            var orNumber = (float)setLine.Quantity;
            var isReset = false;
            switch (number)
            {
                case "←":
                    {
                        // Backspace on an empty buffer does nothing. Removing the last character
                        // sets the quantity to 1 and empties the buffer, so the next digit starts
                        // fresh.
                        if (string.IsNullOrWhiteSpace(loadedNumber)) return;
                        loadedNumber = loadedNumber.Remove(loadedNumber.Length - 1);
                        if (string.IsNullOrWhiteSpace(loadedNumber))
                        {
                            loadedNumber = "1";
                            isReset = true;
                        }
                        break;
                    }
                case ".":
                    {
                        //禁止重复操作
                        if (loadedNumber.Contains(number))
                        {
                            break;
                        }
                        loadedNumber += number;
                        break;
                    }
                default:
                    loadedNumber += number;
                    break;
            }
            var setNumber = 0f;
            if (!float.TryParse(loadedNumber, out setNumber))
            {
                setNumber = orNumber;
                ReLoadSetMenuNumber();
            }
            if (isReset)
            {
                ReLoadSetMenuNumber();
            }
            // A zero from the keypad on an unsaved line keeps the line, so that "0.5" can be typed.
            if (setNumber.Equals(0f) && setLine.Id <= 0)
            {
                return;
            }
            SetMaterialNumber(setLine, setNumber);
        }

        /// <summary>
        /// A zero on an unsaved line removes that line. Saved lines take the value, zero included.
        /// </summary>
        private void SetMaterialNumber(PurchaseOrderLine setLine, float setNumber)
        {
            if (setNumber.Equals(0f) && setLine.Id <= 0)
            {
                // The selection moves up before the removal, so it lands on the previous line, or
                // wraps to the last one, rather than on nothing.
                LineScroll(true);
                this.viewLineCollection.Remove(setLine);
                return;
            }
            setLine.Quantity = (decimal)setNumber;
        }

        /// <summary>
        /// 清除
        /// </summary>
        private void SetMenuClear(object operate)
        {
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        private void SetMenuMore(object operate)
        {
            // The payload is the operation name: "删除" deletes the line and "紧急" toggles its
            // urgency. Any other name only shows a not-available message.
            var setLine = currentLine;
            if (setLine == null) return;
            var modify = operate as string;
            switch (modify)
            {
                case "删除":
                    DeleteLine();
                    break;
                case "紧急":
                    SetLineUrgent();
                    break;
                default:
                    this.MessageInfoShow(string.Format("操作：{0}不可用！", modify));
                    break;
            }
        }

        private void DeleteLine()
        {
            // Removes the selected line whether or not it was saved. Scrolling up first moves the
            // selection to a neighbouring line.
            var setLine = currentLine;
            if (setLine == null) return;

            try
            {
                LineScroll(true);
                this.viewLineCollection.Remove(setLine);
            }
            catch (Exception exs)
            {
                var isWarring = true;
                MessageInfoShow(exs.Message, isWarring);
            }
        }
        /// <summary>
        /// Dispatches the same operation names as SetMenuMore.
        /// </summary>
        private void SetMenuUrgent(object operate)
        {
            var setLine = currentLine;
            if (setLine == null) return;
            var modify = operate as string;
            switch (modify)
            {
                case "删除":
                    DeleteLine();
                    break;
                case "紧急":
                    SetLineUrgent();
                    break;
                default:
                    this.MessageInfoShow(string.Format("操作：{0}不可用！", modify));
                    break;
            }
        }

        private void SetLineUrgent()
        {
            var setLine = currentLine;
            if (setLine == null) return;
            try
            {
                // Toggling does not merge this line with another line of the same material and the
                // new flag. A later ModifyMaterial adds to the first such line it finds.
                setLine.IsUrgent = !setLine.IsUrgent;
            }
            catch (Exception exs)
            {
                var isWarring = true;
                MessageInfoShow(exs.Message, isWarring);
            }
        }

        #endregion

        #region 界面事件

        /// <summary>
        /// 返回
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            BackView();
        }

        private void CkBoxDefaultList_OnClick(object sender, RoutedEventArgs e)
        {
            // Saves the choice to AppConfig, then rebuilds the picker in ContentFrame.
            var isDishList = CkBoxDefaultList.IsChecked ?? false;
            AppConfig.IsDishListShow = isDishList;
            InitDishList(isDishList);
            // From the second switch onward one back entry is removed, so at most one extra entry
            // stays in the journal. A checkedCount above zero tells BackView to go back twice.
            if(checkedCount > 0){
                NavigationService.GetNavigationService(this).RemoveBackEntry();
            }
            checkedCount++;
        }

        /// <summary>
        /// 向上滚动
        /// </summary>
        private void ButtonBaseTop_OnClick(object sender, RoutedEventArgs e)
        {
            LineScroll(true);
        }
        /// <summary>
        /// 向下滚动
        /// </summary>
        private void ButtonBaseBottom_OnClick(object sender, RoutedEventArgs e)
        {
            LineScroll(false);
        }

        /// <summary>
        /// 提交
        /// </summary>
        private void ButtonNextOpearte_OnClick(object sender, RoutedEventArgs e)
        {
            SaveForm();
        }

        private void MaterialMenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            var clickSender = sender as MenuItem;
            if (clickSender != null)
            {
                // The menu item's header text is used as the operation name for SetMenuMore.
                var header = clickSender.Header.ToString();
                SetMenuMore(header);
            }
        }

        private void ImportData()
        {
            // The dialog picks lines from an existing order. If lines are already on screen, a
            // confirmation is asked first, and a null or false result cancels the import.
            var dialogSelectStockin = new DialogSelectPurchase();
            dialogSelectStockin.Owner = Application.Current.MainWindow;
            if (dialogSelectStockin.ShowDialog() == true)
            {
                string cfMessage = "已有申请单数据，如果选择导入，则会清除之前填写的内容，是否导入？";
                if (viewLineCollection.Count > 0)
                {
                    DialogConfirm dialog = new DialogConfirm(cfMessage);
                    dialog.Owner = Application.Current.MainWindow;
                    dialog.ShowDialog();
                    if (dialog.DialogResult == null || dialog.DialogResult == false)
                    {
                        return;
                    }
                }

                try
                {
                    var viewStockOutLines = dialogSelectStockin.currentLines;
                    // An import with no lines leaves the current lines untouched. Imported lines
                    // get new negative Ids, as unsaved lines.
                    if (viewStockOutLines != null && viewStockOutLines.Any())
                    {
                        this.viewLineCollection.Clear();
                        foreach (var line in viewStockOutLines)
                        {
                            // Imported lines are renumbered -1, -2, -3 and so on, in the order
                            // they are added.
                            line.Id = -(viewLineCollection.Count + 1);
                            this.viewLineCollection.Add(line);
                        }
                    }
                }
                catch (Exception)
                {
                    MessageInfoShow("导入单据失败。", true);
                }
            }
        }
        #endregion

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Starts the import through DialogSelectPurchase.
            ImportData();
        }
    }
}
