using System;
using System.Text;
using System.Threading;
using Quavenor.Common;

namespace EldeNia.UIL.Custom
{
    /// <summary>
    /// The M1 card reader shared by the till: opened once, then read on demand or by a polling
    /// thread that reports each card put on the reader through OnCardChanged. Card data sits in
    /// the second block of a sector (sector * 4 + 1), read with the factory key.
    /// </summary>
    public static class CardM1Utils
    {
        public delegate void TextCardChanged(bool isload, string cardInfo);

        /// <summary>
        /// A card read (isload true, cardInfo the card's text) or a read error (isload false,
        /// cardInfo the message).
        /// </summary>
        public static event TextCardChanged OnCardChanged;

        /// <summary>Handle of the opened reader.</summary>
        public static int icdev;

        public static bool isInitM1;

        private const short UsbPort = 100;
        private const int Baud = 115200;
        private const int SectorCount = 16;
        private static readonly byte[] FactoryKey = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

        private static Thread m1Thread;
        private static volatile bool m1ThreadRunning;

        /// <summary>
        /// Opens the reader and loads the factory key of every sector.
        /// </summary>
        public static bool InitM1CardTool()
        {
            try
            {
                icdev = CardControlUtils.rf_init(UsbPort, Baud);
                if (icdev < 0)
                {
                    isInitM1 = false;
                    return false;
                }
                for (int sector = 0; sector < SectorCount; sector++)
                {
                    if (CardControlUtils.rf_load_key(icdev, 0, sector, FactoryKey) != 0)
                    {
                        CardControlUtils.rf_exit(icdev);
                        isInitM1 = false;
                        return false;
                    }
                }
                isInitM1 = true;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("初始化读卡器失败：" + ex.ToString());
                isInitM1 = false;
                return false;
            }
        }

        /// <summary>
        /// Closes the reader.
        /// </summary>
        public static void ExitM1CardTool()
        {
            try
            {
                if (isInitM1)
                {
                    CardControlUtils.rf_exit(icdev);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("关闭读卡器失败：" + ex.ToString());
            }
            isInitM1 = false;
        }

        /// <summary>
        /// Reads the card on the reader: its text from the sector and its serial number.
        /// </summary>
        public static bool ReadM1Card(int sector, out string cardInfo, out byte[] snr, out string message)
        {
            cardInfo = string.Empty;
            snr = new byte[5];
            message = string.Empty;
            try
            {
                if (!isInitM1)
                {
                    message = "读卡器未初始化!";
                    return false;
                }
                if (CardControlUtils.rf_card(icdev, 0, snr) != 0)
                {
                    message = "未找到卡片!";
                    return false;
                }
                return ReadFoundCard(sector, out cardInfo, out message);
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads the sector of the card rf_card has just found, then puts the card to sleep so it
        /// is read once until it is taken away.
        /// </summary>
        private static bool ReadFoundCard(int sector, out string cardInfo, out string message)
        {
            cardInfo = string.Empty;
            message = string.Empty;
            try
            {
                if (CardControlUtils.rf_authentication(icdev, 0, sector) != 0)
                {
                    message = "验证默认密码错误!";
                    return false;
                }
                byte[] data = new byte[16];
                if (CardControlUtils.rf_read(icdev, sector * 4 + 1, data) != 0)
                {
                    message = "读卡错误!";
                    return false;
                }
                cardInfo = Encoding.Default.GetString(GetUseChars(data)).Trim('\0');
                CardControlUtils.rf_beep(icdev, 25);
                return true;
            }
            finally
            {
                CardControlUtils.rf_halt(icdev);
            }
        }

        /// <summary>
        /// Polls the reader every 100 ms on a background thread, reporting each card through
        /// OnCardChanged; a thread already running is stopped first.
        /// </summary>
        public static void StartM1Thread(int sector)
        {
            EndM1Thread(false);
            m1ThreadRunning = true;
            m1Thread = new Thread(() =>
            {
                while (m1ThreadRunning)
                {
                    bool isload = false;
                    string cardInfo = null;
                    string message = null;
                    bool found = false;
                    try
                    {
                        byte[] snr = new byte[5];
                        found = isInitM1 && CardControlUtils.rf_card(icdev, 0, snr) == 0;
                        if (found)
                        {
                            isload = ReadFoundCard(sector, out cardInfo, out message);
                        }
                    }
                    catch (Exception ex)
                    {
                        found = true;
                        isload = false;
                        message = ex.Message;
                    }
                    var handler = OnCardChanged;
                    if (found && handler != null)
                    {
                        handler(isload, isload ? cardInfo : message);
                    }
                    Thread.Sleep(100);
                }
            })
            {
                IsBackground = true,
                Name = "CardM1Utils(M1Thread)"
            };
            m1Thread.Start();
        }

        /// <summary>
        /// Stops the polling thread; with isClearEvent the OnCardChanged handlers are dropped too
        /// (the window that added them is closing).
        /// </summary>
        public static void EndM1Thread(bool isClearEvent)
        {
            m1ThreadRunning = false;
            if (m1Thread != null && m1Thread != Thread.CurrentThread)
            {
                m1Thread.Join(1000);
            }
            m1Thread = null;
            if (isClearEvent)
            {
                OnCardChanged = null;
            }
        }

        /// <summary>
        /// The block's non-zero bytes moved to the front, zeros after them, the length kept: a
        /// last byte that is not zero means the text fills the block and goes on in the next one.
        /// </summary>
        public static byte[] GetUseChars(byte[] data)
        {
            byte[] result = new byte[data.Length];
            int index = 0;
            foreach (byte b in data)
            {
                if (b != 0)
                {
                    result[index++] = b;
                }
            }
            return result;
        }
    }
}
