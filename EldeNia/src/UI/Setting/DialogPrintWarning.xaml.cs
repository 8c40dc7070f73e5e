/*
 * Warning dialog that closes itself after a countdown shown on its close button. A one-second
 * DispatcherTimer starts on Loaded; each tick writes the remaining seconds into whichever close
 * button the style selected, and the window closes once the count drops below zero. Style 1 shows
 * a top panel and places the window near the main window's top-left corner. The check-printer
 * button stops the countdown, closes the dialog and then asks PrinterWarningHelper to print the
 * record, ignoring any exception.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EldeNia.UIL.Custom;
using System.Windows.Threading;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// DialogPrintWarning.xaml 的交互逻辑
    /// </summary>
    public partial class DialogPrintWarning : Window
    {
        /// <summary>
        /// Stays null until Loaded, which is why EnabledDlayed checks for null.
        /// </summary>
        DispatcherTimer delayedTimer;
        private int delayedSeconds=15;
        public DialogPrintWarning()
        {
            InitializeComponent();
            // Sets a default close button so that the parameterless constructor also has a target
            // for the countdown text.
            this.closeButton = btnClose;
            this.Loaded += new RoutedEventHandler(DialogPrintWarning_Loaded);
            // Stopping the timer on Closed keeps ticks from running and calling Close on a window
            // that is already closed.
            this.Closed += (s, args) => { if (delayedTimer != null) delayedTimer.Stop(); };
        }
        void DialogPrintWarning_Loaded(object sender, RoutedEventArgs e)
        {
            InitDelayed();
        }
        void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }
        /// <param name="style">1:顶部弹出式，其他：不确定弹出框</param>
        public DialogPrintWarning(int style,int seconds=15)
            :this()
        {
            // Must run before any tick, since tm_Tick writes to the closeButton it picks.
            LoadStryle(style);
            // Only negative values are raised to 1; zero is kept. With 0 the first tick shows
            // "(0)" and closes the window, and with -5 (so 1) it closes on the second tick.
            if (seconds < 0)
            {
                seconds = 1;
            }
            this.delayedSeconds = seconds;
        }
        private Button closeButton;
        private void LoadStryle(int style)
        {
            switch (style)
            {
                case 1:

                    this.closeButton = btnCloseTopPanel;
                    this.Height = 140;
                    spTopPanel.Visibility = System.Windows.Visibility.Visible;
                    this.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
                    // Needs Application.Current.MainWindow to be set; if it is null this line
                    // throws.
                    Left = Application.Current.MainWindow.Left + 10;
                    Top = Application.Current.MainWindow.Top + 10;
                    break;
                default:
                    this.closeButton = btnClose;
                    break;
            }
        }
        private void InitDelayed()
        {
            delayedTimer = new DispatcherTimer();
            delayedTimer.Tick += new EventHandler(tm_Tick);
            delayedTimer.Interval = TimeSpan.FromSeconds(1);
            delayedTimer.Start();
        }

        private void EnabledDlayed(bool isEnabled = false)
        {
            if (null == delayedTimer)
            {
                return;
            }
            if (isEnabled)
            {
                delayedTimer.Start();
            }
            else
            {
                delayedTimer.Stop();
                // Replaces the countdown text with the plain label once the timer stops.
                closeButton.Content = "关闭";
            }
            
        }
        private void tm_Tick(object sender, EventArgs e)
        {

            // The post-decrement shows the current value before lowering it. With the default 15
            // the button reads 15 down to 0 and the window closes on the 16th tick.
            closeButton.Content = string.Format("关闭({0})",delayedSeconds--);
            if (delayedSeconds < 0)
            {
                Close();
            }
        }
        private void ViewPrintRecord()
        {
            try
            {
                // The timer is stopped before Close, and printing starts only after the window has
                // closed; the empty catch discards any failure.
                EnabledDlayed(false);
                Close();
                PrinterWarningHelper.PrintRecord();
            }
            catch
            {
            }
        }
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so the state is checked first.
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                DragMove();
            }    
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void BtnCheckPrinter_OnClick(object sender, RoutedEventArgs e)
        {
            ViewPrintRecord();
        }
    }
}
