/*
 * Dialog that edits an existing PhysicalPrinter record and can send a test slip to it. On load the
 * model list is bound first, and then the fields are filled from the given printer. Save runs
 * CheckInput, then EditPrinter, which writes the form back into the same object and puts it in
 * Tag. Test runs CheckInputForTest, then TestPrinter, which talks to the printer at the entered
 * IP. The font choice is held as a text name in cbFontSize and as a number from 8 to 11 for the
 * printer, and failures are shown through ShowMessage's animated hint.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using Quavenor.Services.Printer;
using EldeNia.UIL.UI.UC;
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;
using System.Windows.Media.Animation;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.Custom;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// 编辑打印机
    /// </summary>
    public partial class DialogPrinterEdit : BaseDialog
    {
        
        /// <summary>
        /// The printer being edited. EditPrinter changes this object in place, so a failure partway
        /// through can leave some of its fields already changed.
        /// </summary>
        private PhysicalPrinter _physicalPrinter = null;
        private Printer objPrinter;
        /// <summary>
        /// Reassigned on every ShowMessage call, so it holds only the latest delegate.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;

        public DialogPrinterEdit(PhysicalPrinter physicalPrinter)
        {
            InitializeComponent();
            _physicalPrinter = physicalPrinter;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            WinLoad();
            // WinLoad must run before Init, because Init sets cbPrinerModel.SelectedIndex, which
            // can only pick an item once the model list is bound.
            Init();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // A validation failure leaves the dialog open with a hint. Only a successful
            // EditPrinter sets DialogResult to true, which closes the modal dialog with the edited
            // printer in Tag.
            if (CheckInput())
            {
                try
                {
                    EditPrinter();

                    DialogResult = true;
                }
                catch (Exception ex)
                {
                    // EditPrinter wraps any failure in an exception whose message is 编辑打印机错误。, and
                    // that text is what the hint shows.
                    DialogResult = false;
                    ShowMessage(ex.Message, false);
                }
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape cancels in the same way as the cancel button.
            if (e.Key == Key.Escape) DialogResult = false;
        }

        private void btnTest_Click(object sender, RoutedEventArgs e)
        {
            // The test path has its own checks, and its failures only show a hint, so the dialog
            // stays open.
            if (CheckInputForTest())
            {
                try
                {
                    TestPrinter();
                }
                catch (Exception ex)
                {
                    ShowMessage(ex.Message, false);
                }
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void WinLoad()
        {
            BindPrinterModel();
        }

        /// <summary>
        /// 加载打印机型号
        /// </summary>
        private void BindPrinterModel()
        {
            try
            {
                cbPrinerModel.ItemsSource = TemplateFormatHelper.GetPrinterModel();
            }
            catch (Exception)
            {
                ShowMessage("加载打印机型号错误。", false);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // With a null printer nothing is filled in, and the fields stay as they are.
                if (_physicalPrinter != null)
                {
                    txtPrinterName.Text = _physicalPrinter.Title;
                    txtPrinterIp.Text = _physicalPrinter.Ip;
                    // Model numbers are treated as 1-based list positions: a Model of 3 selects
                    // the third item (index 2), and a missing Model leaves nothing selected (-1).
                    cbPrinerModel.SelectedIndex = _physicalPrinter.Model.HasValue ? _physicalPrinter.Model.Value - 1 : -1;
                    // A stored size other than 8 to 11 shows as 普通.
                    cbFontSize.Text = ConvertToPosFontName(Convert.ToInt32(_physicalPrinter.FontSize));
                    
                    txtLeftMargin.Text = _physicalPrinter.LeftPad.ToString();
                    txtTopMargin.Text = _physicalPrinter.TopPad.ToString();
                    txtWordNumber.Text = _physicalPrinter.LineMaxStringLength.ToString();
                    txtComputerIp.Text = _physicalPrinter.ComputerIp;
  
                }
            }
            catch (Exception)
            {
                // A failure here, such as a conversion error, is reported, and the fields filled
                // before it keep their values.
                ShowMessage("获取打印机信息出错。", false);
            }
        }

        /// <summary>
        /// 检查输入是否已经填写
        /// </summary>
        /// <returns>已填写返回true,否则返回false</returns>
        private bool CheckInput()
        {
            // The checks run in order, and the first one that fails shows its message and stops
            // validation.
            if (string.IsNullOrWhiteSpace(txtPrinterIp.Text))
            {
                ShowMessage("打印机IP不能为空！", false);
                return false;
            }

            string p = @"((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)";
            Regex r = new Regex(p);
            if (!r.IsMatch(txtPrinterIp.Text.Trim()))
            {
                ShowMessage("请输入正确的打印机IP！", false);
                return false;
            }

            if (string.IsNullOrWhiteSpace(cbPrinerModel.Text))
            {
                ShowMessage("打印机型号不能为空！", false);
                return false;
            }

            // The parsed numbers are discarded. TryParse only proves that each box holds a whole
            // number, so negative values such as -5 pass, and EditPrinter parses the text again.
            int iLeftMargin = 0, iTopMargin = 0, iWordNumber=0;
            if (!int.TryParse(txtLeftMargin.Text, out iLeftMargin))
            {
                txtLeftMargin.SelectAll();
                txtLeftMargin.Focus();
                ShowMessage("请输入左边距！", false);
                return false;
            }
            if (!int.TryParse(txtTopMargin.Text, out iTopMargin))
            {
                txtTopMargin.SelectAll();
                txtTopMargin.Focus();
                ShowMessage("请输入上边距！", false);
                return false;
            }
            if (!int.TryParse(txtWordNumber.Text, out iWordNumber))
            {
                txtWordNumber.SelectAll();
                txtWordNumber.Focus();
                ShowMessage("请输每行字数！", false);
                return false;
            }

            // The computer IP is optional, and empty text skips the check. Whitespace-only text is
            // not empty here, so it is trimmed and then fails the match.
            if (!string.IsNullOrEmpty(txtComputerIp.Text))
            {
                string m = @"((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)";
                Regex n = new Regex(m);
                if (!n.IsMatch(txtComputerIp.Text.Trim()))
                {
                    ShowMessage("请输入正确的电脑IP！", false);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检查输入是否已经填写
        /// </summary>
        /// <returns>已填写返回true,否则返回false</returns>
        private bool CheckInputForTest()
        {
            // Unlike CheckInput, this requires a printer name, which is printed on the test slip,
            // but it checks neither the IP format nor the computer IP.
            if (string.IsNullOrWhiteSpace(txtPrinterName.Text))
            {
                ShowMessage("打印机名称不能为空！", false);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtPrinterIp.Text))
            {
                ShowMessage("打印机IP不能为空！", false);
                return false;
            }
            if (string.IsNullOrWhiteSpace(cbPrinerModel.Text))
            {
                ShowMessage("打印机型号不能为空！", false);
                return false;
            }

            int iLeftMargin = 0, iTopMargin = 0, iWordNumber=0;
            if (!int.TryParse(txtLeftMargin.Text, out iLeftMargin))
            {
                txtLeftMargin.SelectAll();
                txtLeftMargin.Focus();
                ShowMessage("请输入左边距！", false);
                return false;
            }
            if (!int.TryParse(txtTopMargin.Text, out iTopMargin))
            {
                txtTopMargin.SelectAll();
                txtTopMargin.Focus();
                ShowMessage("请输入上边距！", false);
                return false;
            }
            if (!int.TryParse(txtWordNumber.Text, out iWordNumber))
            {
                txtWordNumber.SelectAll();
                txtWordNumber.Focus();
                ShowMessage("请输每行字数！", false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 编辑打印机
        /// </summary>
        private void EditPrinter()
        {
            try
            {             
                // These conversions run only after CheckInput, so the Convert.ToInt32 calls get
                // text that int.TryParse already accepted.
                _physicalPrinter.Ip = txtPrinterIp.Text.Trim();
                _physicalPrinter.Model = Convert.ToInt32(cbPrinerModel.SelectedValue);
                _physicalPrinter.FontSize = TemplateFormatHelper.ConvertToPosFontSize(cbFontSize.Text.Trim());
                // Saving always enables the printer and sets LineHeight to 20, whatever values
                // they held before.
                _physicalPrinter.IsEnabled = true;
                _physicalPrinter.LeftPad = Convert.ToInt32(txtLeftMargin.Text.Trim());
                _physicalPrinter.LineHeight = 20;
                _physicalPrinter.LineMaxStringLength = Convert.ToInt32(txtWordNumber.Text.Trim());
                _physicalPrinter.TopPad = Convert.ToInt32(txtTopMargin.Text.Trim());
                _physicalPrinter.ComputerIp = txtComputerIp.Text;

                // Tag carries the edited object out of the dialog along with DialogResult.
                this.Tag = _physicalPrinter;
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException, while the hint shows only the
                // outer message.
                throw new Exception("编辑打印机错误。", ex);
            }
        }

        #region 显示消息提示
        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="message">消息内容</param>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            // FindResource throws if the key is missing, so the null check guards only against a
            // resource of another type.
            Storyboard storyboard = FindResource("Story4Hint") as Storyboard;
            if (storyboard != null) storyboard.Begin(this);
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="isWarring">是否警告</param>
        private void ShowMessage(string message, bool isWarring = false)
        {
            // A new delegate over OnMessageTrigger is created on each call and invoked at once, so
            // the hint updates synchronously.
            this.messageTrigger = new ControlHint.DelegateMessageTrigger(this.OnMessageTrigger);
            this.messageTrigger(message);
        }

        #endregion

        /// <summary>
        /// 测试打印
        /// </summary>
        private void TestPrinter()
        {
            try
            {
                // Convert.ToUInt32 throws for a negative margin such as -5, even though
                // CheckInputForTest accepted it. That error reaches the outer catch and is shown
                // as a 测试错误 message.
                uint iLeftMargin = Convert.ToUInt32(txtLeftMargin.Text);
                uint w, h;
                // The font name is turned into a code from 8 to 11 and then into width and height
                // values. For example, 倍高 gives 10, which gives h = 0x0010 and w = 0.
                GetPosFontSize(ConvertToPosFontSize(cbFontSize.Text.Trim()), out w, out h);

                EsponCommandHelper posApi = new EsponCommandHelper();
                posApi.Open(txtPrinterIp.Text.Trim());
                //off line waning not process
                try
                {
                    // Feeds as many lines as the top margin before the text is printed.
                    posApi.FeedLines(Convert.ToUInt32(txtTopMargin.Text.Trim()));
                }
                catch (Exception)
                {
                }
                // The slip text is the name, the model text and 测试, followed by three newlines,
                // printed with the left margin and the font values.
                posApi.Print(txtPrinterName.Text + cbPrinerModel.Text + "测试" + "\n\n\n", iLeftMargin, w, h, 0, 0);
                posApi.FeedLines(2);
                // After feeding two more lines, the paper is cut in the helper's half-cut mode and
                // the connection is closed.
                posApi.CutPaper(posApi.GetCutModelHalf(), 0);
                posApi.Close();
            }
            catch (Exception ex)
            {
                // The inner message is copied into the new message because btnTest_Click shows
                // only ex.Message.
                throw new Exception(string.Format("测试错误:{0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Unknown codes, including the 0 that ConvertToPosFontSize returns for an unrecognized
        /// name, fall to the default and get the same zero values as 8.
        /// </summary>
        private void GetPosFontSize(int docFontSizeNo, out uint w, out uint h)
        {
            switch (docFontSizeNo)
            {
                case 8: h = 0; w = 0; break;
                case 9: h = 0; w = 0x0020; break;
                case 10: h = 0x0010; w = 0; break;
                case 11: h = 0x0010; w = 0x0020; break;
                default: h = 0; w = 0; break;
            }
        }


        /// <summary>
        /// 转换成打印字体大小格式
        /// </summary>
        /// <param name="font">字体大小描述</param>
        /// <returns>整形打印字体大小</returns>
        private int ConvertToPosFontSize(string font)
        {
            // Maps the four names offered for the font size to 8 through 11. Any other text,
            // including empty text, gives 0.
            int iPosFont = 0;
            switch (font)
            {
                case "普通":
                    iPosFont = 8;
                    break;
                case "倍宽":
                    iPosFont = 9;
                    break;
                case "倍高":
                    iPosFont = 10;
                    break;
                case "倍高宽":
                    iPosFont = 11;
                    break;
                default:
                    iPosFont = 0;
                    break;
            }
            return iPosFont;
        }

        /// <summary>
        /// 转换为名称
        /// </summary>
        /// <param name="fontSize"></param>
        /// <returns></returns>
        private string ConvertToPosFontName(int fontSize)
        {
            // This is the inverse of ConvertToPosFontSize for 8 to 11, so 9 becomes 倍宽 and then 9
            // again. Any other value, including 0, shows as 普通, which converts back to 8.
            string posFontName = "普通";
            switch (fontSize)
            {
                case 8:
                    posFontName =  "普通";
                    break;
                case 9:
                    posFontName =  "倍宽";
                    break;
                case 10:
                    posFontName =  "倍高";
                    break;
                case 11:
                    posFontName =  "倍高宽";
                    break;
                default:
                    posFontName =  "普通";
                    break;
            }
            return posFontName;
        }


        private void KeyboradTool()
        {
            // The button works as a toggle: a click while the on-screen keyboard is open closes it
            // instead of opening another.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
                return;
            }
            double offset = -10d;
            bool isUseWindowPosition = true;
            // Opens the full keyboard at the bottom, placed by the window's position, with an
            // offset of -10.
            KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, isUseWindowPosition, false, offset, 0d, false);
        }
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

       
    }
}
