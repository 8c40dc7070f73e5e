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
    /// Step 16, printing setup and monitoring (J49-J52), as the till's setting pages and print record dialog call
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
        /// The branch row the print settings live in; the till gets it from head office (J05), whose copy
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
        public void J49_AddEditDeletePrinters_AndPrintTestPages()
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
    }
}
