/*
 * Shows a modal message dialog with a title and text. The static helper builds one owned by the
 * application's main window and blocks until it closes through the confirm button, Escape or
 * Return.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Quavenor.Common;

namespace EldeNia.UIL.UI.Dialog
{
    public partial class DialogMessage : BaseDialog
    {
        public DialogMessage(string title, string msg)
        {
            InitializeComponent();
            this.Title = title;
            this.textMsg.Text = msg;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.Escape) || (e.Key == Key.Return))
                this.Close();
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        public static void DialogMessageHelper(string title, string msg)
        {
            DialogMessage wnd = new DialogMessage(title, msg) { Owner = Application.Current.MainWindow };
            // ShowDialog blocks the caller until the window closes.
            wnd.ShowDialog();
        }
    }
}
