/*
 * Asks for a member card's password and closes with DialogResult true when the trimmed input,
 * passed through CryptUtil.Encrypt with a fixed key, equals the card's stored Password. Enter in
 * the password box and the confirm button both run btnSure_Click, while Escape and the cancel
 * button close with false. Failed attempts are counted for the dialog's lifetime. The first two
 * show a hint. The third calls PosService.Member_ChangeCardState with state 0 and the logged-in
 * employee's Id, then disables input so no further attempt can be made in this dialog.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Dialog
{
	/// <summary>
	/// DialogMemberCardPassword.xaml 的交互逻辑
	/// </summary>
	public partial class DialogMemberCardPassword : BaseDialog
	{

        private ControlHint.DelegateMessageTrigger messageTrigger;

        #region ********** 变量定义
        /// <summary>
        /// Public so the caller can read what was typed; it is overwritten on every confirm, so
        /// after a failed try it holds the rejected text.
        /// </summary>
        public string strPassword = string.Empty;//输入的密码
		public Card currentCard;//待检查密码的会员卡
		/// <summary>
		/// Counts wrong passwords only; blank input returns before it is incremented.
		/// </summary>
		private int enterCount;//进入的计数
		#endregion

		#region ********** 提示信息
		/// <summary>
		/// Sets the hint text and replays the Story4Hint storyboard from the window's resources; if
		/// that resource is not a Storyboard the text still changes, just without animation.
		/// </summary>
		private void OnMessageTrigger(string message)
		{
			HintCenter.Title = message;
			Storyboard storyboard = this.FindResource("Story4Hint") as Storyboard;
			if (storyboard != null)
			{
				storyboard.Begin(this);
			}
		}

		private void MessageInfoShow(string message)
		{
			// A new delegate is built on every call and invoked immediately, so the hint is shown
			// synchronously.
			messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
			messageTrigger.Invoke(message);
		}
		#endregion

		#region ********** 页面加载事件
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="membercard"></param>
		public DialogMemberCardPassword(Card membercard)
		{
            InitializeComponent();
            #region ********** 初始化页面
			currentCard = membercard;
            // Dereferences the card, so a null card fails here during construction.
            Title = string.Format("输入密码 - {0}",currentCard.CardNumber);
            #endregion
			textPassword.Focus();
			textPassword.SelectAll();
			this.Loaded += DialogPassword_Loaded;
		}

		/// <summary>
		/// 页面加载事件
		/// </summary>
		private void DialogPassword_Loaded(object sender, RoutedEventArgs e)
		{
		}
		#endregion

		#region ********** 对话框封装的方法
		/// <summary>
		/// 回车响应
		/// </summary>
		private void textPassword_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// Forwards the key event as the routed args so Enter follows exactly the confirm
				// path.
				btnSure_Click(this, e);
			}
		}
		/// <summary>
		/// ESC响应
		/// </summary>
		private void Window_KeyDown(object sender, KeyEventArgs e)
		{

			if (e.Key == Key.Escape)
			{
				DialogResult = false;
			}
		}
		/// <summary>
		/// 按钮对话框确定
		/// </summary>
		private void btnSure_Click(object sender, RoutedEventArgs e)
		{
			strPassword = textPassword.Password.Trim();
            // Blank input is rejected before encryption and does not count as a failed attempt.
            if (string.IsNullOrWhiteSpace(strPassword))
			{
                MessageInfoShow("请输入密码！");
                textPassword.Focus();
				return;
			}

            // The input is encrypted with the same key before comparing, so the card must store
            // its password in that encrypted form.
            if (currentCard.Password == CryptUtil.Encrypt(strPassword, "ENCRYPTION_KEY_PLACEHOLDER"))
			{
				DialogResult = true;
				return;
			}

            // 如果操作员输入3次密码之后会员卡变为不能用的状态
			enterCount++;
			// Three wrong entries show "wrong password", then the two-count message, then the lock
			// result; a fourth cannot happen because case 3 disables the controls.
			switch (enterCount)
			{
				case 1:
					MessageInfoShow("密码错误！");
					break;
				case 2:
					MessageInfoShow(string.Format("输入错误密码 {0} 次！", enterCount));
					break;
				case 3:
                    bool flag;
				    try
				    {
				        string result;
				        // A thrown exception is handled like a false return, so both show the
				        // server-error hint; the out text is not used.
				        flag = PosClient.PosService.Member_ChangeCardState(out result, currentCard, 0, PosClient.LoginedEmployee.Id);
				    }
				    catch (Exception)
				    {
				        flag = false;
				    }
				    
				    if (flag)
				    {
				        MessageInfoShow(string.Format("账户异常，已被系统锁定！"));
				    }
				    else
				    {
                        var showInfo = string.Empty;
				        showInfo = "集团服务器异常！";
                        MessageInfoShow(showInfo);
				    }

				    // Disabled whether or not the state change succeeded, ending input in this
				    // dialog.
				    textPassword.IsEnabled = false;
					ButtonSure.IsEnabled = false;
					break;
			}
			// Selects the entry so the next attempt overwrites it.
			textPassword.SelectAll();
		}

		/// <summary>
		/// 按钮对话框取消
		/// </summary>
		private void btnChange_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}
		#endregion

		#region ********** 触摸屏键盘调用

		private void KeyboradTool()
		{
            // Toggles the on-screen keyboard: an open one is closed, otherwise a full keyboard is
            // docked at the bottom with an offset of -10.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
                return;
            }
            double offset = -10;
            bool isOverride = true;
            KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, isOverride, false, offset);
		}

		private void btnKeyboard_Click(object sender, RoutedEventArgs e)
		{
			KeyboradTool();
		}
		#endregion

	}
}
