/*
 * Runs a WPF dialog that takes payment for a bill with a member or discount card. A card number
 * can be typed, pushed by an M1 reader thread, or read from a visual card reader. Every path ends
 * in SearchCard, which queries the cloud service, checks the card, and recomputes the bill total
 * on deep-cloned bill data using the card's discount rule. It then subtracts earlier payments and
 * fills the amount fields. Score entry converts points to money and rebalances the card payment.
 * On confirm, the amounts are checked and a password or confirm dialog runs; on acceptance, the
 * discounted prices go back into the caller's dish list.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using EldeNia.Strategy;


#endregion

namespace EldeNia.UIL.UI.Order
{
    /// <summary>
    /// DialogPaymentMemberCard.xaml 的交互逻辑
    /// </summary>
    public partial class DialogPaymentMemberCard
    {
        #region 定义

        //消息提示委托
        private ControlHint.DelegateMessageTrigger messageTrigger;

        //M1卡扇区
        private int sector = 0;

        //应收金额(默认折扣前金额)
        private readonly double shouldPayMoney;

        //积分兑换金额
        public double ConvertMoney = 0;
        /// <summary>
        /// The bill in the caller's list whose Id equals billId, or null when none matches. When it
        /// is null, SearchCard skips the discount calculation, and ButtonSure_OnClick uses PayMoney
        /// as ScoreMoney.
        /// </summary>
        Quavenor.Contracts.ViewEntry.ViewBill bill;
        /// <summary>
        /// A deep clone of the caller's dish list, so the discount calculation can work on it.
        /// ButtonSure_OnClick later copies prices from it into oldViewBillDishList.
        /// </summary>
        List<Quavenor.Contracts.ViewEntry.ViewBillDish> viewBillDishList;
        /// <summary>
        /// A deep clone of the caller's bill list, passed to StrategyContext.GetBillTotalPrice with
        /// the cloned dishes.
        /// </summary>
        List<Quavenor.Contracts.ViewEntry.ViewBill> billList;
       
        /// <summary>
        /// The caller's own dish list reference. It is the only list the dialog writes back into,
        /// and only after the payment is confirmed with a bill present.
        /// </summary>
        List<Quavenor.Contracts.ViewEntry.ViewBillDish> oldViewBillDishList;

        /// <summary>
        /// Set only inside SearchCard's bill branch. ButtonSure_OnClick fills PayMoney, PayScore
        /// and ScoreMoney on this object, and the score handlers read its Score and ConvertRate.
        /// </summary>
        public Quavenor.Contracts.ViewEntry.ShortCard currentCard = null;

        /// <summary>
        /// 应收账单
        /// </summary>
        private double shouldPayDishcountMoney;

        /// <summary>
        /// The discounted amount still due after earlier payments. Its private setter also resets
        /// the amount text boxes.
        /// </summary>
        public double ShouldPayDishcountMoney
        {
            get { return shouldPayDishcountMoney; }
            private set
            {
                // Example: due 120 and balance text "80" put 80 in textPayMoney. An empty or
                // unparsable balance parses as 0, so textPayMoney then shows 0 for any positive
                // amount due.
                shouldPayDishcountMoney = value;
                this.textConsumeMoney.Text = NumberHelper.GetFormatedNumber(shouldPayDishcountMoney);
                double balance = 0;
                double.TryParse(this.textBalanace.Text, out balance);
                this.textPayMoney.Text = NumberHelper.GetFormatedNumber(balance >= shouldPayDishcountMoney ? shouldPayDishcountMoney:balance);
                // Resetting the score to "0" drops any earlier point redemption whenever the
                // amount due is recomputed.
                this.textPaySorce.Text = "0";
            }
        }

        /// <summary>
        /// Amounts already paid for this bill by other methods, shared with the caller. SearchCard
        /// subtracts each of them from the discounted total.
        /// </summary>
        private List<decimal> PaidMoneyList;

        /// <summary>
        /// True after SearchCard accepts a card with a bill present. ButtonSure_OnClick validates a
        /// payment only while it is true; otherwise it runs a search. VisualExitResult sets it back
        /// to false.
        /// </summary>
        private bool falg = false;

        /// <summary>
        /// SearchCard sets it to 0 and indexes the card list with it. A multi-match pick replaces
        /// the list with one card, so index 0 stays correct.
        /// </summary>
        private int cardIndex;

        #endregion

        #region 实体
        // 会员卡号 
        byte[] snr = new byte[5];

        /// <summary>
        /// True after a visual card read succeeds. It decides whether the next button press reads
        /// or exits, and which label the button shows.
        /// </summary>
        bool IsVisualCardInOver;

        #endregion

        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="billList">账单列表</param>
        /// <param name="viewBillDishList">账单明细列表</param>
        /// <param name="billId">账单ID</param>
        /// <param name="shouldPayMoney">本次应支付金额</param>
        /// <param name="paidList">已支付列表</param>
        public DialogPaymentMemberCard(List<Quavenor.Contracts.ViewEntry.ViewBill> billList, List<Quavenor.Contracts.ViewEntry.ViewBillDish> viewBillDishList, int billId, double shouldPayMoney, List<decimal> paidList)
        {
            // Must run first, because the ShouldPayDishcountMoney assignment below writes to the
            // text boxes it creates.
            InitializeComponent();

            // The reader is started on Loaded and stopped on Closed, so its callbacks only target
            // a window that exists.
            Loaded += DialogPaymentMemberCard_Loaded;

            Closed += DialogPaymentByCard_OnClosed;

            // FirstOrDefault returns null when no bill has this id, which turns off the discount
            // path in SearchCard.
            this.bill = billList.FirstOrDefault(o => o.Id == billId);

            this.oldViewBillDishList = viewBillDishList;
            
            // Cloning keeps the discount calculation's changes off the caller's data until the
            // user confirms.
            this.billList = ConvertClass.DeepClone<List<Quavenor.Contracts.ViewEntry.ViewBill>>(billList);
            this.viewBillDishList = ConvertClass.DeepClone<List<Quavenor.Contracts.ViewEntry.ViewBillDish>>(viewBillDishList);
            
            this.textCardNumber.Focus();
            this.shouldPayMoney = shouldPayMoney;
            this.PaidMoneyList = paidList;
            // Assigned last, through the property, so the amount fields show the undiscounted
            // amount before any card is searched.
            this.ShouldPayDishcountMoney = shouldPayMoney;
        }

        void DialogPaymentMemberCard_Loaded(object sender, RoutedEventArgs e)
        {
            // Initialising the tool before starting the thread lets StartM1Thread read from a
            // ready reader.
            InitM1CardTool();
            StartM1Thread();
        }

        /// <summary>
        /// 退出事件
        /// </summary>
        void DialogPaymentByCard_OnClosed(object sender, EventArgs e)
        {
            // Releases the reader tool and then stops the polling thread and its event handler.
            ExitM1CardTool();
            EndM1Thread();
        }

        private void textCardNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Clears the fields first, so a failed lookup does not leave the previous card's
                // data on screen.
                ClearText();
                this.SearchCard(this.textCardNumber.Text.Trim());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empties the card detail fields. It leaves textConsumeMoney, textPaySorce, currentCard
        /// and falg unchanged.
        /// </summary>
        private void ClearText()
        {
            textName.Text = string.Empty;
            textGender.Text = string.Empty;
            textPhone.Text = string.Empty;
            textCardCategory.Text = string.Empty;
            textBalanace.Text = string.Empty;
            textScore.Text = string.Empty;
            textCardStatus.Text = string.Empty;
            textPayMoney.Text = string.Empty;
        }

        /// <summary>
        /// 搜索
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            this.SearchCard(this.textCardNumber.Text.Trim());
        }

        #endregion

        #region 会员卡查询

        /// <summary>
        /// Holds the selection dialog from the last lookup that matched more than one card.
        /// </summary>
        public DialogMemberCardList MemberCardListWindow
        {
            get;
            set;
        }

        /// <summary>
        /// 查询优惠卡
        /// </summary>
        /// <returns>是否成功获取</returns>
        private bool SearchCard(string cardNumber)
        {
            // Returns true only when the card passes every check. Each failure throws, and the
            // catch shows the exception text and returns false. Without a bill, the card's fields
            // are filled but currentCard and falg stay unchanged.
            bool bResult = false;
            try
            {
                #region 搜索卡
                // With an initialised M1 reader and no typed number, it reads the card instead.
                // ReadM1Card calls SearchCard again with the number it reads, so this outer call
                // returns false either way.
                if (CardM1Utils.isInitM1 && string.IsNullOrWhiteSpace(cardNumber))
                {
                    ReadM1Card();
                    return false;
                }

                if (!PosClient.IsCloudConnected)
                {
                    MessageInfoShow("未连接到集团云！");
                    this.sp_infoPanel.Visibility = Visibility.Hidden;
                    return false;
                }

                if (string.IsNullOrWhiteSpace(cardNumber))
                {
                    MessageInfoShow("输入卡号！");
                    this.sp_infoPanel.Visibility = Visibility.Hidden;
                    return false;
                }
                //查询会员卡是否存在
                string message;
                // A non-empty message from the service means the lookup failed, and that text
                // becomes the error shown.
                List<ShortCard> shortCardList = PosClient.PosService.Member_GetShortCardList(out message, cardNumber);
                if (!string.IsNullOrEmpty(message))
                {
                    ClearText();
                    this.sp_infoPanel.Visibility = Visibility.Hidden;
                    throw new Exception(message);
                }
                // A null list means no card was found. An empty list instead fails at the index
                // below, and the catch shows that exception's message.
                if (shortCardList == null)
                {
                    ClearText();
                    this.sp_infoPanel.Visibility = Visibility.Hidden;
                    throw new Exception("此卡不存在！");
                }
                cardIndex = 0;
                if (shortCardList.Count > 1)
                {
                    // Several cards share the number, so the user picks one. Cancelling, or
                    // closing without a pick, returns false and shows no message.
                    MemberCardListWindow = new DialogMemberCardList(shortCardList);
                    MemberCardListWindow.Owner = this;
                    if (MemberCardListWindow.ShowDialog() == true && MemberCardListWindow.TheCard != null)
                    {
                        // The list is replaced by the picked card alone, so cardIndex 0 points to
                        // it.
                        shortCardList = new List<ShortCard>();
                        shortCardList.Add(MemberCardListWindow.TheCard);
                    }
                    else
                    {
                        return false;
                    }

                }
                ShortCardCategory shortCardCategory = shortCardList[cardIndex].CardCategory;
                if (shortCardCategory == null)
                {
                    ClearMemberPanel();
                    throw new Exception("获取卡类型失败！");
                }
                this.sp_infoPanel.Visibility = Visibility.Visible;
                //校验是否有效期内
                if (shortCardCategory.StartTime != DateTime.MinValue)
                {
                    // Checked only when StartTime differs from DateTime.MinValue. The code treats
                    // these times as nullable, and a lifted comparison with null is false, so a
                    // null StartTime or EndTime never rejects the card.
                    if (shortCardCategory.StartTime > DateTime.Now || shortCardCategory.EndTime < DateTime.Now)
                    {
                        ClearMemberPanel();
                        message = "此卡有效期为" + string.Format("{0}/{1}", (shortCardCategory.StartTime ?? DateTime.MinValue).ToString("yyyy-MM-dd"), (shortCardCategory.EndTime ?? DateTime.MinValue).ToString("yyyy-MM-dd")) + "当前不可用！";
                        throw new Exception(message);
                    }
                }
                //检查会员卡的状态
                if (shortCardList[cardIndex].Status != QuavenorEnums.GetDescription(typeof(QuavenorEnums.EnumCardState), (int)QuavenorEnums.EnumCardState.ok, false))
                {
                    ClearMemberPanel();
                    // The rejected status is shown in red before the throw, and ClearMemberPanel
                    // only refocuses the number box.
                    textCardStatus.Text = shortCardList[cardIndex].Status;
                    var color = Color.FromArgb(255, 226, 78, 48);
                    this.textCardStatus.Foreground = new SolidColorBrush(color);
                    throw new Exception(string.Format("此卡状态为{0}，不能消费！", shortCardList[cardIndex].Status));
                }
                //检查会员卡类型
                if (shortCardCategory.IsRecharge && shortCardList[cardIndex].Member == null)
                {
                    ClearMemberPanel();
                    throw new Exception("获取会员信息失败！");
                }
                // Member name, gender and phone are shown only for rechargeable cards; other cards
                // collapse the member panel.
                if (shortCardCategory.IsRecharge)
                {
                    this.sp_memberPanel.Visibility = Visibility.Visible;
                    var shortMember = shortCardList[cardIndex].Member;
                    this.textName.Text = shortMember.Name;
                    this.textGender.Text = shortMember.Gender ? "男" : "女";
                    this.textPhone.Text = shortMember.Phone;
                }
                else
                {
                    this.sp_memberPanel.Visibility = Visibility.Collapsed;
                }
                // Green when the status text equals the literal "正常", red otherwise.
                var cardstatusColor = Color.FromArgb(255, 133, 191, 59);
                if (shortCardList[cardIndex].Status != "正常")
                {
                    cardstatusColor = Color.FromArgb(255, 226, 78, 48);
                }
                this.textCardStatus.Foreground = new SolidColorBrush(cardstatusColor);
                this.textCardStatus.Text = shortCardList[cardIndex].Status;
                this.textCardCategory.Text = shortCardList[cardIndex].CardCategory.Name;
                // The balance is ExtraAmount plus RechargeAmount, for example 50 + 30 shows "80".
                // The ShouldPayDishcountMoney setter and the score handler parse this text back as
                // the card balance.
                textBalanace.Text = (shortCardList[cardIndex].ExtraAmount + shortCardList[cardIndex].RechargeAmount).ToString();
                textScore.Text = shortCardList[cardIndex].Score.ToString();
                // Points are worth Score × ConvertRate, rounded to one decimal; for example 250 ×
                // 0.02 shows "（5元）".
                var convertScore = System.Math.Round(shortCardList[cardIndex].Score * shortCardList[cardIndex].CardCategory.ConvertRate, 1);
                this.textConvertScore.Text = string.Format("（{0}元）", convertScore);
                this.textConvertRate.Text = GetDiscountText(shortCardCategory.ConvertRate);
                double shoudMoeny = shouldPayMoney;
                // Starts from the category's rate; the branches below may replace it with 1.
                double discount = shortCardList[cardIndex].CardCategory.DiscountRate;
                if (bill != null)
                {
                    // A category with no rule gets a neutral rule (category 0, rate 100), and the
                    // discount becomes 1.
                    var rule = PosClient.PosService.GetDiscountRuleByCardCategoryId(shortCardList[cardIndex].CardCategory.Id);
                    if (rule == null)
                    {
                        rule = new Quavenor.Contracts.Entry.DiscountRule()
                        {
                            CardCategoryId = 0,
                            DiscountType = 1,
                            DiscountRate = 100
                        };
                        discount = 1;
                    }

                    // 应用卡折扣
                    if (!shortCardCategory.IsDiscount) 
                    {
                        // A category with IsDiscount false forces the same neutral values even
                        // when a rule was found. This changes the rule object returned by the
                        // service.
                        rule.CardCategoryId = 0;
                        rule.DiscountRate = 100;
                        discount = 1;                      
                    }             

                    decimal change;
                    // The total is computed on the cloned lists. The branch flags decide whether
                    // timing charges and minimum consumption may be discounted. The prices left on
                    // viewBillDishList are what ButtonSure_OnClick later copies back.
                    decimal oldMouney = StrategyContext.GetBillTotalPrice(billList, out change, viewBillDishList, rule, (float) discount, PosClient.CurrentBranch.CanDiscountTimingCharge, PosClient.CurrentBranch.CanDiscountMinimumConsumption);

                    var Money = (double) oldMouney;
                    // Rounded to four decimals. ScoreMoney gets the discounted total before
                    // earlier payments are subtracted.
                    shoudMoeny = NumberHelper.GetRound(Money, 4);
                    shortCardList[cardIndex].ScoreMoney = shoudMoeny;
                    if (PaidMoneyList.Any())
                    {
                        // Example: a total of 200 with earlier payments [50, 30] leaves 120 due.
                        this.PaidMoneyList.ForEach((m) => shoudMoeny -= (double) m);
                    }
                    // Zero or less means nothing is due. A negative result also reports change,
                    // for example -15 shows 15, and the fields are still filled after the message.
                    if ( shoudMoeny <= 0)
                    {
                        var stringBuilder = new StringBuilder();
                        stringBuilder.Append("应用此会员卡折扣，您无需支付金额！\n");
                        if (shoudMoeny < 0)
                        {
                            stringBuilder.AppendFormat("当前付款方式，应找您{0}元！", 0 - shoudMoeny);
                        }

                        MessageInfoShow(stringBuilder.ToString());
                    }
                    // Going through the property refreshes the consume, pay and score fields using
                    // the balance text written above.
                    ShouldPayDishcountMoney = shoudMoeny;
                    this.textDiscountRate.Text = GetDiscountText(shortCardCategory, discount);

                    // Focuses and selects the pay amount, so the cashier can type over the
                    // suggested value at once.
                    this.textPayMoney.Focus();
                    this.textPayMoney.SelectAll();
                    currentCard = shortCardList[cardIndex];
                    // Card and flag are set together; ButtonSure_OnClick relies on currentCard
                    // being non-null whenever falg is true.
                    falg = true;

                }
                #endregion
                bResult = true;
            }
            catch (Exception exc)
            {
                bResult = false;
                MessageInfoShow(exc.Message);
            }
            return bResult;
        }

        /// <summary>
        /// Only refocuses and selects the card number box; it clears no fields.
        /// </summary>
        private void ClearMemberPanel()
        {
            this.textCardNumber.Focus();
            this.textCardNumber.SelectAll();
        }

        private string GetDiscountText(double discount)
        {
            // Values above 1 are shown as they are and others are multiplied by 100: 0.85 shows
            // "85", 90 shows "90", and 1 shows "100".
            return (discount > 1 ? discount : discount * 100).ToString();
        }

        private string GetDiscountText(ShortCardCategory type, double discount)
        {
            // A card without discount shows the literal "无" whatever the rate.
            if (type.IsDiscount == false)
            {
                return "无";
            }
            return GetDiscountText(discount);
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape closes the dialog with a false result.
                this.DialogResult = false;
            }
        }

        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        #endregion

        #region ==M1工具==

        /// <summary>
        /// 读M1卡按钮方法
        /// </summary>
        private void btnReadM1_Click(object sender, RoutedEventArgs e)
        {
            ReadM1Card();
        }

        /// <summary>
        /// Shows the success message and hides its own button. The sector value was already stored
        /// by the combo box handler.
        /// </summary>
        private void btnSaveSection_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageInfoShow("保存M1卡扇区成功！");
                btnM1SaveSection.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch (Exception)
            {
                MessageInfoShow("保存M1卡扇区错误！");
            }
        }

        private void ReadM1Card()
        {
            string cardInfo = string.Empty;
            string message = string.Empty;
            // Reads the chosen sector and also overwrites snr with the card serial the tool
            // returns.
            bool result = CardM1Utils.ReadM1Card(sector, out cardInfo, out snr, out message);
            if (result)
            {
                this.textCardNumber.Text = cardInfo;
                // A successful read fills the number box and runs the full lookup as if the number
                // had been typed.
                this.SearchCard(this.textCardNumber.Text);
            }
            else
            {
                MessageInfoShow(message);
            }
        }

        /// <summary>
        /// 开启M1卡读取线程
        /// </summary>
        public void StartM1Thread()
        {
            // The handler is attached before the thread starts, so no card event raised at startup
            // is missed.
            CardM1Utils.OnCardChanged += CardM1Utils_OnCardChanged;
            CardM1Utils.StartM1Thread(sector);
        }

        void CardM1Utils_OnCardChanged(bool isload, string cardInfo)
        {
            InvokeM1Search(isload, cardInfo);
        }

        public delegate void ThreadSearch(bool isload, string cardInfo);

        public void InvokeM1Search(bool isload, string cardInfo)
        {
            // BeginInvoke queues M1Search on the window's dispatcher and returns at once, so a
            // callback from any thread can update the controls.
            Dispatcher.BeginInvoke(new ThreadSearch(M1Search), isload, cardInfo);
        }

        public void M1Search(bool isload, string cardInfo)
        {
            // When isload is false, cardInfo carries a message text, and no search is run.
            if (!isload)
            {
                this.MessageInfoShow(cardInfo);
                return;
            }
            this.textCardNumber.Text = cardInfo;
            this.SearchCard(this.textCardNumber.Text);
        }

        /// <summary>
        /// 结束M1卡读取线程
        /// </summary>
        public void EndM1Thread()
        {
            // Stops the reader thread; the argument is passed through to CardM1Utils.
            CardM1Utils.EndM1Thread(true);
        }
        #endregion

        #region M1设置
        /// <summary>
        /// 初始化M1卡工具
        /// </summary>
        private void InitM1CardTool()
        {
            // The return value is not kept; SearchCard and InitVisualCard check
            // CardM1Utils.isInitM1 instead.
            var isload = CardM1Utils.InitM1CardTool();
        }

        /// <summary>
        /// 初始化扇区
        /// </summary>
        private void InitM1Sections()
        {
            // Offers sectors 0 to 15, the sector count of an M1 1K card.
            IList<int> sections = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                sections.Add(i);
            }
            this.cmbSection.ItemsSource = sections;
            sector = 0;
            this.cmbSection.SelectedItem = sector;
            // The handler is attached after the initial selection, so setting sector 0 here does
            // not show the save button.
            this.cmbSection.SelectionChanged += cmbSection_SelectionChanged;
        }

        /// <summary>
        /// 选择扇区事件
        /// </summary>
        void cmbSection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The `as int?` cast unboxes the selected int and gives null when nothing is selected.
            int? sect = this.cmbSection.SelectedItem as int?;
            if (sect != null)
            {
                sector = (int)sect;
                btnM1SaveSection.Visibility = System.Windows.Visibility.Visible;
                this.btnM1Read.Focus();
            }
        }

        /// <summary>
        /// 退出M1卡工具
        /// </summary>
        private void ExitM1CardTool()
        {
            CardM1Utils.ExitM1CardTool();
        }

        private void InitVisualCard()
        {
            // Shows the visual card button only when the branch allows visual cards. The manual
            // sector picker appears only when no M1 reader was initialised.
            if (PosClient.CurrentBranch.CanVisualCard)
            {
                if (!CardM1Utils.isInitM1)
                {
                    M1Control.Visibility = Visibility.Visible;
                    InitM1Sections();
                }
                btnVisualCardRead.Visibility = Visibility.Visible;
            }
        }

        private void SetVisualCardStatus()
        {
            try
            {
                // The label tracks IsVisualCardInOver: after a card has been read, the button
                // offers exit.
                if (IsVisualCardInOver)
                {
                    this.btnVisualCardRead.Content = "退出";
                    if (currentCard==null)
                    {
                        return;
                    }
                }
                else
                {
                    this.btnVisualCardRead.Content = "可视卡";
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 卡服务线程
        /// </summary>
        public void ThreadVisualCardCredit()
        {
            // The outer background thread starts the reader worker and waits one second. If
            // OutResult is still false, meaning the reader call has not returned, it asks the UI
            // thread to show a warning.
            VisualCardUtils.VisualCardThread = new Thread(() =>
            {
                Thread thread = new Thread(VisualCardCredit) { IsBackground = true };
                thread.Start();
                Thread.Sleep(1000);
                if (!VisualCardUtils.OutResult)
                {
                    Dispatcher.BeginInvoke(new VisualCardUtils.DelegateVisualWarning(VisualCardUtils.VisualCardWarning), true);
                }
            }) { IsBackground = true };
            VisualCardUtils.VisualCardThread.Start();
        }

        /// <summary>
        /// 卡服务
        /// </summary>
        private void VisualCardCredit()
        {
            // Runs on the worker thread and picks read or exit from IsVisualCardInOver, so each
            // press of the button alternates between them.
            if (!IsVisualCardInOver)
            {
                InOverVisualCard();
            }
            else
            {
                ExitVisualCard();
            }
        }
        /// <summary>
        /// 服务结果
        /// </summary>
        private void VisualCreditResult(bool result, string cardInfo, string message)
        {
            // Clears the warning first, whatever the result.
            VisualCardUtils.VisualCardWarning(false);
            if (!result)
            {
                MessageInfoShow(message);
                return;
            }
            // The card counts as inserted before the search, so a failed lookup still leaves the
            // button in its exit state.
            IsVisualCardInOver = true;
            this.textCardNumber.Text = cardInfo;
            SearchCard(this.textCardNumber.Text.Trim());
            SetVisualCardStatus();
        }

        /// <summary>
        /// 卡进入
        /// </summary>
        /// <returns></returns>
        private bool InOverVisualCard()
        {
            try
            {
                string cardInfo = string.Empty;
                string message = string.Empty;
                // OutResult is false only while the reader call runs; the one-second watchdog
                // reads it to decide on the warning.
                VisualCardUtils.OutResult = false;
                bool result = VisualCardUtils.VisualCardRead(sector, out message, out cardInfo);
                VisualCardUtils.OutResult = true;
                // Invoke blocks the worker until the UI handler finishes, because controls are
                // touched only on the dispatcher thread.
                this.Dispatcher.Invoke(new VisualCardUtils.DelegateVisualCredit(VisualCreditResult), result, message, cardInfo);
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 卡域撤销
        /// </summary>
        /// <returns></returns>
        private bool ExitVisualCard()
        {
            try
            {
                VisualCardUtils.OutResult = false;
                string message;
                bool result = VisualCardUtils.VisualCardDischange(out message);
                VisualCardUtils.OutResult = true;
                // Reset on the worker thread before dispatch, whatever the result;
                // VisualExitResult resets it again on the UI thread.
                IsVisualCardInOver = false;
                this.Dispatcher.Invoke(new VisualCardUtils.DelegateVisualCredit(VisualExitResult), result, "", message);

                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 卡退出结果
        /// </summary>
        private void VisualExitResult(bool result, string cardInfo, string message)
        {
            // A failed exit still shows its message and then resets the card state.
            if (!result)
            {
                MessageInfoShow(message);
            }
            IsVisualCardInOver = false;
            SetVisualCardStatus();
            // Clearing falg makes the next confirm run a search, so no payment can be confirmed
            // against the card that was exited.
            falg = false;
            textCardNumber.Text = string.Empty;
            this.sp_infoPanel.Visibility = Visibility.Hidden;
        }

        private void btnVisualCardRead_Click(object sender, RoutedEventArgs e)
        {
            ThreadVisualCardCredit();
        }
        #endregion

        #region 消息提示

        /// <summary>
        /// 委托事件
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // The hint animation is played only when the Story4Hint resource is a Storyboard.
            var story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        private void MessageInfoShow(string message)
        {
            // Rebinds the delegate on every call, so a message always goes to OnMessageTrigger.
            messageTrigger = OnMessageTrigger;
            this.messageTrigger.Invoke(message);
        }
        #endregion

        #region 确定
        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            // Without an accepted card, confirm runs a lookup on the typed number instead.
            if (!falg)
            {
                SearchCard(this.textCardNumber.Text.Trim());
                return;
            }
            //校验
            var message = "请输入合理消费金额!";
            try
            {
                // The checks run in order: non-negative, card pay plus points not above the
                // consume total, card pay not above the amount due, then enough balance. Each
                // throws and shows the message set just before. Example: total 100, card pay 90
                // and points worth 15 give 105 > 100, so the amount is too high.
                currentCard.PayMoney = Convert.ToDouble(this.textPayMoney.Text.Trim());
                if (currentCard.PayMoney < 0)
                {
                    throw new Exception();
                }
                if (NumberHelper.GetRound2(currentCard.PayMoney + ConvertMoney) > NumberHelper.GetRound2(Convert.ToDouble(this.textConsumeMoney.Text.Trim())))
                {
                    message = "超出消费金额!";
                    throw new Exception();
                }
                if (NumberHelper.GetRound2(currentCard.PayMoney) > NumberHelper.GetRound2(this.ShouldPayDishcountMoney))
                {
                    message = string.Format("当前卡类型应支付{0}元,实际支付{1}元，超过应支付金额！", this.ShouldPayDishcountMoney, currentCard.PayMoney);
                    throw new Exception();
                }
                if (NumberHelper.GetRound2(currentCard.PayMoney) > NumberHelper.GetRound2(currentCard.ExtraAmount + currentCard.RechargeAmount))
                {
                    message = "此卡余额不足!";
                    throw new Exception();
                }
                //积分不为0,则校验积分是否足够
                currentCard.PayScore = Convert.ToInt32(this.textPaySorce.Text);
                if (bill == null)
                    currentCard.ScoreMoney = currentCard.PayMoney;
                if (currentCard.PayScore > 0)
                {
                    if (currentCard.PayScore > currentCard.Score)
                    {
                        message = "此卡积分不足!";
                        throw new Exception();
                    }
                    // Point money reduces ScoreMoney, floored at zero; for example 120 − 5 leaves
                    // 115.
                    currentCard.ScoreMoney -= ConvertMoney;
                    if (currentCard.ScoreMoney < 0)
                        currentCard.ScoreMoney = 0;
                }
                // Minimum spend is checked only against the card money, so points do not count
                // toward it.
                if (currentCard.CardCategory.MinConsume > 0)
                {
                    var cardMinConsume = currentCard.CardCategory.MinConsume;
                    if (currentCard.PayMoney < cardMinConsume)
                    {
                        message = string.Format("小于此卡最低消费金额{0}元！", cardMinConsume);
                        throw new Exception();
                    }
                }
            }
            catch (Exception)
            {
                this.MessageInfoShow(message);
                this.textCardNumber.SelectAll();
                return;
            }

            bool? result;

            //判断是否需要读取会员卡密码
            if (!string.IsNullOrWhiteSpace(currentCard.Password))
            {
                // The password dialog receives a new ShortCard carrying only Id, Status, Password
                // and CardNumber.
                DialogCheckMemberCardPassword dialog = new DialogCheckMemberCardPassword(new ShortCard()
                                        {
                                            Id =currentCard.Id,
                                            Status =currentCard.Status,
                                            Password = currentCard.Password,
                                            CardNumber = currentCard.CardNumber
                                        });
                dialog.Owner = this;
                result = dialog.ShowDialog();


            }
            else
            {
                //自定义提示框
                DialogConfirm ds = new DialogConfirm(string.Format("确定使用 卡号：{0} 支付吗?\n支付金额: {1} 元\n支付积分: {2} 分", currentCard.CardNumber, this.currentCard.PayMoney, currentCard.PayScore), false, "")
                                       {
                                           Owner = this
                                       };
                // Cards without a password get a plain confirmation showing the card number,
                // amount and points.
                result = ds.ShowDialog();
            }

            //确认支付后，将折扣计算后的价格写回原账单明细
            if (result==true && bill != null)
            {
                var oldList = this.viewBillDishList;
               
                // Matches rows by CopyCode in the POS environment and by Id otherwise, copying
                // only Price and DiscountRate. Caller rows with no match keep their values.
                foreach (var oldFood in oldViewBillDishList)
                {
                    ViewBillDish newFood = null;
                    if (PageOrderDefault.IsPosEnvironment())
                    {
                        newFood = oldList.FirstOrDefault(o => o.CopyCode == oldFood.CopyCode);
                    }
                    else
                    {
                        newFood = oldList.FirstOrDefault(o => o.Id == oldFood.Id);
                    }

                    if (newFood != null)
                    {
                        oldFood.Price = newFood.Price;
                        oldFood.DiscountRate = newFood.DiscountRate;
                    }


                }
  
            }
            // The caller reads the dialog result together with currentCard's PayMoney, PayScore
            // and ScoreMoney.
            this.DialogResult = result;
        }

        private void DialogPaymentMemberCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter confirms while the confirm button is visible; otherwise it closes the
                // dialog with false.
                if (this.ButtonSure.IsVisible)
                {
                    this.ButtonSure_OnClick(new object(), new RoutedEventArgs());
                }
                else
                {
                    this.DialogResult = false;
                }
            }
        }

        #endregion

        private void textCardPayMoney_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter in the amount or score box runs the same path as the confirm button.
                this.ButtonSure_OnClick(this, e);
            }
            // A score box showing "0" is selected, so the next digit replaces it.
            if (sender == textPaySorce && textPaySorce.Text == "0")
            {
                textPaySorce.SelectAll();
            }
        }

        private void textPayMoney_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            float floatValue = 0f;
            // The new character is appended to the end of the text whatever the caret position,
            // and rejected if the result is not a float; for example "12" plus "a" is blocked.
            e.Handled = !float.TryParse(textPayMoney.Text + e.Text, out floatValue);
        }

        private void textPaySorce_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int intValue = 0;
            // Also blocks digits that would push the points above the card's score.
            e.Handled = !int.TryParse(textPaySorce.Text + e.Text, out intValue);
            if (currentCard != null && currentCard.CardCategory != null)
            {
                if (intValue > currentCard.Score)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 使用积分
        /// </summary>
        private void textPayScore_Changed(object sender, TextChangedEventArgs e)
        {
            // Rebalances the card payment so card money plus point money fits the amount due.
            // Examples: with 100 due, balance 200, pay 100 and points worth 10, the sum 110 is too
            // high, so pay becomes 90. With pay 50 instead, the last branch sets pay to
            // min(balance, due) minus points, which is 90.
            int sorce = 0;
            try
            {
                int.TryParse(textPaySorce.Text, out sorce);
                if (currentCard != null && currentCard.CardCategory != null)
                {
                    if (sorce > currentCard.Score)
                    {
                        e.Handled = true;
                    }
                    // Point money is score × ConvertRate rounded to one decimal; it is stored in
                    // ConvertMoney for ButtonSure_OnClick's checks.
                    ConvertMoney = Math.Round(sorce * currentCard.CardCategory.ConvertRate, 1);
                    textSorceMoney.Text = string.Format("合：{0}元", ConvertMoney);
                    double balance = 0;
                    double.TryParse(this.textBalanace.Text, out balance);
                    // balanMoney is the most the card alone could pay: the smaller of the balance
                    // and the amount due.
                    var balanMoney = balance >= this.shouldPayDishcountMoney ? shouldPayDishcountMoney : balance;


                    double cardPay = 0;
                    double.TryParse(this.textPayMoney.Text, out cardPay);

                    double cardAndScore = cardPay + ConvertMoney;
                    // 卡支付加积分抵扣超过应收金额
                    if (cardAndScore > this.shouldPayDishcountMoney)
                    {
                        cardPay = shouldPayDishcountMoney - ConvertMoney;
                        if (cardPay < 0) cardPay = 0;
                    }
                    else if (cardPay >= this.shouldPayDishcountMoney)
                    {
                        // Pay had covered the whole amount due, so it becomes the card's maximum
                        // minus the point money.
                        cardPay = balanMoney - ConvertMoney;
                    }

                    else if (cardPay < balance)
                    {
                        var remainPay = shouldPayDishcountMoney - ConvertMoney;
                        // If the balance cannot cover what remains after points, the card pays its
                        // whole balance.
                        if (remainPay >= balance)
                        {
                            cardPay = balance;
                        }
                        else
                        {
                            cardPay = remainPay < 0 ? 0 : balanMoney - ConvertMoney;
                        }

                    }
                    // Writes the result rounded to two decimals; the user can still edit it before
                    // confirming.
                    this.textPayMoney.Text = NumberHelper.GetRound2(cardPay).ToString();
                }
            }
            catch
            {
                this.MessageInfoShow("积分策略出错了!");
            }
            finally
            {
                // The point-money label is hidden whenever the parsed score is zero, including
                // after a parse failure.
                textSorceMoney.Visibility = sorce==0 ? Visibility.Collapsed : Visibility.Visible;
             
            }
        }

        #region 软键盘
        /// <summary>
        /// Toggles the on-screen full keyboard, opening it below this window at a vertical offset
        /// of -10.
        /// </summary>
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double fY = -10;
                bool bValue = true;
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, bValue, false, fY, 0d, false);
            }

        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
        #endregion
    }
}
