/*
 * When the page loads, its grid is filled with the logged-in cashier's handover list from the
 * service; a row's button opens that handover in a modal detail dialog.
 */
using System.Windows;
using System.Windows.Controls;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.Transfer
{
    /// <summary>
    /// 交班记录: the latest handovers of the logged-in cashier; 查看 reopens one read-only.
    /// </summary>
    public partial class PageTransferRecord : Page
    {
        public PageTransferRecord()
        {
            InitializeComponent();
            Loaded += PageTransferRecord_Loaded;
        }

        private void PageTransferRecord_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a logged-in employee the cashier id is 0, and without a branch the end-time
            // billing flag is false.
            int cashierId = PosClient.LoginedEmployee == null ? 0 : PosClient.LoginedEmployee.Id;
            bool canCalcBillingViaEndTime = PosClient.CurrentBranch != null && PosClient.CurrentBranch.CanCalcBillingViaEndTime;
            dgTransfer.ItemsSource = PosClient.PosService.GetTransferList(cashierId, true, canCalcBillingViaEndTime);
        }

        private void ButtonView_Click(object sender, RoutedEventArgs e)
        {
            // The button's DataContext is the grid row's item; anything that is not a ViewTransfer
            // is ignored.
            var viewTransfer = ((FrameworkElement)sender).DataContext as ViewTransfer;
            if (viewTransfer == null)
            {
                return;
            }
            new DialogTransferDetail(viewTransfer) { Owner = Application.Current.MainWindow }.ShowDialog();
        }
    }
}
