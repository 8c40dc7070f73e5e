/*
 * Collects a network printer's settings in a dialog, checks them, and either sends a test page to
 * the printer or hands the new printer back to the caller. Add runs CheckInput and then
 * AddPrinter. AddPrinter builds one PhysicalPrinter from the form, appends it to
 * newlocalPrintersList and puts that list in Tag before DialogResult true closes the dialog;
 * nothing is saved here. Test runs CheckInputForTest and then TestPrinter, which maps the font
 * text to two print flags through ConvertToPosFontSize and GetPosFontSize and drives
 * EsponCommandHelper at the entered IP. All validation and error text goes through ShowMessage,
 * which plays a hint animation rather than opening a modal box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Services.Printer;
using EldeNia.UIL.UI.Dialog;
using System.Windows;
using EldeNia.UIL.UI.UC;
using Quavenor.Contracts.ViewEntry;
using System.Windows.Controls;
using System.Printing;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Quavenor.Common;
using System.Text.RegularExpressions;
using EldeNia.UIL.Custom;


namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// DialogPrinterAdd.xaml 的交互逻辑
    /// </summary>
    public partial class DialogPrinterAdd : BaseDialog
    {
        /// <summary>
        /// Reassigned on each ShowMessage call; it only carries the call into OnMessageTrigger.
        /// </summary>
        ControlHint.DelegateMessageTrigger messageTrigger;
         ///<summary>
        /// 新的本地打印机列表
        /// </summary>
        List< PhysicalPrinter> newlocalPrintersList = new List<PhysicalPrinter>();
        ///<summary>
        /// 已有的本地打印机列表
        /// </summary>
        List<PhysicalPrinter> oldlocalPrintersList = new List<PhysicalPrinter>();

        ///<summary>
        /// 构造1（一般不用）
        /// </summary>
        public DialogPrinterAdd()
        {
            // Without the list argument, oldlocalPrintersList stays empty, so the duplicate-name
            // check never finds a match.
            InitializeComponent();
        }

        ///<summary>
        /// 构造1（一般用）
        /// </summary>
        public DialogPrinterAdd(List<PhysicalPrinter> oldlocalPrintersList)
        {
            InitializeComponent();
            // These are the names already configured, and IsInPrinterList compares the entered
            // name against them. A null list is allowed and counts as having no duplicates.
            this.oldlocalPrintersList = oldlocalPrintersList;
        }

        ///<summary>
        /// 页面加载时的事件
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            WinLoad();
        }
        ///<summary>
        /// 添加打印机事件
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The printer is built only after every check passes; a failed check has already shown
            // its own message and leaves the dialog open.
            if (CheckInput())
            {
                try
                {
                    AddPrinter();//添加打印机信息到local打印机列表
                    // Setting DialogResult closes a dialog shown with ShowDialog; the caller then
                    // reads the new printer list from Tag.
                    this.DialogResult = true;
                }
                catch (Exception ex)
                {
                    this.DialogResult = false;
                    ShowMessage(ex.Message);
                }
            }
        }
        ///<summary>
        /// 测试打印机事件
        /// </summary>
        private void btnTest_Click(object sender, RoutedEventArgs e)
        {
            if (CheckInputForTest())
            {
                try
                {
                    // Test failures, including connection errors wrapped by TestPrinter, are shown
                    // in the hint and the dialog stays open.
                    TestPrinter();
                }
                catch (Exception ex)
                {
                    ShowMessage(ex.Message);
                }
            }
        }


        ///<summary>
        /// 窗口输入按键监听事件
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            ///Esc关闭窗口
            if (e.Key == Key.Escape)
            {
                // Escape ends the dialog the same way as Cancel, with DialogResult false and no
                // Tag set.
                this.DialogResult = false;
            }
        }

        ///<summary>
        /// 取消按钮事件
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        ///<summary>
        /// 窗口加载方法
        /// </summary>
        void WinLoad()
        {
            BindPrinterModel();
        }

        ///<summary>
        /// 绑定打印机型号下拉列表
        /// </summary>
        void BindPrinterModel()
        {
            try
            {
                // The model items come from TemplateFormatHelper; AddPrinter later reads the
                // chosen item's SelectedValue as the integer model code.
                cbPrinerModel.ItemsSource = TemplateFormatHelper.GetPrinterModel();
            }
            catch (Exception)  
            {
                ShowMessage("加载打印机型号错误。");
            }
        }

        ///<summary>
        /// 检查输入方法
        /// </summary>
        bool CheckInput()
        {
            // The checks run in a fixed order and stop at the first failure: name, duplicate name,
            // printer IP, IP format, model, left margin, top margin, characters per line, and then
            // the optional computer IP.
            if (string.IsNullOrWhiteSpace(txtPrinterName.Text))
            {
                ShowMessage("打印机名称不能为空！");
                return false;
            }
            try
            {
                // The trimmed name is compared with exact, case-sensitive equality against the
                // existing titles.
                if (IsInPrinterList(txtPrinterName.Text.Trim()))
                {
                    ShowMessage("打印机名字重复，请重新输入！");
                    return false;
                }
            }
            catch (Exception)
            {
                ShowMessage("检查打印机名字是否重复错误！");
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtPrinterIp.Text))
            {
                ShowMessage("打印机IP不能为空！");
                return false;
            }
            // The pattern has no ^ or $ anchors, so IsMatch passes when any part of the trimmed
            // text forms four dot-separated numbers from 0 to 255, e.g. 192.168.1.20.
            string regex = @"((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)";
            Regex re = new Regex(regex);
            if (!re.IsMatch(txtPrinterIp.Text.Trim()))
            {
                ShowMessage("请输入正确的打印机IP！");
                return false;
            }
          
            if (string.IsNullOrWhiteSpace(cbPrinerModel.Text))
            {
                ShowMessage("打印机型号不能为空！");
                return false;
            }
            int leftMargin = 0;
            int topMargin = 0;
            int wordNumber = 0;

            // TryParse accepts any Int32, including negatives. On failure the field is selected
            // and focused so the user can retype it; the parsed values themselves are not kept.
            if (!Int32.TryParse(txtLeftMargin.Text, out leftMargin))
            {
                txtLeftMargin.SelectAll();
                txtLeftMargin.Focus();
                ShowMessage("请输入左边距！");
                return false;
            }
            if (!Int32.TryParse(txtTopMargin.Text, out topMargin))
            {
                txtTopMargin.SelectAll();
                txtTopMargin.Focus();
                ShowMessage("请输入上边距！");
                return false;
            }
            if (!Int32.TryParse(txtWordNumber.Text, out wordNumber))
            {
                txtWordNumber.SelectAll();
                txtWordNumber.Focus();
                ShowMessage("请输每行字数！");
                return false;
            }
            // The computer IP is optional: an empty box skips the check, while text made only of
            // spaces goes on to the pattern and fails it.
            if (!string.IsNullOrEmpty(txtComputerIp.Text))
            {
                regex = @"((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)";
                Regex re1 = new Regex(regex);
                if (!re1.IsMatch(txtComputerIp.Text.Trim()))
                {
                    ShowMessage("请输入正确的电脑IP！");
                    return false;
                }
            }
            return true;
        }

        ///<summary>
        /// //判断是否存在于（备份了打印机信息的）打印机列表中
        /// </summary>
        /// <param name="printerName">打印机名字</param>
        /// <returns>若存在，返回true，反之，返回false</returns>
        bool IsInPrinterList(string printerName)
        {
            try
            {
                if (oldlocalPrintersList != null)
                {
                    // A missing list, or any exception during the search, is treated as no
                    // duplicate, so the method returns false.
                    IEnumerable<PhysicalPrinter> results = oldlocalPrintersList.Where(n => n.Title == printerName) as IEnumerable<PhysicalPrinter>;
                    if (results != null && results.Any())
                    {
                        return true;
                    }
                }
                return false;
               
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 检查输入（测试打印机时的检查）
        /// </summary>
        /// <returns></returns>
        bool CheckInputForTest()
        {
            // These are the same checks as CheckInput without the duplicate-name check, the IP
            // format check and the computer IP, so a printer can be tested even if its name
            // already exists.
            if (string.IsNullOrWhiteSpace(txtPrinterName.Text))
            {
                ShowMessage("打印机名称不能为空！");
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtPrinterIp.Text))
            {
                ShowMessage("打印机IP不能为空！");
                return false;
            }
          
            if (string.IsNullOrWhiteSpace(cbPrinerModel.Text))
            {
                ShowMessage("打印机型号不能为空！");
                return false;
            }
            int leftMargin = 0;
            int topMargin = 0;
            int wordNumber = 0;

            if (!Int32.TryParse(txtLeftMargin.Text, out leftMargin))
            {
                txtLeftMargin.SelectAll();
                txtLeftMargin.Focus();
                ShowMessage("请输入左边距！");
                return false;
            }
            if (!Int32.TryParse(txtTopMargin.Text, out topMargin))
            {
                txtTopMargin.SelectAll();
                txtTopMargin.Focus();
                ShowMessage("请输入上边距！");
                return false;
            }
            if (!Int32.TryParse(txtWordNumber.Text, out wordNumber))
            {
                txtWordNumber.SelectAll();
                txtWordNumber.Focus();
                ShowMessage("请输每行字数！");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 添加打印机（到内存中，只添加完信息返回给调用者，此方法不与数据库交互，数据库交互由调用者进行，期间网络服务器进行）
        /// </summary>
        void AddPrinter()
        {
            try
            {
                // Values are converted again from the text boxes; CheckInput has already shown
                // that the three numeric fields parse, and Convert.ToInt32 on a null SelectedValue
                // gives 0. FontSize uses TemplateFormatHelper's conversion, not the
                // ConvertToPosFontSize that TestPrinter uses. LineHeight is fixed at 20 and the
                // printer starts enabled.
                PhysicalPrinter physicalPrinterDispatcher = new PhysicalPrinter
               {
                   Title = this.txtPrinterName.Text.Trim(),
                   Ip = this.txtPrinterIp.Text.Trim(),
                   Model = Convert.ToInt32(cbPrinerModel.SelectedValue),
                   FontSize = TemplateFormatHelper.ConvertToPosFontSize(cbFontSize.Text.Trim()),
                   IsEnabled = true,
                   LeftPad = Convert.ToInt32(txtLeftMargin.Text.Trim()),
                   LineHeight = 20,
                   LineMaxStringLength = Convert.ToInt32(txtWordNumber.Text.Trim()),
                   TopPad = Convert.ToInt32(txtTopMargin.Text.Trim()),
                   ComputerIp = txtComputerIp.Text
               };

                
               // Tag receives the list object itself, holding the printer built here; storing it
               // is left to the caller.
               newlocalPrintersList.Add(physicalPrinterDispatcher);
                 ///把资料给返回调用者
               this.Tag = newlocalPrintersList;

            }
            catch (Exception ex)
            {
                // Any conversion failure is wrapped with a fixed message, and since btnAdd_Click
                // shows ex.Message, the user sees that message rather than the inner one.
                throw new Exception("添加打印机错误。", ex);
            }
        }
        ///<summary>
        /// 测试打印机
        /// </summary>
        void TestPrinter()
        {
            try
            {
                // Convert.ToUInt32 throws on a negative margin even though the input check
                // accepted it; the failure surfaces through the outer catch.
                uint leftPad = Convert.ToUInt32(txtLeftMargin.Text);
                uint doublePrintType = 0;
                uint doublePrintSignal = 0;
                // Font text becomes a code and then the print flags, e.g. 倍高宽 gives 11, which
                // gives doublePrintType 32 and doublePrintSignal 16.
                GetPosFontSize(ConvertToPosFontSize(cbFontSize.Text.Trim()), out doublePrintType, out doublePrintSignal);
                //以下为esponHelper的测试代码
                EsponCommandHelper eHelper = new EsponCommandHelper();
                eHelper.Open(txtPrinterIp.Text.Trim());

                try
                {
                    // A failure while feeding the top margin is ignored, so the test line is still
                    // printed.
                    eHelper.FeedLines(Convert.ToUInt32(txtTopMargin.Text.Trim()));
                }
                catch (Exception)
                {
                    ;
                }

                // The test line is the printer name, then the model text and 测试, followed by three
                // newlines.
                eHelper.Print(txtPrinterName.Text + cbPrinerModel.Text + "测试" + "\n\n\n", leftPad, doublePrintType, doublePrintSignal, 0, 0);
                eHelper.FeedLines(2);
                // After printing, two more lines are fed, the paper is half-cut, the buzzer sounds
                // and the connection is closed, in that order.
                eHelper.CutPaper(eHelper.GetCutModelHalf(), 0);
                eHelper.Buzzer();
                eHelper.Close(); //关闭打印机连接
            }
            catch (Exception  ex)
            {
                // The wrapped message keeps the inner message after the 测试错误 prefix, and
                // btnTest_Click shows it.
                throw new Exception(string.Format("测试错误:{0}",ex.Message),ex);
            }
        }

        /// <summary>
        /// 将从数据库查出的文字型字号转换为字号对应的数值（需参考表）
        /// </summary>
        /// <param name="font">字号</param>
        /// <returns>转换为字号对应的数值（需参考表）</returns>
        int ConvertToPosFontSize(string font)
        {
            int i = 0;
            // Unknown text, including an empty combo box, maps to 0.
            switch (font)
            {
                case "普通":
                    i = 8;
                    break;
                case "倍宽":
                    i = 9;
                    break;
                case "倍高":
                    i = 10;
                    break;
                case "倍高宽":
                    i = 11;
                    break;
                default:
                    i = 0;
                    break;
            }
            return i;
        }
        ///<summary>
        /// 获取字号代号对应的esponHelper中的字号代码
        /// </summary>
        /// <param name="docFontSizeNo">字号代号</param>
        /// <param name="w">用于返回已找到的esponHelper中的doublePrintType</param>
        /// <param name="h">用于返回已找到的esponHelper中的doublePrintSignal</param>
        void GetPosFontSize(int docFontSizeNo, out uint w, out uint h)
        {
            // 9 (倍宽) sets w to 32, 10 (倍高) sets h to 16, and 11 sets both; 8 and any other code
            // give 0 for both.
            switch (docFontSizeNo)
            {
                case 8:
                    w = 0;
                    h = 0;
                    break;
                case 9:
                    h = 0;
                    w = 32;
                    break;
                case 10:
                    h = 16;
                    w = 0;
                    break;
                case 11:
                    h = 16;
                    w = 32;
                    break;
                default:
                    w = 0;
                    h = 0;
                    break;
            }

        }

        ///<summary>
        /// 提示框（新）
        /// </summary>
        void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // The as-cast gives null if the resource is not a Storyboard, and in that case only
            // the title changes.
            Storyboard sb = this.FindResource("Story4Hint") as Storyboard;
            if (sb != null)
            {
                sb.Begin(this);
            }
        }

        ///<summary>
        /// 显示提示信息
        /// </summary>
        /// 传入提示内容
        private void ShowMessage(string message, bool isWarring = false)
        {
            // Each call builds a fresh delegate and invokes it at once, so the hint shows the
            // latest message and restarts its animation.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }

         
        /// <summary>
        /// 键盘工具
        /// </summary>
        void KeyboradTool()
        {
            //如果已经开启，就关闭
            if (KeyboardUtils.isKeyboardOpen)
            {
                // This works as a toggle: a second press closes the keyboard that the first press
                // opened.
                EldeNia.UIL.Custom.KeyboardUtils.EndKeyboradHelper();
                return;
            }
            
            double MarginX = -10;

            //设定显示模式和位置，并开启键盘
            bool isbitemview = true;
            // Otherwise it opens the full keyboard at the bottom of this window, passing MarginX
            // of -10 and 0 as the offsets.
            KeyboardUtils.StartKeyboardHelper(this, EldeNia.UIL.Custom.KeyboardUtils.EnumConfiguration.FullKeyboard, EldeNia.UIL.Custom.KeyboardUtils.EnumDirection.Bottom, isbitemview, false, MarginX, 0d, false);
        }
         

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        private void txtPrinterName_LostFocus(object sender, RoutedEventArgs e)
        {
            const string value = "(网络)";
            var removelist = value.ToArray();
            // TrimEnd strips any trailing run of the characters (, 网, 络 and ), so the suffix is
            // never doubled. For example, Bar(网络) becomes Bar and then Bar(网络) again, while a
            // blank name stays without a suffix.
            txtPrinterName.Text = txtPrinterName.Text.TrimEnd(removelist);
            if (txtPrinterName.Text.Trim() != string.Empty)
            {
                txtPrinterName.Text = txtPrinterName.Text + value;
            }
        }
    }
}
