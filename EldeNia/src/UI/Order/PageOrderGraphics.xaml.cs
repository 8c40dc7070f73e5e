/*
 * Drives a WPF dish-picking page for taking orders. A fixed top-level filter list narrows the
 * category tree built from PosClient.DishCategoryList, and each category level appears as a
 * UCCategoryMenu row in categoryCollection. Picking a leaf or a "全部" entry fills
 * inCategoryDishList, which LoadDish pages into dishCollection to fit the list box. Clicking a
 * dish or pressing keypad +/- in the search box raises OrderDishEvent, while the right-hand menu
 * (number keys, tastes, practices, add-ons, more actions) raises OperateDishEvent with the menu
 * name and item. The paging state (ItemCount, ItemMaxCount, the stored box size) is shared by
 * LoadDish, the navigation buttons and the search.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Order
{
    public partial class PageOrderGraphics : Page
    {

        #region 全局变量

        /// <summary>
        /// One UCCategoryMenu per visible category level, top level first; DelCategoryItem trims
        /// from the end, so the last entry is the deepest level shown.
        /// </summary>
        private ObservableCollection<UCCategoryMenu> categoryCollection = new ObservableCollection<UCCategoryMenu>();
        /// <summary>
        /// The current page of dishes, bound to ListBoxDish in DataProvider; while paging is active
        /// it holds at most ItemCount items.
        /// </summary>
        private ObservableCollection<ViewDish> dishCollection = new ObservableCollection<ViewDish>();
        /// <summary>
        /// Full dish list for the current category or search result; dishCollection is a window
        /// into it, and the paging handlers find that window's position with IndexOf on this list.
        /// </summary>
        private IList<ViewDish> inCategoryDishList = new List<ViewDish>();

        /// <summary>
        /// 是否需要显示全部
        /// </summary>
        private bool hasBoth = true;

        /// <summary>
        /// Category tree built by InitStackDishCategory; it keeps only categories that have dishes
        /// directly or through children, and when hasBoth is set each parent with children gets a
        /// leading "全部" entry.
        /// </summary>
        private IList<ViewDishCategory> dishCategoryList;
        /// <summary>
        /// The selected top-level filter; its Name chooses the category filter in
        /// lstBoxCustomCategory_SelectionChanged and the dish filter in InnerDish.
        /// </summary>
        private ViewDishCategory currentCustomCategory;
        /// <summary>
        /// Category last picked in any UCCategoryMenu row; an empty search text reloads dishes from
        /// it.
        /// </summary>
        private ViewDishCategory currentDishCategory;
        /// <summary>
        /// Set only when the category being left has CategoryId 0, so it remembers the last
        /// top-level category; GetDifferHeight measures the height change against it.
        /// </summary>
        private ViewDishCategory preDishCategory;
        private ViewDish currentDish;

        ////点击菜式，传递事件
        public event OrderDishDelegate OrderDishEvent;
        /// <summary>
        /// number is the quantity change: 1 for a dish click or the keypad plus, -1 for the keypad
        /// minus.
        /// </summary>
        public delegate void OrderDishDelegate(ViewDish dish, float number, string message = null);
        /// <summary>
        /// Raises OrderDishEvent only when a handler is attached; with none, dish clicks and +/-
        /// keys have no effect.
        /// </summary>
        void OrderDish(ViewDish dish, float number, string message = null)
        {
            if (OrderDishEvent != null)
            {
                OrderDishEvent(dish, number, message);
            }
        }

        ///在菜式上右键 操作
        public event OperateDishDelegate OperateDishEvent;
        /// <summary>
        /// enumOperate carries the right-hand menu name (such as "口味" or "更多") or "清除"; operate
        /// carries the chosen item string or, for "清除", the current menu name.
        /// </summary>
        public delegate void OperateDishDelegate(string enumOperate, object operate, string message = null);
        void OperateDish(string enumOperate, object operate, string message = null)
        {
            if (OperateDishEvent != null)
            {
                OperateDishEvent(enumOperate, operate, message);
            }
        }

        /// <summary>
        /// Dishes per page, computed as columns × rows in LoadDish; it is also the step size for
        /// previous/next paging.
        /// </summary>
        public int ItemCount = 0;

        /// <summary>
        /// Count of inCategoryDishList at the last LoadDish; next-page navigation stops at this
        /// index.
        /// </summary>
        private int ItemMaxCount = 0;
        /// <summary>
        /// The adjusted box size stored by LoadDishBoxSize; when the raw ActualWidth and
        /// ActualHeight equal these values, that method returns them without further adjustment.
        /// </summary>
        private int preBoxWidth = 0;
        private int preBoxHeight = 0;

        /// <summary>
        /// 菜式列宽
        /// </summary>
        private const int DishWidth = 112;
        /// <summary>
        /// 菜式行高度
        /// </summary>
        private const int DishHeight = 80;
        /// <summary>
        /// 菜式导航宽度
        /// </summary>
        private const int NavigateWidth = 50;
        /// <summary>
        /// 每种菜单的高度
        /// </summary>
        private const int MenuHeight = 48;

        ////第四区域，菜式备注
        private string currentDishCustomMenu;
        /// <summary>
        /// Bill line handed in by ReLoadDishMenu; it supplies the dish for the taste/practice
        /// defaults and decides the gift/restore label in the "更多" menu.
        /// </summary>
        private BillDish selectBillDish;
        /// <summary>
        /// Dish looked up lazily from selectBillDish by ParseBillDish; ReLoadDishMenu clears it so
        /// the next lookup uses the new bill line.
        /// </summary>
        private ViewDish selectDish;

        /// <summary>
        /// 备注中的数字键盘按钮
        /// </summary>
        private static List<string> numberKeys;

        /// <summary>
        /// 菜品右键菜单是否已变化
        /// </summary>
        private static bool hasChangedMenu = false;

        /// <summary>
        /// 菜品右键菜单
        /// </summary>
        private IList<string> dishMenuList;

        #endregion

        #region 构造方法

        public PageOrderGraphics()
        {
            InitializeComponent();

            // The data loading waits for Loaded, because LoadDish sizes the page from the list
            // box's ActualWidth and ActualHeight, which are 0 before layout.
            Loaded += PageOrderGraphics_Loaded;

            KeyDown += PageOrderGraphics_KeyDown;

            // Width is the explicitly set width; when it is unset it is NaN, the comparison is
            // false and the XAML search box size stays.
            var width = this.Width;
            if (width > 690)
            {
                txtSearch.Width = 125;
                btnSearch.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 传递删除下单按钮,下单按钮分开2区
        /// </summary>
        /// <param name="hasMemoPanel"></param>
        public PageOrderGraphics(bool hasMemoPanel = true)
            : this()
        {
            // Passing false shrinks the memo row and hides the clear button and both right-hand
            // menu lists.
            LoadMemoPanel(hasMemoPanel);
        }

        /// <summary>
        /// 传递删除下单按钮,下单按钮分开2区,块状搜索栏显示，及传递外卖估清链接
        /// </summary>
        /// <param name="hasMemoPanel"></param>
        public PageOrderGraphics(bool hasMemoPanel = true, string Ching = "估清")
            : this()
        {
            LoadMemoPanel(hasMemoPanel);
            // Only the literal "估清" turns on takeout mode; TypeChing then keeps the search box
            // wide in Page_SizeChanged, stops click refreshes in Page_MouseLeftButtonDown and
            // picks the keyboard offset in KeyboradTool.
            if (Ching.Equals("估清"))
            {
                TypeChing = "估清";
                txtSearch.Width = 125;
                btnSearch.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 外卖估情用判断
        /// </summary>
        private string TypeChing = "";

        /// <summary>
        /// 删除下单按钮区域
        /// </summary>
        private void LoadMemoPanel(bool isLoad = true)
        {
            // With the default true nothing changes; false sets the memo row to 45 high and
            // collapses the clear button and both menu lists.
            if (!isLoad)
            {
                MemoDefinition.Height = new GridLength(45);
                ButtomClearMemo.Visibility = Visibility.Collapsed;
                ListBoxDishMenu.Visibility = Visibility.Collapsed;
                ListBoxCustomDishMenu.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The order matters: LoadDishCategory must fill dishCategoryList before LoadCustomMeun
        /// selects the first filter, because that selection's handler queries the list at once.
        /// InitDishMenu then opens the number keys, and the focus goes to the search box.
        /// </summary>
        private void PageOrderGraphics_Loaded(object sender, RoutedEventArgs e)
        {
            DataProvider();

            LoadDishCategory();

            LoadCustomMeun();

            InitDishMenu();

            DefaultFocus();
        }

        /// <summary> 键盘上下键的交互 </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void PageOrderGraphics_KeyDown(object sender, KeyEventArgs e)
        {
            // Sends most keys to the search box, so typing anywhere on the page starts a search.
            // Enter, Escape and the keypad +/- leave focus where it is and stay unhandled here.
            switch (e.Key)
            {
                case Key.Multiply: //小键盘“*”
                    e.Handled = false;
                    break;

                case Key.D8: //主键盘 shift “*”，进行屏蔽
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        e.Handled = false;
                    }
                    e.Handled = true;
                    break;

                // Backspace moves focus to the search box and is marked handled.
                case Key.Back:
                    txtSearch.Focus();
                    e.Handled = true;
                    break;

                case Key.Enter:
                case Key.Escape:
                case Key.Add:
                case Key.Subtract:
                    break;

                // Any other key only moves focus; the key itself is not marked handled here, so it
                // can still reach the search box.
                default:
                    txtSearch.Focus();
                    break;
            }
        }

        private void DefaultFocus()
        {
            // Selecting all text lets the next keystroke replace the previous search.
            txtSearch.Focus();
            txtSearch.SelectAll();
        }

        #endregion

        #region 自定义菜式

        /// <summary>
        /// Builds the four fixed top-level filters. For "菜品" and "套餐", the default branch of the
        /// selection handler matches categories on IsPackage; "推荐" and "新品" use their own category
        /// flags instead.
        /// </summary>
        private void LoadCustomMeun()
        {
            IList<ViewDishCategory> customCategoryList = new List<ViewDishCategory>();
            customCategoryList.Add(new ViewDishCategory() { Name = "菜品", IsPackage = false });
            customCategoryList.Add(new ViewDishCategory() { Name = "套餐", IsPackage = true });
            customCategoryList.Add(new ViewDishCategory() { Name = "推荐", IsPackage = true });
            customCategoryList.Add(new ViewDishCategory() { Name = "新品", IsPackage = true });

            listBoxCustomCategory.ItemsSource = customCategoryList;
            listBoxCustomCategory.SelectionChanged += lstBoxCustomCategory_SelectionChanged;

            // Dish clicks are subscribed here, next to the filter list, so both are wired once the
            // page has loaded.
            ListBoxDish.SelectionChanged += ListBoxDish_SelectionChanged;

            if (listBoxCustomCategory.HasItems)
            {
                // Setting the index after subscribing makes the first filter load its categories
                // immediately.
                listBoxCustomCategory.SelectedIndex = 0;
            }
        }

        ///选择菜品事件
        private void ListBoxDish_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Dish clicks go through selection: the clicked dish is ordered with quantity 1.
            currentDish = ListBoxDish.SelectedItem as ViewDish;
            if (currentDish != null)
            {
                OrderDish(currentDish, 1);
                // Clearing the selection lets a second click on the same dish raise
                // SelectionChanged again; that clearing raises the handler once more with a null
                // item, which does nothing.
                ListBoxDish.UnselectAll();
            }
        }

        /// <summary>
        /// Rebuilds the category rows from scratch for the selected filter: it clears
        /// categoryCollection and adds one top-level row. The resize and click handlers call it
        /// with null arguments to force this rebuild.
        /// </summary>
        private void lstBoxCustomCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            currentCustomCategory = listBoxCustomCategory.SelectedItem as ViewDishCategory;
            if (currentCustomCategory == null)
            {
                return;
            }

            // Clearing first drops every deeper level, so only the new top-level row remains.
            categoryCollection.Clear();
            IList<ViewDishCategory> customCategoryList = null;
            switch (currentCustomCategory.Name)
            {
                case "新品":
                    // "新品" and "推荐" use the hasNewDish/hasRecommendDish flags computed in
                    // StackDishCategory.
                    customCategoryList = dishCategoryList.Where(c => c.hasNewDish).ToList();
                    break;

                case "推荐":
                    customCategoryList = dishCategoryList.Where(c => c.hasRecommendDish).ToList();
                    break;

                default:
                    customCategoryList = dishCategoryList
                        .Where(c => c.IsPackage == currentCustomCategory.IsPackage).ToList();
                    break;
            }

            // The synthetic "全部" entry (Id 0, isBoth) makes DeepFindCategroyDish return every dish
            // that passes the current filter.
            if (hasBoth)
            {
                var viewItem = new ViewDishCategory()
                {
                    Id = 0,
                    Name = "全部",
                    SearchPath = "[0]",
                    CategoryId = 0,
                    isBoth = true
                };
                customCategoryList.Insert(0, viewItem);
            }

            InnerCategory(customCategoryList);
        }

        #endregion 自定义菜式

        #region 菜式类目,菜式

        /// <summary>
        /// An empty level clears the dish page and adds no row, so a filter with no categories
        /// shows nothing. Otherwise the new row is appended, and its CategoryChanged event drives
        /// further drilling.
        /// </summary>
        private void InnerCategory(IList<ViewDishCategory> categoryList)
        {
            if (!categoryList.Any())
            {
                dishCollection.Clear();
                return;
            }

            var menuCategory = new UCCategoryMenu(categoryList);
            menuCategory.CategoryChanged += menuCategory_CategoryChanged;

            categoryCollection.Add(menuCategory);
        }

        /// <summary>
        /// Before switching, the outgoing category is kept in preDishCategory only when it is
        /// top-level (CategoryId 0).
        /// </summary>
        private void menuCategory_CategoryChanged(ViewDishCategory category)
        {
            if (currentDishCategory != null
                && currentDishCategory.CategoryId.Equals(0))
            {
                preDishCategory = currentDishCategory;
            }

            currentDishCategory = category;
            OnDishCategoryChanged(category);
        }

        private void OnDishCategoryChanged(ViewDishCategory category)
        {
            // First drops any rows below the one that lists the chosen category. A category with
            // children then adds a row for them; any other loads its dishes.
            DelCategoryItem(category);

            if (category.ChrildViewDishCategoryList != null
                && category.ChrildViewDishCategoryList.Any())
            {
                InnerCategory(category.ChrildViewDishCategoryList);
            }
            else
            {
                InnerDish(category);
            }
        }

        /// <summary>
        /// Removes the last row recursively until the last remaining row lists the chosen category
        /// or none is left. Example: rows [top, child] and a top-level category picked: child does
        /// not list it and is removed, top does, so the recursion stops with one row.
        /// </summary>
        private void DelCategoryItem(ViewDishCategory category)
        {
            var laster = categoryCollection.LastOrDefault();
            if (laster == null
                || laster.DishCategoryList.Contains(category))
            {
                return;
            }

            categoryCollection.Remove(laster);
            DelCategoryItem(category);
        }

        /// <summary>
        /// 菜式
        /// </summary>
        /// <param name="category"></param>
        public void InnerDish(ViewDishCategory category)
        {
            inCategoryDishList.Clear();

            // currentCustomCategory is set by the first filter selection in LoadCustomMeun. Its
            // name narrows PosClient.ViewDishList before the category walk.
            var customCategoryName = currentCustomCategory.Name;
            IList<ViewDish> dishList = null;
            switch (customCategoryName)
            {
                case "新品":
                    dishList = PosClient.ViewDishList.Where(d => d.IsNew).ToList();
                    break;

                case "推荐":
                    dishList = PosClient.ViewDishList.Where(d => d.IsRecommended).ToList();
                    break;

                case "套餐":
                    dishList = PosClient.ViewDishList.Where(c => c.IsPackage).ToList();
                    break;

                default:
                    dishList = PosClient.ViewDishList.Where(c => !c.IsPackage).ToList();
                    break;
            }

            // DeepFindCategroyDish returns a new list, so inCategoryDishList is replaced, not
            // refilled.
            inCategoryDishList = DeepFindCategroyDish(category, dishList);

            LoadDish();
        }

        /// <summary>
        /// 加载菜式
        /// </summary>
        private void LoadDish()
        {
            var boxWidth = 0;
            var boxHeiht = 0;

            LoadDishBoxSize(out boxWidth, out boxHeiht);

            // Page size is columns × rows, from width / DishWidth and height / DishHeight. When
            // more dishes exist than fit, the navigation strip is shown, and if the width left
            // over is under NavigateWidth one column is given up for it. Example: a 600×300 box
            // gives 5 columns (40 left over, under 50) and 3 rows; with 20 dishes the columns drop
            // to 4, so 12 dishes show.
            var one = boxWidth / DishWidth;
            var two = boxHeiht / DishHeight;
            ItemCount = one * two;
            ItemMaxCount = inCategoryDishList.Count;

            // Outside paging, dishCount is the full list count, which is no more than ItemCount,
            // so the loop stays within the list either way.
            var dishCount = ItemMaxCount;
            if (ItemMaxCount > ItemCount)
            {
                if (boxWidth - (one * DishWidth) < NavigateWidth)
                {
                    one--;
                    ItemCount = one * two;
                }

                dishCount = ItemCount;
                dishNavigate.Visibility = Visibility.Visible;
            }
            else
            {
                dishNavigate.Visibility = Visibility.Collapsed;
            }

            // A reload always starts at the first dish; the navigation buttons are then set from
            // that position.
            dishCollection.Clear();
            for (int i = 0; i < dishCount; i++)
            {
                dishCollection.Add(inCategoryDishList[i]);
            }

            EnableNavigateButton();
        }

        /// <summary>
        /// Returns the usable dish area. When the raw size equals the stored one it is returned as
        /// is. Otherwise the height loses the category-row difference from GetDifferHeight, and the
        /// adjusted values are stored.
        /// </summary>
        private void LoadDishBoxSize(out int boxWidth, out int boxHeiht)
        {
            boxWidth = (int)ListBoxDish.ActualWidth;
            boxHeiht = (int)ListBoxDish.ActualHeight;

            if (preBoxHeight.Equals(boxHeiht)
                && preBoxWidth.Equals(boxWidth))
            {
                return;
            }

            var dHeiht = GetDifferHeight();
            boxHeiht = boxHeiht - dHeiht;
            // Adding the visible strip's width back lets LoadDish count columns as if the strip
            // were absent and decide afresh whether to give one up.
            if (dishNavigate.IsVisible)
            {
                boxWidth = boxWidth + NavigateWidth;
            }

            // When the category list box is shorter than one MenuHeight, its height is estimated
            // from the first row: two MenuHeights when its ItemMaxCount exceeds its lineCount,
            // else one. If the first row is null, the method returns before storing the size.
            if (ListBoxDishCateogry.ActualHeight < MenuHeight
                && categoryCollection.Count > 0)
            {
                var firstCategory = categoryCollection.First();
                if (firstCategory == null) return;

                var lineCount = firstCategory.ItemMaxCount > firstCategory.lineCount ? 2 : 1;
                boxHeiht = boxHeiht - lineCount * MenuHeight;
            }

            preBoxHeight = boxHeiht;
            preBoxWidth = boxWidth;
        }

        /// <summary>
        /// Returns the change in category-row height between preDishCategory and
        /// currentDishCategory, in MenuHeight steps. It returns 0 when the previous category has a
        /// non-zero CategoryId equal to the current one's, or is a "全部" entry whose Id equals the
        /// current category's CategoryId. Otherwise it counts child levels of both and ignores the
        /// previous count when the current one has any. Example: one child level gives 1 × 48 = 48.
        /// </summary>
        private int GetDifferHeight()
        {
            if (preDishCategory != null)
            {
                if ((!preDishCategory.CategoryId.Equals(0)
                    && preDishCategory.CategoryId.Equals(currentDishCategory.CategoryId))
                    || (preDishCategory.isBoth
                    && !currentDishCategory.CategoryId.Equals(0)
                    && preDishCategory.Id.Equals(currentDishCategory.CategoryId)))
                {
                    return 0;
                }
            }

            var preHeight = GetChrildCount(preDishCategory);
            var currentHeight = GetChrildCount(currentDishCategory);
            if (currentHeight > 0)
            {
                preHeight = 0;
            }

            return (currentHeight - preHeight) * MenuHeight;
        }

        /// <summary>
        /// 获取菜式类目层数
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        private int GetChrildCount(ViewDishCategory category)
        {
            // Counts nested child levels; null or Id 0 gives 0. A "全部" entry is swapped for the
            // category in dishCategoryList with the same Id that is not itself a "全部" entry, and
            // this lookup searches the top level only.
            if (category == null)
            {
                return 0;
            }
            else if (category.Id.Equals(0))
            {
                return 0;
            }

            if (category.isBoth)
            {
                category = dishCategoryList.FirstOrDefault(c => c.Id.Equals(category.Id) && !c.isBoth);
            }

            int count = 0;
            if (category != null
                && category.ChrildViewDishCategoryList != null
                && category.ChrildViewDishCategoryList.Any())
            {
                count++;
                // Only the first child is followed. With hasBoth set, that child is the inserted
                // "全部" entry, so the recursion stops and the count is 1.
                var viewItem = category.ChrildViewDishCategoryList.First();
                if (!viewItem.isBoth)
                {
                    count += GetChrildCount(viewItem);
                }
            }

            return count;
        }

        /// <summary>
        /// Gathers the dishes whose CategoryId equals the category's Id; a null category gives an
        /// empty list. A "全部" entry adds more: with Id 0, every dish in dishList; otherwise,
        /// through FindRealCategory, it recurses into each real child of the matching category.
        /// Example: "全部" under parent 5 with children 6 and 7 yields the dishes of 5, then those of
        /// 6, then those of 7.
        /// </summary>
        private List<ViewDish> DeepFindCategroyDish(ViewDishCategory category, IList<ViewDish> dishList)
        {
            List<ViewDish> categoryDishList = new List<ViewDish>();

            if (category != null)
            {
                var viewCategoryDishList = dishList.Where(d => d.CategoryId.Equals(category.Id));
                categoryDishList.AddRange(viewCategoryDishList);

                if (category.isBoth)
                {
                    if (category.Id.Equals(0))
                    {
                        categoryDishList.AddRange(dishList);
                    }
                    else
                    {
                        var viewItem = FindRealCategory(dishCategoryList, category);
                        if (viewItem != null
                            && viewItem.ChrildViewDishCategoryList != null
                            && viewItem.ChrildViewDishCategoryList.Any())
                        {
                            foreach (ViewDishCategory childItem in viewItem.ChrildViewDishCategoryList)
                            {
                                if (!childItem.isBoth)//自动查找子类中不包含全部选项集的菜式集合
                                {
                                    categoryDishList.AddRange(DeepFindCategroyDish(childItem, dishList));
                                }
                            }
                        }
                    }
                }
            }

            return categoryDishList;
        }

        /// <summary>
        /// Depth-first search for the node with the same Id that is not a "全部" entry. "全部" entries
        /// are skipped because they copy their parent's Id. A null list or no match gives null.
        /// </summary>
        private ViewDishCategory FindRealCategory(IList<ViewDishCategory> list, ViewDishCategory category)
        {
            if (list == null)
            {
                return null;
            }

            foreach (var item in list)
            {
                if (item.isBoth)
                {
                    continue;
                }

                if (item.Id.Equals(category.Id))
                {
                    return item;
                }

                var found = FindRealCategory(item.ChrildViewDishCategoryList, category);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        #region Trees

        /// <summary>
        /// 数据提供
        /// </summary>
        private void DataProvider()
        {
            // Binds the three observable collections once; later code only clears and refills
            // them, so the list boxes follow without ItemsSource being reset.
            ListBoxDishCateogry.ItemsSource = categoryCollection;
            ListBoxDish.ItemsSource = dishCollection;
            ListBoxDishMenu.ItemsSource = menuCollection;

            txtSearch.PreviewKeyDown += txtSearch_PreviewKeyDown;
        }

        #endregion

        private void LoadDishCategory()
        {
            // Builds the category tree once per Loaded from the flat list in PosClient.
            dishCategoryList = InitStackDishCategory(PosClient.DishCategoryList);
        }

        private IList<ViewDishCategory> InitStackDishCategory(IList<DishCategory> categoryList)
        {
            // CategoryId 0 marks a top-level category; any other value is the parent's Id.
            IList<DishCategory> parents = categoryList.Where(e => e.CategoryId.Equals(0)).ToList();
            IList<DishCategory> children = categoryList.Where(e => !e.CategoryId.Equals(0)).ToList();
            return StackDishCategory(parents, children);
        }

        /// <summary>
        /// Builds the tree recursively: each parent takes its direct children and recurses with
        /// them. A parent is kept only if it ends up with kept children or has dishes of its own in
        /// PosClient.ViewDishList, so a branch whose leaves have no dishes disappears entirely.
        /// </summary>
        private IList<ViewDishCategory> StackDishCategory(IList<DishCategory> parents, IList<DishCategory> children)
        {
            IList<ViewDishCategory> list = new List<ViewDishCategory>();
            foreach (DishCategory parent in parents)
            {
                var viewItem = parent.ToObject<ViewDishCategory>();
                List<DishCategory> childList = children.Where(c => c.CategoryId == viewItem.Id).ToList();
                if (childList.Any())
                {
                    // The matched children are removed from the shared list before recursing, so
                    // later lookups at every level scan fewer items.
                    childList.ForEach(c => children.Remove(c));

                    viewItem.ChrildViewDishCategoryList = StackDishCategory(childList, children);

                    if (viewItem.ChrildViewDishCategoryList.Any())
                    {
                        if (hasBoth)
                        {
                            // The "全部" entry copies the parent's Id, SearchPath and CategoryId,
                            // which FindRealCategory and GetChrildCount rely on to map it back to
                            // the parent.
                            viewItem.ChrildViewDishCategoryList.Insert(0,
                                new ViewDishCategory()
                                {
                                    Id = viewItem.Id,
                                    Name = "全部",
                                    SearchPath = viewItem.SearchPath,
                                    CategoryId = viewItem.CategoryId,
                                    isBoth = true
                                });
                        }

                        // A parent with children takes its new/recommended flags from its kept
                        // children, not from its own dishes.
                        viewItem.hasNewDish = viewItem.ChrildViewDishCategoryList.Any(c => c.hasNewDish);
                        viewItem.hasRecommendDish = viewItem.ChrildViewDishCategoryList.Any(c => c.hasRecommendDish);
                        list.Add(viewItem);
                    }
                    else
                    {
                        if (PosClient.ViewDishList.Any(o => o.CategoryId.Equals(viewItem.Id)))
                        {
                            viewItem.hasNewDish = PosClient.ViewDishList.Any(o => o.CategoryId.Equals(viewItem.Id) && o.IsNew);
                            viewItem.hasRecommendDish = PosClient.ViewDishList.Any(o => o.CategoryId.Equals(viewItem.Id) && o.IsRecommended);

                            list.Add(viewItem);
                        }
                    }
                }
                else
                {
                    if (PosClient.ViewDishList.Any(o => o.CategoryId.Equals(viewItem.Id)))
                    {
                        viewItem.hasNewDish = PosClient.ViewDishList.Any(o => o.CategoryId.Equals(viewItem.Id) && o.IsNew);
                        viewItem.hasRecommendDish = PosClient.ViewDishList.Any(o => o.CategoryId.Equals(viewItem.Id) && o.IsRecommended);
                        list.Add(viewItem);
                    }
                }
            }
            return list;
        }

        #endregion 菜式类目,菜式

        #region 菜单右侧操作菜单

        /// <summary>
        /// 初始化右侧菜单
        /// </summary>
        private void InitDishMenu()
        {
            // The five fixed right-hand menus. Selecting index 0 after subscribing loads "份数",
            // which falls to the default branch of InnerDishCustomMenu and shows the number keys.
            IList<string> menuKeys = new List<string>();
            menuKeys.Add("份数");
            menuKeys.Add("口味");
            menuKeys.Add("做法");
            menuKeys.Add("加料");
            menuKeys.Add("更多");

            ListBoxCustomDishMenu.ItemsSource = menuKeys;
            ListBoxCustomDishMenu.SelectionChanged += ListBoxCustomDishMenu_SelectionChanged;

            if (ListBoxCustomDishMenu.HasItems)
            {
                ListBoxCustomDishMenu.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 重新加载
        /// </summary>
        /// <param name="billDish"></param>
        public void ReLoadDishMenu(BillDish billDish)
        {
            // selectDish is reset so ParseBillDish looks the dish up again for this bill line.
            selectBillDish = billDish;

            selectDish = null;
            var menuIndex = ListBoxCustomDishMenu.SelectedIndex;
            // The menu is switched back only when another entry is selected. If it is already at
            // index 0, no SelectionChanged fires and the current panel is not rebuilt.
            if (menuIndex > 0)
            {
                ListBoxCustomDishMenu.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Looks the dish up by DishId on first use after each ReLoadDishMenu; without a bill line,
        /// selectDish stays null and only the global tastes or practices are listed.
        /// </summary>
        private void ParseBillDish()
        {
            if (selectBillDish == null)
            {
                return;
            }

            if (selectDish == null)
            {
                selectDish = PosClient.ViewDishList.FirstOrDefault(d => d.Id.Equals(selectBillDish.DishId));
            }
        }

        /// <summary>
        /// 选择菜式菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBoxCustomDishMenu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            currentDishCustomMenu = ListBoxCustomDishMenu.SelectedItem as string;
            if (!string.IsNullOrWhiteSpace(currentDishCustomMenu))
            {
                InnerDishCustomMenu(currentDishCustomMenu);
            }
        }

        /// <summary>
        /// 加载右侧菜单
        /// </summary>
        /// <param name="dishMenu"></param>
        private void InnerDishCustomMenu(string dishMenu)
        {
            // Builds the item list for the chosen menu and replaces the single UCDishMenu in
            // menuCollection. Width 0 and 14 per row are the defaults; "更多" uses width 400 except
            // in the POS environment, and the number pad uses 550 with 20 per row. Only "口味" and
            // "做法" call ParseBillDish, since only their key lists read selectDish.
            IList<string> menuItemList = null;
            var boxWidth = 0;
            var numberPerRow = 14;
            switch (dishMenu)
            {
                case "口味":
                    ParseBillDish();
                    menuItemList = LoadTasteKeys();
                    break;

                case "做法":
                    ParseBillDish();
                    menuItemList = LoadPracticeKeys();
                    break;

                case "加料":
                    menuItemList = LoadMateriaKeys();
                    break;

                case "更多":
                    boxWidth = 400;
                    if (PageOrderDefault.IsPosEnvironment())
                    {
                        boxWidth = 0;
                    }
                    menuItemList = LoadDishMenuKeys();
                    break;

                default:
                    boxWidth = 550;
                    numberPerRow = 20;
                    menuItemList = LoadNumberKeys();
                    break;
            }

            var customMenu = new UCDishMenu(menuItemList, boxWidth, numberPerRow);
            customMenu.MenuItemChanged += ucDishMenu_MenuItemChanged;

            // Clearing before adding keeps exactly one menu control in the bound list.
            menuCollection.Clear();
            menuCollection.Add(customMenu);
        }

        private ObservableCollection<UCDishMenu> menuCollection = new ObservableCollection<UCDishMenu>();

        /// <summary>
        /// 菜单项值修改
        /// </summary>
        /// <param name="menuItem"></param>
        private void ucDishMenu_MenuItemChanged(string menuItem)
        {
            // Forwards the item together with the current menu name, so an OperateDishEvent
            // handler can tell, for example, a taste from a quantity key.
            if (!string.IsNullOrWhiteSpace(menuItem))
            {
                OperateDish(currentDishCustomMenu, menuItem);
            }
        }

        /// <summary>
        /// 清除备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtomClearMemo_OnClick(object sender, RoutedEventArgs e)
        {
            // Empties the search box, then raises OperateDishEvent with "清除" and the current menu
            // name as the operand.
            if (!string.IsNullOrWhiteSpace(txtSearch.Text))
            {
                txtSearch.Text = "";
            }

            OperateDish("清除", currentDishCustomMenu);
        }

        #region 生成菜单 键盘 口味 做法 加料 更多

        private List<string> LoadNumberKeys()
        {
            // Created once and kept in a static field, so every page instance shares the same list
            // object.
            if (numberKeys == null)
            {
                numberKeys = new List<string>()
                {
                    "1", "2", "3", "4", "5", "←",
                    "6", "7", "8", "9", "0", "."
                };
            }

            return numberKeys;
        }

        /// <summary>
        /// 口味菜单键盘
        /// </summary>
        /// <returns></returns>
        private List<string> LoadTasteKeys()
        {
            var defaultTaseKeys = new List<string>();
            // Dish-specific tastes from the comma-separated Taste come first, then every name in
            // PosClient.TasteList; duplicates are kept. Example: Taste "a,b" with global names [c]
            // gives [a, b, c].
            if (selectDish != null && !string.IsNullOrWhiteSpace(selectDish.Taste))
            {
                var dishTaseList = selectDish.Taste.Split(',').ToList();
                if (dishTaseList.Any())
                {
                    defaultTaseKeys.AddRange(dishTaseList);
                }
            }

            defaultTaseKeys.AddRange(PosClient.TasteList
                .Select(t => t.Name));

            return defaultTaseKeys;
        }

        private List<string> LoadPracticeKeys()
        {
            var defaultPracticeKeys = new List<string>();
            // Same construction as LoadTasteKeys, using the dish's Approach and
            // PosClient.PracticeList.
            if (selectDish != null && !string.IsNullOrWhiteSpace(selectDish.Approach))
            {
                var dishApproachList = selectDish.Approach.Split(',').ToList();
                if (dishApproachList.Any())
                {
                    defaultPracticeKeys.AddRange(dishApproachList);
                }
            }

            defaultPracticeKeys.AddRange(PosClient.PracticeList
                .Select(t => t.Name));

            return defaultPracticeKeys;
        }

        private IList<string> LoadMateriaKeys()
        {
            var materiaKeys = new List<string>();
            var materiaDishs = PosClient.MaterialDishList;

            foreach (var materia in materiaDishs)
            {
                // Each label is name, materialSplit, price followed by 元/, then unit. Example:
                // name X, price 3, unit Y gives "X\r3元/Y", with a carriage return between name and
                // price.
                materiaKeys.Add(string.Format("{0}{1}{2}元/{3}", materia.Name, materialSplit, materia.Price, materia.Unit));
            }

            return materiaKeys;
        }

        private readonly string materialSplit = "\r";

        #endregion 口味菜单键盘 意外菜单键盘

        /// <summary>
        /// 更多菜单键盘
        /// </summary>
        /// <returns></returns>
        private IList<string> LoadDishMenuKeys()
        {
            // Rebuilds the cached dishMenuList only when it is null or the static hasChangedMenu
            // is set. The third item is "恢复原价" for a zero-priced bill line and "设为赠品" otherwise. A
            // zero-priced line sets the flag again after the rebuild, so the next call rebuilds
            // once more and a normal-priced line gets "设为赠品" back. The POS environment gets the
            // shorter five-item list.
            bool isZero = false;
            if (selectBillDish != null)
            {
                if (selectBillDish.Price.Equals(0f))
                {
                    isZero = true;
                    hasChangedMenu = true;
                }
            }

            if (dishMenuList == null || hasChangedMenu)
            {
                if (PageOrderDefault.IsPosEnvironment())
                {
                    dishMenuList = new List<string>
                    {
                        "查看菜品",
                        isZero ? "恢复原价" : "设为赠品",
                        "退菜",
                        "称重校验",
                        "单品折扣"
                    };
                }
                else
                {
                    dishMenuList = new List<string>
                    {
                        "已上菜",
                        "查看菜品",
                        isZero ? "恢复原价" : "设为赠品",
                        "发送催菜单",
                        "菜品转台",
                        "退菜",
                        "称重校验",
                        "单品折扣"
                    };
                }

                hasChangedMenu = false;
            }

            if (selectBillDish != null)
            {
                if (selectBillDish.Price.Equals(0f))
                {
                    hasChangedMenu = true;
                }
            }

            return dishMenuList;
        }

        #endregion 菜单右侧操作菜单

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dish_Priview_Click(object sender, RoutedEventArgs e)
        {
            // Shows the ItemCount dishes before the first visible one, whose position comes from
            // IndexOf in inCategoryDishList. If that start would be negative, indexing throws and
            // the catch reloads from the first dish with LoadDish. Example: first 10, page 12
            // gives start -2, so the first page is shown.
            try
            {
                if (!dishCollection.Any())
                {
                    return;
                }

                var first = inCategoryDishList.IndexOf(dishCollection.First());
                if (first <= 0)
                {
                    return;
                }

                var start = first - ItemCount;
                dishCollection.Clear();
                for (int i = start; i < first; i++)
                {
                    dishCollection.Add(inCategoryDishList[i]);
                }

                EnableNavigateButton();
            }
            catch (Exception)
            {
                LoadDish();
            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dish_Next_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!dishCollection.Any())
                {
                    return;
                }
                // last is the index just past the visible page; the next page runs to ItemMaxCount
                // or ItemCount further, whichever is smaller. Example: 30 dishes, page of 12
                // showing 12–23: last 24, 30 − 24 = 6 is not over 12, so end is 30 and 6 dishes
                // show.
                var last = inCategoryDishList.IndexOf(dishCollection.Last()) + 1;
                if (last >= ItemMaxCount)
                {
                    return;
                }

                var end = ItemMaxCount;
                if (ItemMaxCount - last > ItemCount)
                {
                    end = last + ItemCount;
                }
                dishCollection.Clear();
                for (int i = last; i < end; i++)
                {
                    dishCollection.Add(inCategoryDishList[i]);
                }
                EnableNavigateButton();
            }
            catch (Exception)
            {
                LoadDish();
            }
        }

        /// <summary>
        /// Enables the up button unless the page starts at index 0 and the down button unless it
        /// ends at ItemMaxCount. With an empty page, both buttons keep their previous state.
        /// </summary>
        private void EnableNavigateButton()
        {
            try
            {
                if (!dishCollection.Any())
                {
                    return;
                }

                var first = inCategoryDishList.IndexOf(dishCollection.First());
                if (first <= 0)
                {
                    dishNavigateTop.IsEnabled = false;
                }
                else
                {
                    dishNavigateTop.IsEnabled = true;
                }

                var last = inCategoryDishList.IndexOf(dishCollection.Last()) + 1;
                if (last >= ItemMaxCount)
                {
                    dishNavigateBottom.IsEnabled = false;
                }
                else
                {
                    dishNavigateBottom.IsEnabled = true;
                }
            }
            catch (Exception)
            {

            }
        }
        #region 菜式搜索

        private void TxtSearchChanged_OnHandler(object sender, TextChangedEventArgs e)
        {
            //先搜索
            var code = txtSearch.Text.Trim();
            // Every text change reruns the search on the trimmed text; a blank result falls back
            // to the current category.
            SearchDish(code);

            e.Handled = true;
        }

        private void txtSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Keypad + and − order the first shown dish with quantity 1 or −1 instead of typing a
            // character; Up and Down are swallowed so they do not move the caret.
            switch (e.Key)
            {
                //搜索框按键（+）键直接返回搜索结果第一项菜式，加1
                case Key.Add:
                    SearchFirstAdd(1);
                    e.Handled = true;
                    break;

                case Key.Subtract:
                    SearchFirstAdd(-1);
                    e.Handled = true;
                    break;

                //搜索框按上下键
                case Key.Up:
                case Key.Down:
                    e.Handled = true;
                    break;

                case Key.Right:
                case Key.Separator:
                    break;

                default:
                    break;
            }
        }

        private void SearchDish(string code)
        {
            // Blank text restores the dishes of currentDishCategory.
            if (string.IsNullOrWhiteSpace(code))
            {
                InnerDish(currentDishCategory);
                return;
            }

            // The search starts from a root category with Id 0, and its result replaces
            // inCategoryDishList, so paging works on search hits the same way as on a category.
            inCategoryDishList
                = PageOrderDefault.SearchDishDeeply(new ViewDishCategory() { Id = 0 }, code, 99, false);
            // No match clears the page and reselects the text so the next keystroke replaces it.
            if (!inCategoryDishList.Any())
            {
                txtSearch.Focus();
                txtSearch.SelectAll();
                dishCollection.Clear();
                return;
            }

            LoadDish();
        }

        private void SearchFirstAdd(int number)
        {
            // After a search, the first dish on the current page is the first result.
            var first = dishCollection.FirstOrDefault();
            if (first != null)
            {
                OrderDish(first, number);
            }
        }

        #endregion

        #region 用户体验

        /// <summary>
        /// 窗体大小变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            //不知道为什么清除类别集合之后，重新加载类别集合，再选择时，获取可见区域的高度为应用窗体的高度，暂时这样解决
            lstBoxCustomCategory_SelectionChanged(null, null);
            // After the filter handler rebuilds the category rows, the search box is widened and
            // its button shown only when the page is over 670 wide and 690 high.
            var width = this.ActualWidth;
            var height = this.ActualHeight;

            if (width > 670 && height > 690)
            {
                txtSearch.Width = 125;
                btnSearch.Visibility = Visibility.Visible;
            }
            else
            {
                txtSearch.Width = 80;
                btnSearch.Visibility = Visibility.Collapsed;
            }

            //外卖估清界面时大小切换，仍为大搜索栏
            if (TypeChing.Equals("估清"))
            {
                // Takeout mode keeps the wide search box whatever the size.
                txtSearch.Width = 125;
                btnSearch.Visibility = Visibility.Visible;
            }
        }

        //原本是希望界面所占区域被用户单击时，重绘界面，但不知道为什么清除类别集合之后，重新加载类别集合，再选择时，获取可见区域的高度为应用窗体的高度，暂时这样解决
        private void Page_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //e.ClickCount 在第一次单击时为1，第二次单击是为2（双击），P1.10.2，屏蔽双击（需要研究制作双击项目塞菜单）,改为单击(因部分环境单击此界面不起作用)
            if (e.ClickCount == 2 || e.ClickCount == 1)
            {
                //外卖估清界面时不允许大小切换
                if (TypeChing.Equals("估清"))
                {
                    // In takeout mode, clicks return before the refresh, so they never rebuild the
                    // layout.
                    return;
                }

                // Same rebuild and search-box sizing as Page_SizeChanged, triggered by a single or
                // double click.
                lstBoxCustomCategory_SelectionChanged(null, null);
                var width = this.ActualWidth;
                var height = this.ActualHeight;

                if (width > 670 && height > 690)
                {
                    txtSearch.Width = 125;
                    btnSearch.Visibility = Visibility.Visible;
                }
                else
                {
                    txtSearch.Width = 80;
                    btnSearch.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 功能一：打开键盘软件，自动关联文本TextBox， 如果某些控件情况不适合，可以在当前函数替代隐藏键盘，避免键盘出现
        /// </summary> <param name="sender"></param> <param name="e"></param>
        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard: closes it when open, otherwise opens a full keyboard
            // bound to txtSearch at the bottom, with offset −35 in takeout mode and −560
            // otherwise.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                if (TypeChing.Equals("估清"))
                {
                    double y = (-35); //底部悬浮时屏幕底部距离
                    KeyboardUtils.StartKeyboardHelper(txtSearch, KeyboardUtils.EnumConfiguration.FullKeyboard,
                        KeyboardUtils.EnumDirection.Bottom, false, false, 0, y, false);
                }
                else
                {
                    double y = (-560); //底部悬浮时屏幕底部距离
                    KeyboardUtils.StartKeyboardHelper(txtSearch, KeyboardUtils.EnumConfiguration.FullKeyboard,
                        KeyboardUtils.EnumDirection.Bottom, false, false, 0, y, false);
                }
            }
        }

        private void txtSearch_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focusing the search box toggles the on-screen keyboard.
            KeyboradTool();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void txtSearch_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Pressing the mouse on the box also toggles the keyboard, then focuses the box.
            KeyboradTool();

            //unpad，搜索框点击时自动弹出系统键盘
            txtSearch.Focus();
        }

        /// <summary>
        /// 用于表示在此情况下，键盘会隐藏，
        /// </summary> <param name="sender"></param> <param name="e"></param>
        private void Page_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Hiding the page closes an open on-screen keyboard; becoming visible again does
            // nothing.
            if (!(bool)e.NewValue)
            {
                //隐藏键盘代码
                if (KeyboardUtils.isKeyboardOpen)
                {
                    KeyboardUtils.EndKeyboradHelper();
                }
            }
        }

        #endregion 用户体验
    }
}
