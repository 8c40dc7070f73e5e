/*
 * Two WPF dialogs let the user pick a source document by date and confirm it for import. On load
 * each dialog disables its list and confirm button, sets the date picker to today and runs Search.
 * Search asks the service for headers on that date, selects the first one and calls SearchDetail.
 * SearchDetail loads that header's lines into currentHeader and currentLines, the public fields a
 * caller reads once DialogResult is true. Status text appears in a hint bar tinted green or red
 * and animated by the Story4Hint storyboard.
 */
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.UC;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// DialogSelectPurchaseIn.xaml 的交互逻辑
    /// </summary>
    public partial class DialogSelectPurchaseIn : UIL.UI.Dialog.BaseDialog
    {
        /// <summary>
        /// Set by SearchDetail and cleared by Search; CheckData refuses to confirm while it is
        /// null.
        /// </summary>
        public InventoryTicketHeader currentHeader;
        /// <summary>
        /// Rebuilt on each SearchDetail from the selected header's lines, set to null when the
        /// service returns null, and left unchanged when nothing is selected.
        /// </summary>
        public List<InventoryTicketLine> currentLines;
        /// <summary>
        /// Receives the out message of every service call; nothing in the class reads it.
        /// </summary>
        private string message = string.Empty;
        /// <summary>
        /// Passed to the source-ticket query; nothing in this class assigns it, so it stays at its
        /// default false.
        /// </summary>
        bool canPur;

        /// <summary>
        /// On first load the query runs twice: setting SelectedDate in Loaded raises
        /// SelectedDateChanged, which calls Search, and then Loaded calls Search again.
        /// </summary>
        public DialogSelectPurchaseIn()
        {
            InitializeComponent();
            this.KeyDown += DialogSelectRequestionIn_KeyDown;
            dpDate.SelectedDateChanged += dpDate_SelectedDateChanged;
            this.Loaded += DialogSelectRequestionIn_Loaded;
        }

        private void Init()
        {
            ChangeControlStatus(false);
        }
        /// <summary>
        /// The list and the confirm button are always switched together, so confirm is only
        /// clickable while a search has results.
        /// </summary>
        private void ChangeControlStatus(bool enable)
        {
            List.IsEnabled = enable;
            btnEnter.IsEnabled = enable;
        }

        private void dpDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            Search();
        }

        void DialogSelectRequestionIn_Loaded(object sender, RoutedEventArgs e)
        {
            Init();
            dpDate.SelectedDate = DateTime.Now;
            Search();
        }

        /// <summary>
        /// Reloads lines for whatever item is selected when the event fires.
        /// </summary>
        private void ListItem_Selected(object sender, MouseEventArgs e)
        {
            SearchDetail();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            // Reload so the confirmed lines match the document selected now, however it was selected.
            SearchDetail();
            // Fails only when no header is selected, for example after a search that found
            // nothing.
            if (!CheckData())
                return;
            DialogResult = true;
        }

        /// <summary>
        /// Enter runs the confirm handler when the button is visible, even if it is disabled, in
        /// which case CheckData stops it. When the button is hidden, Enter closes with false. Other
        /// keys are ignored.
        /// </summary>
        void DialogSelectRequestionIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (btnEnter.IsVisible == true)
                {
                    btnEnter_Click(new object(), new RoutedEventArgs());
                    return;
                }
                DialogResult = false;
            }
        }

        private void Search()
        {
            // Clearing the header and details first means that a failed search leaves nothing to
            // confirm.
            currentHeader = null;
            ListDetail.ItemsSource = null;
            // A cleared date picker falls back to today.
            var data = PosClient.PosService.Inventory_GetSourceTicketForPurchaseIn(out message, dpDate.SelectedDate ?? DateTime.Now, 20, canPur);
            if (data != null && data.Count > 0)
            {
                ChangeControlStatus(true);
                // Setting ItemsSource to null before assigning makes the list rebind even when the
                // service returns the same collection object.
                List.ItemsSource = null;
                List.ItemsSource = data;
                // Selecting index 0 and then calling SearchDetail means the first header's lines
                // are shown without a click.
                List.SelectedIndex = 0;
                SearchDetail();
                return;
            }
            ChangeControlStatus(false);
            List.ItemsSource = null;
            ListDetail.ItemsSource = null;
            ShowInfoMessage("所选日期内没有单据信息。", true);
        }
        private void SearchDetail()
        {
            // The selected item is used only if it is an InventoryTicketHeader; any other item
            // leaves currentHeader null.
            currentHeader = List.SelectedItem as InventoryTicketHeader;
            if (currentHeader == null)
            {
                return;
            }
            var data = PosClient.PosService.Inventory_GetPurchaseOrderLineByHeaderId(out message, currentHeader.Id);
            // When the service returns null, currentHeader stays set, so confirming still succeeds
            // but with currentLines null.
            if (data == null)
            {
                currentLines = null;
                ListDetail.ItemsSource = null;
                return;
            }
            currentLines = new List<InventoryTicketLine>();
            foreach (var item in data)
            {
                // Each line is copied, with Amount computed as quantity times price (for example 3
                // × 2.5 = 7.5) and stamped with the logged-in employee and the current time.
                var line = new InventoryTicketLine
                {
                    Id = item.Id,
                    MaterialId = item.MaterialId,
                    MaterialNo = item.MaterialNo,
                    MaterialName = item.MaterialName,
                    Unit = item.Unit,
                    Quantity = item.Quantity,
                    Price = item.PurchasePrice,
                    Amount = item.Quantity * item.PurchasePrice,
                    ModifyUser = PosClient.LoginedEmployee.Id,
                    ModifyTime = DateTime.Now
                };
                currentLines.Add(line);
            }
            ListDetail.ItemsSource = null;
            ListDetail.ItemsSource = currentLines;
        }

        public bool CheckData()
        {
            if (currentHeader == null)
            {
                ShowInfoMessage("请选择要导入的单据！", true);
                return false;
            }
            return true;
        }

        ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// FindResource throws if no Story4Hint resource exists, so the null check only covers a
        /// resource that is not a Storyboard.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            var story = this.FindResource("Story4Hint") as System.Windows.Media.Animation.Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        /// <summary>
        /// The default colour is green, and isWarring switches it to red. A new delegate is made on
        /// each call and invoked at once.
        /// </summary>
        private void ShowInfoMessage(string message, bool isWarring = false)
        {
            var color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring == true)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }
    }

    /// <summary>
    /// DialogSelectPurchase.xaml 的交互逻辑
    /// </summary>
    public partial class DialogSelectPurchase : UIL.UI.Dialog.BaseDialog
    {
        /// <summary>
        /// Same role as in DialogSelectPurchaseIn, but it holds a purchase-order header.
        /// </summary>
        public PurchaseOrderHeader currentHeader;
        /// <summary>
        /// This is the list object returned by the service and bound to the detail grid, so edits
        /// to one show in the other.
        /// </summary>
        public List<PurchaseOrderLine> currentLines;
        private string message = string.Empty;

        public DialogSelectPurchase()
        {
            InitializeComponent();
            this.KeyDown += DialogSelectRequestion_KeyDown;
            dpDate.SelectedDateChanged += dpDate_SelectedDateChanged;
            this.Loaded += DialogSelectRequestion_Loaded;
        }

        private void Init()
        {
            ChangeControlStatus(false);
        }
        private void ChangeControlStatus(bool enable)
        {
            List.IsEnabled = enable;
            btnEnter.IsEnabled = enable;
        }

        private void dpDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            Search();
        }

        void DialogSelectRequestion_Loaded(object sender, RoutedEventArgs e)
        {
            Init();
            dpDate.SelectedDate = DateTime.Now;
            Search();
        }

        private void ListItem_Selected(object sender, MouseEventArgs e)
        {
            SearchDetail();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            // Reload so the confirmed lines match the document selected now, however it was selected.
            SearchDetail();
            if (!CheckData())
                return;
            DialogResult = true;
        }

        void DialogSelectRequestion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (btnEnter.IsVisible == true)
                {
                    btnEnter_Click(new object(), new RoutedEventArgs());
                    return;
                }
                DialogResult = false;
            }
        }

        private void Search()
        {
            currentHeader = null;
            ListDetail.ItemsSource = null;
            // Unlike DialogSelectPurchaseIn, this query takes no flag, only the date and 20.
            var data = PosClient.PosService.Inventory_GetValidPurchaseOrderList(out message, dpDate.SelectedDate ?? DateTime.Now, 20);
            if (data != null && data.Count > 0)
            {
                ChangeControlStatus(true);
                List.ItemsSource = null;
                List.ItemsSource = data;
                List.SelectedIndex = 0;
                SearchDetail();
                return;
            }
            ChangeControlStatus(false);
            List.ItemsSource = null;
            ListDetail.ItemsSource = null;
            // Shown in red whenever the query returns null or an empty list.
            ShowInfoMessage("所选日期内没有要货单信息。", true);
        }
        private void SearchDetail()
        {
            // The selected item is used only if it is a PurchaseOrderHeader; any other item leaves
            // currentHeader null.
            currentHeader = List.SelectedItem as PurchaseOrderHeader;
            if (currentHeader == null)
            {
                return;
            }
            var data = PosClient.PosService.Inventory_GetPurchaseOrderLineByHeaderId(out message, currentHeader.Id);
            if (data == null)
            {
                currentLines = null;
                ListDetail.ItemsSource = null;
                return;
            }
            // Instead of copying, this stamps the current time and the logged-in employee onto the
            // returned lines in place.
            data.ForEach(l =>
            {
                l.ModifyTime = DateTime.Now;
                l.ModifyUser = PosClient.LoginedEmployee.Id;
            });
            // Resetting to null before assigning forces a rebind, as in Search.
            ListDetail.ItemsSource = null;
            ListDetail.ItemsSource = data;
            currentLines = data;
        }

        public bool CheckData()
        {
            // As in the other dialog, only a missing header blocks confirmation, and empty or null
            // lines pass.
            if (currentHeader == null)
            {
                ShowInfoMessage("请选择要导入的单据！", true);
                return false;
            }
            return true;
        }

        ControlHint.DelegateMessageTrigger messageTrigger;

        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            var story = this.FindResource("Story4Hint") as System.Windows.Media.Animation.Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        /// <summary>
        /// Same colour rule as in DialogSelectPurchaseIn: green by default, red when isWarring is
        /// true.
        /// </summary>
        private void ShowInfoMessage(string message, bool isWarring = false)
        {
            var color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring == true)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }
    }
}
