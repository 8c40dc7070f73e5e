using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Quavenor.Contracts;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Quavenor.Tests.RunningServiceLast", "Quavenor.Tests")]

namespace Quavenor.Tests
{
    /// <summary>
    /// The service started by RunningService keeps its threads (print dispatch, cloud refreshers) for the rest of the
    /// run, so the classes of the "Service" collection run after the others, whose database and printer queue it would
    /// otherwise share.
    /// </summary>
    public class RunningServiceLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName == RunningService.Collection);
        }
    }

    [CollectionDefinition(RunningService.Collection)]
    public class RunningServiceCollection : ICollectionFixture<RunningService>
    {
    }

    /// <summary>
    /// The program's start (Quavenor.Host) on free ports of 127.0.0.1 with its stand-ins: the head-office cloud
    /// (stubs/CloudStandIn, seeded from its cloud-data.xml) and a network receipt printer (stubs/EscPosPrinter) on the
    /// PrinterPort of App.config. Tests call it as the till does: a WCF client of IPosService.
    /// </summary>
    public class RunningService
    {
        public const string Collection = "Service";
        public readonly int PosPort = FreePort();
        public readonly int MobilePort = FreePort();
        public readonly int Mobile2Port = FreePort();
        public readonly string CloudUrl = "http://127.0.0.1:" + FreePort();
        public readonly int PrinterPort = int.Parse(ConfigurationManager.AppSettings["PrinterPort"]);
        public readonly string PrinterDir = Path.Combine(Path.GetTempPath(), "escpos-" + Guid.NewGuid().ToString("N"));
        public readonly EscPosPrinter.Program Printer;
        public readonly ChannelFactory<IPosService> PosFactory;

        public RunningService()
        {
            WSHttpBinding binding = new WSHttpBinding(SecurityMode.None);
            binding.MaxReceivedMessageSize = 12000000L;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            PosFactory = new ChannelFactory<IPosService>(binding, string.Format("http://127.0.0.1:{0}/PosService", PosPort));
            Printer = new EscPosPrinter.Program(PrinterPort, PrinterDir);
            Printer.Start();
            // Mono's WCF leaves an ambient transaction on the thread that opens a service host or a channel
            // factory, and the repositories' connections would enlist in it: all open on a thread of their own.
            Thread start = new Thread(() =>
            {
                CloudStandIn.Program.Start(CloudUrl + ConfigurationManager.AppSettings["CloudWebService"], AppDomain.CurrentDomain.BaseDirectory);
                Quavenor.Host.Program.Start("127.0.0.1", PosPort, MobilePort, Mobile2Port, CloudUrl);
                PosFactory.Open();
            });
            start.Start();
            start.Join();
        }

        public IPosService Pos()
        {
            return PosFactory.CreateChannel();
        }

        /// <summary>
        /// All the printer stand-in has received so far, as GB18030 text.
        /// </summary>
        public string Printed()
        {
            return string.Concat(Directory.GetFiles(PrinterDir).OrderBy(f => f).Select(f => Encoding.GetEncoding(936).GetString(File.ReadAllBytes(f))));
        }

        /// <summary>
        /// Polls condition every 200 ms for up to seconds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            for (int i = 0; i < seconds * 5; i++)
            {
                if (condition())
                    return true;
                Thread.Sleep(200);
            }
            return false;
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
