/*
 * Loads the printer dispatcher, lists its templates and shows the selected template's PrintFormat
 * in a text box. Text typed there is copied into the template only by btnSave, which then saves
 * the whole dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// The print templates of the printer dispatcher: each ticket's format text, edited and saved
    /// back with the dispatcher.
    /// </summary>
    public partial class PageTemplateSetting : Page
    {
        private PrinterDispatcher printerDispatcher;

        public PageTemplateSetting()
        {
            InitializeComponent();
            Loaded += PageTemplateSetting_Loaded;
        }

        private void PageTemplateSetting_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                printerDispatcher = PosClient.PosService.Printer_GetTemplate();
                lstTemplate.ItemsSource = printerDispatcher.Template;
                lstTemplate.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                LogHelper.Error("加载打印模板失败：" + ex.ToString());
                ShowMessage("加载模板失败！", true);
            }
        }

        private void lstTemplate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Template template = lstTemplate.SelectedItem as Template;
            // Overwrites the box on each selection, so unsaved text for the previous template is
            // dropped.
            txtPrintFormat.Text = template == null ? string.Empty : template.PrintFormat;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            Template template = lstTemplate.SelectedItem as Template;
            if (template == null)
            {
                ShowMessage("请选择模板！", true);
                return;
            }
            // The template is changed in memory before the save call, so after a failed save the
            // template object still holds the new text until the page is loaded again.
            template.PrintFormat = txtPrintFormat.Text;
            try
            {
                // The whole dispatcher is sent, with all its templates, not just the selected one.
                if (PosClient.PosService.Printer_SaveTemplate(printerDispatcher))
                {
                    ShowMessage("保存成功！");
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("保存打印模板失败：" + ex.ToString());
            }
            ShowMessage("保存失败！", true);
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            // Warnings use the first colour and other messages the second.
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
