/*
 * Lists service orders in a paged grid so they can be viewed and evaluated. On load it sets the
 * date range to the last seven days, fills the state combo box and runs the first search. The
 * search button restarts at page 1, while the previous and next buttons step the page number kept
 * in tbPageIndex. SearchDataList queries PosClient.PosService with the dates, application text,
 * state and current branch's GroupId, refills the bound collection and updates the paging buttons.
 * A successful evaluation in DialogServiceDetail reloads the current page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;
using EldeNia.UIL.UI.Member;


namespace EldeNia.UIL.UI.Notice
{
    /// <summary>
    /// PageEvaluate.xaml 的交互逻辑
    /// </summary>
    public partial class PageEvaluate : Page
    {
        /// <summary>
        /// Bound once to dgList as its ItemsSource; each search clears and refills this same
        /// instance, so the grid updates without rebinding.
        /// </summary>
        private ObservableCollection<ServiceOrder> serviceOrderCollection = new ObservableCollection<ServiceOrder>();
 
        /// <summary>
        /// A 1-based page number, read back from tbPageIndex before each use.
        /// </summary>
        private int pageIndex = 0;
        private int pageSize = 10;      //每页条数
        private int totalPage = 0;

        private ControlHint.DelegateMessageTrigger messageTrigger;

        public PageEvaluate()
        {
            InitializeComponent();
            this.Loaded += PageEvaluate_Loaded;
        }

        /// <summary>
        /// BDComBoxState must run before SearchDataList, because the search casts
        /// cbState.SelectedValue to int and needs the default selection to exist.
        /// </summary>
        private void PageEvaluate_Loaded(object sender, RoutedEventArgs e)
        {
            this.dpStartDate.SelectedDate = Convert.ToDateTime(DateTime.Now.AddDays(-7));
            this.dpEndDate.SelectedDate = Convert.ToDateTime(DateTime.Now);
            BDComBoxState();

            this.dgList.ItemsSource = serviceOrderCollection;
            SearchDataList();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            this.tbPageIndex.Text = "1";
            SearchDataList();   
        }

        /// <summary>
        /// 查看
        /// </summary>
        private void ButtonView_Click(object sender, RoutedEventArgs e)
        {
            ServiceOrder order = dgList.SelectedItem as ServiceOrder;
            if (order == null) return;
            DialogServiceDetail soDetail = new DialogServiceDetail(order, false);
            soDetail.Owner = Application.Current.MainWindow;
            soDetail.ShowDialog();
        }

        /// <summary>
        /// 评价
        /// </summary>
        private void ButtonEvaluate_Click(object sender, RoutedEventArgs e)
        {
            ServiceOrder order = dgList.SelectedItem as ServiceOrder;
            if (order == null) return;
            DialogServiceDetail soDetail = new DialogServiceDetail(order, true);
            soDetail.Owner = Application.Current.MainWindow;
            soDetail.ShowDialog();

            // Only a dialog closed with DialogResult true counts as a completed evaluation and
            // reloads the current page.
            if (soDetail.DialogResult == true)
            {
                this.ShowInfoMessage("评价成功，谢谢您的参与！");
                SearchDataList();
            }
        }

        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            // Page numbers come from the text boxes; on page 1, pageIndex - 1 is 0 and the method
            // returns without searching.
            int.TryParse(tbPageIndex.Text, out pageIndex);
            int.TryParse(tbPageTotal.Text, out totalPage);
            if (pageIndex - 1 <= 0)
                return;
            pageIndex--;
            this.tbPageIndex.Text = pageIndex.ToString();
            SearchDataList();
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // For example, on page 3 of 3 the check 4 > 3 stops here, while on page 2 of 3 it
            // moves to page 3.
            int.TryParse(tbPageIndex.Text, out pageIndex);
            int.TryParse(tbPageTotal.Text, out totalPage);
            if (pageIndex + 1 > totalPage)
                return;
            pageIndex++;
            this.tbPageIndex.Text = pageIndex.ToString();
            SearchDataList();
        }


        /// <summary>
        /// 搜索
        /// </summary>
        private void SearchDataList()
        {
            // An unparsable or zero page text becomes page 1. The search button starts at page 1;
            // other callers reuse the page currently shown.
            int.TryParse(this.tbPageIndex.Text, out pageIndex);
            if (pageIndex == 0) pageIndex = 1;
            serviceOrderCollection.Clear();
            string message = string.Empty;
            int totalCount= 0;
            // The start date is taken from midnight and the end date up to 23:59:59, so both whole
            // days are included, and an unset picker gives the default DateTime. The state value
            // is -1, 2 or 3 from BDComBoxState.
            List<ServiceOrder> orderList = PosClient.PosService.Cloud_GetServiceOrderList(out totalCount,out  message, Convert.ToDateTime(dpStartDate.SelectedDate.GetValueOrDefault().ToString("yyyy-MM-dd 00:00:00")), Convert.ToDateTime(dpEndDate.SelectedDate.GetValueOrDefault().ToString("yyyy-MM-dd 23:59:59")), txtApplication.Text, (int)cbState.SelectedValue, PosClient.CurrentBranch.GroupId,this.pageIndex,this.pageSize); 
            if (totalCount > 0 && this.pageSize>0) //计算总页数
            {
                // Ceiling division: 25 rows with pageSize 10 gives (25 + 9) / 10 = 3 pages. When
                // totalCount is 0, totalPage keeps its previous value.
                this.totalPage =(totalCount + this.pageSize - 1) / this.pageSize; 
            }
            if (orderList != null)
            {
                foreach (ServiceOrder order in orderList)
                    serviceOrderCollection.Add(order);
            }
            else
            {
                // A null list sets pageIndex to 0, which ChangeButtonState writes back to
                // tbPageIndex; the next search turns that back into page 1.
                this.pageIndex = 0;
                ShowInfoMessage("没有符合条件的申请！", true);
            }


          
           ChangeButtonState();
        }

        //改变按钮状态
        private void ChangeButtonState()
        {
            // Writes the page and page count back to the text boxes, then enables the buttons:
            // neither for 0 or 1 pages, only Prev on the last page, only Next on page 1, and both
            // otherwise.
            this.tbPageIndex.Text = this.pageIndex.ToString();
            this.tbPageTotal.Text = this.totalPage.ToString();
            if (this.totalPage==1||this.totalPage==0 )//只有一页不可以分页
            {
                this.btnPrev.IsEnabled = false;
                this.btnNext.IsEnabled = false;
                return;
            }

            if (this.pageIndex == this.totalPage)//当到达最后一页，不可点击下一页
            {
                this.btnPrev.IsEnabled = true;
                this.btnNext.IsEnabled = false;
                return;
            }

            if (this.pageIndex == 1)//当到达第一页，不可点击上一页
            {
                this.btnPrev.IsEnabled = false;
                this.btnNext.IsEnabled = true;
                return;
            }
            this.btnNext.IsEnabled = true;
            this.btnPrev.IsEnabled = true;
        }

        /// <summary>
        /// 下拉列表
        /// </summary>
        private void BDComBoxState()
        {
            // Each entry is an anonymous object. DisplayMemberPath shows Text, and
            // SelectedValuePath yields the Value that SearchDataList sends as the state filter,
            // with -1 at index 0 selected by default.
            IList<object> list = new List<object>();

            list.Add(new { Value = -1, Text = "全部" });
            list.Add(new { Value = 2, Text = "未评价" });
            list.Add(new { Value = 3, Text = "已评价" });

            this.cbState.ItemsSource = list;
            this.cbState.DisplayMemberPath = "Text";
            this.cbState.SelectedValuePath = "Value";
            this.cbState.SelectedIndex = 0;
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageTrigger(String message)
        {
            this.HintCenter.Title = message;
            Storyboard storyboard = this.FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }

        /// <summary>
        /// Sets the hint background, using the warning color when isWarring is true, then shows the
        /// text and plays Story4Hint through OnMessageTrigger.
        /// </summary>
        private void ShowInfoMessage(String message, Boolean isWarring = false)
        {
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }


        /// <summary>
        /// Toggles the on-screen keyboard, opening it for the txtApplication box.
        /// </summary>
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                KeyboardUtils.StartKeyboardHelper(txtApplication, KeyboardUtils.EnumConfiguration.FullKeyboard,
                    KeyboardUtils.EnumDirection.Bottom, false, false, 0, 0, false);
         
            }
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {

            this.KeyboradTool();
        }


        private void DishBack_Loaded(object sender, RoutedEventArgs e)
        {
        }
       
    }


    
}
