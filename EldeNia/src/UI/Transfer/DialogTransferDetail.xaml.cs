/*
 * Dialog that hosts a PageTransferPanel in TransferFrame and shows either an existing transfer
 * record or a transfer reminder, depending on which constructor was used. The choice is kept in
 * panelType and navigated to in the Loaded handler. In the reminder case a successful transfer
 * records its date, sets hasTransfed and closes with DialogResult true, while Escape closes with
 * false.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.Transfer
{
    /// <summary>
    /// DialogTransferDetail.xaml 的交互逻辑
    /// </summary>
    public partial class DialogTransferDetail : Window
    {
        ViewTransfer currentViewTransfer;
        ViewTransferRemind currentTransferRemind;

        /// <summary>
        /// 0、默认，未进行初始化
        /// 1、当前Panel为交班详情视图
        /// 2、当前Panel为交班向导视图
        /// </summary>
        private int panelType;
        /// <summary>
        /// 是否已经交班
        /// </summary>
        public bool hasTransfed;
        /// <summary>
        /// 上次交班时间
        /// </summary>
        public DateTime lastTransferDate;

        public DialogTransferDetail()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(DialogTransferDetail_Loaded);
            this.PreviewKeyDown += new KeyEventHandler(Window_KeyDown);
        }

        void DialogTransferDetail_Loaded(object sender, RoutedEventArgs e)
        {
            LoadPanel();
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so that InitializeComponent runs and the Loaded
        /// and key handlers are attached before panelType is set to 1.
        /// </summary>
        public DialogTransferDetail(ViewTransfer vf):this()
        {
            this.currentViewTransfer = vf;
            this.panelType = 1;
        }

        public DialogTransferDetail(ViewTransferRemind vtf) 
            : this()
        {
            this.currentTransferRemind = vtf;
            this.panelType = 2;
        }

        private void LoadPanel()
        {
            switch (panelType)
            {
                // panelType stays 0 when only the parameterless constructor is used, so the frame
                // is left empty.
                case 0:
                    return;
                case 1:
                    TransferFrame.Navigate(new PageTransferPanel(this.currentViewTransfer, this));
                    break;
                case 2:
                    var transferRemind = new PageTransferPanel(this.currentTransferRemind, this);
                    // Only the reminder panel subscribes to the transfer callback, so the detail
                    // view never sets hasTransfed or DialogResult from this window.
                    transferRemind.onDelegateTransfed += new PageTransferPanel.DelegateTransfed(transferRemind_onDelegateTransfed);
                    TransferFrame.Navigate(transferRemind);
                    break;
            }
        }

        /// <summary>
        /// 交班成功后，执行的委托
        /// </summary>
        /// <param name="lastTransferDate"></param>
        void transferRemind_onDelegateTransfed(DateTime lastTransferDate)
        {
            this.lastTransferDate = lastTransferDate;

            this.hasTransfed = true;
            DialogResult = true;
        }

        /// <summary>
        /// Esc 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                this.DialogResult = false;
            }
            //忽略Enter键
            if (e.Key == Key.Enter)
            {
                // Enter is marked handled in the preview phase, so it does not reach controls
                // inside the frame.
                e.Handled = true;
            }
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                this.DragMove();
            }
        }
    }
}
