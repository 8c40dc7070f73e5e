/*
 * Asks before quitting: the transfer button is enabled on load only if the logged-in employee's
 * CanTranfer is true, and either button sets DialogResult and closes the dialog.
 */
using System.Windows;
using System.Windows.Controls;
using EldeNia.UIL.UI.Dialog;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    /// <summary>
    /// Interaction logic for DialogPrepareQuit.xaml
    /// </summary>
    public partial class DialogPrepareQuit : BaseDialog
    {
        /// <summary>
        /// Set only by the transfer button; callers need it to tell a transfer apart, because that
        /// path also returns false.
        /// </summary>
        public bool transferQuit;
        
        public DialogPrepareQuit()
        {
            InitializeComponent();

            Loaded += DialogPrepareQuit_Loaded;
        }

        void DialogPrepareQuit_Loaded(object sender, RoutedEventArgs e)
        {
            if (PosClient.LoginedEmployee.CanTranfer)
            {
                btnTransfer.IsEnabled = true;
            }
        }

        private void btnTransfer_Click(object sender, RoutedEventArgs e)
        {
            transferQuit = true;

            DialogResult = false;
            Close();
        }

        private void btnQuit_Click(object sender, RoutedEventArgs e)
        {
            // True marks the plain quit choice.
            DialogResult = true;
            Close();
        }
    }
}
