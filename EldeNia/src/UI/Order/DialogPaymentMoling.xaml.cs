/*
 * Lets the operator enter a moling amount for a payment. The amount is capped at the amount due
 * and at the employee's moling limit, and is returned through the public moling field when the
 * dialog closes with true. The constructor fills the input box and wires the handlers. Each text
 * change is parsed and checked: going over the limit opens an authorization dialog, and a failed
 * authorization puts back the last accepted value. Ctrl+F1 to Ctrl+F4 fill in preset values, and
 * Enter or the confirm button finishes.
 */
using Quavenor.Contracts.Entry;
using static Quavenor.Contracts.QuavenorEnums;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using static EldeNia.UIL.UI.UC.ControlHint;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EldeNia.UIL.UI.Order
{
    /// <summary>
    /// DialogPaymentMoling.xaml 的交互逻辑
    /// </summary>
    public partial class DialogPaymentMoling : BaseDialog
    {

        /// <summary>
        /// Puts the message in HintCenter's title and plays the Story4Hint animation; if that
        /// resource is not found, the title changes with no animation.
        /// </summary>
        private void OnMessageTrigger(String message)
        {
            this.HintCenter.Title = message;
            System.Windows.Media.Animation.Storyboard sb = this.FindResource("Story4Hint") as System.Windows.Media.Animation.Storyboard;
            if (sb != null)
            {
                sb.Begin(this);
            }
        }

        private DelegateMessageTrigger messageTrigger;

        private void MessageInfoShow(String message)
        {
            messageTrigger = OnMessageTrigger;
            messageTrigger.Invoke(message);
        }

        /// <summary>
        /// Holds the last parsed value of the input box. Only txt_Input_TextChanged writes it.
        /// </summary>
        decimal txtInput;
        decimal totalPrice;
        /// <summary>
        /// Holds the last value accepted as within an authorized limit, and rejected inputs are
        /// reset to it. It starts as the constructor's payment argument.
        /// </summary>
        decimal priviewMoling;

        public decimal moling;
        /// <summary>
        /// Field initializers run before the constructor, so this starts from the logged-in
        /// employee's limit. A successful authorization raises it, so later inputs up to that
        /// amount pass without asking again.
        /// </summary>
        private decimal? maxEmployeeMoling = (decimal)PosClient.LoginedEmployee.MolingAmount;

        public DialogPaymentMoling(decimal payment, decimal shouldPrice)
        {
            InitializeComponent();
            totalPrice = shouldPrice;
            priviewMoling = payment;
            KeyDown += DialogPaymentMoling_KeyDown;
            // The text is set before TextChanged is subscribed, so the starting value skips the
            // limit and authorization checks.
            SetDefaultFocus(payment.ToString());
            txt_Input.TextChanged += txt_Input_TextChanged;
            txt_Input.KeyDown += txt_Input_KeyDown;
            this.SetConcent();
       
        }

        private void txt_Input_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl combinations are handled here, so plain F1 to F4 do nothing in this
            // handler.
            if ((e.KeyboardDevice.Modifiers & ModifierKeys.Control) != ModifierKeys.Control)
            {
                return;
            }
            if(e.Key == Key.F1)
            {
                this.SetDefaultFocus("10");
            }
            else if(e.Key == Key.F2)
            {
                // Fills in the part of the total below 10, for example 123.45 % 10 gives 3.45;
                // Ctrl+F3 uses 1 and gives 0.45.
                Moling(totalPrice, 10);
            }
            else if (e.Key == Key.F3)
            {
                Moling(totalPrice, 1);
            }
            else if(e.Key == Key.F4)
            {
                SetDefaultFocus("0");
            }
        }
        
        private void txt_Input_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A failed parse leaves txtInput at 0 and resets the box to "0". That assignment runs
            // this handler again before the rest of this call continues.
            if (!decimal.TryParse(txt_Input.Text, out txtInput))
                this.SetDefaultFocus("0");
            if (txtInput > totalPrice)
            {
                // Setting Text raises TextChanged again, so the clamped total is checked against
                // the limit in that nested call.
                txt_Input.Text = totalPrice.ToString();
                return;
            }
            decimal maxMoling = maxEmployeeMoling ?? 0;
            if (txtInput > maxMoling)
            {
                decimal shouldPay = totalPrice;
                if (txtInput > shouldPay)
                {
                    this.SetDefaultFocus(shouldPay.ToString());
                    return;
                }
                // Any input above the current limit needs another employee to authorize it, and
                // that employee's MolingAmount must cover the entered value.
                DialogAuthoriz dialogAuthoriz = new DialogAuthoriz("抹零操作授权",0);
                var result = dialogAuthoriz.ShowDialog();
                if (result == true)
                {
                    var emp = dialogAuthoriz.Employee;
                    if ((decimal)emp.MolingAmount >= txtInput)
                    {
                        maxEmployeeMoling = (decimal)emp.MolingAmount;
                        priviewMoling = txtInput;
                    }
                    else
                    {
                        this.MessageInfoShow("请求的用户抹零权限不够！");
                        this.SetDefaultFocus(this.priviewMoling.ToString());
                    }
                }
                else
                {
                    this.SetDefaultFocus(this.priviewMoling.ToString());
                }
            }
        }

        private void SetConcent()
        {
            // Puts an on-screen number pad bound to txt_Input into the tool area.
            txtInputTool.Content = new UCNumberKeyboard(txt_Input, 2, true);
        }

        private void SetDefaultFocus(string value)
        {
            txt_Input.Focus();
            txt_Input.Text = value;
            txt_Input.SelectAll();
        }

        private void Moling(decimal shouldPay, int moling)
        {
            // The remainder is rounded to two places by FormatMoney, and the caret is then moved
            // to the end of the text.
            txt_Input.Text = FormatMoney(shouldPay % moling);
            txt_Input.SelectionStart = txt_Input.Text.Length;
        }


        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }


        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            // Unparsable text leaves moling at 0, and 0 passes the negative check.
            decimal.TryParse(txt_Input.Text, out moling);
            if (moling < 0)
            {
                MessageInfoShow("抹零金额不能小于0！");
                return;
            }

            DialogResult = true;
        }

        private void DialogPaymentMoling_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter confirms only while the confirm button is visible; otherwise it closes the
                // dialog with false.
                if (ButtonSure.IsVisible)
                    ButtonSure_OnClick(new object(), new RoutedEventArgs());
                else
                    DialogResult = false;
            }
        }

        #region 键盘工具方法
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen == false)
            {
                double tmpLeft = -10;
                bool isOffset = true;
                // When the keyboard is closed, this opens the full on-screen keyboard below the
                // dialog, shifted left by 10; when it is open, the call closes it.
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, isOffset, false, tmpLeft, 0, false);
            }
            else
            {
                KeyboardUtils.EndKeyboradHelper();
            }
        }
        #endregion 键盘工具方法

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            this.KeyboradTool();
        }


        /// <summary>
        /// Math.Round on a decimal uses banker's rounding, so 2.345 becomes 2.34 and 2.355 becomes
        /// 2.36.
        /// </summary>
        public static string FormatMoney(decimal money)
        {
            return System.Math.Round(money, 2).ToString();
        }
    }
}
