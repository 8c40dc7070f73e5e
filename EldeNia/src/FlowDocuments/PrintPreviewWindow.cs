/*
 * Builds the preview window in code. A loose XAML FlowDocument is loaded from a path relative to
 * the program folder, and the given renderer fills it with the data. The result is shown in a
 * scroll viewer under a print button. Printing resizes this same document to the chosen printer's
 * printable area before sending its paginator, so those sizes stay on the document afterwards.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;

namespace EldeNia.UIL.FlowDocuments
{
    /// <summary>
    /// Shows a FlowDocument template (a loose XAML file beside the program) filled by its renderer,
    /// with a button that prints it.
    /// </summary>
    public class PrintPreviewWindow : Window
    {
        private readonly FlowDocument document;

        public PrintPreviewWindow(string xamlPath, object data, IDocumentRenderer renderer)
        {
            Title = "打印预览";
            Width = 900;
            Height = 700;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // A missing file, or XAML whose root is not a FlowDocument, throws here in the
            // constructor.
            using (var stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, xamlPath)))
            {
                document = (FlowDocument)XamlReader.Load(stream);
            }
            renderer.Render(document, data);

            var btnPrint = new Button { Content = "打印", Width = 80, Margin = new Thickness(5), HorizontalAlignment = HorizontalAlignment.Right };
            btnPrint.Click += BtnPrint_Click;
            var panel = new DockPanel();
            DockPanel.SetDock(btnPrint, Dock.Top);
            panel.Children.Add(btnPrint);
            panel.Children.Add(new FlowDocumentScrollViewer { Document = document });
            Content = panel;
        }

        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            var printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == true)
            {
                // A column width equal to the page width keeps the content in one column instead
                // of FlowDocument's default multi-column layout.
                document.PageWidth = printDialog.PrintableAreaWidth;
                document.PageHeight = printDialog.PrintableAreaHeight;
                document.ColumnWidth = printDialog.PrintableAreaWidth;
                // The window title becomes the print job's description.
                printDialog.PrintDocument(((IDocumentPaginatorSource)document).DocumentPaginator, Title);
            }
        }
    }
}
