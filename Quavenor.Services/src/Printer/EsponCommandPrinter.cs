/*
 * Prints one queued job at a time on a printer reached by IP through EsponCommandHelper, and
 * records the outcome in the printer queue and printer log tables. Print takes tasks[index], turns
 * its lines into text-and-font pairs with FormatSpecChar and CheckFont, queries the printer
 * status, and sends the pairs line by line with SendToPrinter. Most send failures go to ReSend,
 * which queries once more and makes one more send. CheckPrinterStatus polls while the printer
 * reports a status message. Apart from that status-message case, each path ends by deleting the
 * queue row and removing the task, with the log state showing the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Common;
using System.Drawing;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.Printer
{
    public class EsponCommandPrinter : WorkingPrinter
    {
        public EsponCommandPrinter(string printerName)
            : base(printerName)
        {

        }

        /// <summary>
        /// Handles one task per call. The outcome decides both the log state and whether the queue
        /// row and the in-memory task are dropped. Catch blocks are matched in order, so the
        /// specific exception types are handled before the final catch-all.
        /// </summary>
        public override void Print()
        {
            PrinterReadTask task = null;
            try
            {
                // Nothing happens when tasks is empty; reading the entry at index is the only step
                // guarded here.
                if (tasks.Count > 0)
                {
                    task = tasks[index];
                }
            }
            catch (Exception ex)
            {
                throw new Exception("取得一个打印任务", ex);
            }

            if (task != null)
            {
                List<Dictionary<string, Font>> printList = new List<Dictionary<string, Font>>();
                try
                {
                    // Formatting runs before the status query, so a malformed line goes to the
                    // FormatSpecCharException branch and no status request is made.
                    printList = FormatSpecChar(task.ContentList, task.FontSize.GetValueOrDefault());
                    string strErr = string.Empty;
                    EsponCommandHelper ec = new EsponCommandHelper();
                    bool resOk = ec.QueryStatus(out strErr, task.Ip);
                    // The printer answered and reported no message, so the job is sent. Only after
                    // the send succeeds are the queue row deleted, the log marked Printed and the
                    // task removed.
                    if (resOk && strErr.Equals(string.Empty))
                    {
                        SendToPrinter(printList, task);
                        DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                        DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.Printed);
                        tasks.RemoveAt(index);
                    }
                    else if (resOk && !strErr.Equals(string.Empty))
                    {
                        // The printer answered but reported a message. CheckPrinterStatus waits
                        // until the message clears or the query fails. The task and its queue row
                        // are both kept here.
                        CheckPrinterStatus(printList, task);
                    }
                    else
                    {
                        // The status query itself failed. The job is dropped without a send
                        // attempt, and the log gets state 0.
                        DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                        DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, 0);//打印出错
                        tasks.RemoveAt(index);
                    }
                }
                catch (ConnectPrinterException cpe)
                {
                    // Connection failure: the log is set to ConnectFailed, and any error while
                    // waiting on the status is ignored so that the resend below still runs.
                    try
                    {
                        DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.ConnectFailed);
                        CheckPrinterStatus(printList, task);
                    }
                    catch
                    {

                    }
                    bool resendOk = false;
                    string statusErr = string.Empty;
                    // SendToPrinter removes entries from printList as it sends them. If it failed
                    // midway, this resend prints only the entries that had not yet gone out.
                    bool needReSend = ReSend(printList, task, out resendOk, out statusErr);
                    if (needReSend)
                    {
                        DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                        DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.Printed);
                        tasks.RemoveAt(index);
                    }
                    else
                    {
                        // After a failed resend, a printer that answers with a message is logged
                        // HardwareProblems, and one that does not answer is logged state 0. If it
                        // answers with no message, the log keeps the last state written.
                        if (resendOk && !statusErr.Equals(string.Empty))
                        {
                            DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.HardwareProblems);
                        }
                        if (!resendOk)
                            DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, 0);//打印出错
                        // The row and task are removed whatever ReSend returned, so this branch
                        // never leaves the job for another Print call.
                        DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                        tasks.RemoveAt(index);
                    }
                }
                catch (WritePrintContentException wpe)
                {
                    try
                    {
                        // Write failure: same steps as the connection-failure branch. The log is
                        // set to ConnectFailed, then the status wait runs with its errors ignored.
                        DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.ConnectFailed);
                        CheckPrinterStatus(printList, task);
                    }
                    catch
                    {

                    }
                    bool resendOk = false;
                    string statusErr = string.Empty;
                    // Resend of whatever remains in printList; see the connection-failure branch
                    // for how the result is used.
                    bool needReSend = ReSend(printList, task, out resendOk, out statusErr);
                    if (needReSend)
                    {
                        DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                        DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.Printed);
                        tasks.RemoveAt(index);
                    }
                    else
                    {
                        // Same state choice as in the connection-failure branch: HardwareProblems
                        // when the printer answers with a message, state 0 when it does not
                        // answer.
                        if (resendOk && !statusErr.Equals(string.Empty))
                        {
                            DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.HardwareProblems);
                        }
                        if (!resendOk)
                            DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, 0);//打印出错
                        DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                        tasks.RemoveAt(index);
                    }
                }
                catch (CutPaperException cpe)
                {
                    try
                    {
                        // CutPaper runs only after every line has been sent, so a failed cut is
                        // still logged as Printed. Errors in this bookkeeping are ignored.
                        DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                        DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.Printed);
                        tasks.RemoveAt(index);
                    }
                    catch (Exception)
                    {

                    }
                }
                catch (CreatePrinterModelException cme)
                {

                    try
                    {
                        // Printer-model failure follows the same ConnectFailed, wait and resend
                        // steps as the connection-failure branch.
                        DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.ConnectFailed);
                        CheckPrinterStatus(printList, task);
                    }
                    catch
                    {

                    }
                    bool resendOk = false;
                    string statusErr = string.Empty;
                    bool needReSend = ReSend(printList, task, out resendOk, out statusErr);
                    if (needReSend)
                    {
                        DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                        DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.Printed);
                        tasks.RemoveAt(index);
                    }
                    else
                    {
                        if (resendOk && !statusErr.Equals(string.Empty))
                        {
                            DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.HardwareProblems);
                        }
                        if (!resendOk)
                            DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, 0);//打印出错
                        DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                        tasks.RemoveAt(index);
                    }
                }
                catch (FormatSpecCharException fse)
                {
                    // Formatting failed, so nothing reached the printer. The job is dropped with
                    // state 0, and no resend is tried, because the same lines would fail again.
                    DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                    DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, 0);//打印出错
                    tasks.RemoveAt(index);
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Any other exception is handled like a connection failure: ConnectFailed,
                        // a status wait, and then one resend.
                        DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.ConnectFailed);
                        CheckPrinterStatus(printList, task);
                    }
                    catch
                    {

                    }
                    bool resendOk = false;
                    string statusErr = string.Empty;
                    bool needReSend = ReSend(printList, task, out resendOk, out statusErr);
                    if (needReSend)
                    {
                        DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                        DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.Printed);
                        tasks.RemoveAt(index);
                    }
                    else
                    {
                        if (resendOk && !statusErr.Equals(string.Empty))
                        {
                            DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.HardwareProblems);
                        }
                        if (!resendOk)
                            DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, 0);//打印出错
                        DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);
                        tasks.RemoveAt(index);
                    }
                }
            }
        }

        /// <summary>
        /// Turns each content line into a one-entry dictionary of text to font, in order. "[-]" and
        /// "[~]" become fixed markers, and a line with all of "[", "]", "(@" and "@)" becomes
        /// styled text. Every other line keeps the default font. Any error inside becomes a
        /// FormatSpecCharException, which Print handles separately.
        /// </summary>
        private List<Dictionary<string, Font>> FormatSpecChar(List<string> content, float posFontSize)
        {
            List<Dictionary<string, Font>> tempList = new List<Dictionary<string, Font>>();
            try
            {
                // The default font comes from the task's size. A task with no FontSize passes 0,
                // which CheckFont raises to 8 points.
                Font defFont = CheckFont(null, posFontSize.ToString(), null);
                Dictionary<string, Font> dcFont = null;
                foreach (string str in content)//循环行
                {
                    // Only an exact "[-]" line matches; surrounding spaces make it plain text.
                    if (str.Equals("[-]"))
                    {
                        dcFont = new Dictionary<string, Font>();
                        string dashedLine = "-----------------------------";
                        dcFont.Add(dashedLine, defFont);
                        tempList.Add(dcFont);//"-----------------------------" 用虚线
                    }
                    else if (str.Equals("[~]"))
                    {
                        // "~~~~~" marks a spacer entry, which SendToPrinter turns into a small
                        // blank line.
                        dcFont = new Dictionary<string, Font>();
                        string spacerMarker = "~~~~~";
                        dcFont.Add(spacerMarker, defFont);
                        tempList.Add(dcFont);
                    }
                    else
                    {
                        int stSpriteColaA = str.IndexOf('[');
                        int endSpriteColaA = str.IndexOf(']');
                        int stSpriteColaB = str.IndexOf("(@");
                        int endSpriteColaB = str.IndexOf("@)");
                        // All four markers must be present, each found at its first occurrence;
                        // otherwise the whole line prints as plain text in the default font.
                        if (stSpriteColaA != -1 && endSpriteColaA != -1 && stSpriteColaB != -1 && endSpriteColaB != -1)
                        {
                            // For "[Total(@x,12,Bold@)]", strContent is "Total(@x,12,Bold@)" and
                            // the "(@"/"@)" positions are found again within it. The key, taken
                            // from the text after "[" with length equal to that "(@" position, is
                            // "Total".
                            string strContent = str.Substring(stSpriteColaA + 1, endSpriteColaA - stSpriteColaA - 1);
                            stSpriteColaB = strContent.IndexOf("(@");
                            endSpriteColaB = strContent.IndexOf("@)");

                            string strKey = str.Substring(stSpriteColaA + 1, stSpriteColaB);
                            if (stSpriteColaA != -1)
                            {
                                // The style text runs from just after "(" to just before "@)" and
                                // is split on commas. Part 0 goes to CheckFont as the font name,
                                // part 1 is the size and part 2 the style name. Fewer than three
                                // parts throws, and the catch turns that into a
                                // FormatSpecCharException.
                                string strStyle = strContent.Substring(stSpriteColaB + 1, endSpriteColaB - stSpriteColaB - 1);
                                string[] arrStyle = strStyle.Split(',');
                                string size = string.Empty;
                                // A blank size part falls back to the task's font size.
                                if (string.IsNullOrEmpty(arrStyle[1]))
                                    size = posFontSize.ToString();
                                else
                                    size = arrStyle[1];
                                Font font = CheckFont(arrStyle[0], size, arrStyle[2]);
                                dcFont = new Dictionary<string, Font>();
                                dcFont.Add(strKey, font);//标记的文字
                                tempList.Add(dcFont);
                            }
                        }
                        else
                        {
                            dcFont = new Dictionary<string, Font>();
                            dcFont.Add(str, defFont);
                            tempList.Add(dcFont);//普通文字
                        }
                    }
                }
                Dictionary<string, Font> dcFont1 = new Dictionary<string, Font>();
                // A trailing entry of three newlines in a 10-point regular font ends every list.
                dcFont1.Add(String.Format("\n\n\n"), new Font("Arial", 10, FontStyle.Regular));
                tempList.Add(dcFont1);
            }
            catch (Exception ex)
            {
                throw new FormatSpecCharException("格式化字符错误。", ex);
            }
            return tempList;
        }

        /// <summary>
        /// Builds the font for one entry. A null or empty name or size falls back to a default, a
        /// style name it does not recognise gives Regular, and a size of zero or below becomes 8.
        /// </summary>
        private Font CheckFont(string font, string fontSize, string fontStyle)
        {
            string stFont = (font != null && font != string.Empty) ? font : "Arial";
            // Convert.ToSingle uses the current culture and throws on text that is not a number;
            // the caller's catch turns that into a formatting failure.
            float stFontSize = (fontSize != null && fontSize != string.Empty) ? Convert.ToSingle(fontSize) : 10;
            FontStyle stFontStyle = FontStyle.Regular;
            // The style names must match exactly, case included, so "bold" gives Regular.
            switch (fontStyle)//字形
            {
                case "Regular":
                    stFontStyle = FontStyle.Regular;
                    break;
                case "Bold":
                    stFontStyle = FontStyle.Bold;
                    break;
                case "Italic":
                    stFontStyle = FontStyle.Italic;
                    break;
                case "Underline":
                    stFontStyle = FontStyle.Underline;
                    break;
                case "Strikeout":
                    stFontStyle = FontStyle.Strikeout;
                    break;
                default:
                    stFontStyle = FontStyle.Regular;
                    break;
            }
            // For example, a size of 0 or -3 is raised to 8 before the Font is built.
            if (stFontSize <= 0)
            {
                stFontSize = 8;
            }
            Font tfont = new Font(stFont, stFontSize, stFontStyle);
            return tfont;
        }


        /// <summary>
        /// Opens the printer at task.Ip, feeds the top pad, then prints entries from the front of
        /// printList until the list is empty or MaxStringLength entries have been sent. It then
        /// cuts the paper, sounds the buzzer and closes. Failures in opening, printing or cutting
        /// propagate to the caller.
        /// </summary>
        private void SendToPrinter(List<Dictionary<string, Font>> printList, PrinterReadTask task)
        {
            string err = string.Empty;
            EsponCommandHelper ec = new EsponCommandHelper();
            try
            {
                // The log is set to Printing before the connection is opened, so an open failure
                // leaves the log in that state until the caller changes it.
                DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.Printing);//正常打印
                int li = 0;
                float fontSizeDefault = 0;
                ec.Open(task.Ip);
                try
                {
                    // Convert.ToUInt32 rounds a fractional pad, and a failed feed is skipped
                    // without stopping the print.
                    ec.FeedLines(Convert.ToUInt32(task.TopPad));//上边距，不能设置成负数
                }
                catch
                {

                }
                // MaxStringLength caps the number of entries printed, the trailing blank entry
                // included. With a cap of 0 nothing is printed, but the paper is still cut.
                while (li < task.MaxStringLength && printList.Count > 0)
                {
                    // Each dictionary from FormatSpecChar holds exactly one entry, so its first
                    // key and value are that line and its font.
                    string str = printList[0].Keys.FirstOrDefault();
                    Font font = printList[0].Values.FirstOrDefault();
                    float x = (task.LeftPad).GetValueOrDefault(0);
                    float y = (li) * task.LineHeight.GetValueOrDefault(0) + (task.TopPad).GetValueOrDefault(0) + fontSizeDefault;
                    // A spacer entry prints a single space in a 5-point font.
                    if (str.Equals("~~~~~"))
                    {
                        str = " ";
                        font = new Font("Arial", 5, FontStyle.Regular);
                        y = y - task.LineHeight.GetValueOrDefault(0) + 10;
                        fontSizeDefault = fontSizeDefault - task.LineHeight.GetValueOrDefault(0) + 10;
                    }
                    // The left pad becomes the x position; a negative pad makes Convert.ToUInt32
                    // throw, which ends the job through Print's handlers.
                    uint posX = Convert.ToUInt32(x);
                    str = str + "\n";
                    uint posFontSize = 0;
                    uint posEmph = 0;
                    // Convert.ToInt32 rounds the size, so a 9.6-point font counts as 10 and
                    // GetPosFontSize returns h=16, w=0.
                    this.GetPosFontSize(Convert.ToInt32(font.Size), out posFontSize, out posEmph);
                    uint posBold = font.Bold ? ec.GetFontStyleBold() : ec.GetFontStyleNormal();

                    // The line already ends with "\n", so "#12345#" splits into "", "12345" and
                    // "\n". Exactly three parts send the middle part as a barcode; any other
                    // number of parts prints the text.
                    var ps = str.Split('#');
                    var isReceiptNo = ps.Length == 3;
                    if (isReceiptNo)
                    {
                        str = ps[1];
                        ec.PrintBarCode(str, posX, posFontSize, posEmph, ec.GetFontTypeStandard(), posBold);
                    }
                    else
                    {
                        ec.Print(str, posX, posFontSize, posEmph, ec.GetFontTypeStandard(), posBold);//x 左边距
                    }
                    // Removing from the front consumes the caller's list, which is how Print's
                    // resend sees only the unsent entries.
                    printList.RemoveAt(0);
                    li++;
                }
                // The cut happens once, after the loop; a cut failure is the CutPaperException
                // that Print logs as Printed.
                ec.CutPaper(ec.GetCutModelHalf(), 0);//切纸
                try
                {
                    ec.Buzzer();//蜂鸣器
                }
                catch (Exception bex) { }

                try
                {
                    ec.Close();//关闭打印机
                }
                catch (Exception cex) { }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged; the finally block below still closes the
                // connection first.
                throw;
            }
            finally
            {
                // This Close also runs after the Close in the try above; errors from either call
                // are ignored.
                if (ec != null)
                {
                    try
                    {
                        ec.Close();//关闭打印机
                    }
                    catch (Exception cex) { }
                }
            }
        }

        /// <summary>
        /// Maps a whole point size to the two values passed with each print call. Only sizes 8 to
        /// 11 have entries; any other size gives 0 for both, the same as size 8.
        /// </summary>
        private void GetPosFontSize(int docFontSizeNo, out uint w, out uint h)
        {
            int v = docFontSizeNo;
            switch (v)
            {
                case 8:
                    w = 0;
                    h = 0;
                    break;
                case 9:
                    h = 0;
                    w = 32;
                    break;
                case 10:
                    h = 16;
                    w = 0;
                    break;
                case 11:
                    h = 16;
                    w = 32;
                    break;
                default:
                    w = 0;
                    h = 0;
                    break;
            }
        }

        /// <summary>
        /// Blocks the calling thread while the printer answers with a status message. It returns
        /// once the message clears, the query fails or throws, or the first query finds nothing
        /// wrong. All exceptions are swallowed, so Print continues afterwards either way.
        /// </summary>
        private void CheckPrinterStatus(List<Dictionary<string, Font>> printList, PrinterReadTask task)
        {
            try
            {
                string strErr1 = "";
                EsponCommandHelper ec = new EsponCommandHelper();

                bool resOk1 = ec.QueryStatus(out strErr1, task.Ip);
                // The first query only decides whether to wait; the loop starts from a second,
                // fresh query.
                if (!resOk1 || strErr1 != string.Empty)
                {
                    string strErr = string.Empty;
                    bool resOk = ec.QueryStatus(out strErr, task.Ip);
                    // There is no upper limit here: the loop keeps going for as long as the
                    // printer keeps answering with a message.
                    while (!resOk || strErr != string.Empty)
                    {
                        try
                        {

                            string.Format("【{0}】打印机状态异常，原因：{1}", task.PrinterQueue.PrinterTitle, strErr);

                        }
                        catch
                        {

                        }
                        try
                        {
                            // The status is polled once per second.
                            System.Threading.Thread.Sleep(1000 * 1);
                            resOk = ec.QueryStatus(out strErr, task.Ip);
                            // A query that fails ends the wait, because a printer that does not
                            // answer cannot clear its message.
                            if (!resOk)
                                break;
                        }
                        catch
                        {

                            break;
                        }
                    }
                }
            }
            catch (Exception pex)
            {

            }
        }

        /// <summary>
        /// Tries a fixed number of sends (set to 1) after a status query that must succeed with no
        /// message. It returns true on the first good send, with queryStatusOk true and an empty
        /// statusMsg. Otherwise it queries once more so that Print can pick the log state, and
        /// returns false.
        /// </summary>
        private bool ReSend(List<Dictionary<string, Font>> printList, PrinterReadTask task, out bool queryStatusOk, out string statusMsg)
        {
            int reSendTimes = 1;
            try
            {
                // The log goes back to Printing before the retry; a failure to write it does not
                // stop the resend.
                DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)EnumPrinterLogState.Printing);//重打
            }
            catch (Exception)
            {

            }

            try
            {
                reSendTimes = 1;
            }
            catch (Exception)
            {
                reSendTimes = 1;
            }

            try
            {
                int i = 1;
                // A status with a message or a failed query skips the send for that attempt
                // instead of ending the loop.
                for (; i <= reSendTimes; i++)
                {
                    EsponCommandHelper ec = new EsponCommandHelper();
                    bool resOk = ec.QueryStatus(out statusMsg, task.Ip);
                    if (resOk && statusMsg.Equals(string.Empty))
                    {
                        bool sendOk = false;
                        try
                        {
                            SendToPrinter(printList, task);
                            sendOk = true;
                        }
                        catch (Exception)
                        {
                            sendOk = false;
                        }
                        if (sendOk) break;
                    }
                }
                // With one attempt, a good send breaks with i at 1 and the method returns true. A
                // failed attempt ends the loop with i at 2, and the exception sends control to the
                // catch.
                if (i > reSendTimes)
                {
                    throw new Exception("已经尝试" + reSendTimes + " 次，仍然失败。");
                }
                queryStatusOk = true;
                statusMsg = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                // A fresh query sets the out values. If the query throws, it is reported as not
                // answering, with an empty message.
                try
                {
                    EsponCommandHelper ec = new EsponCommandHelper();
                    queryStatusOk = ec.QueryStatus(out statusMsg, task.Ip);
                }
                catch (Exception)
                {
                    queryStatusOk = false;
                    statusMsg = string.Empty;
                }
                return false;
            }
        }
    }
}
