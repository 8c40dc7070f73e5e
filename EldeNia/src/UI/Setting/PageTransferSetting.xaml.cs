/*
 * On load, reads this computer's IP, the enabled printers, the printer stored for that IP, one
 * setting per switch check box and the ticked categories; on save, writes them all back. Each
 * check box in spSwitches names its setting key in its Tag, and TemplateGroup.GetSwitchValue and
 * ParseSwitchValue convert the value in each direction. Category ids are stored as one
 * comma-joined string and compared as strings when read.
 */
using System;
using System.Collections.Generic;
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
    /// The shift hand-over slip: the printer this terminal prints it on (the "PrintSettingCounter"
    /// setting, kept per computer IP), which sections it holds (the switches named in each check
    /// box's Tag) and the dish categories of its sales section ("PrintSettingPrintSaleDetial", ids
    /// separated by commas).
    /// </summary>
    public partial class PageTransferSetting : Page
    {
        /// <summary>One dish category of the check list.</summary>
        public class CategoryItem
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public bool IsChecked { get; set; }
        }

        private const string PrinterSetting = "PrintSettingCounter";
        private const string CategorySetting = "PrintSettingPrintSaleDetial";
        /// <summary>
        /// Set on load; the printer setting is read and saved under this IP.
        /// </summary>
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
                // IsEnabled != false keeps printers whose state is null as well as those set to
                // true.
                cbPrinter.ItemsSource = printerDispatcher.PhysicalPrinters.Where(p => p.IsEnabled != false).Select(p => p.Title).ToList();
                // If the stored title is not among the listed printers, no printer ends up
                // selected.
                cbPrinter.SelectedItem = PosClient.PosService.Printer_GetTransferPrintSetting(PrinterSetting, computerIp);

                foreach (CheckBox check in spSwitches.Children.OfType<CheckBox>())
                {
                    check.IsChecked = TemplateGroup.GetSwitchValue(PosClient.PosService.Printer_GetPrintSetting((string)check.Tag));
                }

                // A setting of "3,5" gives "3" and "5"; a null setting becomes one empty string,
                // which matches no category.
                List<string> categoryIds = (PosClient.PosService.Printer_GetPrintSetting(CategorySetting) ?? string.Empty).Split(',').ToList();
                lstCategory.ItemsSource = PosClient.PosService.GetDishCategoryList()
                    .Select(c => new CategoryItem { Id = c.Id, Name = c.Name, IsChecked = categoryIds.Contains(c.Id.ToString()) }).ToList();
            }
            catch (Exception ex)
            {
                LogHelper.Error("加载交班设置失败：" + ex.ToString());
                ShowMessage("加载交班设置失败！", true);
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool saved = true;
                string printer = cbPrinter.SelectedItem as string;
                // With no printer chosen, the printer setting is left as stored and does not count
                // against success.
                if (!string.IsNullOrEmpty(printer))
                {
                    saved = PosClient.PosService.Printer_SaveTransferPrintSetting(PrinterSetting, computerIp, printer);
                }
                foreach (CheckBox check in spSwitches.Children.OfType<CheckBox>())
                {
                    // &= does not short-circuit, so every setting is still written after an
                    // earlier failure, and any single false makes the result a failure.
                    saved &= PosClient.PosService.Printer_SavePrintSetting((string)check.Tag, TemplateGroup.ParseSwitchValue(check.IsChecked));
                }
                List<CategoryItem> categories = lstCategory.ItemsSource as List<CategoryItem>;
                if (categories != null)
                {
                    // No ticks saves an empty string, and ticks on 3 and 5 save "3,5". The list is
                    // null if loading failed, and the category setting is then skipped.
                    saved &= PosClient.PosService.Printer_SavePrintSetting(CategorySetting, string.Join(",", categories.Where(c => c.IsChecked).Select(c => c.Id)));
                }
                if (saved)
                {
                    ShowMessage("保存成功！");
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("保存交班设置失败：" + ex.ToString());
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
