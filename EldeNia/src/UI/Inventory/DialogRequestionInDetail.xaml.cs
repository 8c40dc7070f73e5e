/*
 * Dialog that shows the lines of an inventory ticket looked up by the id of the header passed in.
 * The constructor only stores the header and the two flags; the service lookup happens on Loaded,
 * after which the lines are bound to the grid. The flags decide which service call fills the
 * header and which title is shown. Escape or the close button ends the dialog with DialogResult
 * false.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Contracts;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// DialogRequestionInDetail.xaml 的交互逻辑
    /// </summary>
    public partial class DialogRequestionInDetail : Window
    {
        InventoryTicketHeader header;
        List<InventoryTicketLine> lines;
        private string message = string.Empty;
        private bool isReturn;
        private bool? isSpill;

        /// <summary>
        /// isSpill null means a distribution ticket; true or false means an adjustment ticket, with
        /// true and false giving the two different titles.
        /// </summary>
        public DialogRequestionInDetail(InventoryTicketHeader header,bool isReturn = false,bool? isSpill = null)
        {
            InitializeComponent();
            this.header = header;
            this.isReturn = isReturn;
            this.isSpill = isSpill;
            this.Loaded += new RoutedEventHandler(DialogRequestionInDetail_Loaded);
        }

        void DialogRequestionInDetail_Loaded(object sender, RoutedEventArgs e)
        {
            
            // The id is kept before header is overwritten, because the adjustment lookup below
            // still needs it even if the first lookup returned null.
            var id = header.Id;
            if (isReturn)
            {
                this.tbTitle.Text = "要货退货单详情";
                header = PosClient.PosService.Inventory_GetDistributionReturn(out message, header.Id);
            }
            else
            {
                header = PosClient.PosService.Inventory_GetDistributionIn(out message, header.Id);
            }
            // This lookup replaces whatever the branch above loaded. Example: isReturn false and
            // isSpill true first fetches the distribution-in ticket, then replaces it with the
            // adjustment ticket and sets the overflow title.
            if (isSpill != null)
            {
                header = PosClient.PosService.Inventory_GetAdjustment(out message, id);
                if(isSpill.Value){
                    this.tbTitle.Text = "报溢单详情";
                }else{
                    this.tbTitle.Text = "报损单详情";
                }
            }
            // A null result leaves the grid empty and skips attaching the Escape handler; the
            // service's message is not shown.
            if (header == null)
                return;
            lines = header.Lines;
            this.dgData.ItemsSource = lines;
            this.PreviewKeyDown += new KeyEventHandler(DialogSearchRecord_PreviewKeyDown);
        }

        private void DialogSearchRecord_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    // Setting DialogResult closes the window, but WPF throws if the dialog was not
                    // opened with ShowDialog.
                    this.DialogResult = false;
                    e.Handled = true;
                    break;
                default:
                    break;
            }

        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;

        }
    }
}
