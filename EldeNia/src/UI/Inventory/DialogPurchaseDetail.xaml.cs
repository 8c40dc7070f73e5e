/*
 * Shows the lines of one purchase order in a modal window and lets the caller choose to import
 * them. The constructor records the header and its approval flag. On load, the lines are fetched
 * by header id and bound to the grid, and the import button appears only for an approved header.
 * Escape and close set DialogResult to false, and import sets it to true.
 */
using Quavenor.Contracts.ViewEntry;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace EldeNia.UIL.UI.Inventory
{
    public partial class DialogPurchaseDetail : Window
    {
        string message = string.Empty;
        PurchaseOrderHeader header;
        List<PurchaseOrderLine> lines;
        bool isApprove;

        public DialogPurchaseDetail(PurchaseOrderHeader header)
        {
            InitializeComponent();
            this.header = header;
            // Read once here, so later changes to the header don't change the button.
            this.isApprove = header.IsApprove;
            this.Loaded += new RoutedEventHandler(DialogRequestionDetail_Loaded);
        }

        void DialogRequestionDetail_Loaded(object sender, RoutedEventArgs e)
        {
            if (isApprove)
            {
                btnImport.Visibility = Visibility.Visible;
            }
            else
            {
                btnImport.Visibility = Visibility.Collapsed;
            }
            lines = PosClient.PosService.Inventory_GetPurchaseOrderLineByHeaderId(out message, header.Id);
            dgData.ItemsSource = lines;

            // Attached after loading, so Escape closes the window only once the lines have been
            // requested.
            PreviewKeyDown += new KeyEventHandler(DialogSearchRecord_PreviewKeyDown);
        }

        void DialogSearchRecord_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    this.DialogResult = false;
                    e.Handled = true;
                    break;
            }
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void btnImport_Click(object sender, RoutedEventArgs e)
        {
            // A true result tells the caller that the user chose to import.
            this.DialogResult = true;
        }
    }
}
