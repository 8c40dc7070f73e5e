using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// The printer this terminal prints its shift hand-over, counter and member slips on (the
    /// "PrintSettingCounter" print setting, kept per computer IP).
    /// </summary>
    public partial class PageTransferSetting : Page
    {
        private const string SettingName = "PrintSettingCounter";
        private string computerIp;

        public PageTransferSetting()
        {
            InitializeComponent();
            Loaded += PageTransferSetting_Loaded;
        }

        private void PageTransferSetting_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                computerIp = HostHelper.GetComputerIp();
                tbComputerIp.Text = computerIp;
                PrinterDispatcher printerDispatcher = PosClient.PosService.Printer_GetTemplate();
                cbPrinter.ItemsSource = printerDispatcher.PhysicalPrinters.Where(p => p.IsEnabled != false).Select(p => p.Title).ToList();
                cbPrinter.SelectedItem = PosClient.PosService.Printer_GetTransferPrintSetting(SettingName, computerIp);
            }
            catch (Exception ex)
            {
                LogHelper.Error("加载交班打印设置失败：" + ex.ToString());
                ShowMessage("加载交班打印设置失败！", true);
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            string printer = cbPrinter.SelectedItem as string;
            if (string.IsNullOrEmpty(printer))
            {
                ShowMessage("请选择打印机！", true);
                return;
            }
            try
            {
                if (PosClient.PosService.Printer_SaveTransferPrintSetting(SettingName, computerIp, printer))
                {
                    ShowMessage("保存成功！");
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("保存交班打印设置失败：" + ex.ToString());
            }
            ShowMessage("保存失败！", true);
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            Color color = isWarring ? Color.FromArgb(255, 226, 78, 48) : Color.FromArgb(255, 133, 192, 59);
            HintCenter.Background = new SolidColorBrush(color);
            HintCenter.Title = message;
            Storyboard story = FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }
    }
}
