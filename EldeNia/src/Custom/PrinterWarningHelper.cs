using System.Linq;
using System.Windows;
using EldeNia.UIL.UI.Setting;

namespace EldeNia.UIL.Custom
{
    /// <summary>
    /// The print failure warning and the print record window, each opened once at a time.
    /// </summary>
    public static class PrinterWarningHelper
    {
        /// <summary>
        /// Drops the warning from the top of the main window, unless one is already showing.
        /// </summary>
        public static void Warning()
        {
            if (Application.Current.Windows.OfType<DialogPrintWarning>().Any())
            {
                return;
            }
            var warning = new DialogPrintWarning(1);
            warning.Owner = Application.Current.MainWindow;
            warning.Show();
        }

        /// <summary>
        /// Shows the print records, or brings the open record window to the front.
        /// </summary>
        public static void PrintRecord()
        {
            var record = Application.Current.Windows.OfType<DialogPrintRecord>().FirstOrDefault();
            if (record != null)
            {
                record.Activate();
                return;
            }
            record = new DialogPrintRecord();
            record.Owner = Application.Current.MainWindow;
            record.ShowDialog();
        }
    }
}
