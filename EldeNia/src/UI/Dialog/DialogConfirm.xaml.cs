/*
 * A WPF confirmation dialog that shows a message and closes with true on the confirm button or
 * Return, and with false on the close button. One constructor can swap the normal button area for
 * the update area. The other can show a checkbox whose state is kept in the static Allow flag,
 * which every instance shares. The static helpers create the dialog owned by the application's
 * main window, show it modally and turn a null result into false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// DialogConfirm.xaml 的交互逻辑
    /// </summary>
    public partial class DialogConfirm : BaseDialog
    {
        /// <summary>
        /// Static so the checkbox choice can be read after the dialog has closed; only the checkbox
        /// constructor and the checkbox click change it.
        /// </summary>
        public static bool Allow = true;
        public DialogConfirm()
        {
            InitializeComponent();
            this.KeyDown += new KeyEventHandler(DialogConfirm_KeyDown);
        }

        void DialogConfirm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Setting DialogResult to true closes the modal dialog, just as clicking confirm
                // does.
                btnConfirm_Click(sender, new RoutedEventArgs());
            }
        }

        public DialogConfirm(string message, bool isUpdate = false, string title = "")
            : this()
        {
            this.tbShowMessage.Text = message;
            // An empty title keeps the title set in XAML.
            if (title.Length > 0)
            {
                this.Title = title;
            }
            if (isUpdate)
            {
                this.NormalArea.Visibility = System.Windows.Visibility.Collapsed;
                this.UpdateArea.Visibility = System.Windows.Visibility.Visible;
            }
        }

        public DialogConfirm(string message, string title, bool hasAllow, bool defaultSet, string allowString)
            : this()
        {
            this.tbShowMessage.Text = message;
            if (!string.IsNullOrWhiteSpace(title))
            {
                Title = title;
            }
            if (hasAllow)
            {
                CheckBoxAllow.Visibility = Visibility.Visible;
                // Allow is reset to defaultSet each time the box is shown, so a choice from an
                // earlier dialog does not carry over.
                this.CheckBoxAllow.IsChecked = Allow = defaultSet;
                CheckBoxAllow.Content = allowString;
            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void CheckBoxAllow_OnClick(object sender, RoutedEventArgs e)
        {
            // An indeterminate (null) check state counts as false.
            Allow = CheckBoxAllow.IsChecked ?? false;
        }

        /// <summary>
        /// 弹出属性状态可忽视
        /// </summary>
        public static bool DialogConfirmHelper(string message)
        {
            Window parentWindow = Application.Current.MainWindow;
            var dialog = new DialogConfirm(message);
            dialog.Owner = parentWindow;
            // Blocks until the dialog closes; a null result, meaning DialogResult was never set,
            // becomes false.
            return dialog.ShowDialog() ?? false;
        }

        /// <summary>
        /// A call with only a message binds to the one-parameter overload above, so this overload
        /// is reached only when at least one more argument is passed.
        /// </summary>
        public static bool DialogConfirmHelper(string message, string title = "", bool hasAllow = false, bool defaultSet = true,
            string allowString = "")
        {
            Window parentWindow = Application.Current.MainWindow;
            var dialog = new DialogConfirm(message, title, hasAllow, defaultSet,allowString);
            dialog.Owner = parentWindow;
            return dialog.ShowDialog() ?? false;
        }
    }
}
