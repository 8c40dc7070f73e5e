using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services;
using Xunit;

namespace Quavenor.Tests
{
    /// <summary>
    /// Printing setup and monitoring, as the till's setting pages and print record dialog call
    /// them; the prints reach the ESC/POS stand-in and the TSC library stand-in (libTSCLIB.so, built beside the
    /// test assembly by the test project).
    /// </summary>
    [Collection(RunningService.Collection)]
    public class JobsPrinterTests
    {
        private const string Ip = "127.0.0.1";
        private readonly RunningService host;
        private readonly IPosService pos;

        public JobsPrinterTests(RunningService host)
        {
            this.host = host;
            pos = host.Pos();
        }

        /// <summary>
        /// The branch row the print settings live in; the till gets it from head office, whose copy
        /// carries a print template or an empty one (the built-in default); a test without one writes that.
        /// </summary>
        internal static void EnsureBranch()
        {
            if (DALContext.BranchRepository.GetAll().Count == 0)
            {
                DALContext.BranchRepository.DeleteAndInsert(new Branch { Id = 1, Name = "Branch1", PrintTemplate = "" });
                CacheHelper.Remove("CurrentBranch");
            }
        }

        /// <summary>
        /// Adds a network printer of its own on the stand-in and links it to the given templates, as
        /// PageBasicSetting and DialogPrinterAdd do; returns its title.
        /// </summary>
        internal static string AddPrinter(IPosService pos, params string[] templates)
        {
            EnsureBranch();
            string title = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
            PrinterDispatcher pd = pos.Printer_GetTemplate();
            pd.PhysicalPrinters.Add(new PhysicalPrinter { Title = title, Ip = Ip, Model = 1, IsEnabled = true, ComputerIp = "" });
            foreach (string template in templates)
            {
                // a linker prints only with a filter (PagePrintSetting's checked zones); this test's tables have no zone
                pd.Template.First(t => t.Title == template).PrinterLinkers.Add(new PrinterLinker { PrinterTitle = title, Filters = new List<Filter> { new Filter { Expression = Filter.FILTER_PREFIX_TABLE_CATEGORY + "[0]" } } });
            }
            Assert.True(pos.Printer_SaveTemplate(pd));
            return title;
        }

        [Fact]
        public void AddEditDeletePrinters_AndPrintTestPages()
        {
            string network = AddPrinter(pos);
            string label = "L" + Guid.NewGuid().ToString("N").Substring(0, 8);
            PrinterDispatcher pd = pos.Printer_GetTemplate();
            pd.PhysicalPrinters.Add(new PhysicalPrinter { Title = label, Ip = Ip, Model = 2, IsLablePrinter = true, Width = 40, Height = 30, IsEnabled = true, ComputerIp = "" });
            pd.PhysicalPrinters.First(p => p.Title == network).LeftPad = 3;
            Assert.True(pos.Printer_SaveTemplate(pd));
            pd = pos.Printer_GetTemplate();
            Assert.Equal(3f, pd.PhysicalPrinters.First(p => p.Title == network).LeftPad);
            Assert.Equal(40, pd.PhysicalPrinters.First(p => p.Title == label).Width);

            // the test pages, as PageBasicSetting's test button sends them
            string tscFile = Path.Combine(Path.GetTempPath(), "tsclib-" + label + ".txt");
            Environment.SetEnvironmentVariable("TSCLIB_FILE", tscFile);
            pos.Printer_PrintTranfer(network, network + "测试打印\n\n\n", Ip);
            pos.Printer_PrintTranfer(label, label + "测试打印\n", Ip);
            Assert.True(RunningService.WaitFor(() => host.Printed().Contains(network + "测试打印")));
            Assert.True(RunningService.WaitFor(() => File.Exists(tscFile) && File.ReadAllText(tscFile).Contains(label + "测试打印")));

            pd.PhysicalPrinters.RemoveAll(p => p.Title == label);
            Assert.True(pos.Printer_SaveTemplate(pd));
            Assert.DoesNotContain(pos.Printer_GetTemplate().PhysicalPrinters, p => p.Title == label);
        }
            [Fact]
        public void PrintSwitchesTemplatesAndTerminalPrinters()
        {
            EnsureBranch();
            Assert.True(pos.Printer_SavePrintSetting("PrintSettingIsPrintReturn", "1"));
            Assert.Equal("1", pos.Printer_GetPrintSetting("PrintSettingIsPrintReturn"));
            Assert.True(pos.Printer_SavePrintSetting("PrintSettingIsPrintReturn", "0"));
            Assert.Equal("0", pos.Printer_GetPrintSetting("PrintSettingIsPrintReturn"));
            // a setting never saved reads empty
            Assert.Equal("", pos.Printer_GetPrintSetting("PrintSetting" + Guid.NewGuid().ToString("N")));

            // each terminal its own counter printer (PageTransferSetting)
            string first = AddPrinter(pos), second = AddPrinter(pos);
            Assert.True(pos.Printer_SaveTransferPrintSetting("PrintSettingCounter", "192.0.2.1", first));
            Assert.True(pos.Printer_SaveTransferPrintSetting("PrintSettingCounter", "192.0.2.2", second));
            Assert.Equal(first, pos.Printer_GetTransferPrintSetting("PrintSettingCounter", "192.0.2.1"));
            Assert.Equal(second, pos.Printer_GetTransferPrintSetting("PrintSettingCounter", "192.0.2.2"));

            // a template's text (PageTemplateSetting), put back afterwards
            PrinterDispatcher pd = pos.Printer_GetTemplate();
            Template queue = pd.Template.First(t => t.Title == "排队单");
            string format = queue.PrintFormat;
            queue.PrintFormat = format + "Edited";
            Assert.True(pos.Printer_SaveTemplate(pd));
            Assert.Equal(format + "Edited", pos.Printer_GetTemplate().Template.First(t => t.Title == "排队单").PrintFormat);
            queue.PrintFormat = format;
            Assert.True(pos.Printer_SaveTemplate(pd));
        }

        [Fact]
        public void PrinterConfig_UploadedAndDownloadedWithHeadOffice()
        {
            pos.Cloud_RegisterBranch("KEY1");
            string printer = AddPrinter(pos);
            Assert.True(pos.Printer_Upload());
            Assert.Contains(printer, pos.Printer_Download(""));
            Assert.True(pos.Printer_SavePrintSetting("PrintSettingIsPrintReturn", "1"));
            Assert.True(pos.Printer_UploadPrintSetting());

            // the till's own copy loses the printer; the branch download (CloudDownloadProgress) brings head office's back
            PrinterDispatcher pd = pos.Printer_GetTemplate();
            pd.PhysicalPrinters.RemoveAll(p => p.Title == printer);
            Assert.True(pos.Printer_SaveTemplate(pd));
            bool noGroupVersion;
            pos.Cloud_GetUpdatedVersionControlList(out noGroupVersion);
            Assert.DoesNotContain("失败", pos.Cloud_Download("Branch", DALContext.VersionControlRepository.GetByVersionType("Branch").VersionNumber));
            string text = "Text-" + Guid.NewGuid().ToString("N");
            pos.Printer_PrintTranfer(printer, text + "\n", Ip);
            Assert.True(RunningService.WaitFor(() => host.Printed().Contains(text)));
        }

        [Fact]
        public void PrintFailure_ShowsAsError_ReprintedOrGivenUp()
        {
            string printer = AddPrinter(pos);
            string reprint = "Record-" + Guid.NewGuid().ToString("N"), giveUp = "Record-" + Guid.NewGuid().ToString("N");
            PrinterLog failed, dropped;
            host.Printer.Stop();
            try
            {
                pos.Printer_PrintTranfer(printer, reprint + "\n", Ip);
                pos.Printer_PrintTranfer(printer, giveUp + "\n", Ip);
                failed = WaitForLog(reprint, (int)PrinterLogState.PrintError);
                dropped = WaitForLog(giveUp, (int)PrinterLogState.PrintError);
                Assert.True(pos.Printer_IsPrintError());
            }
            finally
            {
                host.Printer.Start();
            }

            // DialogPrintRecord: a job no longer queued is sent again, or given up
            Assert.Null(pos.Printer_GetPrinterQueue(failed.PrinterQueueId));
            Assert.True(pos.Printer_ReJoinPrintQueue(failed.PrinterQueueId));
            Assert.True(pos.Printer_UpdatePrinterLogStateByQueueId(failed.PrinterQueueId, 1));
            WaitForLog(reprint, (int)EnumPrinterLogState.Printed);
            Assert.Contains(reprint, host.Printed());
            Assert.True(pos.Printer_UpdatePrinterLogStateByQueueId(dropped.PrinterQueueId, (int)PrinterLogState.Stop));
            Assert.DoesNotContain(pos.Printer_GetPrinterLogListByState((int)PrinterLogState.PrintError), l => l.Id == dropped.Id || l.Id == failed.Id);
            // a queue id that was never used can't be sent again
            Assert.False(pos.Printer_ReJoinPrintQueue(int.MaxValue));
        }

        /// <summary>
        /// Today's log row of the text, once it is in the given state.
        /// </summary>
        private PrinterLog WaitForLog(string text, int state)
        {
            PrinterLog log = null;
            Assert.True(RunningService.WaitFor(() =>
            {
                log = pos.Printer_GetPrinterLogList(DateTime.Now, null, 0, null).FirstOrDefault(l => l.Text.StartsWith(text));
                return log != null && log.State == state;
            }), text + " " + (log == null ? "no log" : log.State.ToString()));
            return log;
        }
    }
}
