using System;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;

namespace Quavenor.Services.Printer
{
    /// <summary>
    /// Copies the printer settings into a new task and queues it on the shared printer for that
    /// title.
    /// </summary>
    public class AssignPrinterTask
    {
        public static void Assign(List<string> stringToPrint, PrinterQueue pq, Quavenor.Contracts.ViewEntry.Printer printer)
        {
            string err = string.Empty;
            try
            {
                WorkingPrinterFactory workingPrinterFactroy = new WorkingPrinterFactory(printer);
                WorkingPrinter workingPrinter = workingPrinterFactroy.Create();
                PrinterReadTask pitem = new PrinterReadTask();
                pitem.ContentList = stringToPrint;
                pitem.PrinterQueue = pq;
                pitem.MaxStringLength = printer.MaxStringLength.GetValueOrDefault(0);
                pitem.LeftPad = printer.LeftPad.GetValueOrDefault(0.0f);
                pitem.TopPad = printer.TopPad.GetValueOrDefault(0.0f);
                pitem.Ip = printer.Ip;
                pitem.Model = printer.Model;
                pitem.FontSize = printer.FontSize.GetValueOrDefault(0.0f);
                pitem.IsLablePrinter = printer.IsLablePrinter;
                pitem.Width = printer.Width;
                pitem.Height = printer.Height;
                // A null printer from an unknown model fails at this call, and the catch below
                // drops the task without any error reaching the caller.
                workingPrinter.AddTask(pitem);
            }
            catch (Exception ex)
            {

            }
        }
    }
}
