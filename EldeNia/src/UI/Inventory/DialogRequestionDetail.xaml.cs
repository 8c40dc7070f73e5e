/*
 * Shows the lines of one purchase requisition in a modal window and reports the user's choice
 * through DialogResult. The constructor keeps the header and its approval flag. On Loaded, the
 * import button is shown only for approved headers, the lines are fetched by header id and bound
 * to the grid, and Escape handling is attached. Close and Escape set false; import sets true.
 */
using Quavenor.Contracts.ViewEntry;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    ///     Interaction logic for DialogRequestionDetail.xaml
    /// </summary>
    public partial class DialogRequestionDetail : Window
    {
        #region Memeber
        /// <summary>
        /// Receives the service's out message, which is never read here.
        /// </summary>
        private string message = string.Empty;
        private PurchaseRequisitionHeader header;
        private List<PurchaseRequisitionLine> lines;
        private bool isApprove;

        #endregion

        #region Constructor

        public DialogRequestionDetail(PurchaseRequisitionHeader header)
        {
            this.InitializeComponent();

            this.header = header;
            // Read once, so the button follows the flag's value at construction.
            this.isApprove = this.header.IsApprove;

            this.Loaded += this.DialogRequestionDetail_Loaded;
        }

        #endregion

        #region Events
        private void DialogRequestionDetail_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.isApprove)
                this.btnImport.Visibility = Visibility.Visible;
            else
                this.btnImport.Visibility = Visibility.Collapsed;

            // The service call runs on Loaded, not in the constructor, so it happens only when the
            // window is shown.
            this.lines = PosClient.PosService.Inventory_GetPurchaseRequisitionLineByHeaderId(out this.message, this.header.Id);
            this.dgData.ItemsSource = this.lines;
            this.PreviewKeyDown += this.DialogSearchRecord_PreviewKeyDown;
        }

        private void DialogSearchRecord_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    this.DialogResult = false;
                    e.Handled = true;
                    break;
                default:
                    // Other keys stay unhandled and reach the focused control.
                    return;
            }
        }

        #endregion

        #region Button

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void btnImport_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        #endregion
    }
}
