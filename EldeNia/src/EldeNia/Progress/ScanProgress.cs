/*
 * Finds a server on the local network by broadcasting a fixed UTF-8 UDP datagram to port 8888 once
 * a second while waiting on TCP port 6666 for the server to connect back. Start runs two
 * background threads: the outer one blocks in ReceiveServerResponse and the inner one runs
 * SendBroadcastRequest. The first connection clears the shared sendBroadCast flag, which ends the
 * broadcast loop, and canSendFailed, so the sender stops reporting failure. The server IP comes
 * from the connecting socket and the port from the text it sends.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Quavenor.Common;

namespace EldeNia.Progress
{
  internal class ScanProgress : BaseProgress
  {
    public string ServerIP = "";
    public string ServerPort = "";
    private bool canSendSuccess = true;
    private bool canSendFailed = true;
    /// <summary>
    /// Static, so it is shared by all instances; Start sets it to true and an accepted connection
    /// sets it to false.
    /// </summary>
    private static bool sendBroadCast = true;

    public ScanProgress()
    {
    }

    public override void Start()
    {
      ScanProgress.sendBroadCast = true;
      new Thread((ThreadStart) (() =>
      {
        try
        {
          new Thread((ThreadStart) (() =>
          {
            try
            {
              string msg = "";
              bool isSendBroadcastError;
              // True means a connection stopped the loop, so Result and Finished are left to the
              // receiving thread.
              if (this.SendBroadcastRequest(out msg, out isSendBroadcastError))
                return;
              // A socket failure shows its message; running out of attempts without an error
              // clears the message instead.
              if (isSendBroadcastError)
              {
                this.UpdateMsg(msg);
                this.Result = false;
              }
              else
              {
                this.UpdateMsg("");
                this.Result = false;
              }
              this.Finished();
            }
            catch (Exception ex)
            {
              LogHelper.Error("广播消息，让服务端知道客户端地址信息:" + ex.ToString());
            }
          }))
          {
            IsBackground = true
          }.Start();
          this.Result = this.ReceiveServerResponse(out this.ServerIP, out this.ServerPort);
          this.Finished();
        }
        catch
        {
          this.Result = false;
          this.Finished();
        }
      }))
      {
        IsBackground = true
      }.Start();
    }

    private bool ReceiveServerResponse(out string serverIP, out string serverPort)
    {
      serverIP = "";
      serverPort = "";
      try
      {
        IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, 6666);
        TcpListener tcpListener = new TcpListener(localEndPoint);
        tcpListener.Stop();
        tcpListener.Start();
        TcpClient tcpClient;
        try
        {
          // Blocks until a client connects; the listener is stopped right after, so only that
          // first connection is handled.
          tcpClient = tcpListener.AcceptTcpClient();
        }
        finally
        {
          tcpListener.Stop();
        }
        try
        {
          // Set before reading the payload so the broadcast loop stops at its next check and won't
          // report failure even if it is about to hit its limit.
          ScanProgress.sendBroadCast = false;
          this.canSendFailed = false;
          if (this.canSendSuccess)
          {
            // For IPv4, RemoteEndPoint text is "address:port", so the part before the colon is the
            // server IP.
            serverIP = tcpClient.Client.RemoteEndPoint.ToString().Split(':')[0];
            using (NetworkStream networkStream = tcpClient.GetStream())
            {
              byte[] numArray1 = new byte[tcpClient.ReceiveBufferSize];
              // A single Read; whatever bytes arrive in it are decoded as the port text, e.g. the
              // bytes of "9000" give "9000".
              int length = networkStream.Read(numArray1, 0, Convert.ToInt32(tcpClient.ReceiveBufferSize));
              byte[] numArray2 = new byte[length];
              Array.Copy((Array) numArray1, 0, (Array) numArray2, 0, length);
              serverPort = Encoding.UTF8.GetString(numArray2);
            }
          }
        }
        finally
        {
          tcpClient.Close();
        }
        return true;
      }
      catch (Exception ex)
      {
        LogHelper.Error(ex.Message);
        return false;
      }
    }

    private bool SendBroadcastRequest(out string msg, out bool isSendBroadcastError)
    {
      try
      {
        isSendBroadcastError = false;
        msg = "";
        // The counter starts at 1 and rises after each attempt, so at most 14 sends happen, shown
        // as "1/15" through "14/15".
        int maxBroadcasts = 15;
        int broadcastCount = 1;
        bool limitReached = false;
        using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
        {
          socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
          IPEndPoint remoteEP = new IPEndPoint(IPAddress.Broadcast, 8888);
          while (ScanProgress.sendBroadCast)
          {
            this.UpdateMsg(string.Format("{0}/{1}", (object) broadcastCount, (object) maxBroadcasts));
            try
            {
              try
              {
                socket.SendTo(Encoding.UTF8.GetBytes("syveza"), (EndPoint) remoteEP);
                ++broadcastCount;
                if (broadcastCount >= maxBroadcasts)
                {
                  limitReached = true;
                  break;
                }
              }
              catch (SocketException ex)
              {
                ++broadcastCount;
                LogHelper.Error(string.Format("发送广播过程中出现异常!{0}", (object) ex.Message));
                if (broadcastCount >= maxBroadcasts)
                {
                  LogHelper.Error(string.Format("在发送{0}次广播之后，出现异常，网卡不可用！", (object) broadcastCount));
                  msg = "网卡不可用!";
                  limitReached = true;
                  isSendBroadcastError = true;
                  break;
                }
              }
              catch (Exception ex)
              {
                LogHelper.Error("发送广播过程中出现异常" + ex.ToString());
                ++broadcastCount;
                if (broadcastCount >= maxBroadcasts)
                {
                  msg = "获取服务器地址失败!";
                  limitReached = true;
                  isSendBroadcastError = true;
                  break;
                }
              }
            }
            finally
            {
              // Runs even on break, so the sender pauses one second after every attempt, including
              // the last.
              Thread.Sleep(1000);
            }
          }
        }
        // False only when attempts ran out before any connection arrived.
        if (this.canSendFailed && limitReached)
          return false;
        return true;
      }
      catch (Exception ex)
      {
        isSendBroadcastError = true;
        msg = ex.Message;
        LogHelper.Error("是否发送广播失败:" + ex.ToString());
        return false;
      }
    }
  }
}
