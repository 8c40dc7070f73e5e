using System;
using System.Configuration;
using System.Net.Sockets;
using System.Text;

namespace Quavenor.Common
{
    /// <summary>
    /// ESC/POS commands to a network receipt printer over raw TCP: the printer's IP comes from the
    /// caller, the port from the appSettings key "PrinterPort" (9100 when unset). Text is sent in
    /// the GBK code page (936).
    /// </summary>
    public class EsponCommandHelper
    {
        private const int DEFAULT_PORT = 9100;
        private const int TIMEOUT = 3000;

        // read once: under Mono a WCF operation that calls System.Web's HttpUtility swaps the
        // configuration system, after which appSettings read empty in the whole process
        private static readonly int Port = GetPort();

        private TcpClient client;
        private NetworkStream stream;

        private static int GetPort()
        {
            string port = ConfigurationManager.AppSettings["PrinterPort"];
            return string.IsNullOrEmpty(port) ? DEFAULT_PORT : Convert.ToInt32(port);
        }

        private static TcpClient Connect(string ip)
        {
            TcpClient tcp = new TcpClient();
            IAsyncResult ar = tcp.BeginConnect(ip, Port, null, null);
            if (!ar.AsyncWaitHandle.WaitOne(TIMEOUT) || !tcp.Connected)
            {
                tcp.Close();
                throw new Exception(string.Format("连接打印机{0}失败。", ip));
            }
            tcp.EndConnect(ar);
            tcp.SendTimeout = TIMEOUT;
            tcp.ReceiveTimeout = TIMEOUT;
            return tcp;
        }

        /// <summary>
        /// Asks the printer its state (DLE EOT 1: offline; DLE EOT 4: paper). False when it can't
        /// be reached or doesn't answer; true with an empty err when it is ready.
        /// </summary>
        public bool QueryStatus(out string err, string ip)
        {
            err = string.Empty;
            try
            {
                using (TcpClient tcp = Connect(ip))
                {
                    NetworkStream ns = tcp.GetStream();
                    int printer = Query(ns, 1);
                    int paper = Query(ns, 4);
                    if ((printer & 0x08) != 0)
                        err = "打印机脱机";
                    else if ((paper & 0x60) != 0)
                        err = "打印机缺纸";
                    else if ((paper & 0x0C) != 0)
                        err = "打印机纸将尽";
                    return true;
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }

        private static int Query(NetworkStream ns, byte n)
        {
            ns.Write(new byte[] { 0x10, 0x04, n }, 0, 3);
            int b = ns.ReadByte();
            if (b < 0)
                throw new Exception("打印机无应答。");
            return b;
        }

        public void Open(string ip)
        {
            client = Connect(ip);
            stream = client.GetStream();
            Send(0x1B, 0x40); // ESC @ 初始化
        }

        public void Close()
        {
            if (stream != null)
                stream.Close();
            if (client != null)
                client.Close();
            stream = null;
            client = null;
        }

        private void Send(params byte[] data)
        {
            stream.Write(data, 0, data.Length);
        }

        private static byte[] Encode(string text)
        {
            return Encoding.GetEncoding(936).GetBytes(text);
        }

        /// <summary>
        /// ESC d n: feeds n lines.
        /// </summary>
        public void FeedLines(uint n)
        {
            Send(0x1B, 0x64, (byte)n);
        }

        /// <summary>
        /// Left margin x (GS L), print mode (ESC !: font type, bold 0x08, double height h 0x10,
        /// double width w 0x20), then the text.
        /// </summary>
        public void Print(string text, uint x, uint w, uint h, uint fontType, uint bold)
        {
            SetMode(x, w, h, fontType, bold);
            byte[] data = Encode(text);
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Prints the text as a CODE128 barcode (GS k 73) with its digits below, then a line feed.
        /// </summary>
        public void PrintBarCode(string text, uint x, uint w, uint h, uint fontType, uint bold)
        {
            SetMode(x, w, h, fontType, bold);
            byte[] data = Encode("{B" + text);
            Send(0x1D, 0x68, 0x50); // GS h 高度
            Send(0x1D, 0x77, 0x02); // GS w 宽度
            Send(0x1D, 0x48, 0x02); // GS H 文字在下
            Send(0x1D, 0x6B, 0x49, (byte)data.Length);
            stream.Write(data, 0, data.Length);
            Send(0x0A);
        }

        private void SetMode(uint x, uint w, uint h, uint fontType, uint bold)
        {
            Send(0x1D, 0x4C, (byte)(x & 0xFF), (byte)((x >> 8) & 0xFF));
            Send(0x1B, 0x21, (byte)(fontType | bold | w | h));
        }

        public uint GetFontStyleBold()
        {
            return 0x08;
        }

        public uint GetFontStyleNormal()
        {
            return 0;
        }

        public uint GetFontTypeStandard()
        {
            return 0;
        }

        public uint GetCutModelHalf()
        {
            return 1;
        }

        /// <summary>
        /// GS V 65+mode n: feeds n and cuts (mode 0 full, 1 half).
        /// </summary>
        public void CutPaper(uint mode, uint n)
        {
            Send(0x1D, 0x56, (byte)(0x41 + mode), (byte)n);
        }

        /// <summary>
        /// ESC B n t: beeps 3 times.
        /// </summary>
        public void Buzzer()
        {
            Send(0x1B, 0x42, 0x03, 0x02);
        }

        /// <summary>
        /// ESC p 0 60 255: pulse on the cash drawer pin 2.
        /// </summary>
        public void PopupMoneyBox()
        {
            Send(0x1B, 0x70, 0x00, 0x3C, 0xFF);
        }
    }
}
