using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services;
using Quavenor.Services.Printer;
using Xunit;

namespace Quavenor.Tests
{
    public class PrinterTests
    {
        /// <summary>
        /// A kitchen ticket pushed as PrinterSetting.PrintWritePush does goes through PrintWrite's
        /// worker into t_printer_queue/t_printer_log, the dispatcher hands it to the template's
        /// printer on 127.0.0.1, whose stand-in receives the text and the log row ends printed (3);
        /// with the stand-in stopped the same print ends as an error (0).
        /// </summary>
        [Fact]
        public void KitchenTicket_ReachesPrinter_OrEndsAsErrorWhenPrinterIsDown()
        {
            int port = int.Parse(ConfigurationManager.AppSettings["PrinterPort"]);
            string outDir = Path.Combine(Path.GetTempPath(), "escpos-" + port);
            PrinterDispatcherFactory.Instance = new PrinterDispatcher
            {
                Template = new List<Template> { new Template { Title = "传菜单", PrintFormat = "" } },
                PhysicalPrinters = new List<PhysicalPrinter>
                {
                    new PhysicalPrinter { Title = "厨房", Ip = "127.0.0.1", Model = 1, IsEnabled = true, ComputerIp = "" }
                }
            };
            PrintWrite.Worker();
            AssignPrinterTask.Start();

            EscPosPrinter.Program printer = new EscPosPrinter.Program(port, outDir);
            printer.Start();
            int billId = (int)(DateTime.Now.Ticks % 1000000000);
            Push("厨房", "传菜单\n桌台:A1\n宫保鸡丁 x2", billId);
            Assert.Equal((int)EnumPrinterLogState.Printed, WaitForEndState(billId));
            string received = string.Concat(Directory.GetFiles(outDir).Select(f => Encoding.GetEncoding(936).GetString(File.ReadAllBytes(f))));
            Assert.Contains("宫保鸡丁 x2", received);
            printer.Stop();

            Push("厨房", "传菜单\n桌台:A1\n宫保鸡丁 x2", billId + 1);
            Assert.Equal((int)PrinterLogState.PrintError, WaitForEndState(billId + 1));
        }

        private static void Push(string printerTitle, string text, int billId)
        {
            PrintWrite.Push(new PrintTask
            {
                PrintString = new Dictionary<string, string> { { printerTitle, text } },
                Bill = new Bill { Id = billId, TableName = "A1", EmployeeTitle = "Ann" },
                TicketType = "传菜单"
            });
        }

        /// <summary>
        /// The state of the bill's log row once it leaves waiting (1) and printing (2).
        /// </summary>
        private static int WaitForEndState(int billId)
        {
            int state = -1;
            for (int i = 0; i < 100; i++)
            {
                Thread.Sleep(200);
                PrinterLog log = DALContext.PrinterLogRepository.GetList(DateTime.Today, DateTime.Today.AddDays(1), null, billId, null).FirstOrDefault();
                state = log == null ? -1 : log.State;
                if (state == 0 || state == 3)
                    break;
            }
            return state;
        }
    }
}
