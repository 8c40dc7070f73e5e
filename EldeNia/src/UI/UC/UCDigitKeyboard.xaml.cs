/*
 * An on-screen numeric keypad. On each press it returns focus to an optional target element, then
 * forwards the pressed button's Name to KeyboardSend.PushKey. Each button's Name must therefore be
 * the key code that call expects.
 */
using System.Windows;
using System.Windows.Controls;
using EldeNia.UIL.Custom;


namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    ///  数字键盘
    /// </summary>
    public partial class UCDigitKeyboard : UserControl
    {
        private UIElement elementSource;

        public UCDigitKeyboard()
        {
            this.InitializeComponent();
        }

        public UCDigitKeyboard(UIElement elementFcous)
            : this()
        {
            elementSource = elementFcous;
        }

        /// <summary>
        /// 功能：按下数字键事件
        /// 日期：2012-12-21
        /// </summary>
        private void EventDigitNumberClick_OnHandler(object sender, RoutedEventArgs e)
        {
            // Focus is restored only when the target has lost it. For a TextBox, the caret then
            // moves to the end unless the trimmed text is exactly "0", in which case the caret
            // stays where Focus left it.
            if (elementSource != null && !elementSource.IsFocused)
            {
                elementSource.Focus();
                TextBox text = elementSource as TextBox;
                if (text != null)
                {
                    if (!text.Text.Trim().Equals("0"))
                    {
                        text.SelectionStart = text.Text.Length;
                    }
                }
            }
            // 取得数字键的代码
            string name = (sender as Button).Name;
            // 给KeyboardSend发送数字键代码
            KeyboardSend.PushKey(name);
        }
    }
}
