/*
 * Polls the service up to Attempts times on a background thread, two seconds apart, and stops at
 * the first success. It then reports the outcome, with the address tried, and calls Finished.
 */
using System.Threading;

namespace EldeNia.Progress
{
    /// <summary>
    /// Tries to reach the service again, a few times, after it was lost.
    /// </summary>
    class ReconnectServerProgress : BaseProgress
    {
        private const int Attempts = 5;

        public override void Start()
        {
            new Thread(() =>
            {
                Result = false;
                // The !Result test ends the loop early; if all 5 attempts fail, the waits add up
                // to 4 × 2 s = 8 s plus the checks themselves.
                for (int i = 1; i <= Attempts && !Result; i++)
                {
                    UpdateMsg(string.Format("正在连接服务端（{0}/{1}）：{2}:{3}", i, Attempts, AppConfig.ServerIP, AppConfig.ServerPort));
                    Result = PosClient.CheckServerConnected();
                    // There is no sleep after the last attempt, so a failure is shown at once.
                    if (!Result && i < Attempts)
                    {
                        Thread.Sleep(2000);
                    }
                }
                UpdateMsg(Result ? "已连接服务端" : string.Format("无法连接服务端（{0}:{1}），请检查服务端机器后重试", AppConfig.ServerIP, AppConfig.ServerPort));
                Finished();
            })
            { IsBackground = true }.Start();
        }
    }
}
