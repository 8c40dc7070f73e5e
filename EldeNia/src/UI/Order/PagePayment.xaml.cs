/*
 * Runs checkout for one bill or a group of connected bills. On load it fetches the bills, their
 * dishes and the payment types through PosClient.PosService, records each bill's current state and
 * sets the bills to another state, then computes the dish, hourly-fee, minimum-spend, total and
 * due amounts. Operator actions (choosing a payment type, typing an amount, round-off, discount,
 * member card, sign bill, free bill) change the per-type Payment values and the due amount, and
 * CalcRemainder turns them into the remaining balance and the change. Pay checks the totals,
 * builds Bill, BillDish and BillPayment lists, settles member cards, calls FinishingBill or
 * FinishedBill depending on the environment, then prints and navigates away. Back writes the
 * recorded states back to the service. Several amounts are stored only as text in controls (due,
 * total, discount percent) and are parsed again whenever they are needed, so the order in which
 * the display methods run matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.ServiceModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using EldeNia.Strategy;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.Order;
using System.Windows.Media.Animation;
using EldeNia.UIL.Custom;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Common;
using static Quavenor.Contracts.QuavenorEnums;
using EldeNia.UIL.UI.UC;
using Quavenor.Contracts;
using EldeNia.WCFPosService;
using System.Collections.ObjectModel;

namespace EldeNia.UIL.UI.Order
{
    /// <summary>
    /// PagePayment.xaml 的交互逻辑
    /// </summary>
    public partial class PagePayment : Page
    {
        #region 属性、字段

        // 切页代理事件
        public delegate void ChangeMainFrameDelegate(EnumMainPage mainPage, object obj);

        /// <summary>
        /// Raised through ChangeMainConcent to ask the host to switch the main frame: PaySuccess
        /// sends Home, and Back sends OrderDefault with a ViewTable that carries only the table id.
        /// </summary>
        public event ChangeMainFrameDelegate ChangeMainFrameEvent;
        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot cause a call on null.
            ChangeMainFrameDelegate handler = ChangeMainFrameEvent;
            if (handler != null)
            {
                handler(mainPage, obj);
            }
        }

        /// <summary>
        /// Rebuilt on every MessageInfoShow call and always points at OnMessageTrigger; no other
        /// code reads it.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;

        // 状态栏代理方法：底部提示框
        private void OnMessageTrigger(string message)
        {
            // Puts the text on the bottom hint control, then replays the page's Story4Hint
            // storyboard. The animation only starts when the resource is a Storyboard.
            HintCenter.Title = message;
            Storyboard sb = this.FindResource("Story4Hint") as Storyboard;
            if (sb != null)
            {
                sb.Begin(this);
            }
        }

        // 提示信息方法：调用代理、弹出警示框
        private void MessageInfoShow(string message, bool isWarring = false)
        {
            // The background brush is set before the message is shown, so the animation runs with
            // the chosen color: a default color, or a second color when isWarring is true.
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }

        /// <summary>
        ///  总实际付款金额
        /// </summary>
        private decimal totalNetPaidAmount = 0;

        /// <summary>
        /// 联台消费
        /// </summary>
        private bool isAll = true;

        /// <summary>
        /// 是否有桌台消费
        /// </summary>
        private bool IsTableMini = false;

        /// <summary>
        /// 是否初始化分单标记，防止没有选择分桌号的账单而导致checkBox重复触发
        /// </summary>
        private bool IsInit = false;

        /// <summary>
        /// Bill loaded from the service in VerifyLoaded; in POS mode it is only loaded when the
        /// passed bill already has an id.
        /// </summary>
        private Bill paraBill = null;
        /// <summary>
        /// The bill the page is anchored on. VerifyLoaded sets it, ListBoxBill_SelectionChanged
        /// replaces it with the chosen bill, and PosPaying replaces it with the bill returned by
        /// TablePosOpen. Every payment record uses its Id as BillId.
        /// </summary>
        private ViewBill currentViewBill;
        private ViewPaymentType CurrentPayment;
        /// <summary>
        /// Last card returned by the member card dialog. While it is non-null, DiscountChanged
        /// leaves the due amount unchanged.
        /// </summary>
        private ShortCard currentCard = null;
        /// <summary>
        /// cardPayMoney is the running total put on the member card type, including money converted
        /// from points; cardPayScoreMoney is the points part alone. At payment the points part is
        /// written as its own record and subtracted from the card record.
        /// </summary>
        private double cardPayMoney = 0;
        private double cardPayScoreMoney = 0;

        /// <summary>
        /// Working sets shared by every calculation: the dishes of the bills now in scope, the
        /// bills shown on the left (observable, so Clear and Add refresh the list), and the payment
        /// types with the amount entered for each.
        /// </summary>
        private List<ViewBillDish> viewBillDishCollection = new List<ViewBillDish>();
        private ObservableCollection<ViewBill> viewBillCollecion = new ObservableCollection<ViewBill>();
        private ObservableCollection<ViewPaymentType> viewPaymentTypeList = new ObservableCollection<ViewPaymentType>();

        /// <summary>
        /// totalAmount is rewritten by InitTotalAmount on every refresh. shouldPayment is set only
        /// by the free-bill path and is read by SetDefaultPayment.
        /// </summary>
        private decimal totalAmount = 0;
        private decimal shouldPayment = 0;
        private decimal discountedAmount = 0;
        private decimal totalTimingChargeAmount = 0;
        private decimal totalMiniAmount = 0;

        /// <summary>
        /// molingAmount is the round-off now applied to the due amount. remainderAmount is written
        /// by CalcRemainder and is never negative after it runs, because any overpayment is moved
        /// into txtChange.
        /// </summary>
        private decimal molingAmount = 0;
        private decimal remainderAmount = 0;
        /// <summary>
        /// One entry per card id; a second swipe of the same card adds to that entry's PayMoney and
        /// PayScore.
        /// </summary>
        private List<ShortCard> cardList = new List<ShortCard>();
        private DiscountRule selectedDiscountRule = null;
        private Employee discountEmployee = null;
        private decimal shortCardScoreAmount = 0;

        Cooperation currentCooperation = null;
        private string currentCooperationCustomerName = null;
        private int currentCooperationCustomerId = 0;
        //免单客户
        Customer currentCustomer = null;

        /// <summary>
        /// State of each bill before UpdateBillPaying changed it. It is used to restore the states
        /// on Back, to set the state on records in pre-pay mode, to restore states before PrePrint,
        /// and in PrePaySuccess.
        /// </summary>
        Dictionary<int, int> reservedBillStateDict = new Dictionary<int, int>();
        /// <summary>
        /// Pre-pay shortfalls by bill id as they were before the first price calculation.
        /// </summary>
        private Dictionary<int, decimal> originalLackMiniDict = new Dictionary<int, decimal>();
        /// <summary>
        /// Dish id to sold-out count, taken from the constructor argument in POS mode and sent to
        /// the service by RefreshSoldOutDishDict after payment.
        /// </summary>
        private Dictionary<int, float> DictUpdateDishSoldOutNumber;

        /// <summary>
        /// Raw constructor argument. Its members are resolved at run time, so a missing member only
        /// fails when it is read.
        /// </summary>
        dynamic dynamicViewBill;

        /// <summary>
        /// isPreCompleteFinished comes from the argument's IsPreComplete and selects the pay button
        /// style, the confirmation text, the flag passed to FinishingBill and whether
        /// PrintPreFinished runs. isReverseBill, set from ReverseCount in VerifyLoaded, stops
        /// PrePrint after the final print.
        /// </summary>
        bool isPreCompleteFinished = false;
        bool isReverseBill = false;
        #endregion

        #region 自定义方法
        #region 页面自定义方法

        /// <summary>
        /// Wires the input box, keyboard and Loaded handlers only; all data loading waits for
        /// Page_Loaded. In POS mode the minimum, hourly-fee and service boxes start at 0 so they
        /// never show blank values.
        /// </summary>
        public PagePayment()
        {
            InitializeComponent();

            if (PageOrderDefault.IsPosEnvironment())
            {
                txtTotalMini.Text = 0.ToString();
                txtTotalCBTFee.Text = 0.ToString();
                txtTotalService.Text = 0.ToString();
            }

            //初始化“联台结账”
            isAll = true;
            //初始化输入框绑定
            txtInputMoney.TextChanged += txtInputMoney_TextChanged;
            this.KeyDown += PagePayment_OnKeyDown;
            this.Loaded += Page_Loaded;
        }

        /// <summary>
        /// Reading IsPreComplete is a run-time bound member access, so an argument without that
        /// member throws here; the catch logs the error and calls Back, which has its own catch
        /// that falls back to the home page.
        /// </summary>
        public PagePayment(dynamic viewBill)
            : this()
        {
            try
            {
                this.dynamicViewBill = viewBill;
                this.isPreCompleteFinished = this.dynamicViewBill.IsPreComplete;
            }
            catch (Exception ex)
            {
                Quavenor.Common.LogHelper.Error("进入结账页面：" + ex.ToString());
                Back();
            }
        }
        #endregion

        /// <summary>
        /// Order matters. VerifyLoaded sets currentViewBill. InitBill fills viewBillCollecion and
        /// sets IsTableMini, which InitBillDish copies onto every dish. The payment types must
        /// exist before CalcRemainder sums them, and DispalyInitText must have written
        /// txtShouldPayment before CalcRemainder parses it.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            bool result = VerifyLoaded();
            if (!result) { return; }

            //初始化自定义键盘
            Keyboard();
            //加载账单
            InitBill();
            //加载菜品
            InitBillDish();
            //加载付款方式
            InitPaymentType();

            DispalyInitText();

            CalcRemainder();

            ListBoxBill.Focus();
        }

        #region 加载菜品

        /// <summary>
        /// Uses PriceDiscountBefore, so the figure ignores any later discount. Example: two dishes
        /// at 18.5 and one at 30 give 2 × 18.5 + 1 × 30 = 67. The sum is converted to decimal only
        /// after it is added up.
        /// </summary>
        private decimal CalcOriginalTotalDish()
        {
            return Convert.ToDecimal(viewBillDishCollection.Sum(d => d.Number * d.PriceDiscountBefore));
        }

        private void InitTotalDish()
        {
            txtTotalDish.Text = CalcOriginalTotalDish().ToString();
        }

        #endregion

        #region 加载最低消费

        /// <summary>
        /// Adds the minimum spend of every bill in the collection, whatever isAll is; InitMini
        /// decides whether this sum or one bill's value is shown.
        /// </summary>
        private decimal CalcOriginalTotalMini()
        {
            decimal totalMini = 0;
            foreach (ViewBill b in viewBillCollecion)
            {
                totalMini += b.MinimumConsumption;
            }

            return totalMini;
        }

        /// <summary>
        /// In single-bill mode the catch shows 0 when the current bill cannot be read. Once the
        /// minimum-spend note becomes visible, the dish page size drops by one to make room for it.
        /// The visibility check makes the drop happen once per page, however often this runs.
        /// </summary>
        private void InitMini()
        {
            if (isAll)
            {
                txtTotalMini.Text = CalcOriginalTotalMini().ToString();
            }
            else
            {
                try
                {
                    txtTotalMini.Text = currentViewBill.MinimumConsumption.ToString();
                }
                catch (Exception)
                {
                    txtTotalMini.Text = 0.ToString();
                }
            }

            // The trimmed text is compared with the literal "0", so a value rendered as "0.00"
            // also counts as non-zero and shows the note.
            if (txtTotalMini.Text.Trim() != "0" && LbDesc.Visibility != Visibility.Visible)
            {
                LbDesc.Visibility = Visibility.Visible;
                pageSize--;
            }
        }

        /// <summary>
        /// Parses the displayed minimum back from text; if parsing fails, TryParse leaves 0.
        /// </summary>
        private decimal GetOriginalTotalMini()
        {
            decimal amount;
            decimal.TryParse(txtTotalMini.Text, out amount);
            return amount;
        }

        #endregion

        #region 加载钟点费

        /// <summary>
        /// Sums CBTFee over all loaded bills. In pre-pay mode CalculateTotalPrice has already
        /// zeroed each bill's fee once totals were computed, so later calls return 0 there.
        /// </summary>
        private decimal CalcOriginalTotalCBTFee()
        {
            decimal totalCBTFee = 0;
            foreach (ViewBill b in viewBillCollecion)
            {
                totalCBTFee += b.CBTFee;
            }

            return totalCBTFee;
        }

        /// <summary>
        /// 加载钟点费信息
        /// </summary>
        private void InitCBTFe()
        {
            if (isAll)
            {
                txtTotalCBTFee.Text = CalcOriginalTotalCBTFee().ToString();
            }
            else
            {
                try
                {
                    txtTotalCBTFee.Text = currentViewBill.CBTFee.ToString();
                }
                catch (Exception)
                {
                    txtTotalCBTFee.Text = 0.ToString();
                }
            }
        }

        /// <summary>
        /// Parses the displayed hourly fee back from text; if parsing fails, TryParse leaves 0.
        /// </summary>
        private decimal GetOriginalTotalCBTFee()
        {
            decimal amount;
            decimal.TryParse(txtTotalCBTFee.Text, out amount);
            return amount;
        }

        #endregion

        #region 加载账单号

        /// <summary>
        /// For a connected bill with connected checkout chosen, shows the comma-separated
        /// ConnectBill id list; otherwise shows the bill's own id. Id 0 is shown as "未建立" (not yet
        /// created).
        /// </summary>
        private void InitBillNo()
        {
            if (currentViewBill.IsConnectBill)
            {
                //是联台结账
                if (rbConnectPay.IsChecked == true)
                {
                    txtBillId.Text = currentViewBill.ConnectBill;
                }
                else
                {
                    txtBillId.Text = currentViewBill.Id.ToString();
                }
            }
            else
            {
                txtBillId.Text = currentViewBill.Id.ToString();
                if (currentViewBill.Id.Equals(0)) txtBillId.Text = "未建立";
            }
        }

        #endregion

        #region 加载总价信息

        /// <summary>
        /// 获取应付金额
        /// </summary>
        /// <returns></returns>
        private decimal GetTotalAmount()
        {
            // The displayed total is the value written to every bill's ShouldPayment in Pay and
            // PrintBill, so what the operator sees is what gets recorded. Unparsable text gives 0.
            decimal amount;
            decimal.TryParse(txtTotalAmount.Text, out amount);
            return amount;
        }

        /// <summary>
        /// Writes each bill's computed price into its ShouldPayment as a side effect, adds up the
        /// bills in scope, then rounds the total to the branch's DefaultPaymentDecimals through
        /// NumberHelper.GetRound before showing it.
        /// </summary>
        private void InitTotalAmount()
        {
            totalAmount = 0;
            if (isAll)
            {
                foreach (ViewBill bill in viewBillCollecion)
                {
                    decimal shouldPrice = CalculateTotalPrice(bill);
                    bill.ShouldPayment = shouldPrice;
                    totalAmount += shouldPrice;
                }
            }
            else
            {
                decimal shouldPrice = CalculateTotalPrice(currentViewBill);
                currentViewBill.ShouldPayment = shouldPrice;
                totalAmount = shouldPrice;
            }

            totalAmount = NumberHelper.GetRound(totalAmount, PosClient.CurrentBranch.DefaultPaymentDecimals);
            txtTotalAmount.Text = totalAmount.ToString();
        }

        /// <summary>
        /// Splits the bill's dish total into dishes that count toward minimum spend and dishes that
        /// do not. If the bill has no minimum, it returns both sums plus CBTFee. Otherwise the
        /// minimum-spend part is raised to the minimum. Example: minimum 300, minimum-spend dishes
        /// 220, other dishes 50, fee 40 sets the shortfall to 80 and returns 300 + 50 + 40 = 390.
        /// When those dishes already reach the minimum, the stored shortfall is left as it was.
        /// </summary>
        private decimal CalculateTotalPrice(ViewBill bill)
        {
            //是否有最低消费
            bool hasMini = bill.MinimumConsumption > 0;
            //账单菜品列表
            IEnumerable<ViewBillDish> curBillDishs = viewBillDishCollection.Where(b => b.BillId == bill.Id).ToList();

            decimal miniBillDishPrice = 0;
            decimal noMiniBillDishPrice = 0;
            foreach (ViewBillDish curBillDish in curBillDishs)
            {
                if (curBillDish.IsMinimumConsumption)
                {
                    miniBillDishPrice += Convert.ToDecimal(curBillDish.Price * curBillDish.Number);
                }
                else
                {
                    noMiniBillDishPrice += Convert.ToDecimal(curBillDish.Price * curBillDish.Number);
                }
            }

            // This changes the ViewBill itself, so every later sum of CBTFee in pre-pay mode sees
            // 0. InitCBTFe runs before this in DispalyInitText, so the very first display still
            // shows the fee that was loaded.
            if (PageOrderDefault.IsPrePayEnvironment())
            {
                bill.CBTFee = 0;
            }

            if (hasMini)
            {
                if (PageOrderDefault.IsPrePayEnvironment())
                {
                    // For a bill with a positive Payment, the shortfall seen on the first call is
                    // saved by bill id and restored on every call, so repeated recalculations
                    // start from the same base instead of from a value this method already
                    // reduced.
                    if (bill.Payment > 0)
                    {
                        if (!originalLackMiniDict.ContainsKey(bill.Id))
                        {
                            originalLackMiniDict.Add(bill.Id, bill.LackMinimumConsumption);
                        }
                        bill.LackMinimumConsumption = originalLackMiniDict[bill.Id];
                        // With no shortfall left, every dish is charged at its own price and no
                        // padding is applied.
                        if (bill.LackMinimumConsumption == 0)
                        {
                            return miniBillDishPrice + noMiniBillDishPrice + bill.CBTFee;
                        }
                        else
                        {
                            // Example: stored shortfall 100, minimum-spend dishes 150. Only the 50
                            // above the shortfall is charged and the shortfall becomes 0.
                            if (miniBillDishPrice > bill.LackMinimumConsumption)
                            {
                                decimal miniPrice = miniBillDishPrice - bill.LackMinimumConsumption;
                                bill.LackMinimumConsumption = 0;
                                return miniPrice + noMiniBillDishPrice + bill.CBTFee;
                            }
                            else
                            {
                                // Example: stored shortfall 100, minimum-spend dishes 60. None of
                                // the 60 is charged and the stored shortfall falls to 40. A second
                                // call on the same bill starts again from 100.
                                bill.LackMinimumConsumption -= miniBillDishPrice;
                                return noMiniBillDishPrice + bill.CBTFee;
                            }
                        }
                    }
                }

                // Padding only happens outside the pre-pay branch above, or when Payment is not
                // positive. The shortfall is recorded on the bill so that print and payment
                // records carry it.
                if (miniBillDishPrice < bill.MinimumConsumption)
                {
                    bill.LackMinimumConsumption = bill.MinimumConsumption - miniBillDishPrice;
                    miniBillDishPrice = bill.MinimumConsumption;
                }
            }
            return miniBillDishPrice + noMiniBillDishPrice + bill.CBTFee;
        }

        /// <summary>
        /// Besides the due box, pushes the amount to the customer-facing LCD and sends the full
        /// current dish list to the second screen.
        /// </summary>
        private void InitShouldPay(decimal shouldPrice)
        {
            txtShouldPayment.Text = shouldPrice.ToString();

            PosClient.GuestLCDDisplay(shouldPrice.ToString(), GuestLCDHelper.EnumType.Payment);
            App.SendSecondScreen(viewBillDishCollection.ToList());
        }

        /// <summary>
        /// Receives only the change in round-off, not the whole amount. Example: due 88.6 and
        /// round-off raised from 0 to 0.6 gives 88.0; raising it again to 8.6 passes 8 and gives
        /// 80. The result never drops below 0 and is rounded to the branch decimals.
        /// </summary>
        private void DisplayShouldPayForMoling(decimal molingAmount)
        {
            decimal curPayment = decimal.Parse(txtShouldPayment.Text) - molingAmount;
            if (curPayment < 0)
            {
                curPayment = 0;
            }

            curPayment = NumberHelper.GetRound(curPayment, PosClient.CurrentBranch.DefaultPaymentDecimals);
            InitShouldPay(curPayment);
        }

        #endregion

        #region 加付款方式

        /// <summary>
        /// The list is filled and paged before the handlers are attached, so binding the items does
        /// not run selection logic.
        /// </summary>
        private void InitPaymentType()
        {
            BindPaymentType();

            lbPaymentType.SelectionChanged += lbPaymentType_SelectionChanged;
            lbPaymentType.PreviewMouseLeftButtonDown += lbPaymentType_MouseDownClick;
            lbPaymentType.MouseUp += lbPaymentType_MouseLeftButtonUp;
        }

        /// <summary>
        /// Clearing the input box raises txtInputMoney_TextChanged first. For ordinary types this
        /// sets the new type's amount to 0, and HandlePayment then fills that type with whatever is
        /// still owed. Member card, sign and free are skipped by the text handler and open their
        /// dialogs instead.
        /// </summary>
        private void lbPaymentType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewPaymentType viewPaymenType = lbPaymentType.SelectedItem as ViewPaymentType;
            if (viewPaymenType != null)
            {
                txtInputMoney.Text = string.Empty;
                txtInputMoney.Focus();
                HandlePayment(viewPaymenType.Name);
            }
        }

        private void lbPaymentType_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            txtInputMoney.Focus();
        }

        /// <summary>
        /// Runs before the click changes the selection. If the member card is already selected, it
        /// is unselected, so the click selects it again, raises SelectionChanged and reopens the
        /// card dialog.
        /// </summary>
        private void lbPaymentType_MouseDownClick(object sender, MouseButtonEventArgs e)
        {
            ViewPaymentType viewType = lbPaymentType.SelectedItem as ViewPaymentType;
            if (viewType != null)
            {
                if (viewType.Name == "会员卡")
                {
                    lbPaymentType.UnselectAll();
                }
            }
        }

        #endregion

        #region 点击"抹零"按钮

        private void btnMoling_Click(object sender, RoutedEventArgs e)
        {
            MolingClick();
        }

        /// <summary>
        /// The dialog is given the due amount minus what was already paid online. Only the
        /// difference from the previous round-off is applied, to the selected payment type and to
        /// the due amount, so entering the same value twice changes nothing. CalcRemainder runs
        /// after any confirmed dialog.
        /// </summary>
        private void MolingClick()
        {
            decimal shouldMoney = decimal.Parse(txtShouldPayment.Text);
            decimal oldMoling = molingAmount;

            DialogPaymentMoling dialogMoling = new DialogPaymentMoling(0, shouldMoney - totalNetPaidAmount);
            dialogMoling.Owner = Application.Current.MainWindow;

            if (dialogMoling.ShowDialog() == true)
            {
                molingAmount = dialogMoling.moling;
                txtMoling.Text = dialogMoling.moling.ToString();

                /* 更新付款处理计算操作 */
                decimal differenceMoling = molingAmount - oldMoling;
                if (!differenceMoling.Equals(0))
                {
                    //计算当前付款方式金额(如果金额为负数则归零)
                    CalcCashForMoling(differenceMoling);
                    //更新应付金额(如果金额为负数则归零)
                    DisplayShouldPayForMoling(differenceMoling);
                }
                CalcRemainder();
            }
        }

        #endregion

        #region 抹零:调整应付金额

        /// <summary>
        /// Only the currently selected type is reduced, and never below 0. Example: cash 50 with a
        /// difference of 0.6 becomes 49.4; with a difference of 60 it becomes 0. With nothing
        /// selected the amounts stay as they are.
        /// </summary>
        private void CalcCashForMoling(decimal moling)
        {
            ViewPaymentType currentViewPaymenType = lbPaymentType.SelectedItem as ViewPaymentType;

            if (currentViewPaymenType != null)
            {
                if ((currentViewPaymenType.Payment - moling) > 0)
                {
                    currentViewPaymenType.Payment = currentViewPaymenType.Payment - moling;
                }
                else
                {
                    currentViewPaymenType.Payment = 0;
                }
            }
        }

        #endregion

        #region 点击"折扣"按钮

        private void btnDiscount_Click(object sender, RoutedEventArgs e)
        {
            DiscountClick();
        }

        /// <summary>
        /// The payment selection is cleared before the dialog opens. txtDiscount receives the
        /// rule's DiscountRate as a percentage, and DiscountChanged recalculates the due amount
        /// from the stored rule and employee.
        /// </summary>
        private void DiscountClick()
        {
            lbPaymentType.UnselectAll();

            DialogPaymentDiscount dialogDiscount = new DialogPaymentDiscount(currentViewBill);
            dialogDiscount.Owner = Application.Current.MainWindow;

            if (dialogDiscount.ShowDialog() == true)
            {
                /* 更新折扣计算操作 */
                txtDiscount.Text = dialogDiscount.SelectedDiscountRule.DiscountRate.ToString();

                selectedDiscountRule = dialogDiscount.SelectedDiscountRule;
                discountEmployee = dialogDiscount.DiscountEmployee;
                DiscountChanged();

                //恢复已选择的付款方式金额至应付金额               
                ViewPaymentType viewType = lbPaymentType.SelectedItem as ViewPaymentType;
                if (viewType != null)
                {
                    SetPaymentValue(viewType.Name, decimal.Parse(txtShouldPayment.Text));
                }

                CalcRemainder();
            }
        }

        #endregion

        #region 计算应付金额

        /// <summary>
        /// The text is a percentage: "85" becomes 0.85. A value outside 0 to 100 resets the text to
        /// "100", but the recalculation below uses selectedDiscountRule, not the text. The due
        /// amount comes from StrategyContext.GetBillTotalPrice over the bill selected for single
        /// checkout or over all bills, passing the branch flags that say whether the hourly fee and
        /// minimum spend can be discounted.
        /// </summary>
        private void DiscountChanged()
        {
            double discount = Math.Round(double.Parse(txtDiscount.Text) / 100, 2);
            if (discount > 1 || discount < 0)
            {
                txtDiscount.Text = "100";
                txtDiscount.Focus();
            }

            if (currentCard == null)
            {
                decimal discountAmount;
                InitShouldPay(StrategyContext.GetBillTotalPrice(
                    !isAll ? viewBillCollecion.Where(f => f.Id == currentViewBill.Id).ToList() : viewBillCollecion.ToList(),
                    out discountAmount,
                    viewBillDishCollection,
                    selectedDiscountRule,
                    0,
                    PosClient.CurrentBranch.CanDiscountTimingCharge,
                    PosClient.CurrentBranch.CanDiscountMinimumConsumption));
            }
        }
        #endregion

        #region 打印账单结算单

        /// <summary>
        /// Builds a summary Bill for connected printing: table names, guest counts, shortfalls,
        /// minimums and fees are added up over all loaded bills, while id, times and memo come from
        /// the current bill, and the amounts are read from the total and due boxes. Returns null
        /// when the current bill is not a connected one.
        /// </summary>
        private Bill GetConnectPrintBill()
        {
            if (currentViewBill.IsConnectBill)
            {
                var bill = new Bill();
                string tableName = null;
                int customerNumber = 0;
                decimal lackMiniAmount = 0;
                decimal miniConsumption = 0;
                decimal cbtFee = 0;

                if (viewBillCollecion.Any())
                {
                    // A line break follows the 2nd, 6th, 10th... table name, because tempCount
                    // starts at 2 and grows by 4 each time it is reached. Example: A, B, C gives
                    // "A/B\n/C".
                    var tempCount = 2;
                    var tempNum = 0;
                    foreach (ViewBill v in viewBillCollecion)
                    {
                        tempNum++;
                        customerNumber += v.CustomerNumber;
                        if (string.IsNullOrWhiteSpace(tableName))
                        {
                            tableName = v.TableName;
                        }
                        else
                        {
                            if (tempNum == tempCount)
                            {
                                tableName += string.Format("/{0}\n", v.TableName);
                                tempCount = tempCount + 4;
                            }
                            else
                            {
                                tableName += string.Format("/{0}", v.TableName);
                            }
                        }
                        lackMiniAmount += v.LackMinimumConsumption;
                        miniConsumption += v.MinimumConsumption;
                        cbtFee += v.CBTFee;
                    }

                    // The header adds "联台结账" (connected checkout) when several bills are loaded,
                    // or "单台结账" (single checkout) when a connected bill is paid alone.
                    bill.TableName = viewBillCollecion.Count > 1 ? string.Format("{0}\n联台结账\n", tableName)
                                             : (currentViewBill.IsConnectBill ? string.Format("{0}\n单台结账\n", tableName) : string.Format("{0}\n", tableName));
                    bill.CustomerNumber = customerNumber;
                }

                bill.Id = currentViewBill.Id;
                bill.SerialNumber = currentViewBill.SerialNumber;
                bill.EmployeeTitle = currentViewBill.EmployeeTitle;
                bill.StartTime = currentViewBill.StartTime;
                bill.EndTime = currentViewBill.EndTime;
                bill.TableId = currentViewBill.TableId;
                bill.MinimumConsumption = miniConsumption;
                bill.LackMinimumConsumption = lackMiniAmount;
                bill.CBTFee = cbtFee;
                bill.PaymentMemo = currentViewBill.PaymentMemo;
                bill.ShouldPayment = decimal.Parse(txtTotalAmount.Text);
                bill.Payment = decimal.Parse(txtShouldPayment.Text);

                return bill;
            }
            return null;
        }
        /// <summary>
        /// isClose true is the final print after a successful Pay: it prints the bill and, unless
        /// the bill is reversed, sends PrePrint. isClose false prints a pre-bill for the operator.
        /// Every loaded ViewBill is overwritten with the closing fields before it is copied, so the
        /// screen's bills carry these values afterwards.
        /// </summary>
        private void PrintBill(bool isClose, Bill dbill, BillPayment scorePayment, BillPayment memberCardPayment)
        {
            currentViewBill.EndTime = DateTime.Now;
            try
            {
                DateTime dateTime = DateTime.Now;

                //处理逻辑操作            
                List<Bill> billList = new List<Bill>();
                Bill cBill = null;
                List<BillPackageDish> packageDishList = new List<BillPackageDish>();
                decimal payment = 0;
                decimal.TryParse(txtShouldPayment.Text, out payment);
                foreach (ViewBill bill in viewBillCollecion)
                {
                    bill.State = 6; //For 打印账单已经支付，此操作和Rest接口统一
                    bill.EndTime = dateTime;
                    bill.ShouldPayment = GetTotalAmount();
                    bill.DiscountPayment = discountedAmount;
                    bill.Payment = payment;
                    bill.CashierEmployeeId = PosClient.LoginedEmployee.Id;
                    bill.CashierEmployeeName = PosClient.LoginedEmployee.Name;
                    bill.CanDiscountTimingCharge = PosClient.CurrentBranch.CanDiscountTimingCharge;
                    bill.CanDiscountMinimumConsumption = PosClient.CurrentBranch.CanDiscountMinimumConsumption;

                    bill.ModifyTime = dateTime;
                    bill.RoundType = 0;
                    bill.RoundAmount = 0;
                    bill.Sync = false;

                    Bill cacheBill = ViewBill.CopyToBill(bill);
                    if (cacheBill.Id == currentViewBill.Id)
                    {
                        cBill = cacheBill;
                    }
                    billList.Add(cacheBill);
                }

                //客户要求，如果账单连台也需要返回主账单的数据
                if (isAll && currentViewBill.IsConnectBill)
                {
                    // For connected checkout the printed header is the aggregated bill instead of
                    // the current bill's own copy.
                    cBill = GetConnectPrintBill();
                }

                //账单菜品数据处理
                List<BillDish> billDishList = new List<BillDish>();
                // Each dish is printed at its pre-discount price. Package contents come from the
                // dish's own list, or are fetched from the service when that list is null.
                foreach (var billviewDish in viewBillDishCollection)
                {
                    billviewDish.BillEndTime = dateTime;
                    var billDish = ViewBillDish.CopyToBillDish(billviewDish);
                    billDish.Price = billviewDish.PriceDiscountBefore;
                    billDishList.Add(billDish);
                    if (billviewDish.IsPackage)
                    {
                        var list = billviewDish.BillPackageDishList;
                        if (list == null)
                        {
                            packageDishList.AddRange(PosClient.PosService.GetBillPackageDishList(billviewDish.BillId, billviewDish.DishId, billviewDish.CopyCode));
                        }
                        else
                        {
                            packageDishList.AddRange(list);
                        }
                    }
                }

                //账单付款数据处理
                List<BillPayment> billPaymentList = new List<BillPayment>();
                BillPayment discountBillPayment = null;
                decimal discount;
                // The discount record stores the percentage as a fraction rounded to 4 places:
                // "85" gives 0.85. It is always added, even at 100.
                decimal.TryParse(txtDiscount.Text.Trim(), out discount);
                discountBillPayment = new BillPayment()
                {
                    BillId = currentViewBill.Id,
                    PaymentTypeId = 100,
                    PaymentTypeName = "折扣",
                    Payment = NumberHelper.GetRound(discount / 100, 4)
                };
                billPaymentList.Add(discountBillPayment);

                if (molingAmount > 0)
                {
                    discountBillPayment = new BillPayment()
                    {
                        BillId = currentViewBill.Id,
                        PaymentTypeId = 0,
                        PaymentTypeName = "抹零",
                        Payment = NumberHelper.GetRound(molingAmount, 4)
                    };
                    billPaymentList.Add(discountBillPayment);
                }

                // Change is recorded only when the change box parses to a positive value.
                decimal change = 0;
                if (decimal.TryParse(txtChange.Text, out change) && change > 0)
                {
                    discountBillPayment = new BillPayment()
                    {
                        BillId = currentViewBill.Id,
                        PaymentTypeId = 101,
                        PaymentTypeName = "找零",
                        Payment = NumberHelper.GetRound(change, 4)
                    };
                    billPaymentList.Add(discountBillPayment);
                }

                if (totalNetPaidAmount > 0)
                {
                    discountBillPayment = new BillPayment()
                    {
                        BillId = currentViewBill.Id,
                        PaymentTypeId = MBillNetPay.GetNetPayId(currentViewBill.PaySource),
                        PaymentTypeName = MBillNetPay.GetNetPayName(currentViewBill.PaySource),
                        Payment = NumberHelper.GetRound(totalNetPaidAmount, 4)
                    };
                    billPaymentList.Add(discountBillPayment);
                }

                //绑定付款方式
                var bPaymentList = viewPaymentTypeList
                    .Where(p => p.Payment > 0 && p.Name != "会员卡").ToList();
                if (bPaymentList != null)
                {
                    foreach (var vpt in bPaymentList)
                    {
                        BillPayment billPayment = new BillPayment()
                        {
                            BillId = currentViewBill.Id,
                            PaymentTypeId = vpt.Id,
                            PaymentTypeName = vpt.Name,
                            Payment = NumberHelper.GetRound(vpt.Payment, 4),
                            PaymentMemo = vpt.PaymentMemo
                        };
                        billPaymentList.Add(billPayment);
                    }
                }


                //绑定付款方式(如果为会员卡处理)
                if (cardList.Count > 0)
                {
                    if (isClose)
                    {
                        if (scorePayment != null)
                        {
                            billPaymentList.Add(scorePayment);
                        }
                        if (memberCardPayment != null)
                        {
                            billPaymentList.Add(memberCardPayment);
                        }
                    }
                    else
                    {
                        var paymentMemo = string.Empty;
                        var cardPayScore = 0;

                        var memoSB = new StringBuilder();
                        foreach (var item in cardList)
                        {
                            memoSB.Append(string.Format("\n[卡号:{0},消费金额:{1}元]", item.CardNumber, item.PayMoney));

                            if (item.PayScore > 0)
                            {
                                cardPayScore += item.PayScore;
                                memoSB.Append(string.Format("\n[使用积分:{0}分]", item.PayScore));
                            }
                        }
                        paymentMemo = memoSB.ToString();

                        if (cardPayScore > 0)
                        {
                            billPaymentList.Add(new BillPayment()
                            {
                                BillId = currentViewBill.Id,
                                PaymentTypeName = "积分",
                                Payment = Convert.ToDecimal(cardPayScoreMoney),
                                PaymentMemo = paymentMemo
                            });
                        }

                        var cp = viewPaymentTypeList.FirstOrDefault(p => p.Name == "会员卡").Payment;
                        billPaymentList.Add(new BillPayment()
                        {
                            BillId = currentViewBill.Id,
                            PaymentTypeName = "会员卡",
                            Payment = cp - Convert.ToDecimal(cardPayScoreMoney),
                            PaymentMemo = paymentMemo
                        });
                    }
                }

                // When one bill of a connected group is paid alone, Pay passes the bill returned
                // by the split call. The print then uses that bill as header and keeps only its
                // dishes and package dishes.
                if (!isAll && dbill != null)
                {
                    cBill = dbill;
                    var bds = billDishList.Where(d => d.BillId == dbill.Id).ToList();
                    billDishList.Clear();
                    billDishList.AddRange(bds);
                    var pds = packageDishList.Where(d => d.BillId == dbill.Id).ToList();
                    packageDishList.Clear();
                    packageDishList.AddRange(pds);
                }

                if (isClose)
                {
                    PosClient.PosService.Printer_PrintBill(cBill, billDishList, billPaymentList, packageDishList, PosClient.CurrentBranch, HostHelper.GetComputerIp());

                    if (!isReverseBill)
                    {
                        PrePrint(billList, billDishList, packageDishList, isAll);
                    }
                }
                else
                {
                    // A pre-bill goes to the front-desk printer and the operator is told so;
                    // nothing is written to the bill records.
                    PosClient.PosService.Printer_PrintPreBill(cBill, billDishList, billPaymentList, packageDishList, PosClient.CurrentBranch, HostHelper.GetComputerIp());

                    MessageInfoShow("已经发送到前台打印机！", false);
                }
            }
            catch (Exception)
            {
                MessageInfoShow("打印失败！", true);
            }
        }
        #endregion

        #region 打印预结账单

        /// <summary>
        /// Only runs for a bill that was marked pre-complete. For a connected bill the header is
        /// the aggregated print bill and the ids come from its comma-separated ConnectBill;
        /// otherwise the single id is used. Dish prices are reset to OriginalPrice, except dishes
        /// priced at zero.
        /// </summary>
        private void PrintPreFinished(Bill bill)
        {
            if (!isPreCompleteFinished)
            {
                return;
            }
            try
            {
                Bill newBill = bill;
                List<string> billIdList = new List<string>() { bill.Id.ToString() };
                if (!string.IsNullOrWhiteSpace(bill.ConnectBill))
                {
                    billIdList = bill.ConnectBill.Split(',').ToList();
                    newBill = GetConnectPrintBill();
                }

                List<BillPayment> billPaymentList = new List<BillPayment>();
                List<BillDish> billFoodList = new List<BillDish>();
                List<BillPackageDish> billPackageDishList = new List<BillPackageDish>();

                int cacheOneBillId;
                foreach (string id in billIdList)
                {
                    cacheOneBillId = 0;
                    if (int.TryParse(id, out cacheOneBillId))
                    {
                        // Payment records are fetched bill by bill until one bill returns more
                        // than one record; that bill is reloaded and its Payment is used. Example:
                        // ids "3,4" where bill 3 has one record and bill 4 has two uses bill 4's
                        // records and Payment.
                        if (billPaymentList.Count <= 1)
                        {
                            billPaymentList = PosClient.PosService.GetBillPaymentList(cacheOneBillId);
                            if (billPaymentList.Count > 1)
                            {
                                bill = PosClient.PosService.GetBillById(cacheOneBillId);
                            }
                        }

                        List<BillDish> list = PosClient.PosService.GetBillDishListByBillId(cacheOneBillId);
                        foreach (BillDish billDish in list.Where(bd => !NumberHelper.IsZero(bd.Price)))
                        {
                            billDish.Price = billDish.OriginalPrice;
                        }
                        billFoodList.AddRange(list);

                        List<BillPackageDish> billPckageDishList = PosClient.PosService.GetBillPackageDishList(cacheOneBillId, -1, null);
                        billPackageDishList.AddRange(billPckageDishList);
                    }
                }

                // Copies the Payment of the bill whose records were used onto the printed header
                // before printing.
                newBill.Payment = bill.Payment;
                PosClient.PosService.Printer_PrintBill(newBill, billFoodList, billPaymentList, billPackageDishList, PosClient.CurrentBranch, HostHelper.GetComputerIp());
            }
            catch (Exception)
            {
                MessageInfoShow("打印失败！", true);
            }
        }

        #endregion

        /// <summary>
        /// 预结账打印菜品
        /// </summary>
        /// <param name="billList">账单列表</param>
        /// <param name="billDishList">账单菜品</param>
        /// <param name="billPackageDishList">账单套餐菜品</param>
        /// <param name="isAll">是否整单结账</param>
        private void PrePrint(List<Bill> billList, List<BillDish> billDishList, List<BillPackageDish> billPackageDishList, bool isAll)
        {
            try
            {
                if (!PageOrderDefault.IsPrePayEnvironment())
                {
                    return;
                }

                //POS解决方案
                if (PageOrderDefault.IsPosEnvironment())
                {
                    return;
                }

                List<BillDish> billFoodList;
                List<BillPackageDish> billPackageDish;
                foreach (Bill bill in billList)
                {
                    if (reservedBillStateDict.ContainsKey(bill.Id))
                    {
                        bill.State = reservedBillStateDict[bill.Id];
                    }
                    if (!isAll)
                    {
                        billFoodList = billDishList.Where(d => d.Number > 0).ToList();
                    }
                    else
                    {
                        billFoodList = billDishList.Where(d => d.BillId == bill.Id && d.Number > 0).ToList();
                    }
                    if (!isAll)
                    {
                        billPackageDish = billPackageDishList;
                    }
                    else
                    {
                        billPackageDish = billPackageDishList.Where(p => p.BillId == bill.Id).ToList();
                    }

                    PosClient.PosService.PrintSwitch(bill, billFoodList, billPackageDish, false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("预结账打印菜品错误:" + ex.ToString());
            }
        }

        #region 更新菜品库存

        // 加载菜品库存字典
        private void RefreshSoldOutDishDict()
        {
            // Returns at once when there is nothing to report. The service calls run on a
            // background thread so the UI is not blocked. An error is passed back through
            // Dispatcher.BeginInvoke because MessageInfoShow touches controls. The dictionary is
            // cleared only after both service calls succeed.
            if (DictUpdateDishSoldOutNumber == null || !DictUpdateDishSoldOutNumber.Any())
            {
                return;
            }
            new Thread(() =>
            {
                try
                {
                    PosClient.PosService.UpdateSoldOutList(DictUpdateDishSoldOutNumber);
                    PosClient.PosService.UpdateVersion(EnumVersionType.SoldOut.ToString());
                    DictUpdateDishSoldOutNumber.Clear();
                    PosClient.NoticeRefreshDishSoldOut();
                }
                catch (Exception ex)
                {
                    var isWarring = true;
                    Dispatcher.BeginInvoke(new Action(() => MessageInfoShow(ex.Message, isWarring)));
                }
            })
            { IsBackground = true, Name = "PosClient(UpdateSoldOutNumber)" }.Start();
        }

        #endregion

        /// <summary>
        /// 当选择了已选的付款方式时触发更新未付金额计算事件
        /// </summary>
        private void txtInputMoney_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs on every edit of the amount box, including edits made by code. Member card,
            // sign and free amounts come from their dialogs, so typing is ignored for them.
            ViewPaymentType viewType = lbPaymentType.SelectedItem as ViewPaymentType;
            if (viewType == null)
            {
                MessageInfoShow("请选择付款方式！", true);
                return;
            }

            if (viewType.Name == "会员卡"
                || viewType.Name == "签单"
                || viewType.Name == "免单")
            {
                return;
            }

            try
            {
                TextBox txtBox = sender as TextBox;
                if (txtBox != null)
                {
                    decimal payment;
                    decimal.TryParse(txtBox.Text, out payment);
                    // Empty or unparsable text gives 0. Custom types are capped by
                    // CheckCustomPayment before the amount is stored and the remainder
                    // recalculated.
                    decimal value = CheckCustomPayment(viewType, payment);
                    viewType.Payment = value;
                    CalcRemainder();

                    // Clearing the box raises this handler again with empty text, which parses to
                    // 0 and stops there, so the recursion ends after one step.
                    if (value == 0)
                    {
                        txtBox.Text = string.Empty;
                    }
                    //光标始终在text的末尾
                    txtBox.SelectionStart = txtInputMoney.Text.Length;
                }
            }
            catch (Exception)
            {
                // On any error the box is cleared, which also triggers the handler again with an
                // amount of 0.
                TextBox txtBox = sender as TextBox;
                txtBox.Text = string.Empty;
            }
        }

        #region 计算付款方式个数

        /// <summary>
        /// ItemMaxCount is the number of payment types, refreshed by CalcBaseProvider. pageIndexPay
        /// is the 1-based page of payment types now shown.
        /// </summary>
        int ItemMaxCount;
        private int pageIndexPay = 1;
        private int pageSizePay = 1;

        /// <summary>
        /// Items per page are two rows of tiles 114 units wide. Example: width 600 gives 5 per row,
        /// so 10 per page; with 12 types the navigation appears and 10 is returned. A width under
        /// 114 gives 0 items per page.
        /// </summary>
        private int CalcBaseProvider()
        {
            int intCount = 0;
            int baseCount = 0;
            var actualWidth = lbPaymentType.ActualWidth;
            baseCount = (int)(actualWidth / 114);
            intCount = baseCount * 2;

            ItemMaxCount = viewPaymentTypeList.Count;

            int tempCount = ItemMaxCount;
            if (ItemMaxCount > intCount)
            {
                tempCount = intCount;
                navigate.Visibility = Visibility.Visible;
            }
            else
            {
                navigate.Visibility = Visibility.Collapsed;
            }
            return tempCount;
        }

        /// <summary>
        /// Runs after binding and on every page resize, always going back to the first page.
        /// ItemsSource is cleared before the new query is assigned so the list rebinds. The query
        /// is lazy over viewPaymentTypeList and is evaluated when the list enumerates it.
        /// </summary>
        private void RestPayProvider()
        {
            try
            {
                int count = CalcBaseProvider();

                // Fixed: bugs 108 支付页面的付款方式"删除历史付款方式"功能屏幕分辨率变化时点击"现金"报错、点击付款方式消失
                pageIndexPay = 1;

                lbPaymentType.ItemsSource = null;
                lbPaymentType.ItemsSource = viewPaymentTypeList.Skip((pageIndexPay - 1) * count).Take(count);

                CheckedNavigatEnabled();
            }
            catch (Exception)
            {
                MessageInfoShow("加载付款方式错误！", true);
            }
        }

        #endregion

        #region 付款方式图标的上下切换

        /// <summary>
        /// Steps back one page without going below the first; errors are ignored.
        /// </summary>
        private void Preview_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = CalcBaseProvider();

                if (pageIndexPay > 1)
                {
                    pageIndexPay--;
                }

                lbPaymentType.ItemsSource = null;
                lbPaymentType.ItemsSource = viewPaymentTypeList.Skip((pageIndexPay - 1) * count).Take(count);

                CheckedNavigatEnabled();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The page count is the ceiling of types over items per page. Example: 12 types at 10 per
        /// page gives 2 pages, so the index stops at 2. With 0 items per page the division throws
        /// and the empty catch leaves the list unchanged.
        /// </summary>
        private void Next_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = CalcBaseProvider();

                int pageCount = ItemMaxCount % count;

                if (pageCount != 0)
                {
                    pageCount = ItemMaxCount / count + 1;
                }
                else
                {
                    pageCount = ItemMaxCount / count;
                }

                if (pageIndexPay < pageCount)
                {
                    pageIndexPay++;
                }

                lbPaymentType.ItemsSource = null;
                lbPaymentType.ItemsSource = viewPaymentTypeList.Skip((pageIndexPay - 1) * count).Take(count);

                CheckedNavigatEnabled();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The up button is disabled on page 1 and the down button on the last page, using the same
        /// ceiling as Next_Click; with 0 items per page only the up button is updated.
        /// </summary>
        private void CheckedNavigatEnabled()
        {
            int intCount = CalcBaseProvider();
            navigateTop.IsEnabled = (pageIndexPay == 1) ? false : true;

            if (intCount == 0) { return; }

            int count = ItemMaxCount % intCount;
            if (count != 0)
            {
                count = ItemMaxCount / intCount + 1;
            }
            else
            {
                count = ItemMaxCount / intCount;
            }
            navigateBottom.IsEnabled = (pageIndexPay == count) ? false : true;
        }

        #endregion

        /// <summary>
        /// 检查付款方式是否为自定义，是则根据策略获取最大值
        /// </summary>
        /// <param name="currentPayment"></param>
        /// <param name="payment"></param>
        /// <returns></returns>
        private decimal CheckCustomPayment(ViewPaymentType currentPayment, decimal payment)
        {
            // Only custom types with a CustomField JSON are capped. Example: a type limited to
            // categories whose dishes total 45, with 60 typed, is cut to 45 and the operator is
            // told. Others pass the amount through unchanged.
            if (currentPayment == null || !currentPayment.IsCustom)
            {
                return payment;
            }

            if (!string.IsNullOrWhiteSpace(currentPayment.CustomField))
            {
                // Parses the JSON again on every call and stores the result on the type, so
                // GetMaxField always sees the current field list.
                currentPayment.CustomFieldList = JSON.Parse<List<PaymentCustomField>>(currentPayment.CustomField);

                decimal maxPrice = GetMaxField(currentPayment, viewBillDishCollection);
                if (payment > maxPrice)
                {
                    payment = maxPrice;
                    MessageInfoShow("已更正到该付款方式最大范围！", false);
                }
            }
            return payment;
        }

        /// <summary>
        /// Each field's ItemId is matched against dish CategoryId, and price × number is added for
        /// the matching dishes. A category listed twice counts twice. The sum is built in float and
        /// rounded with GetRound2 after conversion.
        /// </summary>
        private decimal GetMaxField(ViewPaymentType viewModel, IList<ViewBillDish> billFoods)
        {
            float fastPrice = 0;
            if (viewModel.CustomFieldList != null && viewModel.CustomFieldList.Any())
            {
                foreach (var slectCustom in viewModel.CustomFieldList)
                {
                    float price = 0;
                    List<ViewBillDish> selectBillFoods = billFoods.Where(c => c.CategoryId.Equals(slectCustom.ItemId)).ToList();
                    if (selectBillFoods.Any())
                    {
                        price += selectBillFoods.Sum(billFood => billFood.Price * billFood.Number);
                    }
                    fastPrice += price;
                }
            }
            return NumberHelper.GetRound2(Convert.ToDecimal(fastPrice));
        }

        #region 清空操作

        private void btnBackspace_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string text = txtInputMoney.Text.Trim();
                if (text != string.Empty)
                {
                    // Setting Text raises txtInputMoney_TextChanged, so removing a digit updates
                    // the selected type's amount and the remainder at once.
                    txtInputMoney.Text = text.Remove(text.Length - 1);
                    //光标始终在text的末尾
                    txtInputMoney.SelectionStart = txtInputMoney.Text.Length;
                }
                else
                {
                    txtInputMoney.Focus();
                }
            }
            catch (Exception)
            {
                MessageInfoShow("清除失败！", true);
            }

        }

        #endregion

        #region KeyBoard

        private void Keyboard()
        {
            // The on-screen number pad types into the amount box, so its keys go through the same
            // TextChanged path as the physical keyboard.
            MathKeyBoard.Content = new UCNumberKeyboard(txtInputMoney, 0, true);
        }
        #endregion

        #region 加载账单--处理业务数据

        /// <summary>
        /// 加载左侧账单
        /// </summary>
        private void InitBill()
        {

            // ItemsSource is set before the collection is filled. GetBillList runs before
            // SelectionChanged is attached, so selecting the only bill of a single checkout does
            // not trigger a refresh during loading.
            ListBoxBill.ItemsSource = viewBillCollecion;

            if (currentViewBill.IsConnectBill)
            {
                rbConnectPay.Visibility = System.Windows.Visibility.Visible;
                rbConnectPay.IsChecked = true;
            }
            else
            {
                rbConnectPay.Visibility = System.Windows.Visibility.Collapsed;
                rbConnectPay.IsChecked = false;
            }

            GetBillList(currentViewBill);

            ListBoxBill.SelectionChanged += ListBoxBill_SelectionChanged;

            // 初始化（按联台支付）
            InitNetPay();
        }

        /// <summary>
        /// Choosing a bill switches to paying that bill alone. A null selection, which UnselectAll
        /// causes, switches back to connected checkout. Online-paid amounts are reloaded for the
        /// chosen bill only when its Payment is 0. Afterwards the dishes, all amounts and every
        /// entered payment amount are reset.
        /// </summary>
        private void ListBoxBill_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ResetDishPageIndex();

            bool isConnentPay = false;
            ViewBill selectedViewBill = ListBoxBill.SelectedItem as ViewBill;
            if (selectedViewBill != null)
            {
                currentViewBill = selectedViewBill;
                rbConnectPay.IsChecked = false;

                // 网络支付 按账单支付
                if (selectedViewBill.Payment.Equals(0))
                {
                    totalNetPaidAmount = selectedViewBill.PayAmount;
                    InitNetPayOne(selectedViewBill);
                }
            }
            else
            {
                isConnentPay = true;
                rbConnectPay.IsChecked = true;
            }

            SetConnectPay(isConnentPay);
            BindBillDish();
            DispalyInitText();
            ClearPayment();
            CalcRemainder();
        }

        #region 网络按账单进行支付

        /// <summary>
        /// Only when no loaded bill has a Payment: the online total becomes the sum of PayAmount
        /// over all bills and the per-source buttons are refreshed.
        /// </summary>
        private void InitNetPay()
        {

            #region 按联台支付
            if (viewBillCollecion.Sum(p => p.Payment).Equals(0))
            {
                totalNetPaidAmount = viewBillCollecion.Sum(p => p.PayAmount);

                InitNetPayMore();
            }

            #endregion
        }

        /// <summary>
        /// Adds up PayAmount per pay source over all loaded bills; a source with no positive total
        /// has its button hidden.
        /// </summary>
        private void InitNetPayMore()
        {

            /*
             * 绑定支付宝网络支付
             */
            decimal allPayAmount = viewBillCollecion.Where(b => !string.IsNullOrWhiteSpace(b.PaySource) && b.PaySource.Equals("alipay")).Sum(p => p.PayAmount);
            ShowAlipay(allPayAmount);

            /*
             * 绑定微信网络支付
             */
            allPayAmount = viewBillCollecion.Where(b => !string.IsNullOrWhiteSpace(b.PaySource) && b.PaySource.Equals("wxpay")).Sum(p => p.PayAmount); ;
            ShowWeixin(allPayAmount);

        }

        /// <summary>
        /// Shows, for the chosen bill's own source, the total of that source over all loaded bills.
        /// A bill with no source hides both buttons; the other source's button is left as it was.
        /// </summary>
        private void InitNetPayOne(ViewBill viewBill)
        {

            #region 按账单支付

            //无网络支付记录
            if (string.IsNullOrWhiteSpace(viewBill.PaySource))
            {
                ShowAlipay(0);
                ShowWeixin(0);
                return;
            }

            //显示支付宝支付记录
            if (viewBill.PaySource.Equals("alipay"))
            {
                decimal allPayAmount = viewBillCollecion.Where(b => !string.IsNullOrWhiteSpace(b.PaySource) && b.PaySource.Equals("alipay")).Sum(p => p.PayAmount);
                ShowAlipay(allPayAmount);
            }

            //显示微信支付记录
            if (viewBill.PaySource.Equals("wxpay"))
            {
                decimal allPayAmount = viewBillCollecion.Where(b => !string.IsNullOrWhiteSpace(b.PaySource) && b.PaySource.Equals("wxpay")).Sum(p => p.PayAmount);
                ShowWeixin(allPayAmount);
            }

            #endregion

        }

        /// <summary>
        /// A positive amount shows the button with the amount formatted to at most two decimals;
        /// otherwise the button is hidden and the text set to "0". ShowWeixin works the same way
        /// for its own controls.
        /// </summary>
        private void ShowAlipay(decimal amount)
        {
            if (amount > 0)
            {
                btnAlipay.Visibility = System.Windows.Visibility.Visible;
                txtAlipay.Text = GetFormatedPrice(amount);
            }
            else
            {
                btnAlipay.Visibility = System.Windows.Visibility.Collapsed;
                txtAlipay.Text = "0";
            }
        }

        private void ShowWeixin(decimal amount)
        {
            if (amount > 0)
            {
                btnWeixin.Visibility = System.Windows.Visibility.Visible;
                txtWeixin.Text = GetFormatedPrice(amount);
            }
            else
            {
                btnWeixin.Visibility = System.Windows.Visibility.Collapsed;
                txtWeixin.Text = "0";
            }
        }

        #endregion

        /// <summary>
        /// 重新加载页面账单
        /// </summary>
        /// <param name="viewBill"></param>
        private void GetBillList(ViewBill viewBill)
        {
            // Rebuilds the bill list from scratch. The bill passed in is reused as is; the other
            // ids of a connected group are loaded from the service. Ids that do not parse are
            // skipped.
            if (viewBill == null) { return; }

            viewBillCollecion.Clear();

            List<string> billIds = new List<string>() { viewBill.Id.ToString() };
            if (viewBill.IsConnectBill)
            {
                // Reads the id list from currentViewBill, which is the same object InitBill passes
                // in.
                billIds = currentViewBill.ConnectBill.Split(',').ToList();
            }

            foreach (var id in billIds)
            {
                int intId = 0;
                if (int.TryParse(id, out intId))
                {
                    ViewBill cacheViewBill = null;
                    if (intId == viewBill.Id)
                    {
                        cacheViewBill = viewBill;
                    }
                    else
                    {
                        Bill bill = PosClient.PosService.GetBillById(intId);
                        cacheViewBill = ViewBill.CopyToViewBill(bill);
                    }

                    if (cacheViewBill != null)
                    {
                        float tableTimeCharge = 0;
                        float minimumCharge = 0;

                        // The hourly fee and minimum spend always come from the service, replacing
                        // whatever the bill carried; a bill with id 0 gets 0 for both. IsTableMini
                        // is only ever set to true here, never back to false.
                        if (cacheViewBill.Id > 0)
                        {
                            PosClient.PosService.GetTableServiceChargePrice(out tableTimeCharge, out minimumCharge, cacheViewBill.Id);
                        }
                        cacheViewBill.CBTFee = Convert.ToDecimal(tableTimeCharge);
                        cacheViewBill.MinimumConsumption = Convert.ToDecimal(minimumCharge);
                        if (minimumCharge > 0)
                        {
                            IsTableMini = true;
                        }

                        var table = PosClient.TableList.FirstOrDefault(t => t.Id.Equals(cacheViewBill.TableId));
                        cacheViewBill.ViewTable = ViewTable.CopyToViewTable(table);

                        viewBillCollecion.Add(cacheViewBill);
                    }
                }
            }

            // A single checkout selects its only bill, which makes isAll false through
            // SetConnectPay only after the handler is attached; a connected checkout starts with
            // nothing selected.
            if (!viewBill.IsConnectBill)
            {
                ListBoxBill.SelectedItem = viewBillCollecion.First();
            }

            UpdateBillPaying();
        }

        /// <summary>
        /// 更改账单状态为待付状态
        /// </summary>
        private void UpdateBillPaying()
        {
            // Bills with id 0 are skipped. Each bill's current state is recorded before all listed
            // bills are set to state 7 in one call. Dictionary.Add throws if an id was already
            // recorded; the catch then shows the message and goes Back.
            try
            {
                var billLis = viewBillCollecion.Where(c => !c.Id.Equals(0)).ToList();
                if (!billLis.Any())
                {
                    return;
                }

                billLis.ForEach(c =>
                {
                    reservedBillStateDict.Add(c.Id, c.State);
                });
                var bIds = billLis.Select(s => s.Id).ToList();
                PosClient.PosService.UpdateBillsState(bIds, 7);
            }
            catch (Exception ex)
            {
                MessageInfoShow(ex.Message, true);
                this.Back();
            }
        }

        /// <summary>
        /// Sends the recorded states back when there are any, then always asks the client to
        /// refresh the current bill. Errors are shown, not thrown, so Back can continue to
        /// navigate.
        /// </summary>
        private void UpdateBillUnPaying()
        {
            try
            {
                if (reservedBillStateDict.Any())
                {
                    PosClient.PosService.UpdateBillStateDict(reservedBillStateDict);
                }
                PosClient.NoticeUpdateCurrentBill();
            }
            catch (Exception ex)
            {
                MessageInfoShow(ex.Message, true);
            }
        }

        // 加载菜品数据                        
        private void InitBillDish()
        {
            // PreDiscountBillDish runs once after the first load and fixes the price and rate that
            // count as "before discount" for later totals and prints.
            BindBillDish();
            PreDiscountBillDish();
        }

        private void PreDiscountBillDish()
        {
            foreach (var item in viewBillDishCollection)
            {
                item.PriceDiscountBefore = item.Price;
                item.DiscountRateDiscountBefore = item.DiscountRate;
                item.IsTableMini = IsTableMini;
            }
        }

        private void BindBillDish()
        {
            GetBillDishList();
            BindBillDishByPage();
        }

        private void GetBillDishList()
        {
            // The dish list is rebuilt each time: only the current bill's dishes, or every id in
            // ConnectBill when the bill is connected and connected checkout is chosen.
            viewBillDishCollection.Clear();

            List<int> billIdList = new List<int>() { currentViewBill.Id };

            if (currentViewBill.IsConnectBill && isAll)
            {
                var bidList = currentViewBill.ConnectBill.Split(',').ToList();
                int billId = 0;
                // TryParse in Where writes billId and Select reads it straight away, which works
                // because LINQ sends each id through both steps before the next. Example:
                // "12,x,15" gives [12, 15].
                billIdList = bidList.Where(connectId => int.TryParse(connectId, out billId)).Select(connectId => billId).ToList();
            }

            AddBillDishToBillDishCollection(billIdList);
        }

        private void AddBillDishToBillDishCollection(List<int> billIdList)
        {
            //POS环境下使用点餐页面传入的菜品
            if (PageOrderDefault.IsPosEnvironment())
            {
                // In POS mode the dishes passed in from the order page are deep-cloned and the id
                // list is ignored, so edits here do not reach the caller's list.
                var tempViewBillDishCollection = ConvertClass.DeepClone(currentViewBill.ViewBillDishList);
                viewBillDishCollection.AddRange(tempViewBillDishCollection);
                return;
            }

            foreach (var id in billIdList)
            {
                List<BillDish> list = PosClient.PosService.GetBillDishListByBillId(id);
                foreach (var billDish in list)
                {
                    //预结账方式
                    if ((PageOrderDefault.IsPrePayEnvironment() && !billDish.IsPaying) || !PageOrderDefault.IsPrePayEnvironment())
                    {
                        ViewBillDish viewBillDish = ViewBillDish.CopyToViewBillDish(billDish);
                        viewBillDish.PriceDiscountBefore = viewBillDish.Price;
                        viewBillDish.IsTableMini = IsTableMini;
                        viewBillDishCollection.Add(viewBillDish);
                    }
                }
            }
        }

        // 绑定菜品滚动分页
        private int pageSize = 11;
        private int pageIndex = 1;
        private int count = 1;

        /// <summary>
        /// 重置菜单分页
        /// </summary>
        private void ResetDishPageIndex()
        {
            pageIndex = 1;
        }

        private void BindBillDishByPage()
        {
            // The page is a lazy Skip/Take over the dish list, rebound after clearing ItemsSource.
            count = viewBillDishCollection.Count;

            ListBoxBillDish.ItemsSource = null;
            ListBoxBillDish.ItemsSource = viewBillDishCollection.Skip((pageIndex - 1) * pageSize).Take(pageSize);
        }

        private void ButtonBaseTop_OnClick(object sender, RoutedEventArgs e)
        {
            if (pageIndex > 1) { pageIndex--; }

            BindBillDishByPage();
        }

        private void ButtonBaseBottom_OnClick(object sender, RoutedEventArgs e)
        {
            // Ceiling of dishes over page size. Example: 25 dishes at 11 per page gives 3 pages,
            // so pageIndex stops at 3.
            var num = count % pageSize;
            if (num != 0)
            {
                num = count / pageSize + 1;
            }
            else
            {
                num = count / pageSize;
            }

            if (pageIndex < num) { pageIndex++; }

            BindBillDishByPage();
        }

        #endregion

        #region 加载联台结账

        /// <summary>
        /// Switching to connected checkout: the online totals are recalculated over all bills and
        /// isAll is set before the reload. UnselectAll can itself raise SelectionChanged with no
        /// selection, which runs the same refresh, so the reload here repeats it harmlessly.
        /// </summary>
        private void RbConnectPay_OnChecked(object sender, RoutedEventArgs e)
        {
            InitNetPay();

            SetConnectPay(true);
            ResetDishPageIndex();
            ListBoxBill.UnselectAll();
            BindBillDish();
            DispalyInitText();
            ClearPayment();
            CalcRemainder();
        }

        #region 设置是联台结账
        private void SetConnectPay(bool isConnentPay)
        {
            isAll = isConnentPay;
        }
        #endregion

        #endregion

        #region 加载显示自动结账金额

        /// <summary>
        /// InitCBTFe must run before InitTotalAmount, which zeroes fees in pre-pay mode, and
        /// InitTotalAmount must run before InitShouldPay because it sets totalAmount. Because the
        /// due amount is reset to the full total, a round-off or discount shown earlier is no
        /// longer reflected in the display.
        /// </summary>
        private void DispalyInitText()
        {
            //加载菜品金额
            InitTotalDish();
            //加载钟点费
            InitCBTFe();
            //加载最低消费
            InitMini();
            //加载账单号            
            InitBillNo();
            //加载总金额
            InitTotalAmount();
            //加载应付金额
            InitShouldPay(totalAmount);
        }
        #endregion

        #region 结账

        private void btnPay_Click(object sender, RoutedEventArgs e)
        {
            Pay();
        }

        /// <summary>
        /// Flow: fill cash when nothing was entered, refuse an unpaid balance, refuse change of 100
        /// or more when the branch limits change, confirm, run the POS step, build the bill, dish
        /// and payment lists, settle member cards, split a single bill off a connected group when
        /// needed, open the cash drawer, finish the bill on the service, then print and leave.
        /// </summary>
        private void Pay()
        {
            try
            {
                // When no type holds an amount, SetDefaultPayment puts the shouldPayment field's
                // value on cash and recalculates before the balance check.
                bool isChecked = viewPaymentTypeList.Any(p => p.Payment > 0);
                if (!isChecked)
                {
                    SetDefaultPayment("现金");
                }

                //是否是pos模式
                bool IsPosEnvironment = PageOrderDefault.IsPosEnvironment();
                bool IsPrePayEnvironment = PageOrderDefault.IsPrePayEnvironment();

                bool isPrintAll = true;

                //误差控制
                if (remainderAmount > 0)
                {
                    MessageInfoShow("余额未结清！", true);
                    return;
                }

                decimal change;
                bool result = decimal.TryParse(txtChange.Text.Trim(), out change);
                if (result && change >= 100 && PosClient.CurrentBranch.CanConfineChange)
                {
                    MessageInfoShow("找零金额须小于100元！", false);
                    return;
                }

                // Builds "是否确定结账？" (confirm checkout?) for a pre-complete bill, and the same
                // question with "预" (pre-) otherwise.
                string tips = string.Format("是否确定{0}结账？", isPreCompleteFinished ? "" : "预");
                if (!IsPosEnvironment && IsPrePayEnvironment)
                {
                    // In pre-pay mode outside POS the confirm dialog also offers a full-bill print
                    // option; its answer is read from the static DialogConfirm.Allow once the
                    // dialog is accepted.
                    if (!DialogConfirm.DialogConfirmHelper(tips, "提示", isPreCompleteFinished, isPrintAll, "打印整单结账单"))
                    {
                        return;
                    }
                    isPrintAll = DialogConfirm.Allow;
                }
                else
                {
                    if (!DialogConfirm.DialogConfirmHelper(tips))
                    {
                        return;
                    }
                }

                //POS解决方案
                if (!PosPaying())
                {
                    MessageInfoShow("结账失败！", false);
                    return;
                }

                int discountEmployeeId = 0;
                string discountEmployeeName = string.Empty;
                if (discountEmployee != null)
                {
                    discountEmployeeId = discountEmployee.Id;
                    discountEmployeeName = discountEmployee.Name;
                }

                DateTime dateTime = DateTime.Now;

                //处理逻辑操作            
                List<Bill> billList = new List<Bill>();
                Bill cBill = null;
                decimal payment;
                decimal.TryParse(txtShouldPayment.Text, out payment);

                // Both totals are reset and added up again over every loaded bill, so repeated Pay
                // attempts do not count twice.
                totalMiniAmount = 0;
                totalTimingChargeAmount = 0;

                foreach (ViewBill bill in viewBillCollecion)
                {
                    //此处为了和RESTful统一，State = 6 表示结账，State = 0 表示打折
                    bill.State = 6;
                    bill.EndTime = dateTime;
                    bill.ShouldPayment = GetTotalAmount();

                    bill.DiscountPayment = discountedAmount;
                    bill.Payment = payment;
                    bill.CashierEmployeeId = PosClient.LoginedEmployee.Id;
                    bill.CashierEmployeeName = PosClient.LoginedEmployee.Name;

                    totalTimingChargeAmount += bill.CBTFee;
                    bill.CanDiscountTimingCharge = PosClient.CurrentBranch.CanDiscountTimingCharge;

                    totalMiniAmount += bill.MinimumConsumption;
                    bill.CanDiscountMinimumConsumption = PosClient.CurrentBranch.CanDiscountMinimumConsumption;

                    bill.ModifyTime = dateTime;
                    bill.RoundType = 0;
                    bill.RoundAmount = 0;
                    bill.Sync = false;

                    bill.DiscountEmployeeId = discountEmployeeId;
                    bill.DiscountEmployeeName = discountEmployeeName;

                    Bill cacheBill = ViewBill.CopyToBill(bill);

                    //当关闭桌台后还原预结账过程中改变了的状态
                    if (IsPrePayEnvironment && reservedBillStateDict.ContainsKey(cacheBill.Id))
                    {
                        cacheBill.State = reservedBillStateDict[cacheBill.Id];
                    }

                    if (cacheBill.Id == currentViewBill.Id)
                    {
                        cBill = cacheBill;
                    }

                    billList.Add(cacheBill);
                }

                //账单菜品数据处理
                List<BillDish> billDishList = new List<BillDish>();
                // Every dish gets the same end time; in pre-pay mode IsPaying is set on the view
                // dish itself before it is copied.
                foreach (ViewBillDish billDish in viewBillDishCollection)
                {
                    billDish.BillEndTime = dateTime;

                    //预结账环境下结账时标记菜品为已结账
                    if (IsPrePayEnvironment)
                    {
                        billDish.IsPaying = true;
                    }

                    billDishList.Add(ViewBillDish.CopyToBillDish(billDish));
                }

                //账单付款数据处理
                List<BillPayment> billPaymentList = new List<BillPayment>();
                BillPayment discountBillPayment = null;
                decimal discount;
                decimal.TryParse(txtDiscount.Text.Trim(), out discount);
                discountBillPayment = new BillPayment()
                {
                    BillId = currentViewBill.Id,
                    PaymentTypeId = 100,
                    PaymentTypeName = "折扣",
                    Payment = NumberHelper.GetRound(discount / 100, 4)
                };
                billPaymentList.Add(discountBillPayment);

                if (molingAmount > 0)
                {
                    discountBillPayment = new BillPayment()
                    {
                        BillId = currentViewBill.Id,
                        PaymentTypeId = 0,
                        PaymentTypeName = "抹零",
                        Payment = NumberHelper.GetRound(molingAmount, 4)
                    };
                    billPaymentList.Add(discountBillPayment);
                }

                if (result && change > 0)
                {
                    discountBillPayment = new BillPayment()
                    {
                        BillId = currentViewBill.Id,
                        PaymentTypeId = 101,
                        PaymentTypeName = "找零",
                        Payment = NumberHelper.GetRound(change, 4)
                    };
                    billPaymentList.Add(discountBillPayment);
                }

                //绑定付款方式
                var bPaymentList = viewPaymentTypeList
                    .Where(p => p.Payment > 0 && p.Name != "会员卡").ToList();
                if (bPaymentList != null)
                {
                    foreach (ViewPaymentType vpt in bPaymentList)
                    {
                        BillPayment billPayment = new BillPayment()
                        {
                            BillId = currentViewBill.Id,
                            PaymentTypeId = vpt.Id,
                            PaymentTypeName = vpt.Name,
                            Payment = NumberHelper.GetRound(vpt.Payment, 4),
                            PaymentMemo = vpt.PaymentMemo
                        };
                        billPaymentList.Add(billPayment);
                    }
                }

                int cooperationCustomerId = 0;
                string cooperationCustomerName = string.Empty;
                int cooperationId = 0;
                string cooperationName = string.Empty;

                if (currentCooperation != null)
                {
                    cooperationCustomerId = currentCooperationCustomerId;
                    cooperationCustomerName = currentCooperationCustomerName;
                    cooperationId = currentCooperation.Id;
                    cooperationName = currentCooperation.Name;
                }

                // The free amount starts as the due amount. When a free-bill customer is set it
                // becomes 0, and that customer replaces any sign-bill company in the customer
                // fields.
                decimal freeAmount;
                decimal.TryParse(txtShouldPayment.Text, out freeAmount);

                if (currentCustomer != null)
                {
                    freeAmount = 0;
                    cooperationCustomerId = currentCustomer.Id;
                    cooperationCustomerName = currentCustomer.Name;
                    cooperationId = 0;
                    cooperationName = string.Empty;
                }

                BillPayment scorePayment = null;
                BillPayment memberCardPayment = null;
                try
                {
                    //消费会员卡
                    if (cardList.Count > 0)
                    {
                        string errorMessage;
                        List<SCardRecord> cardRecord;
                        bool isSuccess = PosClient.PosService.Member_CardConsumeBatch(
                            out errorMessage,
                            out cardRecord,
                            cardList,
                            string.Empty,
                            PosClient.LoginedEmployee.Id,
                            currentViewBill.Id);

                        if (!isSuccess)
                        {
                            MessageInfoShow(errorMessage, true);
                            return;
                        }

                        string paymentMemo = string.Empty;
                        string paymentMemo2 = string.Empty;
                        int icardPayScore = 0;
                        var memoSB = new StringBuilder();
                        var memoSB2 = new StringBuilder();
                        foreach (var item in cardList)
                        {
                            memoSB.Append(string.Format("\n[卡号:{0},消费金额:{1}元]",
                                item.CardNumber, item.PayMoney));

                            if (item.PayScore > 0)
                            {
                                icardPayScore += item.PayScore;
                                memoSB2.Append(string.Format("\n[卡号:{0},使用积分:{1}分]", item.CardNumber, item.PayScore));
                            }

                            // Each card's memo gets the points earned this time, its remaining
                            // balance and total points, taken from the records the service returns
                            // for that card number.
                            if (cardRecord != null)
                            {
                                foreach (SCardRecord scr in cardRecord.Where(scr => scr.CardNumber == item.CardNumber))
                                {
                                    memoSB.Append(string.Format("\n[本次积分:{0}分]", scr.OperateScore));
                                    memoSB.Append(string.Format("\n[余额:{0}元,总积分:{1}分]", scr.RemainTotal, scr.Score));
                                    memoSB2.Append(string.Format("\n[剩余积分:{0}分]", scr.Score));
                                }
                            }
                        }
                        paymentMemo = memoSB.ToString();
                        paymentMemo2 = memoSB2.ToString();

                        // The card record is the member card type's amount minus the money
                        // converted from points; the points part becomes a separate record only
                        // when points were used. Example: card total 100 with 20 from points gives
                        // card 80 and points 20.
                        var bp = viewPaymentTypeList.FirstOrDefault(p => p.Name == "会员卡").Payment;
                        memberCardPayment = new BillPayment()
                        {
                            BillId = currentViewBill.Id,
                            PaymentTypeName = "会员卡",
                            Payment = bp - Convert.ToDecimal(cardPayScoreMoney),
                            PaymentMemo = paymentMemo
                        };
                        billPaymentList.Add(memberCardPayment);
                        if (icardPayScore > 0)
                        {
                            scorePayment = new BillPayment()
                            {
                                BillId = currentViewBill.Id,
                                PaymentTypeName = "积分",
                                Payment = Convert.ToDecimal(cardPayScoreMoney),
                                PaymentMemo = paymentMemo2
                            };
                            billPaymentList.Add(scorePayment);
                        }
                    }
                }
                catch (Exception)
                {
                    MessageInfoShow("刷卡失败！", true);
                    return;
                }

                // Online-paid money is recorded under the id and name that MBillNetPay maps from
                // the current bill's PaySource.
                if (totalNetPaidAmount > 0)
                {
                    discountBillPayment = new BillPayment()
                    {
                        BillId = currentViewBill.Id,
                        PaymentTypeId = MBillNetPay.GetNetPayId(currentViewBill.PaySource),
                        PaymentTypeName = MBillNetPay.GetNetPayName(currentViewBill.PaySource),
                        Payment = NumberHelper.GetRound(totalNetPaidAmount, 4)
                    };
                    billPaymentList.Add(discountBillPayment);
                }

                // 是否要为联台最后一张账单拆台
                Bill dbill = null;
                // The split call detaches the current bill from its group. From then on only the
                // returned bill is finished: its amounts are copied from the prepared record, its
                // dishes alone are kept, and its own recorded state is dropped so that the
                // remaining bills get their earlier states back straight away. A null result logs,
                // reports and goes Back.
                if (currentViewBill.IsConnectBill && !isAll)
                {
                    dbill = PosClient.PosService.TableDelConnectBill(currentViewBill.Id, currentViewBill.Id);
                    if (dbill == null)
                    {
                        LogHelper.Error("结账失败--拆台错误");
                        MessageInfoShow("结账失败！", false);
                        Back();
                        return;
                    }

                    var origBill = billList.FirstOrDefault(d => d.Id == dbill.Id);
                    billList.Clear();
                    dbill.Payment = origBill.Payment;
                    dbill.MinimumConsumption = origBill.MinimumConsumption;
                    dbill.LackMinimumConsumption = origBill.LackMinimumConsumption;
                    dbill.CBTFee = origBill.CBTFee;
                    billList.Add(dbill);
                    var billDishList1 = billDishList.Where(d => d.BillId == dbill.Id).ToList();
                    billDishList.Clear();
                    billDishList.AddRange(billDishList1);

                    reservedBillStateDict.Remove(dbill.Id);
                    PosClient.PosService.UpdateBillStateDict(reservedBillStateDict);
                }

                //打开钱箱
                bool isClose = true;
                // The drawer opens before the finish call, whatever its result. Passing true keeps
                // KickOutCashDrawer from showing a message; a failure is only logged.
                KickOutCashDrawer(isClose);

                bool res = false;
                // In pre-pay mode outside POS, FinishingBill also receives isPreCompleteFinished.
                // Every other case uses FinishedBill with the same data.
                if (!IsPosEnvironment && IsPrePayEnvironment)
                {
                    res = PosClient.PosService.FinishingBill(
                         billList,
                         cBill.Id,
                         PosClient.LoginedEmployee.Id,
                         PosClient.LoginedEmployee.Name,
                         GetTotalAmount(),
                         discountedAmount,
                         freeAmount,
                         string.Empty,
                         0,
                         string.Empty,
                         totalTimingChargeAmount,
                         totalMiniAmount,
                         billDishList,
                         billPaymentList,
                         cooperationId,
                         cooperationName,
                         cooperationCustomerId,
                         cooperationCustomerName,
                         isPreCompleteFinished);
                }
                else
                {
                    res = PosClient.PosService.FinishedBill(
                         billList,
                         cBill.Id,
                         PosClient.LoginedEmployee.Id,
                         PosClient.LoginedEmployee.Name,
                         GetTotalAmount(),
                         discountedAmount,
                         freeAmount,
                         string.Empty,
                         0,
                         string.Empty,
                         totalTimingChargeAmount,
                         totalMiniAmount,
                         billDishList,
                         billPaymentList,
                         cooperationId,
                         cooperationName,
                         cooperationCustomerId,
                         cooperationCustomerName);
                }

                // Only after the service accepts the bill: the final print runs, then, in pre-pay
                // mode for a pre-complete bill with full printing chosen, the pre-finished print.
                // Then the client is told to refresh and the page leaves.
                if (res)
                {
                    currentViewBill.EndTime = DateTime.Now;
                    PrintBill(true, dbill, scorePayment, memberCardPayment);

                    if (!IsPosEnvironment)
                    {
                        if (IsPrePayEnvironment && isPreCompleteFinished)
                        {
                            if (isPrintAll)
                            {
                                PrintPreFinished(cBill);
                            }
                        }
                    }

                    PosClient.NoticeUpdateCurrentBill();
                    PaySuccess();
                }
                else
                {
                    MessageInfoShow("结账失败！", true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("结账失败！" + ex.ToString());
                MessageInfoShow("结账失败！", true);
            }
        }

        #region POS解决方案

        private bool PosPaying()
        {
            // Outside POS mode there is nothing to do and payment continues.
            if (!PageOrderDefault.IsPosEnvironment())
            {
                return true;
            }

            try
            {
                // An automatic serial number, when enabled, replaces the table name. The serial
                // becomes "name (外卖)" for takeout or "name (堂食)" for dine-in.
                Bill bill = ViewBill.CopyToBill(currentViewBill);
                if (PosClient.IsAutoSerialNumber)
                {
                    bill.TableName = PosClient.PosService.GetAutoSerialNumber().ToString();
                }
                bill.SerialNumber = string.Format("{0} ({1})", bill.TableName, (currentViewBill.IsTakeOut ? "外卖" : "堂食"));

                List<BillDish> billDishList = null;
                List<BillPackageDish> billPackageDishList = null;
                List<BillDishMaterial> billDishMaterialList = null;
                bool isReverseBill = bill.ReverseCount > 0;
                // If the dishes cannot be converted, true is returned and payment continues
                // without opening the table on the service.
                if (!PageOrderDefault.ParseViewBillDishList(viewBillDishCollection, out billDishList, out billPackageDishList, out billDishMaterialList, isReverseBill))
                {
                    return true;
                }

                // Opens the table with a paying status and takes the returned bill as the current
                // one. The selection handler is detached while the list is replaced, so clearing
                // the list does not reset the entered payments through
                // ListBoxBill_SelectionChanged.
                bill = PosClient.PosService.TablePosOpen(bill, (int)QuavenorEnums.EnumPayStatus.Paying, billDishList, billPackageDishList, billDishMaterialList);

                currentViewBill = ViewBill.CopyToViewBill(bill);
                ListBoxBill.SelectionChanged -= ListBoxBill_SelectionChanged;
                viewBillCollecion.Clear();
                viewBillCollecion.Add(currentViewBill);
                ListBoxBill.SelectionChanged += ListBoxBill_SelectionChanged;

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("结账失败--POS组建账单信息错误" + ex.ToString());
                return false;
            }
        }

        #endregion

        #region 结账页面方法

        /// <summary>
        /// 结账成功处理
        /// </summary>
        private void PaySuccess()
        {
            // str names the action that failed for the error message: "返回点餐" (back to ordering) in
            // POS mode, "返回桌台" (back to tables) otherwise.
            string str = "返回桌台";
            try
            {
                //POS解决方案 
                if (PageOrderDefault.IsPosEnvironment())
                {
                    // In POS mode sold-out counts are sent in the background and the order page's
                    // data is flagged for reload.
                    RefreshSoldOutDishDict();
                    str = "返回点餐";
                    PageOrderDefault.ReSetInitDataFlag();
                }

                //预结账成功回到点菜页            
                if (PageOrderDefault.IsPrePayEnvironment() && PrePaySuccess())
                {
                    this.Back();
                    return;
                }

                ChangeMainConcent(EnumMainPage.Home, "结账成功");
                App.SendSecondScreen();
            }
            catch
            {
                MessageInfoShow(string.Format("{0}失败！", str), true);
            }
        }

        private bool PrePaySuccess()
        {
            // True only in pre-pay mode when the current bill's recorded state was PreOrdering or
            // Ordering.
            bool result = false;

            if (PageOrderDefault.IsPrePayEnvironment() && reservedBillStateDict.ContainsKey(currentViewBill.Id))
            {
                int state = reservedBillStateDict[currentViewBill.Id];
                if (state == (int)QuavenorEnums.EnumTableState.PreOrdering || state == (int)QuavenorEnums.EnumTableState.Ordering)
                {
                    result = true;
                }
            }

            return result;
        }

        #endregion

        private void btnPrePrint_Click(object sender, RoutedEventArgs e)
        {
            // A pre-bill print: with isClose false no bill is replaced and no card settlement
            // records are used.
            PrintBill(false, null, null, null);
        }

        #region 钱箱操作

        /// <summary>
        /// 开钱箱
        /// </summary>
        /// <param name="isComplete">是否点击结账成功开钱箱</param>
        private void KickOutCashDrawer(bool isComplete = false)
        {
            // A failure is logged with the reason. When the drawer is opened by hand (isComplete
            // false) the message is also shown, as a warning only on failure.
            string message = string.Empty;
            bool isSucceed = CashDrawer.KickOut(out message, null, null, null, isComplete);
            if (!isSucceed)
            {
                message = string.Format("打开钱箱失败：{0}", message);
                LogHelper.Error(message);
            }
            if (!isComplete)
            {
                MessageInfoShow(message, !isSucceed);
            }
        }

        private void btnCashDrawer_Click(object sender, RoutedEventArgs e)
        {
            KickOutCashDrawer();
        }

        #endregion
        #endregion

        private void PagePayment_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Each resize recomputes how many payment tiles fit and returns to the first page.
            RestPayProvider();
        }

        private void PagePayment_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts: Enter pays, Esc goes back, M round-off, Z discount, F12 pre-bill, F4 cash
            // drawer. H, C, Y, Q, G and X pick member card, voucher, bank card, sign bill, free
            // bill and cash; picking raises SelectionChanged, which runs the same handling as a
            // click. F5 and Backspace are marked handled so they go no further up.
            switch (e.Key)
            {
                case Key.Return:
                    this.Pay();
                    e.Handled = true;
                    break;
                case Key.Escape:
                    this.Back();
                    e.Handled = true;
                    break;
                case Key.M:
                    this.MolingClick();
                    e.Handled = true;
                    break;
                case Key.H:
                    SelectPaymentForDefault("会员卡");
                    e.Handled = true;
                    break;
                case Key.C:
                    SelectPaymentForDefault("餐券");
                    e.Handled = true;
                    break;
                case Key.Y:
                    SelectPaymentForDefault("银行卡");
                    e.Handled = true;
                    break;
                case Key.Q:
                    SelectPaymentForDefault("签单");
                    e.Handled = true;
                    break;
                case Key.G:
                    SelectPaymentForDefault("免单");
                    e.Handled = true;
                    break;
                case Key.Z:
                    this.DiscountClick();
                    e.Handled = true;
                    break;
                case Key.F12:
                    this.PrintBill(false, null, null, null);
                    e.Handled = true;
                    break;
                case Key.F4:
                    this.KickOutCashDrawer();
                    e.Handled = true;
                    break;
                case Key.X:
                    SelectPaymentForDefault("现金");
                    e.Handled = true;
                    break;
                case Key.F5:
                case Key.Back:
                    e.Handled = true;
                    break;
            }
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            Back();
        }
        #endregion
        #region Method&Func

        /// <summary>
        /// 页面加载的必要条件
        /// </summary>
        /// <returns></returns>
        private bool VerifyLoaded()
        {
            // In POS mode the page takes the sold-out counts and the passed bill. If the bill
            // already has an id, it is reloaded from the service but keeps the dish list passed
            // in; if there is still no dish list, one is loaded by bill id. Outside POS the bill
            // is always reloaded by id, and a missing bill stops the load with a message.
            try
            {
                //是否是pos模式
                if (PageOrderDefault.IsPosEnvironment())
                {
                    this.DictUpdateDishSoldOutNumber = dynamicViewBill.DictUpdateDishSoldOutNumber;
                    this.currentViewBill = dynamicViewBill;
                    if (currentViewBill.Id > 0)
                    {
                        paraBill = PosClient.PosService.GetBillById(currentViewBill.Id);
                        currentViewBill = ViewBill.CopyToViewBill(paraBill);
                        currentViewBill.ViewBillDishList = dynamicViewBill.ViewBillDishList;
                    }
                    if (currentViewBill.ViewBillDishList == null)
                    {
                        List<ViewBillDish> viewBillDishList = new List<ViewBillDish>();
                        List<BillDish> list = PosClient.PosService.GetBillDishListByBillId(currentViewBill.Id);
                        foreach (var dish in list)
                        {
                            viewBillDishList.Add(ViewBillDish.CopyToViewBillDish(dish));
                        }

                        currentViewBill.ViewBillDishList = viewBillDishList;
                    }
                }
                else
                {
                    paraBill = PosClient.PosService.GetBillById(dynamicViewBill.Id);
                    ViewBill viewBill = ViewBill.CopyToViewBill(paraBill);

                    if (viewBill == null)
                    {
                        MessageInfoShow("账单不存在！", true);
                        return false;
                    }

                    // In pre-pay mode the pay button takes the "payButton" style for a
                    // pre-complete bill and "prePayButton" otherwise, kept unchanged when the
                    // style is not found.
                    if (PageOrderDefault.IsPrePayEnvironment())
                    {
                        Style style = null;
                        style = isPreCompleteFinished ? this.FindResource("payButton") as Style : this.FindResource("prePayButton") as Style;
                        if (style != null)
                        {
                            btnPay.Style = style;
                        }
                    }

                    currentViewBill = viewBill;
                }
                isReverseBill = currentViewBill.ReverseCount > 0;
                return true;
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged and the page goes Back, so Page_Loaded stops
                // before the rest of the setup.
                LogHelper.Error("结账页面loaded：" + ex.Message);
                Back();
                return false;
            }
        }

        private void Back()
        {
            // The recorded bill states are restored first, then the order page for the current
            // table is requested. If anything throws, the home page is requested instead.
            try
            {
                UpdateBillUnPaying();
                var viewTable = new ViewTable() { Id = currentViewBill.TableId };
                ChangeMainConcent(EnumMainPage.OrderDefault, viewTable);
            }
            catch
            {
                MessageInfoShow("返回失败！", true);
                ChangeMainConcent(EnumMainPage.Home, null);
            }
        }
        #endregion
        #region 业务

        #region 绑定付款方式

        /// <summary>
        /// 格式化金额
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        public string GetFormatedPrice(decimal price)
        {
            // At most two decimals with trailing zeros dropped: 12.50 shows "12.5", 12.00 shows
            // "12" and 12.456 shows "12.46".
            return string.Format("{0:0.##}", price);
        }
        /// <summary>
        /// 默认选中付款方式
        /// </summary>
        /// <param name="defaultPayment"></param>
        /// 
        private void SetDefaultPayment(string defaultPayment = "现金")
        {
            // The first type with that exact name gets the shouldPayment field's amount, the
            // remainder is recalculated, and the type is selected and scrolled into view.
            ViewPaymentType viewPaymentType = viewPaymentTypeList.FirstOrDefault(p => p.Name.Equals(defaultPayment));
            if (viewPaymentType != null)
            {
                viewPaymentType.Payment = shouldPayment;
                CalcRemainder();

                lbPaymentType.SelectedItem = viewPaymentType;
                lbPaymentType.ScrollIntoView(viewPaymentType);
            }
        }

        /// <summary>
        /// 快捷键选中默认付款方式
        /// </summary>
        /// <param name="name"></param>
        private void SelectPaymentForDefault(string name)
        {
            // Only default types match, and setting the selection raises SelectionChanged, so a
            // shortcut behaves like clicking the tile.
            ViewPaymentType viewPaymentType = viewPaymentTypeList.FirstOrDefault(p => p.Name == name && p.IsDefault);
            if (viewPaymentType != null)
            {
                lbPaymentType.SelectedItem = viewPaymentType;
            }
        }
        #endregion

        #region 计算余额&找零

        private decimal CaclPay()
        {
            // Paid so far is every type's amount plus the online-paid total, and is shown in
            // txtPay.
            decimal payment = viewPaymentTypeList.Sum(p => p.Payment);
            decimal totalFee = payment + totalNetPaidAmount;
            txtPay.Text = totalFee.ToString();

            return totalFee;
        }

        private void CalcRemainder()
        {
            decimal pay = CaclPay();
            // The free-bill amount is taken back out of what was paid, so a free bill does not
            // turn into change. Example: due 100 and cash 120 give −20, shown as change "20", and
            // remainderAmount is stored as 0; cash 60 leaves 40 outstanding.
            decimal freeMoney = GetPayment("免单");
            pay = pay - freeMoney;
            remainderAmount = decimal.Parse(txtShouldPayment.Text.Trim()) - pay;
            if (remainderAmount > 0)
            {
                txtChange.Text = "0";
                txtRemainder.Text = GetFormatedPrice(remainderAmount);
            }
            else
            {
                // A change of 100 or more only warns here; Pay is where a change limit is
                // enforced, when the branch asks for it.
                if (-remainderAmount >= 100)
                {
                    MessageInfoShow("找零超过100元！");
                }

                txtChange.Text = GetFormatedPrice(-remainderAmount);
                txtRemainder.Text = "0";

                remainderAmount = 0;
            }
        }
        #endregion

        #region 点击"付款方式", 处理确认"付款方式"

        private void HandlePayment(string name)
        {
            // Member card, sign and free bills open their own dialogs; any other name gets the
            // outstanding balance.
            switch (name)
            {
                case "会员卡":
                    PaymentByMemberCard();
                    break;
                case "签单":
                    PaymentBySign();
                    break;
                case "免单":
                    PaymentByFree();
                    break;
                default:
                    SetDifferPayment(name);
                    break;
            }
        }

        private void SetDifferPayment(string defaultPayment = "现金")
        {
            // Does nothing once the bill is covered. Example: due 100 with 60 already on cash;
            // picking bank card first zeroes it through the text handler, then fills it with the
            // 40 still owed, capped for custom types.
            if (remainderAmount > 0)
            {
                var viewPayment = viewPaymentTypeList.FirstOrDefault(p => p.Name.Equals(defaultPayment));
                if (viewPayment != null)
                {
                    var value = CheckCustomPayment(viewPayment, remainderAmount);
                    viewPayment.Payment = value;
                }
                CalcRemainder();
            }
        }
        #endregion

        #region 根据名称Set制定窗口付款方式的金额
        private void SetPaymentValue(string name, decimal value, string paymentMemo = "")
        {
            // Replaces the amount and the memo of the first type with that name; the memo is
            // cleared when none is given.
            ViewPaymentType viewPaymentType = viewPaymentTypeList.FirstOrDefault(p => p.Name == name);
            if (viewPaymentType != null)
            {
                viewPaymentType.Payment = value;
                viewPaymentType.PaymentMemo = paymentMemo;
            }
        }
        #endregion

        #region 加载付款方式
        private void BindPaymentType()
        {
            // The default cash, bank card, member card, voucher, sign and free types come first in
            // that fixed order, followed by every non-default type in service order. A default
            // type with any other name is not added.
            try
            {
                List<PaymentType> list = PosClient.PosService.GetAllPaymentTypelist();
                if (list != null)
                {
                    PaymentType currentPayment = list.FirstOrDefault(p => p.Name == "现金" && p.IsDefault);
                    if (currentPayment != null)
                    {
                        viewPaymentTypeList.Add(ConvertClass.ToObject<ViewPaymentType>(currentPayment));
                    }

                    currentPayment = list.FirstOrDefault(p => p.Name == "银行卡" && p.IsDefault);
                    if (currentPayment != null)
                    {
                        viewPaymentTypeList.Add(ConvertClass.ToObject<ViewPaymentType>(currentPayment));
                    }

                    currentPayment = list.FirstOrDefault(p => p.Name == "会员卡" && p.IsDefault);
                    if (currentPayment != null)
                    {
                        viewPaymentTypeList.Add(ConvertClass.ToObject<ViewPaymentType>(currentPayment));
                    }

                    currentPayment = list.FirstOrDefault(p => p.Name == "餐券" && p.IsDefault);
                    if (currentPayment != null)
                    {
                        viewPaymentTypeList.Add(ConvertClass.ToObject<ViewPaymentType>(currentPayment));
                    }

                    currentPayment = list.FirstOrDefault(p => p.Name == "签单" && p.IsDefault);
                    if (currentPayment != null)
                    {
                        viewPaymentTypeList.Add(ConvertClass.ToObject<ViewPaymentType>(currentPayment));
                    }

                    currentPayment = list.FirstOrDefault(p => p.Name == "免单" && p.IsDefault);
                    if (currentPayment != null)
                    {
                        viewPaymentTypeList.Add(ConvertClass.ToObject<ViewPaymentType>(currentPayment));
                    }

                    List<PaymentType> listPaymentType = list.Where(p => !p.IsDefault).ToList();
                    if (listPaymentType != null)
                    {
                        foreach (var item in listPaymentType)
                        {
                            viewPaymentTypeList.Add(ConvertClass.ToObject<ViewPaymentType>(item));
                        }
                    }
                }

                RestPayProvider();
            }
            catch (Exception ex)
            {
                MessageInfoShow("加载付款方式失败！", false);
                LogHelper.Error("加载付款方式失败：" + ex.ToString());
            }
        }

        private void ClearPayment()
        {
            // Zeroes every entered amount; memos, round-off, card lists and sign or free customers
            // are left as they are.
            for (int i = 0; i < viewPaymentTypeList.Count; i++)
            {
                viewPaymentTypeList[i].Payment = 0;
            }
        }

        private decimal GetPayment(string name)
        {
            // Amount entered for the first type with that name, or 0 when there is no such type.
            ViewPaymentType viewPaymentType = viewPaymentTypeList.FirstOrDefault(p => p.Name == name);
            if (viewPaymentType != null)
            {
                return viewPaymentType.Payment;
            }
            return 0;
        }
        #endregion

        #region 处理付款方式

        /// <summary>
        /// 会员卡支付
        /// </summary>
        private void PaymentByMemberCard()
        {
            // This local is read from the remainder text and hides the field of the same name. An
            // empty balance unselects the tile so that clicking it again reopens the dialog.
            decimal remainderAmount = 0;
            decimal.TryParse(txtRemainder.Text, out remainderAmount);
            if (remainderAmount == 0)
            {
                MessageInfoShow("余额为0，已经结清！", false);
                lbPaymentType.UnselectAll();
                return;
            }

            // The dialog receives every type's amount plus the round-off and the online-paid total
            // as the money already accounted for.
            var otherPaymentList = viewPaymentTypeList.Select(p => p.Payment).ToList();
            otherPaymentList.Add(molingAmount);
            otherPaymentList.Add(totalNetPaidAmount);
            var billIdList = isAll ? viewBillCollecion.ToList() : viewBillCollecion.Where(f => f.Id == currentViewBill.Id).ToList();
            DialogPaymentMemberCard dialogPaymentMemberCard = new DialogPaymentMemberCard(billIdList, viewBillDishCollection, (int)currentViewBill.Id, Convert.ToDouble(remainderAmount), otherPaymentList);
            dialogPaymentMemberCard.Owner = Application.Current.MainWindow;

            if (dialogPaymentMemberCard.ShowDialog() == true)
            {
                ViewPaymentType viewType = lbPaymentType.SelectedItem as ViewPaymentType;
                if (viewType == null)
                {
                    MessageInfoShow("请选择付款方式！", false);
                    return;
                }

                currentCard = dialogPaymentMemberCard.currentCard;

                /* 记录 */
                if (currentCard != null)
                {
                    // The same card swiped twice adds to its existing entry instead of adding a
                    // second one, so one card produces one settlement entry.
                    bool isFound = false;
                    foreach (ShortCard item in cardList)
                    {
                        if (item.Id == currentCard.Id)
                        {
                            isFound = true;
                            item.PayMoney += currentCard.PayMoney;
                            item.PayScore += currentCard.PayScore;
                            break;
                        }
                    }

                    if (isFound == false)
                    {
                        cardList.Add(currentCard);
                    }
                }

                // The card type always holds the cumulative total of all swipes including
                // converted points; SetPaymentValue replaces the amount rather than adding to it.
                cardPayScoreMoney += dialogPaymentMemberCard.ConvertMoney;
                cardPayMoney += currentCard.PayMoney + dialogPaymentMemberCard.ConvertMoney;
                SetPaymentValue(viewType.Name, Convert.ToDecimal(cardPayMoney));
                //是折扣卡--打折
                if (currentCard.CardCategory.IsDiscount)
                {
                    // For a discount card the due amount becomes the dialog's discounted amount
                    // plus the other amounts, without the round-off, and the discount box shows
                    // the card's rate as a percentage. The discount button is locked after any
                    // card payment.
                    otherPaymentList.Remove(molingAmount);
                    InitShouldPay(Convert.ToDecimal(dialogPaymentMemberCard.ShouldPayDishcountMoney) + otherPaymentList.Sum());

                    if (txtDiscount.Text != (currentCard.CardCategory.DiscountRate * 100d).ToString())
                    {
                        txtDiscount.Text = (currentCard.CardCategory.DiscountRate * 100d).ToString();
                    }
                }
                btnDiscount.IsEnabled = false;

                CalcRemainder();
            }

            lbPaymentType.UnselectAll();
        }

        /// <summary>
        /// 签单付款
        /// </summary>
        private void PaymentBySign()
        {
            // Requires an outstanding balance. The dialog's company and customer are kept for the
            // sign-bill fields that Pay sends to the service.
            if (remainderAmount <= 0)
            {
                MessageInfoShow("余额为0，已经结清！", false);
                lbPaymentType.UnselectAll();
                return;
            }

            currentViewBill.ViewBillDishList = viewBillDishCollection;

            DialogPaymentSign dialogPaymentSign = new DialogPaymentSign();
            dialogPaymentSign.Owner = Application.Current.MainWindow;

            if (dialogPaymentSign.ShowDialog() == true)
            {
                ViewPaymentType viewType = lbPaymentType.SelectedItem as ViewPaymentType;
                if (viewType == null)
                {
                    MessageInfoShow("请选择付款方式！", false);
                    return;
                }
                currentCooperation = dialogPaymentSign.currentCooperation;
                currentCooperationCustomerName = dialogPaymentSign.currentCooperationCustomerName;
                currentCooperationCustomerId = dialogPaymentSign.currentCooperationCustomerId;

                string paymentMemo = string.Format("\n[签约单位:{0}]\n[签约客户:{1}]", currentCooperation.Name, currentCooperationCustomerName);
                // The company's discount is used only when no other discount was applied (text
                // still "100"); the text then feeds a new DiscountRule through DiscountChanged,
                // and the discount button is locked.
                if (txtDiscount.Text.Trim().Equals("100"))
                {
                    txtDiscount.Text = (((currentCooperation == null) ? 1f : currentCooperation.Discount) * 100f).ToString();
                }

                //支付方式分配的金额为0
                txtPay.Text = "0";
                var currentViewPayment = viewPaymentTypeList.FirstOrDefault(p => p.Name == "现金");
                if (currentViewPayment != null)
                {
                    currentViewPayment.Payment = 0;
                }

                btnDiscount.IsEnabled = false;
                selectedDiscountRule = new DiscountRule { Id = 0, DiscountRate = Convert.ToSingle(txtDiscount.Text), DiscountType = 0 };
                DiscountChanged();

                // The sign-bill type takes the whole recalculated due amount minus online
                // payments, with the company and customer in its memo. Example: due 180 after
                // discount with 30 paid online gives 150.
                decimal sSumPay = Convert.ToDecimal(txtShouldPayment.Text) - totalNetPaidAmount;

                SetPaymentValue(viewType.Name, sSumPay, paymentMemo);
                CalcRemainder();
            }

            lbPaymentType.UnselectAll();
        }

        /// <summary>
        /// 免单付款
        /// </summary>
        private void PaymentByFree()
        {
            // Requires an outstanding balance, and a bill with online payments cannot be made
            // free.
            if (remainderAmount <= 0)
            {
                MessageInfoShow("余额为0，已经结清！", false);
                lbPaymentType.UnselectAll();
                return;
            }

            if (totalNetPaidAmount > 0)
            {
                MessageInfoShow("账单使用网络支付，不能免单！", false);
                lbPaymentType.UnselectAll();
                return;
            }

            currentViewBill.ViewBillDishList = viewBillDishCollection;

            DialogPaymentFree dialogPaymentFree = new DialogPaymentFree();
            dialogPaymentFree.Owner = Application.Current.MainWindow;

            if (dialogPaymentFree.ShowDialog() == true)
            {
                ViewPaymentType viewType = lbPaymentType.SelectedItem as ViewPaymentType;
                if (viewType == null)
                {
                    MessageInfoShow("请选择付款方式！", false);
                    return;
                }

                // Discount is reset to 100 and the due amount to 0. Every entered amount, the
                // round-off and the displayed totals are cleared directly, since CalcRemainder is
                // not called here.
                txtDiscount.Text = "100";
                btnDiscount.IsEnabled = false;

                InitShouldPay(0);
                btnDiscount.IsEnabled = false;

                currentCustomer = dialogPaymentFree.currentFreeCustomer;
                string paymentMemo = string.Format("\n[免单人:{0}]", currentCustomer.Name);
                selectedDiscountRule = new DiscountRule { Id = 0, DiscountRate = 100f, DiscountType = 0 };

                //折扣为免单
                DiscountChanged();
                InitShouldPay(0);

                shouldPayment = 0;
                txtPay.Text = "0";
                txtRemainder.Text = "0";
                remainderAmount = 0;
                txtChange.Text = "0";
                molingAmount = 0;

                ClearPayment();

                // The free type holds the full total with the customer in its memo; CalcRemainder
                // subtracts this type, so the full total does not count as paid money.
                SetPaymentValue(viewType.Name, Convert.ToDecimal(txtTotalAmount.Text), paymentMemo);
            }
            lbPaymentType.UnselectAll();
        }
        #endregion
        #endregion
    }
}
