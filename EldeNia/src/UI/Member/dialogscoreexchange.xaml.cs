/*
 * A WPF dialog that lets a card member spend score points on goods flagged as score items. On load
 * it shows the member and card score, builds three fixed categories, loads the score goods and
 * shows the first page of matches, sized to the list's current area. Each click on a good adds one
 * unit, or in the selected category removes one, and the selected and remaining totals are
 * recomputed into text boxes that later checks read back as numbers. Confirm turns the selection
 * into one exchange record per good, all sharing a single card summary, and sends them in one
 * service call. Prev and next buttons page through the last search result.
 */
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace EldeNia.UIL.UI.Member
{
    /// <summary>
    /// DialogScoreExchange.xaml 的交互逻辑
    /// </summary>
    public partial class DialogScoreExchange : Dialog.BaseDialog
    {
        #region 控件

        /// <summary>
        /// 瓷贴宽度
        /// </summary>
        private const int TableWidth = 120;
        /// <summary>
        /// 瓷贴高度
        /// </summary>
        private const int TableHeight = 80;

        /// <summary>
        /// 瓷贴导航宽度
        /// </summary>
        private const int NavigateWidth = 2;

        /// <summary>
        /// Rebuilt from OnMessageTrigger on every MessageInfoShow call and invoked at once.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;

        //商品数量
        int ItemCount;
        //当前商品种类数量
        int ItemMaxCount;

        //列表宽度
        double tableListWidth;
        //列表高度
        double tableListHeight;

        //最后付款金额
        public float payScore = 0f;

        /// <summary>
        /// Bound as the list's ItemsSource on load, so clearing it and adding to it changes what
        /// the list displays.
        /// </summary>
        ObservableCollection<ViewDish> currentShowGoods = new ObservableCollection<ViewDish>();//获取当前部门商品计划，或当前部门分类商品计划

        /// <summary>
        /// Holds only goods with IsScore set, loaded in ResetGoodsMallEvent, and is the unfiltered
        /// starting point of every search.
        /// </summary>
        IList<ViewDish> viewGoodList;  //当前营业部门所有商品计划
        /// <summary>
        /// Replaced by the card given to the second constructor. The parameterless constructor
        /// keeps this empty card and hooks neither Loaded nor KeyDown.
        /// </summary>
        Card currentCard = new Card();
        /// <summary>
        /// Result of the last search, which paging indexes into. In the selected category it is the
        /// same list object as selectedList.
        /// </summary>
        IList<ViewDish> matchGoods;//匹配条件后所有商品计划

        /// <summary>
        /// Each chosen good appears here once; its quantity is kept in the good's own
        /// ExchangeNumber.
        /// </summary>
        List<ViewDish> selectedList = new List<ViewDish>();

        /// <summary>
        /// Emptied and refilled on each confirm.
        /// </summary>
        List<CardScore> cardScoreList = new List<CardScore>();
        #endregion

        #region
        /// <summary>
        /// 信息提示
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            // The hint animation plays only when Story4Hint resolves to a Storyboard.
            Storyboard stor = this.FindResource("Story4Hint") as Storyboard;
            if (stor != null)
            {
                stor.Begin(this);
            }
        }

        /// <summary>
        /// 信息提示
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isWarring"></param>
        private void MessageInfoShow(string message, bool isWarring = false)
        {
            // Green for ordinary hints, switched to red-orange when isWarring is true.
            Color c = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                c = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new SolidColorBrush(c);
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }
        #endregion

        #region 构造
        /// <summary>
        /// 构造器
        /// </summary>
        public DialogScoreExchange():base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="card"></param>
        public DialogScoreExchange(Card card)
        {
            InitializeComponent();

            currentCard = card;
            // Loading and the Escape shortcut are wired only when a card is supplied.
            this.Loaded += DialogScoreExchange_Loaded;
            this.KeyDown += DialogScoreExchange_KeyDown;
        }

        void DialogScoreExchange_KeyDown(object sender, KeyEventArgs e)
        {
            var key = e.Key;

            if (key == Key.Escape)
            {
                // Marked handled so the Escape press is not routed further after the dialog
                // closes.
                e.Handled = true;
                this.Close();
            }
        }
        #endregion

        #region 事件处理

        void DialogScoreExchange_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtMemberName.Text = currentCard.MemberName;
            this.txtMemberScore.Text = currentCard.Score.ToString();
            this.txtRemainderScore.Text = currentCard.Score.ToString();
            this.txtSelectedScore.Text = "0";
            this.tbGoodName.Text = "";
            this.tbGoodName.Focus();

            // Binding happens before any search, so the first page fills the list directly.
            this.listExchange.ItemsSource = currentShowGoods;
            // Must run before SearchedGoodList: the search starts from viewGoodList, which stays
            // null until this call fills it.
            this.ResetGoodsMallEvent();
            this.listExchange.UnselectAll();

            this.SearchedGoodList();
            // Zeroes every loaded score good's quantity so the totals start from nothing.
            this.viewGoodList.ToList().ForEach(g => g.ExchangeNumber = 0);
        }

        #region 搜索框
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            this.SearchedGoodList();
        }

        private void tbGoodName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Every text change re-runs the full search, so filtering follows each keystroke.
            this.SearchedGoodList();
        }
        #endregion

        #region 兑换列表，列表选择项，分类列表事件
        /// <summary>
        /// 兑换商品列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listExchange_Selected(object sender, RoutedEventArgs e)
        {
            var _selectedCategory = listExchangeCate.SelectedValue as DishCategory;
            // Category Id 2 is the selected list, where a click takes one unit away. In any other
            // category a click adds one.
            if (_selectedCategory != null && _selectedCategory.Id == 2)
            {
                ChangeSelectedGoods(false);
            }
            else
            {
                ChangeSelectedGoods();
            }
        }

        private void listExchangeCate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the search text lets the new category show its goods without the previous
            // name filter.
            this.tbGoodName.Text = "";
            this.SearchedGoodList();
        }
        #endregion


        #region 提交、退出按钮
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            string msg = string.Empty;
            try
            {
                // Any exception here or in the steps below, such as text that does not convert or
                // a failing service call, ends in the catch at the bottom.
                if (Convert.ToSingle(txtRemainderScore.Text) < 0f)
                {
                    MessageInfoShow("积分不足，兑换失败！", isWarring: true);
                    return;
                }

                // An exchange needs at least one chosen good.
                if (selectedList.Count < 1 || selectedList == null)
                {
                    MessageInfoShow("未选择兑换商品！", isWarring: true);
                    return;
                }

                if (!float.TryParse(txtSelectedScore.Text, out payScore))
                {
                    MessageInfoShow("兑换商品积分错误！", isWarring: true);
                    return;
                }

                if (payScore < 0f)
                {
                    MessageInfoShow("选中商品积分错误", isWarring: true);
                    return;
                }

                // A single card summary is shared by every record. Score is the balance before the
                // exchange and PayScore the total, rounded by Convert.ToInt32, which rounds halves
                // to even, so 2.5 becomes 2.
                ShortCard shortDrawee = new ShortCard()
                {
                    Id = currentCard.Id,
                    BranchId = PosClient.CurrentBranch.Id,
                    CardCategory = new ShortCardCategory() { Id = currentCard.CardCategoryId },
                    CardNumber = currentCard.CardNumber,
                    ExtraAmount = currentCard.ExtraAmount,
                    GroupId = PosClient.CurrentBranch.GroupId,
                    Member = new ShortMember()
                    {
                        Id = currentCard.MemberId,
                        Name = currentCard.MemberName,
                        Phone = currentCard.MemberPhone
                    },
                    Password = currentCard.Password,
                    PayMoney = currentCard.PayMoney,
                    RechargeAmount = currentCard.RechargeAmount,
                    Score = currentCard.Score,
                    PayScore = Convert.ToInt32(payScore)
                };

                if (cardScoreList != null)
                {
                    // Emptying first keeps records from an earlier failed confirm out of this
                    // request.
                    cardScoreList.Clear();
                }
                foreach (var dish in selectedList)
                {
                    var cs = new CardScore();
                    cs.SCard = shortDrawee;
                    cs.ExchangeDetail = new CardScoreExchangeDetail();
                    cs.ExchangeDetail.BranchId = PosClient.CurrentBranch.Id;
                    cs.ExchangeDetail.EmployeeId = PosClient.LoginedEmployee.Id;
                    cs.ExchangeDetail.EndTime = DateTime.Now;
                    cs.ExchangeDetail.ExchangeId = 0;
                    // GoodNumber is the quantity and GoodScore the per-unit rate, so two units at
                    // rate 50 are sent as 2 and 50, not as a total of 100.
                    cs.ExchangeDetail.GoodNumber = Convert.ToInt32(dish.ExchangeNumber);
                    cs.ExchangeDetail.GoodScore = Convert.ToSingle(dish.ScoreRate);
                    cs.ExchangeDetail.GoodTitle = dish.Name;
                    cs.ExchangeDetail.GoodUnit = dish.Unit;
                    cs.ExchangeDetail.GoodId = Convert.ToInt32(dish.Id);
                    cs.ExchangeDetail.IsRealTimeScore = true;
                    cs.ExchangeDetail.IsRetreat = false;
                    cs.ExchangeDetail.Remark = "";
                    // StartTime and EndTime come from separate DateTime.Now calls, so they may
                    // differ slightly.
                    cs.ExchangeDetail.StartTime = DateTime.Now;

                    cardScoreList.Add(cs);
                }


                // On a false return, msg carries the service's text, which is shown as the
                // warning.
                if (PosClient.PosService.Member_ExchangeDish(out msg, cardScoreList, "", PosClient.LoginedEmployee.Id))
                {
                    // After success each exchanged good leaves the shown page and its quantity is
                    // reset. selectedList itself is kept.
                    foreach (var g in selectedList)
                    {
                        currentShowGoods.Remove(g);
                        g.ExchangeNumber = 0;
                    }
                    // A true DialogResult reports the completed exchange to the caller.
                    this.DialogResult = true;
                }
                else
                {
                    MessageInfoShow(msg, isWarring: true);
                }
            }
            catch (Exception)
            {
                MessageInfoShow("兑换失败，请检查网络！", isWarring: true);
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing the dialog this way reports that no exchange happened.
            this.DialogResult = false;
        }
        #endregion

        #endregion

        #region 私有方法

        /// <summary>
        /// 增加或减少积分兑换列表
        /// </summary>
        /// <param name="isAdd"></param>
        private void ChangeSelectedGoods(bool isAdd = true)
        {
            ViewDish dish = listExchange.SelectedItem as ViewDish;
            if (dish == null)
            {
                return;
            }
            // Each added unit is checked against the remaining score. With 30 remaining, a good
            // rated 40 is refused, while one rated 30 is accepted and leaves 0.
            if (isAdd && dish.ScoreRate > Convert.ToDouble(txtRemainderScore.Text))
            {
                MessageInfoShow("剩余积分不足，不可兑换！", isWarring: true);
                return;
            }

            if (isAdd)
            {
                // Either way the quantity rises by one; a good is added to selectedList only on
                // its first unit.
                if (selectedList.Contains(dish))
                {
                    dish.ExchangeNumber += 1;
                }
                else
                {
                    dish.ExchangeNumber += 1;
                    selectedList.Add(dish);
                }
            }
            else
            {
                // Removing the last unit drops the good from the selection and from the shown
                // page; the decrement then takes its quantity from 1 to 0.
                if (dish.ExchangeNumber <= 1)
                {
                    selectedList.Remove(dish);
                    currentShowGoods.Remove(dish);
                    dish.ExchangeNumber -= 1;
                }
                else
                {
                    dish.ExchangeNumber -= 1;
                }
            }
            // Totals are refreshed after every change so the next add check and the confirm checks
            // see current values.
            CalcCurrentScore();
        }

        /// <summary>
        /// 计算当前选中商品消费积分
        /// </summary>
        private void CalcCurrentScore()
        {
            // Sums rate times quantity over the selection. With a card score of 200, two units at
            // 50 and one at 30 give 130 selected and 70 remaining. These text boxes are the only
            // place the totals are kept.
            var selScore = 0.0;
            var tmpScore = Convert.ToDouble(currentCard.Score);

            foreach (var dish in selectedList)
            {
                selScore += dish.ScoreRate * Convert.ToDouble(dish.ExchangeNumber);
            }
            tmpScore -= selScore;

            txtRemainderScore.Text = tmpScore.ToString();
            txtSelectedScore.Text = selScore.ToString();
        }

        /// <summary>
        /// 查找匹配条件商品
        /// </summary>
        private void SearchedGoodList()
        {
            var name = this.tbGoodName.Text.Trim();

            matchGoods = this.viewGoodList;
            if (name != "")
            {
                // A good matches when the trimmed text is a substring of its Name, Code or Pinyin.
                matchGoods = matchGoods.Where(vt => vt.Name.Contains(name) || vt.Code.Contains(name) || vt.Pinyin.Contains(name)).ToList();
            }

            var c = this.listExchangeCate.SelectedValue as DishCategory;
            if (c != null)
            {
                // The exchangeable category keeps goods whose single-unit rate fits within the
                // remaining score.
                if (c.Id == 1)
                {
                    matchGoods = matchGoods.Where(vt => vt.ScoreRate <= Convert.ToDouble(txtRemainderScore.Text)).ToList();
                }
                if (c.Id == 2)
                {
                    // The selected category replaces the result with selectedList itself, dropping
                    // any name filter applied above.
                    matchGoods = selectedList;
                }
            }

            GetGoodFrame();
            // Integer division counts whole tiles. A 500 by 250 area gives 4 columns and 3 rows,
            // so ItemCount is 12.
            int itemWidthLength = (int)tableListWidth / TableWidth;
            int itemHeightLength = (int)tableListHeight / TableHeight;

            ItemCount = itemWidthLength * itemHeightLength;

            if (matchGoods != null)
            {
                ItemMaxCount = matchGoods.Count;
                int showCount = ItemMaxCount;
                if (ItemMaxCount > ItemCount)
                {
                    //滚动按钮开启
                    //调整宽度，出现滚动按钮时可调整宽度
                    if (tableListWidth - itemWidthLength * TableWidth < NavigateWidth)
                    {
                        itemWidthLength = itemWidthLength - 1;
                        ItemCount = itemWidthLength * itemHeightLength;
                    }

                    // Only the first page is shown, so the previous button starts disabled and the
                    // next button enabled.
                    showCount = ItemCount;
                    this.btnNext.IsEnabled = true;
                    this.btnPrev.IsEnabled = false;
                }
                else
                {
                    this.btnPrev.IsEnabled = false;
                    this.btnNext.IsEnabled = false;
                }

                // Each search restarts display at the first match.
                currentShowGoods.Clear();

                for (int i = 0; i < showCount; i++)
                {
                    currentShowGoods.Add(matchGoods[i]);
                }
            }

            this.tbGoodName.Focus();
            // With no matches, the search text is selected so the next typing replaces it.
            if (matchGoods != null && !matchGoods.Any())
            {
                this.tbGoodName.SelectAll();
            }
        }

        /// <summary>
        /// 获取商品版面大小
        /// </summary>
        private void GetGoodFrame()
        {
            tableListWidth = listExchange.ActualWidth;
            tableListHeight = listExchange.ActualHeight;
        }

        /// <summary>
        /// 订菜界面确定分类列表
        /// </summary>
        public void ResetGoodsMallEvent()
        {
            //左边分类列表列表
            List<DishCategory> category = new List<DishCategory>();
            var tdcl = PosClient.TableCategoryList;
            var tzl = PosClient.TableZoneList;

            // Ids carry meaning elsewhere: 0 applies no category filter, 1 keeps goods within the
            // remaining score, 2 shows the selection.
            category.Add(new DishCategory() { Id = 0, Name = "全部" });
            category.Add(new DishCategory() { Id = 1, Name = "可兑换" });
            category.Add(new DishCategory() { Id = 2, Name = "已选" });

            this.listExchangeCate.ItemsSource = category;
            // Only goods with IsScore set take part in exchange.
            viewGoodList = PosClient.ViewDishList.Where(d => d.IsScore == true).ToList();
            // The dialog opens on the "all" category.
            this.listExchangeCate.SelectedIndex = 0;
        }

        /// <summary>
        /// 向前滚动商品列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The current page is located by the index of its first good in matchGoods; at
                // index 0 there is nothing before it.
                int indexPrev = matchGoods.IndexOf(currentShowGoods.First());
                if (indexPrev <= 0)
                {
                    return;
                }
                // Shows the ItemCount goods just before the current page. A first index of 12 with
                // ItemCount 12 shows indexes 0 to 11.
                int indexNext = indexPrev - ItemCount;

                currentShowGoods.Clear();

                for (int i = indexNext; i < indexPrev; i++)
                {
                    currentShowGoods.Add(matchGoods[i]);
                }
                if (indexNext <= 1)
                {
                    this.btnPrev.IsEnabled = false;
                }
                this.btnNext.IsEnabled = true;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 向后滚动商品列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This local query shadows the field of the same name and only enumerates the
                // shown page.
                var viewGoodList = from ge in currentShowGoods
                                   select ge;
                // Start of the next page, one past the last shown good's index in matchGoods.
                int curIndex = matchGoods.IndexOf(viewGoodList.Last()) + 1;

                if (curIndex >= ItemMaxCount)
                {
                    return;
                }

                int nextIndex = ItemMaxCount;

                // The page is cut short at the end of the list. With 30 matches, a start of 24 and
                // ItemCount 12, only 6 remain, so indexes 24 to 29 are shown and next is disabled.
                if (ItemMaxCount - curIndex > ItemCount)
                {
                    nextIndex = curIndex + ItemCount;
                }
                currentShowGoods.Clear();

                for (int i = curIndex; i < nextIndex; i++)
                {
                    currentShowGoods.Add(matchGoods[i]);
                }
                if (nextIndex >= matchGoods.Count)
                {
                    this.btnNext.IsEnabled = false;
                }
                this.btnPrev.IsEnabled = true;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Toggles the on-screen keyboard helper: it closes the keyboard if open, otherwise opens a
        /// full keyboard placed at the bottom of this dialog.
        /// </summary>
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double truX = -10;
                bool editorFirst = true;

                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, editorFirst, false, truX, 0, false);
            }
        }

        /// <summary>
        /// 键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            this.KeyboradTool();
        }
        #endregion
    }
}
