/*
 * Shows an on-screen keyboard for a target element supplied by the caller, in a window that can be
 * dragged. The constructor puts a number pad or a full keyboard into the Keyboard host and sizes
 * the window. Loading the window changes its native window style, and any close clears
 * KeyboardUtils.isKeyboardOpen.
 */
using EnumConfiguration = EldeNia.UIL.Custom.KeyboardUtils.EnumConfiguration;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using EldeNia.UIL.UI.UC;
namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// Interaction logic for DialogFullKeyboard.xaml
    /// </summary>
    public partial class DialogFullKeyboard : Window
    {
        public DialogFullKeyboard(UIElement uiElement,EnumConfiguration enumConfiguration = EnumConfiguration.FullKeyboard)
        {
            InitializeComponent();
            // This call must follow InitializeComponent, because it fills the Keyboard host that
            // the XAML creates.
            SetKeyborad(uiElement, enumConfiguration);
            this.Closed += new EventHandler(NumberKeyboradDialog_Closed);

        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs on load because the native handle that the style change needs exists only
            // after the window is shown.
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(this);
            IntPtr windowLong = windowInteropHelper.Handle;
            int num = -20;
            EldeNia.UIL.Custom.KeyboardUtils.SetWindowLong(windowLong, num, (IntPtr)134217728);
        }
        private void NumberKeyboradDialog_Closed(object sender, EventArgs e)
        {
            // Clears the shared flag whenever the window closes, no matter how it was closed.
            if (EldeNia.UIL.Custom.KeyboardUtils.isKeyboardOpen)
                EldeNia.UIL.Custom.KeyboardUtils.isKeyboardOpen = false;
        }
        private void SetKeyborad(UIElement uiElement, EnumConfiguration enumConfiguration)
        {
            uiElement.Focus();
            UIElement uiElementKeyboard = null;
            // Only DigitKeyborder gets the 260-wide number pad; any other value gets the 660-wide
            // full keyboard.
            if (enumConfiguration == EnumConfiguration.DigitKeyborder)
            {
                uiElementKeyboard = new UCNumberKeyboard(uiElement, 0, true);
                this.Width = 260;
            }
            else
            {
                uiElementKeyboard = new UCFullKeyboard(uiElement);
                this.Width = 660;
            }
            this.Keyboard.Content = uiElementKeyboard;
            
        }

       
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so this check guards the call.
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                DragMove();
            }
        }

        private void btnCloseWindow_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void TextBlock_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
    }
}
