/*
 * Shows dish categories in a ListBox one page at a time and raises CategoryChanged whenever a
 * category is selected. On Loaded, the page size is worked out from the list's width as two lines
 * of fixed-width items. The first page is then shown and selected, and the paging buttons are
 * enabled or disabled to match. Preview_Click and Next_Click swap the visible collection for the
 * previous or next slice of DishCategoryList. They locate the current page by the index of its
 * first or last item in that list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    /// UCCategoryMenu.xaml 的交互逻辑
    /// </summary>
    public partial class UCCategoryMenu : UserControl
    {
        /// <summary>
        /// Width kept free for the paging buttons when there are more categories than fit.
        /// </summary>
        private const int NavigateWidth = 42;
        /// <summary>
        /// Width of one category item; the number of items per line is the list width divided by
        /// this.
        /// </summary>
        private const int NavigateContentWidth = 110;

        public delegate void DelegateCategoryChanged(ViewDishCategory category);

        public event DelegateCategoryChanged CategoryChanged;
        public IList<ViewDishCategory> DishCategoryList;
        private ViewDishCategory currentViewCategory = null;
        /// <summary>
        /// Page size, equal to lineCount times two lines.
        /// </summary>
        private int ItemCount;

        /// <summary>
        /// Total number of categories, set in CalcBaseProvider.
        /// </summary>
        public int ItemMaxCount;
        public int lineCount;

        private void InnerCategoryChanged(ViewDishCategory viewDishCategory)
        {
            if (this.CategoryChanged != null)
            {
                CategoryChanged(viewDishCategory);
            }
        }

        private ObservableCollection<ViewDishCategory> viewCategoryCollection = new ObservableCollection<ViewDishCategory>();

        public UCCategoryMenu(IList<ViewDishCategory> viewDishCategoryList)
        {
            this.InitializeComponent();
            this.DishCategoryList = viewDishCategoryList;
        }

        private void UCCategoryMenu_OnLoaded(object sender, RoutedEventArgs e)
        {
            this.CategoryProvider();

            this.LoadCategoryList();
        }

        /// <summary>
        /// 绑定数据源。
        /// </summary>
        private void CategoryProvider()
        {
            this.ListBoxCategory.ItemsSource = viewCategoryCollection;
        }

        private int CalcBaseProvider()
        {
            var width = this.ListBoxCategory.ActualWidth;
            // Example: a width of 460 fits 4 items per line (440) and leaves 20, which is under
            // 42. With more than 8 categories the line therefore drops to 3 items and a page holds
            // 6.
            this.lineCount =  (int)(width/ NavigateContentWidth);
            this.ItemCount = this.lineCount * 2;
            this.ItemMaxCount = this.DishCategoryList.Count;

            var count = this.ItemMaxCount;
            if (this.ItemMaxCount > this.ItemCount)
            {
                if (width - (this.lineCount*NavigateContentWidth) < NavigateWidth)
                {
                    this.lineCount--;
                    this.ItemCount = this.lineCount*2;
                }
                count = this.ItemCount;
                this.navigate.Visibility=Visibility.Visible;
            }

            // Number of items the first page shows: all categories when they fit, otherwise one
            // page.
            return count;
        }

        /// <summary>
        /// 加载菜品类别数据，如果菜品类别大于按钮总数就开启翻页功能，反之就数据绑定
        /// </summary>
        private void LoadCategoryList()
        {
            var count = CalcBaseProvider();
            this.viewCategoryCollection.Clear();
            for (var i = 0; i < count; i++)
            {
                this.viewCategoryCollection.Add(this.DishCategoryList[i]);
            }

            // Removing the handler before adding it keeps a single subscription when Loaded fires
            // more than once.
            this.ListBoxCategory.SelectionChanged -= this.ListBoxCategory_SelectionChanged;
            this.ListBoxCategory.SelectionChanged += this.ListBoxCategory_SelectionChanged;

            if (this.viewCategoryCollection.Any())
            {
                // Selecting the first item raises SelectionChanged, which reports the category
                // through CategoryChanged.
                this.ListBoxCategory.SelectedIndex = 0;
            }
            
            EnButtom();
        }

        private void ListBoxCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the collection during paging leaves no selected item, so null is skipped
            // and no event is raised.
            this.currentViewCategory = this.ListBoxCategory.SelectedItem as ViewDishCategory;

            if (this.currentViewCategory != null)
            {
                this.InnerCategoryChanged(this.currentViewCategory);
            }
        }

        /// <summary>
        /// 翻到上一页，
        /// </summary>
        private void Preview_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Pages start at multiples of ItemCount because Next_Click advances by full pages,
                // so index minus ItemCount lands on the previous page's start.
                var index = DishCategoryList.IndexOf(viewCategoryCollection.First());
                if (index>0)
                {
                    var prevIndex = index-ItemCount;
                    viewCategoryCollection.Clear();
                    for (var i = prevIndex; i < index; i++)
                    {
                        viewCategoryCollection.Add(DishCategoryList[i]);
                    }

                    EnButtom();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 下一页，翻页。
        /// </summary>
        private void Next_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With 14 categories and pages of 6, the pages are 0–5, 6–11 and 12–13, so the
                // last page is shorter.
                var index = DishCategoryList.IndexOf(viewCategoryCollection.Last())+1;
                if (index >= ItemMaxCount)
                {
                    return;
                }
                else
                {
                    var nextIndex = ItemMaxCount;
                    if ((ItemMaxCount - index) >= ItemCount)
                    {
                        nextIndex = index + ItemCount;
                    }

                    viewCategoryCollection.Clear();
                    for (var i = index; i < nextIndex; i++)
                    {
                        viewCategoryCollection.Add(DishCategoryList[i]);
                    }

                    EnButtom();
                }
            }
            catch (Exception)
            {    
            }
            
        }

        /// <summary>
        /// Enables the previous button when the page does not start at the first category, and the
        /// next button when items remain after the page. Items are found with IndexOf, so each
        /// category object is expected to appear in the list only once.
        /// </summary>
        private void EnButtom()
        {
            //left portion 
            var index = DishCategoryList.IndexOf(viewCategoryCollection.FirstOrDefault());
            if (index > 0)
            {
                this.navigateTop.IsEnabled = bool.Parse("True");
            }
            else
            {
                this.navigateTop.IsEnabled = bool.Parse("False");
            }

            //right portion 
            var indexBtm = DishCategoryList.IndexOf(viewCategoryCollection.LastOrDefault()) + 1;
            if (indexBtm >= ItemMaxCount)
            {
                this.navigateBottom.IsEnabled = bool.Parse("False");
            }
            else
            {
                this.navigateBottom.IsEnabled = bool.Parse("True");
            }
        }

    }
}
