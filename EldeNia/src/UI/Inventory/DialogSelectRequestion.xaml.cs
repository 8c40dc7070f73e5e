/*
 * A dialog for picking one purchase requisition by date and confirming it. On load, and whenever
 * the date changes, Search asks the service for requisition headers, fills the header list,
 * selects the first header and calls SearchDetail. SearchDetail loads that header's lines into the
 * detail grid and stamps each line with the current time and the logged-in employee. The chosen
 * header and lines are kept in the public fields currentHeader and currentLines. Confirm reloads
 * the lines, requires a header and closes with true. When a search finds nothing, the list and
 * confirm button are disabled and a red hint is shown.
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
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// DialogSelectRequestion.xaml 的交互逻辑
    /// </summary>
    public partial class DialogSelectRequestion : BaseDialog
    {
        /// <summary>
        /// Receives the out message of both service calls; nothing here reads it.
        /// </summary>
        string message = string.Empty;
        /// <summary>
        /// Search clears this first, so after an empty result it stays null and CheckData refuses
        /// to confirm.
        /// </summary>
        public PurchaseRequisitionHeader currentHeader;
        /// <summary>
        /// Search does not clear this, so after an empty search it can still hold lines from an
        /// earlier header.
        /// </summary>
        public List<PurchaseRequisitionLine> currentLines;

        public DialogSelectRequestion()
        {
            InitializeComponent();
            this.KeyDown += new KeyEventHandler(DialogSelectRequestion_KeyDown);
            this.dpDate.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(dpDate_SelectedDateChanged);
            this.Loaded += new RoutedEventHandler(DialogSelectRequestion_Loaded);
        }

        private void Init()
        {
            ChangeControlStatus(false);
        }

        private void ChangeControlStatus(bool enable)
        {
            this.List.IsEnabled = enable;
            this.btnEnter.IsEnabled = enable;
        }

        private void dpDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            Search();
        }

        private void DialogSelectRequestion_Loaded(object sender, RoutedEventArgs e)
        {
            // Keeps the list and confirm button disabled until a search finds headers.
            Init();
            // Changing the date raises SelectedDateChanged, which runs Search; the next line then
            // runs Search again.
            this.dpDate.SelectedDate = DateTime.Now;
            Search();
        }
        private void ListItem_Selected(object sender, MouseEventArgs e)
        {
            SearchDetail();
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            // Reload so the confirmed lines match the requisition selected now, however it was selected.
            SearchDetail();
            if (!CheckData()) return;
            this.DialogResult = true;
        }

        private void DialogSelectRequestion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // When the confirm button is hidden, Return cancels the dialog instead.
                if (this.btnEnter.IsVisible)
                {
                    btnEnter_Click(new object(), new RoutedEventArgs());
                }
                else
                {
                    this.DialogResult = false;
                }
            }
        }

        private void Search()
        {
            currentHeader = null;
            this.ListDetail.ItemsSource = null;
            // If no date is selected, today's date is used.
            var list = PosClient.PosService.Inventory_GetValidPurchaseRequisitionList(
                out message, this.dpDate.SelectedDate ?? DateTime.Now, 20);
            if (list != null && list.Count > 0)
            {
                this.ChangeControlStatus(true);
                // Clearing ItemsSource first makes the list rebind to the new result.
                this.List.ItemsSource = null;
                this.List.ItemsSource = list;
                // Selecting the first header gives SearchDetail a header to load; releasing the
                // mouse on another item loads that header instead.
                this.List.SelectedIndex = 0;
                SearchDetail();
            }
            else
            {
                this.ChangeControlStatus(false);
                this.List.ItemsSource = null;
                this.ListDetail.ItemsSource = null;
                ShowInfoMessage("所选日期内没有要货单信息。", true);
            }
        }
        /// <summary>
        /// Runs on mouse-up of a list item. A null line list clears the grid and currentLines.
        /// </summary>
        private void SearchDetail()
        {
            currentHeader = this.List.SelectedItem as PurchaseRequisitionHeader;
            // With no selection, the grid and currentLines are left as they were.
            if (currentHeader == null) return;
            var list = PosClient.PosService.Inventory_GetPurchaseRequisitionLineByHeaderId(out message, currentHeader.Id);
            if (list == null)
            {
                currentLines = null;
                this.ListDetail.ItemsSource = null;
                return;
            }
            // Every line gets the current time and the logged-in employee's Id before it is shown,
            // so whatever reads currentLines sees these values.
            list.ForEach(l => { 
                l.ModifyTime=DateTime.Now;
                l.ModifyUser = PosClient.LoginedEmployee.Id; 
            });
            this.ListDetail.ItemsSource = null;
            this.ListDetail.ItemsSource = list;
            currentLines = list;
        }
        /// <summary>
        /// Checks only that a header is chosen; currentLines may still be null or empty.
        /// </summary>
        public bool CheckData()
        {
            if (currentHeader == null)
            {
                ShowInfoMessage("请选择要导入的单据！", true);
                return false;
            }
            return true;
        }

        private ControlHint.DelegateMessageTrigger messageTrigger;
        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            Storyboard story4Hint = this.FindResource("Story4Hint") as Storyboard;
            if (story4Hint != null)
            {
                story4Hint.Begin(this);
            }
        }
        private void ShowInfoMessage(string message, bool isWarring = false)
        {
            Color c = Color.FromArgb(255, 133, 192, 59);//0x85c03b, 鲜绿
            if (isWarring)
            {
                c = Color.FromArgb(255, 226, 78, 48);//0xe24e30(226,78,48), 
            }
            this.HintCenter.Background = new SolidColorBrush(c);
            // Builds a new delegate on each call, replacing the field; it sets the hint title and
            // plays the Story4Hint storyboard if that resource is found.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }
    }
}
