/*
 * A dialog for editing one label printer's settings. On load it fills the model list with label
 * models only, then copies the given PhysicalPrinter into the text boxes, putting in defaults
 * where values are unset. Save runs CheckInput, writes the parsed values back into that same
 * printer object, stores it in Tag and closes with DialogResult true. Test runs the same checks,
 * also requires the label-printer choice, and then prints three sample lines through
 * LabelTscHelper to the printer named by Title. Every message goes through ShowMessage, which
 * shows it in the HintCenter control and plays a hint animation.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services;
using Quavenor.Services.Printer;
using EldeNia.UIL;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// DialogLablePrinterEdit.xaml 的交互逻辑
    /// </summary>
    public partial class DialogLablePrinterEdit : BaseDialog
    {
        /// <summary>
        /// The printer being edited, which is changed in place rather than copied. It stays null
        /// when the parameterless constructor is used, so Init then leaves the fields empty.
        /// </summary>
        PhysicalPrinter _physicalPrinter = null;

        /// <summary>
        /// Set again to OnMessageTrigger on every ShowMessage call before it is invoked.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;

        public DialogLablePrinterEdit()
        {
            InitializeComponent();
        }

        public DialogLablePrinterEdit(PhysicalPrinter physicalPrinter)
        {
            InitializeComponent();
            this._physicalPrinter = physicalPrinter;
        }

        #region 窗体事件
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The model list must be bound before Init, so that setting SelectedValue in Init can
            // find a matching item.
            WinLoad();
            Init();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            if (CheckInput())
            {
                try
                {
                    // When EditPrinter throws, its wrapped exception is caught here. DialogResult
                    // is set to false and the message is shown.
                    EditPrinter();
                    ShowMessage("编辑成功。");
                    DialogResult = true;
                }
                catch (Exception ex)
                {
                    this.DialogResult = false;
                    ShowMessage(ex.Message);
                }
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.DialogResult = false;
            }
        }
        #endregion

        #region  测试
        private void btnTest_Click(object sender, RoutedEventArgs e)
        {
            // CheckInputForTest runs all the save checks first, so a test print only uses values
            // that parse as integers.
            if (CheckInputForTest())
            {
                try
                {
                    TestPrinter();
                }
                catch (Exception ex)
                {
                    ShowMessage(ex.Message);
                }
            }
        }
        #endregion

        #region 方法
        private void WinLoad()
        {
            BindPrinterModel();
        }

        /// <summary>
        /// 绑定打印机型号
        /// </summary>
        private void BindPrinterModel()
        {
            try
            {
                //绑定数据及数据格式
                cbPrinerModel.ItemsSource = TemplateFormatHelper.GetPrinterModel().Where(p => p.ModelName.Contains("标签"));
            }
            catch (Exception)
            {
                ShowMessage("加载打印机型号错误。");
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                if (_physicalPrinter != null)
                {
                    txtPrinterName.Text = this._physicalPrinter.Title;
                    // A missing model selects -1, which leaves the combo with no selection unless
                    // some item has that value. CheckInput then rejects the empty model text.
                    cbPrinerModel.SelectedValue = this._physicalPrinter.Model == null ? -1 : _physicalPrinter.Model.Value;
                    cbIsLabelPrinter.Text = this._physicalPrinter.IsLablePrinter ? "是" : "否";
                    // A font size of 8 or less, including null (read as 0), shows 24. That matches
                    // the minimum CheckInput enforces. For example, a stored 12.0 shows 24, while
                    // 28.6 shows 29 because Convert.ToInt32 rounds.
                    txtFontSize.Text = this._physicalPrinter.FontSize.GetValueOrDefault() <= 8 ? 24.ToString() : Convert.ToInt32(this._physicalPrinter.FontSize.GetValueOrDefault()).ToString();
                    txtLeftPad.Text = this._physicalPrinter.LeftPad.ToString();
                    txtLineHeight.Text = this._physicalPrinter.LineHeight.ToString();
                    txtTopPad.Text = this._physicalPrinter.TopPad.ToString();
                    // A stored width or height of 0 means unset. The box then shows 40 by 30
                    // instead, which is the size a test print would use.
                    txtWdith.Text = _physicalPrinter.Width == 0 ? "40" : _physicalPrinter.Width.ToString();
                    txtHeight.Text = _physicalPrinter.Height == 0 ? "30" : _physicalPrinter.Height.ToString();
                    txtComputerIp.Text = _physicalPrinter.ComputerIp;
                }
            }
            catch (Exception)
            {
                ShowMessage("获取打印机信息出错。");
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, with one message each. The
        /// order is model, width, height, font size, left padding, top padding, line height, then
        /// the optional IP. Only width and height must be above 0. Padding and line height only
        /// have to parse as integers, so negative values pass.
        /// </summary>
        private bool CheckInput()
        {
            if (string.IsNullOrWhiteSpace(cbPrinerModel.Text))
            {
                ShowMessage("打印机型号不能为空！");
                return false;
            }
            int tmp = 0;
            bool isSucess = Int32.TryParse(this.txtWdith.Text, out tmp);
            if (!isSucess)
            {
                this.ShowMessage("宽度输入不正确！");
                return false;
            }
            if (tmp <= 0)
            {
                this.ShowMessage("宽度必须大于0！");
                return false;
            }

            int tmp2 = 0;
            bool isSucess2 = Int32.TryParse(this.txtHeight.Text, out tmp2);
            if (!isSucess2)
            {
                this.ShowMessage("高度输入不正确！");
                return false;
            }
            if (tmp2 <= 0)
            {
                this.ShowMessage("高度必须大于0！");
                return false;
            }

            // The starting values are overwritten by TryParse. The variable named lineHeight
            // actually holds the font size here.
            int temp1 = 0, temp2 = 0, temp3 = 3, lineHeight = 0;
            if (!int.TryParse(this.txtFontSize.Text, out lineHeight))
            {
                this.txtFontSize.SelectAll();
                this.txtFontSize.Focus();
                this.ShowMessage("请输入字体大小！");
                return false;
            }
            else
            {
                // A font size below 24 is rejected. For example, 20 fails and 24 passes.
                if (lineHeight < 24)
                {
                    this.ShowMessage("字体不能太小，推荐大于等于24！");
                    return false;
                }
            }
            if (!int.TryParse(this.txtLeftPad.Text, out temp1))
            {
                this.txtLeftPad.SelectAll();
                this.txtLeftPad.Focus();
                ShowMessage("请输入左边距！");
                return false;
            }
            if (!int.TryParse(this.txtTopPad.Text, out temp2))
            {
                this.txtTopPad.SelectAll();
                this.txtTopPad.Focus();
                ShowMessage("请输入上边距！");
                return false;
            }
            if (!int.TryParse(this.txtLineHeight.Text, out temp3))
            {
                this.txtLineHeight.SelectAll();
                this.txtLineHeight.Focus();
                ShowMessage("请输行间距！");
                return false;
            }

            // The IP box is optional. When it is empty or null, no format check runs.
            if (!string.IsNullOrEmpty(this.txtComputerIp.Text))
            {
                string pattern = @"((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)";
                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(pattern);
                if (!re.IsMatch(txtComputerIp.Text.Trim()))
                {
                    ShowMessage("请输入正确的电脑IP！");
                    return false;
                }
            }

            return true;
        }

        private bool CheckInputForTest()
        {
            bool tmp = CheckInput();
            // Compares against the visible combo text "否" (no). Any other text, including an empty
            // one, lets the test go ahead.
            if(tmp &&this.cbIsLabelPrinter.Text.Equals("否")){
                this.ShowMessage("此打印机不是标签打印机，不能打印标签！");
                return false;
            }
            return tmp;
        }

        /// <summary>
        /// 编辑打印机
        /// </summary>
        private void EditPrinter()
        {
            try
            {
                // The values already passed CheckInput. Convert.ToSingle still accepts them
                // because every integer string converts to a float. The model comes from
                // SelectedValue, not from the typed text.
                this._physicalPrinter.Model = Convert.ToInt32(cbPrinerModel.SelectedValue);
                // Saving always marks the printer enabled, whatever its earlier state.
                this._physicalPrinter.IsEnabled = true;
                this._physicalPrinter.IsLablePrinter = this.cbIsLabelPrinter.Text.Equals("是");
                this._physicalPrinter.Width = int.Parse(this.txtWdith.Text);
                this._physicalPrinter.Height = int.Parse(this.txtHeight.Text);
                this._physicalPrinter.FontSize = Convert.ToSingle(this.txtFontSize.Text);
                this._physicalPrinter.LeftPad = Convert.ToSingle(this.txtLeftPad.Text);
                this._physicalPrinter.LineHeight = Convert.ToSingle(this.txtLineHeight.Text);
                this._physicalPrinter.TopPad = Convert.ToSingle(this.txtTopPad.Text);
                this._physicalPrinter.Width = Convert.ToInt32(this.txtWdith.Text);
                this._physicalPrinter.Height = Convert.ToInt32(this.txtHeight.Text);
                this._physicalPrinter.ComputerIp = this.txtComputerIp.Text;
                // Tag carries the edited object back to whoever opened the dialog, alongside
                // DialogResult true.
                this.Tag = this._physicalPrinter;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with a fixed message, and the cause is kept as
                // InnerException. A null _physicalPrinter also ends here.
                throw new Exception("编辑打印机错误。", ex);
            }
        }

        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // When the Story4Hint resource is not a Storyboard, the title still changes but no
            // animation plays.
            Storyboard sbHint = this.FindResource("Story4Hint") as Storyboard;
            if (sbHint != null)
            {
                sbHint.Begin(this);
            }
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            // The isWarring flag does not change how the message is shown.
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }

        private void TestPrinter()
        {
            try
            {
                // Three fixed sample lines are printed, one per row, so the layout settings can be
                // checked on real paper.
                List<string> testInfos = new List<string>();
                testInfos.Add("名称：" + "天下美食");
                testInfos.Add("价格：" + "99");
                testInfos.Add("备注：" + "口感好");
              
               
                int paddingLeft = 0;
                paddingLeft = Convert.ToInt32(this.txtLeftPad.Text);
                int paddingTop = 0;
                paddingTop = Convert.ToInt32(this.txtTopPad.Text);
                int fontSize = 0;
                fontSize = Convert.ToInt32(this.txtFontSize.Text);
              
                int lineHeight = Convert.ToInt32(txtLineHeight.Text);
                int labelWidth = Convert.ToInt32(this.txtWdith.Text);
                int labelHeight = Convert.ToInt32(this.txtHeight.Text);

                // The port is opened by the printer's Title. Setup sends the width and height
                // entered in the boxes rather than the saved ones, so unsaved edits can be tested.
                LabelTscHelper.openport(this._physicalPrinter.Title);
                LabelTscHelper.setup(labelWidth.ToString(), labelHeight.ToString(), "4", "8", "0", "0", "0");
                LabelTscHelper.clearbuffer();
                LabelTscHelper.sendcommand("GAP 3 mm, 0 mm");//设置间隙距离，无间隙时的距离 间隙宽width，无间隙时为多少个mm高height，无间隙时为0 再加上此参数，打印标签时不用再传正数
                LabelTscHelper.sendcommand("DIRECTION 1,0");//设置标签方向  跟后面的横坐标有关
                LabelTscHelper.sendcommand("REFERENCE 0,0");//设置参考轴  跟后面的纵坐标有关
                LabelTscHelper.sendcommand("OFFSET 0 mm");//设置偏移量  有些标签纸这个用不到

                foreach (string s1 in testInfos)
                {
                    int rotation1 = 0;
                    LabelTscHelper.windowsfont(paddingLeft, paddingTop, fontSize, 0, rotation1, 0, "宋体", s1);
                    // Each line moves down by the font size plus the line spacing. For example,
                    // top 10, font 24 and spacing 6 place the three lines at y = 10, 40 and 70.
                    paddingTop += fontSize + lineHeight;
                }
                // After printing, the port is closed. An exception thrown before this point skips
                // closeport and surfaces as a "测试错误" message.
                LabelTscHelper.printlabel("1", "1");//设置打印份数
                LabelTscHelper.closeport();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("测试错误:{0}", ex.Message), ex);
            }
        }

      

        ///<summary>
        ///通过文本小号判断放大情况
        /// </summary>
        private void GetPosFontSize(int docFontSizeNo, out uint w, out uint h)
        {
            // Codes 8 to 11 combine a width value (0 or 32) with a height value (0 or 16). For
            // example, 11 gives w = 32 and h = 16. Any other code gives both 0, the same as 8, so
            // both out values are always assigned.
            switch (docFontSizeNo)
            {
                case 8: //一般文字宽度为正常的1倍
                    w = 0; h = 0;
                    break;
                case 9: //文字宽度为正常的2倍
                    h = 0; w = 32;
                    break;
                case 10: //文字高度为正常的2倍        //这些很容易理解，32表示宽度变大，11表示高、宽都默认变大
                    h = 16; w = 0;
                    break;
                case 11: //文字高度，宽度部位正常的2倍
                    h = 16; w = 32;
                    break;
                default:
                    w = 0; h = 0;
                    break;
            }
        }

        /// <summary>
        ///通过文本转换成小号
        /// </summary>
        private int ConvertToPosFontSize(string font)
        {
            int fontsize = 0;
            // Maps the four display names to codes 8 to 11. Any other name, including null, gives
            // 0, which GetPosFontSize treats like normal size.
            switch (font)
            {
                case "普通":
                    fontsize = 8;
                    break;
                case "倍宽":
                    fontsize = 9;
                    break;
                case "倍高":
                    fontsize = 10;
                    break;
                case "倍高宽":
                    fontsize = 11;
                    break;
                default:
                    fontsize = 0;
                    break;
            }
            return fontsize;
        }

        private string ConvertToPosFontName(int fontSize)
        {
            string fontName = "普通";
            // This is the reverse of ConvertToPosFontSize. Unknown codes such as 0 fall back to
            // "普通", so an unknown name round-trips to normal.
            switch (fontSize)
            {
                case 8://一般文字宽度为正常的1倍
                   fontName = "普通";
                    break;
                case 9: //文字宽度为正常的2倍
                    fontName = "倍宽";
                    break;
                case 10: //文字高度为正常的2倍        //这些很容易理解，32表示宽度变大，11表示高、宽都默认变大
                    fontName = "倍高";
                    break;
                case 11: //文字高度，宽度部位正常的2倍
                    fontName = "倍高宽";
                    break;
                default:
                    fontName = "普通";
                    break;
            }
            return fontName;
        }


        #endregion




        private void KeyboradTool()
        {
            //强制关闭
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
                return;
            }
            // The keyboard opens as a full layout along the bottom edge with an offset of -10.
            // With clickKeepOpen set to true, it stays open when clicked.
            double offset = -10;
            bool clickKeepOpen = true;
            KeyboardUtils.StartKeyboardHelper(this
                , KeyboardUtils.EnumConfiguration.FullKeyboard
                , KeyboardUtils.EnumDirection.Bottom
                , clickKeepOpen
                , false
                , offset
                , 0
                , false);
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
    }
}
