/*
 * Lets the user pick a source ticket for a date and preview its lines as inventory ticket lines.
 * Loading disables the list and confirm button, sets the date to today and calls Search. Search
 * fetches ticket headers for the date, selects the first one and calls SearchDetail. SearchDetail
 * turns the selected header's requisition lines into InventoryTicketLine objects in currentLines.
 * Confirming reloads the detail, requires a selected header and closes with a true result, so the
 * caller can read currentHeader and currentLines.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.UC;
using EldeNia.UIL.UI.Dialog;
using EldeNia.WCFPosService;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// DialogSelectRequestionIn.xaml 的交互逻辑
    /// </summary>
    public partial class DialogSelectRequestionIn : BaseDialog
    {
        /// <summary>
        /// Set by SearchDetail from the list's selected item and reset to null by each Search.
        /// </summary>
        public InventoryTicketHeader currentHeader;
        /// <summary>
        /// Rebuilt by SearchDetail, or set to null when the line query returns null.
        /// </summary>
        public List<InventoryTicketLine> currentLines;
        private bool canPur;
        String message = string.Empty;
        public DialogSelectRequestionIn()
        {
            InitializeComponent();
            this.KeyDown += new KeyEventHandler(DialogSelectRequestionIn_KeyDown);
            // This handler is attached before Loaded runs, so setting the date in the Loaded
            // handler also runs Search through it.
            this.dpDate.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(dpDate_SelectedDateChanged);
            this.Loaded += new RoutedEventHandler(DialogSelectRequestionIn_Loaded);
        }
        /// <summary>
        /// 界面初始化
        /// </summary>
        private void Init()
        {
            // The list and confirm button stay disabled until Search finds at least one ticket.
            ChangeControlStatus(false);
        }
        /// <summary>
        /// 控制页面上的控件状态
        /// </summary>
        private void ChangeControlStatus(Boolean enable)
        {
            List.IsEnabled = enable;
            btnEnter.IsEnabled = enable;
        }
        /// <summary>
        /// 时间选择状态改变。查询单据
        /// </summary>
        private void dpDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            Search();
        }
        /// <summary>
        /// 加载时查询
        /// </summary>
        private void DialogSelectRequestionIn_Loaded(object sender, RoutedEventArgs e)
        {
            Init();
            dpDate.SelectedDate = DateTime.Now;
            Search();
        }
        /// <summary>
        /// 查询子单据。
        /// </summary>
        private void ListItem_Selected(object sender, MouseEventArgs e)
        {
            SearchDetail();
        }
        /// <summary>
        /// 关闭界面
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        /// <summary>
        /// 确认提交数据。
        /// </summary>
        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            // Reload so the confirmed lines match the ticket selected now, however it was selected.
            SearchDetail();
            // Only the header is checked, so a true result can still come with null or empty
            // currentLines.
            if (!CheckData())
            {
                return;
            }
            DialogResult = true;
        }
        /// <summary>
        /// 绑定回车事件
        /// </summary>
        private void DialogSelectRequestionIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // When the confirm button is hidden, Enter cancels the dialog instead of
                // confirming.
                if (btnEnter.IsVisible)
                {
                    this.btnEnter_Click(new object(), new RoutedEventArgs());
                }
                else
                {
                    DialogResult = false;
                }
            }
        }
        /// <summary>
        /// 查询单据
        /// </summary>
        private void Search()
        {
            // Cleared before the query so an empty or null result leaves no header from an earlier
            // date.
            currentHeader = null;
            this.ListDetail.ItemsSource = null;
            // A null date falls back to the current time; 20 and canPur are passed through
            // unchanged.
            List<InventoryTicketHeader> datas = PosClient.PosService.Inventory_GetSourceTicketForDistributionIn(out message, this.dpDate.SelectedDate ?? DateTime.Now, 20, canPur);
            if (datas != null && datas.Count > 0)
            {
                ChangeControlStatus(true);
                // Setting null first forces the list to rebind even if the same list object comes
                // back.
                List.ItemsSource = null;
                List.ItemsSource = datas;
                // Selecting the first ticket and then calling SearchDetail fills the detail grid
                // for it.
                List.SelectedIndex = 0;
                this.SearchDetail();
            }
            else
            {
                // A null or empty result disables the controls and shows a red warning.
                ChangeControlStatus(false);
                List.ItemsSource = null;
                ListDetail.ItemsSource = null;
                ShowInfoMessage("所选日期内没有单据信息。", true);
            }
        }
        /// <summary>
        /// 查询子单据
        /// </summary>
        private void SearchDetail()
        {
            // With nothing selected this returns early and leaves currentLines as it was.
            currentHeader = List.SelectedItem as InventoryTicketHeader;
            if (currentHeader == null)
            {
                return;
            }

            List<PurchaseRequisitionLine> datas = PosClient.PosService.Inventory_GetPurchaseRequisitionLineByHeaderId(out message, currentHeader.Id);
            // A null result clears the grid and currentLines. An empty list shows an empty grid.
            if (datas == null)
            {
                currentLines = null;
                ListDetail.ItemsSource = null;
                return;
            }

            currentLines = new List<InventoryTicketLine>();
            InventoryTicketLine line = null;
            foreach (PurchaseRequisitionLine prLine in datas)
            {
                // Id, material fields, unit and quantity are copied; for example a line with
                // quantity 5 becomes a ticket line with quantity 5, price 0 and amount 0, stamped
                // with the logged-in employee and the current time.
                line = new InventoryTicketLine()
                {
                    Id = prLine.Id,
                    MaterialId = prLine.MaterialId,
                    MaterialNo = prLine.MaterialNo,
                    MaterialName = prLine.MaterialName,
                    Unit = prLine.Unit,
                    Quantity = prLine.Quantity,
                    Price = 0,
                    Amount = 0,
                    ModifyUser = PosClient.LoginedEmployee.Id,
                    ModifyTime = DateTime.Now
                };
                currentLines.Add(line);
            }
            ListDetail.ItemsSource = null;
            ListDetail.ItemsSource = currentLines;
        }
        /// <summary>
        /// 数据验证
        /// </summary>
        public Boolean CheckData()
        {
            if (currentHeader == null)
            {
                ShowInfoMessage("请选择要导入的单据！", true);
                return false;
            }
            return true;
        }
        private ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// 信息提示触发器
        /// </summary>
        /// <param name="message">提示文字</param>
        private void OnMessageTrigger(String message)
        {
            this.HintCenter.Title = message;
            // Without a Story4Hint storyboard, FindResource throws instead of returning null.
            Storyboard story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }
        /// <summary>
        /// 自定义提示信息。
        /// </summary>
        /// <param name="message">提示文字</param>
        /// <param name="isWarring">是否是警告</param>
        private void ShowInfoMessage(String message, Boolean isWarring = false)
        {
            // Opaque green for normal hints; warnings switch to opaque red.
            Color c = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                c = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(c);
            // The delegate is rebuilt on each call and invoked at once, which runs
            // OnMessageTrigger with the text.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }
    }
    
}
