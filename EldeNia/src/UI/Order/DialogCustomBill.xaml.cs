/*
 * Lets the user set one fixed banquet price for a chosen set of dishes on a bill and spreads that
 * price across those dishes. The constructor loads the bill's dishes, or the dishes of each
 * connected bill, into billC. It then totals them and works out the initial adjusted prices. On
 * Loaded, the category ids collected by ProcessBill become a checkable category tree. Checking a
 * category, clicking a dish check box or editing the price box recalculates the selected original
 * amount (SelectedPrice) and rescales the selected dishes' prices through RefreshBill and
 * AdjustPrice. Confirm copies the adjusted bill and its dishes into entries and submits them, with
 * any connected bills, in a single service call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.UC;
using System.Windows.Input;
using EldeNia.UIL.Custom;

namespace EldeNia.UIL.UI.Order
{
    public partial class DialogCustomBill : EldeNia.UIL.UI.Dialog.BaseDialog
    {
        /// <summary>
        /// 授权员工
        /// </summary>
        private Employee _authorizedEmployee = null;

        /// <summary>
        /// 打印数据对象
        /// </summary>
        System.Windows.Data.ObjectDataProvider _keyShowBill = null;

        /// <summary>
        /// 原账单对象
        /// </summary>
        public ViewBill billC;

        /// <summary>
        /// 选中的账单
        /// </summary>
        private List<Bill> _connectBills = new List<Bill>();

        /// <summary>
        /// 该账单中的所有菜品的分类  用来生成Tree
        /// </summary>
        private List<Int32> _categoryIds = new List<Int32>();
        /// <summary>
        /// Stays null until InitDishCategorys runs from Loaded, and holds only categories that some
        /// dish on the bill uses.
        /// </summary>
        private List<ViewDishCategory> _categorys = null;

        /// <summary>
        /// 消息框
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Tree绑定集合
        /// </summary>
        private ObservableCollection<TreeViewItemModel> collection = new ObservableCollection<TreeViewItemModel>();

        /// <summary>
        /// 根节点
        /// </summary>
        private TreeViewItemModel root = TreeViewItemModel.GetDefaultTreeViewItemModelRoot();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="viewBill"></param>
        /// <param name="employee"></param>
        public DialogCustomBill(ViewBill viewBill, Employee employee)
        {
            InitializeComponent();
            billC = viewBill;
            //空的默认是当前操作员
            if (employee == null)
            {
                // A null employee means the customisation is recorded under the logged-in
                // operator.
                employee = PosClient.LoginedEmployee;
            }
            _authorizedEmployee = employee;
            // LoadBillsAndDishs must run first, because ProcessBill reads billC.ViewBillDishList
            // and fills _categoryIds, which Loaded later needs.
            LoadBillsAndDishs();
            ProcessBill();

            this.Loaded += new RoutedEventHandler(DialogCustomBill_Loaded);
            this.KeyDown += DialogCustomBill_KeyDown;
        }

        private void DialogCustomBill_Loaded(object sender, RoutedEventArgs e)
        {
            _keyShowBill = (this.FindResource("KeyShowBill") as System.Windows.Data.ObjectDataProvider);
            // Pointing the data provider at billC lets the XAML bindings that use the KeyShowBill
            // resource show this bill's fields.
            _keyShowBill.ObjectInstance = billC; 

            // Depends on _categoryIds, which ProcessBill filled during construction.
            InitDishCategorys();
            InitCollection();
            TreeBill.ItemsSource = collection;
            txtCustomPrice.Focus();
        }


        /// <summary>
        /// 回车确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DialogCustomBill_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
                    Confirm();
                    // Marking the key handled stops Enter from also reaching the focused control.
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// 确认按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_Event(object sender, System.EventArgs e)
        {
            Confirm();
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the dialog with a false result and submits nothing.
            DialogResult = false; 
        }

        /// <summary>
        /// 宴会单价格改变单元格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCustomPrice_TextChanged(object sender, TextChangedEventArgs e)
        {
            var text = txtCustomPrice.Text.Trim();
            // Text with a decimal point is rejected here and the current prices are kept, so only
            // whole banquet prices reach RefreshBill.
            if (text.Contains("."))
            {
                ShowMessage("宴会单价格不能为小数！", true);
                txtCustomPrice.SelectAll();
                return;
            }
            RefreshBill();
        }

        #region  ----------封装 -------------

        /// <summary>
        /// 缓存菜品分类Tree
        /// </summary>
        private void InitCollection()
        {
            // Leaves the tree empty when the bill's dishes match no known category.
            if (_categorys != null && _categorys.Count > 0)
            {
                foreach (var item in _categorys)
                {
                    // The default root is passed as parent so that each top-level category hangs
                    // under one shared root model.
                    TreeViewItemModel treeViewItemModel = CreateTreeViewItemModelFromFoodCategoryRecursive(root, item);
                    treeViewItemModel.Checked += Checked;
                    treeViewItemModel.Unchecked += Unchecked;
                    treeViewItemModel.Indeterminate += Indeterminate;
                    collection.Add(treeViewItemModel);
                } 
            }
        }
               
        #region -----------Tree相关--------------
        /// <summary>
        /// Partial check states are ignored, so only a full check or uncheck changes which dishes
        /// are selected.
        /// </summary>
        void Indeterminate(object sender, System.Windows.RoutedEventArgs e)
        {
            return;
        }

        void Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            TreeViewItemModel tree = sender as TreeViewItemModel;
            if (tree == null)
            {
                return;
            }
            ViewDishCategory foodCategory = tree.Source as ViewDishCategory;
            // The event only carries the tree model, so the category is taken from its Source.
            CheckChildren((ViewDishCategory)foodCategory, false);
        }

        void Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            TreeViewItemModel tree = sender as TreeViewItemModel;
            if (tree == null)
            {
                return;
            }
            ViewDishCategory foodCategory = tree.Source as ViewDishCategory;
            CheckChildren((ViewDishCategory)foodCategory, true);
        }

        /// <summary>
        /// 类别下的菜品设置为宴会单菜品
        /// </summary>
        /// <param name="foodCategory"></param>
        /// <param name="b"></param>
        private void CheckChildren(ViewDishCategory foodCategory, bool b)
        {
            var viewBillDishes = billC.ViewBillDishList;
            foreach (var item in viewBillDishes)
            {
                // Only dishes whose CategoryId equals this exact category are changed; dishes in
                // child categories are not matched here.
                if (foodCategory.Id == item.CategoryId)
                {
                    item.IsCustom = b;
                }
            }
            // Recomputes SelectedPrice and, unless it is zero, re-spreads the banquet price across
            // the new selection.
            CalcTotalPrice();
            txtCustomPrice.Focus();
            txtCustomPrice.SelectAll();
        }

        /// <summary>
        /// Recalculates after a single dish check box is clicked, since that changes IsCustom on
        /// one row.
        /// </summary>
        private void CheckBox_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            CalcTotalPrice();
        }

        /// <summary>
        /// Builds the node for the category and one level of child nodes under it; children of
        /// those children are not visited.
        /// </summary>
        private TreeViewItemModel CreateTreeViewItemModelFromFoodCategoryRecursive(TreeViewItemModel parent, ViewDishCategory category)
        {
            TreeViewItemModel treeViewItemModel = new TreeViewItemModel(parent, category);

            if (category.ChrildViewDishCategoryList != null && category.ChrildViewDishCategoryList.Count > 0)
            {
                foreach (var item in category.ChrildViewDishCategoryList)
                {
                    TreeViewItemModel childModel = new TreeViewItemModel(treeViewItemModel,
                        item);
                    // Each child gets the same handlers as top-level nodes, so checking a
                    // subcategory selects that subcategory's dishes.
                    childModel.Checked += Checked;
                    childModel.Unchecked += Unchecked;
                    childModel.Indeterminate += Indeterminate;
                }
            }

            return treeViewItemModel;
        }
        #endregion

        /// <summary>
        /// 根据账单类型加载账单中的菜品
        /// </summary>
        private void LoadBillsAndDishs()
        {
            try
            {
                var viewBillDishes = new List<ViewBillDish>();
                ViewBill viewBill = billC;
                // A non-empty ConnectBill means the dishes come from each connected bill id
                // instead of from this bill's own id.
                if (!string.IsNullOrEmpty(viewBill.ConnectBill))
                {
                    var connectBillIds = viewBill.GetConnectBillIds();
                    foreach (var id in connectBillIds)
                    {
                        Bill connectBill = PosClient.PosService.GetBillById(id);
                        // Guest counts of the connected bills are summed into the shown bill.
                        viewBill.CustomerNumber += connectBill.CustomerNumber;
                        var connectBillDishs = PosClient.PosService.GetBillDishListByBillId(id);
                        // Each dish is copied with the authorized employee's id and name attached,
                        // keeping its quantity and retreat memo.
                        connectBillDishs.ForEach(vb => viewBillDishes.Add(ViewBillDish.CopyToViewBillDish(vb, vb.Number,
                            _authorizedEmployee.Id,
                            _authorizedEmployee.Name,
                            vb.RetreatMemo)));
                        // Kept so that Confirm can mark each connected bill as a banquet bill too.
                        _connectBills.Add(connectBill);
                    }
                }
                else
                {
                    PosClient.PosService.GetBillDishListByBillId(viewBill.Id).ForEach(b => viewBillDishes.Add(ViewBillDish.CopyToViewBillDish(b, b.Number,
                            _authorizedEmployee.Id,
                            _authorizedEmployee.Name,
                            b.RetreatMemo)));
                }

                viewBill.ViewBillDishList = viewBillDishes;
                // This first sum uses Price without Number; CalcTotalPrice in ProcessBill replaces
                // it with the quantity-weighted original amount.
                billC.SelectedPrice = billC.ViewBillDishList.Where(f => f.IsCustom == true).Sum(f => f.Price);
            }
            catch (Exception ex)
            {
                // Any failure while loading is rethrown with a readable message and the original
                // exception inside, so the constructor fails.
                throw new Exception("获取订单中的菜品信息时出错！", ex);
            }
        }

        /// <summary>
        /// 处理账单
        /// </summary>
        private void ProcessBill()
        {
            var billDishs = billC.ViewBillDishList;

            // The dictionary de-duplicates ids, so _categoryIds keeps each category once in the
            // order it first appears.
            var categoryDictionary = new Dictionary<int, int>();
            var totalPrice = 0.0f;
            foreach (var item in billDishs)
            {
                var dishCategoryId = item.CategoryId;

                if (!categoryDictionary.ContainsKey(dishCategoryId))
                {
                    categoryDictionary.Add(dishCategoryId, dishCategoryId);
                    _categoryIds.Add(dishCategoryId);
                }
                // The displayed total covers every dish on the bill, selected or not, at its
                // current price times quantity.
                totalPrice += item.Price * item.Number;
            }
            // Rounded to the branch's configured payment decimals.
            txtTotalPrice.Text = NumberHelper.GetRound(totalPrice, PosClient.CurrentBranch.DefaultPaymentDecimals).ToString();
            dgDishList.ItemsSource = billDishs;
            // Sets SelectedPrice from the dishes already marked custom and, when that is non-zero,
            // runs RefreshBill against the current text of the price box.
            CalcTotalPrice();
            // This sum multiplies by Number. It replaces the CustomPrice set during
            // CalcTotalPrice.
            billC.CustomPrice = billC.ViewBillDishList.Where(f => f.IsCustom == true).Sum(f => f.OriginalPrice * f.Number);
            // With CustomPrice equal to SelectedPrice the ratio is 1, so selected dishes keep
            // their original prices, rounded up to one decimal.
            AdjustPrice();
        }

        private void InitDishCategorys()
        {
            var allCategorys = PosClient.PosService.GetDishCategoryList();
            _categorys = new List<ViewDishCategory>();
            foreach (var id in _categoryIds)
            {
                // Ids with no matching category in the service list are skipped.
                var cate = allCategorys.FirstOrDefault(o => o.Id == id);
                if (cate != null)
                {
                    _categorys.Add(ViewDishCategory.CopyToViewDishCategory(cate));
                }
            }
        }

        /// <summary>
        /// 已选金额改变:已选以原价为金额计算
        /// </summary>
        private void CalcTotalPrice()
        {
            float amount = 0.0f;
            foreach (var item in billC.ViewBillDishList)
            {
                if (item.IsCustom == true)
                {
                    // The selection is measured at original prices times quantity, so earlier
                    // adjustments never compound.
                    amount += item.OriginalPrice * item.Number;
                }
            }
            billC.SelectedPrice = amount;
            // With nothing selected, prices are not re-spread here.
            if (billC.SelectedPrice.CompareTo(0.0f) == 0)
            {
                return;
            }
            RefreshBill();
        }
        /// <summary>
        /// 刷新账单对象
        /// </summary>
        private void RefreshBill()
        {
            float price = 0.0f;
            // On bad input CustomPrice keeps its old value; resetting the text to "0" raises
            // TextChanged again, which re-enters this method with 0.
            if (!float.TryParse(txtCustomPrice.Text.Trim(), out price))
            {               
                ShowMessage("宴会价错误，请重填！", true);
                txtCustomPrice.Text = "0";
                txtCustomPrice.Focus();
                txtCustomPrice.SelectAll();
                return;
            }
            // Negative prices get the same reset as unparsable text.
            if (price < 0)
            {
                ShowMessage("宴会价错误，请重填！", true);
                txtCustomPrice.Text = "0";
                txtCustomPrice.Focus();
                txtCustomPrice.SelectAll();
                return;
            }

            billC.CustomPrice = price;
            AdjustPrice();
        }

        //采用相比折扣
        private void AdjustPrice()
        {
            // Unselected dishes go back to original price on every pass, so deselecting a dish
            // undoes its earlier discount.
            var selectItems = new List<ViewBillDish>();

            var billDishs = billC.ViewBillDishList;

            foreach (var item in billDishs)
            {
                if (item.IsCustom)
                {
                    selectItems.Add(item);
                }
                else
                {
                    item.Price = item.OriginalPrice;
                    item.TotalPrice = item.OriginalPrice * item.Number;
                }
            }

            // Without a selected original amount there is nothing to scale against, so selected
            // dishes keep their last prices.
            if (billC.SelectedPrice <= 0)
            { 
                return;
            }

            // A banquet price of zero makes every selected dish free.
            if (billC.CustomPrice <= 0)
            {
                foreach (var item in selectItems)
                {
                    item.Price = 0;
                    item.TotalPrice = 0;
                }
                return;
            }

            //乘以折扣率比例
            float tempPrice = billC.CustomPrice / billC.SelectedPrice;
            float sumPrice = 0;
            foreach (var item in selectItems)
            {
                // Each unit price is scaled by CustomPrice / SelectedPrice and rounded up to 0.1;
                // e.g. dishes 30×1 and 20×2 with banquet price 50 give ratio 50/70, so 21.5 and
                // 14.3, totals 21.5 and 28.6, sum 50.1.
                item.Price = Convert.ToSingle(Math.Ceiling(item.OriginalPrice * tempPrice * 10) / 10);
                item.TotalPrice = item.Price * item.Number;
                sumPrice += item.TotalPrice.Value;
            }

            // Because prices are rounded up, the sum usually overshoots; in the example the
            // difference is 0.1.
            float difference = sumPrice - billC.CustomPrice;
            // This is an exact float comparison, so only a sum that matches exactly skips the
            // correction.
            if (difference == 0)
            {
                return;
            }

            // Items with the smallest quantity are corrected first, since changing their unit
            // price moves the total in the smallest steps.
            var tbs = selectItems.OrderBy(p => p.Number);
            foreach (var item in tbs)
            {
                // An item whose whole total is no larger than the remaining difference is left
                // alone rather than pushed to zero or below.
                if (item.TotalPrice.Value <= difference)
                {
                    continue;
                }
                var totalPriceTemp = item.TotalPrice;
                // The difference is taken off this item's total and the unit price is rounded to
                // one decimal using Math.Round's default midpoint-to-even rule; in the example
                // 21.5 becomes 21.4.
                item.Price = Convert.ToSingle(Math.Round((item.TotalPrice.Value - difference) / item.Number, 1));
                item.TotalPrice = item.Price * item.Number;
                // Only the amount actually removed is subtracted, since rounding can leave part of
                // the difference for the next item.
                difference -= totalPriceTemp.Value - item.TotalPrice.Value;
                // Within 0.1 the remainder is treated as settled; in the example the difference
                // reaches about 0 after one item and the total is 50.
                if (difference > -0.1 && difference < 0.1)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 确认
        /// </summary>
        private void Confirm()
        {
            Bill bill;
            List<BillDish> billDishs;
            // Called before the try block, so errors while copying are not caught by the handler
            // below.
            GetCustomedBill(out bill, out billDishs);
            try
            {
                // Submitting with no selected dish is refused with a warning and the dialog stays
                // open.
                if (billDishs.Count(p => p.IsCustom == true) == 0)
                {
                    ShowMessage("自定义账单(宴会单)失败!\r\n未选取任何菜品!", true);
                    return;
                }

                List<Bill> bills = new List<Bill>();
                bill.CustomBillEmployeeId = _authorizedEmployee.Id;
                bill.CustomBillEmployeeName = _authorizedEmployee.Name;
                // BillType 1 marks the bill as a banquet bill, and connected bills get the same
                // mark below.
                bill.BillType = 1;
                bills.Add(bill);
                foreach (Bill connectBill in _connectBills)
                {
                    // Each connected bill is fetched again, so the submitted copy reflects the
                    // service's latest data instead of the one loaded at construction.
                    Bill con = PosClient.PosService.GetBillById(connectBill.Id);
                    con.CustomBillEmployeeId = _authorizedEmployee.Id;
                    con.CustomBillEmployeeName = _authorizedEmployee.Name;
                    con.BillType = 1;
                    bills.Add(con);
                }

                // All bills and the dish list go in one call, and only a true result closes the
                // dialog with success.
                if (PosClient.PosService.CustomBills(bills, billDishs))
                {
                    DialogResult = true;
                    return;
                }
                else
                {
                    ShowMessage("自定义账单(宴会单)失败!", true);
                }
            }
            catch (Exception e)
            {
                // Failures are logged with the full exception and shown as a short message,
                // leaving the dialog open.
                LogHelper.Error("自定义账单失败：" + e.ToString());
                ShowMessage("自定义账单出错!", true);
            }

        }

        /// <summary>
        /// Builds the entries that Confirm submits: a copy of billC marked as a banquet bill plus
        /// one BillDish per dish.
        /// </summary>
        public void GetCustomedBill(out Bill bill, out List<BillDish> billDishes)
        {
            bill = ViewBill.CopyToBill(billC);
            bill.BillType = 1;
            var viewBillDishes = billC.ViewBillDishList;
            billDishes = new List<BillDish>();
            foreach (var item in viewBillDishes)
            {
                var billDish = ViewBillDish.CopyToBillDish(item);
                // Selected dishes carry their adjusted unit price; all others are written back at
                // original price with IsCustom cleared.
                if (item.IsCustom == true)
                {
                    billDish.IsCustom = true;
                    billDish.Price = item.Price;
                }
                else
                {
                    billDish.IsCustom = false;
                    billDish.Price = item.OriginalPrice;
                }
                billDishes.Add(billDish);
            }
        }
        #endregion

        #region ----------控件相关 ----------
        /// <summary>
        /// 键盘调用
        /// </summary>
        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard: closes it when open, otherwise opens a full keyboard
            // at the bottom.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double pos_x = -10;
                Boolean if_allow_drag = true;
                // The keyboard is offset 10 units to the left, placed at vertical offset 0, and
                // can be dragged.
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, false, false, pos_x, (double)0, if_allow_drag);
            }
        }
        private void btnKeyboard_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            KeyboradTool();
        }



        /// <summary>
        /// 信息提示
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            // The hint only animates if the Story4Hint resource is found; the title is set either
            // way.
            Storyboard storyboard = this.FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isWarring"></param>
        private void ShowMessage(string message, bool isWarring = false)
        {
            // Green marks a normal message and red marks a warning.
            System.Windows.Media.Color c = System.Windows.Media.Color.FromArgb(255, 133, 192, 59);//正确
            if (isWarring)
            {
                c = System.Windows.Media.Color.FromArgb(255, 226, 78, 48);//错误
            }
            //顶部信息提示条 
            HintCenter.Background = new System.Windows.Media.SolidColorBrush(c);
            // The delegate is created again on every call and invoked at once, so the field only
            // ever holds the latest one.
            this.messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            this.messageTrigger(message);
        }
        #endregion
    }
}
