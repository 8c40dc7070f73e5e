/*
 * Shows the dishes currently marked as sold out and lets the user set or clear a dish's sold-out
 * state and remaining count. On load, the right-hand list is filled from
 * PosClient.DishSoldoutList, largest RemainNumber first, and a dish picker page is placed in the
 * frame. Choosing a dish in the picker, or pressing Modify on a listed dish, leads to
 * SetDishSoldOut. That method opens DialogSetSoldOutDish, updates the matching dish in
 * PosClient.ViewDishList, the dish itself and viewDishCollection, and then sends the change to
 * PosClient.PosService. The up and down buttons page through the list with BillDishScroll, which
 * keeps the current page in scrollPage.
 */
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Dialog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EldeNia.UIL.UI.Order;


namespace EldeNia.UIL.UI.SoldOut
{
    /// <summary>
    /// Interaction logic for PageSoldOutSetting.xaml
    /// </summary>
    public partial class PageSoldOutSetting
    {
        /// <summary>
        /// Row height that BillDishScroll assumes when it divides the list's ActualHeight into
        /// rows.
        /// </summary>
        private const int scrollItemHight = 40;//菜单列表的每行的高度

        /// <summary>
        /// Used by BillDishScroll as the current page index, starting at 0.
        /// </summary>
        private int scrollPage;//菜单列表的每页行数

        /// <summary>
        /// Set by BillDishScroll to the number of whole rows that fit in the list.
        /// </summary>
        private int scrollSize;//菜单列表的滚动大小

        //添加估清菜样
        public ObservableCollection<ViewDish> viewDishCollection = new ObservableCollection<ViewDish>();

        public PageSoldOutSetting()
        {
            InitializeComponent();
            this.Loaded += PageSoldOutSetting_Loaded;
        }



        private void PageSoldOutSetting_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
            LoadDishList();
        }



        /// <summary>
        /// 加载数据
        /// </summary>
        void LoadData()
        {
            // The list is bound to the collection before it is filled; because it is an
            // ObservableCollection, each Add appears in the list.
            ListBoxSoldoutBillDish.ItemsSource = viewDishCollection;
            var items = from d in PosClient.DishSoldoutList
                        orderby d.RemainNumber descending
                        select d;



            foreach (var item in items)
            {

                // Sold-out entries belong to no order, so each copy gets a null order guid.
                string orderGuid = null;
                var viewDish = ViewDish.CopyToViewDish(item, orderGuid);
                viewDishCollection.Add(viewDish);
            }
        }

        /// <summary>
        /// 获取菜品，并加载到界面上
        /// </summary>
        void LoadDishList()
        {
            // When true, AppConfig.IsDishListShow picks the text list page; when false, it picks
            // the graphics page.
            bool dishListOrGraphics = AppConfig.IsDishListShow;
            InitDishList(dishListOrGraphics);
        }

        #region 页面模块方法

        /// <summary>
        /// 初始化菜品列表区域
        /// </summary>
        /// <param name="isDishList">Dish List page：true，Graphics page: false</param>
        private void InitDishList(bool isDishList)
        {
            UIElement page = null;
            if (isDishList)
            {
                PageOrderList dishListPage = new PageOrderList();
                page = dishListPage;
                dishListPage.OrderDishEvent += PageSoldOutSetting_OrderDishEvent;
            }
            else
            {
                var buttonShow = false;
                string buttonName = "估清";
                var graphicsListPage = new PageOrderGraphics(buttonShow, buttonName);
                page = graphicsListPage;
                // Both pages raise OrderDishEvent into the same handler, so picking a dish behaves
                // the same on either page.
                graphicsListPage.OrderDishEvent += PageSoldOutSetting_OrderDishEvent;
            }
            SoldOutContentFrame.Content = page;
            SoldOutContentFrame.Focus();
        }

        void PageSoldOutSetting_OrderDishEvent(ViewDish dish, float number, string message = null)
        {
            // The picked number is ignored here; 0 is passed as the starting count unless the dish
            // is already sold out.
            var setDishNumber = 0;//当没有选择菜品时，默认菜品数量为0
            
            //设置估清数量频次高时，数据缓存没同步的问题。
            SetDishSoldOut(dish, setDishNumber);
        }

         
        #endregion


        /// <summary>
        /// 设置菜品估清（弹出对话框设置，更直观）
        /// </summary>
        /// <param name="setViewDish">需要设置的菜品</param>
        /// <param name="defaultNumber">默认的估清数量</param>
        private void SetDishSoldOut(ViewDish setViewDish, float defaultNumber = 0)
        {

            bool isMainAdd = true;
            //菜品估清处理：检查viewDishCollection中是否存在存在传入的菜品，不存在，新建该菜品(从未开启估清模式的)；存在，使用该菜品

            //使用存在的菜
            var findItem = viewDishCollection.FirstOrDefault(d => d.Id.Equals(setViewDish.Id));
            isMainAdd = true;
            if (findItem == null) //新建的。
            {
                isMainAdd = false;
                findItem = setViewDish;
            }

            // An already sold-out dish opens with its current remaining count instead of the
            // passed default.
            if (findItem.IsSoldout)
            {
                defaultNumber = findItem.RemainNumber;
            }

            try
            {
                var dialog = new DialogSetSoldOutDish(findItem, defaultNumber,"设置估清");
                dialog.Owner = Application.Current.MainWindow;
                var rsult = dialog.ShowDialog();
                // Only an OK result changes anything; a cancelled dialog leaves every copy of the
                // dish as it was.
                if (rsult == true)
                {
                    //估清数量发生变化，菜品从估清列表中移除或加入估清列表。
                    var currentDish = PosClient.ViewDishList.FirstOrDefault(d => d.Id.Equals(findItem.Id));

                    if (currentDish != null)
                    {
                        currentDish.IsSoldout = dialog.IsSoldOut;
                        // RemianNumber is cast to int, which drops any fraction, e.g. 2.5 becomes
                        // 2.
                        currentDish.RemainNumber =(int) dialog.RemianNumber;
                    }
                    var isSoldOut = findItem.IsSoldout = dialog.IsSoldOut;
                    findItem.RemainNumber = (int)dialog.RemianNumber;
                    // A listed dish that is no longer sold out leaves the list, and an unlisted
                    // dish that became sold out joins it and is selected and scrolled to. Any
                    // other outcome leaves the list unchanged.
                    if (isMainAdd)
                    {
                        if (!isSoldOut)
                        {
                            viewDishCollection.Remove(findItem);
                        }
                    }
                    else if (isSoldOut)
                    {
                        viewDishCollection.Add(findItem);
                        //确定后自动定位到右边对应的菜品上。
                        ListBoxSoldoutBillDish.SelectedItem = findItem;
                        ListBoxSoldoutBillDish.ScrollIntoView(findItem);
                    }
                     

                    //上传服务器
                    var dList = new List<Dish>();
                    // Only Id, IsSoldout and RemainNumber are sent, as a one-item list.
                    dList.Add(new Dish
                    {
                        Id = findItem.Id,
                        IsSoldout = findItem.IsSoldout,
                        RemainNumber = findItem.RemainNumber
                    });
                    // Order: save this one dish, bump the SoldOut version, then notify other
                    // stations. Local state is already changed, so a server failure here is only
                    // reported in the dialog.
                    PosClient.PosService.SetSoldOut(dList);
                    PosClient.PosService.UpdateVersion(Quavenor.Contracts.QuavenorEnums.EnumVersionType.SoldOut.ToString());
                    PosClient.NoticeRefreshDishSoldOut();


                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog or in the server calls is shown in a message dialog,
                // and local changes made before it stay in place.
                DialogMessage.DialogMessageHelper("估清设置", ex.Message);
            }

        }

        /// <summary>
        /// 滚动菜单列表（希望做指定项目滚动，目前所做的仅仅做简要的滚动）
        /// </summary>
        /// <param name="scrollUp">菜单列表滚动方向</param>
        private void BillDishScroll(bool scrollUp)
        {
            //计算页大小
            var height = ListBoxSoldoutBillDish.ActualHeight;
            // Rows per page come from the current height, e.g. 400 / 40 gives 10. A height under
            // 40 gives 0, and the division below then throws.
            scrollSize = (int)height / scrollItemHight;//菜单列表的每页行数

            var itemCount = viewDishCollection.Count;

            var pages = itemCount / scrollSize;
            // Pages are rounded up, so 25 items at 10 per page gives 3.
            var pageMax = (itemCount % scrollSize).Equals(0) ? pages : pages + 1;//总页数


            var bScroll = false;
            var index = 0;

            if (scrollUp) //向上滚动
            {
                if (scrollPage > 0)
                {
                    //滚动到上一页
                    var pageFor = scrollPage--;
                    // pageFor holds the page before the decrement. With 10 rows per page, moving
                    // up from page 1 gives pageEnd 9 and index -1, which is clamped to 0.
                    var pageEnd = pageFor * scrollSize - 1;
                    if (pageEnd > itemCount - 1)
                    {
                        pageEnd = itemCount - 1;
                    }
                    index = pageEnd - scrollSize;
                    if (index < 0)
                    {
                        index = 0;
                    }
                    bScroll = true;
                }
            }
            else //向下滚动
            {
                // Moving down is allowed while scrollPage is below pageMax. With 25 items and 10
                // rows per page, page 1 selects index 19 and page 2 selects index 29, clamped to
                // 24.
                if (scrollPage < pageMax)
                {
                    var pageFor = ++scrollPage;
                    index = pageFor * scrollSize + scrollSize - 1;
                    if (index > itemCount - 1)
                    {
                        index = itemCount - 1;
                    }
                    bScroll = true;
                }
            }

            if (bScroll)
            {
                // The chosen item is selected and scrolled into view, which moves the list by
                // about a page.
                var pageEnd = ListBoxSoldoutBillDish.Items.GetItemAt(index);
                //选中菜单并滚动到选中的菜单（说明：在菜单的状态列表中预滚菜单检查，不会将菜品设置为选中的，所以即使滚动了一页，也不会触发选中菜品的事件。产生点菜的问题）
                ListBoxSoldoutBillDish.SelectedItem = pageEnd;
                ListBoxSoldoutBillDish.ScrollIntoView(pageEnd);
            }
        }

        /// <summary>
        /// 修改估清菜品
        /// </summary>
        private void ButoomModify_OnClick(object sender, RoutedEventArgs e)
        {
            // The Modify button's DataContext is the dish row it sits in; any other context is
            // ignored.
            var viewDish = ((FrameworkElement)sender).DataContext as ViewDish;
            if (viewDish != null)
            {
                SetDishSoldOut(viewDish, 0);
            }
        }

        /// <summary>
        /// 向上翻页
        /// </summary>
        private void ButtonNavigateTop_OnClick(object sender, RoutedEventArgs e)
        {
            BillDishScroll(true);
        }

        /// <summary>
        /// 向下翻页
        /// </summary>
        private void ButtonNavigateBottom_OnClick(object sender, RoutedEventArgs e)
        {
            BillDishScroll(false);
        }
    }
}
