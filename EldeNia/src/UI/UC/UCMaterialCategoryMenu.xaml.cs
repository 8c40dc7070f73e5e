/*
 * Shows material categories as a paged menu of two rows in a list box and reports the chosen
 * category through CategoryChanged. On load, the list box is bound to a collection holding only
 * the visible page. The page size comes from the list box width, and the first page is filled with
 * its first item selected. The previous and next buttons find the visible page's first or last
 * item in the full list and refill the collection one page step away. ItemCount is set only during
 * load, so paging depends on the Loaded handler having run.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    /// UCMaterialCategoryMenu.xaml 的交互逻辑
    /// </summary>
    public partial class UCMaterialCategoryMenu
    {
        private const   int NavigateWidth        = 60;     // 导航栏宽度
        private const   int NavigateContentWidth = 100;    // 按钮宽度
        /// <summary>
        /// Two rows' worth of buttons; stays 0 until CalcBaseProvider runs.
        /// </summary>
        private int    ItemCount;                          // 每页容量
        public  int    ItemMaxCount;                       // 物料类别总数
        /// <summary>
        /// Number of buttons that fit in one row.
        /// </summary>
        public  int    lineCount;

        /// <summary>
        /// Holds only the visible page; because it is the ItemsSource, each Clear and Add refreshes
        /// the list box.
        /// </summary>
        private ObservableCollection<MaterialCategory> viewCategoryCollection = new ObservableCollection<MaterialCategory>();

        
        public IList<MaterialCategory> MaterialCategoryList;
        private MaterialCategory currentViewCategory;

        public delegate void DelegateCategoryChanged(MaterialCategory category);

        public event DelegateCategoryChanged CategoryChanged;

        private void InnerCategoryChanged(MaterialCategory viewDishCategory)
        {
            if (CategoryChanged != null)
            {
                CategoryChanged(viewDishCategory);
            }
        }


        public UCMaterialCategoryMenu(IList<MaterialCategory> viewMaterialCategoryList)
        {
            InitializeComponent();
            MaterialCategoryList = viewMaterialCategoryList;
        }

                private void UCMaterialCategoryMenu_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The binding is set before filling, so that SelectedIndex = 0 in LoadCategoryList has
            // an item to select.
            CategoryProvider();
            LoadCategoryList();
        }

        // 物料类别数据源定位
        private void CategoryProvider()
        {
            ListBoxCategory.ItemsSource = viewCategoryCollection;
        }

        // 物料类别基准值定位
        private int CalcBaseProvider()
        {
            // Example: width 650 gives 6 per row and a page of 12; with 20 categories the spare 50
            // is under 60, so one button per row is given up for navigation, giving 5 per row and
            // 10 shown.
            double w = ListBoxCategory.ActualWidth;
            lineCount = ((int) (w/NavigateContentWidth));
            ItemCount = lineCount*2;
            ItemMaxCount = MaterialCategoryList.Count;
            int itemShowCount = ItemMaxCount;
            if (ItemMaxCount > ItemCount)               // 物料类别多于二行
            {
                if ((w - (lineCount*NavigateContentWidth)) < NavigateWidth)
                {
                    lineCount--;
                    ItemCount = lineCount*2;
                }
                // With no more categories than fit, all are shown and navigate visibility is left
                // unchanged.
                itemShowCount = ItemCount;
                navigate.Visibility = Visibility.Visible;
            }
            return itemShowCount;
        }

        private void LoadCategoryList()
        {
            var itemShowCount = CalcBaseProvider();
            viewCategoryCollection.Clear();
            for (var i = 0; i < itemShowCount; i++)
            {
                viewCategoryCollection.Add(MaterialCategoryList[i]);
            }

            // Removing before adding keeps a single subscription if Loaded fires again.
            ListBoxCategory.SelectionChanged -= ListBoxCategory_SelectionChanged;
            ListBoxCategory.SelectionChanged += ListBoxCategory_SelectionChanged;

            if (viewCategoryCollection.Any())
            {
                // This raises the selection handler, so subscribers receive the first category.
                ListBoxCategory.SelectedIndex = 0;
            }
        }

        private void ListBoxCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the page during paging leaves no selection, so the result is null and no
            // event is raised.
            currentViewCategory = ListBoxCategory.SelectedItem as MaterialCategory;
            if (currentViewCategory != null)
            {
                InnerCategoryChanged(currentViewCategory);
            }
        }

        // 上一页
        private void Preview_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var showFirst = MaterialCategoryList.IndexOf(viewCategoryCollection.First());
                if (showFirst <= 0) return;
                // Example: page 10..19 with ItemCount 10 becomes 0..9.
                var showNewFirst = showFirst - ItemCount;
                viewCategoryCollection.Clear();
                for (var i = showNewFirst; i < showFirst; i++)
                {
                    viewCategoryCollection.Add(MaterialCategoryList[i]);
                }
            }
            catch (Exception)
            {}
        }

        // 下一页
        private void Next_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Index just past the visible page; with 15 categories and page 0..9 it is 10, and
                // only 5 remain, so the last page shows 10..14.
                var showLast = MaterialCategoryList.IndexOf(viewCategoryCollection.Last())+1;
                if(showLast >= ItemMaxCount) return;
                var showNewLast = ItemMaxCount;
                if (ItemMaxCount-showLast >= ItemCount)
                    showNewLast = showLast + ItemCount;
                viewCategoryCollection.Clear();
                for (var i = showLast; i < showNewLast; i++)
                {
                    viewCategoryCollection.Add(MaterialCategoryList[i]);
                }
            }
            catch (Exception)
            {}
        }
    }
}
