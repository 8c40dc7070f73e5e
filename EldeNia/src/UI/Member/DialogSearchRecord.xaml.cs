/*
 * Shows a card's operation records, newest first, in a grid and can send the same list to a print
 * preview. The card id from the constructor is used to fetch and sort the records only once the
 * window has loaded. The sorted list is kept in a field, so printing uses the same order as the
 * grid. Escape and the close button both end the dialog with a false result, and dragging the grid
 * moves the window.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using static EldeNia.PosClient;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.FlowDocuments.Member;
using EldeNia.UIL.FlowDocuments;

namespace EldeNia.UIL.UI.Member
{
    /// <summary>
    /// DialogSearchRecord.xaml 的交互逻辑
    /// </summary>
    public partial class DialogSearchRecord : Window
    {
        private int cardId;

        /// <summary>
        /// Null until Loaded runs. The print button passes this list unchanged.
        /// </summary>
        private List<CardRecord> cardRecordList;
        public DialogSearchRecord(int cardId)
        {
            InitializeComponent();
            this.cardId = cardId;
            this.Loaded += new RoutedEventHandler(DialogSearchRecord_Loaded);
        }

        private void DialogSearchRecord_Loaded(object sender, RoutedEventArgs e)
        {
            cardRecordList = PosService.Member_GetCardRecordList(cardId).OrderByDescending(c => c.OperateTime).ToList();
            dgCardRecord.ItemsSource = cardRecordList;

            // The key handler is attached only after the records load, so Escape does nothing
            // before then.
            this.PreviewKeyDown += new KeyEventHandler(DialogSearchRecord_PreviewKeyDown);
        }

        void DialogSearchRecord_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    // Setting DialogResult closes a window that was opened with ShowDialog.
                    this.DialogResult = false;
                    break;
            }
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                this.DragMove();
            }
        }

        #region 打印

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            //窗口显示
            PrintPreviewWindow prw = new PrintPreviewWindow("UIL/FlowDocuments/Member/DocumentCardRecord.xaml", cardRecordList, new DocumentCardRecordRenderer());
            // The preview's owner is the application's main window, not this dialog.
            prw.Owner = Application.Current.MainWindow;
            prw.ShowDialog();
        }

        #endregion

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        public void PrintService()
        {
            return;
        }
    }
}
