/*
 * Opens a cash drawer on a chosen or configured printer without blocking the caller. The public
 * KickOut resolves a printer name, falling back to the counter print setting stored for this
 * computer's IP. It then matches that name by title against the printer template and starts a
 * background thread. The thread prints a control sequence through the local driver when the
 * matched printer has no IP, or sends drawer and buzzer commands to its network address through
 * the private KickOut.
 */
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;
using System;
using System.Collections.Generic;

namespace EldeNia.UIL.Custom
{
    public class CashDrawer
    {
        /// <summary>
        /// 弹出钱箱
        /// </summary>
        /// <returns></returns>
        public static bool KickOut(out string msg, string printer = null, string printTxt = null, string printMode = null, bool isComplete = false)
        {
            msg = string.Empty;
            bool result = false;
            // Any exception below, including the two thrown for a missing printer, is caught and
            // returned through msg with false.
            try
            {
                if (string.IsNullOrWhiteSpace(printer))
                {
                    string ip = HostHelper.GetComputerIp();
                    printer = PosClient.PosService.Printer_GetTransferPrintSetting("PrintSettingCounter", ip);
                    if (string.IsNullOrWhiteSpace(printer))
                    {
                        // With isComplete set, a missing printer returns false quietly and msg
                        // stays empty instead of carrying an error.
                        if (isComplete)//交接班冲账完成自动弹钱箱时不执行异常
                        {
                            return false;
                        }
                        else
                        {
                            throw new Exception("未指定交接班打印机");
                        }
                    }
                }
                Printer currentPrinter = null;
                PrinterDispatcher printerFormat = PosClient.PosService.Printer_GetTemplate();
                foreach (PhysicalPrinter item in printerFormat.PhysicalPrinters)
                {
                    // The title match uses string.Equals, so it is case-sensitive, and the first
                    // physical printer with that title wins.
                    if (printer.Equals(item.Title))
                    {
                        currentPrinter = new Printer()
                        {
                            Ip = item.Ip,
                            Title = item.Title,
                            FontSize = item.FontSize,
                            LeftPad = item.LeftPad,
                            LineHeight = item.LineHeight,
                            Model = item.Model,
                            MaxStringLength = item.MaxStringLength
                        };
                        break;
                    }
                }
                if (currentPrinter == null)
                {
                    if (isComplete)//交接班冲账完成自动弹钱箱时不执行异常
                    {
                        return false;
                    }
                    else
                    {
                        throw new Exception("未指定交接班打印机");
                    }
                }

                new System.Threading.Thread(() =>
                {
                    // An empty IP selects the local driver path. A fresh Printer holding only the
                    // title is used here, so font size, padding and line height all fall back to 0
                    // rather than to the template values.
                    if (string.IsNullOrEmpty(currentPrinter.Ip))
                    {
                        //交接班打印,冲账完成后弹钱箱,重复弹钱箱
                        if (isComplete)
                            return;

                        Printer thisPinter = new Printer();
                        thisPinter.Title = printer;
                        List<string> lines = new List<string>();
                        // A blank printTxt is replaced by a fixed five-character control sequence.
                        if (String.IsNullOrWhiteSpace(printTxt))
                        {
                            string printtxt = POSUtil.AscIIToString(27) + POSUtil.AscIIToString(112) + POSUtil.AscIIToString(0) + POSUtil.AscIIToString(60) + POSUtil.AscIIToString(255);
                            printTxt = printtxt;
                        }
                        lines.Add(printTxt);
                        // Driver errors are discarded, and the thread ends without reporting them.
                        try
                        {
                            DriverHelper driver = new DriverHelper(thisPinter.Title, thisPinter.FontSize ?? 0, thisPinter.LeftPad ?? 0, thisPinter.TopPad??0, thisPinter.LineHeight??0);
                            driver.Print(lines);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        KickOut(currentPrinter);
                    }
                })
                {
                    // Because the thread is a background thread, a pending drawer command does not
                    // keep the process alive on exit.
                    IsBackground = true
                }.Start();
                // Success here means the thread was started, not that the drawer opened; the
                // thread's outcome never reaches msg or the return value.
                result = true;
                msg = "已弹出";
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Opens a connection to the printer's IP, sends the drawer command and then the buzzer
        /// command. Any failure stops the sequence, and Close runs in every case.
        /// </summary>
        private static void KickOut(Printer printer)
        {
            EsponCommandHelper helper = new EsponCommandHelper();

            try
            {
                helper.Open(printer.Ip);
                helper.PopupMoneyBox();
                helper.Buzzer();
            }
            catch (Exception)
            {
            }
            finally
            {
                helper.Close();
            }
        }
    }
}
