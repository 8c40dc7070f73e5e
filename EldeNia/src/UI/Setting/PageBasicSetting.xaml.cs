/*
 * Backs a WPF settings page for printers and print options, reading and saving everything through
 * PosClient.PosService. On load it fetches the print template into printerDispatcher, merges
 * locally installed printer titles with saved printer records into localPrintersList, shows each
 * stored option, and writes the template back once. Printer add, edit, delete and save each
 * re-fetch the template, put localPrintersList in as its printer list and save it again. Each
 * option control gets its saved value before its change handler is attached, so only user changes
 * are saved. Results show as a green or red hint through MessageInfoShow.
 */
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services.Printer;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// PageBasicSetting.xaml 的交互逻辑
    /// </summary>
    public partial class PageBasicSetting : Page
    {
        #region 私有字段

        /// <summary>
        /// A printer whose title ends with this suffix is shown read-only, cannot be test-printed
        /// and keeps its delete button enabled.
        /// </summary>
        private const string NetPrintFlag = "(网络)";
        private const string mode_Normal = "桌台模式";
        private const string mode_Pos = "无桌台模式";

        /// <summary>
        /// Template loaded on page load and reloaded by AddPrinter, EditPrinter and DelPrinter;
        /// SavePrinterSetting edits the printers in its list and the save button writes it.
        /// </summary>
        private PrinterDispatcher printerDispatcher;

        /// <summary>
        /// Printer objects behind lstPrinter; the same list is assigned to
        /// printerDispatcher.PhysicalPrinters after each rebuild, so both views stay aligned.
        /// </summary>
        private List<PhysicalPrinter> localPrintersList = new List<PhysicalPrinter>();

        /// <summary>
        /// 是否第一次保存
        /// 第一次保存所有配置页面
        /// </summary>
        private bool isFirstSave = false;

        #endregion

        public PageBasicSetting()
        {
            InitializeComponent();
            // Setup runs on Loaded rather than here because it calls the service and fills
            // controls that should already be in place.
            this.Loaded += PageBasicSetting_Loaded;
        }

        #region 页面加载

        /// <summary>
        /// Stops right away if the template cannot be loaded, since every later step and the final
        /// SaveTemplate need printerDispatcher. The closing save writes back the printer list that
        /// LoadPhysicalPrinters rebuilt.
        /// </summary>
        private void PageBasicSetting_Loaded(object sender, RoutedEventArgs e)
        {
            //先加载模板 加载失败无法保存任何信息 终止后续操作
            if (!LoadPrintTemplate()) return;

            //加载打印机列表
            LoadPhysicalPrinters();
            //加载是否打印退菜
            LoadIsRemove();
            //加载是否打印二维码
            InitChkPrintBarCode();
            //加载打印套餐样式
            InitPrintPakcageStyle();
            //加载是否打印分类
            InitPrintCategory();
            //小票默认打印类型
            InitBillPrintType();
            //是否显示赠品价格
            InitShowOriginalPriceForGift();
            //加载是否打印套餐名称
            InitkPrintPackageName();
            //加载Panpom模式 - NORMAL/POS
            InitQuavenorMode();
            // 是否切换到列表视图
            InitDishListView();

            //第一次保存所有页面配置，确保加载到量更新的配置项
            SaveTemplate();
        }

        /// <summary>
        /// 加载打印模板
        /// </summary>
        /// <returns></returns>
        private bool LoadPrintTemplate()
        {
            // Returns false on a null template or any service error, after showing a red hint and
            // logging the exception; a null result is turned into an exception so both cases share
            // one path.
            try
            {
                printerDispatcher = PosClient.PosService.Printer_GetTemplate();
                if (printerDispatcher == null)
                {
                    throw new Exception("加载模板失败！");
                }
                return true;
            }
            catch (Exception ex)
            {
                this.MessageInfoShow("加载模板失败！", true);
                Quavenor.Common.LogHelper.Error("进入基本设置页面错误：" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 加载打印机列表
        /// </summary>
        private void LoadPhysicalPrinters()
        {
            // printerList holds printer titles as strings, read from the locally installed
            // printers.
            var printerList = TemplateFormatHelper.GetPhysicalPrinters();
            localPrintersList.Clear();
            bool isNew = false;
            // Each local title reuses the saved record with the same title, keeping its settings,
            // or else gets a new record with defaults. Example: local titles A and B, saved
            // records A (no Ip) and N (with Ip) give localPrintersList = saved A, new B with font
            // 8, pads 5, line height 20 and 50 characters per line, then N from the loop below.
            foreach (string title in printerList)
            {
                string name = title;
                isNew = true;
                foreach (PhysicalPrinter printer in printerDispatcher.PhysicalPrinters)
                {
                    if (printer.Title == name)
                    {
                        isNew = false;
                        localPrintersList.Add(printer);
                        break;
                    }
                }
                // isNew stays true only when no saved record matched this title in the inner loop.
                if (isNew)
                {
                    PhysicalPrinter printer = new PhysicalPrinter
                    {
                        Title = name,
                        FontSize = 8,
                        IsEnabled = true,
                        LeftPad = 5,
                        TopPad = 5,
                        LineHeight = 20,
                        LineMaxStringLength = 50,
                    };
                    localPrintersList.Add(printer);
                }
            }

            // Saved records with a non-blank Ip are network printers with no local title, so they
            // are appended here. The query is lazy and runs over the saved list, so it has to be
            // used before PhysicalPrinters is cleared below.
            var netPrinters = printerDispatcher.PhysicalPrinters.Where((p) => { return !String.IsNullOrWhiteSpace(p.Ip); });
            foreach (PhysicalPrinter printer in netPrinters)
            {
                printerList.Add(printer.Title);
                localPrintersList.Add(printer);
            }

            // The transfer printer name stored for this computer's IP is added to the title list
            // unless it is already in it or is the bar name.
            string computerIp = Quavenor.Common.HostHelper.GetComputerIp();
            string transferSetting = PosClient.PosService.Printer_GetTransferPrintSetting
                                            ("PrintSettingCounter", computerIp);
            if (!printerList.Contains(transferSetting) && "吧台" != transferSetting)
            {
                printerList.Add(transferSetting);
            }

            // The list box binds straight to the rebuilt objects, so edits from SavePrinterSetting
            // change the same records that get saved.
            lstPrinter.ItemsSource = localPrintersList;

            //打印机列表发生了变化 重置
            printerDispatcher.PhysicalPrinters.Clear();
            // The saved list is cleared and replaced by the rebuilt one, so printers whose titles
            // are no longer installed and have no Ip drop out on the next save.
            printerDispatcher.PhysicalPrinters = localPrintersList;
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        private void SaveTemplate()
        {
            // Save failures here are only logged and no hint is shown, because this runs silently
            // as the last step of page load.
            try
            {
                PosClient.PosService.Printer_SaveTemplate(printerDispatcher);
            }
            catch (Exception ex)
            {
                Quavenor.Common.LogHelper.Error("保存模板失败：" + ex.ToString());
            }
        }

        /// <summary>
        /// 初始化是否打印标识
        /// </summary>
        private void LoadIsRemove()
        {
            // Index 0 is "是" (yes) and index 1 is "否" (no); the selection handler reads these
            // exact strings.
            cmb_IsRemove.Items.Clear();
            cmb_IsRemove.Items.Add("是");
            cmb_IsRemove.Items.Add("否");
            //默认选择--是
            bool isRemove = true;
            string value = PosClient.PosService.Printer_GetPrintSetting("PrintSettingIsPrintReturn");
            // The initial true is overwritten; the result depends only on how
            // TemplateGroup.GetSwitchValue reads the stored value.
            isRemove = TemplateGroup.GetSwitchValue(value);
            if (isRemove)
            {
                cmb_IsRemove.SelectedIndex = 0;
            }
            else
            {
                cmb_IsRemove.SelectedIndex = 1;
            }
            // Attached after the initial SelectedIndex is set, so loading the page does not save
            // the setting again.
            cmb_IsRemove.SelectionChanged += cmb_IsRemove_SelectionChanged;
        }

        #endregion

        private void cmb_IsRemove_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // SelectedItem is null when nothing is selected; that falls to the default branch
                // and saves true.
                string selected = cmb_IsRemove.SelectedItem as string;
                bool isRemove = true;
                switch (selected)
                {
                    case "是":
                        isRemove = true;
                        break;
                    case "否":
                        isRemove = false;
                        break;
                    default:
                        isRemove = true;
                        break;
                }
                // ParseSwitchValue turns the bool back into the stored string form that
                // GetSwitchValue reads on the next load.
                string settingValue = TemplateGroup.ParseSwitchValue(isRemove);
                PosClient.PosService.Printer_SavePrintSetting("PrintSettingIsPrintReturn", settingValue);
                this.MessageInfoShow("保存成功！");
            }
            catch (Exception)
            {
                this.MessageInfoShow("请重试！", true);
            }
        }

        /// <summary>
        /// 测试打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestPrinter_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                PhysicalPrinter printer = lstPrinter.SelectedItem as PhysicalPrinter;
                if (printer == null)
                {
                    return;
                }
                // Network-flagged titles are skipped without any hint.
                if (printer.Title.EndsWith(NetPrintFlag))
                {
                    return;
                }
                // Sends a short test text ending in three line feeds through the transfer print
                // call, with this computer's IP; any error is swallowed silently.
                PosClient.PosService.Printer_PrintTranfer(printer.Title, "测试打印\n\n\n", Quavenor.Common.HostHelper.GetComputerIp());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 保存打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSavePrinter_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Validation errors thrown by SavePrinterSetting stop the template save, and their
                // message is shown in red by the catch below.
                SavePrinterSetting();
                PosClient.PosService.Printer_SaveTemplate(printerDispatcher);
                this.MessageInfoShow("保存成功！", false);
            }
            catch (System.Exception ex)
            {
                this.MessageInfoShow(ex.Message, true);
            }
        }

        /// <summary>
        /// 添加打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPrinter_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The dialog receives the current list; on OK it returns the new printers as a
                // List<PhysicalPrinter> in Tag.
                DialogPrinterAdd dialog = new DialogPrinterAdd(localPrintersList);

                bool? result = dialog.ShowDialog();
                if (result.HasValue && result.Value)
                {
                    // If Tag is not that list type, addNew is null, AddPrinter throws, and the
                    // catch shows the failure hint.
                    var addNew = dialog.Tag as List<PhysicalPrinter>;
                    this.AddPrinter(addNew);
                    this.MessageInfoShow("添加打印机成功！", false);
                    // Selects the last added printer, which fires lstPrinter_SelectionChanged and
                    // fills the detail fields for it.
                    lstPrinter.SelectedIndex = this.localPrintersList.IndexOf(addNew.Last());
                }
            }
            catch (Exception)
            {
                this.MessageInfoShow("添加打印机失败！", true);
            }
        }

        /// <summary>
        /// 编辑打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditPrinter_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                PhysicalPrinter printer = lstPrinter.SelectedItem as PhysicalPrinter;
                if (printer == null)
                {
                    this.MessageInfoShow("请选择打印机！", true);
                    return;
                }
                // Printers with an Ip open the network edit dialog; printers without one open the
                // label printer dialog. Both return the edited printer in Tag.
                if (!string.IsNullOrEmpty(printer.Ip))
                {
                    DialogPrinterEdit dialog = new DialogPrinterEdit(printer);

                    bool? result = dialog.ShowDialog();
                    if (result.HasValue && result.Value)
                    {
                        var edit = dialog.Tag as PhysicalPrinter;
                        this.EditPrinter(edit);
                        this.MessageInfoShow("编辑打印机成功！", false);
                    }
                }
                else
                {
                    DialogLablePrinterEdit dialog = new DialogLablePrinterEdit(printer);
                    bool? result = dialog.ShowDialog();
                    if (result.HasValue && result.Value)
                    {
                        var edit = dialog.Tag as PhysicalPrinter;
                        this.EditPrinter(edit);
                        this.MessageInfoShow("编辑打印机成功！", false);
                    }
                }
            }
            catch (Exception)
            {
                this.MessageInfoShow("编辑打印机失败！", true);
            }
        }

        /// <summary>
        /// 删除打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeletePrinter_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                PhysicalPrinter printer = lstPrinter.SelectedItem as PhysicalPrinter;
                if (printer == null)
                {
                    this.MessageInfoShow("请选择打印机！", true);
                    return;
                }
                // Deletion only happens after the confirmation dialog returns true.
                bool confirm = DialogConfirm.DialogConfirmHelper("确定要删除打印机？");
                if (confirm)
                {
                    DelPrinter(printer);
                    this.MessageInfoShow("删除打印机成功！", false);
                }
            }
            catch (Exception)
            {
                this.MessageInfoShow("删除打印机失败！", true);
            }
        }

        /// <summary>
        /// Reloads the template from the service, appends the new printers to localPrintersList,
        /// puts that list in as the template's printers and saves.
        /// </summary>
        private void AddPrinter(List<PhysicalPrinter> addNew)
        {
            this.printerDispatcher = PosClient.PosService.Printer_GetTemplate();

            var printerList = TemplateFormatHelper.GetPhysicalPrinters();

            // printerList only collects titles; the saved result depends on localPrintersList
            // alone.
            var netPrinters = addNew;
            foreach (PhysicalPrinter printer in netPrinters)
            {
                printerList.Add(printer.Title);
                this.localPrintersList.Add(printer);
            }

            foreach (PhysicalPrinter printer in this.localPrintersList)
            {
                if (!printerList.Contains(printer.Title))
                {
                    printerList.Add(printer.Title);
                }
            }

            // Setting ItemsSource to null first makes the list box read the List again, since a
            // plain List<T> sends no change notifications.
            lstPrinter.ItemsSource = null;
            lstPrinter.ItemsSource = localPrintersList;

            //打印机列表发生了变化 重置
            this.printerDispatcher.PhysicalPrinters.Clear();
            this.printerDispatcher.PhysicalPrinters = this.localPrintersList;

            // Saves only when at least one printer exists.
            if (localPrintersList.Count > 0)
            {
                PosClient.PosService.Printer_SaveTemplate(this.printerDispatcher);
            }
        }

        /// <summary>
        /// Copies only Ip and Model from the edited printer onto the list entry with the same
        /// Title, then reloads the template, puts the list in and saves as AddPrinter does.
        /// </summary>
        private void EditPrinter(PhysicalPrinter edit)
        {
            this.printerDispatcher = PosClient.PosService.Printer_GetTemplate();

            var printerList = TemplateFormatHelper.GetPhysicalPrinters();
            if (edit != null)
            {
                var mea = this.localPrintersList;
                if (this.localPrintersList != null)
                {
                    // Matching is by Title, so the dialog's printer must keep the title of the
                    // entry it edits.
                    var sSouece = mea.FirstOrDefault((n) => { return n.Title == edit.Title; });
                    sSouece.Ip = edit.Ip;
                    sSouece.Model = edit.Model;
                }
                foreach (PhysicalPrinter printer in this.localPrintersList)
                {
                    if (!printerList.Contains(printer.Title))
                    {
                        printerList.Add(printer.Title);
                    }
                }

                lstPrinter.ItemsSource = null;
                lstPrinter.ItemsSource = localPrintersList;

                //打印机列表发生了变化 重置
                this.printerDispatcher.PhysicalPrinters.Clear();
                this.printerDispatcher.PhysicalPrinters = this.localPrintersList;

                // As in AddPrinter, nothing is saved when the list is empty.
                if (localPrintersList.Count > 0)
                {
                    PosClient.PosService.Printer_SaveTemplate(this.printerDispatcher);
                }
            }
        }

        /// <summary>
        /// Removes the printer by reference from localPrintersList and saves the reloaded template
        /// with that list.
        /// </summary>
        private void DelPrinter(PhysicalPrinter del)
        {
            this.printerDispatcher = PosClient.PosService.Printer_GetTemplate();

            var printerList = TemplateFormatHelper.GetPhysicalPrinters();
            if (del != null)
            {
                // Removes only the first matching title string; the removal that counts is the
                // reference removal from localPrintersList on the next line.
                printerList.Remove(del.Title);
                localPrintersList.Remove(del);
                foreach (PhysicalPrinter printer in localPrintersList)
                {
                    if (!printerList.Contains(printer.Title))
                    {
                        printerList.Add(printer.Title);
                    }
                }

                lstPrinter.ItemsSource = null;
                lstPrinter.ItemsSource = localPrintersList;

                //打印机列表发生了变化 重置
                this.printerDispatcher.PhysicalPrinters.Clear();
                this.printerDispatcher.PhysicalPrinters = localPrintersList;

                // Unlike add and edit, this save runs even when the last printer was removed, so
                // an empty printer list can be stored.
                PosClient.PosService.Printer_SaveTemplate(this.printerDispatcher);
            }
        }

        /// <summary>
        /// Turns the detail text boxes, the enabled checkbox, the computer IP box and the test and
        /// save buttons on or off together.
        /// </summary>
        private void ChangeDriverPrinterSettingStatus(bool enable)
        {
            txtFontsize.IsEnabled = enable;
            txtFontsize.IsEnabled = enable;
            txtLeftMargin.IsEnabled = enable;
            txtTopMargin.IsEnabled = enable;
            txtLineHeight.IsEnabled = enable;
            txtWordNumber.IsEnabled = enable;
            cboxIsPrinterEnabled.IsEnabled = enable;

            txtComputerIp.IsEnabled = enable;
            btnTestPrinter.IsEnabled = enable;
            btnSavePrinter.IsEnabled = enable;
        }

        private void ChangePrinterSettingStatus(bool enable)
        {
            ChangeDriverPrinterSettingStatus(enable);
            // The delete button always gets the opposite state: editable printers cannot be
            // deleted, while read-only network-flagged ones can.
            this.btnDeletePrinter.IsEnabled = !enable;
        }

        /// <summary>
        /// A field that fails to parse or a bad IP gets focus and throws, as does a missing
        /// selection, so the caller shows the message instead of saving. Fields copied before it stay on the
        /// printer in memory.
        /// </summary>
        private void SavePrinterSetting()
        {
            // The selected item only gives the title; the record written is looked up by title in
            // printerDispatcher.PhysicalPrinters.
            PhysicalPrinter select = lstPrinter.SelectedItem as PhysicalPrinter;
            if (select == null)
            {
                throw new Exception("请选择打印机");
            }
            PhysicalPrinter setting = null;
            foreach (PhysicalPrinter printer in printerDispatcher.PhysicalPrinters)
            {
                if (printer.Title == select.Title)
                {
                    setting = printer;
                    break;
                }
            }
            // With no record of that title the method returns without error, so the caller still
            // saves and reports success.
            if (setting == null)
            {
                return;
            }
            // Copied before any validation. Example: with a font size of 10 and a characters per
            // line value of 32.5, the font size is stored, then int.TryParse fails and the method
            // throws.
            setting.IsEnabled = cboxIsPrinterEnabled.IsChecked;
            float fontSize = 0;
            if (!float.TryParse(txtFontsize.Text, out fontSize))
            {
                txtFontsize.SelectAll();
                txtFontsize.Focus();
                throw new Exception("请输入正确的字体大小");
            }
            setting.FontSize = fontSize;
            float left = 0;
            if (!float.TryParse(txtLeftMargin.Text, out left))
            {
                txtLeftMargin.SelectAll();
                txtLeftMargin.Focus();
                throw new Exception("请输入正确的左边距");
            }
            setting.LeftPad = left;
            float top = 0;
            if (!float.TryParse(txtTopMargin.Text, out top))
            {
                txtTopMargin.SelectAll();
                txtTopMargin.Focus();
                throw new Exception("请输入正确的上边距");
            }
            setting.TopPad = top;
            int wordLen = 0;
            // Characters per line must be a whole number; the other four values accept decimals,
            // parsed with the current culture.
            if (!int.TryParse(txtWordNumber.Text, out wordLen))
            {
                txtWordNumber.SelectAll();
                txtWordNumber.Focus();
                throw new Exception("请输入正确的每行字数");
            }
            setting.LineMaxStringLength = wordLen;
            float line = 0;
            if (!float.TryParse(txtLineHeight.Text, out line))
            {
                txtLineHeight.SelectAll();
                txtLineHeight.Focus();
                throw new Exception("请输入正确的行高");
            }
            setting.LineHeight = line;
            // A non-empty IP must match the dotted pattern whose parts are 0 to 255; an empty box
            // stores an empty string and clears the saved IP.
            if (!string.IsNullOrEmpty(txtComputerIp.Text.Trim()))
            {
                string strRegex = @"((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)";
                Regex re = new Regex(strRegex);
                if (!re.IsMatch(txtComputerIp.Text.Trim()))
                {
                    txtComputerIp.SelectAll();
                    txtComputerIp.Focus();
                    throw new Exception("请输入正确的电脑IP");
                }
                setting.ComputerIp = txtComputerIp.Text.Trim();
            }
            else
            {
                setting.ComputerIp = txtComputerIp.Text.Trim();
            }
        }

        /// <summary>
        /// Fills the detail fields from the selected printer and sets which controls can be used
        /// for its kind.
        /// </summary>
        private void lstPrinter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PhysicalPrinter printer = lstPrinter.SelectedItem as PhysicalPrinter;
            // On no selection the numeric boxes are emptied and the checkbox unchecked; the IP box
            // keeps its text.
            if (printer == null)
            {
                //清空所有显示
                txtFontsize.Text = "";
                txtLeftMargin.Text = "";
                txtTopMargin.Text = "";
                txtLineHeight.Text = "";
                txtWordNumber.Text = "";
                cboxIsPrinterEnabled.IsChecked = false;
                return;
            }
            // Network-flagged printers are shown read-only with delete enabled, and the method
            // returns before the computer IP is filled in.
            if (printer.Title.EndsWith(NetPrintFlag))
            {
                ChangePrinterSettingStatus(false);
                txtFontsize.Text = printer.FontSize.ToString();
                txtLeftMargin.Text = printer.LeftPad.ToString();
                txtTopMargin.Text = printer.TopPad.ToString();
                txtLineHeight.Text = printer.LineHeight.ToString();
                txtWordNumber.Text = printer.LineMaxStringLength.ToString();
                cboxIsPrinterEnabled.IsChecked = printer.IsEnabled;
                return;
            }

            // All other printers start editable with delete disabled.
            ChangePrinterSettingStatus(true);
            // Label printers then have their fields locked too, leaving the edit button as the way
            // to change them.
            if (printer.IsLablePrinter)
            {
                ChangeDriverPrinterSettingStatus(false);
                btnEditPrinter.IsEnabled = true;
            }

            txtFontsize.Text = printer.FontSize.ToString();
            txtLeftMargin.Text = printer.LeftPad.ToString();
            txtTopMargin.Text = printer.TopPad.ToString();
            txtLineHeight.Text = printer.LineHeight.ToString();
            txtWordNumber.Text = printer.LineMaxStringLength.ToString();
            cboxIsPrinterEnabled.IsChecked = printer.IsEnabled;
            txtComputerIp.Text = printer.ComputerIp;
        }

        /// <summary>
        /// 初始化二维码小票是否打印
        /// </summary>
        private void InitChkPrintBarCode()
        {
            // Any service or lookup error leaves the checkbox at its XAML state, and the handlers
            // are still attached after the try.
            try
            {
                // This local variable hides the printerDispatcher field, so a fresh template is
                // read and the page's copy is not used.
                var printerDispatcher = PosClient.PosService.Printer_GetTemplate();
                if (printerDispatcher != null)
                {
                    var templatelist = printerDispatcher.Template;
                    if (templatelist != null && templatelist.Count > 0)
                    {
                        // The checkbox state comes only from the template titled "备菜单"; the other
                        // templates changed by the handler are not read here.
                        var temp = templatelist.FirstOrDefault(o => o.Title == "备菜单");
                        if (temp != null)
                        {
                            this.ChkPrintBarCode.IsChecked = temp.ContainBarCode;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            // Attached after the initial IsChecked is set, so loading does not start a save.
            this.ChkPrintBarCode.Checked += ChkPrintBarCode_OnChecked;
            this.ChkPrintBarCode.Unchecked += ChkPrintBarCode_OnUnchecked;
        }

        private void ChkPrintBarCode_OnChecked(object sender, RoutedEventArgs e)
        {
            EnableOrDisableBarCodePrint(true);
        }


        private void ChkPrintBarCode_OnUnchecked(object sender, RoutedEventArgs e)
        {
            EnableOrDisableBarCodePrint(false);
        }

        /// <summary>
        /// Loads a fresh template, sets ContainBarCode and BarCodePosition 1 on four templates
        /// found by title, and saves it.
        /// </summary>
        private void EnableOrDisableBarCodePrint(bool enabled)
        {
            try
            {
                var printerDispatcher = PosClient.PosService.Printer_GetTemplate();
                if (printerDispatcher != null)
                {
                    var templatelist = printerDispatcher.Template;
                    if (templatelist != null && templatelist.Count > 0)
                    {
                        var temp = templatelist.FirstOrDefault(o => o.Title == "备菜单");
                        if (temp != null)
                        {
                            // A template that is missing is skipped without a message; only the
                            // last one decides whether anything is saved.
                            temp.ContainBarCode = enabled;
                            temp.BarCodePosition = 1;
                        }

                        temp = templatelist.FirstOrDefault(o => o.Title == "备菜加菜单");
                        if (temp != null)
                        {
                            temp.ContainBarCode = enabled;
                            temp.BarCodePosition = 1;
                        }

                        temp = templatelist.FirstOrDefault(o => o.Title == "起菜单");
                        if (temp != null)
                        {
                            temp.ContainBarCode = enabled;
                            temp.BarCodePosition = 1;
                        }

                        // The save and success hint sit inside this last lookup, so when "起菜加菜单"
                        // is missing nothing is saved and a failure hint is shown, even though the
                        // first three were changed in memory.
                        temp = templatelist.FirstOrDefault(o => o.Title == "起菜加菜单");
                        if (temp != null)
                        {
                            temp.ContainBarCode = enabled;
                            temp.BarCodePosition = 1;

                            PosClient.PosService.Printer_SaveTemplate(printerDispatcher);
                            this.MessageInfoShow("保存成功！", false);
                        }
                        else
                        {
                            this.MessageInfoShow("保存失败！", true);
                        }
                    }
                    else
                    {
                        this.MessageInfoShow("保存失败！", true);
                    }
                }
                else
                {
                    this.MessageInfoShow("保存失败！", true);
                }
            }
            catch (Exception)
            {
                this.MessageInfoShow("保存失败！", true);
            }
        }

        /// <summary>
        /// 初始化是否打印分类
        /// </summary>
        private void InitPrintCategory()
        {
            //初始化厨打打印分类
            bool isPrintCategory = false;
            // The kitchen and bar options are separate settings, each read, shown and then given
            // its own handler.
            var value = PosClient.PosService.Printer_GetPrintSetting("PrintSettingIsPrintCategoryForKitchen");
            isPrintCategory = TemplateGroup.GetSwitchValue(value);
            chkPrintCategoryKetchen.IsChecked = isPrintCategory;
            // Both Checked and Unchecked go to one handler, which reads IsChecked and saves it
            // either way.
            chkPrintCategoryKetchen.Checked += changePrintCategoryKetchen;
            chkPrintCategoryKetchen.Unchecked += changePrintCategoryKetchen;
            //前台打印分类
            isPrintCategory = false;
            value = PosClient.PosService.Printer_GetPrintSetting("PrintSettingIsPrintCountTypeForBar");
            isPrintCategory = TemplateGroup.GetSwitchValue(value);
            chkPrintCountType.IsChecked = isPrintCategory;
            chkPrintCountType.Checked += changePrintCategoryBar;
            chkPrintCountType.Unchecked += changePrintCategoryBar;
        }

        /// <summary>
        /// 保存厨打打印分类
        /// </summary>
        private void changePrintCategoryKetchen(object sender, RoutedEventArgs e)
        {
            try
            {
                // IsChecked is passed as it is, a nullable bool, to ParseSwitchValue.
                var value = TemplateGroup.ParseSwitchValue(chkPrintCategoryKetchen.IsChecked);
                PosClient.PosService.Printer_SavePrintSetting("PrintSettingIsPrintCategoryForKitchen", value);
                this.MessageInfoShow("保存成功！");
            }
            catch (Exception)
            {
                string errorMsg = "设置后厨打印菜品分类失败！";
                this.MessageInfoShow(errorMsg, true);
            }
        }

        /// <summary>
        /// 保存前台打印分类
        /// </summary>
        private void changePrintCategoryBar(object sender, RoutedEventArgs e)
        {
            try
            {
                var value = TemplateGroup.ParseSwitchValue(chkPrintCountType.IsChecked);
                PosClient.PosService.Printer_SavePrintSetting("PrintSettingIsPrintCountTypeForBar", value);
                this.MessageInfoShow("保存成功！");
            }
            catch (Exception)
            {
                string errorMsg = "设置前台打印菜品分类失败！";
                this.MessageInfoShow(errorMsg, true);
            }
        }

        #region 加载套餐打印样式

        /// <summary>
        /// Index 0 stores style "1" and enables the package name checkbox; index 1 stores "2" and
        /// unchecks and disables it. Any other index saves "1" and leaves the checkbox as it is.
        /// </summary>
        private void cbPrintPakcageStyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string style = "1";
            // Unchecking through DisablePrintPackageName fires that checkbox's Unchecked handler
            // once it is attached, which also saves the package name setting as off.
            switch (cbPrintPakcageStyle.SelectedIndex)
            {
                case 0:
                    style = "1";
                    this.EnablePrintPackageName();
                    break;

                case 1:
                    style = "2";
                    this.DisablePrintPackageName();
                    break;
            }

            // Save errors are swallowed here with no hint.
            try
            {
                PosClient.PosService.Printer_SavePrintSetting("PrintSettingPackagePrintStyle", style);
                this.MessageInfoShow("保存成功！", false);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// This runs before InitkPrintPackageName on load, so disabling the checkbox here triggers
        /// no save, and that method then sets its checked state from its own setting.
        /// </summary>
        private void InitPrintPakcageStyle()
        {
            string style = null;
            style = PosClient.PosService.Printer_GetPrintSetting("PrintSettingPackagePrintStyle");

            // An empty stored value means style "2".
            if (string.IsNullOrEmpty(style))
            {
                style = "2";
            }

            // Stored values other than "1" or "2" leave the combo box selection and the checkbox
            // state as they are.
            switch (style)
            {
                case "1":
                    {
                        cbPrintPakcageStyle.SelectedIndex = 0;
                        this.EnablePrintPackageName();
                        break;
                    }
                case "2":
                    {
                        cbPrintPakcageStyle.SelectedIndex = 1;
                        this.DisablePrintPackageName();
                        break;
                    }
            }

            cbPrintPakcageStyle.SelectionChanged += cbPrintPakcageStyle_SelectionChanged;
        }

        #endregion

        #region 加载订单默认打印类型

        /// <summary>
        /// The initial "1" is replaced by the stored value; an empty result falls back to "1".
        /// </summary>
        private void InitBillPrintType()
        {
            string style = "1";
            style = PosClient.PosService.Printer_GetPrintSetting("PrintSettingBillDetailPrintType");

            if (string.IsNullOrEmpty(style))
            {
                style = "1";
            }

            // As with package style, an unknown stored value leaves the selection unchanged.
            switch (style)
            {
                case "1":
                    {
                        this.cbBillPrintType.SelectedIndex = 0;
                        break;
                    }
                case "2":
                    {
                        this.cbBillPrintType.SelectedIndex = 1;
                        break;
                    }
            }

            // Attached last, so setting SelectedIndex above does not save the value back.
            this.cbBillPrintType.SelectionChanged += cbBillPrintType_SelectionChanged;

        }

        /// <summary>
        /// Index 0 saves "1", index 1 saves "2", and any other index keeps the "1" default.
        /// </summary>
        private void cbBillPrintType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string style = "1";
            switch (this.cbBillPrintType.SelectedIndex)
            {
                case 0:
                    style = "1";
                    break;
                case 1:
                    style = "2";
                    break;
            }

            try
            {
                PosClient.PosService.Printer_SavePrintSetting("PrintSettingBillDetailPrintType", style);
                this.MessageInfoShow("保存成功！", false);
            }
            catch (Exception)
            {
                string errorMsg = "设置小票明细打印方式错误！";
                this.MessageInfoShow(errorMsg, true);
            }
        }

        #endregion

        #region 加载赠品价格打印样式

        private void InitShowOriginalPriceForGift()
        {
            string showPrice = "1";
            bool isShow = false;
            showPrice = PosClient.PosService.Printer_GetPrintSetting("PrintSettingIsShowOriginalPriceForPresent");
            // If reading the switch value throws, isShow stays false and the checkbox starts
            // unchecked.
            try
            {
                isShow = TemplateGroup.GetSwitchValue(showPrice);
            }
            catch
            {

            }
            // Checked state is set before the handlers are attached so loading does not save it.
            this.cbShowOriginalPriceForGift.IsChecked = isShow;
            this.cbShowOriginalPriceForGift.Checked += cbShowOriginalPriceForGift_Checked;
            this.cbShowOriginalPriceForGift.Unchecked += cbShowOriginalPriceForGift_Unchecked;
        }

        private void cbShowOriginalPriceForGift_Unchecked(object sender, RoutedEventArgs e)
        {
            this.SetGiftPrice();
        }


        private void cbShowOriginalPriceForGift_Checked(object sender, RoutedEventArgs e)
        {
            this.SetGiftPrice();
        }

        /// <summary>
        /// Both Checked and Unchecked save the current IsChecked value through ParseSwitchValue.
        /// </summary>
        private void SetGiftPrice()
        {
            try
            {
                string value = TemplateGroup.ParseSwitchValue(cbShowOriginalPriceForGift.IsChecked);
                PosClient.PosService.Printer_SavePrintSetting("PrintSettingIsShowOriginalPriceForPresent", value);
                this.MessageInfoShow("保存成功！", false);
            }
            catch (Exception ex)
            {
                // Failures are only logged here; no red hint is shown.
                string errorMsg = "设置赠品显示价格错误！";
                Quavenor.Common.LogHelper.Error(errorMsg + ex);
            }
        }

        #endregion

        #region 加载套餐名称前打印类型

        /// <summary>
        /// Same pattern as the gift price option: a failed read leaves false, then the value is
        /// shown and the handlers attached.
        /// </summary>
        private void InitkPrintPackageName()
        {
            string printPackageName = "0";
            bool isShow = false;
            printPackageName = PosClient.PosService.Printer_GetPrintSetting("PrintSettingIsPrintPackageNameForKitchen");
            try
            {
                isShow = TemplateGroup.GetSwitchValue(printPackageName);
            }
            catch
            {

            }
            // The checkbox may already be disabled by InitPrintPakcageStyle; this sets only its
            // checked state.
            this.cbkPrintPackageName.IsChecked = isShow;
            this.cbkPrintPackageName.Checked += cbkPrintPackageName_Checked;
            this.cbkPrintPackageName.Unchecked += cbkPrintPackageName_Unchecked;
        }

        private void cbkPrintPackageName_Unchecked(object sender, RoutedEventArgs e)
        {
            this.SavePrintPackageName();
        }

        private void cbkPrintPackageName_Checked(object sender, RoutedEventArgs e)
        {
            this.SavePrintPackageName();
        }

        /// <summary>
        /// Saves the current checked state; errors show a red hint.
        /// </summary>
        private void SavePrintPackageName()
        {
            try
            {
                string value = TemplateGroup.ParseSwitchValue(cbkPrintPackageName.IsChecked);
                PosClient.PosService.Printer_SavePrintSetting("PrintSettingIsPrintPackageNameForKitchen", value);
                this.MessageInfoShow("保存成功！");
            }
            catch (Exception)
            {
                string errorMsg = "设置后厨是否打印套餐名称错误！";
                this.MessageInfoShow(errorMsg, true);
            }
        }

        #endregion

        #region 切换套餐名称打印

        /// <summary>
        /// Enables the checkbox without changing its checked state.
        /// </summary>
        private void EnablePrintPackageName()
        {
            cbkPrintPackageName.IsEnabled = true;
        }


        private void DisablePrintPackageName()
        {
            // Unchecking before disabling means the stored option is also saved as off once the
            // Unchecked handler is attached.
            cbkPrintPackageName.IsChecked = false;
            cbkPrintPackageName.IsEnabled = false;
        } 
        #endregion

        #region 加载显示视图切换

        private void InitDishListView()
        {
            chkDishListView.IsChecked = AppConfig.IsDishListShow;
            // Click fires only for user clicks, not for the IsChecked assignment above, so loading
            // never writes the value back.
            chkDishListView.Click += chkDishListView_Click;
        }

        private void chkDishListView_Click(object sender, RoutedEventArgs e)
        {
            // Stored in AppConfig, not through the print service; a null IsChecked counts as
            // false.
            AppConfig.IsDishListShow = chkDishListView.IsChecked ?? false;
            this.MessageInfoShow("保存成功！", false);
        }

        #endregion

        #region 加载Panpom模式 - NORMAL/POS

        private void InitQuavenorMode()
        {
            // Index 0 is table mode and index 1 is no-table mode; the selection handler compares
            // against the same constants.
            this.cmb_Mode.Items.Clear();
            this.cmb_Mode.Items.Add(mode_Normal);
            this.cmb_Mode.Items.Add(mode_Pos);
            this.cmb_Mode.SelectedIndex = 0;
            // Starts on table mode and moves to no-table mode only when PageOrderDefault says the
            // current environment is POS.
            if(EldeNia.UIL.UI.Order.PageOrderDefault.IsPosEnvironment())
            {
                this.cmb_Mode.SelectedItem = mode_Pos;
            }
            // Attached after the initial selection, so showing the current mode does not reset
            // anything.
            this.cmb_Mode.SelectionChanged += cmb_Mode_SelectionChanged;
        }

        private void cmb_Mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var mode = this.cmb_Mode.SelectedItem as String;
            if(!String.IsNullOrWhiteSpace(mode))
            {
                var pMode = "POS";
                // Table mode maps to "NORMAL"; every other item, including no-table mode, maps to
                // "POS".
                switch(mode)
                {
                    case mode_Normal :
                        {
                            pMode = "NORMAL";
                            break;
                        }
                    default:
                        {
                            pMode = "POS";
                            break;
                        }
                }
                // The mode is set on PosClient and in AppConfig before the soft config reloads and
                // the order page's environment and init flag are reset.
                PosClient.QuaveNorMode = pMode;
                AppConfig.QuavenorMode = pMode;
                Quavenor.Services.SoftConfig.Instance.Load();
                EldeNia.UIL.UI.Order.PageOrderDefault.ReSetSoftEnvironment();
                EldeNia.UIL.UI.Order.PageOrderDefault.ReSetInitDataFlag();
                this.MessageInfoShow("保存成功！", false);
            }
        }


        #endregion

        #region 弹窗消息提示
        /// <summary>
        /// 消息提示引擎
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;
        /// <summary>
        /// Shows the message in HintCenter and starts the Story4Hint storyboard. FindResource
        /// throws when the key is missing, so the null check only covers a resource that is not a
        /// Storyboard.
        /// </summary>
        private void OnMessageTrigger(String message)
        {
            this.HintCenter.Title = message;
            Storyboard board = this.FindResource("Story4Hint") as Storyboard;
            if (board != null)
            {
                board.Begin(this);
            }
        }

        /// <summary>
        /// 提示消息的颜色
        /// </summary>
        /// <param name="isWarring">true:红色 false:绿色</param>
        private void MessageInfoShow(string message, bool isWarring = false)
        {
            // Green by default; a warning switches to red. Both colors are fully opaque.
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            // A new delegate is made on each call and invoked at once, so the hint text and color
            // change together.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }
        #endregion

        #region 弹出 虚拟键盘
        /// <summary>
        /// 键盘弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="openHelper"></param>
        private void KeyboradTool(object sender, bool openHelper = false)
        {
            // A sender that is not a TextBox gives null here, which is passed on to the keyboard
            // helper as it is.
            TextBox txtEditValue = (sender as TextBox);
            // When the keyboard is open it is closed first. A focus change (openHelper false) then
            // reopens it on the new box, while the keyboard button (openHelper true) leaves it
            // closed, so the button acts as a toggle.
            if (UIL.Custom.KeyboardUtils.isKeyboardOpen == true)
            {
                UIL.Custom.KeyboardUtils.EndKeyboradHelper();
                if (!openHelper)
                    UIL.Custom.KeyboardUtils.StartKeyboardHelper(txtEditValue,
                    UIL.Custom.KeyboardUtils.EnumConfiguration.FullKeyboard,
                    UIL.Custom.KeyboardUtils.EnumDirection.Bottom,
                    false, false, 0, 0);
            }
            else if (openHelper)
            {
                // When the keyboard is closed, only the keyboard button opens it; focusing a text
                // box alone does not.
                UIL.Custom.KeyboardUtils.StartKeyboardHelper(txtEditValue,
                              UIL.Custom.KeyboardUtils.EnumConfiguration.FullKeyboard,
                              UIL.Custom.KeyboardUtils.EnumDirection.Bottom,
                              false, false, 0, 0);
            }
        }
        #endregion

        #region 加载虚拟键盘
        /// <summary>
        /// 加载虚拟键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            // With no text box focused yet, the keyboard opens on the font size box.
            if (focusSender == null)
            {
                //默认选择第一个
                focusSender = this.txtFontsize;
            }
            // Passing true makes the button open a closed keyboard or close an open one.
            KeyboradTool(focusSender, true);
        }
        #endregion

        #region 设置键盘弹出输入框
        /// <summary>
        /// 虚拟键盘
        /// </summary>
        object focusSender = null;
        private void txtFontsize_GotFocus(object sender, RoutedEventArgs e)
        {
            // The keyboard is moved before focusSender is updated, so the button then targets the
            // box that just got focus.
            KeyboradTool(sender);
            focusSender = sender;
        }

        private void txtLineHeight_GotFocus(object sender, RoutedEventArgs e)
        {
            KeyboradTool(sender);
            focusSender = sender;
        }

        private void txtLeftMargin_GotFocus(object sender, RoutedEventArgs e)
        {
            KeyboradTool(sender);
            focusSender = sender;
        }

        private void txtTopMargin_GotFocus(object sender, RoutedEventArgs e)
        {
            KeyboradTool(sender);
            focusSender = sender;
        }

        private void txtWordNumber_GotFocus(object sender, RoutedEventArgs e)
        {
            KeyboradTool(sender);
            focusSender = sender;
        }

        private void txtComputerIp_GotFocus(object sender, RoutedEventArgs e)
        {
            KeyboradTool(sender);
            focusSender = sender;
        } 
        #endregion
    }
}
