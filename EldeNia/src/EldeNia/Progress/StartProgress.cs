using System;
using System.Configuration;
using System.Threading;
using Quavenor.Common;

namespace EldeNia.Progress
{
    /// <summary>
    /// On the server machine: starts the whole service in this process as the server program does
    /// (Quavenor.Host.Program.Start: PosService at http://{AppConfig.ServerIP}:{AppConfig.ServerPort}/PosService, the
    /// tablet services, printers, the answer to the other tills' server search, the cloud work), then checks that the
    /// till reaches it. The ports are opened once per process: a retry only checks the connection again.
    /// </summary>
    class StartProgress : BaseProgress
    {
        private static bool serviceStarted;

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
                    if (!serviceStarted)
                    {
                        UpdateMsg("正在启动服务端");
                        var settings = ConfigurationManager.AppSettings;
                        Quavenor.Host.Program.Start(AppConfig.ServerIP, int.Parse(AppConfig.ServerPort),
                            int.Parse(settings["MobileServicePort"]), int.Parse(settings["MobileService2Port"]), CloudHelper.GetDefaultUrl());
                        serviceStarted = true;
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
