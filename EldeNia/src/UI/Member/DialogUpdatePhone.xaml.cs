/*
 * Edits a member's phone number in a WPF dialog window. Confirm first checks the text locally,
 * then asks the POS service who already uses the number, and sets DialogResult to true only when
 * both checks pass. Validation copies the accepted text into the public strPhone, so callers can
 * read it after the window closes. Escape and Cancel set DialogResult to false. Messages appear
 * through a centred hint control whose colour is set before a storyboard runs, and a button
 * toggles a shared on-screen keyboard.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using EldeNia.UIL.UI.UC;
using System.Windows.Media.Animation;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Common;



namespace EldeNia.UIL.UI.Member
{
    /// <summary>
    /// DialogUpdatePhone.xaml 的交互逻辑
    /// </summary>
    public partial class DialogUpdatePhone : Window
    {

        #region 属性

        /// <summary>
        /// 当前会员
        /// </summary>
        public Quavenor.Contracts.ViewEntry.Member currentMember;
        /// <summary>
        /// Reassigned to OnMessageTrigger on every ShowMessage call, just before it is invoked.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;
        #endregion

        #region 构造方法
        public DialogUpdatePhone()
        {
            InitializeComponent();

            //添加Window Key_Down 事件处理,方便操作
            this.PreviewKeyDown += (Window_KeyDown);
        }

        public string strPhone = "";
        /// <summary>
        /// Chains to the parameterless constructor, so the Escape handler is attached once. The
        /// name argument is not stored. strPhone is seeded with the incoming number, so it holds a
        /// value even if the dialog is cancelled.
        /// </summary>
        public DialogUpdatePhone(string phone, string name, Quavenor.Contracts.ViewEntry.Member member)
            : this()
        {
            InitializeComponent();
            strPhone = phone;
            txtPhone.Text = phone;
            currentMember = member;
        }

        #endregion
        #region 事件处理

        /// <summary>
        /// Attached to PreviewKeyDown, so Escape is seen before any focused control handles it.
        /// Marking it handled stops further routing.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.DialogResult = false;
                e.Handled = true;
            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            string resultStr = string.Empty;
            // Local format checks run first, so blank or malformed text never reaches the service
            // lookup.
            if (!CheckData(out resultStr))
            {
                ShowMessage(resultStr, true);
                return;
            }
            var list = PosClient.PosService.Member_GetMemberPhone(txtPhone.Text.ToString());
            // Only a single match is compared. If it is the current member's own record, the
            // unchanged number is accepted. A null or empty result also falls through to
            // acceptance.
            if (list != null && list.Count == 1)
            {
                if (list[0].Id != currentMember.Id)
                {
                    resultStr = "该号码已使用,请重新输入!";
                    ShowMessage(resultStr, true);
                    return;
                }
            }
            this.DialogResult = true;
        }
        /// <summary>
        /// 取消关闭.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// Returns false with a specific message for text that is blank after trimming (e.g. "   ")
        /// or that IsPhoneText rejects. Otherwise it stores the text in strPhone.
        /// </summary>
        private bool CheckData(out string msg)
        {
            bool isoK = true;
            msg = "请输入合法的字符！";
            try
            {
                if (this.txtPhone.Text.Trim() == "")
                {
                    msg = "电话不能为空！";
                    return false;
                }

                if (!TextFormatHelper.IsPhoneText(this.txtPhone.Text))
                {
                    msg = "电话号码格式错误！";
                    return false;
                }
            }
            catch (Exception)
            {
                // An exception keeps the generic message in msg and makes the method return false,
                // but strPhone is still overwritten below.
                isoK = false;
            }

            strPhone = this.txtPhone.Text.ToString();

            return isoK;

        }
        #endregion
        #region 拖动

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove is only valid while the left button is down. This handler lets the window
            // be moved by dragging its grid.
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }
        #endregion
        #region 软键盘

        private void KeyboradTool()
        {
            // Toggles the keyboard based on the shared open flag in KeyboardUtils.
            if (EldeNia.UIL.Custom.KeyboardUtils.isKeyboardOpen)
            {
                EldeNia.UIL.Custom.KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double distance = -10;
                bool CanChange = true;
                // Opens a full keyboard on the bottom side of this window, with the distance
                // argument set to -10.
                EldeNia.UIL.Custom.KeyboardUtils.StartKeyboardHelper(this, EldeNia.UIL.Custom.KeyboardUtils.EnumConfiguration.FullKeyboard, EldeNia.UIL.Custom.KeyboardUtils.EnumDirection.Bottom, CanChange, false, distance, 0, false);
            }
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        #endregion

        #region 右剑头提示(居中)
        /// <summary>
        /// 提示消息
        /// </summary>
        /// <param name="message"></param>
        void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            // The as cast yields null when the resource is not a Storyboard. In that case only the
            // hint title changes.
            Storyboard storyboard = FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }
        private void ShowMessage(string message, bool isWarring = false)
        {
            // Opaque green for normal hints, replaced by opaque red when isWarring is true.
            Color hintcolor = Color.FromArgb(255, 133, 192, 59);
            if (isWarring == true)
            {
                hintcolor = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(hintcolor);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }
        #endregion
    }
}
