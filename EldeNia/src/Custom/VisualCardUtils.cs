/*
 * Drives a card reader-printer through the VisualCardControlUtils driver calls, with all
 * operations sharing one lazily opened port handle. Port number, baud rate, print direction,
 * reader type and print position are read from the current branch settings on first use and
 * cached, unless they are set directly. Each wrapper passes MhCom, which opens the port when it is
 * not open, and compares the driver's return with SucceessCode. It translates that return through
 * AnalysisCode into msg and turns exceptions into a false result carrying the exception message.
 * VisualCardRead and the printing overload close the port when done, and VisualCardWarning shows a
 * confirmation dialog that can abort the card thread.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using EldeNia.UIL.UI.Dialog;

namespace EldeNia.UIL.Custom
{
    public class VisualCardUtils
    {
        /// <summary>
        /// Every wrapper treats only this driver return value as success, and AnalysisCode keeps
        /// the success text for it.
        /// </summary>
        private const int SucceessCode = 32;
        /// <summary>
        /// Passed as the wait time to every driver call in this class.
        /// </summary>
        private const int WaitingTime = 10;

        /// <summary>
        /// Shared thread that VisualCardWarning aborts when the user confirms the dialog.
        /// </summary>
        public static Thread VisualCardThread=null;
        public static bool OutResult = false;
        public delegate void DelegateVisualCredit(bool result, string cardInfo, String message);
        public delegate void DelegateVisualWarning(bool warning);
        /// <summary>
        /// Kept so that a later VisualCardWarning(false) can close the dialog opened by
        /// VisualCardWarning(true).
        /// </summary>
        public static DialogConfirm DialogAlert = null;
        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="warning"></param>
        public static void VisualCardWarning(bool warning)
        {
            if (warning)
            {
                // The main window is set as owner, so the dialog stays modal over it.
                DialogAlert = new DialogConfirm("正在等待磁卡!\n" + "确定进卡吗？", false, "")
                {
                    Owner = Application.Current.MainWindow
                };
                // ShowDialog blocks until the dialog closes, so the abort below waits for the
                // user's answer.
                bool? isOk = DialogAlert.ShowDialog();
                // A null dialog result counts as confirmation, like true; only false leaves the
                // thread running.
                if (isOk ?? true)
                {
                    VisualCardThread.Abort();
                }
            }
            else
            {
                // Closing is skipped when no dialog has been created yet.
                if (DialogAlert != null)
                    DialogAlert.Close();
            }
        }
        private static object objLocker = new object();
        /// <summary>
        /// Null means not yet loaded; the matching property fills the field from the branch
        /// settings on first read.
        /// </summary>
        private static int? serialport = null;
        private static int? baudrate = null;
        private static int? flowDirection = null;
        private static int? type = null;
        private static int? x = null;
        private static int? y = null;
        /// <summary>
        /// Zero means no port is open, and OpenVisualCard and CloseVisualCard both use it as that
        /// flag.
        /// </summary>
        private static int mhCom = 0;

        /// <summary>
        /// serial port
        /// </summary>
        public static int Serialport
        {
            get
            {
                // If the branch setting is itself null, the field stays null and the getter
                // returns 100, so the branch is queried again on the next read.
                if (serialport == null)
                {
                    serialport = PosClient.CurrentBranch.VisualCardPort;
                }
                return serialport ?? 100;
            }
            // A set value overrides the branch setting from then on.
            set { serialport = value; }
        }

        /// <summary>
        /// baud rate
        /// </summary>
        public static int Baudrate
        {
            get
            {
                if (baudrate == null)
                {
                    baudrate = PosClient.CurrentBranch.VisualCardRate;
                }
                // The other settings fall back to 0 in the same way when the branch value is null.
                return baudrate ?? 0;

            }
            set { baudrate = value; }
        }
        /// <summary>
        /// flow direction
        /// </summary>
        public static int FlowDirection
        {
            get
            {
                if (flowDirection == null)
                {
                    flowDirection = PosClient.CurrentBranch.VisualCardFlow;

                }
                return flowDirection ?? 0;
            }
            set { flowDirection = value; }
        }

        /// <summary>
        /// type
        /// </summary>
        public static int Type
        {
            get
            {
                if (type == null)
                {
                    type = PosClient.CurrentBranch.VisualCardType;
                }
                return type ?? 0;
            }
            set { type = value; }
        }
        /// <summary>
        /// x-axis
        /// </summary>
        public static int X
        {
            get
            {
                if (x == null)
                {
                    x = PosClient.CurrentBranch.VisualCardX;
                }
                return x ?? 0;
            }
            set { x = value; }
        }
        /// <summary>
        /// y-axis
        /// </summary>
        public static int Y
        {
            get
            {
                if (y == null)
                {
                    y = PosClient.CurrentBranch.VisualCardY;
                }
                return y ?? 0;
            }
            set { y = value; }
        }

        /// <summary>
        /// mhCom
        /// </summary>
        public static int MhCom
        {
            // Reading this property opens the port if needed, so every wrapper call opens it
            // implicitly. The lock stops two threads from opening it at once, but the handle is
            // returned after the lock is released.
            get
            {
                lock (objLocker)
                {
                    OpenVisualCard();
                }
                return mhCom;
            }
        }

        /// <summary>
        /// open port
        /// </summary>
        /// <returns>open is succeed</returns>
        public static int OpenVisualCard()
        {
            // The port is opened only once: while mhCom is non-zero, the existing handle is
            // reused. If CommOpen returns 0, the next access tries again.
            if (mhCom == 0)
            {
                try
                {
                    mhCom = VisualCardControlUtils.CommOpen(Serialport, Baudrate);
                }
                catch (Exception)
                {
                    // Any exception from the native call, such as a missing library, is replaced
                    // by a fixed message, which the wrappers then report through msg.
                    throw new Exception("程序打开失败!");
                }
            }
            return mhCom;
        }
        /// <summary>
        /// 关闭端口
        /// </summary>
        public static void CloseVisualCard()
        {
            // Going through MhCom means a closed port is opened first and then closed again.
            int key = MhCom;
            if (key != 0)
            {
                VisualCardControlUtils.CommClose(key);
                // Reset so that the next access reopens the port.
                mhCom = 0;
            }
        }

        public static bool isInitVisual = false;
        /// <summary>
        /// 5.1	卡插入到运输模块的卡前
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardInOver(out string msg)
        {
            try
            {
                int key = VisualCardControlUtils.CardInOver(MhCom, WaitingTime);
                msg = AnalysisCode(key);
                // msg is filled even on success, with the text AnalysisCode gives for
                // SucceessCode.
                return key == SucceessCode;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 5.2 将卡片送入与导入口齐平的位置上机示指闪亮再弹卡松开后出现
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardInFront(out string msg)
        {
            try
            {
                int key = VisualCardControlUtils.CardInFront(MhCom, WaitingTime);
                msg = AnalysisCode(key);
                return key == SucceessCode;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 5.3 卡送到卡片前模块位置完毕（充值第一步和第二步之间）
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardDischange(out string msg)
        {
            try
            {
                // Mode 1 is the first entry in the driver's Dischange mode list.
                int key = VisualCardControlUtils.Dischange(MhCom, 1, WaitingTime);
                msg = AnalysisCode(key);
                return key == SucceessCode;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 5.4	卡机初始化，卡模块清除
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardReset(out string msg)
        {
            try
            {
                int key = VisualCardControlUtils.Reset(MhCom, WaitingTime);
                msg = AnalysisCode(key);
                return key == SucceessCode;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 5.4 清除打印缓存
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardClearData(out string msg)
        {
            try
            {
                int key = VisualCardControlUtils.PrintBufferClear(MhCom, WaitingTime);
                msg = AnalysisCode(key);
                return key == SucceessCode;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 5.5 保洁模式
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardClear(out string msg)
        {
            try
            {
                int key = VisualCardControlUtils.Clearing(MhCom, WaitingTime);
                msg = AnalysisCode(key);
                return key == SucceessCode;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 擦除卡面打印内容并退卡
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardPrintClear(out string msg)
        {
            int erasemode = 1;
            // Erase mode 1 with print mode 0; VisualCardPrint always adds discharge mode 1.
            return VisualCardPrint(out msg, erasemode, 0);
        }
        /// <summary>
        /// 明华读卡机A、B、R系列,【卡机序列号】
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardReadSerialNumber(out string serialNumber, out string msg)
        {
            try
            {
                // The buffer is larger than the eight bytes the driver comment gives, and trailing
                // NUL bytes are trimmed from the decoded text.
                byte[] bytes = new byte[16];
                int key = VisualCardControlUtils.RequestSerialNumber(MhCom, bytes, WaitingTime);
                msg = AnalysisCode(key);
                serialNumber = Encoding.Default.GetString(bytes).Trim('\0');
                return key == SucceessCode;
            }
            catch (Exception e)
            {
                serialNumber = null;
                msg = e.Message;
                return false;
            }
        }
        /// <summary>
        ///  明华闸机清洁、终端号，【探测器状态】
        /// </summary>
        /// <param name="status"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardStatus(out string status, out string msg)
        {
            try
            {
                // The driver comment describes seven status bytes, and all seven are requested
                // here. Positions 1–4 are card detectors, 5 is the top cover and 6 is the cleaning
                // hint.
                byte[] bytes = new byte[7];
                int key = VisualCardControlUtils.RequestStatus(MhCom, bytes, WaitingTime);
                msg = AnalysisCode(key);
                var result = new StringBuilder();
                char[] charResult = Encoding.Default.GetChars(bytes);
                // Positions are counted from 1 to match the detector numbering, and the seventh
                // byte matches no case, so it adds nothing.
                int i = 1;
                bool isEnd = key == SucceessCode;
                // On a failed request the status string is empty, not null.
                if (isEnd)
                {
                    // For example, the bytes "0120100" give detector 1 empty, detector 2 holding a
                    // card, detector 3 waiting to eject, detector 4 empty, the cover open and a
                    // cleaning hint.
                    foreach (char item in charResult)
                    {
                        switch (i)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                                switch (item)
                                {
                                    case '0':
                                        result.AppendFormat("探测器{0}：无卡\n", i);
                                        break;
                                    case '1':
                                        result.AppendFormat("探测器{0}：--有卡\n", i);
                                        break;
                                    case '2':
                                        result.AppendFormat("探测器{0}：卡被等待弹出\n", i);
                                        break;
                                    default:
                                        result.AppendFormat("探测器{0}：检测失败\n", i);
                                        break;
                                }
                                break;
                            case 5:
                                switch (item)
                                {
                                    case '0':
                                        result.Append("机器上盖：闭合\n");
                                        break;
                                    case '1':
                                        result.Append("机器上盖：--打开\n");
                                        break;
                                    default:
                                        result.Append("机器上盖：检测失败\n");
                                        break;
                                }
                                break;
                            case 6:
                                switch (item)
                                {
                                    case '0':
                                        // Only '0' produces the cleaning hint; any other byte,
                                        // including NUL, reports no hint.
                                        result.Append("机器清理：建议清理\n");
                                        break;
                                    default:
                                        result.Append("机器清理：无清理建议\n");
                                        break;
                                }
                                break;
                        }
                        i++;
                    }
                }
                status = result.ToString();
                return isEnd;
            }
            catch (Exception e)
            {
                status = null;
                msg = e.Message;
                return false;
            }
        }
        /// <summary>
        ///  运输模块读取的卡片数量
        /// </summary>
        /// <param name="countString"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardClearCount(out string countString, out string msg)
        {
            try
            {
                // Unlike the other reads, the decoded count keeps any trailing NUL bytes from this
                // 16-byte buffer.
                byte[] bytes = new byte[16];
                int key = VisualCardControlUtils.RequestTransportCount(MhCom, bytes, WaitingTime);
                msg = AnalysisCode(key);
                countString = Encoding.Default.GetString(bytes);
                return key == SucceessCode;
            }
            catch (Exception e)
            {
                countString = null;
                msg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 明华读写器：【读取磁条】C系列：只能读取第二轨道A、B、D系列：可以读取1、2、3轨道
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardRead(int sector, out string cardInfo, out string msg)
        {
            try
            {
                byte[] bytes;
                int key;
                //A,B,R
                if (Type.Equals(0))
                {
                    // A sector outside 0–255 throws OverflowException here, and that message is
                    // returned through msg.
                    byte num = Convert.ToByte(sector);
                    var result = new StringBuilder(DefaultCode);
                    bytes = new byte[64];
                    key = VisualCardControlUtils.RfidCardRequestAndReadDataSector(MhCom, num, 0, result, bytes, WaitingTime);
                }
                else
                {
                    bytes = new byte[104];
                    key = VisualCardControlUtils.SecondTrackRead(MhCom, bytes, WaitingTime);
                }
                // The raw buffer goes through CardM1Utils.GetUseChars before decoding, and NULs
                // are trimmed afterwards.
                bytes = CardM1Utils.GetUseChars(bytes);
                msg = AnalysisCode(key);
                cardInfo = Encoding.Default.GetString(bytes).Trim('\0');
                return key == SucceessCode;
            }
            catch (Exception e)
            {
                cardInfo = null;
                msg = e.Message;
                return false;
            }
            finally
            {
                // The port is closed after every read, on success or failure, so the next call
                // reopens it.
                CloseVisualCard();
            }
        }

        const string DefaultCode = "FFFFFFFFFFFF";

        /// <summary>
        /// 设置字符
        /// </summary>
        /// <param name="content"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardCharacterData(string content, out string msg)
        {
            try
            {
                // The length sent is the counted width with the +1 that the driver comment asks
                // for. For example, "AB中" gives 1+1+2 = 4, sent as 5.
                int datalen = GetTextASCIILength(content) + 1;
                // Null content becomes an empty builder with a length of 1.
                StringBuilder data = new StringBuilder(content);
                // Direction and position come from the branch-backed FlowDirection, X and Y
                // properties.
                int key = VisualCardControlUtils.PrintCharacterDataSetting(MhCom, FlowDirection, X, Y,
                    data, datalen, WaitingTime);
                msg = AnalysisCode(key);
                return key == SucceessCode;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }
        }

        /// <summary>
        ///  卡片打印完毕
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VisualCardPrint(out string msg, int erasemode = 0, int printmode = 0)
        {
            try
            {
                // The discharge mode is always 1; only the erase and print modes vary by caller.
                int key = VisualCardControlUtils.ErasePrintDischarge(MhCom, 1, erasemode, printmode, WaitingTime);
                msg = AnalysisCode(key);
                return key == SucceessCode;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }
        }

        public static bool VisualCardPrint(string printContent, out string msg)
        {
            // The result of the buffer clear is ignored, and its msg is overwritten by the next
            // step.
            VisualCardClearData(out msg);
            // The steps run in order: clear the buffer, write the text, then erase, print and
            // discharge with modes 1 and 1. When writing the text fails, the method returns false
            // without closing the port.
            if (VisualCardCharacterData(printContent, out msg))
            {
                // The port is closed after the print step, whatever its result.
                bool result= VisualCardPrint(out msg, 1, 1);
                CloseVisualCard();
                return result;
            }
            else return false;
        }

        /// <summary>
        /// 得到字符长度
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int GetTextASCIILength(string text)
        {
            // Blank or whitespace-only text counts as 0.
            if (string.IsNullOrWhiteSpace(text)) return 0;
            ASCIIEncoding encoding = new ASCIIEncoding();
            int result = 0;
            byte[] bts = encoding.GetBytes(text);
            foreach (byte b in bts)
            {
                // ASCIIEncoding replaces every non-ASCII character with '?' (63), so each such
                // character counts as two. For example, "卡1" gives bytes 63 and 49, so 2 + 1 = 3.
                if (b == 63)
                    result += 2;
                else
                    result++;
            }
            return result;
        }
        /// <summary>
        /// 得到操作码的结果
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static string AnalysisCode(int result)
        {
            string resultStr = "操作成功!";
            // Listed device codes get a specific message, SucceessCode keeps the success text, and
            // any other value gets a generic failure message.
            switch (result)
            {
                case 2:
                    resultStr = "未插入卡片!";
                    break;
                case 34:
                    resultStr = "机器没有卡片!";
                    break;
                case 35:
                    resultStr = "卡片放反了!";
                    break;
                case 56:
                    resultStr = "卡片被卡住了!";
                    break;
                case 64:
                    resultStr = "机器机盖被打开了!";
                    break;
                case 67:
                    resultStr = "擦头温度故障!";
                    break;
                case 97:
                    resultStr = "没有找到卡片!";
                    break;
                case SucceessCode:
                    break;
                default:
                    resultStr = "机器操作失败!";
                    break;
            }
            return resultStr;
        }
    }
}
