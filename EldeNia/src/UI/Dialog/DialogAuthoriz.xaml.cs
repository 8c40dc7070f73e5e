/*
 * Asks for a second employee's approval before an operation and offers three ways to give it. The
 * first is a typed user name and password checked by PosClient.PosService.Login. The second is a
 * branch-wide dynamic code fetched from the service. The third is an M1 card read by a polling
 * background thread, which posts each read to the UI thread through the Dispatcher into AutoAuth;
 * AutoAuth fills the fields and runs the same login check. Every successful route leaves the
 * approving employee in Employee and sets DialogResult to true. Closing the window stops the card
 * thread, then either shuts down the card tool (if this dialog initialized it) or restarts the
 * shared reader thread.
 */
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Order;
using EldeNia.UIL.UI.UC;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using System;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// DialogAuthoriz.xaml 的交互逻辑
    /// </summary>
    public partial class DialogAuthoriz : BaseDialog
    {
        /// <summary>
        /// Rebuilt on each MessageInfoShow call and invoked at once.
        /// </summary>
        ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Only the title changes if the Story4Hint resource is not a Storyboard.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            var storyboard = this.FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }

        /// <summary>
        /// All validation and error text in this dialog ends here, including card-thread errors
        /// that the Dispatcher has posted back, so it always runs on the UI thread.
        /// </summary>
        private void MessageInfoShow(string message)
        {
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }


        #region 参数字段

        /// <summary>
        /// Set by Authorizd from the login result (null after a rejected login) or by
        /// CheckAutoAuthCode. Callers should read it only after DialogResult is true.
        /// </summary>
        public Employee Employee { get; private set; }

        /// <summary>
        /// Only value 1 shows the code button in LoadAutoAuth and grants CanCancelBill in
        /// CheckAutoAuthCode.
        /// </summary>
        public int AuthType;    // 授权类型（0：界面验证，1：自动动态验证）

        /// <summary>
        /// Cached after the first successful fetch, so reopening the code panel reuses the same
        /// code for the dialog's lifetime.
        /// </summary>
        private string AuthCode;

        /// <summary>
        /// True only when InitM1Control itself initialized the card tool; EndAuthThread then exits
        /// the tool instead of restarting the shared reader thread.
        /// </summary>
        private bool isNewInit; // 是否新初始化控件(用于Dispose)

        /// <summary>
        /// Polling thread created in StartAuthThread and aborted in EndAuthThread on close.
        /// </summary>
        private Thread AuthThread;

        #endregion

        #region 构造函数

        /// <summary>
        /// The titled constructor chains here, so both construction paths get the load, key and
        /// close handlers.
        /// </summary>
        public DialogAuthoriz()
        {
            InitializeComponent();
            this.Loaded += DialogAuthoriz_Loaded;
            this.PreviewKeyDown += DialogAuthoriz_PreviewKeyDown;
            this.Closed += DialogAuthoriz_Closed;

        }

        /// <summary>
        /// For one specific title the keyboard button gets a 5-pixel left margin.
        /// </summary>
        public DialogAuthoriz(string title, int authType = 0)
            : this()
        {
            this.Title = title;
            this.AuthType = authType;
            if (this.Title.Equals("反结账操作授权"))
            {
                btnKeyboard.Margin = new Thickness(5, 0, 0, 0);
            }

        }

        #endregion

        #region UI逻辑

        private void DialogAuthoriz_Closed(object sender, EventArgs e)
        {
            // Every close path (Escape, Cancel, or any successful authorization) goes through here
            // to release the card reader.
            EndAuthThread();
        }

        private void DialogAuthoriz_Loaded(object sender, RoutedEventArgs e)
        {
            TextNumber.Focus();
            // A fresh Employee as the data context; Authorizd reads the name and the password from
            // the fields.
            DataContext = new Employee();
            // LoadAuthThread may make AutoAuthPanel visible, which through
            // AutoAuthPanel_IsVisibleChanged shrinks the window to 150.
            LoadAutoAuth();
            LoadAuthThread();
        }

        void DialogAuthoriz_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handled is set so neither key reaches the focused control.
            switch (e.Key)
            {
                case Key.Escape:
                    e.Handled = true;
                    this.DialogResult = false;
                    break;
                case Key.Enter:
                    e.Handled = true;
                    // Enter first hides the card prompt and then confirms the visible form. For
                    // example, with the prompt showing and empty fields, one Enter hides the
                    // prompt, runs BtnOkClick, and shows the empty-user-name hint.
                    if (AutoAuthPanel.IsVisible)
                    {
                        AutoAuthPanel.Visibility = Visibility.Hidden;
                    }
                    if (AuthCodePanel.IsVisible)
                    {
                        this.BtnConfirmAuthClick(new object(), new RoutedEventArgs());
                    }
                    else
                    {
                        this.BtnOkClick(sender, new RoutedEventArgs());
                    }
                    break;
            }
        }

        #endregion

        #region 功能函数

        /// <summary>
        /// 登录验证
        /// </summary>
        /// <returns></returns>
        private bool IsValid()
        {
            // The name is checked before the password, so only the first missing field is reported
            // and focused.
            if (string.IsNullOrWhiteSpace(TextNumber.Text.Trim()))
            {
                TextNumber.Focus();
                MessageInfoShow("用户名为空！");
                return false;
            }
            if (string.IsNullOrWhiteSpace(Password.Password))
            {
                Password.Focus();
                MessageInfoShow("密码为空！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false without a message when DataContext is not an Employee. Both callers pass
        /// encrypt as true, one by default and one explicitly.
        /// </summary>
        private bool Authorizd(bool encrypt = true)
        {
            if (!this.IsValid())
            {
                return false;
            }

            var entity = DataContext as Employee;
            if (entity == null)
            {
                return false;
            }
            var username = TextNumber.Text;
            var password = Password.Password;
            string workingTimeId;
            Employee = PosClient.PosService.Login(out workingTimeId, username, password, encrypt);
            // A failed login overwrites Employee with null, so an earlier success does not linger.
            if (Employee == null)
            {
                MessageInfoShow("授权验证账号未通过，请检查账号密码！");
                return false;
            }
            return true;
        }

        #endregion

        #region 自动授权模块

        /// <summary>
        /// 切换自动授权的面板
        /// </summary>
        /// <param name="isStart"></param>
        private void StartAuthCodePanel(bool isStart = true)
        {
            // Swaps the same four panels in opposite directions. When starting, the code is
            // fetched first; if it is unavailable the panels stay as they are.
            if (isStart)
            {
                if (!GetAutoAuthCode())
                {
                    return;
                }
                AuthCodePanel.Visibility = Visibility.Visible;
                AuthorizPanel.Visibility = Visibility.Hidden;
                AuthCodePanelControl.Visibility = Visibility.Visible;
                ControlPanel.Visibility = Visibility.Hidden;
                txt_AuthCode.Focus();
                txt_AuthCode.SelectAll();
            }
            else
            {
                AuthCodePanel.Visibility = Visibility.Hidden;
                AuthorizPanel.Visibility = Visibility.Visible;
                AuthCodePanelControl.Visibility = Visibility.Hidden;
                ControlPanel.Visibility = Visibility.Visible;
                TextNumber.Focus();
                TextNumber.SelectAll();
            }
        }

        /// <summary>
        /// 加载"自动授权"
        /// </summary>
        private void LoadAutoAuth()
        {
            // The button appears only when AuthType is 1 and the branch allows automatic
            // authorization.
            if (AuthType.Equals(1))
            {
                if (CanAutoAuth())
                {
                    btn_auth.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Uses the cached CurrentBranch and falls back to GetBranch only when it is null. Any
        /// exception, such as a service failure, yields false, so the button stays hidden.
        /// </summary>
        private bool CanAutoAuth()
        {
            try
            {
                // 判断分店数据库中的"是否参与授权节点"是否为可用
                if (PosClient.CurrentBranch == null)
                {
                    var branch = PosClient.PosService.GetBranch();
                    if (branch != null)
                    {
                        return branch.CanAutoAuth;
                    }
                    return false;
                }
                return PosClient.CurrentBranch.CanAutoAuth;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取自动授权码
        /// </summary>
        private bool GetAutoAuthCode()
        {
            // A blank service result opens a modal message dialog, while an exception only shows a
            // hint. In both cases AuthCode stays blank, so the next attempt asks the service
            // again.
            if (string.IsNullOrWhiteSpace(AuthCode))
            {
                try
                {
                    AuthCode = PosClient.PosService.GetBranchAuth();
                    if (string.IsNullOrWhiteSpace(AuthCode))
                    {
                        DialogMessage.DialogMessageHelper("提示", "没有获取到授权码，请向集团申请！");
                        return false; ;
                    }
                }
                catch (Exception)
                {
                    MessageInfoShow("获取动态授权码失败！");
                    return false; ;
                }
            }
            return true;
        }

        /// <summary>
        /// 授权码比对
        /// </summary>
        /// <param name="checkCode"></param>
        /// <returns></returns>
        private bool CheckAutoAuthCode(string checkCode)
        {
            // Exact, case-sensitive comparison of the already-trimmed input against the cached
            // code.
            if (checkCode.Equals(AuthCode))
            {
                // No second person signs in here, so Employee is a new object carrying only the
                // logged-in employee's Id and Name; every other field keeps its default.
                var e = PosClient.LoginedEmployee;
                Employee = new Employee()
                {
                    Id = e.Id,
                    Name = e.Name,
                };
                switch (AuthType)
                {
                    case 1: // "操作员授权"
                        Employee.CanCancelBill = true;
                        break;
                    default:
                        break;
                }
                return true;
            }
            MessageInfoShow("授权码错误！");
            txt_AuthCode.Focus();
            txt_AuthCode.SelectAll();
            return false;
        }

        #endregion

        /// <summary>
        /// 自动认证模块
        /// </summary>
        #region 自动认证模块

        /// <summary>
        /// 点击认证面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridAuth_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only hides the prompt and restores the 280 height; the card thread keeps polling.
            AutoAuthPanel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 启用门卡认证线程
        /// </summary>
        private void LoadAuthThread()
        {
            try
            {
                StartAuthThread();
            }
            catch (Exception err)
            {
                MessageInfoShow(err.Message);
            }
        }

        /// <summary>
        /// 初始化M1认证模块
        /// </summary>
        /// <returns></returns>
        private bool InitM1Control()
        {
            // Initializes the card tool only if it is not already initialized, and records
            // ownership in isNewInit. A failed initialization throws into the catch, which hides
            // the panel and returns false, so StartAuthThread starts no thread.
            try
            {
                // M1静态库工具初始化
                if (!CardM1Utils.isInitM1)
                {
                    CardM1Utils.InitM1CardTool();
                    isNewInit = true;
                    //初始化标志
                    if (!CardM1Utils.isInitM1)
                    {
                        throw new Exception();
                    }
                }
                //启用自动认证面板
                AutoAuthPanel.Visibility = Visibility.Visible;
                return true;
            }
            catch (Exception e)
            {
                AutoAuthPanel.Visibility = Visibility.Hidden;
                return false;
            }
        }

        /// <summary>
        /// M1读卡线程
        /// </summary>
        public void StartAuthThread()
        {
            try
            {
                if (!InitM1Control())
                {
                    return;
                }
                // 停止计量线程
                CardM1Utils.EndM1Thread(false);

                // These locals are captured by the thread lambda and reused on every pass; snr is
                // the buffer handed to rf_card.
                int icResult = -1;
                byte[] snr = new byte[5];
                string name = String.Empty;
                string pass = String.Empty;
                bool isload; // 读取状态（true：成功；false：失败）
                // 线程
                AuthThread = new Thread(() =>
                {
                    try
                    {
                        // Runs until aborted. Each pass takes about 100 ms plus device time;
                        // rf_card returns 0 when a card is present.
                        while (true)
                        {
                            isload = false;
                            try
                            {
                                //查找当前M1卡  
                                icResult = CardControlUtils.rf_card(CardM1Utils.icdev, 0, snr);
                                if (icResult == 0) // 读卡成功
                                {
                                    isload = true;
                                    // Sector 1 supplies the name and sector 2 the password.
                                    for (int sector = 1; sector < 3; sector++)
                                    {
                                        string convertData = String.Empty;
                                        // 读取
                                        convertData = ReadCard(sector, convertData);
                                        switch (sector)
                                        {
                                            case 1:
                                                name = convertData;
                                                break;
                                            case 2:
                                                pass = convertData;
                                                break;
                                        }
                                    }
                                    CardControlUtils.rf_beep(CardM1Utils.icdev, 25);
                                    // BeginInvoke queues AutoAuth without waiting, so polling
                                    // continues while the UI thread checks the login.
                                    this.Dispatcher.BeginInvoke(new AutoThreadAuth(this.AutoAuth), name, pass);
                                }
                            }
                            catch (Exception e)
                            {
                                // Authentication or read failures thrown by ReadCard become hints,
                                // and polling goes on.
                                this.Dispatcher.BeginInvoke(new ShowThreadMessage(MessageInfoShow), e.Message);
                            }
                            if (isload)
                            {
                                //命令卡片进入休眠状态
                                CardControlUtils.rf_halt(CardM1Utils.icdev);
                            }
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                    catch (Exception)
                    {
                    }
                })
                {
                    // A background thread does not keep the process alive if the dialog is never
                    // closed.
                    IsBackground = true
                };
                AuthThread.Start();
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Signatures match AutoAuth and MessageInfoShow so they can be passed to
        /// Dispatcher.BeginInvoke.
        /// </summary>
        private delegate void AutoThreadAuth(string name, string pass);
        private delegate void ShowThreadMessage(string message);

        /// <summary>
        /// 读取M1卡
        /// </summary>
        /// <param name="sector">指定的sector</param>
        /// <returns></returns>
        private string ReadCard(int sector, string convertData)
        {
            int icResult;//操作M1卡最终结果标志 

            byte[] data = new byte[16];

            //验证M1卡密码   
            icResult = CardControlUtils.rf_authentication(CardM1Utils.icdev, 0, sector);
            if (icResult != 0)
            {
                throw new Exception("验证默认密码错误!");
            }
            //读取M1卡一块中的数据  
            icResult = CardControlUtils.rf_read(CardM1Utils.icdev, sector * 4 + 1, data);
            if (icResult != 0)
            {
                throw new Exception("读卡错误!");
            }

            //去除0字节
            data = CardM1Utils.GetUseChars(data);
            //转字符串
            string str_data = Encoding.Default.GetString(data);
            //去掉头尾空字符
            convertData = str_data.Trim(new char[] { '\0' });

            //分块续读
            if (data[15] != 0)
            {
                convertData += ReadCard(sector += 1, convertData);
            }

            return convertData;
        }

        /// <summary>
        /// Runs on the UI thread. The card values go into the form so Authorizd validates them like
        /// typed input; a rejected card leaves them in the fields with the failure hint shown.
        /// </summary>
        private void AutoAuth(string name, string pass)
        {
            TextNumber.Text = name;
            Password.Password = pass;
            if (!Authorizd(true))
            {
                return;
            }
            DialogResult = true;
        }

        /// <summary>
        /// Aborting is skipped for a thread already aborted. Every exception is swallowed so
        /// closing never fails. The port passed to StartM1Thread comes from AppConfig.GetSection.
        /// </summary>
        private void EndAuthThread()
        {
            try
            {
                //结束线程
                if (AuthThread != null && !this.AuthThread.ThreadState.Equals(System.Threading.ThreadState.Aborted))
                {
                    AuthThread.Abort();
                }

                if (this.isNewInit)
                {
                    // 结束读卡控件
                    CardM1Utils.ExitM1CardTool();
                }
                else
                {
                    // 重新启用读卡模块
                    int port = AppConfig.GetSection();
                    CardM1Utils.StartM1Thread(port);
                }
            }
            catch (Exception err)
            {
            }
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// Compares the trimmed code; a match closes the dialog as approved.
        /// </summary>
        private void BtnConfirmAuthClick(object sender, RoutedEventArgs e)
        {
            if (!CheckAutoAuthCode(txt_AuthCode.Text.Trim()))
            {
                return;
            }
            this.DialogResult = true;
        }

        private void BtnCancelAuthClick(object sender, RoutedEventArgs e)
        {
            StartAuthCodePanel(false);
        }

        private void Btn_Auth_Click(object sender, RoutedEventArgs e)
        {
            StartAuthCodePanel(true);
        }

        /// <summary>
        /// Password route; Authorizd uses its default encrypt value of true.
        /// </summary>
        private void BtnOkClick(object sender, RoutedEventArgs e)
        {
            if (!Authorizd())
            {
                return;
            }
            DialogResult = true;
        }

        private void BtnCancelClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        #region 软键盘功能及事件

        /// <summary>
        /// 软键盘开关
        /// </summary>
        private void KeyboradTool()
        {
            // Toggles the shared on-screen keyboard: closes it if open, otherwise opens a full
            // keyboard attached to this window with the Bottom direction and a top offset of -10.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
                return;
            }
            var top = -10;
            bool isFullKeyboard = true;
            KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, isFullKeyboard, false, top);
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        #endregion

        #endregion

        private void AutoAuthPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // NewValue is boxed, so it is type-checked before unboxing. The height is 150 while
            // the card prompt is visible and 280 otherwise.
            if (e.NewValue is bool && (bool)e.NewValue)
            {
                this.Height = 150;
            }
            else
            {
                this.Height = 280;
            }
        }

    }
}
