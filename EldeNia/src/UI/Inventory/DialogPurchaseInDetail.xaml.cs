/*
 * Shows the lines of one purchase-in inventory ticket and reports the user's choice through
 * DialogResult. The constructor keeps the header and its IsApprove flag. On load, the full ticket
 * is fetched from PosClient.PosService by the header's Id, and its lines are bound to the grid.
 * Escape or Close returns false, and Import returns true.
 */
using Quavenor.Contracts.ViewEntry;
using System.Collections.Generic;
using System.Windows;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// Interaction logic for DialogPurchaseInDetail.xaml
    /// </summary>
    public partial class DialogPurchaseInDetail : Window
    {
        private string message = string.Empty;
        private InventoryTicketHeader header;
        private List<InventoryTicketLine> lines;
        private bool isApprove = false;
        public DialogPurchaseInDetail(InventoryTicketHeader header)
        {
            InitializeComponent();
            this.header = header;
            this.isApprove = header.IsApprove;
            this.Loaded += DialogInventoryTicketDetail_Loaded;
        }
        private void DialogInventoryTicketDetail_Loaded(object sender, RoutedEventArgs e)
        {
            // The ticket is fetched again by Id because the header passed in is used here only for
            // its Id. The grid's lines come from this fetched copy.
            var tempHeader = PosClient.PosService.Inventory_GetPurchaseIn(out message, this.header.Id);
            this.lines = tempHeader.Lines;
            dgData.ItemsSource = this.lines;
            // Escape handling is attached only after loading has finished.
            PreviewKeyDown += DialogSearchRecord_PreviewKeyDown;
        }
        private void DialogSearchRecord_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case System.Windows.Input.Key.Escape:
                    DialogResult = false;
                    e.Handled = true;
                    break;
            }
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        private void btnImport_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
