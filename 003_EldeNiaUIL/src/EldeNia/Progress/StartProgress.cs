using System;
using System.ServiceModel;
using System.Threading;
using Quavenor.Common;

namespace EldeNia.Progress
{
    /// <summary>
    /// On the server machine: hosts the service in this process at
    /// http://+:{AppConfig.ServerPort}/PosService, with the binding the till's client uses, then
    /// checks that the till reaches it.
    /// </summary>
    class StartProgress : BaseProgress
    {
        private static ServiceHost serviceHost;

        public bool IsServerStarted;
        public bool IsServerConnected;

        public override void Start()
        {
            new Thread(() =>
            {
                IsServerStarted = false;
                IsServerConnected = false;
                try
                {
                    if (serviceHost == null || serviceHost.State != CommunicationState.Opened)
                    {
                        UpdateMsg("正在启动服务端");
                        var binding = new WSHttpBinding(SecurityMode.None);
                        binding.MaxReceivedMessageSize = 12000000L;
                        binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                        var host = new ServiceHost(typeof(Quavenor.Services.PosService));
                        host.AddServiceEndpoint(typeof(Quavenor.Contracts.IPosService), binding,
                            string.Format("http://localhost:{0}/PosService", AppConfig.ServerPort));
                        host.Open();
                        serviceHost = host;
                    }
                    IsServerStarted = true;
                    UpdateMsg("正在连接服务端");
                    IsServerConnected = PosClient.CheckServerConnected();
                    UpdateMsg(IsServerConnected ? "服务端已启动" : "无法连接服务端");
                }
                catch (Exception e)
                {
                    LogHelper.Error("启动服务端失败！" + e.ToString());
                    UpdateMsg(e.Message);
                }
                Result = IsServerStarted && IsServerConnected;
                Finished();
            })
            { IsBackground = true }.Start();
        }
    }
}
