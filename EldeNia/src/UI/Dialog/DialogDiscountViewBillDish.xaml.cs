/*
 * Code-behind for a WPF dialog that edits one bill dish line: the quantity, and either a new price
 * or a discount percentage. The constructor copies the dish data into private fields, and the
 * Loaded handler writes them into the text boxes and then attaches the input handlers. Confirming,
 * by button or by Enter, runs ReLoadData, which parses the chosen mode and asks Authorization for
 * an employee allowed that discount. DialogResult is set to true only when that succeeds. Callers
 * then read DishDiscount, IsDiscount, DishNumber and CurrentEmployee.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using EldeNia.UIL.UI.UC;
using EldeNia.UIL.Custom;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// DialogDiscountViewBillDish.xaml 的交互逻辑
    /// </summary>
    public partial class DialogDiscountViewBillDish
    {
        private ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// Sets the hint text on HintCenter and plays the Story4Hint storyboard; if the resource is
        /// not a Storyboard, the as-cast yields null and only the title changes.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var storyboard = this.FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }
        /// <summary>
        /// Every validation hint in the dialog goes through here, via the delegate field, to
        /// OnMessageTrigger.
        /// </summary>
        private void MessageInfoShow(string message)
        {
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }

        /// <summary>
        /// Upper bound for the quantity box; null turns off the clamp in txtDishNumber_TextChanged.
        /// </summary>
        Nullable<float> maxNumber = null;

        public DialogDiscountViewBillDish()
        {
            InitializeComponent();
            this.Loaded += DialogDiscountViewBillDish_Loaded;
            this.KeyDown += DialogDiscountViewBillDish_KeyDown;
        }

        void DialogDiscountViewBillDish_Loaded(object sender, RoutedEventArgs e)
        {
            LoadDishBase();
            DefaultFocus();
        }

        void DialogDiscountViewBillDish_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter confirms the dialog through the same path as the OK button, so it gets the
                // same validation.
                ButtonSure_OnClick(new Object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// The casts require viewBillDish to be a BillDish at runtime, or the constructor throws;
        /// Price supplies the editable price and OriginalPrice supplies the base for price-mode
        /// ratios.
        /// </summary>
        public DialogDiscountViewBillDish(Employee employee, ViewBillDish viewBillDish, String title, float numberm, Nullable<float> maxNumber)
            : this()
        {
            this.Title = title;
            dishName = ((BillDish)viewBillDish).DishName;
            dishPrice = viewBillDish.Price;
            dishOriginalPrice = ((BillDish)viewBillDish).OriginalPrice;
            DishNumber = viewBillDish.Number;
            this.maxNumber = maxNumber;

            CurrentEmployee = employee;
        }

        /// <summary>
        /// Holds a fraction (0 to 1) when IsDiscount is true, and an absolute price otherwise, so
        /// readers must check IsDiscount first.
        /// </summary>
        public float DishDiscount;
        public bool IsDiscount = false;
        public float DishNumber = 0;
        public Employee CurrentEmployee = null;

        private string dishName;
        private float dishPrice;
        private float dishOriginalPrice;

        private void LoadDishBase()
        {
            // The initial values are written before the handlers are attached, so loading them
            // raises no clamp or range hint.
            txtDishName.Content = dishName;
            txtDishNumber.Text = DishNumber.ToString();
            txtDishPrice.Text = dishPrice.ToString();
            txtDishNumber.PreviewTextInput += txtDishNumber_PreviewTextInput;
            txtDishNumber.TextChanged += txtDishNumber_TextChanged;
            txtDishPrice.PreviewTextInput += txtDishPrice_PreviewTextInput;
            txtDishDiscount.PreviewTextInput += txtDishDiscount_PreviewTextInput;
            txtDishDiscount.TextChanged += txtDishDiscount_TextChanged;
            radPrice.Click += RadioButton_Click;
            radDiscount.Click += RadioButton_Click;
        }

        private void DefaultFocus()
        {
            txtDishNumber.Focus();
            txtDishNumber.SelectAll();
            // Setting IsChecked in code raises no Click event, so focus stays on the quantity box.
            radPrice.IsChecked = true;
        }

        /// <summary>
        /// Returns true only when every input parses and passes its range check and an authorized
        /// employee is found; a parse failure throws, and the catch shows the exception message as
        /// a hint.
        /// </summary>
        bool ReLoadData()
        {
            try
            {

                this.IsDiscount = radDiscount.IsChecked == true;

                if (IsDiscount)
                {
                    String strDiscount = txtDishDiscount.Text.Trim();
                    if (String.IsNullOrWhiteSpace(strDiscount))
                    {
                        MessageInfoShow("输入比率！");
                        txtDishDiscount.Focus();
                        return false;
                    }
                    DishDiscount = float.Parse(strDiscount);
                    if (DishDiscount < 0 || DishDiscount > 100)
                    {
                        MessageInfoShow("比率不正确！");
                        return false;
                    }
                    // Turns the percentage into a fraction, for example 85 becomes 0.85.
                    this.DishDiscount = this.DishDiscount / 100;
                }
                else
                {
                    String strPrice = txtDishPrice.Text.Trim();
                    if (String.IsNullOrWhiteSpace(strPrice))
                    {
                        MessageInfoShow("输入金额！");
                        txtDishPrice.Focus();
                        return false;
                    }
                    this.DishDiscount = float.Parse(txtDishPrice.Text.Trim());
                }

                // The quantity box has no empty check of its own; empty text makes Parse throw,
                // and the catch below handles it.
                this.DishNumber = float.Parse(txtDishNumber.Text.Trim());

                if (DishNumber.Equals(0))
                {
                    MessageInfoShow("数量不能是0！");
                    txtDishNumber.Focus();
                    txtDishNumber.SelectAll();
                    return false;
                }

                // Both modes come down to the same ratio: price mode with 40 entered against an
                // original price of 50 gives 0.8, and discount mode with 85 gives 0.85; the call
                // receives it times 100, so 80 or 85.
                float disRatio = IsDiscount ? this.DishDiscount : this.DishDiscount / dishOriginalPrice;
                // CurrentEmployee is replaced by the result, and a null result blocks
                // confirmation.
                CurrentEmployee = Authorization.GetCanDiscountLimitEmployee(disRatio * 100, CurrentEmployee);
                if (CurrentEmployee == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                MessageInfoShow(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Choosing a mode moves focus to that mode's input box and selects its text, ready to be
        /// overwritten.
        /// </summary>
        void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            if (Object.Equals(sender, radPrice))
            {
                txtDishPrice.Focus();
                txtDishPrice.SelectAll();
            }
            else if (Object.Equals(sender, radDiscount))
            {
                txtDishDiscount.Focus();
                txtDishDiscount.SelectAll();
            }
        }

        /// <summary>
        /// With maxNumber at 5, typing 8 shows a hint and rewrites the text to 5. The rewrite fires
        /// this handler again, but 5 is not over the limit, so the recursion stops there.
        /// </summary>
        void txtDishNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBoxChanged = (TextBox)sender;

            if (maxNumber.HasValue)
            {
                float dishNumber = 0;
                if (!float.TryParse(textBoxChanged.Text.Trim(), out dishNumber))
                {
                    MessageInfoShow("输入数值！");
                    textBoxChanged.SelectAll();
                    return;
                }
                bool isOutRange = dishNumber > maxNumber.GetValueOrDefault() && maxNumber.HasValue;
                dishNumber = isOutRange ? maxNumber.GetValueOrDefault() : dishNumber;
                if (isOutRange)
                {
                    String strMessage = String.Format("{0} 数量过多！", this.Title);
                    MessageInfoShow(strMessage);
                    textBoxChanged.Text = dishNumber.ToString();
                    textBoxChanged.SelectAll();
                }
            }
        }

        /// <summary>
        /// Shows a hint while typing when the percentage is outside 0 to 100. Text that cannot be
        /// parsed is left for ReLoadData to report.
        /// </summary>
        void txtDishDiscount_TextChanged(object sender, TextChangedEventArgs e)
        {
            String strDiscount = txtDishDiscount.Text.Trim();
            if (!String.IsNullOrWhiteSpace(strDiscount))
            {
                float Discount;
                if (!float.TryParse(strDiscount, out Discount))
                {
                    return;
                }
                if (Discount < 0 || Discount > 100)
                {
                    MessageInfoShow("比率不正确！");
                    txtDishDiscount.SelectAll();
                }
            }
        }

        /// <summary>
        /// Rejects a keystroke when the current text plus the typed characters would not parse as a
        /// float. For example, typing "a" after "12" is rejected.
        /// </summary>
        void txtDishDiscount_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            float number = 0;
            e.Handled = !Single.TryParse(txtDishDiscount.Text + e.Text, out number);
        }

        void txtDishPrice_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            float number = 0;
            e.Handled = !Single.TryParse(txtDishPrice.Text + e.Text, out number);
        }

        /// <summary>
        /// Same filter as the other two boxes, applied to the quantity text.
        /// </summary>
        void txtDishNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var currentTextBox = (TextBox)e.Source;

            float number = 0;
            e.Handled = !Single.TryParse(this.txtDishNumber.Text + e.Text, out number);
        }

        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// Closes with a true result only after ReLoadData has filled the public fields; otherwise
        /// the dialog stays open with its hint showing.
        /// </summary>
        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            if (!ReLoadData())
            {
                return;
            }
            this.DialogResult = true;
        }

        /// <summary>
        /// Toggles the on-screen keyboard: closes it if open, otherwise opens a full keyboard below
        /// this dialog with a close button and an offset of -10.
        /// </summary>
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double offsetX = -10;
                bool isShowClose = true;

                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, isShowClose, false, offsetX);
            }
        }
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
    }
}
