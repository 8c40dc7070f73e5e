/*
 * Starts the server: it ensures the database exists, opens PosService over WS-HTTP and two REST
 * mobile services, then answers discovery broadcasts on one thread and runs four polling loops on
 * others. The single PosService instance serves the WCF host and every loop, and the encoder line
 * in Start must run before anything else reads configuration.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Text;
using System.Threading;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Services;
using Quavenor.Services.DAL.Dao;
using Quavenor.Services.Printer;

namespace Quavenor.Host
{
    /// <summary>
    /// 服务端程序：按配置文件启动 PosService 与平板服务，应答收银端查找服务器，直到进程被停止
    /// </summary>
    public class Program
    {
        private const int DISCOVERY_PORT = 8888;
        private const int CLIENT_PORT = 6666;
        private const string DISCOVERY_MESSAGE = "syveza";
        /// <summary>
        /// 收银端每2秒读取一次云连接状态、网单数量和未读公告数量
        /// </summary>
        private const int REFRESH_INTERVAL = 2000;

        public static void Main(string[] args)
        {
            var settings = ConfigurationManager.AppSettings;
            // int.Parse throws when a port setting is missing or not a number, so the server stops
            // before any host opens.
            Start(settings["Address"], int.Parse(settings["PosServicePort"]), int.Parse(settings["MobileServicePort"]),
                int.Parse(settings["MobileService2Port"]), CloudHelper.GetDefaultUrl());
            Console.WriteLine("PosService: http://{0}:{1}/PosService", settings["Address"], settings["PosServicePort"]);
            // Threads made by StartThread are background threads and do not keep the process
            // alive, so Main blocks forever instead.
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(string address, int posPort, int mobilePort, int mobile2Port, string cloudUrl)
        {
            // Mono 的 HttpUtility 初次取编码器时读网站配置，ConfigurationManager 随之改读网站配置（appSettings 变空）：先定默认编码器
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
            // 数据库文件不存在时按 Schema.sql 创建
            new DatabaseHelper().Dispose();
            // This one instance serves every PosService call and is also the target of the polling
            // loops below.
            PosService posService = new PosService();
            posService.CreateIndex();
            PrintWrite.Worker();
            AssignPrinterTask.Start();
            // 打印模板目录：Printer_SaveTemplate 新建此目录时所设的 Windows 访问权限在 Mono 下不可用
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(PosService).Assembly.Location), "PrintTemplate"));

            ServiceHost posHost = new ServiceHost(posService, new Uri(string.Format("http://{0}:{1}/", address, posPort)));
            WSHttpBinding binding = new WSHttpBinding(SecurityMode.None);
            // Caps each incoming message at 12000000 bytes; the reader quota lifts the string
            // length limit so long text fields fit.
            binding.MaxReceivedMessageSize = 12000000L;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            posHost.AddServiceEndpoint(typeof(IPosService), binding, "PosService");
            // 收银端显示服务端拒绝的原因（exp.Message），故错误信息随 FaultException 传回
            ServiceDebugBehavior debug = posHost.Description.Behaviors.Find<ServiceDebugBehavior>();
            if (debug == null)
                posHost.Description.Behaviors.Add(debug = new ServiceDebugBehavior());
            debug.IncludeExceptionDetailInFaults = true;
            posHost.Open();

            OpenWebHost(typeof(MobileService), typeof(IMobileService), string.Format("http://{0}:{1}/MobileService", address, mobilePort));
            OpenWebHost(typeof(MobileService2), typeof(IMobileService2), string.Format("http://{0}:{1}/MobileService2", address, mobile2Port));

            // Binding the discovery port on every interface throws here if port 8888 is already
            // held, before any loop thread starts.
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, DISCOVERY_PORT));
            StartThread(() => AnswerDiscovery(udp, address, posPort));

            posService.Cloud_InitCloud(cloudUrl);
            Repeat(posService.Cloud_UpdateCloudState);
            Repeat(() => posService.Cloud_FreshNoticeCache());
            Repeat(posService.NetBill_RefreshAll);
            // 营业数据（账单、免单、挂账、宴会打印记录、反结账、临时菜）分批上传云端，未传完的留待下一轮
            Repeat(() => posService.Cloud_Upload());
        }

        private static void OpenWebHost(Type service, Type contract, string url)
        {
            // Hosted by type rather than by instance, so WCF creates the mobile service objects
            // itself; the empty relative address puts the endpoint at url.
            WebServiceHost host = new WebServiceHost(service, new Uri(url));
            WebHttpBinding binding = new WebHttpBinding();
            binding.MaxReceivedMessageSize = 12000000L;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            host.AddServiceEndpoint(contract, binding, "");
            host.Open();
        }

        /// <summary>
        /// 收到收银端广播 "syveza" 后，连回其6666端口，发送 PosService 的端口号
        /// </summary>
        private static void AnswerDiscovery(UdpClient udp, string address, int posPort)
        {
            // Built once: the port as decimal text, so posPort 8001 sends the four bytes of
            // "8001".
            byte[] reply = Encoding.UTF8.GetBytes(posPort.ToString());
            while (true)
            {
                try
                {
                    IPEndPoint asker = new IPEndPoint(IPAddress.Any, 0);
                    // Receive fills asker with the sender's address; any other payload is ignored
                    // and the loop waits again.
                    if (Encoding.UTF8.GetString(udp.Receive(ref asker)) != DISCOVERY_MESSAGE)
                        continue;
                    // Binding the local end to the configured address with port 0 makes the reply
                    // leave from that interface on a free port; the sender's own port is replaced
                    // by CLIENT_PORT.
                    using (TcpClient tcp = new TcpClient(new IPEndPoint(IPAddress.Parse(address), 0)))
                    {
                        tcp.Connect(asker.Address, CLIENT_PORT);
                        tcp.GetStream().Write(reply, 0, reply.Length);
                    }
                }
                catch (Exception ex)
                {
                    // A failed answer is logged and the loop keeps listening for the next
                    // broadcast.
                    LogHelper.Error("应答查找服务器失败:" + ex.Message);
                }
            }
        }

        private static void Repeat(Action action)
        {
            StartThread(() =>
            {
                while (true)
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    }
                    // Each loop sleeps after every run, so rounds start REFRESH_INTERVAL plus the
                    // run time apart and never overlap; a round that throws is logged and the next
                    // one still runs.
                    Thread.Sleep(REFRESH_INTERVAL);
                }
            });
        }

        private static void StartThread(ThreadStart start)
        {
            Thread th = new Thread(start);
            th.IsBackground = true;
            th.Start();
        }
    }
}
