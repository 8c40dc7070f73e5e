/*
 * An on-screen keyboard control in which each key button's Name is the key name sent through
 * KeyboardSend. A click first gives focus back to the input target, then sends the key. Shift and
 * Caps latch states are static fields, so every instance shares them. A latched Shift also swaps
 * the digit row labels to symbols.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using EldeNia.UIL.Custom;

namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    /// UCFullKeyboard.xaml 的交互逻辑
    /// </summary>
    public partial class UCFullKeyboard : UserControl
    {
        public UCFullKeyboard()
        {
            InitializeComponent();

            // FocusElementSource is static, so this line also clears a target set by any other
            // instance. The overload below sets the target after this constructor runs.
            FocusElementSource = null;

            // Caps Lock may already be on when the control is built, so its real state is read
            // here instead of assuming it is off.
            LoadKeyFocus();
        }

        public UCFullKeyboard(UIElement focusElement)
            : this()
        {
            FocusElementSource = focusElement;
        }
        #region public prop

        /// <summary>
        /// Shift按钮是否被锁住(按下状态)
        /// </summary>
        public static bool isShiftKeyDown = false;

        /// <summary>
        /// Caps按钮是否被锁住(按下状态)
        /// </summary>
        public static bool isCapsKeyDown = false;

        /// <summary>
        /// 焦点控件.如果有这个焦点控件,那么就输入这个焦点控件上面
        /// </summary>
        public static UIElement FocusElementSource = null;

        /// <summary>
        /// 当前键盘输入位置中转存储标记,因为点击键盘后失去焦点.
        /// </summary>
        private IInputElement inputElement;
        #endregion

        #region private function

        /// <summary>
        /// 推入按键
        /// </summary>
        /// <param name="keyName">按钮名称</param>
        private void PushKey(string keyName)
        {
            // Clicking a key button takes focus away from the input. A fixed FocusElementSource
            // wins over the element captured on mouse down.
            if (FocusElementSource != null)
            {
                FocusElementSource.Focus();               
            }
            else if (inputElement != null)
            {
                inputElement.Focus();                       
            }
            // Shift works once per key. For example, pressing Key_1 while Shift is latched sends
            // Shift together with Key_1. keyName then becomes the Shift name, so FocusButtonKey
            // unlatches Shift and the labels return to digits.
            if (isShiftKeyDown)
            {
                KeyboardSend.PushTeamKeys(VK_SHIFT.Name, keyName);
                keyName = VK_SHIFT.Name;
            }
            else
            {
                KeyboardSend.PushKey(keyName);
            }                                       
            FocusButtonKey(keyName);
        }

        /// <summary>
        /// 加载App中Capslock按钮是被锁住的状态.
        /// </summary>
        private void LoadKeyFocus()
        {
            //加载App中Caps按钮是否被锁住(按下状态)
            isCapsKeyDown = KeyboardSend.GetState(KeyboardSend.EnumVirtualKey.VK_CAPITAL);
            this.VK_CAPITAL.Foreground = FocusBrush(isCapsKeyDown);
        }

        private void FocusButtonKey(string keyName)
        {
            // Only the Shift and Caps names change any state. Every other key name leaves the
            // latches alone.
            if (keyName.Equals(this.VK_SHIFT.Name))
            {
                isShiftKeyDown = !isShiftKeyDown;
                ChangedToSymbols(isShiftKeyDown);
                this.VK_SHIFT.Foreground = FocusBrush(isShiftKeyDown);
            }
            else if (keyName.Equals(this.VK_CAPITAL.Name))
            {
                isCapsKeyDown = !isCapsKeyDown;
                this.VK_CAPITAL.Foreground = FocusBrush(isCapsKeyDown);
            }
        }

        /// <summary>
        /// Returns one opaque colour for a latched key and another for a released key.
        /// </summary>
        private Brush FocusBrush(bool isFocus = true)
        {
            Color color;
            if (isFocus)
                color = Color.FromArgb(255, 226, 78, 48);
            else
                color = Color.FromArgb(255, 50, 137, 43);

            return new SolidColorBrush(color);
        }

        /// <summary>
        /// 改变键盘的文字显示(大小写之间转换,符号之间的转换)
        /// </summary>
        /// <param name="isChange"></param>
        private void ChangedToSymbols(bool isChange)
        {
            // Only the ten digit-row labels change here. The letter key labels are not touched.
            if (isChange)
            {
                this.Key_1.Content = "!";
                this.Key_2.Content = "@";
                this.Key_3.Content = "#";
                this.Key_4.Content = "$";
                this.Key_5.Content = "%";
                this.Key_6.Content = "^";
                this.Key_7.Content = "&";
                this.Key_8.Content = "*";
                this.Key_9.Content = "(";
                this.Key_0.Content = ")";
            }
            else
            {
                this.Key_1.Content = "1";
                this.Key_2.Content = "2";
                this.Key_3.Content = "3";
                this.Key_4.Content = "4";
                this.Key_5.Content = "5";
                this.Key_6.Content = "6";
                this.Key_7.Content = "7";
                this.Key_8.Content = "8";
                this.Key_9.Content = "9";
                this.Key_0.Content = "0";
            }
        }

        #endregion

        private void EventButtonKey_OnHandler(object sender, RoutedEventArgs e)
        {
            var buttonKey = sender as Button;

            var keyName = buttonKey.Name;

            // Buttons without a name send nothing.
            if (!string.IsNullOrWhiteSpace(keyName))
            {
                PushKey(keyName);
            }
        }

        private void ChangedLanguage_Click(object sender, RoutedEventArgs e)
        {
            // Sends Ctrl and Space together without restoring focus first.
            KeyboardSend.PushTeamKeys("VK_CTRL", "VK_SPACE");
        }

        private void LayoutRoot_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The preview event runs before the clicked button takes focus, so it records the
            // element that was focused before the click for PushKey to restore.
            inputElement = System.Windows.Input.Keyboard.FocusedElement;
        }
       
    }
}
