/*
 * Collects a member-card recharge: the cashier enters the amount actually paid, a gift amount and
 * a payment type. On confirmation the results are left in public fields (money, faceMoney,
 * payType, plus isDefaultStyle and authEmployee), and the dialog closes with DialogResult true.
 * The constructor loads the card's category and payment types from PosService, then LoadExtraRule
 * fills the gift-mode combo from the category and hooks its SelectionChanged. After that, edits of
 * the paid amount (txtRealMoney_TextChanged) and switches to a rule-based mode run
 * CalculateGiveMoney. That method reads the category's JSON rule list and writes the computed gift
 * into txtGiveMoney, unless a manual or no-gift mode is selected.
 */
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using EldeNia.UIL.Custom;
using Quavenor.Common;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Member
{
    /// <summary>
    /// DialogRecharge.xaml 的交互逻辑
    /// </summary>
    public partial class DialogRecharge : Window
    {
        /// <summary>
        /// Shape of one entry in the card category's ExtraRule JSON array. CalculateGiveMoney
        /// compares MaxRecharge with the paid amount to pick one entry, then reads Rate either as a
        /// fixed gift or as a percentage of the paid amount, depending on the category's ExtraType.
        /// </summary>
        class ExtraRule
        {
            #region 属性
            /// <summary>
            /// id
            /// </summary>
            public int Id { get; set; }
            /// <summary>
            /// 最大充值金额
            /// </summary>
            public double MaxRecharge { get; set; }
            /// <summary>
            /// 赠送费率
            /// </summary>
            public double Rate { get; set; }
            #endregion
        }
        /// <summary>
        /// 充值的金额
        /// </summary>
        public float money;

        /// <summary>
        /// 售卡金额
        /// </summary>
        public float faceMoney;

        /// <summary>
        /// 当前卡类型
        /// </summary>
        CardCategory currentCardCategory;

        /// <summary>
        /// Card passed in by the caller; its CardCategoryId decides which category, and so which
        /// gift rules, BindData loads.
        /// </summary>
        public Card currentCard;

        // 定义支付方式
        public string payType = "现金";

        // 默认赠送是否正常,启用授权时使用
        public bool isDefaultStyle = true;

        // 授权营业员
        public Employee authEmployee = PosClient.LoginedEmployee;

        /// <summary>
        /// Holds the delegate that ShowMessage builds; it is replaced on every call rather than
        /// reused.
        /// </summary>
        ControlHint.DelegateMessageTrigger messageTrigger = null;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="card">会员卡</param>
        public DialogRecharge(Quavenor.Contracts.ViewEntry.Card card)
        {
            // Must run first so the named controls set below and in BindData exist.
            InitializeComponent();
            this.currentCard = card;

            //设置主界面的卡片信息
            this.tbFromCardNumber.Text = card.CardNumber;
            // The recharge-amount box starts from the card's RechargeAmount; the paid amount and
            // the gift are entered separately in txtRealMoney and txtGiveMoney.
            this.tbMoney.Text = card.RechargeAmount.ToString();

            // Loads data synchronously from PosService before the window is shown; a failure is
            // reported in a message box and skips LoadExtraRule, so the gift-mode combo is not
            // filled.
            BindData();

            this.Loaded += DialogRecharge_Loaded;
            // PreviewKeyDown is a tunnelling event, so the window sees Escape and Enter before the
            // focused text box or keypad does.
            this.PreviewKeyDown += Window_KeyDown;
        }

        void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;//取消当前事件路由的的继续移动
                // Setting DialogResult on a window opened with ShowDialog closes it; false tells
                // the caller nothing was recharged.
                this.DialogResult = false;
            }

            // Enter runs the same validation as the confirm button; the null sender and args are
            // never read by btnConfirm_Click.
            if (e.Key == Key.Return)
            {
                e.Handled = true;//取消当前事件路由的的继续移动
                //充值
                this.btnConfirm_Click(null, null);
            }
        }
        /// <summary>
        ///拖动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the window be moved by dragging this grid; DragMove is only valid while the
            // left button is down.
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                DragMove();
            }
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DialogRecharge_Loaded(object sender, RoutedEventArgs e)
        {
            // The number pad is created after load with this window passed in, and focus starts in
            // the paid-amount box.
            MathKeyBoard.Content = new UCNumberKeyboard(this, 0, true);
            this.txtRealMoney.Focus();
        }
        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Parses straight into the public money field; on failure it becomes 0 and the dialog
            // stays open with a warning.
            if (!float.TryParse(this.txtRealMoney.Text, out money))
            {
                ShowMessage("充值金额有误！",true);
                return;
            }

            float extraMoney = 0;
            // A bad gift value only blocks confirmation while the box is editable; when it is
            // disabled the failed parse leaves extraMoney at 0, so faceMoney equals the paid
            // amount.
            if (!float.TryParse(this.txtGiveMoney.Text, out extraMoney) && txtGiveMoney.IsEnabled)
            {
                ShowMessage("赠送金额有误！",true);
                return;
            }

            // Card face amount is paid plus gift, e.g. 300 paid with a 60 gift gives faceMoney
            // 360.
            this.faceMoney = extraMoney + money;
            if (null == cbPayType.SelectedValue)
            {
                ShowMessage("请选择支付方式！", true);
                return;
            }
            // SelectedValue comes from the payment-type list bound in BindData; its string form is
            // what ends up in payType.
            payType = cbPayType.SelectedValue.ToString();

            // money, faceMoney and payType are all set by this point, so closing with true hands
            // over a complete result.
            this.DialogResult = true;
        }


        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            try
            {
                // The category supplies IsExtra, ExtraType and the JSON ExtraRule that
                // LoadExtraRule and CalculateGiveMoney read.
                currentCardCategory = PosClient.PosService.Member_GetCardCategoryById(currentCard.CardCategoryId);
                this.cbPayType.ItemsSource = PosClient.PosService.Member_GetPaymentTypeForCombobox();
                // Preselects the first payment type so confirmation normally passes the null check
                // in btnConfirm_Click.
                cbPayType.SelectedIndex = 0;
                
                LoadExtraRule();
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 赠送规则
        /// </summary>
        void LoadExtraRule()
        {
            // Without a category the gift combo is left unfilled and no SelectionChanged handler
            // is attached.
            if (null == currentCardCategory)
            {
                return;
            }

            string extraText = null;
            bool forReserveExtra = false;
            // Editable by default; the percent and combo modes and the no-gift path switch it off
            // again below.
            txtGiveMoney.IsEnabled = true;
            //选择赠送模式 -取赠送的金额
            #region 计算赠送金额
            if (this.currentCardCategory.IsExtra)
            {
                switch (this.currentCardCategory.ExtraType)
                {
                    // This mode keeps the gift box editable and offers no second, authorised
                    // entry.
                    case (int)Quavenor.Contracts.QuavenorEnums.EnumExtraType.AmountRegex:
                        extraText = Quavenor.Contracts.QuavenorEnums.GetDescription(Quavenor.Contracts.QuavenorEnums.EnumExtraType.AmountRegex, false);
                        txtGiveMoney.IsEnabled = true;
                        break;
                    // These two modes compute the gift and lock the box; forReserveExtra adds a
                    // second combo entry through which an authorised employee can unlock it.
                    case (int)Quavenor.Contracts.QuavenorEnums.EnumExtraType.PercentRegex:
                        extraText = Quavenor.Contracts.QuavenorEnums.GetDescription(Quavenor.Contracts.QuavenorEnums.EnumExtraType.PercentRegex, false);
                        txtGiveMoney.IsEnabled = false;
                        forReserveExtra = true;
                        break;
                    case (int)Quavenor.Contracts.QuavenorEnums.EnumExtraType.Combo:
                        extraText = Quavenor.Contracts.QuavenorEnums.GetDescription(Quavenor.Contracts.QuavenorEnums.EnumExtraType.Combo, false);
                        txtGiveMoney.IsEnabled = false;
                        forReserveExtra = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                extraText = "不赠送";
                this.txtGiveMoney.IsEnabled = false;
            }
            #endregion
            //下拉选项
            List<string> extraTypeText = new List<string>();
            extraTypeText.Add(extraText);
            // The added entry ends with a space; cbExtraType_SelectionChanged matches that exact
            // text to take the authorisation path.
            if (forReserveExtra)
            {
                extraTypeText.Add("自由赠送 ");
            }
            this.cbExtraType.ItemsSource = extraTypeText;
            // This selection is made before the handler below is attached, so it does not run
            // cbExtraType_SelectionChanged.
            if (this.cbExtraType.HasItems)
            {
                this.cbExtraType.SelectedIndex = 0;
            }

            //绑定Selection改变事件
            cbExtraType.SelectionChanged += new SelectionChangedEventHandler(cbExtraType_SelectionChanged);
        }
        /// <summary>
        /// 充值方式发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbExtraType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //选项列表
            string extraText = this.cbExtraType.SelectedItem as string;
            // A null or blank item, such as the null entry added when ExtraType matches no case,
            // leaves the current state unchanged.
            if (string.IsNullOrWhiteSpace(extraText))
            {
                return;
            }
            if (extraText.Equals("自由赠送"))
            {
                this.txtGiveMoney.IsEnabled = true;
                this.isDefaultStyle = false;
            }
            else if (extraText.Equals("自由赠送 "))
            {
                // An employee with the CanCRAuth right unlocks the gift box directly, and
                // authEmployee keeps its initial value, the logged-in employee; others must pass
                // DialogAuthoriz.
                if (PosClient.LoginedEmployee.CanCRAuth)
                {
                    this.txtGiveMoney.IsEnabled = true;
                    this.isDefaultStyle = false;
                    return;
                }
                // Modal authorisation prompt; only a confirmed result with an employee holding
                // CanCRAuth unlocks the box.
                DialogAuthoriz dialog = new DialogAuthoriz("会员操作授权", 0);
                dialog.ShowDialog();
                if (dialog.DialogResult == true)
                {
                    authEmployee = dialog.Employee;
                    if (null == authEmployee)
                    {
                        // Going back to index 0 raises SelectionChanged again for the first entry,
                        // which relocks the box and recomputes the rule-based gift.
                        this.cbExtraType.SelectedIndex = 0;
                        return;
                    }
                    if (!authEmployee.CanCRAuth)
                    {
                        this.cbExtraType.SelectedIndex = 0;
                        return;
                    }
                    this.txtGiveMoney.IsEnabled = true;
                    this.isDefaultStyle = false;
                    return;
                }
                this.cbExtraType.SelectedIndex = 0;
            }
            else if (extraText.Equals("不赠送"))
            {
                this.txtGiveMoney.IsEnabled = false;
                // No-gift mode forces the gift to 0 so btnConfirm_Click adds nothing.
                this.txtGiveMoney.Text = "0";
            }
            else
            {
                txtGiveMoney.IsEnabled = false;
                // Rule-based mode: the gift is recomputed from the current paid amount and
                // isDefaultStyle goes back to true.
                CalculateGiveMoney();
                isDefaultStyle = true;
            }
        }

        /// <summary>
        /// 计算赠送的金额
        /// </summary>
        /// <returns></returns>
        private void CalculateGiveMoney()
        {
            // Leaves the gift box untouched when nothing is selected or no category is loaded.
            if (null == cbExtraType.SelectedItem || null == currentCardCategory)
            {
                return;
            }
            // Manual and no-gift modes keep whatever is in the gift box, so editing the paid
            // amount does not overwrite a typed gift.
            if (cbExtraType.SelectedItem.Equals("自由赠送"))
            {
                return ;
            }
            if (cbExtraType.SelectedItem.Equals("自由赠送 "))
            {
                return;
            }
            if (cbExtraType.SelectedItem.Equals("不赠送"))
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(this.currentCardCategory.ExtraRule))
            {
                // The JSON is parsed on every call, i.e. on every edit of the paid-amount box.
                ExtraRule[] extraRules = JsonConvert.DeserializeObject<ExtraRule[]>(this.currentCardCategory.ExtraRule);
                //出错预设值
                if (extraRules.Length == 0)
                {
                    this.txtGiveMoney.IsEnabled = false;
                    this.txtGiveMoney.Text = "0";
                    return;
                }
                //需要赠送的金额
                double rechargeMoney;
                // A non-numeric or empty paid amount parses to 0 and falls into the branch below,
                // which zeroes the gift.
                double.TryParse(txtRealMoney.Text, out rechargeMoney);
                if (rechargeMoney <= 0)
                {
                    this.txtGiveMoney.IsEnabled = false;
                    this.txtGiveMoney.Text = "0";
                    return;
                }
                //默认赠送规则
                ExtraRule defaultRule = null;
                //遍历找到最大规则
                foreach (ExtraRule extraRule in extraRules)
                {
                    // The first rule seeds the choice. A later rule replaces it when its cap is
                    // higher and the current cap is below the paid amount, or when its cap is not
                    // higher but still exceeds the paid amount. E.g. caps 100, 500, 1000 with 300
                    // paid: 500 replaces 100 because 100 < 300, and 1000 does not replace 500
                    // because 500 is not below 300.
                    if (null == defaultRule)
                    {
                        defaultRule = extraRule;
                        continue;
                    }
                    if (extraRule.MaxRecharge > defaultRule.MaxRecharge)
                    {
                        if (defaultRule.MaxRecharge < rechargeMoney)
                        {
                            defaultRule = extraRule;
                        }
                    }
                    else if (extraRule.MaxRecharge > rechargeMoney)
                    {
                        defaultRule = extraRule;
                    }
                }
                // == 金额赠送
                if (this.currentCardCategory.ExtraType == 2)
                {
                    this.txtGiveMoney.IsEnabled = false;
                    this.txtGiveMoney.Text = defaultRule.Rate.ToString();
                }
                // == 百分比赠送
                else if (this.currentCardCategory.ExtraType == 1)
                {
                    this.txtGiveMoney.IsEnabled = false;
                    this.txtGiveMoney.Text = (defaultRule.Rate * 0.01 * rechargeMoney).ToString();
                }
            }
        }

        /// <summary>
        /// 键盘工具
        /// </summary>
        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard through the static KeyboardUtils open flag, so the
            // same button closes a keyboard it opened.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double offSet = -10.0;  //设置偏移位置
                bool isOpenCapsLock = true;      //CT-完整版时是否打开大小写
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, isOpenCapsLock, false, offSet, 0, false);
            }
        }
        /// <summary>
        /// 键盘按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
        /// <summary>
        /// 显示确认卡到账
        /// </summary>
        /// <param name="message">显示的信息</param>
        private void OnMessageTrigger(string message)
        {
            // Puts the text into HintCenter and replays the Story4Hint storyboard from the
            // window's resources to animate it.
            this.HintCenter.Title = message;

            Storyboard story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="message">提示信息</param>
        private void ShowMessage(string message, bool isWarring = false)
        {
            //设置提示颜色
            Color color = Color.FromArgb(255, 133, 192, 59);
            // Green background for information, red when isWarring is true.
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new SolidColorBrush(color);
            this.messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            this.messageTrigger(message);
        }

        private void txtRealMoney_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Recalculates on every edit of the paid amount so a rule-based gift follows the
            // amount; manual and no-gift modes return early inside CalculateGiveMoney.
            CalculateGiveMoney();
        }
    }
}
