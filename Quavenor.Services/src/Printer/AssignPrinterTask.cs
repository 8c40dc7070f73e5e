using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using static Quavenor.Contracts.QuavenorEnums;

namespace Quavenor.Services.Printer
{
    /// <summary>
    /// Copies the printer settings into a new task and queues it on the shared printer for that
    /// title.
    /// </summary>
    public class AssignPrinterTask
    {
        /// <summary>
        /// 启动打印分派线程: every 500 ms, each row of t_printer_queue not yet handed over whose
        /// printer the template knows (and has not disabled) is marked printing and goes, line by
        /// line, to that printer, which deletes the row when done. The first pass also takes the
        /// rows a stopped process left marked printing.
        /// </summary>
        public static void Start()
        {
            Thread th = new Thread(Work);
            th.IsBackground = true;
            th.Start();
        }

        private static void Work()
        {
            bool firstPass = true;
            while (true)
            {
                try
                {
                    foreach (PrinterQueue pq in DALContext.PrinterQueueRepository.GetAll())
                    {
                        if (pq.State == (int)EnumPrintTaskStatus.Printing && !firstPass)
                            continue;
                        Quavenor.Contracts.ViewEntry.Printer printer = TemplateFormatHelper.GetPrinterFromDispatcher(pq.PrinterTitle);
                        if (printer == null)
                            continue;
                        pq.State = (int)EnumPrintTaskStatus.Printing;
                        DALContext.PrinterQueueRepository.Update(pq);
                        Assign((pq.Text ?? string.Empty).Split('\n').ToList(), pq, printer);
                    }
                    firstPass = false;
                }
                catch (Exception ex)
                {
                    Log.Error("分派打印任务失败。" + ex.ToString());
                }
                Thread.Sleep(500);
            }
        }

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
                // passes the error on to the caller.
                workingPrinter.AddTask(pitem);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
