/*
 * Shows a list of strings as a paged menu in a ListBox and raises MenuItemChanged when the user
 * picks an item. On Loaded it binds an observable collection to the list box and works out a page
 * size from the width. It then fills the collection with the first page, and shows the navigate
 * control if the whole list does not fit. The previous and next handlers replace the collection
 * with the adjacent page, found by locating the currently shown first or last item in the source
 * list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    /// UCMaterialMenu.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UCMaterialMenu : UserControl
    {
        /// <summary>
        /// Bound as the ListBox ItemsSource, so paging only edits this collection and the list box
        /// follows.
        /// </summary>
        private ObservableCollection<string> menuItemCollection = new ObservableCollection<string>();
        public int lineCount;
        private int customWidth;
        private int customFontSize = 14;
        private const int NavigateWidth = 60;
        /// <summary>
        /// Backing delegate for MenuItemChanged; it stays null until a handler is added, which
        /// InnerMenuItemChanged checks.
        /// </summary>
        private DelegateMenuItemChanged menuItemChanged;
        private IList<string> menuList;
        private string currentMenuItem;
        /// <summary>
        /// Page size (lineCount * 2), set in CalcBaseProvider and reused by both paging handlers.
        /// </summary>
        private int ItemCount;
        public int ItemMaxCount;

        public delegate void DelegateMenuItemChanged(string menuItem);

        public event DelegateMenuItemChanged MenuItemChanged
        {
            add { menuItemChanged += value; }
            remove { menuItemChanged -= value; }
        }

        private void InnerMenuItemChanged(string menuItem)
        {
            if (menuItemChanged != null)
            {
                menuItemChanged(menuItem);
            }
        }


        /// <summary>
        /// A width of 0 means the ListBox's ActualWidth is used at load time; the list itself is
        /// not read until Loaded.
        /// </summary>
        public UCMaterialMenu(IList<string> menuList, int width = 0, int fontSize = 16)
        {
            InitializeComponent();
            this.menuList = menuList;
            customWidth = width;
            customFontSize = fontSize;
        }

        private void UCMaterialMenu_OnLoaded(object sender, RoutedEventArgs e)
        {
            MenuProvider();
            LoadMenuList();
        }

        private void MenuProvider()
        {
            ListBoxMenu.ItemsSource = menuItemCollection;
        }

        private int CalcBaseProvider()
        {
            double listBoxMenuWidth = 0;


            if (!customWidth.Equals(0))
            {
                ListBoxMenu.Width = customWidth;
                ListBoxMenu.HorizontalAlignment = HorizontalAlignment.Left;
                listBoxMenuWidth = customWidth;
            }
            else
            {
                listBoxMenuWidth = ListBoxMenu.ActualWidth;
            }

            ListBoxMenu.FontSize = customFontSize;
            // Each column takes 85 units; a width of 500 gives 5 columns and a page of 10 items.
            lineCount = (int)(listBoxMenuWidth / 85);
            ItemCount = lineCount * 2;
            ItemMaxCount = menuList.Count;

            var initViewCount = ItemMaxCount;
            if (ItemMaxCount > ItemCount)
            {
                // If the leftover width is under NavigateWidth, one column is dropped to make room
                // for the navigate control: 450 leaves 25, so 4 columns and a page of 8.
                var reminder = listBoxMenuWidth - lineCount * 85;
                if (reminder < NavigateWidth)
                {
                    lineCount = lineCount - 1;
                    ItemCount = lineCount * 2;
                }
                initViewCount = ItemCount;
                navigate.Visibility = Visibility.Visible;
            }
            return initViewCount;
        }

        private void LoadMenuList()
        {
            int initViewCount = CalcBaseProvider();
            menuItemCollection.Clear();

            for (int i = 0; i < initViewCount; ++i)
            {
                menuItemCollection.Add(menuList[i]);
            }

            // Removing before adding keeps the handler attached once even if Loaded fires again.
            ListBoxMenu.SelectionChanged -= ListBoxMenu_SelectionChanged;
            ListBoxMenu.SelectionChanged += ListBoxMenu_SelectionChanged;
        }

        private void ListBoxMenu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            currentMenuItem = ListBoxMenu.SelectedItem as string;
            if (!string.IsNullOrWhiteSpace(currentMenuItem))
            {
                InnerMenuItemChanged(currentMenuItem);
                // Clearing the selection raises SelectionChanged with a null item, which the
                // whitespace check ignores; it also lets the same item be picked again.
                ListBoxMenu.UnselectAll();
            }
        }


        private void Preview_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // IndexOf finds the first match, so paging assumes menu items are distinct.
                var firstIndex = menuList.IndexOf(menuItemCollection.First());

                if (firstIndex <= 0)
                {
                    return;
                }

                // With the page starting at index 10 and a page size of 8, items 2 to 9 are shown.
                var updateFirstIndex = firstIndex - ItemCount;
                menuItemCollection.Clear();
                for (int i = updateFirstIndex; i < firstIndex; ++i)
                {
                    menuItemCollection.Add(menuList[i]);
                }
            }
            catch (Exception)
            {
            }
        }

        private void Next_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var lastIndex = menuList.IndexOf(menuItemCollection.Last()) + 1;
                if (lastIndex >= ItemMaxCount)
                {
                    return;
                }

                // The last page may be partial: with 20 items, page size 8 and lastIndex 16, items
                // 16 to 19 are shown.
                var updateLastIndex = ItemMaxCount;
                if (ItemMaxCount - lastIndex >= ItemCount)
                {
                    updateLastIndex = lastIndex + ItemCount;
                }
                menuItemCollection.Clear();
                for (int i = lastIndex; i < updateLastIndex; ++i)
                {
                    menuItemCollection.Add(menuList[i]);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
