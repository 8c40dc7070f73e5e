/*
 * Lets a user browse dishes by category or search for them, and reports each add or remove of the
 * selected dish through OrderDishEvent. When the page loads it binds categoryCollection and
 * dishCollection to the combo box and list box, flattens PosClient.DishCategoryList into an
 * indented category list headed by a "全部" entry, and selects the first entry, which fills the dish
 * list. Typing in txtSearch replaces the dish list with search results; clearing it restores the
 * dishes of currentDishCategory. The plus and minus keys or a double-click pass the selected dish
 * with a count of +1 or -1 to subscribers.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.Order
{
    /// <summary>
    /// PageOrderList.xaml 的交互逻辑
    /// </summary>
    public partial class PageOrderList
    {
        /// <summary>
        /// The number is a signed change in quantity; within this page AddDish only sends 1 or -1
        /// and never passes a message, so subscribers receive null.
        /// </summary>
        public delegate void OrderDishDelegate(ViewDish dish, float number, string message = null);

        public event OrderDishDelegate OrderDishEvent;

        public PageOrderList()
        {
            InitializeComponent();
            Loaded += PageOrderList_Loaded;
            KeyDown += PageOrderList_KeyDown;
        }

        void PageOrderList_Loaded(object sender, RoutedEventArgs e)
        {
            // Binding must come first: LoadCategory checks ComBoxCategory.HasItems, which stays
            // false until ItemsSource is set.
            DataProvider();
            LoadCategory();
            DefaultFocus();
        }

        /// <summary>
        /// While txtSearch has focus, its PreviewKeyDown marks plus and minus as handled, so this
        /// bubbling handler does not count them a second time.
        /// </summary>
        void PageOrderList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Up:
                case Key.Down:
                case Key.Enter:
                case Key.Escape:
                    break;
                case Key.Subtract:
                    AddDish(-1);
                    break;
                case Key.Add:
                    AddDish(1);
                    break;
                // Any other key sends focus to the search box so that typing goes to the search.
                default:
                    txtSearch.Focus();
                    break;
            }
        }

        private void DefaultFocus()
        {
            txtSearch.Focus();
            txtSearch.SelectAll();
        }

        private void OrderDish(ViewDish dish, float number, string message = null)
        {
            // With no subscriber, ordering does nothing.
            if (OrderDishEvent != null) OrderDishEvent(dish, number, message);
        }

        private readonly ObservableCollection<ViewDishCategory> categoryCollection =
            new ObservableCollection<ViewDishCategory>();

        private readonly ObservableCollection<ViewDish> dishCollection = new ObservableCollection<ViewDish>();
        private bool hasBoth = true;
        private ViewDish currentDish;
        private ViewDishCategory currentDishCategory;
        /// <summary>
        /// Recomputed in SearchDish as the list height divided by 40; for example, a 400-pixel list
        /// gives 10.
        /// </summary>
        private int ItemCount = 30;

        private void DataProvider()
        {
            ComBoxCategory.ItemsSource = categoryCollection;
            ComBoxCategory.DisplayMemberPath = "Name";
            ListBoxDish.ItemsSource = dishCollection;

            //EventHandler
            txtSearch.PreviewKeyDown += txtSearch_PreviewKeyDown;
        }

        private void txtSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Subtract:
                    AddDish(-1);
                    e.Handled = true;
                    break;
                case Key.Add:
                    AddDish(1);
                    e.Handled = true;
                    break;
                case Key.Down:
                    // With nothing selected (index -1), Down selects the first dish.
                    if (ListBoxDish.SelectedIndex < dishCollection.Count)
                    {
                        ListBoxDish.SelectedIndex += 1;
                        ListBoxDish.ScrollIntoView(ListBoxDish.SelectedItem);
                        break;
                    }
                    break;
                case Key.Up:
                    // Up stops at the first dish.
                    if (ListBoxDish.SelectedIndex > 0)
                    {
                        ListBoxDish.SelectedIndex -= 1;
                        ListBoxDish.ScrollIntoView(ListBoxDish.SelectedItem);
                    }
                    break;
            }
        }

        /// <summary>
        /// Subscribing before setting SelectedIndex means the default selection of "全部" at index 0
        /// raises SelectionChanged and fills the dish list.
        /// </summary>
        private void LoadCategory()
        {
            categoryCollection.Clear();
            InitStackDishCategory(PosClient.DishCategoryList);

            //EventBindHandler
            ComBoxCategory.SelectionChanged += ComBoxCategory_SelectionChanged;
            //DefaultSelectedIndex
            if (ComBoxCategory.HasItems)
                ComBoxCategory.SelectedIndex = 0;
        }

        private void ComBoxCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            currentDishCategory = ComBoxCategory.SelectedItem as ViewDishCategory;
            if (currentDishCategory != null)
                InnerDish(currentDishCategory);
        }

        private void InnerDish(ViewDishCategory category)
        {
            dishCollection.Clear();
            var dishList = DeepFindCategroyDish(category, PosClient.ViewDishList);

            dishList.ForEach(d => dishCollection.Add(d));
        }

        //method 深度递归取分类下所有菜品
        private List<ViewDish> DeepFindCategroyDish(ViewDishCategory category,
            IList<ViewDish> dishList)
        {
            // Results come in tree order: for category 5 with child 7, the dishes of 5 come first
            // and then those of 7.
            var deepList = new List<ViewDish>();
            if (category != null)
            {
                //1,找出当前分类的菜品
                deepList.AddRange(from d in dishList where d.CategoryId.Equals(category.Id) select d);

                //2,当前分类不是“全部” 下面拥有子分类
                if (category.Id.Equals(0))
                    deepList.AddRange(dishList);
                else if (category.ChrildViewDishCategoryList != null && category.ChrildViewDishCategoryList.Any())
                {
                    //递归找子分类菜品
                    foreach (var chlidCategory in category.ChrildViewDishCategoryList)
                    {
                        deepList.AddRange(DeepFindCategroyDish(chlidCategory, dishList));
                    }
                }
            }
            return deepList;
        }

        private void InitStackDishCategory(IList<DishCategory> categoryList)
        {
            // Top-level entries have no '.' in SearchPath, and nested entries have one after the
            // first character; a path whose only '.' is at the start falls into neither list.
            var parents = categoryList.Where(e => e.SearchPath.LastIndexOf('.') == -1).ToList();
            var children = categoryList.Where(e => e.SearchPath.LastIndexOf('.') > 0).ToList();
            StackDishCategory(parents, children);
            // hasBoth is set to true and never changed here, so "全部" always leads the list.
            if (hasBoth)
                categoryCollection.Insert(0,
                    new ViewDishCategory
                    {
                        Id = 0,
                        CategoryId = 0,
                        Name = "全部",
                        isBoth = true
                    });
        }

        /// <summary>
        /// Adds categories to categoryCollection depth first, each parent before its subtree. It
        /// returns the entries whose own CategoryId is not 0, and that list becomes the parent's
        /// child list for DeepFindCategroyDish. The return value of the top-level call is not used
        /// by InitStackDishCategory.
        /// </summary>
        public IList<ViewDishCategory> StackDishCategory(IList<DishCategory> parents,
            IList<DishCategory> children)
        {
            IList<ViewDishCategory> categories = new List<ViewDishCategory>();

            foreach (DishCategory parentEntry in parents)
            {
                var parent = ConvertClass.ToObject<ViewDishCategory>(parentEntry);
                // A child is linked to its parent when the child's CategoryId equals the parent's
                // Id; recursion passes the full children list again, so grandchildren are found
                // the same way.
                var chlildrens = (from chlidEntry in children
                    where chlidEntry.CategoryId.Equals(parent.Id)
                    select chlidEntry).ToList();
                if (!parentEntry.CategoryId.Equals(0))
                    categories.Add(parent);
                //子节点
                if (chlildrens.Any())
                {
                    categoryCollection.Add(parent);
                    parent.ChrildViewDishCategoryList = StackDishCategory(chlildrens, children);
                }
                else //头节点
                {
                    // Only entries without children are indented: with one dot in SearchPath,
                    // "|--" is padded to 2*1+3 = 5 characters, giving "  |--" before the name.
                    var index = parentEntry.SearchPath.Count(e => e == '.');
                    //索引符号显示
                    if (index > 0)
                    {
                        const string pre = "|--";
                        parent.Name = string.Format("{0}{1}", pre.PadLeft(index*2 + pre.Length, ' '), parentEntry.Name);
                    }

                    categoryCollection.Add(parent);
                }
            }
            return categories;
        }

        private void SearchDish(string code)
        {
            dishCollection.Clear();
            if (string.IsNullOrWhiteSpace(code))
            {
                // An empty or whitespace search shows the current category's dishes again.
                InnerDish(currentDishCategory);
                return;
            }

            ItemCount = (int) ListBoxDish.ActualHeight/40;
            const int recentCount = 99;
            // The search always spans every category (Id 0), with 99 passed as the limit.
            var list = PageOrderDefault.SearchDishDeeply(new ViewDishCategory {Id = 0}, code, recentCount, false);
            if (!list.Any())
            {
                txtSearch.Focus();
                txtSearch.SelectAll();
                return;
            }
            list.ForEach(d => dishCollection.Add(d));
            // Selecting the first result lets plus, minus and Enter act on it without first moving
            // the selection.
            ListBoxDish.SelectedIndex = 0;
            if (ListBoxDish.SelectedItem != null)
                ListBoxDish.ScrollIntoView(ListBoxDish.SelectedItem);
        }

        private void AddDish(int number)
        {
            // The list box selection decides which dish is ordered; with no selection, nothing is
            // raised.
            currentDish = ListBoxDish.SelectedItem as ViewDish;
            if (currentDish != null)
                OrderDish(currentDish, number);
        }

        private void TextSearch_OnHandler(object sender, TextChangedEventArgs e)
        {
            // Runs on each text change, so the list follows every keystroke.
            var code = txtSearch.Text.Trim();
            SearchDish(code);
        }

        private void ListBoxDoubleClick_OnHandler(object sender, MouseButtonEventArgs e)
        {
            AddDish(1);
            // Returning focus to the search box keeps keyboard ordering working after a mouse
            // click.
            txtSearch.Focus();
        }
    }
}
