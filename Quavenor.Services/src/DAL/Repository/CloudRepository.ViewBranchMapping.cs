/*
 * Maps cloud web-service records into local contract types and downloads branch lists through the
 * SOAP client. ConvertToViewBranch builds a ViewBranch from a SyncBranch one field at a time, and
 * substitutes a built-in XML print-dispatcher template when the branch has none. The download
 * methods call GetWebServiceToken for each service call and pass the returned arrays through
 * private converters. They return lists that are never null: a null or empty reply from the
 * service simply adds nothing. Dish categories and dishes each come from two calls, regular items
 * first and package items second, so package entries always sit at the end of the result.
 * Exceptions from the service calls or converters are rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services.WSCloud;

namespace Quavenor.Services.DAL.Repository
{
    public partial class CloudRepository
    {
        /// <summary>
        /// Builds the view object for one branch. Almost every property is copied across under the
        /// same name. GroupImgUrl is the exception and lands in GroupImageUrl. PrintTemplate is the
        /// other exception: it is replaced by a default when it is blank. A new setting added to
        /// SyncBranch or ViewBranch has to be added to this initializer, or it silently stays at
        /// its default value on the view side.
        /// </summary>
        private ViewBranch ConvertToViewBranch(SyncBranch branch)
        {
            // A missing branch maps to a missing view rather than an exception. Callers must
            // therefore check the result for null before reading any setting from it.
            if (branch == null)
            {
                // Returning here skips the whole initializer, including the print-template
                // fallback, so a null branch never yields a default template.
                return null;
            }

            // PrintTemplate is tested with string.IsNullOrEmpty, so both null and "" select the
            // built-in XML default. A string holding only spaces counts as set and is passed
            // through unchanged. The default is a PrinterDispatcher document with one Template
            // element per ticket type; each has a Title, a PrintFormat body, an ID and an empty
            // PrinterLinkers. Its PhysicalPrinters section is empty, so a branch without a saved
            // template gets layouts but no printer bound to them. The bodies use numbered
            // placeholders such as {1} and aligned ones such as {1,6}, so renumbering one changes
            // which value lands in that slot.
            return new ViewBranch
            {
                Id = branch.Id,
                Name = branch.Name,
                Phone = branch.Phone,
                Address = branch.Address,
                ImgUrl = branch.ImgUrl,
                Memo = branch.Memo,
                Principal = branch.Principal,
                QQ = branch.QQ,
                GroupImageUrl = branch.GroupImgUrl,
                IsMBill = branch.IsMBill,
                IsMBook = branch.IsMBook,
                IsMQueue = branch.IsMQueue,
                CanClearTable = branch.CanClearTable,
                CanNoticeFood = branch.CanNoticeFood,
                NoticeMins = branch.NoticeMins,
                CanCallFood = branch.CanCallFood,
                CanSendedAuth = branch.CanSendedAuth,
                GroupId = branch.GroupId,
                CanDayReverse = branch.CanDayReverse,
                CanMemberAuth = branch.CanMemberAuth,
                CanAutoAuth = branch.CanAutoAuth,
                ShowPackageDetail = branch.ShowPackageDetail,
                IsDoubleScreen = branch.IsDoubleScreen,
                CanWxProcess = branch.CanWxProcess,
                CanDiscountMinimumConsumption = branch.CanDiscountMinimumConsumption,
                CanDiscountTimingCharge = branch.CanDiscountTimingCharge,
                CanConfineChange = branch.CanConfineChange,
                CanShowMemberPrice = branch.CanShowMemberPrice,
                CardCategoryId = branch.CardCategoryId,
                CanCalcBillingViaEndTime = branch.CanCalcBillingViaEndTime, // 默认开单时间是否使用结单时间计算
                CanPurchase = branch.CanPurchase,
                BranchGUID = branch.BranchGUID, //门店GUID
                DefaultDiscountType = branch.DefaultDiscountType,// 默认折扣类型
                DefaultPaymentDecimals = branch.DefaultPaymentDecimals,// 默认抹零类型
                CanPrePay = branch.CanPrePay,//允许临时收银
                GenerateSerialNumberWay = branch.GenerateSerialNumberWay,//排队取号方式
                CanSecondDisplay = branch.CanSecondDisplay,//允许客显
                SecondDisplayPort = branch.SecondDisplayPort,//客显端口
                SecondDisplayRate = branch.SecondDisplayRate,//客显默认波特率
                CanVisualCard = branch.CanVisualCard,
                VisualCardX = branch.VisualCardX,
                VisualCardY = branch.VisualCardY,
                VisualCardPort = branch.VisualCardPort,
                VisualCardRate = branch.VisualCardRate,
                VisualCardFlow = branch.VisualCardFlow,
                VisualCardType = branch.VisualCardType,
                PrintSetting = branch.PrintSetting,
                PrintTemplate = string.IsNullOrEmpty(branch.PrintTemplate)
                ? "&lt;?xml version=&quot;1.0&quot; encoding=&quot;utf-8&quot;?&gt;\r\n" +
                  "&lt;PrinterDispatcher xmlns:xsi=&quot;http://www.w3.org/2001/XMLSchema-instance&quot; xmlns:xsd=&quot;http://www.w3.org/2001/XMLSchema&quot;&gt;\r\n" +
                  "  &lt;PRINT_TEMPLATE_PATH&gt;C:\\\\working\\\\Quavenor.POS.PC_V501\\\\branches\\\\5.1.0\\\\EldeNia\\\\EldeNia\\\\bin\\\\Debug\\\\PrintTemplate\\\\printerDispatcher.xml&lt;/PRINT_TEMPLATE_PATH&gt;\r\n" +
                  "  &lt;Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;备菜单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[备菜单(@Arial,11,@)]\r\n" +
                  "\r\n" +
                  "[{1}(@Arial,11,Bold@)]    \r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "整单备注:{4}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t\t数量     备注(@Arial,,Bold@)]\r\n" +
                  "|[{0}{2}{4}(@Arial,11,Bold@)]\r\n" +
                  "{5}&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;f06d415e-2a01-4001-bba4-11ff524f8251&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;起菜单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[起菜单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "[{1}(@Arial,11,Bold@)] \r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "整单备注:{4}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t\t数量     备注(@Arial,,Bold@)]\r\n" +
                  "|[{0}{2}{4}(@Arial,11,Bold@)]\r\n" +
                  "{5}&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;30ad3681-980e-4782-9dae-1805f0e90e33&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;传菜单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[传菜单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "[{1}({7})(@Arial,11,Bold@)] \r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "整单备注:{4}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t\t数量     备注(@Arial,,Bold@)]\r\n" +
                  "|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;10197cb3-c6c2-4236-8312-987e40736808&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;起菜通知单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[{1} 要求起菜(@Arial,11,@)]\r\n" +
                  "时间:{0}&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;8f293b3f-6ec5-4938-9e95-6be4d3088683&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;厨房起菜通知单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[厨房起菜通知单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "[{1}(@Arial,11,Bold@)]\r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "整单备注:{4}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t\t数量     备注(@Arial,,Bold@)]\r\n" +
                  "|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;dc05f19b-679a-4103-8aaa-8e9decfb8754&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;催菜单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[催菜单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "[{1}(@Arial,11,Bold@)]\r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "催菜:{10}\r\n" +
                  "整单备注:{4}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t\t数量     备注(@Arial,,Bold@)]\r\n" +
                  "|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;dc05f19b-679a-4103-8b9a-8e9decfb8754&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;预结账单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[{6}结账单(预打印) (@Arial,10,@)]\r\n" +
                  "[~]\r\n" +
                  "[流水号:{12} (@Arial,11,Bold@)]\r\n" +
                  "单号:{2} 客位:{1} 人数:{3}\r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "结账:{8}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t   单价\t  数量\t    小计(@Arial,,Bold@)]\r\n" +
                  "|{0}{1,6}\t{2,5}\t{3,8}\r\n" +
                  "|&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;0a2d6e98-9d04-4dbb-870b-3a729953269a&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;结账单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[{6}结账单(@Arial,10,@)]\r\n" +
                  "[~]\r\n" +
                  "[流水号:{12} (@Arial,11,Bold@)]\r\n" +
                  "单号:{2} 客位:{1} 人数:{3}\r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "结账:{8}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t   单价\t  数量\t    小计(@Arial,,Bold@)]\r\n" +
                  "|{0}{1,6}\t{2,5}\t{3,8}\r\n" +
                  "|&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;ffd960c9-5e7e-461b-babd-01e3bce0ebd4&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;排队单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[{6}排队单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "排队号:{2}   人数:{3}\r\n" +
                  "排队:{0}  服务员:{5}\r\n" +
                  "[名称\t\t   单价\t数量\t    小计(@Arial,,Bold@)]\r\n" +
                  "|{0}{1,6}\t{2,5}\t{3,8}\r\n" +
                  "|&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;ffd960c9-5e7e-461b-ba2d-01e3bc20ebd4&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;结账单金额&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;─────────────────────\r\n" +
                  "菜品合计:{0}元\r\n" +
                  "\r\n" +
                  "{7}{5}{8}{6}{1}{2}实付金额:{3}{4}&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;b203927f-f679-4bb2-bd80-9c8e2986b490&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;结账单品项&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;{0}:{1}元 {2}&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;a30ee847-5584-4f4e-99ea-c6afd4794832&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;门店信息&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;─────────────────────\r\n" +
                  "地址:{0}\r\n" +
                  "电话:{1}\r\n" +
                  "{2}&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;0cf642d3-0dc5-4f8a-bc39-b8cc572919b1&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;备菜加菜单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[备菜加单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "[{1}(@Arial,11,Bold@)]\r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "加菜:{10}\r\n" +
                  "整单备注:{4}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t\t数量     备注(@Arial,,Bold@)]\r\n" +
                  "|[{0}{2}{4}(@Arial,11,Bold@)]\r\n" +
                  "{5}&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;6c563d80-8112-4a30-92c0-7a38164fe88c&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;退菜单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[退菜单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "[{1}(@Arial,11,Bold@)]\r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "退菜:{10}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t\t数量     备注(@Arial,,Bold@)]\r\n" +
                  "|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;3bd29ea8-15e9-4f82-96d1-7be9492fb2e4&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;传菜加菜单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[传菜加单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "[{1}({7})(@Arial,11,Bold@)]\r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "客位:{1}\r\n" +
                  "整单备注:{4}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t\t数量     备注(@Arial,,Bold@)]\r\n" +
                  "|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;ad7c6078-6efa-46da-85b4-03fed2ec06b2&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;起菜加菜单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[起菜加单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "[{1}(@Arial,11,Bold@)]\r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "加菜:{10}\r\n" +
                  "整单备注:{4}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t\t数量     备注(@Arial,,Bold@)]\r\n" +
                  "|[{0}{2}{4}(@Arial,11,Bold@)]\r\n" +
                  "{5}&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;43b3ade6-3c6f-4c4e-aa08-e9e7a0caeb58&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;传菜退菜单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[传菜退单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "[{1}({7})(@Arial,11,Bold@)]\r\n" +
                  "开台:{0}  服务员:{5}\r\n" +
                  "退菜:{10}\r\n" +
                  "整单备注:{4}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t\t数量     备注(@Arial,,Bold@)]\r\n" +
                  "|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;e1bdbdb8-e29a-4f22-992c-c507d5b5c930&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;转台通知单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[{1} 转台至 {9}(@Arial,11,@)]\r\n" +
                  "时间:{0}\r\n" +
                  "─────────────────────\r\n" +
                  "[名称\t\t\t数量     备注(@Arial,,Bold@)]\r\n" +
                  "|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;f4996545-f95c-47ac-8b1f-cb94dc328300&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;手机点餐通知单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[手机点餐通知单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "单号:{2}  客位:{1} \r\n" +
                  "手机号:{11}  人数:{3}\r\n" +
                  "点单:{0}   \r\n" +
                  "整单备注:{4}\r\n" +
                  "[-]\r\n" +
                  "[名称\t\t数量\t备注(@Arial,,Bold@)]\r\n" +
                  "|{0}{2}\t{4}&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;a4326545-f95c-47ac-8b1f-cb95dc328300&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;排队取号单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[{5}就餐排号单(@Arial,11,@)]\r\n" +
                  "-------------------------------------------\r\n" +
                  "门店:{5}          市别:{4}\r\n" +
                  "手机号:{2}      人数:{3}\r\n" +
                  "-------------------------------------------\r\n" +
                  "[              {1}(@Arial,24,Bold@)]\r\n" +
                  "\r\n" +
                  "-------------------------------------------\r\n" +
                  "打印时间:{0}&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;a4326545-f95c-47ac-8b1f-cb95dc328320&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;外卖单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;[{6}外卖单(@Arial,11,@)]\r\n" +
                  "[~]\r\n" +
                  "单号:{2}  外卖单号:{13}\r\n" +
                  "客户:{14} 电话:{16}\r\n" +
                  "订餐时间:{15}\r\n" +
                  "客户地址:{17}\r\n" +
                  "\r\n" +
                  "[名称\t\t   单价\t数量\t    小计(@Arial,,Bold@)]\r\n" +
                  "|{0}{1,6}\t{2,5}\t{3,8}\r\n" +
                  "|&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;ffd960c9-5e7e-461b-babd-01e3bce0ebd6&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;标签&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;|\r\n" +
                  "名称:{0}\r\n" +
                  "单价:{1}\r\n" +
                  "数量:{2}\r\n" +
                  "备注:{4}&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;e903deeb-c6dd-498a-ab91-22d5e64cc63e&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "    &lt;Template&gt;\r\n" +
                  "      &lt;Title&gt;会员卡信息单&lt;/Title&gt;\r\n" +
                  "      &lt;PrintFormat&gt;\r\n" +
                  "{0}\r\n" +
                  "\r\n" +
                  "折 扣:{1}\r\n" +
                  "卡 号:{2}\r\n" +
                  "卡 主:{3}\r\n" +
                  "状 态:{4}\r\n" +
                  "卡内余额:{5}\r\n" +
                  "充值余额:{6}\r\n" +
                  "赠送余额:{7}\r\n" +
                  "发票余额:{8}\r\n" +
                  "卡内积分:{9}\r\n" +
                  "操作单位:{10}\r\n" +
                  "打印时间:{11}\r\n" +
                  "|&lt;/PrintFormat&gt;\r\n" +
                  "      &lt;ID&gt;e904deeb-c7dd-498a-ab91-32d5e65cc63e&lt;/ID&gt;\r\n" +
                  "      &lt;PrinterLinkers /&gt;\r\n" +
                  "      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;\r\n" +
                  "      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;\r\n" +
                  "    &lt;/Template&gt;\r\n" +
                  "  &lt;/Template&gt;\r\n" +
                  "  &lt;PhysicalPrinters&gt;\r\n" +
                  "  &lt;/PhysicalPrinters&gt;\r\n" +
                  "&lt;/PrinterDispatcher&gt;"
                : branch.PrintTemplate,
                RegistKey = branch.RegistKey
            };
        }

        /// <summary>
        /// Fetches the poster list for the branch tied to the current web-service token and maps it
        /// to Poster objects. The result is never null, because ConvertToPoster turns a null or
        /// empty reply into an empty list.
        /// </summary>
        public List<Poster> DownloadPosterList()
        {
            // The catch block only rethrows. A failing SOAP call, token lookup or conversion
            // therefore reaches the caller with its original exception type; it is not logged here
            // or turned into an empty list.
            try
            {
                int num = 0;
                // GetWebServiceToken is evaluated as an argument, so the token is fetched right
                // before this call. Any failure while getting it also falls into the catch below.
                var posters = SoapClient.GetPostersByBranchId(GetWebServiceToken(), out num);
                return ConvertToPoster(posters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps each GroupPoster to a Poster and keeps the order the service returned. Only four
        /// values are carried over (PosterId, Name, PageIndex and PageSite), and PosterId becomes
        /// Id.
        /// </summary>
        private List<Poster> ConvertToPoster(GroupPoster[] posters)
        {
            // A null array and a zero-length array both give a new empty list. This lets
            // DownloadPosterList return the value with no null check of its own.
            if (posters == null || posters.Length == 0)
            {
                return new List<Poster>();
            }

            // ToList runs the projection immediately, so the returned list holds finished Poster
            // objects rather than a lazy query over the service array. For example, two
            // GroupPoster entries in give two Poster entries out, in the same order.
            return posters.Select(pt => new Poster
                {
                    Id = pt.PosterId,
                    Name = pt.Name,
                    PageIndex = pt.PageIndex,
                    PageSite = pt.PageSite
                }).ToList();
        }

        /// <summary>
        /// Builds one flat category list from two service calls. Regular dish categories come
        /// first, then package categories; both are DishCategory objects, told apart by IsPackage.
        /// For example, three dish categories and two package categories give a five-item list
        /// whose last two entries have IsPackage set to true.
        /// </summary>
        public List<DishCategory> DownloadDishCategoryList()
        {
            // If either call or either conversion throws, the partly filled list is dropped and
            // the exception goes to the caller. The method never returns a list with only the
            // regular categories because the package call failed.
            try
            {
                int num = 0;

                //下载菜品类别
                var res = new List<DishCategory>();
                // This call runs before the package-category call. The order of the two AddRange
                // steps fixes the order of the returned list, so swapping them would move package
                // categories to the front.
                SyncDishCategory[] category = SoapClient.GetDishCategory(GetWebServiceToken(), out num);
                // A null or empty reply adds nothing. The method then goes on to the package
                // categories instead of returning early.
                if (category != null && category.Length > 0)
                {
                    // ConvertToDishCategory sets IsPackage to false on every item added here,
                    // which is what keeps these apart from the entries added below.
                    res.AddRange(this.ConvertToDishCategory(category));
                }

                //下载套餐类别                              
                var packageCategory = SoapClient.GetBranchPackageCategory(GetWebServiceToken(), out num);

                // Same guard as above. If no package categories come back, the regular ones alone
                // make up the full result.
                if (packageCategory != null && packageCategory.Length > 0)
                {
                    // These entries come from ConvertToPackageCategory with IsPackage set to true,
                    // appended after all regular categories.
                    res.AddRange(ConvertToPackageCategory(packageCategory));
                }

                // Always a list, and empty only when both replies were null or empty.
                return res;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies regular dish categories to DishCategory one field at a time, in service order,
        /// and marks each one as not a package.
        /// </summary>
        private List<DishCategory> ConvertToDishCategory(SyncDishCategory[] category)
        {
            // The array is checked again here, so the Select below never runs on a null array even
            // if another caller skips the check.
            if (category == null || category.Length == 0)
            {
                return new List<DishCategory>();
            }

            // The nullable DiscountRate and ScoreRate fall back to 0 when the service sends no
            // value. A rate of null becomes 0, while a rate of 0.9 stays 0.9, so a 0 in the result
            // can mean either no value sent or an explicit zero. Name1, Name2 and Name3 pass
            // through unchanged.
            return category.Select(c => new DishCategory
                {
                    Id = c.Id,
                    CategoryId = c.CategoryId,
                    Name = c.Name,
                    Code = c.Code,
                    IsDiscount = c.IsDiscount,
                    DiscountRate = c.DiscountRate ?? 0,
                    IsScore = c.IsScore,
                    ScoreRate = c.ScoreRate ?? 0,
                    SearchPath = c.SearchPath,
                    IsPackage = false,
                    CountType = c.CountType,
                    IsMinimumConsumption = c.IsMinimumConsumption,
                        Name1 = c.Name1,
                        Name2 = c.Name2,
                        Name3 = c.Name3,
                    PrintSequence = c.PrintSequence
                }).ToList();
        }

        /// <summary>
        /// Mirrors ConvertToDishCategory for SyncPackageCategory and produces the same DishCategory
        /// shape, so package and regular categories can share one list. The only fixed difference
        /// in the output is IsPackage set to true.
        /// </summary>
        private List<DishCategory> ConvertToPackageCategory(SyncPackageCategory[] categories)
        {
            // Both null and empty input give an empty list, just like the regular-category
            // converter.
            if (categories == null || categories.Length == 0)
            {
                return new List<DishCategory>();
            }

            // The same null-to-0 rule applies to DiscountRate and ScoreRate. A field added to
            // DishCategory has to be mapped in both converters, or the two kinds of category will
            // carry different data.
            return categories.Select(c => new DishCategory
            {
                Id = c.Id,
                CategoryId = c.CategoryId,
                Name = c.Name,
                Code = c.Code,
                IsDiscount = c.IsDiscount,
                DiscountRate = c.DiscountRate ?? 0,
                IsScore = c.IsScore,
                ScoreRate = c.ScoreRate ?? 0,
                SearchPath = c.SearchPath,
                IsPackage = true,
                CountType = c.CountType,
                IsMinimumConsumption = c.IsMinimumConsumption,
                    Name1 = c.Name1,
                    Name2 = c.Name2,
                    Name3 = c.Name3,
                PrintSequence = c.PrintSequence
            }).ToList();
        }

        /// <summary>
        /// Gathers regular dishes and package dishes into one Dish list, with regular dishes first.
        /// The per-item mapping happens in ConvertToDish and ConvertToPackage; this method only
        /// sets the order and skips empty replies.
        /// </summary>
        public List<Dish> DownloadDishList()
        {
            // As in the other downloads, any exception from either service call or either
            // converter is rethrown, and the partly built list is discarded.
            try
            {
                int num = 0;
                string message = string.Empty;
                // Starting from a new list means the method returns an empty list, not null, when
                // both replies are empty.
                var dishes = new List<Dish>();

                // Regular dishes arrive as Simple records, fetched with their own call to
                // GetWebServiceToken.
                Simple[] normaldishes = SoapClient.GetBranchDishes(GetWebServiceToken(), out num);
                // A null or empty reply is skipped, so a branch with no regular dishes still gets
                // its package dishes below.
                if (normaldishes != null && normaldishes.Length > 0)
                {
                    dishes.AddRange(this.ConvertToDish(normaldishes));
                }

                // Package dishes arrive as Complex records from a separate call, made only after
                // the regular-dish call has succeeded.
                Complex[] packages = SoapClient.GetBranchPackageDishes(GetWebServiceToken(), out num, out message);
                if (packages != null && packages.Length > 0)
                {
                    // Appended after the regular dishes, so every package dish sits at the end of
                    // the returned list.
                    dishes.AddRange(this.ConvertToPackage(packages));
                }

                // Never null. For example, four regular dishes and one package give a five-item
                // list whose last item came from ConvertToPackage.
                return dishes;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
