// STAND-IN for a network ESC/POS receipt printer, which these machines lack. Not part of the product.
// A TCP listener on 127.0.0.1:<port> that keeps every byte of each connection in its own file in
// <outdir> (<time>-<n>.bin) and answers every status query DLE EOT n (10 04 n, n = 1..4) with 0x12,
// the answer of a ready printer. All other commands (drawer, cut, buzzer, text) are only stored.
// Run: mono stubs/EscPosPrinter/bin/Debug/net48/EscPosPrinter.exe <port> <outdir>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace EscPosPrinter
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Program printer = new Program(int.Parse(args[0]), args[1]);
            printer.Start();
            Console.WriteLine("ESC/POS printer stand-in on 127.0.0.1:{0}, writing to {1}", args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        private readonly TcpListener listener;
        private readonly string outDir;
        private int count;

        public Program(int port, string outDir)
        {
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.outDir = outDir;
        }

        public void Start()
        {
            Directory.CreateDirectory(outDir);
            listener.Start();
            Thread th = new Thread(Accept);
            th.IsBackground = true;
            th.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    int n = Interlocked.Increment(ref count);
                    string file = Path.Combine(outDir, string.Format("{0:yyyyMMdd-HHmmss-fff}-{1}.bin", DateTime.Now, n));
                    Thread th = new Thread(() => Serve(client, file));
                    th.IsBackground = true;
                    th.Start();
                }
            }
            catch (SocketException)
            {
                // Stop() ends the listener.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private static void Serve(TcpClient client, string file)
        {
            using (client)
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                NetworkStream ns = client.GetStream();
                byte[] buffer = new byte[4096];
                int seen = 0; // bytes of "10 04" seen so far
                try
                {
                    int read;
                    while ((read = ns.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fs.Write(buffer, 0, read);
                        fs.Flush();
                        for (int i = 0; i < read; i++)
                        {
                            byte b = buffer[i];
                            if (seen == 2 && b >= 1 && b <= 4)
                            {
                                ns.Write(new byte[] { 0x12 }, 0, 1);
                                seen = 0;
                            }
                            else if (b == 0x10)
                                seen = 1;
                            else if (seen == 1 && b == 0x04)
                                seen = 2;
                            else
                                seen = 0;
                        }
                    }
                }
                catch (IOException)
                {
                    // the client went away
                }
            }
        }
    }
}
