/*
 * Dialog that shows the lines of one inventory ticket and lets the caller choose between closing
 * and importing. The constructor stores the header and its approval flag and defers work to the
 * Loaded event. On load, the dialog shows the import button only for approved tickets. It then
 * fetches the ticket again by Id from the POS service, binds its lines to the grid and starts
 * listening for Escape.
 */
using System.Collections.Generic;
using Quavenor.Contracts.ViewEntry;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// DialogPurchaseReturnDetail.xaml 的交互逻辑
    /// </summary>
    public partial class DialogPurchaseReturnDetail : Window
    {
        string message = string.Empty;
        InventoryTicketHeader header = null;
        List<InventoryTicketLine> lines = null;
        /// <summary>
        /// Copied once in the constructor, so later changes to header.IsApprove do not affect the
        /// button.
        /// </summary>
        bool isApprove = false;
        #region 初始化
        public DialogPurchaseReturnDetail(InventoryTicketHeader header)
        {
            InitializeComponent();
            this.header = header;
            isApprove = header.IsApprove;
            this.Loaded += new RoutedEventHandler(DialogInventoryTicketDetail_Loaded);
        }

        void DialogInventoryTicketDetail_Loaded(object sender, RoutedEventArgs e)
        {
            if (isApprove)
            {
                btnImport.Visibility = Visibility.Visible;
            }
            else
            {
                btnImport.Visibility = Visibility.Collapsed;
            }
            // The grid uses the lines from this fresh fetch by Id, not from the header passed in.
            InventoryTicketHeader innerHeader = PosClient.PosService.Inventory_GetPurchaseIn(out message, header.Id);
            lines = innerHeader.Lines;
            dgData.ItemsSource = lines;

            PreviewKeyDown += DialogSearchRecord_PreviewKeyDown;
        }
        #endregion
        #region 交互逻辑
        void DialogSearchRecord_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    // Setting DialogResult closes a window shown with ShowDialog. The result is
                    // false, matching the close button.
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
            // True is the only result that tells the caller to import. Close and Escape both give
            // false.
            DialogResult = true;
        }
        #endregion
    }
}
