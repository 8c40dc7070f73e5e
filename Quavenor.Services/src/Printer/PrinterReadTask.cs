using System.Collections.Generic;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.Printer
{
    /// <summary>
    /// One print job for one printer: the lines to print, the queue row they came from and the
    /// printer's settings copied by AssignPrinterTask.
    /// </summary>
    public class PrinterReadTask
    {
        public List<string> ContentList { get; set; }

        public PrinterQueue PrinterQueue { get; set; }

        public int MaxStringLength { get; set; }

        public float? LeftPad { get; set; }

        public float? TopPad { get; set; }

        public float? FontSize { get; set; }

        public float? LineHeight { get; set; }

        public string Ip { get; set; }

        public int? Model { get; set; }

        public bool IsLablePrinter { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }
    }
}
