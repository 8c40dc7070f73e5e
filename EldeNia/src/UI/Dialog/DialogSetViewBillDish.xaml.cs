/*
 * Asks for a dish quantity, and optionally a reason and a check box, for a bill dish or a menu
 * dish, and returns them in DishNumber, DialogResion and DialogCheck when closed with DialogResult
 * true. The constructors only store values; the Loaded handler fills the name and number boxes,
 * attaches the input handlers, shows the reason panel if requested and focuses the number box.
 * Typing is limited to text that still parses as a float and, when maxNumber is set, clamped to
 * it. Confirming by button or Enter parses the box again and rejects zero.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Order;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// DialogSetViewBillDish.xaml 的交互逻辑
    /// </summary>
    public partial class DialogSetViewBillDish : BaseDialog
    {
        #region MessageTrigger
        private ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Puts the message into HintCenter's title and plays Story4Hint when the resource lookup
        /// returns a storyboard.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;

            var storyboard = FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }

        /// <summary>
        /// A fresh delegate is made per call and invoked immediately.
        /// </summary>
        private void MessageInfoShow(string message)
        {
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }
        #endregion

        #region Members
        /// <summary>
        /// Upper limit for the quantity; null turns off the clamp in txtDishNumber_TextChanged.
        /// </summary>
        private float? maxNumber = null;
        private string dishName;
        private bool isShowResionPanel;
        private bool isChecked;

        /// <summary>
        /// Starting quantity from the constructor, overwritten by ReLoadData with the parsed box
        /// value on confirm.
        /// </summary>
        public float DishNumber;
        public string DialogResion;
        public bool DialogCheck;
        public bool DishIsPrint = true;
        #endregion

        public DialogSetViewBillDish()
        {
            InitializeComponent();
            Loaded += DialogSetViewBillDish_Loaded;
            KeyDown += new KeyEventHandler(DialogSetViewBillDish_KeyDown);
        }

        private void DialogSetViewBillDish_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter confirms like the OK button but does not return, so the switch below still
                // runs and takes its default case.
                ButtonSure_OnClick(new Object(), new RoutedEventArgs());
            }

            switch (e.Key)
            {
                // Add and Subtract hand the number box to PageOrderDefault.AutoGropingTextNumber
                // with true and false respectively, and mark the key handled.
                case Key.Add: PageOrderDefault.AutoGropingTextNumber(this.txtDishNumber, true); e.Handled = true; break;
                case Key.Subtract: PageOrderDefault.AutoGropingTextNumber(this.txtDishNumber, false); e.Handled = true; break;
                default: break;
            }
        }

        private void DialogSetViewBillDish_Loaded(object sender, RoutedEventArgs e)
        {
            LoadDishBase();
            LoadCustomPanel();
            DefaultFocus();
        }

        /// <summary>
        /// Overload for a dish already on a bill; only the title "退菜" shows the soft-keyboard
        /// button, and isChecked later sets the check box if the reason panel is shown.
        /// </summary>
        public DialogSetViewBillDish(ViewBillDish viewBillDish, string title, float number, float? maxNumber, bool hasResion = false, bool isChecked = false)
            : this()
        {
            Title = title;
            DishNumber = number;
            dishName = viewBillDish.DishName;
            this.maxNumber = maxNumber;
            this.isShowResionPanel = hasResion;
            this.isChecked = isChecked;

            if (title.Equals("退菜"))
            {
                btnKeyboard.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Overload for a menu dish; the check box is hidden, so the user cannot change it here.
        /// </summary>
        public DialogSetViewBillDish(ViewDish dish, string title, float number, float? maxNumber, bool hasResion = false)
            : this()
        {
            Title = title;
            DishNumber = number;
            dishName = dish.Name;
            this.maxNumber = maxNumber;
            this.isShowResionPanel = hasResion;

            //不让点击打印
            this.checkDialogCheck.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// 加载辅助面板（包括原因输入）
        /// </summary>
        private void LoadCustomPanel()
        {
            if (isShowResionPanel)
            {
                this.resionPanel.Visibility = System.Windows.Visibility.Visible;
                // Grows the window to 300 to fit the reason panel; isChecked reaches the check box
                // only on this path.
                this.Height = 300d;

                //处理退菜打印
                this.checkDialogCheck.IsChecked = this.isChecked;
            }
        }

        private void LoadDishBase()
        {
            this.txtDishName.Text = this.dishName;
            // Text is set before the handlers are attached, so the initial value is neither
            // filtered nor clamped.
            this.txtDishNumber.Text = DishNumber.ToString();
            this.txtDishNumber.PreviewTextInput += new TextCompositionEventHandler(txtDishNumber_PreviewTextInput);
            this.txtDishNumber.TextChanged += new TextChangedEventHandler(txtDishNumber_TextChanged);
        }

        #region 数值钳制
        void txtDishNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            if (this.maxNumber != null)
            {
                float num = 0;
                if (!float.TryParse(txtBox.Text.Trim(), out num))
                {
                    // Non-numeric text, such as an emptied box, only shows a hint and is left in
                    // place.
                    MessageInfoShow("输入数值！");
                    txtBox.SelectAll();
                    return;
                }

                // Example: with maxNumber 3, typing 5 shows the hint, replaces the text with "3"
                // and selects it; the replacement raises TextChanged again, which passes because 3
                // is not above 3.
                var flag = num > (float)this.maxNumber && this.maxNumber != null;
                num = flag ? this.maxNumber.GetValueOrDefault(0) : num;
                if (flag)
                {
                    var msg = string.Format("{0} 数量过多！", this.Title);
                    MessageInfoShow(msg);
                    txtBox.Text = num.ToString();
                    txtBox.SelectAll();
                }
            }
        }

        void txtDishNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            float num = 0;
            TextBox txtBox = (TextBox)e.Source;
            // Checks the current text with the new characters appended at its end; "2" plus "a"
            // gives "2a", which fails to parse, so the keystroke is dropped.
            e.Handled = !float.TryParse(this.txtDishNumber.Text + e.Text, out num);
        }
        #endregion

        /// <summary>
        /// 设置默认焦点（把数量编辑框设置为焦点并反选）
        /// </summary>
        private void DefaultFocus()
        {
            this.txtDishNumber.Focus();
            this.txtDishNumber.SelectAll();
        }

        private bool ReLoadData()
        {
            try
            {
                // float.Parse throws on text that is not a number; the catch shows the exception
                // message and keeps the dialog open.
                DishNumber = float.Parse(this.txtDishNumber.Text.Trim());

                // An exact zero is refused, and the box is refocused and selected for retyping.
                if (DishNumber.Equals(0.0F))
                {
                    MessageInfoShow("数量不能是0！");
                    txtDishNumber.Focus();
                    txtDishNumber.SelectAll();

                    return false;
                }

                // Reason and check state are read only after the number passes; callers read them
                // once DialogResult is true.
                DialogResion = this.txtDialogResion.Text.Trim();
                DialogCheck = checkDialogCheck.IsChecked.GetValueOrDefault(false);

                return true;
            }
            catch (Exception ex)
            {
                MessageInfoShow(ex.Message);
                return false;
            }
        }

        #region 是否执行业务

        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            if (!ReLoadData()) return;

            DialogResult = true;
        }
        #endregion

        private void KeyboradTool()
        {
            // Toggles the soft keyboard: closes it when Custom.KeyboardUtils reports it open,
            // otherwise opens a full keyboard with direction Bottom and a horizontal offset of
            // -10.
            if (Custom.KeyboardUtils.isKeyboardOpen)
            {
                Custom.KeyboardUtils.EndKeyboradHelper();// 关闭软键盘
            }
            else
            {
                var horizontalOffset = -10d;
                var isCommit = true;
                Custom.KeyboardUtils.StartKeyboardHelper(this, Custom.KeyboardUtils.EnumConfiguration.FullKeyboard, Custom.KeyboardUtils.EnumDirection.Bottom, isCommit, false, horizontalOffset, 0, false);
            }
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

    }
}
