/*
 * Static helpers that turn bill data into printer text and look up printer settings. Time, price,
 * quantity and memo formatters build the parts of a dish line. GetFormatedFoodTitle pads or wraps
 * a dish name with tabs so later columns line up. It takes column widths from a header template
 * and a body template and hands back a rewritten body template by ref. Printer lookups read
 * PrinterDispatcherFactory.Instance or the system's installed printers, and
 * FormatBillStringByPrinter cuts text to a printer's line limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Quavenor.Contracts.Entry;
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;
using System.Drawing.Printing;
using static Quavenor.Contracts.QuavenorEnums;

namespace Quavenor.Services.Printer
{
    /// <summary>
    /// 使用设计模式，责任链模式。打印机格式处理器
    /// 为所有的打印类型提供统一的服务函数（店铺名称，台位名称，服务员等）
    /// 提供统一的格式化函数
    /// 可以根据具体的菜品格式化语句，具体的菜品加载视图，具体的打印机类型分别从provider那边取得对应的格式器
    /// 用户界面，使用可视化界面 全部仿打印机功能
    /// </summary>
    public sealed class TemplateFormatHelper
    {
        #region 静态函数
        /// <summary>
        /// 获取格式化时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string GetFormatedTime(DateTime time)
        {
            // In a custom format, '/' and ':' are replaced by the current culture's date and time
            // separators, so the output follows the thread culture.
            string dtStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", time);
            return dtStr;
        }

        public static string GetFormatedPrice(float price)
        {
            // At most two decimals, rounded, with trailing zeros dropped: 12.5 gives "12.5", 3
            // gives "3" and 2.456 gives "2.46".
            string prStr = string.Format("{0:0.##}", price);
            return prStr;
        }

        public static string GetFormatedPrice(decimal price)
        {
            // Same pattern for decimal amounts, so float and decimal prices print alike.
            string prStr = string.Format("{0:0.##}", price);
            return prStr;
        }

        /// <summary>
        /// 获取格式化的菜品数量
        /// </summary>
        /// <param name="dish"></param>
        /// <returns></returns>
        public static string GetFormatedNumber(float dishNumber, string dishUnit)
        {
            string numStr = string.Empty;
            if (dishNumber >= 0)
            {
                numStr = string.Format("{0}{1}", dishNumber, dishUnit);
            }
            else
            {
                // A negative quantity is printed with the 退 prefix in place of the sign: -2 with
                // unit "kg" gives "退2kg".
                numStr = string.Format("退{0}{1}", Math.Abs(dishNumber), dishUnit);
            }
            return numStr;
        }

        /// <summary>
        /// 取得格式化后的菜品口味做法
        /// </summary>
        /// <param name="dish"></param>
        /// <returns></returns>
        public static string GetFormatedMemo(BillDish dish)
        {
            string memoStr = string.Empty;
            // The sign of Number picks the memo: zero or more gives taste and practice joined by a
            // space, negative gives RetreatMemo.
            if (dish.Number >= 0)
            {                
                memoStr = string.Format("{0} {1}", dish.Taste, dish.Practice);
            }
            else
            {
                //是退菜
                memoStr = dish.RetreatMemo;
            }
            return memoStr;
        }

        /// <summary>
        /// 半角字符转全角字符
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToSBC(string input)
        {
            char[] array = input.ToCharArray();

            for (int i = 0; i < array.Length; i++)
            {
                // Space (32) becomes the ideographic space U+3000. Every other character below 127
                // is shifted by 0xFEE0 into the full-width block, so 'A' (65) becomes U+FF21.
                // Characters from 127 upward, Chinese included, pass through unchanged.
                if (array[i] == 32)
                {
                    array[i] = (char)12288;
                }
                else if (array[i] < 127)
                {
                    array[i] = (char)(array[i] + 65248);
                }
            }

            return new string(array);
        }

        /// <summary>
        /// 判断一个浮点类型是否为0
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static bool IsZeroForFloat(float? val)
        {
            float tmpval = val ?? 0f;
            // Null counts as zero; the band is inclusive, so 0.001 counts as zero and 0.0011 does
            // not.
            if (tmpval >= -0.001f && tmpval <= 0.001f)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 取得格式化后的菜品名称
        /// [note:当传入newTemplate和headerTemplate时，表示使用的是新模板，新模板的名称直接{品名(\n[规格])+8空格}]
        /// 取得菜品名称实际占用的字节总数，每个中文字符占两个字节。
        /// </summary>
        /// <param name="dish"></param>
        /// <returns></returns>
        public static string GetFormatedFoodTitle(string foodTitle,ref string bodyTemplate,string newTemplate=null,string headerTemplate=null)
        {
            // Byte-width threshold for the old-template path and the padding width for a null
            // name.
            int UnitWidth = 16;//打印单刚文字宽度

            // Names are widened to full-width first, so each character weighs the same in the byte
            // count below.
            foodTitle = foodTitle == null ? null : ToSBC(foodTitle);//全角化

            string newTitle = "";//待返回的新菜名

            if (foodTitle == null)
            {
                // A null name becomes 16 spaces, and bodyTemplate is left unchanged.
                newTitle = "".PadRight(UnitWidth, ' ');
            }
            else
            {
                //菜名长度
                int tempLength = Encoding.Default.GetBytes(foodTitle).Length;//字符串的字节长度！

                if (newTemplate != null)
                {
                    //newTempLength菜名宽度时，待格式化打印的字符总数
                    int newTempLength = 7;

                    int oldTempLength = 0;
                    int headerWidth = 2;//页眉占用宽度
                    //开发过程中出现的新格式，出现一下格式的行，菜品需要再换一行
                    //'(@规格@)',
                    //'规格'+'空格'+'[' ,
                    //" "
                    //'['
                    string strBuy = string.Empty;

                    #region 读取模板头部的制表符数量，得到报表头部占用宽度

                    try
                    {
                        if (headerTemplate == null)
                        {
                            headerWidth = 2;
                        }
                        else
                        {
                            //定位‘名称’出现的角标
                            int index_name = headerTemplate.IndexOf("名称", 0/* 开始搜索的位置 */);
                            //定位‘单价’出现的角标
                            int index_price = headerTemplate.IndexOf("单价", index_name);
                            //定位‘数量’出现的角标
                            int index_number = headerTemplate.IndexOf("数量", index_name);
                            //定位要第一个替换的角标
                            int index_right = 0;
                            // The name column ends at whichever label follows it first: the price
                            // label, or the number label if price is absent or comes later. For
                            // header "名称\t\t\t单价\t数量", name is at 0 and price at 5, so the gap
                            // after the two-character label is 5-0-2 = 3.
                            if (index_price > 0 && index_price < index_number)
                            {
                                index_right = index_price;
                            }
                            else if (index_price > 0 && index_number < 0)
                            {
                                index_right = index_price;
                            }
                            else
                            {
                                index_right = index_number;
                            }
                            // Without the 名称 label, IndexOf returns -1 and the next IndexOf with
                            // start -1 throws. Control goes to the catch with headerWidth still 2.
                            headerWidth = index_right - index_name - 2;

                            if (headerWidth <= 0)
                            {
                                headerWidth = 2;
                            }
                            else
                            {
                                //计算制表符的个数
                                for (int i = 0; i < headerWidth; i++)
                                {
                                    string temp = headerTemplate.Substring(index_name + 2 + i, 1);
                                    if (temp == "\t")
                                    {
                                        oldTempLength++;
                                    }
                                }
                            }

                            //以标签的数量作为头部占用的宽度
                            if (oldTempLength > 0)
                            {
                                // A counted tab total replaces the character gap, so a gap of two
                                // tabs and three spaces gives headerWidth 2.
                                headerWidth = oldTempLength;
                            }
                        }

                        //在这里剔除掉规格所占的宽度
                        int index_price2 = 0, index_right_key = 0;
                        string key_strInsert;
                        string key_strReplace;

                        // Text between the first '}' and the next '{' is cut out and returned
                        // through bodyTemplate: "{a}    {b}" gives a 4-space gap and "{a}{b}". A
                        // missing '}' or '{' makes IndexOf or Substring throw, which lands in the
                        // catch.
                        index_price2 = newTemplate.IndexOf("}", 0);
                        index_right_key = newTemplate.IndexOf("{", index_price2);
                        key_strInsert = newTemplate.Substring(index_price2 + 1, index_right_key - index_price2 - 1);
                        key_strReplace = newTemplate.Remove(index_price2 + 1, index_right_key - index_price2 - 1);
                        bodyTemplate = key_strReplace;

                        //读取需要的规格长度（规格1，规格2....）
                        if (newTemplate.Contains("(@"))
                        {
                            // strBuy is the '(@...@)' fragment plus a closing ']'. It is kept only
                            // when '@)' lies more than one character after '(@' and a ']' exists
                            // anywhere; a missing '@)' gives a negative span and leaves strBuy
                            // empty.
                            int index_left = newTemplate.IndexOf("(@", 0);
                            int index_right = newTemplate.IndexOf("@)", index_left);
                            if ((index_right - index_left) > 1 && newTemplate.IndexOf("]", 0) >= 0)
                            {
                                strBuy = newTemplate.Substring(index_left, index_right - index_left + 2) + "]";
                            }

                        }
                        //计算出替换的字符总和，按占位处理
                        if (key_strInsert.Length > 0)
                        {
                            newTempLength = 0;
                            foreach (char item in key_strInsert)
                            {
                                if (Convert.ToInt32(item) == Convert.ToInt32(' '))
                                {
                                    newTempLength++;
                                }
                            }
                            newTempLength = 2 * newTempLength;//全角译半角
                        }
                        else
                        {
                            newTempLength = 0;
                        }

                        // Each space counts two bytes, so the 4-space gap gives 8. A gap without
                        // spaces gives 14, and 2 to 6 is raised to 7.
                        if (newTempLength == 0)
                        {
                            newTempLength = 14;
                        }
                        else if (newTempLength <= 7 && newTempLength > 0)
                        {
                            newTempLength = 7;
                        }
                    }
                    catch
                    {
                        // Any parse failure sets the limit to 7. headerWidth keeps whatever value
                        // it had reached, and bodyTemplate changes only if the gap had already
                        // been cut.
                        newTempLength = 7;
                    }

                    #endregion

                    //实际菜品宽度
                    int actualTitleWitdh = tempLength / (UnitWidth / 2);
                    if (strBuy.Contains("11") || strBuy.Contains("9"))
                    {
                        actualTitleWitdh = tempLength / (UnitWidth / 2 / 2);
                    }
                    
                    #region 具体处理逻辑

                    // Trace with headerWidth 3 and limit 8. A 3-byte name gets 2 tabs. A 10-byte
                    // name exceeds 8, so it gets strBuy plus "\n[" (or just "\n") and then 2 tabs.
                    // A 6-byte name stays on its line with 3-0-1 = 2 tabs, and a negative count
                    // adds none.
                    if (tempLength < 4)
                    {
                        newTitle = foodTitle;
                        for (int i = 0; i < headerWidth - 1; i++)
                        {
                            newTitle = newTitle + "\t";
                        }
                    }
                    else if (tempLength > newTempLength)//tempLength大于新模板菜品名称模板占用的总宽度限制，则换行
                    {
                        if (strBuy.Length > 0)
                        {
                            newTitle = foodTitle + strBuy + "\n[";
                        }
                        else
                        {
                            newTitle = foodTitle + strBuy + "\n";
                        }

                        for (int i = 0; i < headerWidth - 1; i++)
                        {
                            newTitle = newTitle + "\t";
                        }

                    }
                    else //不换行
                    {
                        newTitle = foodTitle;
                        for (int i = 0; i < headerWidth - actualTitleWitdh - 1; i++)
                        {
                            newTitle = newTitle + "\t";
                        }

                    }
                    #endregion
                }
                else
                {
                    // Old-template thresholds: a 6-byte name gets one tab, 7 to 13 bytes get none,
                    // and 14 bytes or more get a line break followed by a tab.
                    if (tempLength < 7)
                    {
                        newTitle = foodTitle + "\t";
                    }
                    if (tempLength == 7 || tempLength == 8)
                    {
                        newTitle = foodTitle;
                    }
                    if (tempLength > 8 && tempLength < 14)
                    {
                        newTitle = foodTitle;
                    }
                    if (tempLength == 14 || tempLength == 15)
                    {
                        newTitle = foodTitle + "\n\t";
                    }
                    if (tempLength > 15 && tempLength < UnitWidth)
                    {
                        newTitle = foodTitle;
                    }

                    if (tempLength >= UnitWidth)
                    {
                        newTitle = foodTitle + "\n" + "\t";
                    }
                }

            }

            return newTitle;
        }

        /// <summary>
        /// 取得格式化后的菜品口味做法
        /// </summary>
        /// <param name="dish"></param>
        /// <returns></returns>
        public static string GetFormatedTastePractice(string taste, string practice)
        {
            // Same joining as the non-return branch of GetFormatedMemo, for callers that already
            // hold the two strings.
            string temp = string.Format("{0} {1}", taste, practice);              
            return temp;
        }

        /// <summary>
        /// 将web程序传过来的字符串转为真正的字体（数字转为字体）
        /// </summary>
        /// <param name="font"></param>
        /// <returns></returns>
        public static int ConvertToPosFontSize(string font)
        {
            int res = 0;
            // Maps the four labels to codes 8 to 11; any other string, null included, gives 0.
            switch (font)
            {
                case "普通":
                    res = 8;
                    break;
                case "倍宽":
                    res = 9;
                    break;
                case "倍高":
                    res = 10;
                    break;
                case "倍高宽":
                    res = 11;
                    break;
                default:
                    res = 0;
                    break;
            }
            return res;
        }

        /// <summary>
        /// 将数字转为字符串描述
        /// </summary>
        /// <param name="statusId"></param>
        /// <returns></returns>
        public static string ConvertToPrintStatus(int statusId)
        {
            string res = string.Empty;
            switch (statusId)
            {
                // Status 4 and any unlisted id both give an empty string.
                case 0:
                    res = "打印出错";
                    break;
                case 1:
                    res = "等待打印";
                    break;
                case 2:
                    res = "正在打印";
                    break;
                case 3:
                    res = "完成打印";
                    break;
                case 4:
                    res = string.Empty;
                    break;
                default:
                    break;

            }
            return res;
        }

        /// <summary>
        /// 获取打印机配置实体
        /// </summary>
        /// <param name="printerTitle"></param>
        /// <returns></returns>
        public static Quavenor.Contracts.ViewEntry.Printer GetPrinterFromDispatcher(string printerTitle)
        {
            //取得物理打印机列表
            PrinterDispatcher dispatcher = PrinterDispatcherFactory.Instance;
            // The singleton's printers are scanned in order for the first exact, case-sensitive
            // title match.
            foreach (PhysicalPrinter item in dispatcher.PhysicalPrinters)
            {
                if (item.Title == printerTitle)
                {
                    // Only an explicit false disables a printer; null counts as enabled. A
                    // disabled match ends the search with null even if a later printer has the
                    // same title.
                    if (item.IsEnabled!=null&&(!(bool)item.IsEnabled))
                    {
                        break;
                    }
                    // LeftPad, TopPad, FontSize and LineHeight are read with .Value, so an unset
                    // one throws InvalidOperationException.
                    return new Quavenor.Contracts.ViewEntry.Printer() 
                    {
                        Title = printerTitle,
                        LeftPad = item.LeftPad.Value,
                        TopPad = item.TopPad.Value,
                        FontSize = item.FontSize.Value,
                        LineHeight = item.LineHeight.Value,
                        LineMaxStringLength = item.LineMaxStringLength,
                        Ip = item.Ip,
                        Model = item.Model,
                        IsLablePrinter=item.IsLablePrinter,
                        Width=item.Width,
                        Height=item.Height
                        
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// 将打印字符串用换行符分隔，然后再判断哪些长度不合法的字符串需分割成合法长度，再返回所有的单行字符串 
        /// </summary>
        /// <param name="printContent"></param>
        /// <param name="printer"></param>
        /// <returns></returns>
        [Obsolete("此方法用于虚拟打印机打印小票，只有小票的格式与普通格式相差较大，所以才用这种特殊方式处理")]
        public static List<string> FormatBillStringByPrinter(string printContent,Quavenor.Contracts.ViewEntry.Printer printer)
        {
            StringBuilder sb = new StringBuilder();

            // The content is appended as plain text, so a "{" or "}" in the print text is kept
            // as it is.
            sb.Append(printContent);
            // Split on '\n' only, so a '\r' before it stays at the end of the line and counts
            // toward its length.
            List<string> formatedStrList = sb.ToString().Split(new char[] { '\n' }).ToList();
            List<string> res = new List<string>();
            int printLineMaxStringLength =Convert.ToInt32(printer.LineMaxStringLength);
            foreach (var item in formatedStrList)
            {
                if (item.Length>printLineMaxStringLength)
                {
                    int i = -1;
                    // Each character is keyed by its position divided by the limit; i starts at -1
                    // so the first key is 0. Groups keep first-seen order, so a 70-character line
                    // with limit 32 gives pieces of 32, 32 and 6. A limit of 0 throws
                    // DivideByZeroException.
                    List<string> tempList = item.GroupBy(s => System.Threading.Interlocked.Increment(ref i) / printLineMaxStringLength).Select(g => new String(g.ToArray())).ToList();
                    tempList.ForEach(s=>res.Add(s));
                }
                else
                {
                    res.Add(item);
                }
            }
            
            return res;
        }

        /// <summary>
        /// 取得计算机集成的打印机列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetPhysicalPrinters()
        {
            List<string> res = new List<string>();
            try
            {
                //需要using System.Drawing.Printing命名空间
                foreach (string item in PrinterSettings.InstalledPrinters)
                {
                    res.Add(item);
                }
            }
            catch (Exception)
            {
                
            }
            return res;
            
        }

        /// <summary>
        /// 取得网络打印机列表
        /// 即有IP的打印机名称列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetNetPrinter()
        {
            List<string> res = new List<string>();
            PrinterDispatcher dispatcher = PrinterDispatcherFactory.Instance;
            // Keeps dispatcher printers whose Ip is not null, empty or whitespace, and returns
            // their titles in dispatcher order.
            var p = dispatcher.PhysicalPrinters.Where(p1=>!string.IsNullOrWhiteSpace(p1.Ip));
            foreach (var item in p)
            {
                res.Add(item.Title);
            }
            
            return res;
        }

        public static List<PrinterModel> GetPrinterModel()
        {
            List<PrinterModel> res = new List<PrinterModel>();
            // Enum.GetNames and Enum.GetValues order members the same way, by value, so index i
            // pairs each name with its own value.
            string[] names = Enum.GetNames(typeof(EnumPrinterModel));
            Array values = Enum.GetValues(typeof(EnumPrinterModel));
            for (int i = 0; i < names.Length; i++)
            {
                res.Add(new PrinterModel {ModelName = names[i], ModelNo =Convert.ToInt32( values.GetValue(i))});
            }
            
            return res;
        }
        #endregion


    }
}
