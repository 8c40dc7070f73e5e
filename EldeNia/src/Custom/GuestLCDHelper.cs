using System;
using System.IO.Ports;
using System.Text;

namespace EldeNia.UIL.Custom
{
    /// <summary>
    /// The customer pole display on a serial port (the common 8-digit LED command set: ESC @
    /// resets, CLR clears, ESC s n lights one of the labels, ESC Q A shows a number).
    /// </summary>
    public static class GuestLCDHelper
    {
        /// <summary>
        /// What the number shown stands for; the value is the label the display lights.
        /// </summary>
        public enum EnumType
        {
            消费 = 2,
            Payment = 3
        }

        private const byte ESC = 0x1B;
        private const byte CLR = 0x0C;
        private const byte CR = 0x0D;

        private static readonly object sync = new object();
        private static SerialPort serialPort;

        /// <summary>
        /// Opens the display's port (e.g. "COM3") at the given baud rate, closing one opened before.
        /// </summary>
        public static void InitGuestLCD(string portName, int baudRate)
        {
            lock (sync)
            {
                if (serialPort != null)
                {
                    serialPort.Close();
                    serialPort = null;
                }
                var port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
                port.Open();
                serialPort = port;
                Write(new byte[] { ESC, (byte)'@' });
            }
        }

        /// <summary>
        /// Shows the amount with the label of its kind lit.
        /// </summary>
        public static void Display(string data, EnumType type)
        {
            lock (sync)
            {
                Write(new byte[] { CLR, ESC, (byte)'s', (byte)('0' + (int)type) });
                var command = new byte[] { ESC, (byte)'Q', (byte)'A' };
                var text = Encoding.ASCII.GetBytes(data);
                var end = new byte[] { CR };
                var all = new byte[command.Length + text.Length + end.Length];
                Buffer.BlockCopy(command, 0, all, 0, command.Length);
                Buffer.BlockCopy(text, 0, all, command.Length, text.Length);
                Buffer.BlockCopy(end, 0, all, command.Length + text.Length, end.Length);
                Write(all);
            }
        }

        /// <summary>
        /// The resting state between customers: display cleared, no label lit.
        /// </summary>
        public static void DisplayWelcome()
        {
            lock (sync)
            {
                Write(new byte[] { ESC, (byte)'@', CLR, ESC, (byte)'s', (byte)'0' });
            }
        }

        private static void Write(byte[] bytes)
        {
            if (serialPort == null || !serialPort.IsOpen)
            {
                throw new InvalidOperationException("客显端口未打开");
            }
            serialPort.Write(bytes, 0, bytes.Length);
        }
    }
}
