/*
 * Shows a list of transfer reminders in a grid, with the transfer name, number, reminder count and
 * last transfer time above it. The constructor stores the list and values, and the Loaded handler
 * binds the grid and fills it. Opening a selected row shows DialogTransferDetail; if it reports a
 * completed transfer, the last transfer time is updated and the list is fetched again from
 * PageTransferPanel.TransferRemind for the range up to now. The time-slice view fetches the list
 * up to a business-day end time and shows its panel, and Back fetches the range up to now again.
 * Results are announced through an animated hint.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using System.Windows.Media;

namespace EldeNia.UIL.UI.Transfer
{
    /// <summary>
    ///     DialogTransferRemind
    /// </summary>
    public partial class DialogTransferRemind
    {
        #region Fileds

        /// <summary>
        /// Set by the constructor and read on Loaded; each reload replaces it with a newly fetched
        /// list.
        /// </summary>
        private List<ViewTransferRemind> currenTransferRemindList;
        private string transferName;
        private string transferNumber;
        private DateTime lastTransferDate;
        private int remindCount;

        /// <summary>
        /// Bound once as the grid's ItemsSource; reloads clear and refill it, so the grid updates
        /// without being rebound.
        /// </summary>
        private readonly ObservableCollection<ViewTransferRemind> transferRemindCollection = new ObservableCollection<ViewTransferRemind>();
        private UC.ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// SelectRemind and hasTransfered are public so code outside the dialog can read them;
        /// hasTransfered only becomes true after a detail dialog confirms a transfer.
        /// </summary>
        public ViewTransferRemind SelectRemind;
        public bool hasTransfered;

        #endregion

        #region Init

        public DialogTransferRemind()
        {
            InitializeComponent();
            // Loading waits for Loaded because the parameterized constructor runs this one first
            // and only then stores the list that LoadDate reads.
            Loaded += DialogTransferRemind_Loaded;
        }

        void DialogTransferRemind_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            InitDataSource();
            LoadDate(currenTransferRemindList);
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent and the Loaded hookup before the fields are
        /// assigned.
        /// </summary>
        public DialogTransferRemind(List<ViewTransferRemind> viewTransferRemindList, string transferName, string transferNumber, DateTime lastTime)
            : this()
        {

            this.currenTransferRemindList = viewTransferRemindList;
            this.transferName = transferName;
            this.transferNumber = transferNumber;
            this.lastTransferDate = lastTime;
        }


        #endregion

        #region MyRegion


        private void InitDataSource()
        {
            this.dgTansferRemind.ItemsSource = this.transferRemindCollection;
        }

        private void LoadDate(List<ViewTransferRemind> viewTransferRemindList)
        {
            // The collection is cleared before the rows are copied, so a reload replaces the rows
            // rather than appending to them. A null list, as with the parameterless constructor
            // alone, throws at ForEach.
            transferRemindCollection.Clear();
            viewTransferRemindList.ForEach(count => { this.transferRemindCollection.Add(count); });
            this.remindCount = viewTransferRemindList.Count;
            LoadRemind();
        }

        #endregion


        private void LoadRemind()
        {
            this.txtName.Text = this.transferName;
            this.txtNumber.Text = this.transferNumber;
            this.txtCount.Text = this.remindCount.ToString();
            // 24-hour time to the minute, without seconds.
            this.txtLastTime.Text = this.lastTransferDate.ToString("yyyy-MM-dd HH:mm");
        }

        private void ReLoadRemind(DateTime lastTransferDate, DateTime tranferDate)
        {
            // Billing via end time is on only when a current branch exists and allows it; with no
            // logged-in employee the id passed is 0.
            var isSurchargeDrawBilling = PosClient.CurrentBranch != null && PosClient.CurrentBranch.CanCalcBillingViaEndTime;
            var employeeId = PosClient.LoginedEmployee == null ? 0 : PosClient.LoginedEmployee.Id;
            this.currenTransferRemindList = PageTransferPanel.TransferRemind(lastTransferDate, tranferDate, employeeId, isSurchargeDrawBilling);
            LoadDate(currenTransferRemindList);

        }

        private void ViewRemindTansfer()
        {
            SelectRemind = dgTansferRemind.SelectedItem as ViewTransferRemind;
            if (SelectRemind != null)
            {
                DialogTransferDetail td = new DialogTransferDetail(SelectRemind);
                td.Owner = this;
                var dialogResult = td.ShowDialog();
                // ShowDialog returns bool?, so a null or false result, or no transfer, leaves the
                // state unchanged.
                if (dialogResult != null && ((bool)dialogResult && td.hasTransfed))
                {
                    hasTransfered = true;
                    lastTransferDate = td.lastTransferDate;
                    txtLastTime.Text = lastTransferDate.ToString("yyyy-MM-dd HH:mm");
                    // The new last transfer time becomes the start of the range, and hiding the
                    // slice panel returns to the view up to now.
                    ReLoadRemind(lastTransferDate, DateTime.Now);
                    transferTimeSlicePanel.Visibility = System.Windows.Visibility.Hidden;
                    ShowMessage("已交接！");
                }
            }
        }

        private void ViewRemindTimeSlice()
        {
            SelectRemind = dgTansferRemind.SelectedItem as ViewTransferRemind;
            if (SelectRemind == null) return;
            // Only the date part is kept, for display in txtTransferTime.
            DateTime start = SelectRemind.StartTime.Date;
            // Uses the first business-hours entry that is not a time slice; with none, the view
            // stays unchanged.
            BusinessHours businessHours = PosClient.BusinessHoursList.FirstOrDefault(h => h.IsTimeSlice.Equals(false));
            if (businessHours == null) return;
            PageTransferPanel.GetBusinessDateTime(lastTransferDate, businessHours, true);
            // The call with false gives the end of the range passed to ReLoadRemind.
            DateTime tranferDate = PageTransferPanel.GetBusinessDateTime(lastTransferDate, businessHours, false);
            ReLoadRemind(lastTransferDate, tranferDate);
            transferTimeSlicePanel.Visibility = System.Windows.Visibility.Visible;
            this.txtTransferTime.Text = start.ToString("yyyy-MM-dd");
        }

        private void BackViewRemindTimeSlice()
        {
            // Back only acts while the time-slice panel is showing.
            if (transferTimeSlicePanel.IsVisible)
            {
                ReLoadRemind(lastTransferDate, DateTime.Now);
                transferTimeSlicePanel.Visibility = System.Windows.Visibility.Hidden;
            }
        }


        #region ViewHint

        private void ShowMessage(string message, bool isWarring = false)
        {
            // Green for normal messages, replaced by red when isWarring is set.
            Color showColor = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                showColor = Color.FromArgb(255, 226, 78, 48);
            }

            this.HintCenter.Background = new SolidColorBrush(showColor);
            // The delegate is created and invoked at once, so the message shows immediately.
            this.messageTrigger = new UC.ControlHint.DelegateMessageTrigger(this.OnMessageTrigger);
            messageTrigger(message);
        }

        void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // If the resource is not a Storyboard, the title is still set but nothing animates.
            System.Windows.Media.Animation.Storyboard story = FindResource("Story4Hint") as System.Windows.Media.Animation.Storyboard;
            if (null != story)
            {
                story.Begin(this);
            }
        }
        #endregion

        private void ButtonView_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ViewRemindTansfer();
        }



        private void ViewTimeSliceButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ViewRemindTimeSlice();
        }

        private void ButtonBack_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            BackViewRemindTimeSlice();
        }

        private void ButtonCannel_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Setting DialogResult closes the dialog, and ShowDialog returns false.
            DialogResult = false;
        }
    }

}
