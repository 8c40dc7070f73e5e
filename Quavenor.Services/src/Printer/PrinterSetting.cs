/*
 * Builds the text of restaurant tickets for each configured printer from a bill, its dishes,
 * package children and payments, and hands the results to the print queue. Public entry points
 * pick ticket titles and call PrintWritePush, PrintBill or WritePrintContent. PrintTicket then
 * sends whole tickets through FormatedPrintString once, and part tickets once per dish.
 * FormatedPrintString finds the template by title and walks its printer linkers, keeping the
 * dishes that each linker's Dish, Cat and TableCategory filters route to it. It then joins a head,
 * a body from GetFormatedBody or GetFormatedBodyCustomerBill, and a tail from GetFormatedTail and
 * GetBranchBasicInfo into a map from printer title to text. Templates and physical printers come
 * from PrinterDispatcherFactory.Instance, and switches come from PrinterServiceFactory settings
 * read on each use; the caller's BillDish objects are changed in place, so a second print from the
 * same list sees those changes.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;

namespace Quavenor.Services.Printer
{
    /// <summary>
    /// 打印机接口操作对象
    /// </summary>
    public class PrinterSetting
    {
        /// <summary>
        /// Lock object for the lazy creation in Instance. Because it is static and readonly, every
        /// thread locks on the same object, so only one thread at a time runs the inner null check
        /// and the constructor.
        /// </summary>
        private static readonly object lockPrinterSetting = new object();
        /// <summary>
        /// Double-checked locking makes every caller share the one instance.
        /// </summary>
        private static PrinterSetting instance = null;

        /// <summary>
        /// 打印机类的单实例
        /// </summary>
        public static PrinterSetting Instance
        {
            // The getter is the only place instance is assigned, and PrinterSetting declares no
            // instance fields. The shared object therefore carries no state between calls; all
            // state lives in arguments, the factories and the database.
            get
            {
                // Fast path: once instance is set, callers get it without taking the lock.
                if (instance == null)
                {
                    lock (lockPrinterSetting)
                    {
                        // Second check inside the lock. Two threads that both saw null above enter
                        // one after the other, and the later one finds the instance already made
                        // and does not create another.
                        if (instance == null)
                        {
                            instance = new PrinterSetting();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// 生成打印文本
        /// </summary>
        /// <param name="templateTitle">厨打菜单样式</param>
        /// <param name="bill">账单</param>
        /// <param name="billDishes">账单菜品集合</param>
        /// <returns>待打印字符串</returns>
        private Dictionary<string, string> FormatedPrintString(string templateTitle, Bill bill, List<BillDish> billDishes, List<BillPayment> payments, List<BillPackageDish> packageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            // Returns an empty map, never null, when the bill is null, there are no dishes, or no
            // template has the title. Otherwise each key is a linker's PrinterTitle and each value
            // is the finished ticket for it, and skipped linkers add no key. The caller's list
            // itself is not modified, but its BillDish objects are: Taste may gain the (无分类) mark,
            // and GetFormatedBody may change DishName and Number.
            var printMap = new Dictionary<string, string>();
            // The first template whose title matches is used.
            Template ticket = null;
            if (bill == null) return printMap;
            if (billDishes == null || billDishes.Count() == 0) return printMap;
            // bishesForPrint is a new list holding the same BillDish objects as billDishes. It is
            // later cleared and refilled for each linker, which never touches the caller's list.
            List<BillDish> bishesForPrint = new List<BillDish>();
            List<BillDish> returnBillDishes = new List<BillDish>();
            bishesForPrint.AddRange(billDishes);
            if (templateTitle != "预结账单" && templateTitle != "结账单" && templateTitle != "外卖单")
            {
                // Bill tickets print every dish. All other tickets print only dishes with IsPrint
                // set.
                bishesForPrint = billDishes.ToList().Where(o => o.IsPrint == true).ToList();
            }
            // returnBillDishes keeps the dishes eligible for this ticket after the IsPrint filter,
            // and every linker starts from a fresh copy of it. For example, a dish with IsPrint
            // false appears on a 预结账单 but not on a 备菜单.
            returnBillDishes.AddRange(bishesForPrint);
            foreach (var t in PrinterDispatcherFactory.Instance.Template)
            {
                if (t.Title == templateTitle)
                {
                    ticket = t;
                    break;
                }
            }

            // Without a matching template, the empty map is still returned. PrintTicket adds it to
            // its list, and PrintWritePush then queues it as a task with no entries.
            if (ticket == null) return printMap;

            var templateFormat = ticket.PrintFormat;
            // Each linker pairs one printer title with its filters, and each linker yields at most
            // one entry in printMap.
            foreach (var printLinker in ticket.PrinterLinkers)
            {
                //Filter with printer invalid
                bool isPrinterValid = true;
                // isCanPrint turns false only when a physical printer with this title is bound to
                // a computer IP other than computerIp. isComputerIpValid records that such a
                // comparison ran at all.
                bool isCanPrint = true;
                bool isComputerIpValid = false;
                // bishesForPrint is rebuilt from returnBillDishes for every linker, because the
                // filter below removes dishes that belong to other printers.
                bishesForPrint.Clear();
                bishesForPrint.AddRange(returnBillDishes);
                // Every physical printer with the linker's title is checked, and the flags only
                // move one way. If two physical printers share a title, one disabled or
                // IP-mismatched entry is enough to affect the whole linker.
                foreach (var p in PrinterDispatcherFactory.Instance.PhysicalPrinters)
                {
                    if (p.Title == printLinker.PrinterTitle)
                    {
                        // IsEnabled false disables the printer. A null IsEnabled gives false after
                        // ??, so the printer stays valid.
                        if (!p.IsEnabled ?? false)
                        {
                            isPrinterValid = false;
                        }

                        // A printer bound to a computer IP only prints jobs that come from that
                        // IP. A printer with no IP, or a call with no IP, skips this check.
                        if (!string.IsNullOrEmpty(p.ComputerIp) && !string.IsNullOrEmpty(computerIp))
                        {                        
                            // Set as soon as both sides have an IP, whether or not they match.
                            isComputerIpValid = true;
                            if (!p.ComputerIp.Equals(computerIp))
                            {
                                isCanPrint = false;
                            }
                        }
                    }
                }

                // A linker is skipped when the IP check ran and failed. For example, a printer
                // bound to computer A receives nothing from a call made on computer B, but it does
                // receive calls that pass an empty computerIp.
                if (isComputerIpValid && !string.IsNullOrEmpty(computerIp))
                {
                    if (!isCanPrint)
                    {
                        continue;
                    }
                }
                //Filter with printer invalid

                if (isPrinterValid && printLinker.Filters.Count != 0)
                {
                    //首先清楚关联厨打点的菜品
                    List<BillDish> billDishesNoRemove = new List<BillDish>();
                    // Only an enabled printer whose linker has at least one filter gets here. A
                    // disabled printer, or a linker with an empty Filters list, produces no ticket
                    // at all. isDeli is always reassigned below before it is read.
                    bool isDeli = true;
                    // First pass: each dish that does not route to this printer is collected, not
                    // removed, because bishesForPrint cannot change while it is being enumerated.
                    foreach (BillDish bf in bishesForPrint)
                    {
                        // Package rows are not routed here. RelatedFoodStyle routes their children
                        // one by one through CanPrintFood.
                        if (!bf.IsPackage)
                        {
                            bool isFoodOutFilter = false;
                            List<string> foodMarckks = new List<string>();
                            // A dish-level filter overrides the category filter. A dish named in
                            // any linker's Dish[...] filter goes only to the printers listed for
                            // it.
                            foodMarckks = TemplateFoodPrinter(ticket.PrinterLinkers, bf.DishId);
                            // A non-empty result means at least one linker of this template names
                            // the dish in a Dish[...] filter. For example, if only another
                            // printer's linker lists the dish, this printer drops it even when its
                            // own Cat[...] filter covers the dish's category.
                            if (foodMarckks.Count > 0)
                            {
                                if (foodMarckks.Contains(printLinker.PrinterTitle))
                                {
                                    isFoodOutFilter = true;
                                }
                                else
                                {
                                    isFoodOutFilter = false;
                                }
                            }
                            else
                            {
                                //找不到菜品过滤则按类别打印
                                //获取菜品类别ID ,
                                //获取该类别在过滤项中ID，
                                bool isExit = true;
                                List<string> catePrinters = new List<string>();
                                // The category lookup climbs up to two parent levels. isExit comes
                                // back false when the chain breaks, and the dish then falls to the
                                // first printer of "传菜单".
                                catePrinters = TemplateFoodCategoryPrinter(ticket.PrinterLinkers, bf.CategoryId, out isExit);
                                // isExit is false when the category, its parent or its grandparent
                                // cannot be loaded. The dish is then tagged so that the printed
                                // ticket shows it had no category.
                                if (!isExit)
                                {
                                    // A null Taste is turned into an empty string, so the Contains
                                    // test and the append below work on a string.
                                    if (string.IsNullOrEmpty(bf.Taste))
                                    {
                                        bf.Taste = string.Empty;
                                    }
                                    // The marker is appended only once. This matters because the
                                    // same BillDish is checked again for each linker, and the
                                    // change is kept on the caller's object.
                                    if (!bf.Taste.Contains("(无分类)")) //开发要求
                                    {
                                        bf.Taste += "(无分类)";
                                    }
                                }
                                // catePrinters may include the first 传菜单 printer, which
                                // TemplateFoodCategoryPrinter adds as a fallback. An uncategorised
                                // dish can therefore reach that printer even when no Cat[...]
                                // filter lists it.
                                if (catePrinters.Count > 0 && catePrinters.Contains(printLinker.PrinterTitle))
                                {
                                    isFoodOutFilter = true;
                                }
                                else
                                {
                                    isFoodOutFilter = false;
                                }
                            }
                            // A dish that routes to another printer, or to none, is queued for
                            // removal from this printer's copy only. The next linker starts again
                            // from returnBillDishes.
                            if (!isFoodOutFilter)
                            {
                                billDishesNoRemove.Add(bf);
                            }
                        }
                    }
                    // This pass removes dishes that do not belong to this printer. Package rows
                    // are never removed here.
                    foreach (BillDish bf in billDishesNoRemove)
                    {
                        // The Any check only skips an already empty list. List.Remove on an item
                        // that is not present returns false and changes nothing.
                        if (bishesForPrint.Any())
                        {
                            bishesForPrint.Remove(bf);
                        }
                    }


                    string[] dlyTicket = null;
                    // The linked-ticket list is a fixed "|" separated string. Splitting it gives
                    // exact titles, so membership here is an exact match, unlike the substring
                    // tests in IsBarTicket and IsPrintCategory.
                    var dly = GetDeliverRelationTicket();
                    if (!string.IsNullOrEmpty(dly))
                    {
                        dlyTicket = dly.Split('|');
                    }


                    if (dlyTicket != null)
                    {
                        // For a title outside the list, such as 备菜单, isDeli is true and the table
                        // zone is ignored. For a listed title, such as 结账单, TemplateTablePrinter
                        // decides from the bill's table zone.
                        if (!dlyTicket.Any(s => s.Equals(templateTitle)))
                        {
                            isDeli = true;
                        }
                        else
                        {
                            // bill.TableId is passed as the table id. TemplateTablePrinter loads
                            // that table and compares its TableZoneId with this template's
                            // TableCategory[...] filters.
                            isDeli = TemplateTablePrinter(ticket.PrinterLinkers, bill.TableId, printLinker.PrinterTitle);
                        }
                    }
                    else
                    {
                        isDeli = TemplateTablePrinter(ticket.PrinterLinkers, bill.TableId, printLinker.PrinterTitle);
                    }
                    // A ticket outside the linked list prints at every printer. A ticket in the
                    // list must also match the table-zone filter for this printer.
                    if (!IsFilter(templateTitle) || isDeli)
                    {
                        // IsFilter tests the same list with the same exact match. For a listed
                        // title the condition therefore reduces to isDeli, and for any other title
                        // isDeli is already true.
                        var printContent = ticket.PrintFormat;

                        //客显菜单去价格 应产品要求去掉价格和金额
                        if (IsCoustomerBillPrint(bill, templateTitle))
                        {
                            // On customer-display bills, the unit price and subtotal columns and
                            // their format items are stripped out of the template before it is
                            // split.
                            printContent = printContent.Replace("单价\t", "").Replace("小计", "").Replace("{2,5}\t", "").Replace("{3,8}", "");
                        }

                        // An empty template ends the whole linker loop, not just this printer.
                        if (printContent.Trim() == "") break;

                        // A template is "head|body|tail". One part prints the header only, two
                        // parts add dish lines, and three parts add payments and branch info.
                        var parts = printContent.Split('|');
                        // A template with more than three parts sets neither body nor tail below,
                        // so only its head is printed.
                        var partlen = parts.Count();
                        // For example, "A|B|C" gives head A, body B and tail C, while "A|B" gives
                        // head A and body B. Every "|" is a split point, so a template cannot
                        // print a literal "|".
                        var head = parts[0];
                        string body = null;
                        if (partlen == 2)
                            body = parts[1];
                        string tail = null;
                        if (partlen == 3)
                        {
                            body = parts[1];
                            tail = parts[2];
                        }

                        if (partlen == 1)
                        {
                            // A header-only ticket gets a trailing newline, because there is no
                            // body to end the line.
                            head = head + "\n";
                        }

                        string headStr = null;

                        // A null branchInfo passes null as branchName, which GetFormatedHead
                        // prints as an empty string in item {6}.
                        if (branchInfo != null)
                        {
                            var branchName = branchInfo.Name;
                            headStr = GetFormatedHead(templateTitle, head, bill, branchName, transferTitle);
                        }
                        else
                            headStr = GetFormatedHead(templateTitle, head, bill, null, transferTitle);


                        // bodyStr is built here only for two-part templates. For three-part
                        // templates it is built later, after the two-part null test.
                        string bodyStr = null;

                        if (partlen == 2)
                        {
                            // The appended newline ends each formatted dish line, because
                            // GetFormatedBody formats the body template once per row.
                            body += "\n";
                            // bishesForPrint now holds only this printer's dishes. head is the raw
                            // head part before formatting, and it is passed on as headerTemplate
                            // for GetFormatedFoodTitle.
                            bodyStr = GetFormatedBody(body, bishesForPrint, templateTitle, printLinker.PrinterTitle, bill.TableId, head, bill, packageDishes);
                        }

                        // A two-part template with no dish lines produces no ticket for this
                        // printer.
                        if (partlen != 2 || bodyStr != null)
                        {
                            string tailStr = null;

                            // Three-part tickets format the body here, even when it turns out
                            // empty, and always try to build a tail.
                            if (partlen == 3)
                            {
                                //客显菜单
                                if (IsCoustomerBillPrint(bill, templateTitle))
                                {
                                    // Customer-display bills use the stripped template and a body
                                    // without a unit-price column. That method loads package
                                    // children from the repository instead of taking them from
                                    // packageDishes.
                                    bodyStr = GetFormatedBodyCustomerBill(body, bishesForPrint, templateTitle, printLinker.PrinterTitle, bill.TableId);
                                }
                                else
                                {
                                    bodyStr = GetFormatedBody(body, bishesForPrint, templateTitle, printLinker.PrinterTitle, bill.TableId, head, bill, packageDishes);
                                }
                                tail += "\n";
                                // The tail's charge is computed from bishesForPrint, so it covers
                                // only the dishes routed to this printer. A null payments list
                                // makes the tail null.
                                tailStr = GetFormatedTail(tail, templateTitle, bill, bishesForPrint, payments);
                            }

                            // For three-part tickets this test always passes, so a bill ticket
                            // prints even when no dish routes to this printer. Only two-part
                            // tickets need a non-empty body.
                            if (partlen != 2 || !string.IsNullOrEmpty(bodyStr))
                            {

                                // The head always comes first, and body and tail are appended in
                                // part order.
                                string printString = headStr;
                                if (partlen == 2)
                                    printString += bodyStr;

                                // A three-part ticket is dropped for this printer when
                                // GetFormatedTail returned null, which happens when the payments
                                // list is null.
                                if (partlen != 3 || tailStr != null)
                                {
                                    // tailStr may be null here for one- and two-part templates.
                                    // Concatenation treats null as empty, so only the branch info
                                    // is appended.
                                    tailStr += GetBranchBasicInfo(branchInfo);
                                    // The branch info reaches printString only through the
                                    // three-part branch below. For one- and two-part templates,
                                    // tailStr is built but not appended.
                                    if (partlen == 3)
                                    {
                                        printString += bodyStr;
                                        printString += tailStr;
                                    }

                                    if (templateTitle == "备菜单" ||
                                        templateTitle == "备菜加菜单" ||
                                        templateTitle == "起菜单" ||
                                        templateTitle == "起菜加菜单")
                                    {
                                        // Only the prepare and fire tickets carry a barcode. It
                                        // uses the first dish's Id.
                                        printString = AddBarCode(printString, bill, bishesForPrint, ticket);
                                    }
                                    // Dictionary.Add throws on a duplicate key, so a template must
                                    // not link the same printer twice. PrintWritePush swallows
                                    // that exception, and the whole ticket is then lost.
                                    printMap.Add(printLinker.PrinterTitle, printString);
                                }
                            }
                        }
                    }
                }
            }

            // The map holds one entry per printer that received text. An empty map means nothing
            // was printable for this title.
            return printMap;
        }

        /// <summary>
        /// 生成打印文本抬头
        /// </summary>
        /// <param name="template">文本模板</param>
        /// <returns></returns>
        private string GetFormatedHead(string templateTitle, string template, Bill bill, string branchName, string transferTitle)
        {
            // FormatedPrintString is the only caller, and it already returns early for a null
            // bill.
            if (bill == null)
                return null;

            if (branchName == null)
                branchName = "";

            var time = TemplateFormatHelper.GetFormatedTime(DateTime.Now);

            // 起菜通知单 prints the moment of printing. Every other title prints the bill's StartTime,
            // or the current time when StartTime equals DateTime.MinValue.
            if (templateTitle.Equals("起菜通知单"))
            {
                //催菜没有选择时间，无法取的客户下单时间，固采用当前时间
                time = TemplateFormatHelper.GetFormatedTime(DateTime.Now);
            }
            else
            {
                //时间为客户下单时间
                time = TemplateFormatHelper.GetFormatedTime(bill.StartTime == DateTime.MinValue ? DateTime.Now : bill.StartTime);
            }

            // Template placeholders run from {0} to {12}: time, table, bill id, guests, memo,
            // employee, branch, state text, end time, transfer title, current time, an empty slot
            // and the serial number.
            return string.Format(template, time, bill.TableName, bill.Id, bill.CustomerNumber, bill.Memo, bill.EmployeeTitle, branchName, QuavenorEnums.GetDescription(typeof(QuavenorEnums.EnumBillState), bill.State, false), TemplateFormatHelper.GetFormatedTime(bill.EndTime), transferTitle, TemplateFormatHelper.GetFormatedTime(DateTime.Now), string.Empty, bill.SerialNumber);
        }

        /// <summary>
        /// 生成打印文本内容
        /// </summary>
        /// <param name="template">文本模板</param>
        /// <returns></returns>
        private string GetFormatedBody(string template, IList<BillDish> dishes, string templateTitle, string printerTitle, int spaceId, string headerTemplate, Bill bill, List<BillPackageDish> billPackageDishes)
        {
            // Returns null, not an empty string, when there are no dishes. FormatedPrintString
            // treats a null body on a two-part template as nothing to print for that printer.
            if (dishes == null || dishes.Count() == 0) return null;

            #region  打印设置是否需要将退菜陪出来

            // With the 退菜 switch on, returned rows are not netted against ordered rows, and all of
            // them are listed below the separator. With it off, returns are netted first, and only
            // the returns that netting does not use up are listed.
            var isPrintReturn = IsPrintReturn();

            #endregion

            #region  打印格式化

            // printStr starts null. Appending to a null string treats it as empty, and if no row
            // is appended the method returns null.
            string printStr = null;

            List<BillDish> printMainDishes = new List<BillDish>();
            List<BillDish> printRetunDishes = new List<BillDish>();

            // This loop both splits rows by sign and adds the 赠 and 低 marks to every row, main or
            // returned, before any netting or sorting.
            foreach (var billDish in dishes)
            {
                // Zero quantities count as main rows. Only negative quantities go to the returns
                // list.
                if (billDish.Number >= 0) printMainDishes.Add(billDish);
                else printRetunDishes.Add(billDish);

                // 赠 marks a zero-price row on a title from GetBarTicket's list when the
                // original-price switch is on.
                var print = string.Empty;
                //表示赠菜
                if (TemplateFormatHelper.IsZeroForFloat(billDish.Price) && IsShowPresentOriginalPrice(templateTitle))
                {
                    print += "赠,";
                }
                // 低 marks a row counted toward the minimum spend. It is added only on bar tickets
                // and only for a bill with a positive MinimumConsumption. A row with both marks
                // starts with "(赠,低)" before the dish name.
                if (IsBarTicket(templateTitle) && billDish.IsMinimumConsumption == true && bill.MinimumConsumption > 0)
                    print += "低,";

                if (!string.IsNullOrEmpty(print))
                {
                    // TrimEnd drops the trailing comma, so "赠,低," becomes "赠,低".
                    print = print.TrimEnd(',');
                    // DishName is changed in place on the caller's BillDish. A dish that goes
                    // through this method again gets the prefix again.
                    billDish.DishName = string.Format("({0})", print) + billDish.DishName;
                }
            }

            //处理打印的数据顺序 
            if (IsBarTicket(templateTitle))
            {
                // With the 退菜 switch on, HandlePrintSequence computes subtotals from main rows
                // only. With it off, the full dish list is passed, so subtotal amounts also net in
                // returned rows. The result may be regrouped and may contain extra State -10
                // subtotal rows.
                if (isPrintReturn)
                {
                    printMainDishes = HandlePrintSequence(templateTitle, printMainDishes, true, null);
                }
                else
                {
                    printMainDishes = HandlePrintSequence(templateTitle, printMainDishes, false, dishes.ToList());
                }
            }

            // The first header is printed only when the category differs from 0, so dishes whose
            // CategoryId is 0 at the top of the list get no header.
            int? currentColumnIdentify = 0;
            // foodName keys non-package rows by DishName joined with Price, and packageInfo keys
            // package rows by CopyCode. Both only decide which row of a repeated key receives the
            // summed quantity.
            var foodName = new Dictionary<string, float>();
            var packageInfo = new Dictionary<string, float>();
            // title keeps the body template as it was received, because the ref calls to
            // GetFormatedFoodTitle below may replace template.
            string title = template;

            // Each main row is netted, then printed if its Number is not 0. Rows changed here stay
            // changed on the caller's objects.
            foreach (var food in printMainDishes)
            {
                // Netting only runs when returns are not printed separately. State -10 marks a
                // subtotal row and is never netted.
                if (!isPrintReturn && food.State != -10)
                {
                    // findList holds return rows with the same price and name, and for package
                    // rows the same CopyCode as well. sumNumber is the total ordered quantity of
                    // all main rows with that key, this row included.
                    List<BillDish> findList = null;
                    float sumNumber = 0;
                    bool needPrint = true;
                    //套菜计数
                    if (food.IsPackage)
                    {
                        //已打印菜（负数），未找打打印菜（正数）
                        findList = printRetunDishes.Where(r => r.Price == food.Price && r.DishName == food.DishName && r.CopyCode == food.CopyCode).ToList();
                        sumNumber = printMainDishes.Where(n => n.DishName == food.DishName && n.Price == food.Price && n.CopyCode == food.CopyCode).Sum(n => n.Number);
                    }
                    else
                    {
                        findList = printRetunDishes.Where(r => r.Price == food.Price && r.DishName == food.DishName).ToList();
                        sumNumber = printMainDishes.Where(n => n.DishName == food.DishName && n.Price == food.Price).Sum(n => n.Number);
                    }

                    // When the main rows of a key sum to 0 or less, each row keeps its own Number.
                    // Netting below then stops at once for a row of 0.
                    if (sumNumber > 0)
                    {
                        if (food.IsPackage)
                        {
                            // A package row is keyed by CopyCode. The first row seen for a
                            // CopyCode records its price and keeps the summed quantity. A later
                            // row with the same CopyCode and the same price is set to 0. A later
                            // row with a different price keeps the sum.
                            var found = packageInfo.Keys.Contains(food.CopyCode);
                            if (found)
                            {
                                if (food.Price != packageInfo[food.CopyCode])
                                {
                                    needPrint = false;
                                }
                            }
                            else
                            {
                                needPrint = false;
                                packageInfo.Add(food.CopyCode, food.Price);
                            }
                        }
                        else
                        {
                            // The key joins DishName and Price as text, so rows of one dish at two
                            // prices are counted apart.
                            var found = foodName.ContainsKey(food.DishName + food.Price);
                            if (!found)
                            {
                                // In this branch, needPrint false means the first row for the key,
                                // which takes the sum. needPrint true means a repeat row, which is
                                // set to 0.
                                needPrint = false;
                                foodName.Add(food.DishName + food.Price, food.Price);
                            }
                        }
                        // The first row for a given name and price takes the summed quantity of
                        // every matching row, and later rows with the same key are set to 0 so
                        // they print nothing. For example, rows of 2 and 3 for the same dish at
                        // 12.0 become 5 and 0.
                        food.Number = needPrint ? 0 : sumNumber;
                    }

                    // findList may be empty. The row then keeps the quantity set above.
                    if (findList.Any())
                    {
                        // findList is rebuilt for every main row from the current
                        // printRetunDishes. Returns fully used by an earlier row are not seen
                        // again, and partly used ones come back with their reduced negative
                        // Number.
                        foreach (var returnDish in findList)
                        {
                            // Returned rows carry negative quantities, so each one is netted
                            // against the main row. For example, a main quantity of 5 with a
                            // return of -2 leaves 3 and removes the return row. A main quantity of
                            // 1 with a return of -3 leaves 0 and keeps a return of -2.
                            var returnNumber = Math.Abs(returnDish.Number);
                            var foodNumber = food.Number;
                            // Once the main row reaches zero, the remaining returns stay in
                            // printRetunDishes and are printed below the separator.
                            if (foodNumber <= 0)
                                break;
                            if (foodNumber < returnNumber)
                            {
                                food.Number = 0;
                                // The return keeps the unmatched remainder as a negative number,
                                // for example 1 - 3 = -2, and it stays in printRetunDishes.
                                returnDish.Number = foodNumber - returnNumber;
                            }
                            else
                            {
                                food.Number = food.Number - returnNumber;
                                returnDish.Number = 0;
                                // Removing from printRetunDishes while iterating findList is
                                // allowed because findList is a separate list made by ToList.
                                printRetunDishes.Remove(returnDish);
                            }
                        }
                    }
                }

                // Rows netted to 0, and repeat rows set to 0 above, print nothing, not even a
                // category header.
                if (food.Number != 0)
                {
                    // Subtotal rows neither print a header nor change the tracked category.
                    if (food.State != -10)
                    {
                        string categoryTitle = string.Empty;
                        // A header is written each time CategoryId differs from the last tracked
                        // category, so a category whose rows are not adjacent prints its header
                        // again. Bar tickets may be regrouped by HandlePrintSequence, while other
                        // titles keep the order given.
                        if (!currentColumnIdentify.Equals(food.CategoryId))
                        {
                            currentColumnIdentify = food.CategoryId;

                            #region  分类标题

                            try
                            {
                                // A CopyCode starting with PKG marks a child row made by
                                // GetBillPackageDishForPartTicket. Its header is the package name
                                // rather than a category name.
                                if (!string.IsNullOrEmpty(food.CopyCode) && food.CopyCode.StartsWith("PKG"))
                                {
                                    //套菜首先类别取套菜所在类别，其次才是套菜的明细菜品的类别
                                    var arr = food.CopyCode.Split('|');
                                    if (arr != null && arr.Length > 1)
                                    {
                                        // For a package child, the CopyCode is "PKG|<package
                                        // name>", so the second segment is used as the header
                                        // title.
                                        categoryTitle = food.CopyCode.Split('|')[1];
                                    }
                                    else
                                    {
                                        categoryTitle = "其他";
                                    }
                                }
                                else
                                {
                                    // Regular rows take the Name of their category, or of its
                                    // parent when it has one. The category is read from the
                                    // repository on each change of category.
                                    var dishCategory = DALContext.DishCategoryRepository.Get(food.CategoryId);
                                    // A category with a parent is shown under its parent's name.
                                    // currentColumnIdentify is set to the parent id, so sibling
                                    // sub-categories that follow do not repeat the header.
                                    if (dishCategory.CategoryId > 0)
                                    {
                                        dishCategory = DALContext.DishCategoryRepository.Get(dishCategory.CategoryId);
                                        currentColumnIdentify = dishCategory.Id;
                                    }
                                    categoryTitle = dishCategory.Name;
                                }
                            }
                            catch (Exception)
                            {
                                // Any failed lookup falls back to "其他" followed by the category id
                                // that is being tracked.
                                categoryTitle = string.Format("其他{0}", currentColumnIdentify ?? 0);
                            }
                            // Package rows print no header line here, because RelatedFoodStyle
                            // prints its own bold package line.
                            if (!food.IsPackage)
                            {
                                // IsPrintCategory is true only for kitchen titles with the
                                // category switch on. Header lines use the bracket and
                                // (@Arial,,Bold@) markup, which is the same markup PrintBill
                                // strips when it stores a record.
                                if (IsPrintCategory(templateTitle))
                                {
                                    printStr += string.Format("[{0}(@Arial,,Bold@)]\n", categoryTitle);
                                }
                                else if (!IsPrintCategory(templateTitle) && food.CopyCode != null && food.CopyCode.StartsWith("PKG") && IsPrintPackageNameKitchen(templateTitle))
                                {
                                    //厨打打印套菜菜名
                                    var packageCate = DALContext.BillDishRepository.GetListByBillId(bill.Id);
                                    // Without the category switch, a package child can still get a
                                    // header naming its package. The row of this bill whose
                                    // DishName equals the package name supplies quantity, unit,
                                    // taste and practice. If no row matches, no header is printed.
                                    if (packageCate != null)
                                    {
                                        var fc = packageCate.FirstOrDefault(p => p.DishName.Equals(categoryTitle));
                                        if (fc != null)
                                            printStr += string.Format("[{0}\t{1}{2} {3} {4}(@Arial,,Bold@)]\n", categoryTitle, fc.Number, fc.Unit, fc.Taste, fc.Practice);
                                    }
                                }
                            }
                            #endregion
                        }
                    }

                    // Regular rows are formatted inline, and package rows go to RelatedFoodStyle.
                    if (!food.IsPackage)
                    {
                        var foodTitle = food.DishName;

                        //厨打打印类别或者套菜名，需要使用
                        if (templateTitle != "标签" && food.State != -10)
                        {
                            // GetFormatedFoodTitle takes template by ref and may replace it. Later
                            // rows in this loop use whatever template it leaves behind.
                            foodTitle = TemplateFormatHelper.GetFormatedFoodTitle(food.DishName, ref template, title, headerTemplate) + "\t";
                        }
                        // Under either header switch, every regular row is indented two spaces so
                        // that it sits under its header.
                        if (food.State != -10)
                        {
                            if (IsPrintCategory(templateTitle))
                            {
                                foodTitle = foodTitle.Insert(0, "  ");
                            }
                            else if (!IsPrintCategory(templateTitle) && food.CopyCode != null && food.CopyCode.StartsWith("PKG") && IsPrintPackageNameKitchen(templateTitle))
                            {
                                foodTitle = foodTitle.Insert(0, "  ");
                            }
                        }
                        if (food.State == -10)
                        {
                            // Subtotal rows print only their title. All other columns are passed
                            // as empty strings.
                            printStr += string.Format(template, foodTitle, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                        }
                        else if (TemplateFormatHelper.IsZeroForFloat(food.Price) && IsShowPresentOriginalPrice(templateTitle))
                        {
                            // A zero-price dish on a bill ticket with the original-price switch on
                            // is printed at OriginalPrice, so the line shows its value rather than
                            // 0.
                            printStr += string.Format(template, foodTitle, TemplateFormatHelper.GetFormatedPrice(food.OriginalPrice), TemplateFormatHelper.GetFormatedNumber(food.Number, food.Unit), TemplateFormatHelper.GetFormatedPrice(food.OriginalPrice * food.Number), TemplateFormatHelper.GetFormatedMemo(food), food.MaterialMemo);
                        }
                        else
                        {
                            // Items are {0} title, {1} unit price, {2} quantity with unit, {3}
                            // line amount, {4} memo and {5} material memo. For example, a price of
                            // 12 and a quantity of 2 give 24 in {3}.
                            printStr += string.Format(template, foodTitle, TemplateFormatHelper.GetFormatedPrice(food.Price), TemplateFormatHelper.GetFormatedNumber(food.Number, food.Unit), TemplateFormatHelper.GetFormatedPrice(food.Price * food.Number), TemplateFormatHelper.GetFormatedMemo(food), food.MaterialMemo);
                        }
                    }
                    else
                    {
                        // RelatedFoodStyle expands package rows from billPackageDishes and
                        // decides, child by child, whether this printer gets each one.
                        printStr += RelatedFoodStyle(template, templateTitle, food, printerTitle, spaceId, billPackageDishes, headerTemplate);
                    }
                }

            }

            // Returns left over after netting, or all returns when the 退菜 switch is on, are
            // printed after the main rows.
            if (printRetunDishes.Count > 0)
            {
                if (printMainDishes.Count > 0)
                {
                    // The separator appears only when main rows were printed above the returns.
                    printStr += "------------------------\n";
                }
                // Bar tickets regroup returns too, with subtotals computed from the return rows
                // alone, so those subtotal amounts are negative.
                if (IsBarTicket(templateTitle))
                {
                    printRetunDishes = HandlePrintSequence(templateTitle, printRetunDishes, true, null);
                }

                foreach (var food in printRetunDishes)
                {
                    if (!food.IsPackage)
                    {
                        // Subtotal rows in this section come from the HandlePrintSequence call
                        // above.
                        if (food.State == -10)
                        {
                            string foodTitle = food.DishName + "\t";
                            printStr += string.Format(template, foodTitle, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                        }
                        else
                        {
                            // Return rows always go through GetFormatedFoodTitle, unlike main rows
                            // on 标签 tickets.
                            var foodTitle = TemplateFormatHelper.GetFormatedFoodTitle(food.DishName, ref template, title, headerTemplate) + "\t";

                            //厨打批量退菜打印包名
                            if (templateTitle == "退菜单" && food.CopyCode != null && food.CopyCode.StartsWith("PKG") && IsPrintPackageNameKitchen(templateTitle))
                            {
                                // TrimStart treats "PKG|" as a set of characters and removes the
                                // leading run of P, K, G and | characters. For example, "PKG|Set
                                // A" becomes "Set A".
                                var trimCopyCode = food.CopyCode.TrimStart("PKG|".ToArray());
                                printStr += string.Format("[{0}(@Arial,,Bold@)]\n", trimCopyCode);
                                // The indented row sits under the package line just printed, and
                                // that line is repeated for each returned child of a package.
                                foodTitle = foodTitle.Insert(0, "  ");
                            }

                            if (TemplateFormatHelper.IsZeroForFloat(food.Price) && IsShowPresentOriginalPrice(templateTitle))
                            {
                                // Return rows leave {5} empty, so material memos are not shown for
                                // returns.
                                printStr += string.Format(template, foodTitle, TemplateFormatHelper.GetFormatedPrice(food.OriginalPrice), TemplateFormatHelper.GetFormatedNumber(food.Number, food.Unit), TemplateFormatHelper.GetFormatedPrice(food.OriginalPrice * food.Number), TemplateFormatHelper.GetFormatedMemo(food), string.Empty);
                            }
                            else
                            {
                                printStr += string.Format(template, foodTitle, TemplateFormatHelper.GetFormatedPrice(food.Price), TemplateFormatHelper.GetFormatedNumber(food.Number, food.Unit), TemplateFormatHelper.GetFormatedPrice(food.Price * food.Number), TemplateFormatHelper.GetFormatedMemo(food), string.Empty);
                            }
                        }
                    }
                    else
                    {
                        printStr += RelatedFoodStyle(template, templateTitle, food, printerTitle, spaceId, billPackageDishes, headerTemplate);
                    }
                }
            }

            #endregion

            // A null result is treated by FormatedPrintString as an empty body.
            return printStr;
        }

        /// <summary>
        /// 生成打印文本内容,带赠菜最低消费，只用在客显菜单上
        /// </summary>
        /// <param name="template">文本模板</param>
        /// <returns></returns>
        private string GetFormatedBodyCustomerBill(string template, IList<BillDish> dishes, string templateTitle, string printerTitle, int spaceId)
        {
            // Body for customer-display bills: it adds no 赠 or 低 marks and does no count-type
            // regrouping. Its columns have no unit price, matching the template after
            // FormatedPrintString strips the price items. Netting of returns follows the same
            // rules as GetFormatedBody.
            if (dishes == null || dishes.Count() == 0) return null;

            #region  打印设置是否需要将退菜陪出来

            // Same switch as in GetFormatedBody, read once for this body.
            var isPrintReturn = IsPrintReturn();

            #endregion

            #region  打印格式化

            string printStr = null;

            List<BillDish> printMainDishes = new List<BillDish>();
            List<BillDish> printRetunDishes = new List<BillDish>();
            foreach (var billDish in dishes)
            {
                // Rows are split by sign only, and Number 0 counts as a main row.
                if (billDish.Number >= 0) printMainDishes.Add(billDish);
                else printRetunDishes.Add(billDish);
            }
            // The rows are sorted by category so that each category header is printed only once.
            printMainDishes = printMainDishes.OrderBy(o => o.CategoryId).ToList();

            // Because tracking starts at 0, a first row whose CategoryId is 0 prints no header.
            int? currentColumnIdentify = 0;
            var foodName = new Dictionary<string, float>();
            var packageInfo = new Dictionary<string, float>();

            foreach (var food in printMainDishes)
            {
                if (!isPrintReturn)
                {
                    List<BillDish> findList = null;
                    float sumNumber = 0;
                    bool needPrint = true;
                    //套菜计数
                    if (food.IsPackage)
                    {
                        //已打印菜（负数），未找打打印菜（正数）
                        findList = printRetunDishes.Where(r => r.Price == food.Price && r.DishName == food.DishName && r.CopyCode == food.CopyCode).ToList();
                        sumNumber = printMainDishes.Where(n => n.DishName == food.DishName && n.Price == food.Price && n.CopyCode == food.CopyCode).Sum(n => n.Number);
                    }
                    else
                    {
                        findList = printRetunDishes.Where(r => r.Price == food.Price && r.DishName == food.DishName).ToList();
                        sumNumber = printMainDishes.Where(n => n.DishName == food.DishName && n.Price == food.Price).Sum(n => n.Number);
                    }

                    if (sumNumber > 0)
                    {
                        if (food.IsPackage)
                        {
                            var found = packageInfo.Keys.Contains(food.CopyCode);
                            if (found)
                            {
                                if (food.Price != packageInfo[food.CopyCode])
                                {
                                    needPrint = false;
                                }
                            }
                            else
                            {
                                needPrint = false;
                                packageInfo.Add(food.CopyCode, food.Price);
                            }
                        }
                        else
                        {
                            // food_id is the same DishName plus Price key used in GetFormatedBody,
                            // built here with string.Format.
                            var food_id = string.Format("{0}{1}", food.DishName, food.Price);
                            var found = foodName.ContainsKey(food_id);
                            if (!found)
                            {
                                needPrint = false;
                                foodName.Add(food_id, food.Price);
                            }
                        }
                        food.Number = needPrint ? 0 : sumNumber;
                    }

                    if (findList.Any())
                    {
                        foreach (var returnDish in findList)
                        {
                            var returnNumber = Math.Abs(returnDish.Number);
                            var foodNumber = food.Number;
                            if (foodNumber <= 0)
                                break;
                            if (foodNumber < returnNumber)
                            {
                                food.Number = 0;
                                returnDish.Number = foodNumber - returnNumber;
                            }
                            else
                            {
                                food.Number = food.Number - returnNumber;
                                returnDish.Number = 0;
                                printRetunDishes.Remove(returnDish);
                            }
                        }
                    }
                }

                if (food.Number != 0)
                {
                    //首先清楚关联厨打点的菜品
                    string categoryTitle = string.Empty;
                    // Because main rows were sorted by CategoryId, each category header appears at
                    // most once. A group whose rows all net to 0 prints no header.
                    if (!currentColumnIdentify.Equals(food.CategoryId))
                    {
                        currentColumnIdentify = food.CategoryId;
                        #region  分类标题
                        //套菜首先类别取套菜所在类别，其次才是套菜的明细菜品的类别
                        try
                        {
                            if (!string.IsNullOrEmpty(food.CopyCode) && food.CopyCode.StartsWith("PKG"))
                            {
                                var arr = food.CopyCode.Split('|');
                                if (arr != null && arr.Length > 1)
                                {
                                    categoryTitle = food.CopyCode.Split('|')[1];
                                }
                                else
                                {
                                    categoryTitle = "其他";
                                }
                            }
                            else
                            {
                                // This body shows the category's Title, not its Name, and does not
                                // climb to a parent category.
                                var dishCategory = DALContext.DishCategoryRepository.Get(food.CategoryId);
                                categoryTitle = dishCategory.Title;
                            }
                        }
                        catch (Exception)
                        {
                            categoryTitle = string.Format("其他{0}", currentColumnIdentify ?? 0);
                        }
                        if (!food.IsPackage)
                        {
                            // The header here does not depend on the category switch. Every
                            // category change among regular rows prints one.
                            printStr += string.Format("[{0}(@Arial,,Bold@)]\n", categoryTitle);
                        }
                        #endregion
                    }

                    if (!food.IsPackage)
                    {
                        var foodTitle = TemplateFormatHelper.GetFormatedFoodTitle(food.DishName, ref template, null, null) + "\t";
                        // Items are {0} indented title, {1} quantity with unit, {2} line amount,
                        // {3} memo, {4} practice and {5} material memo. There is no unit-price
                        // item.
                        printStr += string.Format(template, foodTitle.Insert(0, "  "), TemplateFormatHelper.GetFormatedNumber(food.Number, food.Unit), TemplateFormatHelper.GetFormatedPrice(food.Price * food.Number), TemplateFormatHelper.GetFormatedMemo(food), food.Practice, food.MaterialMemo);
                    }
                    else
                    {
                        // Package children are read from the repository by bill, dish and
                        // CopyCode, and headerTemplate is left at its null default.
                        printStr += RelatedFoodStyle(template, templateTitle, food, printerTitle, spaceId, DALContext.BillPackageDishRepository.GetList(food.BillId, food.DishId, food.CopyCode).ToList());
                    }
                }

            }

            if (printRetunDishes.Count > 0)
            {
                // Returned rows are listed by dish name and carry no category headers.
                printRetunDishes = printRetunDishes.OrderBy(o => o.DishName).ToList();
                // Unlike GetFormatedBody, this prints the separator even when no main row exists.
                printStr += "------------------------\n";

                foreach (var food in printRetunDishes)
                {
                    if (!food.IsPackage)
                    {
                        // Return rows are not indented here. They show practice in {4} but no
                        // material memo.
                        string foodTitle = TemplateFormatHelper.GetFormatedFoodTitle(food.DishName, ref template, null, null) + "\t";
                        //退菜单目前不需要打印类别
                        printStr += string.Format(template, foodTitle, TemplateFormatHelper.GetFormatedNumber(food.Number, food.Unit), TemplateFormatHelper.GetFormatedPrice(food.Price * food.Number), TemplateFormatHelper.GetFormatedMemo(food), food.Practice);
                    }
                    else
                    {
                        printStr += RelatedFoodStyle(template, templateTitle, food, printerTitle, spaceId, DALContext.BillPackageDishRepository.GetList(food.BillId, food.DishId, food.CopyCode).ToList());
                    }
                }
            }

            #endregion

            return printStr;
        }


        /// <summary>
        /// 解析菜单关联打印（一道菜关联打印另外一道菜）
        /// </summary>
        /// <param name="template"></param>
        /// <param name="templateTitle"></param>
        /// <param name="food"></param>
        /// <param name="printerTitle"></param>
        /// <param name="spaceId"></param>
        /// <param name="headerTemplate"></param>
        /// <returns></returns>
        private string RelatedFoodStyle(string template, string templateTitle, BillDish food, string printerTitle, int spaceId, List<BillPackageDish> billPackageDishList, string headerTemplate = null)
        {
            // Returns null when no text is produced. Any exception inside is caught, and the text
            // built up to that point is returned, so a failure on one child drops the rest of the
            // package.
            string result = null;
            try
            {

                string title = template;

                // Kitchen titles list only the routed children under a package line. Bill titles
                // print the priced package row with its routed children between dashed lines.
                // Other titles print the package as one indented row.
                switch (templateTitle)
                {
                    case "备菜加菜单":
                    case "备菜单":
                    case "退菜单":
                    case "起菜单":
                    case "起菜加菜单":
                    case "传菜加菜单":
                    case "传菜退菜单":
                    case "传菜单":
                    case "催菜单":
                    case "转台通知单":

                        // Children are rebuilt from billPackageDishList on each call, and each
                        // child's Number is the package Number times the child's Amount. For
                        // example, 2 packages with an amount of 3 give 6.
                        var packageDishes = GetBillPackageDish(food, billPackageDishList);

                        // This loop only decides whether to print the header, and it stops at the
                        // first child that CanPrintFood accepts.
                        foreach (var packageFood in packageDishes)
                        {
                            if (CanPrintFood(templateTitle, packageFood, printerTitle, spaceId))
                            {
                                // The package header is printed once, and only if at least one
                                // child dish is routed to this printer.
                                result += string.Format("[{0}\t{1}{2} {3}(@Arial,,Bold@)]\n", food.DishName, food.Number, food.Unit, TemplateFormatHelper.GetFormatedTastePractice(food.Taste, food.Practice));
                                break;
                            }
                        }
                        foreach (var packageFood in packageDishes)
                        {
                            // CanPrintFood runs again for each child and may add (无分类) to the
                            // child's Taste. The line below then prints that mark through
                            // GetFormatedTastePractice.
                            if (CanPrintFood(templateTitle, packageFood, printerTitle, spaceId))
                            {
                                string cTitle = TemplateFormatHelper.GetFormatedFoodTitle(packageFood.DishName, ref template, title, headerTemplate) + "\t";
                                // Child rows use the same six items as regular rows, with taste
                                // and practice in {4}.
                                result += string.Format(template, cTitle.Insert(0, "  "), TemplateFormatHelper.GetFormatedPrice(packageFood.Price), TemplateFormatHelper.GetFormatedNumber(packageFood.Number, packageFood.Unit), TemplateFormatHelper.GetFormatedPrice(packageFood.Price * packageFood.Number), TemplateFormatHelper.GetFormatedTastePractice(packageFood.Taste, packageFood.Practice), string.Empty);
                            }
                        }
                        // Children that are routed elsewhere are skipped, so a package can be
                        // split across printers.
                        break;
                    case "排队单":
                    case "预结账单":
                    case "结账单":
                    case "外卖单":
                        // Bill titles print the package at its own price, or at OriginalPrice when
                        // it is free and the original-price switch is on.
                        string fTitle = TemplateFormatHelper.GetFormatedFoodTitle(food.DishName, ref template, title, headerTemplate) + "\t";
                        //打印需要为0元赠菜且开启开始 
                        if (TemplateFormatHelper.IsZeroForFloat(food.Price) && IsShowPresentOriginalPrice(templateTitle))
                        {
                            result += string.Format(template, fTitle, TemplateFormatHelper.GetFormatedPrice(food.OriginalPrice), TemplateFormatHelper.GetFormatedNumber(food.Number, food.Unit), TemplateFormatHelper.GetFormatedPrice(food.OriginalPrice * food.Number), TemplateFormatHelper.GetFormatedTastePractice(food.Taste, food.Practice), string.Empty);
                        }
                        else
                        {
                            result += string.Format(template, fTitle, TemplateFormatHelper.GetFormatedPrice(food.Price), TemplateFormatHelper.GetFormatedNumber(food.Number, food.Unit), TemplateFormatHelper.GetFormatedPrice(food.Price * food.Number), TemplateFormatHelper.GetFormatedTastePractice(food.Taste, food.Practice), string.Empty);
                        }

                        result += "------------\n";
                        // Children here still go through CanPrintFood, so a child that Dish or Cat
                        // filters route to another printer is left out of this bill.
                        foreach (var packageFood in GetBillPackageDish(food, billPackageDishList))
                        {
                            if (CanPrintFood(templateTitle, packageFood, printerTitle, spaceId))
                            {
                                string pTitle = TemplateFormatHelper.GetFormatedFoodTitle(packageFood.DishName, ref template, title, headerTemplate) + "\t";
                                // Bill tickets list package children by quantity only, between
                                // dashed lines under the priced package row.
                                result += string.Format(template, pTitle.Insert(0, "  "), TemplateFormatHelper.GetFormatedNumber(packageFood.Number, packageFood.Unit), string.Empty, string.Empty);
                            }
                        }
                        result += "------------\n";

                        break;
                    default:
                        // Other titles, such as 手机点餐通知单, print the package as one indented row
                        // with no children.
                        string tTitle = TemplateFormatHelper.GetFormatedFoodTitle(food.DishName, ref template, title, headerTemplate) + "\t";
                        result += string.Format(template, tTitle.Insert(0, "  "), TemplateFormatHelper.GetFormatedPrice(food.Price), TemplateFormatHelper.GetFormatedNumber(food.Number, food.Unit), TemplateFormatHelper.GetFormatedPrice(food.Price * food.Number), TemplateFormatHelper.GetFormatedTastePractice(food.Taste, food.Practice), string.Empty);
                        break;
                }
            }
            catch (Exception)
            {

            }
            return result;


        }

        /// <summary>
        /// 获取套菜列表
        /// </summary>
        /// <param name="billDish"></param>
        /// <param name="billPackageDishList"></param>
        /// <returns></returns>
        private List<BillDish> GetBillPackageDish(BillDish billDish, List<BillPackageDish> billPackageDishList)
        {

            // Builds one BillDish per package child whose CopyCode equals the package row's
            // CopyCode. The children are new objects that are not stored anywhere.
            IList<Dish> dishes = null;

            #region 菜品信息
            // The dish list comes from the cache when the cache holds a List of Dish. Any other
            // value, or a missing entry, loads every dish from the repository.
            var catestr = CacheHelper.Get(QuavenorEnums.EnumCache.DishList.ToString()) as List<Contracts.Entry.Dish>;
            if (catestr == null)
            {
                dishes = DALContext.DishRepository.GetAll();
            }
            else
            {
                dishes = catestr as IList<Dish>;
            }

            #endregion


            List<BillDish> result = new List<BillDish>();
            // billPackageDishList must not be null. Where throws on a null source, and
            // RelatedFoodStyle's catch then returns the text built so far.
            var matchSons = billPackageDishList.Where(p => p.CopyCode == billDish.CopyCode);
            // Where never returns null, so this check is always true. An empty match simply yields
            // an empty list.
            if (matchSons != null)
            {
                foreach (BillPackageDish billPackageDish in matchSons)
                {
                    // Each child takes its CategoryId from the dish list. Single throws when the
                    // dish id is missing from that list or appears twice, and the caller's catch
                    // then ends the package.
                    var childBillDish = new BillDish
                    {
                        DishId = billPackageDish.DishId,
                        DishName = billPackageDish.DishName,
                        CategoryId = dishes.Single(dd => dd.Id == billPackageDish.DishId).CategoryId,
                        Price = billPackageDish.DishPrice,
                        Number = billDish.Number * billPackageDish.Amount,
                        Unit = billPackageDish.DishUnit,
                        Taste = billPackageDish.DishTaste,
                        Practice = billPackageDish.DishPractice,
                        SearchPath = billPackageDish.DishSearchPath,
                    };
                    result.Add(childBillDish);
                }
            }


            return result;
        }

        /// <summary>
        /// 生成打印文本底部
        /// </summary>
        /// <param name="template">文本模板</param>
        /// <returns></returns>
        private string GetFormatedTail(string template, string templateTitle, Bill bill, IEnumerable<BillDish> dishes, IEnumerable<BillPayment> payments)
        {
            // Returns null when dishes or payments are null, and a null tail makes
            // FormatedPrintString drop a three-part ticket for that printer. bill must not be
            // null.
            if (dishes == null || payments == null)
                return null;

            string tail = null;
            // SSLBZFee holds the bill's LackMinimumConsumption. It prints as item {8} only when it
            // is positive.
            decimal SSLBZFee = bill.LackMinimumConsumption;

            // The charge is the sum of price times quantity over the printed dishes, with returned
            // rows lowering it.
            decimal charge = (decimal)dishes.Sum(d => d.Price * d.Number);

            // presentPrice stays 0 unless the title is in GetBarTicket's list and the
            // original-price switch is on. For example, dishes of 12 × 2 and 30 × 1 plus a free
            // dish with OriginalPrice 20 give a charge of 54 without the switch. With the switch
            // the charge is 74, and a 赠品 line of 20 is printed.
            decimal presentPrice = 0;

            if (IsShowPresentOriginalPrice(templateTitle))
            {
                //赠菜的原价加总
                presentPrice = (decimal)dishes.Where(d => TemplateFormatHelper.IsZeroForFloat(d.Price)).Sum(f => f.OriginalPrice * f.Number);
                // When original prices are shown, the value of free dishes is added to the charge
                // and also printed on its own line.
                charge += presentPrice;
            }

            // wipe stays 0 when no 抹零 payment exists, and item {2} is then null.
            decimal wipe = 0;
            foreach (var p in payments)
            {
                if (p.PaymentTypeName == "抹零")
                {
                    // Only the first 抹零 and the first 折扣 payment are used. Both are left out of
                    // the payment lines below.
                    wipe = p.Payment;
                    break;
                }
            }

            // discount stays 1 when no 折扣 payment exists, which leaves item {1} empty.
            decimal discount = 1;
            string discountMemo = null;
            foreach (var p in payments)
            {
                if (p.PaymentTypeName == "折扣")
                {
                    // The 折扣 payment holds a fraction. It is multiplied by 10 for display, so 0.85
                    // prints as 8.5折. A value of 1 means no discount and prints no line.
                    discount = p.Payment;
                    discountMemo = p.PaymentMemo;
                    break;
                }
            }

            //需要格式化的部分
            string one = null;
            string two = null;

            // Every template is scanned without a break, so if two templates share a title, the
            // last one wins. Both format strings get a newline.
            foreach (var t in PrinterDispatcherFactory.Instance.Template)
            {
                if (t.Title == "结账单金额")
                    one = t.PrintFormat + "\n";
                if (t.Title == "结账单品项")
                    two = t.PrintFormat + "\n";
            }

            // The "结账单金额" template takes {0} to {8}. Optional items are passed as null, so their
            // lines vanish.
            tail += string.Format(one,
                TemplateFormatHelper.GetFormatedPrice(charge),
                discount == 1 ? null : "折扣:" + TemplateFormatHelper.GetFormatedPrice(discount * 10) + "折(折扣不含酒水)" + discountMemo + "\n",
                wipe == 0 ? null : "抹零:" + TemplateFormatHelper.GetFormatedPrice(wipe) + "元\n",
                TemplateFormatHelper.GetFormatedPrice(bill.Payment) + "\n",
                string.IsNullOrEmpty(bill.PaymentMemo) ? null : "结账备注:" + bill.PaymentMemo + "\n",
                bill.MinimumConsumption == 0 ? null : "最低消费:" + TemplateFormatHelper.GetFormatedPrice(bill.MinimumConsumption) + "元\n",
                bill.CBTFee == 0 ? null : "续场费:" + TemplateFormatHelper.GetFormatedPrice(bill.CBTFee) + "元\n",
                presentPrice > 0 ? string.Format("{0}:{1}元\n", "赠品", TemplateFormatHelper.GetFormatedPrice(presentPrice)) : null,
                SSLBZFee > 0 ? string.Format("{0}:{1}元\n", "最低消费差", TemplateFormatHelper.GetFormatedPrice(SSLBZFee)) : null

                );

            // Each remaining payment becomes one line from the 结账单品项 template: {0} payment type,
            // {1} amount and {2} memo.
            foreach (var p in payments)
            {
                if (p.PaymentTypeName == "折扣" || p.PaymentTypeName == "抹零")
                    continue;
                //折扣和抹零前面匹配

                tail += string.Format(two, p.PaymentTypeName, TemplateFormatHelper.GetFormatedPrice(p.Payment), p.PaymentMemo);
            }

            // Trim removes the blank lines left by the missing optional items before a single
            // newline is restored.
            tail = tail.Trim() + "\n";

            return tail;
        }

        /// <summary>
        /// 获取门店信息
        /// </summary>
        /// <param name="branchInfo"></param>
        /// <returns></returns>
        private string GetBranchBasicInfo(Branch branchInfo)
        {
            // Returns an empty string when branchInfo is null, or when the fallback lookup finds
            // no branch row.
            string brachInfoStr = "";

            string branchTemp = null;

            // As in GetFormatedTail, the last template titled 门店信息 wins.
            foreach (var t in PrinterDispatcherFactory.Instance.Template)
            {
                if (t.Title == "门店信息")
                    branchTemp = t.PrintFormat + "\n";
            }

            if (branchInfo != null)
            {
                //地址或电话为空时取门店表
                if (string.IsNullOrEmpty(branchInfo.Address) || (string.IsNullOrEmpty(branchInfo.Phone)))
                {
                    // If the repository read fails, branchInfo stays as it was passed in, still
                    // missing the address or the phone.
                    try
                    {
                        // When the address or the phone is missing, the first branch row is used
                        // for both fields and the memo.
                        branchInfo = DALContext.BranchRepository.GetAll().FirstOrDefault();
                    }
                    catch
                    {
                    }
                }

                // This is checked again because FirstOrDefault returns null when the branch table
                // is empty.
                if (branchInfo != null)
                {
                    // If no "门店信息" template exists, branchTemp is null and string.Format throws.
                    brachInfoStr = string.Format(branchTemp, branchInfo.Address, branchInfo.Phone, branchInfo.Memo);
                }
            }

            return brachInfoStr;
        }

        /// <summary>
        /// 请求打印厨打等单（orderState订单状态，0点菜单1备菜2起菜3紧急起菜）
        /// </summary>
        /// <param name="templateTitle"></param>
        /// <returns></returns>
        private IList<Dictionary<string, string>> PrintTicket(string templateTitle, Bill bill, List<BillDish> billDishes, List<BillPayment> billPayments, List<BillPackageDish> billPackageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            // Routes a title to the whole or the part builder. A title not listed in either group
            // returns an empty list, so nothing is queued or written.
            List<Dictionary<string, string>> printContents = new List<Dictionary<string, string>>();
            List<BillDish> printBillDishes = new List<BillDish>();
            // A null billDishes throws here, before any ticket is built.
            printBillDishes.AddRange(billDishes);
            // The part tickets are the prepare, fire, return and label titles. All other listed
            // titles are whole tickets.
            switch (templateTitle)
            {
                case "传菜单":
                case "起菜通知单":
                case "传菜加菜单":
                case "传菜退菜单":
                case "厨房起菜通知单":
                case "预结账单":
                case "结账单":
                case "催菜单":
                case "排队单":
                case "手机点餐通知单":
                case "排队取号单":
                case "外卖单":
                case "转台通知单":
                    // Whole tickets build one map covering every printer. Part tickets build one
                    // map per dish, so each dish becomes its own slip.
                    printContents.AddRange(PrintTicketWhole(templateTitle, bill, printBillDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp));
                    break;
                case "备菜单":
                    printContents.AddRange(PrintTicketPart(templateTitle, bill, printBillDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp));
                    break;
                case "起菜单":
                    printContents.AddRange(PrintTicketPart(templateTitle, bill, printBillDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp));
                    break;
                case "备菜加菜单":
                    printContents.AddRange(PrintTicketPart(templateTitle, bill, printBillDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp));
                    break;
                case "起菜加菜单":
                    printContents.AddRange(PrintTicketPart(templateTitle, bill, printBillDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp));
                    break;
                case "退菜单":
                    printContents.AddRange(PrintTicketPart(templateTitle, bill, printBillDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp));
                    break;
                case "标签":
                    printContents.AddRange(PrintTicketPart(templateTitle, bill, printBillDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp));
                    break;
            }

            return printContents;
        }

        /// <summary>
        /// 整单打印厨打菜单
        /// </summary>
        /// <param name="templateTitle"></param>
        /// <param name="billDishes"></param>
        /// <param name="computerIp"></param>
        /// <returns></returns>
        private IList<Dictionary<string, string>> PrintTicketWhole(string templateTitle, Bill bill, List<BillDish> billDishes, List<BillPayment> billPayments, List<BillPackageDish> billPackageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            // Wraps the single map from FormatedPrintString in a one-item list, so both builders
            // return the same shape.
            IList<Dictionary<string, string>> printContents = new List<Dictionary<string, string>>();

            printContents.Add(FormatedPrintString(templateTitle, bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp));

            return printContents;
        }

        /// <summary>
        /// 部分打印厨打菜单
        /// </summary>
        /// <param name="templateTitle"></param>
        /// <param name="billDishes"></param>
        /// <param name="computerIp"></param>
        /// <returns></returns>
        private IList<Dictionary<string, string>> PrintTicketPart(string templateTitle, Bill bill, List<BillDish> billDishes, List<BillPayment> billPayments, List<BillPackageDish> billPackageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            List<BillDish> reprintBillDishes = new List<BillDish>();
            // The package style is read on every call. A failing read is not caught here, and it
            // ends this title in the entry point's catch.
            var printPackageStyle = GetPrintPackageStyle();
            switch (printPackageStyle)
            {
                // Style "1" splits packages into child dishes marked "PKG|name". It then clears
                // IsPackage so the children are routed like single dishes. Any other value,
                // including the default "2", keeps package rows whole.
                case "1":
                    foreach (BillDish bDish in billDishes)
                    {
                        if (bDish.IsPackage)
                        {
                            // Child rows carry CopyCode "PKG|" plus the package name and copy the
                            // package's IsPrint. Their Number is the package Number times the
                            // child's amount.
                            reprintBillDishes.AddRange(GetBillPackageDishForPartTicket(bDish, billPackageDishes));
                        }
                        else
                        {
                            reprintBillDishes.Add(bDish);
                        }
                    }
                    // The original non-package rows already have IsPackage false. In effect this
                    // changes only the new child rows, which FormatedPrintString then routes by
                    // Dish and Cat filters.
                    reprintBillDishes.ForEach(f => { f.IsPackage = false; });
                    break;
                case "2":
                    // Style "2", and any other value, keeps package rows as they are. Their
                    // children are then routed inside RelatedFoodStyle.
                    reprintBillDishes.AddRange(billDishes);
                    break;
                default:
                    reprintBillDishes.AddRange(billDishes);
                    break;
            }

            IList<Dictionary<string, string>> printContents = new List<Dictionary<string, string>>();

            // Each dish is formatted separately, so every job holds one dish.
            foreach (var dish in reprintBillDishes)
            {
                // Each call gets a one-dish list, so templates, printers and settings are read
                // again for every dish. A dish that routes to no printer may yield an empty map in
                // the result.
                List<BillDish> billDishesTemp = new List<BillDish>();
                billDishesTemp.Add(dish);
                printContents.Add(FormatedPrintString(templateTitle, bill, billDishesTemp, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp));
            }

            return printContents;
        }
        /// <summary>
        /// 获取套菜明细菜品（部分打印使用，带套菜标记）
        /// </summary>
        /// <param name="billDish"></param>
        /// <param name="billPackageDishList"></param>
        /// <returns></returns>
        private List<BillDish> GetBillPackageDishForPartTicket(BillDish billDish, List<BillPackageDish> billPackageDishList)
        {

            // Same expansion as GetBillPackageDish, with two additions. The children get the
            // package's IsPrint, which matters because FormatedPrintString drops rows without
            // IsPrint on kitchen titles. They also get a CopyCode of "PKG|" plus the package name,
            // which GetFormatedBody turns into a header.
            IList<Dish> dishes = null;

            #region 菜品信息
            var catestr = CacheHelper.Get(QuavenorEnums.EnumCache.DishList.ToString()) as List<Contracts.Entry.Dish>;
            if (catestr == null)
            {
                dishes = DALContext.DishRepository.GetAll();
            }
            else
            {
                dishes = catestr as IList<Dish>;
            }

            #endregion


            List<BillDish> result = new List<BillDish>();
            // A null billPackageDishList throws here, and the exception reaches the entry point's
            // catch, so that title prints nothing.
            var matchSons = billPackageDishList.Where(p => p.CopyCode == billDish.CopyCode);
            if (matchSons != null)
            {
                foreach (BillPackageDish billPackageDish in matchSons)
                {
                    var childBillDish = new BillDish
                    {
                        CopyCode = string.Format("PKG|{0}", billDish.DishName),//前缀标记是否套菜
                        IsPrint = billDish.IsPrint,
                        DishId = billPackageDish.DishId,
                        DishName = billPackageDish.DishName,
                        CategoryId = dishes.Single(dd => dd.Id == billPackageDish.DishId).CategoryId,
                        Price = billPackageDish.DishPrice,
                        Number = billDish.Number * billPackageDish.Amount,
                        Unit = billPackageDish.DishUnit,
                        Taste = billPackageDish.DishTaste,
                        Practice = billPackageDish.DishPractice,
                        SearchPath = billPackageDish.DishSearchPath,
                    };
                    result.Add(childBillDish);
                }
            }

            return result;
        }

        /// <summary>
        /// 获取订单套菜总数
        /// </summary>
        /// <param name="billDishes"></param>
        /// <param name="billPackageDish"></param>
        /// <returns></returns>
        private float CalcOrderPackageDishSum(List<BillDish> billDishes, BillPackageDish billPackageDish)
        {
            // Only the first bill row with the same CopyCode is used, and later rows with that
            // CopyCode are ignored.
            var find = billDishes.Where(d => d.CopyCode == billPackageDish.CopyCode).FirstOrDefault();
            if (find != null)
            {
                // For example, an order of 2 packages with an amount of 3 gives 6. With no
                // matching order row, the amount alone is returned.
                return find.Number * billPackageDish.Amount;
            }
            return billPackageDish.Amount;
        }

        /// <summary>
        /// 打印厨打单（点菜）
        /// </summary>
        public void PrintKitchenTicketForAddDish(Bill bill, List<BillDish> billDishes, List<BillPayment> billPayments, List<BillPackageDish> billPackageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            // Titles are pushed in the order written, so the queue receives them in that order.
            // Any exception is swallowed, so the caller gets no signal that printing failed.
            try
            {
                // State 2 prints the pass and prepare add-on tickets. State 3 prints the fire
                // add-on instead of prepare. Any other state prints nothing.
                if (bill.State == 2)
                {
                    PrintWritePush("传菜加菜单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                    PrintWritePush("备菜加菜单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                    PrintWritePush("标签", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                }
                else if (bill.State == 3)
                {
                    PrintWritePush("起菜加菜单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                    PrintWritePush("传菜加菜单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                    PrintWritePush("标签", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 厨打备菜时候打印的厨打单
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishes"></param>
        /// <param name="billPayments"></param>
        /// <param name="billPackageDishes"></param>
        /// <param name="branchInfo"></param>
        /// <param name="transferTitle"></param>
        /// <param name="computerIp"></param>
        public void PrintKitchenTicketForPrepare(Bill bill, List<BillDish> billDishes, List<BillPayment> billPayments, List<BillPackageDish> billPackageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            // Prints the 传菜单, 备菜单 and 标签 tickets whatever bill.State is, and leaves State
            // unchanged.
            try
            {
                PrintWritePush("传菜单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                PrintWritePush("备菜单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                PrintWritePush("标签", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 厨打起菜时候打印的厨打单
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishes"></param>
        /// <param name="billPayments"></param>
        /// <param name="billPackageDishes"></param>
        /// <param name="branchInfo"></param>
        /// <param name="transferTitle"></param>
        /// <param name="computerIp"></param>
        public void PrintKitchenTicketForRequired(Bill bill, List<BillDish> billDishes, List<BillPayment> billPayments, List<BillPackageDish> billPackageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            try
            {
                if (bill.State != 2)
                {
                    // State is set to 3 on the caller's Bill before printing, so GetFormatedHead
                    // prints the new state.
                    bill.State = 3;
                    // Because State is now 3 on this bill object, a later
                    // PrintKitchenTicketForRemained call with the same object prints its 催菜单.
                    PrintWritePush("起菜单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                    PrintWritePush("传菜单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                    PrintWritePush("标签", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                }
                else
                {
                    // A bill that is already in state 2 gets only the notice tickets.
                    bill.State = 3;
                    PrintWritePush("起菜通知单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                    PrintWritePush("厨房起菜通知单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 催菜时候打印的厨打单
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishes"></param>
        /// <param name="billPayments"></param>
        /// <param name="billPackageDishes"></param>
        /// <param name="branchInfo"></param>
        /// <param name="transferTitle"></param>
        /// <param name="computerIp"></param>
        public void PrintKitchenTicketForRemained(Bill bill, List<BillDish> billDishes, List<BillPayment> billPayments, List<BillPackageDish> billPackageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            try
            {
                // Reminder tickets print only for state 3, the state that
                // PrintKitchenTicketForRequired sets.
                if (bill.State == 3)
                {
                    PrintWritePush("催菜单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 退菜厨打打印
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishes"></param>
        /// <param name="billPayments"></param>
        /// <param name="billPackageDishes"></param>
        /// <param name="branchInfo"></param>
        /// <param name="transferTitle"></param>
        /// <param name="computerIp"></param>
        public void PrintKitchenTicketForReturn(Bill bill, List<BillDish> billDishes, List<BillPayment> billPayments, List<BillPackageDish> billPackageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            // Both return tickets share the same bill and dish list. 退菜单 is a part ticket, and
            // 传菜退菜单 is a whole ticket.
            try
            {
                // Returns print only for bills in state 2 or 3.
                if (bill.State == 2 || bill.State == 3)
                {
                    PrintWritePush("退菜单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                    PrintWritePush("传菜退菜单", bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 生成打印内容并推入打印写入队列
        /// </summary>
        private void PrintWritePush(string templateTitle,Bill bill, List<BillDish> billDishes, List<BillPayment> billPayments, List<BillPackageDish> billPackageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            // Any failure while building or pushing is swallowed. It also ends the loop, so maps
            // after the failing one are not pushed.
            try
            {
                IList<Dictionary<string, string>> printContents = PrintTicket(templateTitle, bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                // Every map is pushed, including an empty one from a template that is missing or
                // that routes nothing.
                foreach (var content in printContents)
                {
                    PrintTask task = new PrintTask();
                    // Each map goes to PrintWrite as one task. It carries the bill and the ticket
                    // type for later writing.
                    task.PrintString = content;
                    task.Bill = bill;
                    task.TicketType = templateTitle;
                    PrintWrite.Push(task);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 打印账单并写入打印队列
        /// </summary>
        /// <param name="templateTitle"></param>
        /// <param name="bill"></param>
        /// <param name="billDishes"></param>
        /// <param name="billPayments"></param>
        /// <param name="branchInfo"></param>
        /// <param name="transferTitle"></param>
        /// <param name="computerIp"></param>
        public void PrintBill(string templateTitle, Bill bill, List<BillDish> billDishes, List<BillPayment> billPayments, List<BillPackageDish> billPackageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            try
            {
                // Unlike PrintWritePush, bill printing writes each printer's text straight to
                // PrinterQueue and PrinterLog through WritePrintContent, instead of pushing a
                // PrintTask.
                IList<Dictionary<string, string>> printContents = PrintTicket(templateTitle, bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
                // sbstr gathers the text of every printer in every map, so a bill printed at two
                // printers is recorded with both copies.
                var sbstr = new StringBuilder();//客显菜单加记录
                foreach (var content in printContents)
                {

                    Dictionary<string, string>.KeyCollection keys = content.Keys;
                    List<PrinterQueue> printerQueuList = new List<PrinterQueue>();
                    foreach (string key in keys)
                    {
                        // Writes one queue row and one log row per printer key. With part tickets,
                        // that becomes one pair per dish per printer.
                        WritePrintContent(key, content[key], computerIp, templateTitle, bill.Id, bill.EmployeeTitle, bill.TableName);
                        //自定义菜单打印记录
                        sbstr.Append(content[key]);
                    }
                }

                #region  客显菜单打印记录
                {
                    // Only bill type 1, the customer display bill, keeps a copy of the printed
                    // text.
                    if (bill.BillType == 1)
                    {
                        try
                        {
                            string printStr = string.Empty;
                            // This strips the font markers "(@...@)", "[~]" and the bracket marks,
                            // so the record holds plain text.
                            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"(\(@.+@\))|(\[\~\])|(\[)|(\])", System.Text.RegularExpressions.RegexOptions.Multiline);
                            // .+ is greedy and does not cross line ends. On a line with two font
                            // markers, everything from the first (@ to the last @) is removed.
                            if (reg.IsMatch(sbstr.ToString()))
                            {
                                // If nothing matches, printStr stays empty and the record is
                                // stored without content.
                                printStr = reg.Replace(sbstr.ToString(), "");

                            }
                            // The record stores the cashier and the employee who requested the
                            // customer bill, as both are carried on the bill.
                            var model = new CustomBillPrintRecord
                            {
                                BillId = bill.Id,
                                CashierEmployeeId = bill.CashierEmployeeId,
                                CashierEmployeeName = bill.CashierEmployeeName,
                                CreateTime = DateTime.Now,
                                PrintByEmployeeId = bill.CustomBillEmployeeId,
                                PrintByEmployeeName = bill.CustomBillEmployeeName,
                                PrintContent = printStr,
                                TableId = bill.TableId,
                                TableName = bill.TableName
                            };
                            // A failed insert is swallowed by the inner catch. By then the bill
                            // has already been written to the queue.
                            DALContext.CustomBillPrintRecordRepository.Insert(model);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                #endregion



            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 打印转台厨打
        /// 目前用的是转台更换厨打点
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="transferTitle"></param>
        public void PrintTransfer(Bill bill, string transferTitle)
        {
            // Payments, package dishes, branch and computer IP are all null. The IP check is
            // therefore skipped, no branch info is printed, and a three-part template yields no
            // ticket because its tail is null.
            try
            {
                // The bill's dishes are loaded here so that the ticket can be built.
                IList<Dictionary<string, string>> printContents = PrintTicket("转台通知单", bill, DALContext.BillDishRepository.GetListByBillId(bill.Id).ToList(), null, null, null, transferTitle, null);
                foreach (var content in printContents)
                {
                    Dictionary<string, string>.KeyCollection keys = content.Keys;
                    foreach (string key in keys)
                    {
                        // The queue and log rows get an empty computer IP.
                        WritePrintContent(key, content[key], string.Empty, "转台通知单", bill.Id, bill.EmployeeTitle, bill.TableName);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 打印交接票
        /// </summary>
        /// <param name="printerTitle"></param>
        /// <param name="printContent"></param>
        /// <param name="computerIp"></param>
        public void PrintTransfer(string printerTitle, string printContent, string computerIp)
        {
            // printContent is queued as given under ticket type 交接班, with bill id 0 and no
            // employee or table.
            WritePrintContent(printerTitle, printContent, computerIp, "交接班", 0, string.Empty, string.Empty);
        }

        /// <summary>
        /// 打印会员卡
        /// </summary>
        /// <param name="printerTitle"></param>
        /// <param name="printContent"></param>
        /// <param name="computerIp"></param>
        public void PrintCard(string printerTitle, string printContent, string computerIp)
        {
            // printContent is queued as given under ticket type 会员卡信息, with bill id 0 and no
            // employee or table.
            WritePrintContent(printerTitle, printContent, computerIp, "会员卡信息", 0, string.Empty, string.Empty);
        }


        /// <summary>
        /// 点菜后返回点菜的手机
        /// </summary>
        public void PrintMBillNotify(Bill bill, List<BillDish> billDishes, List<BillPayment> billPayments, List<BillPackageDish> billPackageDishes, Branch branchInfo, string transferTitle, string computerIp)
        {
            // 手机点餐通知单 is a whole ticket in PrintTicket, so one map covers every printer.
            try {
                // The mobile order notice prints as a whole ticket through the same queue.
                string title = "手机点餐通知单";
                PrintWritePush(title, bill, billDishes, billPayments, billPackageDishes, branchInfo, transferTitle, computerIp);
            }
            catch(Exception){}
        }


        #region 会员卡打印

        /// <summary>
        /// 获取会员卡打印模板
        /// </summary>
        /// <returns></returns>
        public string GetCardPrintFormat(string templateTitle, bool hasTitle, Dictionary<string, string> parseObject, Branch branch,string tips)
        {
            // Returns an empty string when no template has the title, or when the title is not
            // 会员卡信息单. On any exception, the text appended so far is returned; for example, only
            // the title line when a key is missing from parseObject.
            var sbPrintcontent = new StringBuilder();
            try
            {

                string templateFormat = null;
                // The first template with this title is used, unlike the last-match loops in
                // GetFormatedTail and GetBranchBasicInfo.
                var findTitle = PrinterDispatcherFactory.Instance.Template.Where(t => t.Title == templateTitle).FirstOrDefault();
                if (findTitle != null)
                {
                    templateFormat = findTitle.PrintFormat;

                    if (templateTitle == "会员卡信息单")
                    {
                        #region 卡片开卡信息



                        if (hasTitle)
                        {
                            sbPrintcontent.Append("[会员卡信息单(@Arial,12,Bold@)]\n\n");
                        }

                        // Only the first "|" part is formatted. A second part only switches on the
                        // branch footer.
                        string[] arrTemplateFormat = templateFormat.Split('|');
                        string mainTemplate = arrTemplateFormat[0];



                        // A CardRecord source reads the stored totals. Any other source derives
                        // the remaining balance from the recharge amount plus the extra amount.
                        string DataSourceType = parseObject.ContainsKey("DataSourceType") ? parseObject["DataSourceType"] : null;

                        // Both branches fill {0} card category, {1} discount text, {2} card
                        // number, {3} member name, {4} status, {5} remaining balance, {6}
                        // recharge, {7} extra and {8} invoice. They also fill {9} score, {10}
                        // branch name or "--", and {11} today's date as yyyy/MM/dd.
                        switch (DataSourceType)
                        {
                            case "CardRecord":


                                sbPrintcontent.AppendFormat(mainTemplate,
                                    parseObject["CardCategoryName"],
                                      ConvertDiscountRate(parseObject["DiscountRate"]),
                                    parseObject["CardNumber"],
                                    parseObject["MemberName"],
                                     parseObject["CardStatus"],
                                     parseObject["RemainTotal"],
                                     parseObject["RechargeTotal"],
                                     parseObject["ExtraTotal"],
                                     parseObject["InvoiceTotal"],
                                     parseObject["Score"],
                                     branch == null ? "--" : branch.Name,
                                      DateTime.Now.ToString("yyyy/MM/dd"));
                                break;
                            default:
                                // The default branch reads the keys Status and InvoiceToal,
                                // spelled as they stand, and computes {5} with ConvertSum.
                                sbPrintcontent.AppendFormat(mainTemplate,
                                    parseObject["CardCategoryName"],
                                      ConvertDiscountRate(parseObject["DiscountRate"]),
                                    parseObject["CardNumber"],
                                    parseObject["MemberName"],
                                     parseObject["Status"],
                                    ConvertSum(parseObject["RechargeAmount"], parseObject["ExtraAmount"]),
                                     parseObject["RechargeAmount"],
                                     parseObject["ExtraAmount"],
                                     parseObject["InvoiceToal"],
                                     parseObject["Score"],
                                     branch == null ? "--" : branch.Name,
                                      DateTime.Now.ToString("yyyy/MM/dd"));
                                break;
                        }






                        if (hasTitle)
                        {
                            // Tips are printed only together with the title, on a new line after
                            // the main text.
                            if (!string.IsNullOrWhiteSpace(tips))
                            {
                                sbPrintcontent.Append(Environment.NewLine);
                                sbPrintcontent.Append(tips);
                            }
                        }

                        // The branch footer needs both the title and a second "|" part in the
                        // template. GetBranchBasicInfo returns an empty string for a null branch.
                        if (hasTitle && arrTemplateFormat.Count() > 1)
                        {
                            sbPrintcontent.Append(GetBranchBasicInfo(branch));
                        }

                        #endregion

                    }
                }
            }
            catch (Exception)
            {
            }


            return sbPrintcontent.ToString();
        }

        private string ConvertDiscountRate(string discount)
        {
            // A blank rate or a rate of exactly 100 prints as "无折扣".
            if (string.IsNullOrWhiteSpace(discount))
            {
                return "无折扣";
            }
            double rate = Convert.ToDouble(discount);
            // Equals(100) is an exact double comparison, so "100" and "100.0" both match.
            if (!rate.Equals(100))
            {
                return string.Format("{0}折", Math.Round(rate / 10, 2));
            }
            else
            {
                return "无折扣";
            }
        }


        private string ConvertSum(string sumA, string sumB)
        {
            // Each side is parsed only when it is not blank, so one blank side counts as 0. For
            // example, "" and "20" give "20".
            double numA = string.IsNullOrWhiteSpace(sumA) ? 0 : Convert.ToDouble(sumA);
            double numB = string.IsNullOrWhiteSpace(sumB) ? 0 : Convert.ToDouble(sumB);
            // Blank values count as 0. When both are blank the result is "0". For example, 100 and
            // 20.5 give 120.5.
            if (string.IsNullOrWhiteSpace(sumA) && string.IsNullOrWhiteSpace(sumB))
            {
                return "0";
            }
            return Math.Round(numA + numB, 2).ToString();
        }

        #endregion

        /// <summary>
        /// 写入数据库
        /// </summary>
        /// <param name="printerTitle">打印机名称</param>
        /// <param name="printContent">打印字符</param>
        private void WritePrintContent(string printerTitle, string printContent, string computerIp, string ticketType, int billId, string empName, string tableName)
        {
            // Writes one PrinterQueue row and one PrinterLog row for a printer. The queue insert
            // is not caught, so a failure there reaches the caller and no log row is written.
            List<PrinterLog> printLogList = new List<PrinterLog>();
            var printerQueueList = new List<PrinterQueue>();
            var printerQueueInsert = new PrinterQueue();
            printerQueueInsert.PrinterTitle = printerTitle;
            printerQueueInsert.Text = printContent;
            // State 1 is set on both the queue row and the log row.
            printerQueueInsert.State = 1;
            printerQueueInsert.ComputerIp = computerIp;
            printerQueueList.Add(printerQueueInsert);
            // The queue row is inserted first, because the log row records its Id to find the text
            // after the queue is cleared.
            var findQueue = DALContext.PrinterQueueRepository.Insert(printerQueueInsert);

            try
            {
                #region 写入日志表小票内容表，用于解决清空队列内容找不到的情况。
                //写进日志表
                PrinterLog printerLog = new PrinterLog
                {
                    PrinterTitle = printerTitle,
                    Text = printerQueueInsert.Text,
                    CreateTime = DateTime.Now,
                    State = 1,
                    PrinterQueueId = findQueue.Id,
                    TicketType = ticketType,
                    ComputerIp = computerIp,
                    BillId = billId,
                    EmployeeName = empName,
                    TableTitle = tableName
                };
                printLogList.Add(printerLog);
                #endregion
            }
            catch (Exception)
            { }

            try
            {
                // A failed log insert is ignored, because the job is already queued.
                DALContext.PrinterLogRepository.Insert(printLogList);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 菜品按照类型分类（计数类型）
        /// </summary>
        /// <param name="billDishes"></param>
        /// <returns></returns>
        private List<BillDish> CalcCountType(List<BillDish> billDishes)
        {
            // Sets CountType on the given BillDish objects in place and returns a new list holding
            // the same objects in the same order. If the category read fails, the input list is
            // returned unchanged.
            try
            {
                // All categories are loaded once per call and searched in memory.
                var categories = DALContext.DishCategoryRepository.GetAll();
                List<BillDish> dishes = new List<BillDish>();
                //绑定菜品的计数类别
                //备注，由于现在没有 分类主键，只有子分类和分类关联
                //这里如果根据菜品的关联分类和分类ID对应上，则取该分类的计数类型
                //如果找不到则继续根据子类和分类关联，找父类的类型
                //如果父类也不存在，则使用其它类型处理
                foreach (var billDish in billDishes)
                {
                    // A dish whose category is not found keeps its current CountType.
                    var dishCategory = categories.FirstOrDefault(c => c.Id == billDish.CategoryId);
                    //菜品分类找到
                    if (dishCategory != null)
                    {
                        //使用当前菜品 分类ID匹配
                        if (!string.IsNullOrEmpty(dishCategory.CountType))
                        {
                            billDish.CountType = dishCategory.CountType;
                        }
                        else
                        {
                            //处理父类情况
                            var parentDishCategory = categories.FirstOrDefault(c => c.Id == dishCategory.CategoryId);
                            // The lookup goes up only one parent. Without a count type at either
                            // level, the dish is counted as "其它".
                            if (parentDishCategory != null)
                            {
                                if (!string.IsNullOrEmpty(parentDishCategory.CountType))
                                {
                                    billDish.CountType = parentDishCategory.CountType;
                                }
                                else
                                {
                                    billDish.CountType = "其它";
                                }
                            }
                            else
                            {
                                billDish.CountType = "其它";
                            }
                        }
                    }
                    dishes.Add(billDish);
                }
                return dishes;
            }
            catch (Exception)
            {
                return billDishes;
            }
        }

        /// <summary>
        /// 菜品按照类型分类（计数类别并且计算合计）
        /// </summary>
        /// <param name="billDishes"></param>
        /// <param name="orderby">1是多数的计数类别件排序优先显示，2是打印顺序优先显示</param>
        /// <returns>计算件数，例如：其它计数11件</returns>
        private List<BillDish> CalcSubCountType(string templateTitle, List<BillDish> billDishes, string orderby)
        {
            // Regroups rows by CountType: each type's rows, in their input order, followed by a
            // State -10 subtotal row. For example, rows A 2×10, B 1×30 and A 1×5 in Id order give
            // A, A, 小计(A):25, B, 小计(B):30.
            try
            {
                List<string> countTypes = new List<string>();
                switch (orderby)
                {
                    case "1":
                        // Count types are listed in the order they first appear, sorted by Id for
                        // "1" or by PrintSequence for "2". Each group is followed by one subtotal
                        // row.
                        countTypes = billDishes.OrderBy(f => f.Id).Select(f => f.CountType).Distinct().ToList();
                        break;
                    case "2":
                        countTypes = billDishes.OrderBy(f => f.PrintSequence).Select(f => f.CountType).Distinct().ToList();
                        break;
                    default:
                        countTypes = billDishes.OrderBy(f => f.Id).Select(f => f.CountType).Distinct().ToList();
                        break;
                }

                // An empty input gives no types and is returned as it is.
                if (countTypes.Count > 0)
                {
                    List<BillDish> returnFoods = new List<BillDish>();
                    foreach (string countType in countTypes)
                    {
                        string _countType = countType;
                        var findCountFoods = billDishes.Where(f => f.CountType == _countType);
                        var currentDishes = findCountFoods as BillDish[] ?? findCountFoods.ToArray();
                        if (currentDishes.Any())
                        {
                            returnFoods.AddRange(currentDishes);
                            // A null CountType makes the Equals call below throw, and the catch
                            // then returns the input list without any subtotal. 赠品 rows are summed
                            // at OriginalPrice when the original-price switch is on.
                            float sumPrice = 0;
                            //打印需要为0元赠菜且开启开始 
                            if (countType.Equals("赠品"))
                            {
                                if (IsShowPresentOriginalPrice(templateTitle))
                                {
                                    sumPrice = currentDishes.Sum(f => f.OriginalPrice * f.Number);
                                }
                                else
                                {
                                    sumPrice = currentDishes.Sum(f => f.Price * f.Number);
                                }

                            }
                            else
                            {
                                sumPrice = currentDishes.Sum(f => f.Price * f.Number);
                            }
                            // The subtotal is a pseudo-row with State -10. Its Number holds the
                            // amount, and the body prints it as a title only.
                            returnFoods.Add(new BillDish()
                            {
                                DishName = string.Format("小计({0}):{1}", _countType, TemplateFormatHelper.GetFormatedPrice(sumPrice)),
                                Number = sumPrice,
                                State = -10
                            });
                        }
                    }
                    return returnFoods;
                }

                return billDishes;
            }
            catch (Exception)
            {
                return billDishes;
            }
        }

        /// <summary>
        /// 菜品按照类型分类（计数类别并且计算合计）
        /// </summary>
        /// <param name="billDishes">要分类计数的菜品</param>
        /// <param name="orderby">1是多数的计数类别件排序优先显示，2是打印顺序优先显示</param>
        /// <param name="allbillDishes">需要计数类别的菜品</param>
        /// <returns>计算件数，例如：其它计数11件</returns>
        private List<BillDish> CalcSubCountType(string templateTitle, List<BillDish> billDishes, string orderby, List<BillDish> allbillDishes)
        {
            // Groups rows the same way as the other overload, but each subtotal sums every row of
            // allbillDishes whose DishName appears in the group, whatever its CountType or price.
            // For example, a group holding "Fish" 2×10, with a returned "Fish" -1×10 in the full
            // list, gives 小计 10.
            try
            {
                List<string> countTypes = new List<string>();
                switch (orderby)
                {
                    case "1":
                        countTypes = billDishes.OrderBy(f => f.Id).Select(f => f.CountType).Distinct().ToList();
                        break;
                    case "2":
                        countTypes = billDishes.OrderBy(f => f.PrintSequence).Select(f => f.CountType).Distinct().ToList();
                        break;
                    default:
                        countTypes = billDishes.OrderBy(f => f.Id).Select(f => f.CountType).Distinct().ToList();
                        break;
                }

                if (countTypes.Count > 0)
                {
                    List<BillDish> returnFoods = new List<BillDish>();
                    foreach (string countType in countTypes)
                    {
                        //问题点：
                        //需要计数类别账单菜品，提取对应类别的账单菜品对应的所有的，
                        //包含需要计数类别的账单菜品和不需要计数类别的账单菜品，用于计算打印合计菜品的总价格

                        string _countType = countType;
                        var findCountFoods = billDishes.Where(f => f.CountType == _countType);
                        var currentDishes = findCountFoods as BillDish[] ?? findCountFoods.ToArray();
                        if (currentDishes.Any())
                        {
                            returnFoods.AddRange(currentDishes);
                            //所有菜品中找菜品名称一致的所有菜品总价格
                            IEnumerable<string> foodNames = currentDishes.Select(bf => bf.DishName);
                            // Subtotals here add every bill row with a matching dish name, so
                            // returned rows are netted into the amount.
                            IEnumerable<BillDish> matchFoods = allbillDishes.Where(bf => foodNames.Contains(bf.DishName));
                            // A null allbillDishes makes the Where call above throw, and the catch
                            // returns billDishes without subtotals.
                            float sumPrice = 0;
                            //打印需要为0元赠菜且开启开始 
                            if (countType.Equals("赠品"))
                            {
                                if (IsShowPresentOriginalPrice(templateTitle))
                                {
                                    sumPrice = matchFoods.Sum(f => f.OriginalPrice * f.Number);
                                }
                                else
                                {
                                    sumPrice = matchFoods.Sum(f => f.Price * f.Number);
                                }
                            }
                            else
                            {
                                sumPrice = matchFoods.Sum(f => f.Price * f.Number);
                            }
                            returnFoods.Add(new BillDish()
                            {
                                DishName = string.Format("小计({0}):{1}", _countType, TemplateFormatHelper.GetFormatedPrice(sumPrice)),
                                Number = sumPrice,
                                State = -10
                            });
                        }
                    }
                    return returnFoods;
                }

                return billDishes;
            }
            catch (Exception)
            {
                return billDishes;
            }
        }

        /// <summary>
        /// 菜品按照打印等顺序排序
        /// </summary>
        /// <param name="billDishes"></param>
        /// <returns></returns>
        private List<BillDish> CalcPrintSequence(List<BillDish> billDishes)
        {
            // Sets CountType the same way as CalcCountType, and sets PrintSequence from the
            // category, its parent or its grandparent, on the given objects. A row whose category
            // is missing keeps both values. If the category read fails, the input list is
            // returned.
            try
            {
                var categories = DALContext.DishCategoryRepository.GetAll();
                List<BillDish> dishes = new List<BillDish>();
                foreach (var billFood in billDishes)
                {
                    var dishCategory = categories.FirstOrDefault(c => c.Id == billFood.CategoryId);
                    if (dishCategory != null)
                    {
                        //需要只有两级同大类一致，一致即可，
                        //根据平台平台分类ID进行绑定计数类型，厨打分类表和小分类表都对应
                        //只要厨打任意分类设置则一致菜品均应用
                        if (!string.IsNullOrEmpty(dishCategory.CountType))
                        {
                            billFood.CountType = dishCategory.CountType;
                        }
                        else
                        {
                            //处理父类情况
                            var parentDishCategory = categories.FirstOrDefault(c => c.Id == dishCategory.CategoryId);
                            if (parentDishCategory != null)
                            {
                                if (!string.IsNullOrEmpty(parentDishCategory.CountType))
                                {
                                    billFood.CountType = parentDishCategory.CountType;
                                }
                                else
                                {
                                    billFood.CountType = "其它";
                                }
                            }
                            else
                            {
                                billFood.CountType = "其它";
                            }
                        }

                        //厨打多个平台菜对应一个厨打分类，且平台菜对应的厨打分类中保存厨打分类
                        /*需求要求
                        账单-菜单合计
                        1304-新价炒凉拌
                        11-其它计数9件
                        2-青菜11件计数类别打印序号11
                        3-蔬菜2件计数类别打印序号3
                        4-凉菜打印序号4
                        5-坛子菜
                        6-荤菜
                        7-荤菜
                        》》此时显示顺序如下
                        其它计数9件
                        凉菜
                        青菜11件
                        蔬菜2件
                        坛子菜
                        荤菜
                        */

                        //优先使用平台分类的厨打排序顺序
                        if (dishCategory.PrintSequence != 0)
                        {
                            // A non-zero PrintSequence is taken from the category, then its
                            // parent, then its grandparent. 0 means unset.
                            billFood.PrintSequence = dishCategory.PrintSequence;
                        }
                        else
                        {
                            //处理父类情况
                            var parentDishCategory = categories.FirstOrDefault(c => c.Id == dishCategory.CategoryId);
                            if (parentDishCategory != null)
                            {
                                if (parentDishCategory.PrintSequence != 0)
                                {
                                    billFood.PrintSequence = parentDishCategory.PrintSequence;
                                }
                                else
                                {
                                    // The grandparent is the last level tried. When it is missing,
                                    // or its PrintSequence is also 0, the row keeps its current
                                    // PrintSequence.
                                    var parentParentDishCategory = categories.FirstOrDefault(c => c.Id == parentDishCategory.CategoryId);
                                    if (parentParentDishCategory != null)
                                    {
                                        if (parentParentDishCategory.PrintSequence != 0)
                                        {
                                            billFood.PrintSequence = parentParentDishCategory.PrintSequence;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    dishes.Add(billFood);
                }

                return dishes;
            }
            catch (Exception)
            {
                return billDishes;
            }
        }

        /// <summary>
        /// 打印排序处理（暂时只针对备菜\起菜\传菜\起菜通知单\催菜单重新处理顺序）
        /// 排序方式有两种：1-计数排序 2-需要打印顺序，
        /// 现在按照计数类别排序，如果大家需求改为打印顺序，则修改参数orderby
        /// </summary>
        /// <param name="templateTitle"></param>
        /// <param name="billDishes">需要处理的菜品</param>
        /// <param name="isPrintReturn">是否打印退菜</param>
        /// <param name="allBillDishes">所有账单的菜品便于计算合计赠菜使用。在退菜的时候传如所有账单的菜品</param>
        /// <returns></returns>
        private List<BillDish> HandlePrintSequence(string templateTitle, List<BillDish> billDishes, bool isPrintReturn, List<BillDish> allBillDishes)
        {
            //打印计数方式，1为多数打印优先，2为打印序号优先
            string printType = "1";
            try
            {
                // A failed setting read keeps sort type "1".
                printType = GetCountType();
            }
            catch { }

            // Type "1" regroups by count type in Id order, but only when the count-type switch is
            // on; otherwise the rows are returned unchanged. Type "2" always sets print sequences,
            // then either regroups by count type or just sorts. Any other value, or an exception,
            // returns the input list.
            try
            {
                switch (printType)
                {
                    case "1":
                        if (IsPrintCountType(templateTitle))
                        {
                            //绑定计数类别
                            var countDishes = CalcCountType(billDishes);
                            if (isPrintReturn)
                            {
                                // isPrintReturn true selects the overload whose subtotals use only
                                // these rows.
                                return CalcSubCountType(templateTitle, countDishes, "1");
                            }
                            else
                            {
                                return CalcSubCountType(templateTitle, countDishes, "1", allBillDishes);
                            }
                        }
                        else
                        {
                            //直接打印
                            return billDishes;
                        }
                    case "2":
                        var orderDishes = CalcPrintSequence(billDishes);
                        if (IsPrintCountType(templateTitle))
                        {
                            if (isPrintReturn)
                            {
                                // Groups are ordered by the first appearance of their type in
                                // PrintSequence order, but rows inside a group keep their input
                                // order.
                                return CalcSubCountType(templateTitle, orderDishes, "2");
                            }
                            else
                            {
                                return CalcSubCountType(templateTitle, orderDishes, "2", allBillDishes);
                            }
                        }
                        else
                        {
                            // With count types off, the dishes are only sorted by print sequence.
                            return orderDishes.OrderBy(o => o.PrintSequence).ToList();
                        }
                    default:
                        return billDishes;
                }
            }
            catch (Exception)
            {
                return billDishes;
            }
        }

        /// <summary>
        /// 开关值，1- 开启 其它- 关闭
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private bool GetSwitchValue(string s)
        {
            // Only the exact string "1" switches a setting on.
            return s.Equals("1");
        }

        /// <summary>
        /// 是否显示赠菜的原价
        /// </summary>
        /// <param name="templateTitle"></param>
        /// <returns></returns>
        private bool IsShowPresentOriginalPrice(string templateTitle)
        {
            // True only for titles in GetBarTicket's list whose original-price setting equals "1".
            // A failed setting read gives false.
            try
            {
                //判断点击的显示模板包含可显示原价的模板
                string barPrinter = GetBarTicket();
                if (string.IsNullOrEmpty(barPrinter))
                {
                    return false;
                }
                // Contains is a substring test on the "|" list, so the match depends on the exact
                // ticket title.
                var containBar = barPrinter.Contains(templateTitle);
                if (containBar)
                {
                    try
                    {
                        // The setting is read through PrinterServiceFactory.Create() on every
                        // call, and GetFormatedBody makes this call for every row.
                        return GetSwitchValue(PrinterServiceFactory.Create().Printer_GetPrintSetting("PrintSettingIsShowOriginalPriceForPresent"));
                    }
                    catch
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// 是吧吧台打印菜单
        /// </summary>
        /// <param name="templateTitle"></param>
        /// <returns></returns>
        private bool IsBarTicket(string templateTitle)
        {
            try
            {
                // Contains is a substring test, so an empty title also counts as a bar ticket.
                string barPrinter = "预结账单|结账单";
                if (string.IsNullOrEmpty(barPrinter))
                {
                    return false;
                }
                // Only the pre-bill and bill tickets count as bar tickets.
                return barPrinter.Contains(templateTitle);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 是否打印退菜
        /// </summary>
        /// <returns></returns>
        private bool IsPrintReturn()
        {
            // This switch reader has no catch. A failed setting read propagates out of
            // GetFormatedBody to the entry point's catch.
            return GetSwitchValue(PrinterServiceFactory.Create().Printer_GetPrintSetting("PrintSettingIsPrintReturn"));
        }

        /// <summary>
        /// 是否开启菜单计数排序
        /// </summary>
        /// <returns></returns>
        private bool IsPrintCountType(string templateTitle)
        {
            try
            {
                // Count-type grouping applies only to bar tickets with the
                // PrintSettingIsPrintCountTypeForBar switch on.
                if (IsBarTicket(templateTitle))
                {
                    return GetSwitchValue(PrinterServiceFactory.Create().Printer_GetPrintSetting("PrintSettingIsPrintCountTypeForBar"));
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取计数类别还是打印顺序排序方式
        /// 1: 表示计数类别，默认
        /// 2：打印顺序排序
        /// </summary>
        /// <returns></returns>
        private string GetCountType()
        {
            // A null or empty setting falls back to "1", count-type order. Any other string is
            // returned unchecked, and HandlePrintSequence treats unknown values as no reordering.
            string printType = PrinterServiceFactory.Create().Printer_GetPrintSetting("PrintSettingBillDetailPrintType");
            if (!string.IsNullOrEmpty(printType))
            {
                return printType;
            }
            return "1";
        }

        /// <summary>
        /// 是否打印菜品的类别
        /// </summary>
        /// <param name="templateTitle"></param>
        /// <returns></returns>
        private bool IsPrintCategory(string templateTitle)
        {
            try
            {
                // Membership is a substring test, and the line break inside the literal does not
                // matter for the listed titles.
                string kitchenPrinter = "备菜单|起菜单|传菜单|起菜通知单|催菜单|备菜加菜单|退菜单|传菜加菜单|\r\n                      起菜加菜单|传菜退菜单|转台通知单|排队单|排队取号单|外卖单|标签";
                if (!string.IsNullOrEmpty(kitchenPrinter))
                {
                    if (kitchenPrinter.Contains(templateTitle))
                    {
                        // Only kitchen-side titles reach the setting read; for every other title,
                        // category headers stay off.
                        return GetSwitchValue(PrinterServiceFactory.Create().Printer_GetPrintSetting("PrintSettingIsPrintCategoryForKitchen"));
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 是否打印套菜名称
        /// </summary>
        /// <param name="templateTitle"></param>
        /// <returns></returns>
        private bool IsPrintPackageNameKitchen(string templateTitle)
        {
            try
            {
                string kitchenPrinter = "备菜单|起菜单|传菜单|起菜通知单|催菜单|备菜加菜单|退菜单|传菜加菜单|\r\n                      起菜加菜单|传菜退菜单|转台通知单|排队单|排队取号单|外卖单|标签";
                if (!string.IsNullOrEmpty(kitchenPrinter))
                {
                    if (kitchenPrinter.Contains(templateTitle))
                    {
                        // Uses the same kitchen title list as IsPrintCategory but reads
                        // PrintSettingIsPrintPackageNameForKitchen.
                        return GetSwitchValue(PrinterServiceFactory.Create().Printer_GetPrintSetting("PrintSettingIsPrintPackageNameForKitchen"));
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// 套菜打印样式
        /// 打印样式:1-套菜打印，2-套菜明细打印
        /// </summary>
        /// <returns></returns>
        private string GetPrintPackageStyle()
        {
            // Read through PrinterServiceFactory on every call, with no catch here.
            string printPackageStyle = PrinterServiceFactory.Create().Printer_GetPrintSetting("PrintSettingPackagePrintStyle");
            if (!string.IsNullOrEmpty(printPackageStyle))
            {
                return printPackageStyle;
            }
            // With no setting, packages print whole as style "2".
            return "2";
        }

        /// <summary>
        /// 按菜品过滤查找打印机
        /// </summary>
        /// <param name="printerLinkers"></param>
        /// <param name="foodId"></param>
        /// <returns></returns>
        private List<string> TemplateFoodPrinter(List<PrinterLinker> printerLinkers, int foodId)
        {
            // Looks at every linker of the template, not only the current one, so the result tells
            // which printers claim the dish by its id.
            List<string> result = new List<string>();
            bool result_internal = false;
            foreach (var printerLinker in printerLinkers)
            {
                if (printerLinker.Filters != null)
                {
                    // A filter matches when it starts with "Dish[" and lists the id. A printer is
                    // added only once.
                    result_internal = printerLinker.Filters.Any(f => f.Expression.StartsWith("Dish[") && CheckPrinterExpression(f.Expression, foodId));
                    if (result_internal && !result.Contains(printerLinker.PrinterTitle))
                    {
                        result.Add(printerLinker.PrinterTitle);
                    }
                }
            }
            // An empty result means no Dish[...] filter names the dish, and callers then fall back
            // to category routing.
            return result;

        }

        #region  正则表达式判断

        /// <summary>
        /// 星号和中括号的正则
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool CheckPrinterExpression(string expression, int id)
        {
            // The id must sit between "[", "," or "]". For example, 12 matches "Dish[3,12]" but
            // not "Dish[112]".
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(expression, string.Format("[\\[,]{0}[\\],]", id.ToString()));
            // The prefix is not part of the pattern. Callers test for Dish[, Cat[ or
            // TableCategory[ with StartsWith before calling.
            return match.Success;
        }

        #endregion

        /// <summary>
        /// 按菜品类别（逐级向上查找父类）过滤查找打印机
        /// </summary>
        /// <param name="printerLinkers"></param>
        /// <param name="foodCagegoryId"></param>
        /// <param name="isHasCategory"></param>
        /// <returns></returns>
        private List<string> TemplateFoodCategoryPrinter(List<PrinterLinker> printerLinkers, int foodCagegoryId, out bool isHasCategory)
        {
            bool isChangeToHouse = false;
            string kitJieDian = string.Empty;
            // isHasCategory turns false only when a category in the chain cannot be loaded. A
            // top-level category with no matching filter keeps it true and returns an empty list,
            // so the dish reaches no printer and gets no (无分类) mark.
            isHasCategory = true;
            // The category itself is tried first. Then the lookup goes to its parent and its
            // grandparent, stopping at CategoryId 0.
            List<string> result = FindFoodCategoryPrinter(printerLinkers, foodCagegoryId);
            // Levels are tried in order: the given id, the loaded category's Id, its parent and
            // its grandparent. The first level with any Cat[...] match stops the climb.
            if (result.Count == 0)
            {
                //如果类别未找到则找父类
                var dishCategory = DALContext.DishCategoryRepository.Get(foodCagegoryId);
                //找到当前菜品的厨打分类
                if (dishCategory != null)
                {
                    //找到当前分类的过滤分类，当前分类
                    result = FindFoodCategoryPrinter(printerLinkers, dishCategory.Id);
                    if (result.Count == 0 && !dishCategory.CategoryId.Equals(0))
                    {
                        //如果没绑定则继续找父类
                        var parentDishCategory = DALContext.DishCategoryRepository.Get(dishCategory.CategoryId);
                        //菜品分类找到
                        if (parentDishCategory != null)
                        {
                            //绑定父类厨打分类
                            result = FindFoodCategoryPrinter(printerLinkers, parentDishCategory.Id);
                            if (result.Count == 0)
                            {
                                //处理父类的父类
                                //处理父类情况
                                if (!parentDishCategory.CategoryId.Equals(0))
                                {
                                    // The climb stops at the grandparent, even when the
                                    // grandparent has a parent of its own.
                                    var parentDishCategoryWhoIsMyDady = DALContext.DishCategoryRepository.Get(parentDishCategory.CategoryId);
                                    //菜品分类找到
                                    if (parentDishCategoryWhoIsMyDady != null)
                                    {
                                        //绑定父类厨打分类
                                        result = FindFoodCategoryPrinter(printerLinkers, parentDishCategoryWhoIsMyDady.Id);
                                    }
                                    else
                                    {
                                        isChangeToHouse = true;
                                        isHasCategory = false;
                                    }

                                }
                            }

                        }
                        else
                        {
                            isChangeToHouse = true;
                            isHasCategory = false;
                        }

                    }
                }
                else
                {
                    isChangeToHouse = true;
                    isHasCategory = false;
                }
            }
            // A dish without a category chain goes to the first linker of the "传菜单" template, if
            // there is one.
            if (isChangeToHouse)
            {
                // The fallback printer is the first linker of 传菜单, whatever template is being
                // printed. With no such template or no linkers, kitJieDian stays empty and nothing
                // is added.
                var ticket = PrinterDispatcherFactory.Instance.Template.FirstOrDefault(p => p.Title == "传菜单");
                if (ticket != null)
                {
                    if (ticket.PrinterLinkers != null)
                    {
                        if (ticket.PrinterLinkers.Count > 0)
                        {
                            kitJieDian = ticket.PrinterLinkers[0].PrinterTitle;
                        }
                    }
                }
                if (!result.Contains(kitJieDian) && kitJieDian != string.Empty)
                {
                    result.Add(kitJieDian);
                }
            }

            return result;

        }

        /// <summary>
        /// 按类别过滤查找打印机
        /// </summary>
        /// <param name="printerLinkers"></param>
        /// <param name="foodCagegoryId"></param>
        /// <returns></returns>
        private List<string> FindFoodCategoryPrinter(List<PrinterLinker> printerLinkers, int foodCagegoryId)
        {
            // Collects, once each, the printer titles whose linker has a Cat[...] filter listing
            // the id.
            List<string> result = new List<string>();
            bool result_internal = false;
            foreach (var printerLinker in printerLinkers)
            {
                if (printerLinker.Filters != null)
                {
                    result_internal = printerLinker.Filters.Any(f => f.Expression.StartsWith("Cat[") && CheckPrinterExpression(f.Expression, foodCagegoryId));
                    if (result_internal && !result.Contains(printerLinker.PrinterTitle))
                    {
                        result.Add(printerLinker.PrinterTitle);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取联动打印单据 传菜单|传菜加菜单|传菜退菜单|结账单|预结账单|手机点餐通知单
        /// </summary>
        /// <returns></returns>
        private string GetDeliverRelationTicket()
        {
            // These linked tickets also have to pass the table-zone filter.
            return "传菜单|传菜加菜单|传菜退菜单|结账单|预结账单|手机点餐通知单";
        }
        /// <summary>
        /// 按照餐桌过滤达到位置打印
        /// </summary>
        /// <param name="printerLinkers"></param>
        /// <param name="spaceId"></param>
        /// <param name="curPrinter"></param>
        private bool TemplateTablePrinter(List<PrinterLinker> printerLinkers, int spaceId, string curPrinter)
        {
            // Returns true when the table is missing, its zone is 0, or curPrinter's linker has a
            // TableCategory[...] filter listing the zone. For example, with zone 5, a printer
            // filtered by TableCategory[2,5] passes, and a printer with no TableCategory filter
            // does not.
            List<string> result = new List<string>();
            bool isCurrentPrinter = false;
            // With no table, or with zone 0, every printer counts as matched.
            Table table = DALContext.TableRepository.Get(spaceId);
            if (table == null)
            {
                isCurrentPrinter = true;
            }
            else
            {
                int tableCategoryId = table.TableZoneId;
                if (tableCategoryId.Equals(0))
                {
                    isCurrentPrinter = true;
                }
                else
                {
                    bool result_internal = false;
                    foreach (var printerLinker in printerLinkers)
                    {
                        if (printerLinker.Filters != null)
                        {
                            // A printer matches when its "TableCategory[...]" filter lists the
                            // table's zone id.
                            result_internal = printerLinker.Filters.Any(f => f.Expression.StartsWith("TableCategory[") && CheckPrinterExpression(f.Expression, tableCategoryId));
                            if (result_internal && !result.Contains(printerLinker.PrinterTitle))
                            {
                                result.Add(printerLinker.PrinterTitle);
                            }
                        }
                    }
                }
            }
            // result is filled only for a non-zero zone, so this test matters only in that case.
            if (result.Contains(curPrinter))
            {
                isCurrentPrinter = true;
            }
            return isCurrentPrinter;
        }

        private bool IsFilter(string templateName)
        {
            // A null or empty title is never a linked ticket.
            if (string.IsNullOrEmpty(templateName))
            {
                return false;
            }
            var deliverRelationTicket = new string[] { };
            try
            {
                var dry = GetDeliverRelationTicket();
                if (!string.IsNullOrEmpty(dry))
                {
                    deliverRelationTicket = dry.Split('|');
                }
            }
            catch (Exception)
            {
            }

            if (deliverRelationTicket != null)
            {
                // Exact match against the same list used in FormatedPrintString and CanPrintFood.
                if (deliverRelationTicket.Any(s => s.Equals(templateName)))
                {
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// 判断是否是客显菜单
        /// </summary>
        /// <returns></returns>
        private bool IsCoustomerBillPrint(Bill bill, string templateTitle)
        {
            try
            {
                // A customer-display bill is BillType 1 printed as 预结账单 or 结账单. A null bill throws
                // inside the try and gives false.
                if (bill.BillType == 1)
                {
                    if (templateTitle == "预结账单" || templateTitle == "结账单")
                    {
                        return true;
                    }

                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private string AddBarCode(string printString, Bill bill, List<BillDish> billDishes, Template template)
        {
            if (template == null) { return printString; }

            // Only templates with ContainBarCode get a code. The code is the Id of the first dish
            // in the printer's list, wrapped in # signs.
            if (template.ContainBarCode)
            {
                try
                {
                    // If the dish list is empty, FirstOrDefault returns null, and the catch
                    // appends the exception message to the ticket text instead of a code.
                    var barCodePosition = template.BarCodePosition;
                    switch (barCodePosition)
                    {
                        case 0: //表头中
                            // Position 0 puts "#id#" before the text and position 1 after it. Any
                            // other value adds no code.
                            printString = string.Format("#{0}#{1}", billDishes.FirstOrDefault().Id, printString);

                            break;
                        case 1: //表尾中
                            printString = string.Format("{0}#{1}#", printString, billDishes.FirstOrDefault().Id);
                            break;
                    }
                }
                catch (Exception ex) { printString += ex.Message; }
            }

            return printString;
        }

        /// <summary>
        /// 吧台打印
        /// </summary>
        /// <returns></returns>
        private string GetBarTicket()
        {
            // Same two titles as the list in IsBarTicket. IsShowPresentOriginalPrice reads this
            // one.
            return "预结账单|结账单";
        }

        /// <summary>
        /// 能不能打印厨打单
        /// </summary>
        /// <param name="food"></param>
        /// <param name="printerTitle"></param>
        /// <param name="spaceId"></param>
        /// <returns></returns>
        private bool CanPrintFood(string templateTitle, BillDish food, string printerTitle, int spaceId)
        {
            #region 打印位置

            // Repeats FormatedPrintString's routing for one dish at one printer, but without the
            // enabled and computer IP checks. RelatedFoodStyle uses it for package children.
            Template ticket = null;

            foreach (var t in PrinterDispatcherFactory.Instance.Template)
            {
                if (t.Title == templateTitle)
                {
                    ticket = t;
                    break;
                }
            }

            // A missing template, a printer with no linker in it, or a linker with no filters all
            // mean the child is not printed.
            if (ticket == null) return false;
            PrinterLinker printLinker = null;
            foreach (var p in ticket.PrinterLinkers)
            {
                if (p.PrinterTitle == printerTitle)
                {
                    printLinker = p;
                    break;
                }
            }
            if (printLinker == null) return false;
            //首先清楚关联厨打点的菜品
            if (printLinker.Filters.Count == 0) return false;

            bool isDeli = true;
            bool isFoodOutFilter = false;
            List<string> foodMarckks = new List<string>();
            // As in FormatedPrintString, a Dish[...] filter anywhere in the template overrides
            // category routing.
            foodMarckks = TemplateFoodPrinter(ticket.PrinterLinkers, food.DishId);
            if (foodMarckks.Count > 0)
            {
                if (foodMarckks.Contains(printLinker.PrinterTitle))
                {
                    isFoodOutFilter = true;
                }
                else
                {
                    isFoodOutFilter = false;
                }
            }
            else
            {
                //找不到菜品过滤则按类别打印 
                bool isExit = true;
                List<string> catePrinters = new List<string>();
                catePrinters = TemplateFoodCategoryPrinter(ticket.PrinterLinkers, food.CategoryId, out isExit);
                // The (无分类) mark is added to the child object passed in, and RelatedFoodStyle then
                // prints that object.
                if (!isExit)
                {
                    if (string.IsNullOrEmpty(food.Taste))
                    {
                        food.Taste = string.Empty;
                    }
                    if (!food.Taste.Contains("(无分类)"))
                    {
                        food.Taste += "(无分类)";
                    }
                }
                if (catePrinters.Count > 0 && catePrinters.Contains(printLinker.PrinterTitle))
                {
                    isFoodOutFilter = true;
                }
                else
                {
                    isFoodOutFilter = false;
                }
            }

            string[] dlyTicket = null;
            var dly = GetDeliverRelationTicket();
            if (!string.IsNullOrEmpty(dly))
            {
                dlyTicket = dly.Split('|');
            }


            if (dlyTicket != null)
            {
                if (!dlyTicket.Any(s => s.Equals(templateTitle)))
                {
                    isDeli = true;
                }
                else
                {
                    // spaceId is the bill's TableId, passed down from FormatedPrintString through
                    // GetFormatedBody and RelatedFoodStyle.
                    isDeli = TemplateTablePrinter(ticket.PrinterLinkers, spaceId, printLinker.PrinterTitle);
                }
            }
            else
            {
                isDeli = TemplateTablePrinter(ticket.PrinterLinkers, spaceId, printLinker.PrinterTitle);
            }
            // A child prints only if it routes to this printer and the table zone allows it.
            return isFoodOutFilter && isDeli;
        }
        #endregion


    }
}
