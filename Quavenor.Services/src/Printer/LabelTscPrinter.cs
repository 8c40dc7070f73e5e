/*
 * Prints queued label jobs on a TSC label printer. Print takes the job at the current position in
 * the task list, PrintTSCLable turns its content lines into one label, and afterwards the queue
 * entry is deleted and its log state updated. Content lines are first scanned for a quantity line
 * that sets the copy count. FormatSpecChar then pairs each line with a Font, reading divider
 * markers and bracket markup through CheckFont. The pairs are drawn top to bottom with the
 * driver's Windows-font command, and the label is printed the computed number of times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;

using Quavenor.Common;


namespace Quavenor.Services.Printer
{
    /// <summary>
    /// All printer I/O goes through static LabelTscHelper calls in PrintTSCLable, with one port
    /// open and close per job.
    /// </summary>
    public class LabelTscPrinter : WorkingPrinter
    {
        public LabelTscPrinter(string printerName)
            : base(printerName)
        {
        }

        /// <summary>
        /// Takes the job at the current index and marks its log Doing, then prints it, drops it
        /// from the in-memory list, deletes it from the queue and marks the log Done. PrintTSCLable
        /// logs and rethrows its errors, so a failed job's log is set to PrintError instead, as the
        /// command printer does.
        /// </summary>
        public override void Print()
        {
            PrinterReadTask task = null;
            try
            {
                // The count check keeps an empty list away from the indexer. An index past the end
                // still throws, and that error is rethrown wrapped with a message.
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
                DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)PrinterLogState.Doing);

                PrinterLogState state = PrinterLogState.Done;
                try
                {
                    PrintTSCLable(task);
                }
                catch (Exception)
                {
                    state = PrinterLogState.PrintError;
                }

                tasks.RemoveAt(index);

                DALContext.PrinterQueueRepository.Delete(task.PrinterQueue.Id);

                DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(task.PrinterQueue.Id, (int)state);
            }
        }

        /// <summary>
        /// Sends one label job to the TSC driver. Any failure is logged together with the last step
        /// reached, kept in logBuilding, and is then rethrown.
        /// </summary>
        void PrintTSCLable(PrinterReadTask task)
        {
            string logBuilding = string.Empty;
            try
            {
                logBuilding = "打印中";

                //当前打印行
                int lineIndex = 0;
                //文本内容行数
                int lineMaxIndex = 0;
                //存储内容行字典集合
                List<Dictionary<string, Font>> labelDictionary = new List<Dictionary<string, Font>>();
                //标签打印份数
                int copies = 1;

                for (int i = 0; i < task.ContentList.Count; i++)
                {
                    string line = task.ContentList[i];
                    // The prefix is three characters, so the value starts at index 3. Everything
                    // except digits and dots is then stripped, so "数量:2.5份" leaves "2.5".
                    if (line.StartsWith("数量:"))
                    {
                        try
                        {
                            int valueIndex = line.IndexOf("数量:");
                            string orginValue = line.Substring(valueIndex + 3);

                            string regexStr = @"[^0-9.]*";
                            Regex rgx = new Regex(regexStr);
                            float quantity = 1f;
                            // TryParse leaves 0 on failure, so the value is reset to 1. An empty
                            // or unparsable remainder therefore gives one copy.
                            if (!float.TryParse(rgx.Replace(orginValue, ""), out quantity))
                                quantity = 1f;

                            // The line is rewritten so each printed label shows a quantity of 1,
                            // with the real count going into copies instead.
                            task.ContentList[i] = "数量:1";

                            // Ceiling rounds partial quantities up, so 2.5 gives 3 copies. If
                            // several quantity lines exist, the last one wins. A conversion error
                            // is caught and only changes the logged step.
                            copies = Convert.ToInt32(Math.Ceiling(quantity));
                        }
                        catch
                        {
                            logBuilding = "标签计算菜品数量错误。";
                        }
                    }
                }

                logBuilding = "格式化特殊字符(每行内容和字体)";
                // A null FontSize becomes 0, which CheckFont raises to size 8 for the default
                // font.
                labelDictionary = FormatSpecChar(task.ContentList, (task.FontSize ?? 0));

                // The loop below stops before the last entry, which is always the trailing
                // blank-lines entry from FormatSpecChar, so that entry is never drawn.
                lineMaxIndex = labelDictionary.Count - 1;

                logBuilding = "计算x,y坐标";
                int posX = 0;
                posX = Convert.ToInt32(task.LeftPad);

                int posY = 0;
                posY = Convert.ToInt32(task.TopPad);

                logBuilding = "计算行间距";
                int spacingPix = Convert.ToInt32(task.LineHeight);

                // The driver is used in this sequence: open port, setup, clear buffer, send
                // commands, draw text, print, close port.
                LabelTscHelper.openport(task.PrinterQueue.PrinterTitle);

                string paperWidth = task.Width.ToString();
                string paperHeight = task.Height.ToString();
                string paperPrint = "4";
                string paperSpeed = "8";
                string noneParam1 = "0";
                string noneParam2 = "3";
                string noneParam3 = "0";

                LabelTscHelper.setup(paperWidth, paperHeight, paperPrint, paperSpeed, noneParam1, noneParam2, noneParam3);

                LabelTscHelper.clearbuffer();

                LabelTscHelper.sendcommand("DIRECTION 1,0"); // 设置打印方向
                LabelTscHelper.sendcommand("OFFSET 0 mm"); // 设置偏移

                // Entries are consumed from the front. Each dictionary holds exactly one text/Font
                // pair, so the first key and value are that line.
                while (lineIndex < lineMaxIndex && labelDictionary.Count > 0)
                {
                    string contentLine = labelDictionary[0].Keys.FirstOrDefault();
                    Font lineFont = labelDictionary[0].Values.FirstOrDefault();

                    // Only bold and italic map to driver style codes. Underline and Strikeout
                    // fonts print as style 0.
                    string lineFontStyle = "0";
                    if (lineFont.Bold && lineFont.Italic)
                        lineFontStyle = "3"; // 粗斜体
                    else if (lineFont.Bold)
                        lineFontStyle = "2"; // 粗体
                    else if (lineFont.Italic)
                        lineFontStyle = "1"; // 斜体

                    int lineFontSize = 0;
                    lineFontSize = Convert.ToInt32(lineFont.Size);

                    LabelTscHelper.windowsfont(posX, posY, lineFontSize, 0, int.Parse(lineFontStyle), 0, "宋体", contentLine);

                    // 调整Y坐标
                    posY += lineFontSize + spacingPix;

                    labelDictionary.RemoveAt(0);
                    lineIndex++;
                }

                // The copy count computed from the quantity line is passed here.
                LabelTscHelper.printlabel("1", copies.ToString());

                LabelTscHelper.closeport();
            }
            catch (Exception ex)
            {
                // logBuilding names the last step reached, so the log shows where the failure
                // happened.
                Log.Error("标签打印错误(PrintTSCLable)。" + logBuilding + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 格式化字符串
        /// </summary>
        /// <param name="content">打印内容字符串</param>
        /// <returns>符合打印的字符串集合</returns>
        List<Dictionary<string, Font>> FormatSpecChar(List<string> content, float posFontSize)
        {
            // Each element is a one-entry dictionary pairing a line's display text with its Font,
            // in content order.
            List<Dictionary<string, Font>> contentList = new List<Dictionary<string, Font>>();

            try
            {
                // The default font is Arial Regular at the job's size, or size 8 when that size is
                // 0 or less.
                Font defaultFont = CheckFont(null, posFontSize.ToString(), null);
                Dictionary<string, Font> lineDictionary = null;
                foreach (string line in content)
                {
                    // The whole-line markers "[-]" and "[~]" become a solid rule and a short tilde
                    // row in the default font.
                    if (line.Equals("[-]"))
                    {
                        lineDictionary = new Dictionary<string, Font>();
                        string formatLine = "-----------------------------";
                        lineDictionary.Add(formatLine, defaultFont);
                        contentList.Add(lineDictionary);
                    }
                    else if (line.Equals("[~]"))
                    {
                        lineDictionary = new Dictionary<string, Font>();
                        string formatDottedLine = "~~~~~";
                        lineDictionary.Add(formatDottedLine, defaultFont);
                        contentList.Add(lineDictionary);
                    }
                    else
                    {
                        // Markup needs '[', ']', "(@" and "@)" all present in the line. Text
                        // before '[' and after ']' is dropped.
                        int tempIndex1 = line.IndexOf('[');
                        int tempIndex2 = line.IndexOf(']');
                        int tempIndex3 = line.IndexOf("(@");
                        int tempIndex4 = line.IndexOf("@)");
                        if (tempIndex1 != -1 && tempIndex2 != -1 && tempIndex3 != -1 && tempIndex4 != -1)
                        {
                            string tempStr = line.Substring(tempIndex1 + 1, tempIndex2 - tempIndex1 - 1);

                            tempIndex3 = tempStr.IndexOf("(@");
                            tempIndex4 = tempStr.IndexOf("@)");

                            // The length is tempIndex3, measured inside tempStr, which starts just
                            // after '['. So "[Total(@Arial,12,Bold@)]" yields "Total".
                            string contentLine = line.Substring(tempIndex1 + 1, tempIndex3);

                            if (tempIndex1 != -1)
                            {
                                string fontStyle = tempStr.Substring(tempIndex3 + 1, tempIndex4 - tempIndex3 - 1);
                                string[] fontStyleArr = fontStyle.Split(',');
                                string tempFontSize = string.Empty;
                                // The markup needs three comma-separated parts. With fewer, the
                                // index throws and the line fails as a FormatSpecCharException. An
                                // empty size part falls back to the job size, so
                                // "[Total(@Arial,12,Bold@)]" prints "Total" at 12 bold.
                                if (string.IsNullOrEmpty(fontStyleArr[1]))
                                {
                                    tempFontSize = posFontSize.ToString();
                                }
                                else
                                {
                                    tempFontSize = fontStyleArr[1];
                                }
                                Font fontStyleLine = CheckFont(fontStyleArr[0], tempFontSize, fontStyleArr[2]);
                                lineDictionary = new Dictionary<string, Font>();
                                lineDictionary.Add(contentLine, fontStyleLine);
                                contentList.Add(lineDictionary);
                            }
                        }
                        else
                        {
                            // Lines without complete markup are printed unchanged in the default
                            // font.
                            lineDictionary = new Dictionary<string, Font>();
                            lineDictionary.Add(line, defaultFont);
                            contentList.Add(lineDictionary);
                        }
                    }
                }

                // This trailer is always appended last, after every content line.
                lineDictionary = new Dictionary<string, Font>();
                lineDictionary.Add(string.Format("\n\n\n"), new Font("Arial", 10, FontStyle.Regular));
                contentList.Add(lineDictionary);

                return contentList;
            }
            catch (Exception ex)
            {
                throw new FormatSpecCharException("格式化字符错误。", ex);
            }
        }

        Font CheckFont(string font, string fontSize, string fontStyle)
        {
            // An empty or null family becomes Arial. An empty or null size becomes 10. A
            // non-numeric size throws from Convert.
            string tempFont = (font != null && font != string.Empty) ? font : "Arial";
            float tempFontSize = (fontSize != null && fontSize != string.Empty) ? Convert.ToSingle(fontSize) : 10f;
            FontStyle tempFontStyle = FontStyle.Regular;
            // Style names match case-sensitively. Null or any other text gives Regular.
            switch (fontStyle)
            {
                case "Regular":
                    tempFontStyle = FontStyle.Regular;
                    break;
                case "Bold":
                    tempFontStyle = FontStyle.Bold;
                    break;
                case "Italic":
                    tempFontStyle = FontStyle.Italic;
                    break;
                case "Underline":
                    tempFontStyle = FontStyle.Underline;
                    break;
                case "Strikeout":
                    tempFontStyle = FontStyle.Strikeout;
                    break;
                default:
                    tempFontStyle = FontStyle.Regular;
                    break;
            }
            // Zero or negative sizes become 8, so a job size of 0 still yields a usable font.
            if (tempFontSize <= 0)
            {
                tempFontSize = 8;
            }
            Font result = new System.Drawing.Font(tempFont, tempFontSize, tempFontStyle);
            return result;
        }
    }
}
