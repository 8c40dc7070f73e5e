/*
 * Shows a paged strip of string menu items in ListBoxMenu and raises MenuItemChanged when one is
 * clicked. On load the list box is bound to an observable collection. CalcBaseProvider then works
 * out from the available width how many items fit on a page, and LoadMenuList fills the collection
 * with the first page. Preview_Click and Next_Click replace the collection with the previous or
 * next slice of menuList, and EnButtom enables the two navigation buttons according to where that
 * slice lies. ItemCount, ItemMaxCount and lineCount are shared by these methods and are set only
 * once loading has run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    /// UCDishMenu.xaml 的交互逻辑
    /// </summary>
    public partial class UCDishMenu
    {
        #region  public property

        public delegate void DelegateMenuItemChanged(string menuItem);

        public event DelegateMenuItemChanged MenuItemChanged;

        #endregion

        #region private field

        private void InnerMenuItemChanged(string menuItem)
        {
            // Nothing is raised when no one listens.
            if (MenuItemChanged != null)
                MenuItemChanged(menuItem);
        }

        // 导航区宽60
        private const int NavigateWidth = 60;

        // list集合菜单存储
        private readonly ObservableCollection<string> menuItemCollection = new ObservableCollection<string>();

        // 菜单字号
        private int customFontSize = 14;

        // 菜单宽度
        private int customWidth;

        //菜单项宽度
        private int itemWidth = 88;

        //菜单列表
        private IList<string> menuList;

        private string currentMenuItem;

        //菜单item数量
        private int ItemCount;

        //菜单最大数量
        public int ItemMaxCount;

        //当前显示行数
        public int lineCount;

        #endregion

        #region  public constructor

        /// <summary>
        /// 初始化菜单列表
        /// </summary>
        /// <param name="menuList"></param>
        /// <param name="width">相对UC宽度，菜单的宽度</param>
        /// <param name="fontSize"></param>
        public UCDishMenu(IList<string> menuList, int width = 0, int fontSize = 16)
        {
            InitializeComponent();
            // A width of 0 means ListBoxMenu.ActualWidth is measured at load. The fontSize default
            // of 16 replaces the field's initial 14.
            this.menuList = menuList;
            customWidth = width;
            customFontSize = fontSize;
        }

        #endregion

        #region  public event

        private void UCDishMenu_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Binding comes before filling so the list box reflects each Clear and Add. Sizing
            // waits for Loaded because ActualWidth is only meaningful after layout.
            MenuProvider();
            LoadMenuList();
        }

        #endregion

        #region private method

        /// <summary>
        /// 向导航条加载数据
        /// </summary>
        private void MenuProvider()
        {
            ListBoxMenu.ItemsSource = menuItemCollection;
        }

        /// <summary>
        /// 计算初始加载项目数量
        /// </summary>
        /// <returns></returns>
        private int CalcBaseProvider()
        {
            double baseWidth = 0;
            if (!customWidth.Equals(0))
            {
                ListBoxMenu.Width = customWidth;
                ListBoxMenu.HorizontalAlignment = HorizontalAlignment.Left;
                baseWidth = customWidth;
            }
            else
                baseWidth = ListBoxMenu.ActualWidth;
            ListBoxMenu.FontSize = customFontSize;
            // Items per page are twice the number of item widths that fit. At width 500, 500/88
            // gives 5 and ItemCount is 10. With 12 items the leftover is 60, which is not below
            // NavigateWidth, so 10 items show and the navigation area appears. At width 480 the
            // leftover is 40, so lineCount drops to 4 and ItemCount to 8, leaving room for the
            // buttons. With 7 items at width 500, all 7 load and navigate is left unchanged.
            lineCount = (int) (baseWidth/itemWidth);
            ItemCount = lineCount*2;
            ItemMaxCount = menuList.Count;
            int returnCount = ItemMaxCount;
            if (ItemMaxCount > ItemCount)
            {
                if (baseWidth - lineCount*itemWidth < NavigateWidth)
                {
                    lineCount -= 1;
                    ItemCount = lineCount*2;
                }
                returnCount = ItemCount;
                navigate.Visibility = Visibility.Visible;
            }
            return returnCount;
        }

        /// <summary>
        /// 加载菜单
        /// </summary>
        private void LoadMenuList()
        {
            int loadCount = CalcBaseProvider();
            // Clearing first makes a repeated load start again from the first page.
            menuItemCollection.Clear();
            for (int i = 0; i < loadCount; i++)
            {
                menuItemCollection.Add(menuList[i]);
            }
            // Removing before adding keeps a single subscription when Loaded fires more than once.
            ListBoxMenu.SelectionChanged -= ListBoxMenu_SelectionChanged;
            ListBoxMenu.SelectionChanged += ListBoxMenu_SelectionChanged;
            EnButtom();
        }


        private void ListBoxMenu_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            currentMenuItem = ListBoxMenu.SelectedItem as string;
            if (!string.IsNullOrWhiteSpace(currentMenuItem))
            {
                this.InnerMenuItemChanged(currentMenuItem);
                // Clearing the selection fires SelectionChanged again with no selected item, which
                // the whitespace check ignores. It also lets the same item be clicked again.
                ListBoxMenu.UnselectAll();
            }
        }
        #endregion

        #region navigate

        /// <summary>
        /// 上翻页
        /// </summary>
        private void Preview_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The page position comes from IndexOf on the first shown string, so with
                // duplicate strings the first occurrence in menuList decides.
                int menuFlag = menuList.IndexOf(menuItemCollection.First());
                if (menuFlag <= 0) return;

                // Loads the ItemCount items just before the current page. With ItemCount 10 and a
                // page starting at item 10, items 0 to 9 are loaded.
                int start = menuFlag - ItemCount;
                menuItemCollection.Clear();
                for (int i = start; i < menuFlag; i++)
                {
                    menuItemCollection.Add(menuList[i]);
                }
                EnButtom();
            }
            catch (Exception)
            {
            }
        }


        private void Next_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int menuFlag = menuList.IndexOf(menuItemCollection.Last()) + 1;
                if (menuFlag >= ItemMaxCount) return;
                int sum = ItemMaxCount;
                // The next page is full when enough items remain, otherwise it runs to the end.
                // With 23 items, ItemCount 10 and items 10 to 19 shown, menuFlag is 20 and only 3
                // remain, so items 20 to 22 are loaded.
                if ((ItemMaxCount - menuFlag) >= ItemCount)
                    sum = menuFlag + ItemCount;
                menuItemCollection.Clear();
                for (int i = menuFlag; i < sum; i++)
                {
                    menuItemCollection.Add(menuList[i]);
                }
                EnButtom();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 是否启用上下导航
        /// </summary>
        private void EnButtom()
        {
            try
            {
                // With nothing shown, both buttons keep their current state.
                if (menuItemCollection.Count <= 0) return;
                int menuFlag = menuList.IndexOf(menuItemCollection.First());
                // Up is enabled only when the page does not start at item 0. Down is enabled only
                // when the last shown item is not the final one in menuList.
                if (menuFlag <= 0)
                    navigateTop.IsEnabled = bool.Parse("False");
                else
                    navigateTop.IsEnabled = bool.Parse("True");

                int menuFlagD = menuList.IndexOf(menuItemCollection.Last()) + 1;
                if (menuFlagD >= ItemMaxCount)
                    navigateBottom.IsEnabled = bool.Parse("False");
                else
                    navigateBottom.IsEnabled = bool.Parse("True");
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
