/*
 * A WPF dialog that shows one service order's details and lets the user rate it as good or bad. On
 * load, FillData copies the order into the text fields and radio buttons, then LoadControlBox
 * shows the confirm button only in edit mode. Confirm sends the rating through
 * PosClient.PosService and closes the dialog on success. Failures and refusals appear as a tinted
 * hint banner driven by a storyboard.
 */
using Quavenor.Contracts;
using Quavenor.Contracts.ViewEntry;
using static Quavenor.Contracts.QuavenorEnums;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.Notice
{
    public partial class DialogServiceDetail : BaseDialog
    {
        public Quavenor.Contracts.ViewEntry.ServiceOrder currentServiceOrder;
        public EnumBillState orderState = EnumBillState.FinishUn;
        public int currentMBillState;
        public bool hasBill = false;

        private String msg;
        private bool isEdit = false;

        private ControlHint.DelegateMessageTrigger messageTrigger;

        public DialogServiceDetail()
        {
            InitializeComponent();
            this.Loaded += DialogServiceDetail_Loaded;
        }
        /// <summary>
        /// Chains to the parameterless constructor so the Loaded handler is attached before the
        /// order and edit flag are stored.
        /// </summary>
        public DialogServiceDetail(ServiceOrder serviceOrder,bool isEdit = false):this()
        {
            this.isEdit = isEdit;
            currentServiceOrder = serviceOrder;
        }

        void DialogServiceDetail_Loaded(object sender, RoutedEventArgs e)
        {
            // FillData runs first: it replaces a null order with an empty ServiceOrder, so later
            // handlers never find currentServiceOrder null once the dialog has loaded.
            FillData();
            LoadControlBox();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    // Setting DialogResult closes a dialog that was opened with ShowDialog.
                    this.DialogResult = false;
                    break;
            }
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so the state is checked first.
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                DragMove();
            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // This is set to Finish before any check, so it stays set even when the request is
            // refused or fails.
            currentMBillState = (int)EnumBillState.Finish;
            // Stays -1 when neither radio button is checked; if both were checked, rbBad is tested
            // last and wins with 1.
            int evaluate = -1;
            if (rbGood.IsChecked == true)
            {
                evaluate = 0;
            }
            if (rbBad.IsChecked == true)
            {
                evaluate = 1;
            }
            if (currentServiceOrder != null)
            {
                // Any Evaluate of 1 or more stops here with a warning, and the service is not
                // called.
                if (currentServiceOrder.Evaluate >= 1)
                {
                    ShowInfoMessage("该单已评价，请返回刷新！",true);
                    return;
                }
                // On failure the service fills msg through the out parameter, and that text is
                // shown as a warning.
                if (PosClient.PosService.EvaluateService(out msg, currentServiceOrder.Id, evaluate, PosClient.CurrentBranch.GroupId))
                {
                    this.DialogResult = true;
                }
                else
                {
                    ShowInfoMessage(msg,true);
                }
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }


        private void FillData()
        {
            if (currentServiceOrder == null)
            {
                currentServiceOrder = new ServiceOrder();
            }
            txtApplicationTime.Text = currentServiceOrder.CreateTime.ToString("yyyy/MM/dd HH:mm");
            txtContent.Text = currentServiceOrder.Content;
            // DateTime.MinValue marks an order with no end time, so the field is left empty
            // instead of showing that date.
            txtEndTime.Text = currentServiceOrder.EndTime == DateTime.MinValue ? "" : currentServiceOrder.EndTime.ToString();
            txtEngineer.Text = currentServiceOrder.AfterSalerName;
            txtName.Text = currentServiceOrder.Principal;
            // TypeId 0, 1 and 2 each get their own label; any other value, including a negative
            // one, gets the fourth label.
            if (currentServiceOrder.TypeId == 0)
            {
                txtTypeName.Text = "帮助";
            }
            else if (currentServiceOrder.TypeId == 1)
            {
                txtTypeName.Text = "新部署";
            }
            else if (currentServiceOrder.TypeId == 2)
            {
                txtTypeName.Text = "新升级";
            }
            else
            {
                txtTypeName.Text ="投诉";
            }
            if (currentServiceOrder.State == 0)
            {
                txtState.Text="已确认，待指派";
            }
            else if(currentServiceOrder.State == 1)
            {
                txtState.Text = "已指派，处理中";
            }
            else if(currentServiceOrder.State == 2)
            {
                txtState.Text = "已完成，待评价";
            }
            else
            {
                txtState.Text = "已评价";
            }
            // Only 0 and 1 check a radio button; any other Evaluate value leaves both unchecked.
            if (currentServiceOrder.Evaluate == 0)
            {
                rbGood.IsChecked = true;
            }
            if (currentServiceOrder.Evaluate == 1)
            {
                rbBad.IsChecked = true;
            }
        }

        private void LoadControlBox()
        {
            // When isEdit is false, the confirm button and the title keep their XAML values.
            if (isEdit)
            {
                btnConfirm.Visibility = Visibility.Visible;
                this.Title = "维护评价";
            }
        }

        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            var story = this.FindResource("Story4Hint") as Storyboard;
            // The as cast gives null when the resource is not a Storyboard, and then the banner
            // text changes without the animation.
            if (story != null)
            {
                story.Begin(this);
            }
        }
        private void ShowInfoMessage(string message,bool isWarring = false)
        {
            // An opaque color is used for plain messages, and a different opaque color replaces it
            // when isWarring is true.
            Color color = Color.FromArgb(0xFF, 0x85, 0xC0, 0x3B);
            if (isWarring)
            {
                color = Color.FromArgb(0xFF, 0xE2, 0x4E, 0x30);
            }
            HintCenter.Background = new SolidColorBrush(color);
            // The delegate is reassigned on every call and invoked right away, so this has the
            // same effect as calling OnMessageTrigger directly.
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }
    }
}
