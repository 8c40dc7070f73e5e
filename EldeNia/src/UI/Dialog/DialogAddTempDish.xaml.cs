/*
 * Runs a WPF dialog that collects a temporary dish (name, count, price, category) and, for a
 * temporary package, the list of dishes inside it. On load, the category tree from
 * PosClient.DishCategoryList is flattened into viewDishCategoryList. Choosing the temporary type
 * then refills the category combo and shows or hides the package panel. Search text fills the
 * result list, and add/remove buttons move results into PackageDishCollection. Confirm or Enter
 * runs ReLoadData, which validates the input and writes the public fields for the caller to read
 * once DialogResult is true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;
using EldeNia.UIL.UI.Order;

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// DialogAddTempDish.xaml 的交互逻辑
    /// </summary>
    public partial class DialogAddTempDish
    {
        //菜品名称
        public string DishName;
        //菜品单位
        public string DishUnit = "份";

        /// <summary>
        /// Parsed from the price box only when confirming.
        /// </summary>
        public float DishPrice;

        /// <summary>
        /// The starting count; LoadDishBase copies it into the count box on load.
        /// </summary>
        public float DishNumber = 1;

        public int DishCategoryId;

        /// <summary>
        /// Set by the type combo: true when "临时套餐" is chosen, which also makes ReLoadData require
        /// package contents and set the unit to "套".
        /// </summary>
        public bool IsPackage;

        /// <summary>
        /// Depth-first flat list of all categories built by StackDishCategory; InnerDishCategory
        /// filters it into dishCategoryCollection.
        /// </summary>
        private IList<ViewDishCategory> viewDishCategoryList = new List<ViewDishCategory>();

        /// <summary>
        /// Tracks the category combo's selection; ReLoadData refuses to confirm while it is null.
        /// </summary>
        private ViewDishCategory selectDishCategory;

        private ObservableCollection<ViewDishCategory> dishCategoryCollection =
            new ObservableCollection<ViewDishCategory>();

        private ObservableCollection<ViewDish> dishSearchCollection = new ObservableCollection<ViewDish>();
        /// <summary>
        /// Dishes chosen for a temporary package; the same dish can be added more than once.
        /// </summary>
        public ObservableCollection<ViewDish> PackageDishCollection = new ObservableCollection<ViewDish>();

        private ControlHint.DelegateMessageTrigger messageTrigger;

        private int itemCount;

        public DialogAddTempDish()
        {
            InitializeComponent();
            Title = "临时品项";
            Loaded += DialogAddTempDish_Loaded;
            KeyDown += DialogAddTempDish_KeyDown;
        }

        /// <summary>
        /// Loading must finish before focus is set, so the name box is the one that ends up
        /// focused.
        /// </summary>
        private void DialogAddTempDish_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
            DefaultFocus();
        }

        /// <summary>
        /// Enter runs the same validation as the confirm button, so a failed check keeps the dialog
        /// open.
        /// </summary>
        private void DialogAddTempDish_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ButtonSure_OnClick(sender, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Order matters: categories are built and the category handler is attached before
        /// LoadTempType sets SelectedIndex. That selection fires ComBoxTempType_SelectionChanged,
        /// which filters viewDishCategoryList and selects a category, and selectDishCategory only
        /// picks that up because the handler is already attached.
        /// </summary>
        private void LoadData()
        {
            InitDishCategory(PosClient.DishCategoryList);
            ComBoxDishCategory.ItemsSource = dishCategoryCollection;
            ComBoxDishCategory.DisplayMemberPath = "Name";
            ComBoxDishCategory.SelectionChanged += ComBoxDishCategory_SelectionChanged;
           
            LoadTempType();
            LoadDishBase();
            LoadPackageData();
        }

        private void ComBoxDishCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            selectDishCategory = ComBoxDishCategory.SelectedItem as ViewDishCategory;
        }

        private void LoadTempType()
        {
            IList<String> tempTypes = new List<string>();
            tempTypes.Add("临时单品");
            tempTypes.Add("临时套餐");
            ComBoxTempType.ItemsSource = tempTypes;
            ComBoxTempType.SelectionChanged += ComBoxTempType_SelectionChanged;
            ComBoxTempType.SelectedIndex = 0;
        }

        private void ComBoxTempType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var tempType = ComBoxTempType.SelectedItem as string;

            if (!String.IsNullOrWhiteSpace(tempType))
            {
                IsPackage = tempType.Equals("临时套餐");

                InnerDishCategory(IsPackage);

                ExChangedTempType(IsPackage);
            }
        }

        /// <summary>
        /// A DishName assigned before loading appears in the name box.
        /// </summary>
        private void LoadDishBase()
        {
            txtDishName.Text = DishName;
            txtDishNumber.Text = DishNumber.ToString();
            txtDishNumber.PreviewTextInput += txtDishNumber_PreviewTextInput;
            txtDishPrice.PreviewTextInput += txtDishPrice_PreviewTextInput;
        }

        private void LoadPackageData()
        {
            ListBoxDish.ItemsSource = dishSearchCollection;
            ListBoxSelectDish.ItemsSource = PackageDishCollection;
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so a category is kept if its IsPackage matches, or if
        /// it is the top-level "临时品项" category. That category is then preselected; if none exists
        /// the selection becomes null and confirming is refused.
        /// </summary>
        private void InnerDishCategory(Boolean isPackage = false)
        {
           
                dishCategoryCollection.Clear();

                List<ViewDishCategory> categoryList = viewDishCategoryList.Where(d => d.IsPackage.Equals(isPackage) || 
                    d.Name.Equals("临时品项") && d.CategoryId.Equals(0)).ToList();

                categoryList.ForEach(c => { dishCategoryCollection.Add(c); });

                ViewDishCategory viewC = dishCategoryCollection.FirstOrDefault(c => c.Name.Equals("临时品项") && c.CategoryId.Equals(0));

                ComBoxDishCategory.SelectedItem = viewC;
         

        }

        private void DefaultFocus()
        {
            txtDishName.Focus();
            txtDishName.SelectAll();
        }

       
        #region 扩展方法

        // 改变临时菜品的类型
        private void ExChangedTempType(bool isPackage)
        {
            packagePanel.Visibility = isPackage ? Visibility.Visible : Visibility.Collapsed;
            WindowStartupLocation = WindowStartupLocation.CenterOwner; //初始位置在父窗口中心
        }

        //根据重构菜品类别
        private void InitDishCategory(IList<DishCategory> categoryList)
        {
            IList<DishCategory> parentList = categoryList.Where(e => e.CategoryId.Equals(0)).ToList();

            IList<DishCategory> childrenList = categoryList.Where(e => !e.CategoryId.Equals(0)).ToList();

            StackDishCategory(parentList, childrenList); //递归将父节点的子节点获取


        }

        //扁平化菜品分类
        public IList<ViewDishCategory> StackDishCategory(IList<DishCategory> parents, IList<DishCategory> children)
        {
            var itemViewList = new List<ViewDishCategory>();

            //遍历第一级节点
            foreach (DishCategory dishCategory in parents)
            {
                // Only categories under the current one are gathered; in the recursive call the
                // children list is searched again for each child's own children.
                var dish = dishCategory.ToObject<ViewDishCategory>();

                var childrendish = children.Where(c => c.CategoryId.Equals(dish.Id)).ToList();

                // True only in recursive calls, so the returned list holds the non-top-level nodes
                // of that level and is stored as the parent's child list.
                if (!dishCategory.CategoryId.Equals(0)) //自己加入每个菜品分类的第一个
                {
                    itemViewList.Add(dish);
                }

                if (childrendish.Any()) //判断是否还有孩子节点存在
                {
                    viewDishCategoryList.Add(dish);
                    dish.ChrildViewDishCategoryList = StackDishCategory(childrendish, children); //递归否则将子节点加入
                }
                else
                {
                    int checkCount = dishCategory.SearchPath.Count(e => e.Equals('.')); //根据当前的Path地址获取层级

                    if (checkCount > 0)
                    {
                        var prefix = "|--"; //拼接分类名称
                        dish.Name = string.Format("{0}{1}", prefix.PadLeft(checkCount*2 + prefix.Length, ' '),
                            dishCategory.Name);
                    }

                    viewDishCategoryList.Add(dish);
                }
            }
            return itemViewList;
        }

        //搜索品项
        private void SearchDish(string code)
        {
           
            dishSearchCollection.Clear();

            // Id 0 is passed as the category for the search, together with itemCount and true.
            ViewDishCategory category = new ViewDishCategory {Id = 0};

            //加载该分类下存在的菜品
            var viewDishs = PageOrderDefault.SearchDishDeeply(category, code, itemCount, true);

            // With no hits, focus goes back to the search box with its text selected so the next
            // input replaces it.
            if (!viewDishs.Any())
            {
              
                    txtSearch.Focus();
                    txtSearch.SelectAll();
               
                return;
            }

            // Package dishes are left out, so a temporary package cannot contain another package.
            viewDishs.Where(d => !d.IsPackage).ToList().ForEach(d => { dishSearchCollection.Add(d); });

        }

        #endregion

        #region 数据加载

        /// <summary>
        /// Checks the name, the category, the count, the price, and for packages a non-empty
        /// content list, in that order. Each failure shows a hint, usually focuses the offending
        /// box, and returns false. Fields assigned before a later check fails keep their new
        /// values. A float.Parse exception lands in the catch, which shows its message.
        /// </summary>
        private bool ReLoadData()
        {
            try
            {
                DishName = txtDishName.Text.Trim();

                if (String.IsNullOrWhiteSpace(DishName))
                {
                    MessageInfoShow("输入菜品名称！");
                    txtDishName.Focus();
                    return false;
                }
               
                if (selectDishCategory == null)
                {
              
                    MessageInfoShow("选择菜品分类！");
                    return false;
                }

                DishCategoryId = selectDishCategory.Id;


                var numberStr = txtDishNumber.Text.Trim();

                if (String.IsNullOrWhiteSpace(numberStr))
                {
                   
                    MessageInfoShow("输入菜品数量！");
                    txtDishNumber.Focus();
                    return false;
                }

                DishNumber = float.Parse(numberStr);

                var priceStr = txtDishPrice.Text.Trim();

                if (String.IsNullOrWhiteSpace(priceStr))
                {
                   
                    MessageInfoShow("输入菜品单价！");
                    txtDishPrice.Focus();
                    return false;
                }

                DishPrice = float.Parse(priceStr);

                if (IsPackage) //需要检查该套餐是否存在菜品
                {
                    if (!PackageDishCollection.Any())
                    {
                      
                        MessageInfoShow("添加套餐内容！");
                        txtSearch.Focus();
                        txtSearch.SelectAll();
                        return false;
                    }

                    // Single dishes keep whatever DishUnit held before, which is "份" unless the
                    // caller changed it.
                    DishUnit = "套";
                }
                return true;
            }
            catch (Exception ex)
            {
              
                MessageInfoShow(ex.Message);
                return false;
            }
        }

        #endregion

        #region 响应事件

        private void TextSearch_OnHandler(object sender, TextChangedEventArgs e)
        {
            var code = txtSearch.Text.Trim();

            SearchDish(code);
        }

        /// <summary>
        /// The button's DataContext is the dish row it sits in; anything else is ignored.
        /// </summary>
        private void EventAddToPackageDish_OnHandler(object sender, RoutedEventArgs e)
        {
            var viewDish = (sender as FrameworkElement).DataContext as ViewDish;

            if (viewDish != null)
            {
                PackageDishCollection.Add(viewDish);
                ListBoxSelectDish.ScrollIntoView(viewDish);
            }
        }

        private void EventRemoveToPackageDish_OnHandler(object sender, RoutedEventArgs e)
        {
            var viewDish = (sender as FrameworkElement).DataContext as ViewDish;

            if (viewDish != null)
            {
                // Scrolls before removing, since a removed item can no longer be scrolled to;
                // Remove drops only the first matching entry.
                ListBoxSelectDish.ScrollIntoView(viewDish);
                PackageDishCollection.Remove(viewDish);
            }
        }


        /// <summary>
        /// Tests the text as it would be with the input appended to the end; for example "12" plus
        /// "a" gives "12a", which fails to parse, so the keystroke is blocked.
        /// </summary>
        void txtDishPrice_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            float r = 0;
            e.Handled = !float.TryParse(txtDishPrice.Text + e.Text, out r);
        }

        void txtDishNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            float r = 0;
            e.Handled = !float.TryParse(txtDishNumber.Text + e.Text, out r);
        }

        /// <summary>
        /// Setting DialogResult closes the dialog, and the caller sees false.
        /// </summary>
        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            if (!ReLoadData())
            {
                return;
            }
            DialogResult = true;
        }

        /// <summary>
        /// Toggles the on-screen keyboard: closes it if open, otherwise opens a full keyboard below
        /// this window that hides on an outside click.
        /// </summary>
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double top = -10;
                KeyboardUtils.EnumConfiguration configu = KeyboardUtils.EnumConfiguration.FullKeyboard;
                KeyboardUtils.EnumDirection enumDirection = KeyboardUtils.EnumDirection.Bottom;
                bool hideOnOutsideClick = true;
                KeyboardUtils.StartKeyboardHelper(this, configu, enumDirection, hideOnOutsideClick, false,
                    top, 0, false);
            }
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        #endregion

        #region 界面更新

        /// <summary>
        /// Shows the text in the hint control and plays the Story4Hint animation; the as cast
        /// yields null if that resource is not a Storyboard, and then nothing plays.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            Storyboard storyboard = this.FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }

        /// <summary>
        /// Wraps OnMessageTrigger in a ControlHint delegate on each call and invokes it right away,
        /// so every validation message goes through the same hint animation.
        /// </summary>
        private void MessageInfoShow(string message)
        {
            messageTrigger = new ControlHint.DelegateMessageTrigger(this.OnMessageTrigger);
            this.messageTrigger(message);
        }
        #endregion
    }
}
