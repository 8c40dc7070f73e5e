/*
 * Edits the lines of a purchase requisition in a page that either creates a new requisition or
 * changes an existing one, depending on the action chosen by the constructor. Lines live in an
 * observable collection bound to the left list box. The material picker in the content frame adds
 * materials through its events, and the selected line is changed through a small keypad and menu
 * operations. Saving sends the header and a snapshot of the lines to the service, then navigates
 * back. Hint messages appear as a coloured banner.
 */
namespace EldeNia.UIL.UI.Inventory
{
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
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Navigation;
    using ViewEntry = Quavenor.Contracts.ViewEntry;

    /// <summary>
    /// 【新单】
    /// </summary>
    public partial class PageFormDetail : Page
    {
        #region 字段值

        /// <summary>
        /// 界面主题
        /// </summary>
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);

        /// <summary>
        /// 界面主题
        /// </summary>
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;

        /// <summary>
        /// 【当前操作】订单行
        /// </summary>
        private ViewEntry.PurchaseRequisitionLine currentLine;

        /// <summary>
        /// 明细
        /// </summary>
        private IList<ViewEntry.PurchaseRequisitionLine> currentLineList;

        /// <summary>
        /// 当前操作枚举
        /// </summary>
        private ActionEnum action;

        /// <summary>
        /// 操作提示
        /// </summary>
        private EldeNia.UIL.UI.UC.ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// 已输入的直接号码
        /// </summary>
        private string loadedNumber;

        /// <summary>
        /// 是否第一次检查走单
        /// </summary>
        private int checkedCount = 0;

        #endregion

        #region 界面主题

        /// <summary>
        ///  界面主题更改事件
        /// </summary>
        /// <param name="mainPage">界面主题</param>
        /// <param name="obj">参数</param>
        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            // Raises the event only when something has subscribed, so a page without a host
            // handler does nothing here.
            if (this.ChangeMainFrameEvent != null)
            {
                this.ChangeMainFrameEvent(mainPage, obj);
            }
        }
        #endregion

        #region 提示消息

        private void OnMessageTrigger(string message)
        {
            // Shows the text in the hint banner; the colour is set by MessageInfoShow before this
            // runs.
            this.HintCenter.Title = message;

            // Plays the "Story4Hint" storyboard from the page resources, but only when that
            // resource is a Storyboard.
            Storyboard itemHintShow = this.FindResource("Story4Hint") as Storyboard;
            if (itemHintShow != null)
            {
                itemHintShow.Begin(this);
            }
        }

        private void MessageInfoShow(string message, bool isWarring = false)
        {
            // Normal messages use a green background, and warnings use a red one.
            Color colorBg = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                colorBg = Color.FromArgb(255, 226, 78, 48);
            }

            this.HintCenter.Background = new SolidColorBrush(colorBg);

            // The trigger is created again on every call and invoked right away, so each message
            // sets the banner and plays the animation once.
            this.messageTrigger = new EldeNia.UIL.UI.UC.ControlHint.DelegateMessageTrigger(this.OnMessageTrigger);
            this.messageTrigger(message);
        }
        #endregion

        #region 加载单据

        /// <summary>
        /// Binds the list and its selection handler first, then loads the header and its lines, so
        /// the lines land in the collection the list box already shows.
        /// </summary>
        public void SetCurrentForm(ViewEntry.PurchaseRequisitionHeader header)
        {
            this.ViewBillProvider();
            this.LoadCurrentForm(header);
        }

        #region ViewBillProvider
        /// <summary>
        /// Holds the lines the user edits and is bound to ListBoxLine. It is the source for both
        /// save paths. New lines get negative ids, and loaded lines keep the ids from the service.
        /// </summary>
        private ObservableCollection<ViewEntry.PurchaseRequisitionLine> viewLineCollection = new ObservableCollection<ViewEntry.PurchaseRequisitionLine>();

        private IList<ViewEntry.PurchaseRequisitionLine> addLineList = new List<ViewEntry.PurchaseRequisitionLine>();

        /// <summary>
        /// Receives the message from each service call, and SaveRequestion shows it when a save
        /// fails.
        /// </summary>
        private string message = string.Empty;

        /// <summary>
        /// The header being edited in Modify mode. It is replaced by LoadCurrentForm and filled in
        /// again by SaveRequestion before it is sent.
        /// </summary>
        private ViewEntry.PurchaseRequisitionHeader headerEdit = new ViewEntry.PurchaseRequisitionHeader();

        /// <summary>
        /// Keeps the Loaded setup from running again when the page fires Loaded a second time, for
        /// example after navigating back to it.
        /// </summary>
        private bool isFirstLoad = true;

        #endregion

        #endregion

        #region 初始化控件
        /// <summary>
        /// The parameterless constructor creates a new requisition. The lines stay empty until the
        /// user adds materials.
        /// </summary>
        public PageFormDetail()
        {
            InitializeComponent();
            this.action = ActionEnum.Add;
            this.Loaded += new RoutedEventHandler(this.PageFormDetail_Loaded);
        }

        /// <summary>
        /// Opens an existing header, in Modify mode by default, and loads its lines right away in
        /// the constructor instead of waiting for Loaded.
        /// </summary>
        public PageFormDetail(ViewEntry.PurchaseRequisitionHeader header, ActionEnum enumAction = ActionEnum.Modify)
        {
            this.InitializeComponent();

            this.action = enumAction;
            this.Loaded += new RoutedEventHandler(this.PageFormDetail_Loaded);

            this.SetCurrentForm(header);
        }

        private void PageFormDetail_Loaded(object sender, RoutedEventArgs e)
        {
            // Binds the line list and builds the material picker on the first Loaded event only.
            if (isFirstLoad)
            {
                ViewBillProvider();
                LoadDishList();
                isFirstLoad = false;
            }
            // Takes keyboard focus so that PageFormDetail_OnKeyDown receives Enter and Escape.
            this.Focus();
        }

        #endregion

        #region 快捷按键

        private void PageFormDetail_OnKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Enter saves the requisition, and Escape leaves without saving; both mark the key
                // handled so it is not processed again.
                case Key.Return:
                    SaveForm();
                    e.Handled = true;
                    break;
                case Key.Escape:
                    BackView();

                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region 明细列表

        /// <summary>
        /// 加载【明细区域】的左侧列表。
        /// </summary>
        private void ViewBillProvider()
        {
            // The list box shows the live collection, so adding or removing lines updates the view
            // directly.
            this.ListBoxLine.ItemsSource = this.viewLineCollection;
            this.ListBoxLine.SelectionChanged += new SelectionChangedEventHandler(this.ListBoxBillDish_SelectionChanged);
        }

        /// <summary>
        ///  订单设置：SelectionChanged 设置当前Row，重置操作 加载菜品选择
        /// </summary>
        /// <param name="sender">像发送方</param>
        /// <param name="e">事件的参数</param>
        private void ListBoxBillDish_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Tracks the selection in currentLine, which every line operation uses, and clears the
            // keypad buffer so typed digits start a new number for the newly selected line.
            this.currentLine = this.ListBoxLine.SelectedItem as ViewEntry.PurchaseRequisitionLine;
            if (this.currentLine != null)
            {
                this.ReLoadSetMenuNumber();
            }
        }
        #endregion

        #region 加载单据
        /// <summary>
        /// 返回页面
        /// </summary>
        private void BackView()
        {
            try
            {
                // Goes back through the navigation service that hosts this page.
                NavigationService.GetNavigationService(this).GoBack();

                // After the picker view has been toggled at least once, it goes back a second step
                // as well.
                if (checkedCount > 0)
                {
                    this.NavigationService.GoBack();
                }
            }
            catch (Exception)
            {
                // Any failure while navigating, such as a missing host or no back entry, falls
                // back to asking the main window to show the inventory page.
                this.ChangeMainConcent(EnumMainPage.Inventory, null);
            }
        }

        private void LoadCurrentForm(ViewEntry.PurchaseRequisitionHeader header, bool isFirst = true, int selectBillId = 0)
        {
            // With isFirst the given header replaces headerEdit; otherwise the lines are reloaded
            // for the current header.
            if (isFirst)
            {
                this.headerEdit = null;
                this.headerEdit = header;
            }

            this.LoadLineList();
        }

        /// <summary>
        /// 加载订单信息
        /// </summary>
        private void LoadLineList()
        {
            // Nothing is loaded without a header.
            if (this.headerEdit == null)
            {
                return;
            }

            // Clears the view before refilling it, so reloading never duplicates lines.
            this.viewLineCollection.Clear();
            // Fetches the saved lines of the header from the service and keeps the returned list
            // in currentLineList.
            currentLineList = PosClient.PosService.Inventory_GetPurchaseRequisitionLineByHeaderId(out this.message, this.headerEdit.Id);

            foreach (var line in this.currentLineList)
            {
                this.viewLineCollection.Add(line);
            }
        }

        #endregion

        #region "菜品区"

        /// <summary>
        /// 明细菜品选择区[默认加载菜品列表]
        /// </summary>
        private void LoadDishList()
        {
            // Restores the saved choice between the list view and the graphics view of the picker.
            this.CkBoxDefaultList.IsChecked = AppConfig.IsDishListShow;
            this.InitDishList(this.CkBoxDefaultList.IsChecked ?? false);
        }

        /// <summary>
        /// 加载菜单
        /// </summary>
        /// <param name="isDishList">是菜单图标，还是菜品列表</param>
        private void InitDishList(bool isDishList)
        {
            // A checked box selects the list picker, and an unchecked one selects the graphics
            // picker. Both raise CheckedMaterialEvent when a material is picked.
            UIElement material = null;
            if (isDishList)
            {
                material = new PageMaterialList(true, false, false, false, 0);

                (material as PageMaterialList).CheckedMaterialEvent += new PageMaterialList.CheckedMaterialDelegate(this.PageFormDetail_CheckedMaterialEvent);
            }
            else
            {
                bool isCanOperate = true;

                // The operate handler is wired only for the graphics picker, so keypad and menu
                // operations arrive only from that view.
                material = new PageMaterialGraphics(true, isCanOperate, false, false, false, 0);

                (material as PageMaterialGraphics).CheckedMaterialEvent += new PageMaterialGraphics.CheckedMaterialDelegate(this.PageFormDetail_CheckedMaterialEvent);
                (material as PageMaterialGraphics).OperateMaterialEvent += new PageMaterialGraphics.OperateMaterialDelegate(this.PageFormDetail_OperateMaterialEvent);
            }

            // Puts the picker into the content frame and focuses it so it receives input right
            // away.
            this.ContentFrame.Content = material;
            this.ContentFrame.Focus();
        }
        #endregion

        #region 操作菜品订单

        /// <summary>
        /// 当前订单列表操作
        /// </summary>
        /// <param name="enumOperate">操作</param>
        /// <param name="operate">操作参数</param>
        private void PageFormDetail_OperateMaterialEvent(string enumOperate, object operate, string message = null)
        {
            // Operations need a selected line and are dropped while nothing is selected.
            if (this.currentLine != null)
            {
                switch (enumOperate)
                {
                    // "份数" passes a keypad key to SetMenuNumber, which builds up the new quantity
                    // for the selected line.
                    case "份数":
                        this.SetMenuNumber(operate);
                        break;

                    // "更多" and "紧急" both go to the same delete/toggle switch in SetMenuMore and
                    // SetMenuUrgent.
                    case "更多":
                        this.SetMenuMore(operate);
                        break;

                    case "清除":
                        this.SetMenuClear(operate);
                        break;                    

                    case "紧急":
                        this.SetMenuUrgent(operate);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 加菜事件（菜品组/菜品）
        /// </summary>
        /// <param name="material">菜品信息</param>
        /// <param name="number">数量</param>
        /// <param name="message">备注</param>
        /// <param name="isUrgent">加急</param>
        private void PageFormDetail_CheckedMaterialEvent(ViewEntry.Material material, float number, string message = null, bool isUrgent = false, float price = 0, int warehouseId = 0, string warehouseName = "", decimal stockQuantity = 0)
        {
            // Only the material, number, urgency and memo are used. The price, warehouse and stock
            // arguments from the picker are not passed on.
            if (material != null)
            {
                this.ModifyMaterial(material, number, isUrgent, message);
            }
        }

        /// <summary>
        /// 列表滚动
        /// </summary>
        /// <param name="scrollUp">true：向上滚动 false：向下滚动</param>
        private void LineScroll(bool scrollUp, bool isRound = true)
        {
            // Moves the selection one line up or down. With isRound it wraps around: with 4 lines,
            // going up from index 0 selects index 3, and going down from index 3 selects index 0.
            if (scrollUp)
            {
                if (this.ListBoxLine.SelectedIndex > 0)
                {
                    this.ListBoxLine.SelectedIndex = this.ListBoxLine.SelectedIndex - 1;
                }
                else if (isRound)
                {
                    int newIndex = this.viewLineCollection.Count - 1;
                    this.ListBoxLine.SelectedIndex = newIndex;
                }
            }
            else
            {
                int idxEnd = this.viewLineCollection.Count - 1;
                if (this.ListBoxLine.SelectedIndex < idxEnd)
                {
                    this.ListBoxLine.SelectedIndex = this.ListBoxLine.SelectedIndex + 1;
                }
                else if (isRound)
                {
                    this.ListBoxLine.SelectedIndex = 0;
                }
            }

            // Brings the new selection into view after the index changes.
            this.ListBoxLine.ScrollIntoView(this.ListBoxLine.SelectedItem);
        }

        private void ModifyMaterial(ViewEntry.Material material, float number, bool isUrgent, string memo)
        {
            // A positive number adds to a line, and a negative one subtracts as described below.
            if (number < 0)
            {
                float cutNumber = Math.Abs(number);
                // A negative number subtracts from the first line with the same id and name,
                // whatever its urgency, and never goes below zero. For example, 5 minus 2 gives 3,
                // and 5 minus 7 gives 0. With no matching line, it is ignored.
                ViewEntry.PurchaseRequisitionLine line = this.viewLineCollection.FirstOrDefault(d => d.MaterialId.Equals(material.Id) && d.MaterialName.Equals(material.Name));

                if (line != null)
                {
                    // Clamps the result at zero before handing it to SetMaterialNumber, which
                    // removes an unsaved line that reaches zero.
                    float curNumber = (float)line.Quantity - cutNumber > 0 ? (float)line.Quantity - cutNumber : 0;
                    this.SetMaterialNumber(line, curNumber);
                    return;
                }
                return;
            }

            // A positive number adds to the line that has the same material and the same urgency.
            // An urgent line and a normal line of one material stay separate.
            bool isMaterialExit = false;

            // 查找是否存在
            var existLine =
                this.viewLineCollection.FirstOrDefault(vl => vl.MaterialId == material.Id && vl.IsUrgent == isUrgent);
            if (existLine != null)
            {
                isMaterialExit = true;
                // The memo of the matching line is replaced by the new memo, not appended to it.
                existLine.Memo = memo;
                // Adds to the existing quantity: picking 2 on a line holding 3 gives 5.
                existLine.Quantity += (decimal)number;

                existLine.ModifyTime = DateTime.Now;
                existLine.ModifyUser = PosClient.LoginedEmployee.Id;
            }

            if (!isMaterialExit)
            {
                // New lines get negative ids from the count, so with 3 lines the new one is -4. An
                // id of zero or below marks a line not yet saved, which SetMaterialNumber and
                // SetMenuNumber rely on.
                int newId = (this.viewLineCollection.Count + 1) * -1;
                existLine = new ViewEntry.PurchaseRequisitionLine
                {
                    Id = newId,
                    MaterialId = material.Id,
                    MaterialNo = material.No,
                    MaterialName = material.Name,
                    Unit = material.StockUnit,
                    Quantity = (decimal)number,
                    IsUrgent = isUrgent,
                    CreateTime = DateTime.Now,
                    CreateUser = PosClient.LoginedEmployee.Id,
                    ModifyUser = PosClient.LoginedEmployee.Id,
                    ModifyTime = DateTime.Now,
                    Memo = memo
                };

                this.viewLineCollection.Add(existLine);
            }

            // Selects the changed or added line, which also makes it currentLine through the
            // selection handler, so keypad input applies to it next.
            this.ListBoxLine.SelectedItem = existLine;
            this.ListBoxLine.ScrollIntoView(existLine);
        }

        #endregion

        #region 提交单据

        /// <summary>
        /// 保存订单
        /// </summary>
        private void SaveForm()
        {
            // Enter and the next button both save through this method.
            this.SaveRequestion();
        }

        /// <summary>
        /// 保存要货申请
        /// </summary>
        private void SaveRequestion()
        {
            try
            {
                int employeeId = PosClient.LoginedEmployee.Id;
                int branchId = PosClient.CurrentBranch.Id;
                
                bool executeResult = false;

                // Each mode refuses to save with no lines and shows a warning instead.
                if (this.action == ActionEnum.Modify)
                {
                    if (viewLineCollection.Count == 0)
                    {
                        this.MessageInfoShow(string.Format("请添加明细！"), true);
                        return;
                    }

                    // The header is marked urgent when at least one line is urgent.
                    bool isUrgent = viewLineCollection.Count(l => l.IsUrgent) > 0;
                    // Edit mode takes the current user as applicant and resets the requirement
                    // date to now.
                    this.headerEdit.Applicant = employeeId;
                    this.headerEdit.RequirementDate = DateTime.Now;
                    this.headerEdit.IsUrgent = isUrgent;
                    this.headerEdit.ModifyTime = DateTime.Now;
                    this.headerEdit.ModifyUser = employeeId;

                    // Every line gets a new modify time, not just the lines that changed.
                    foreach (var item in viewLineCollection)
                    {
                        item.ModifyTime = DateTime.Now;
                    }

                    // Sends a copy of the collection as a list, so later edits to the view do not
                    // change the header that was sent.
                    this.headerEdit.Lines = viewLineCollection.ToList();
                    executeResult = PosClient.PosService.Inventory_EditPurchaseRequisition(out this.message, this.headerEdit);
                }
                else if (this.action == ActionEnum.Add)
                {
                    if (viewLineCollection.Count == 0)
                    {
                        this.MessageInfoShow(string.Format("请添加明细！"), true);
                        return;
                    }

                    bool isUrgent = viewLineCollection.Count(l => l.IsUrgent) > 0;
                    // A new header is built for the current branch, and the service creates it
                    // together with its lines.
                    ViewEntry.PurchaseRequisitionHeader newHeader = new ViewEntry.PurchaseRequisitionHeader
                    {
                        Applicant = employeeId,
                        BranchId = branchId,
                        RequirementDate = DateTime.Now,
                        CreateUser = employeeId,
                        CreateTime = DateTime.Now,
                        IsUrgent = isUrgent
                    };

                    newHeader.Lines = viewLineCollection.ToList();
                    executeResult = PosClient.PosService.Inventory_AddPurchaseRequisition(out this.message, newHeader);
                }

                // A successful save navigates back. A failure shows the service message as a
                // warning and keeps the page open.
                if (executeResult)
                {
                    this.BackView();
                }
                else
                {
                    this.MessageInfoShow(message, true);
                    return;
                }
            }
            catch (Exception e)
            {
                // Exceptions from the service or the login data show as a warning instead of
                // leaving the page.
                this.MessageInfoShow("保存要货申请失败：" + e.Message, true);
            }
        }

        #endregion

        #region 顶部快捷菜单操作
        /// <summary>
        /// 重置
        /// </summary>
        private void ReLoadSetMenuNumber()
        {
            // Clears the keypad buffer so the next key starts a new number.
            this.loadedNumber = string.Empty;
        }

        /// <summary>
        /// 批量数量
        /// </summary>
        /// <param name="operate">操作</param>
        private void SetMenuNumber(object operate)
        {
            var currLine = this.currentLine;
            string strOperate = operate as string;

            // Keeps the current quantity as a fallback for when the buffer does not parse.
            float curNumber = (float)(currLine.Quantity);
            bool isDelAll = false;

            switch (strOperate)
            {
                // Backspace removes the last typed character, for example "12" becomes "1", and
                // with nothing typed it does nothing.
                case "←":
                    if (string.IsNullOrWhiteSpace(this.loadedNumber))
                    {
                        return;
                    }

                    this.loadedNumber = this.loadedNumber.Remove(this.loadedNumber.Length - 1);
                    // Deleting the last character sets the quantity to 1 and clears the buffer, so
                    // the next digit starts over.
                    if (string.IsNullOrWhiteSpace(this.loadedNumber))
                    {
                        this.loadedNumber = "1";
                        isDelAll = true;
                    }

                    break;

                case ".":
                    // The decimal point is added only once.
                    if (!this.loadedNumber.Contains(strOperate))
                    {
                        this.loadedNumber += strOperate;
                    }

                    break;
                default:
                    // Digits are appended: "1" then "2" gives 12.
                    this.loadedNumber += strOperate;
                    break;
            }

            float setNumber = 0;
            // An unparsable buffer, such as a lone ".", keeps the current quantity and clears the
            // buffer.
            if (!float.TryParse(this.loadedNumber, out setNumber))
            {
                setNumber = curNumber;
                this.ReLoadSetMenuNumber();
            }

            if (isDelAll)
            {
                this.ReLoadSetMenuNumber();
            }

            // A zero from the keypad on an unsaved line keeps the line, so that "0.5" can be typed.
            if (setNumber.Equals(0) && currLine.Id <= 0)
            {
                return;
            }
            // A saved line (positive id) can be set to zero here and stays in the list.
            this.SetMaterialNumber(currLine, setNumber);
        }

        /// <summary>
        /// 设置菜品数量
        /// </summary>
        /// <param name="setLine">设置数量的Line</param>
        /// <param name="setNumber">设置数量</param>
        private void SetMaterialNumber(ViewEntry.PurchaseRequisitionLine setLine, float setNumber)
        {
            // A zero quantity removes an unsaved line, and any other value, including zero on a
            // saved line, is written as the new quantity.
            if (setNumber.Equals(0) && setLine.Id <= 0)
            {
                // Moves the selection to the previous line before removing, so a line is still
                // selected afterwards; with one line left it wraps onto that same line.
                this.LineScroll(true, true);
                this.viewLineCollection.Remove(setLine);
            }
            else
            {
                setLine.Quantity = (decimal)setNumber;
            }
        }

        /// <summary>
        /// 菜的清除
        /// </summary>
        /// <param name="operate">操作参数</param>
        private void SetMenuClear(object operate)
        {
        }

        /// <summary>
        /// 菜品其他操作
        /// </summary>
        /// <param name="operate">操作</param>
        private void SetMenuMore(object operate)
        {
            // Runs a context operation on the selected line: "删除" deletes it and "紧急" toggles its
            // urgency. Any other text shows a message saying it is not available.
            var currLine = this.currentLine;
            if (currLine == null)
            {
                return;
            }

            string strOperate = operate as string;
            switch (strOperate)
            {
                case "删除":
                    this.DeleteLine();
                    break;

                case "紧急":
                    this.SetLineUrgent();
                    break;

                default:
                    this.MessageInfoShow(string.Format("操作：{0}不可用！", strOperate));
                    break;
            }
        }

        /// <summary>
        /// 删除明细
        /// </summary>
        private void DeleteLine()
        {
            // Removes the selected line from the view only; the service sees the change on the
            // next save, when the remaining lines are sent.
            var existLine = this.currentLine;
            if (existLine == null)
            {
                return;
            }

            try
            {
                // Moves the selection up first, so a neighbour stays selected after the removal.
                this.LineScroll(true, true);
                this.viewLineCollection.Remove(existLine);
            }
            catch (Exception e)
            {
                bool isWarring = true;
                this.MessageInfoShow(e.Message, isWarring);
            }
        }

        /// <summary>
        /// 更多---紧急
        /// </summary>
        /// <param name="operate"></param>
        private void SetMenuUrgent(object operate)
        {
            // Takes the same operation names as SetMenuMore and gives the same results.
            var currLine = this.currentLine;
            if (currLine == null)
            {
                return;
            }

            string strOperate = operate as string;

            switch (strOperate)
            {
                case "删除":
                    this.DeleteLine();
                    break;

                case "紧急":
                    this.SetLineUrgent();
                    break;

                default:
                    this.MessageInfoShow(string.Format("操作：{0}不可用", strOperate));
                    break;
            }
        }

        private void SetLineUrgent()
        {
            var currLine = this.currentLine;
            if (currLine == null)
            {
                return;
            }

            try
            {
                // Flips the urgency of the line in place. It is not merged with a line of the same
                // material that has the other urgency.
                currLine.IsUrgent = !currLine.IsUrgent;
            }
            catch (Exception e)
            {
                bool isWarring = true;
                this.MessageInfoShow(e.Message, isWarring);
            }
        }
        #endregion

        #region 动作操作
        /// <summary>
        /// 返回按钮
        /// </summary>
        /// <param name="sender">返回按钮</param>
        /// <param name="e">点击事件</param>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            this.BackView();
        }

        /// <summary>
        /// 菜品列表/菜单切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CkBoxDefaultList_OnClick(object sender, RoutedEventArgs e)
        {
            // Stores the picker choice in the app configuration and rebuilds the picker to match
            // it.
            bool isDishList = this.CkBoxDefaultList.IsChecked ?? false;
            AppConfig.IsDishListShow = isDishList;
            this.InitDishList(isDishList);

            // On every toggle after the first, one back entry is removed from the navigation
            // service that hosts this page.
            if (checkedCount > 0)
            {
                this.NavigationService.RemoveBackEntry();
            }

            // Counts the toggles; BackView looks at this count to decide whether to go back a
            // second step.
            checkedCount++;
        }

        /// <summary>
        /// 向上滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBaseTop_OnClick(object sender, RoutedEventArgs e)
        {
            this.LineScroll(true, true);
        }

        /// <summary>
        /// 向下滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBaseBottom_OnClick(object sender, RoutedEventArgs e)
        {
            this.LineScroll(false, true);
        }

        /// <summary>
        /// 保存要货申请
        /// </summary>
        /// <param name="sender">【下一项操作按钮】</param>
        /// <param name="e">事件</param>
        private void ButtonNextOpearte_OnClick(object sender, RoutedEventArgs e)
        {
            this.SaveForm();
        }

        /// <summary>
        /// 功能区【更多操作菜单：菜品】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MaterialMenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            // The text of the clicked menu item is used as the operation name, so it must match
            // one of the names in SetMenuMore.
            var menuItem = sender as MenuItem;
            if (menuItem != null)
            {
                string operate = menuItem.Header.ToString();
                this.SetMenuMore(operate);
            }
        }
        #endregion

        /// <summary>
        /// 用于搜索；不包括搜索【联动菜-配方明细】
        /// </summary>
        /// <param name="category">菜品分类限制</param>
        /// <param name="searchTxt">条件</param>
        /// <param name="limit">返回数量限制（若为0＝不做数量限制）</param>
        /// <param name="allowPriceSearch">允许搜索时价格</param>
        /// <returns>满足搜索条件的菜品</returns>
        public static List<ViewEntry.Material> SearchMaterialDeeply(ViewEntry.MaterialCategory category, string searchTxt, int limit = 20, bool allowPriceSearch = false, bool isPur = false)
        {
            // An empty search text or a missing category returns an empty list without calling the
            // service.
            List<ViewEntry.Material> searchList = new List<ViewEntry.Material>();
            if (string.IsNullOrWhiteSpace(searchTxt))
            {
                return searchList;
            }
            if (category == null)
            {
                return searchList;
            }

            string strMessage = string.Empty;
            // A category id of 0 keeps materials of every category, and any other id keeps only
            // that category.
            var lstMat = PosClient.PosService.Inventory_GetAllMaterial(out strMessage, category.Id, isPur).Where(material => category.Id.Equals(0) || material.CategoryId == category.Id);
            foreach (var material in lstMat)
            {
                // Matches when the code or the number starts with the search text, ignoring case:
                // "ab" matches the code "ABC1".
                if ((!string.IsNullOrWhiteSpace(material.Code) && material.Code.ToUpper().StartsWith(searchTxt.ToUpper()))
                    || (!string.IsNullOrWhiteSpace(material.No) && material.No.ToUpper().StartsWith(searchTxt.ToUpper())))
                {
                    searchList.Add(material);
                    // A limit of 0 returns every match; otherwise the loop stops at the limit, for
                    // example after the 20th match with the default.
                    if (limit.Equals(0) == false)
                    {
                        if (searchList.Count.Equals(limit))
                        {
                            break;
                        }
                    }
                }
            }

            return searchList;
        }


        /// <summary>
        /// 返回添加之后的字符串
        /// </summary>
        /// <param name="loadedString">已有的字符串</param>
        /// <param name="addString">增加的字符串</param>
        /// <returns>返回添加后的字符串（多部分以半角的“，”隔开）</returns>
        public static string AddToString(string loadedString, string addString)
        {
            // Joins with a comma: "a" and "b" give "a,b". An empty or blank first value gives the
            // second value alone.
            string result = null;

            if (string.IsNullOrWhiteSpace(loadedString))
            {
                result = addString;
            }
            else
            {
                result = string.Format("{0},{1}", loadedString, addString);
            }

            return result;
        }

        /// <summary>
        /// 重组明细，整理配方明细
        /// </summary>
        /// <param name="dishList">明细</param>
        /// <param name="filterGreaterThanZero">过滤大于0数量的数据</param>
        /// <returns></returns>
        public static List<ViewEntry.ViewBillDish> DistantViewBillDishList(IList<ViewEntry.ViewBillDish> dishList, bool filterGreaterThanZero = false)
        {
            // Merges dish rows into one row per bill and key, keeping the first row of each group.
            List<ViewEntry.ViewBillDish> returnResult = new List<ViewEntry.ViewBillDish>();
            if (dishList != null && dishList.Any())
            {
                Dictionary<string, int> ContainIds = new Dictionary<string, int>();

                foreach (var item in dishList)
                {
                    // Package rows are keyed by copy code, and other rows by name and price, for
                    // example "Tea-12".
                    string virtualKey = item.IsPackage ? item.CopyCode : string.Format("{0}-{1}", item.DishName, item.Price);
                    if (!ContainIds.ContainsKey(string.Format("{0}-{1}", item.BillId, virtualKey)))
                    {
                        float count = 0;

                        if (item.IsPackage)
                        {
                            // Sums the numbers of all rows in the same group, so rows of 2 and 3
                            // become one row of 5.
                            count = dishList.Where(n => n.BillId == item.BillId && n.DishId == item.DishId && n.Price.Equals(item.Price) && n.CopyCode == item.CopyCode).Sum(n => n.Number);
                        }
                        else
                        {
                            count = dishList.Where(n => n.BillId == item.BillId && n.DishId == item.DishId && n.Price.Equals(item.Price) && n.DishName.Equals(item.DishName)).Sum(n => n.Number);
                        }

                        // The summed number is written into the input row itself, so the caller's
                        // list is changed as well.
                        item.Number = count;
                        bool isAdd = false;
                        if (filterGreaterThanZero)
                        {
                            // With filterGreaterThanZero, groups whose total is zero or less are
                            // left out of the result.
                            if (!(count > 0))
                            {
                                isAdd = true;
                            }
                        }

                        if (!isAdd)
                        {
                            returnResult.Add(item);
                        }

                        // Records the group key so later rows of the same group are skipped.
                        ContainIds.Add(string.Format("{0}-{1}", item.BillId, virtualKey), item.BillId);
                    }
                }
            }

            return returnResult;
        }
        
        private void ImportData()
        {
            // Lets the user pick an existing requisition whose lines are copied in.
            DialogSelectRequestion dialogSelect = new DialogSelectRequestion();
            dialogSelect.Owner = App.Current.MainWindow;
            
            bool? isOK = dialogSelect.ShowDialog();
            // The import runs only when the dialog returns true.
            if (isOK.GetValueOrDefault() && isOK.HasValue)
            {
                string strConfirm = "已有申请单数据，如果选择导入，则会清除之前填写的内容，是否导入？";
                // Existing lines are replaced only after the user confirms.
                if (viewLineCollection.Count > 0)
                {
                    EldeNia.UIL.UI.Dialog.DialogConfirm questest = new EldeNia.UIL.UI.Dialog.DialogConfirm(strConfirm, false, "");
                    questest.Owner = App.Current.MainWindow;

                    questest.ShowDialog();
                    bool? dialogResult = questest.DialogResult;
                    if (!(dialogResult.GetValueOrDefault() && dialogResult.HasValue))
                    {
                        return;
                    }
                }
                
                try
                {
                    var lstRequestionLine = dialogSelect.currentLines;

                    // An empty selection leaves the current lines untouched.
                    if (lstRequestionLine != null && lstRequestionLine.Any())
                    {
                        viewLineCollection.Clear();

                        foreach (var line in lstRequestionLine)
                        {
                            // Imported lines get new negative ids -1, -2, and so on, so they are
                            // treated as unsaved lines of this requisition.
                            line.Id = (this.viewLineCollection.Count + 1) * -1;
                            viewLineCollection.Add(line);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure during the copy shows a warning; lines added before the failure
                    // stay in the list.
                    MessageInfoShow("导入单据失败。", isWarring: true);
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Starts the import of lines from another requisition.
            ImportData();
        }
    }
}
