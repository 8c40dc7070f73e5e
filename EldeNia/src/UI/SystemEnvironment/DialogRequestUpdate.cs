/*
 * A yes/no dialog: Confirm or Return sets DialogResult true, and Cancel or Escape sets it false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    public partial class DialogRequestUpdate : EldeNia.UIL.UI.Dialog.BaseDialog
    {
        public DialogRequestUpdate()
        {
            InitializeComponent();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Setting DialogResult closes the dialog when it was opened modally.
                DialogResult = false;
            }

            // This is a separate check, but a key press matches at most one of the two keys.
            if (e.Key == Key.Return)
            {
                DialogResult = true;
            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
