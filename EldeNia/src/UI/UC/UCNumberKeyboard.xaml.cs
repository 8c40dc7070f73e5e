/*
 * An on-screen numeric keypad that simulates key presses through KeyboardSend. If a target element
 * is given, a digit click first moves focus to it so the simulated key lands there. For a TextBox,
 * the caret is also moved to the end unless the text is "0". The style argument relabels the three
 * function buttons, and those buttons send Ctrl plus an F-key. InitializeComponent must run before
 * SetHotKeyName, because the XAML creates the named buttons that SetHotKeyName edits.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using EldeNia.UIL.Custom;

namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    /// UCNumberKeyboard.xaml 的交互逻辑
    /// </summary>
    public partial class UCNumberKeyboard : UserControl
    {
        /// <summary>
        /// The element that should receive the keys. The int-only constructor leaves it null, and
        /// keys then go to whatever element already has focus.
        /// </summary>
        private UIElement elementSource;

        private bool isSelect = true;

        public UCNumberKeyboard(UIElement uiElement = null, int style = 0, bool select = true)
        {
            InitializeComponent();
            elementSource = uiElement;
            isSelect = select;
            SetHotKeyName(style);
        }

        public UCNumberKeyboard(TextBox uiElement = null, int style = 0, bool select = true)
        {
            InitializeComponent();
            elementSource = uiElement;
            isSelect = select;
            SetHotKeyName(style);
        }
        

        /// <summary>
        /// This overload sets no target element.
        /// </summary>
        public UCNumberKeyboard(int style = 0)
        {
            InitializeComponent();
            SetHotKeyName(style);
        }

        /// <summary>
        /// Styles 1, 2 and 3 relabel the buttons, and any other value keeps the XAML labels. Style
        /// 2 changes only F2 and F3 and keeps their font size.
        /// </summary>
        private void SetHotKeyName(int style)
        {
            switch (style)
            {
                case 1:
                    CTRL_F1.FontSize = 14;
                    CTRL_F1.Content = "9折";

                    CTRL_F2.FontSize = 14;
                    CTRL_F2.Content = "95折";

                    CTRL_F3.Content = "→";
                    break;
                case 2:
                    CTRL_F2.Content = "元";
                    CTRL_F3.Content = "角";
                    break;

                case 3:
                    CTRL_F1.FontSize = 14;
                    CTRL_F1.Content = "Tab";

                    CTRL_F2.FontSize = 14;
                    CTRL_F2.Content = "取消";

                    CTRL_F3.FontSize = 14;
                    CTRL_F3.Content = "确定";
                    break;
            }
        }

        private void Number_Click(object sender, RoutedEventArgs e)
        {
            // Focus is moved only when the target lacks it, because simulated keys go to the
            // focused element.
            if (elementSource != null && !elementSource.IsFocused)
            {
                elementSource.Focus();

                TextBox txt = elementSource as TextBox;

                // When the trimmed text is "0", the caret stays where focusing placed it.
                if (txt != null && !txt.Text.Trim().Equals("0"))
                {
                    txt.SelectionStart = txt.Text.Length;
                }
            }

            // The key sent is taken from the clicked button's Name, so each button's name decides
            // which key is pushed.
            string keyName = ((FrameworkElement)sender).Name;
            KeyboardSend.PushKey(keyName);
        }

        private void DoubleNumber_Click(object sender, RoutedEventArgs e)
        {
            // This always sends Key_0 through PushDoubleKey, whatever the sender, so every button
            // wired to this handler presses the same key.
            KeyboardSend.PushDoubleKey(KeyboardSend.EnumVirtualKey.Key_0);
        }

        private void DoubleNumber_F1_Click(object sender, RoutedEventArgs e)
        {
            // Labels set by SetHotKeyName change only what is shown, and this button always sends
            // Ctrl+F1.
            KeyboardSend.PushTeamKeys("VK_CTRL", "F1");
        }

        private void DoubleNumber_F2_Click(object sender, RoutedEventArgs e)
        {
            KeyboardSend.PushTeamKeys("VK_CTRL", "F2");
        }

        private void DoubleNumber_F3_Click(object sender, RoutedEventArgs e)
        {
            KeyboardSend.PushTeamKeys("VK_CTRL", "F3");
        }

        private void DoubleNumber_F4_Click(object sender, RoutedEventArgs e)
        {
            KeyboardSend.PushTeamKeys("VK_CTRL", "F4");
        }
    }
}
