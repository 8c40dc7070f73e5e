/*
 * Turns a branch record from the cloud sync service into the local Branch entity. Every field is
 * copied across one to one, and a built-in default print-template document is put in when the
 * incoming template is missing. The method is a private helper on the partial CloudRepository, so
 * code elsewhere in the class hands it SyncBranch objects and gets back either null or a new
 * Branch. Nothing is shared between calls. Each result is built only from the argument passed in,
 * so the order of calls does not matter.
 */
using System.Data.SQLite;

using Quavenor.Contracts.Entry;
using Quavenor.Common;

using Quavenor.Services.WSCloud;

namespace Quavenor.Services.DAL.Repository
{
    public partial class CloudRepository
    {
        #region BranchServiceClient

        /// <summary>
        /// Maps one SyncBranch onto a new Branch through a single object initializer. Each target
        /// property takes the same-named source property except two: GroupImageUrl is filled from
        /// GroupImgUrl, and PrintTemplate gets a fallback value. No other field is defaulted or
        /// validated. For example, a NoticeMins of 0, a null Address or a false CanPrePay reaches
        /// the Branch unchanged. Adding a field to both types means adding a line here as well, or
        /// the local entity keeps that property's default.
        /// </summary>
        private Branch ConvertToBranch(SyncBranch branch)
        {
            // Guards the initializer below. Without this check, the first member access
            // (branch.Id) would throw a NullReferenceException on a null argument. With it, a
            // missing cloud record maps quietly to a missing local one.
            if (branch == null)
            {
                // Null in gives null out, so callers of this helper must be ready for a null
                // Branch rather than an exception or an empty object.
                return null;
            }

            // Property assignments run in the order listed, and each one reads straight from the
            // source, so none depends on another. PrintTemplate is the only one with a choice.
            // string.IsNullOrEmpty treats null and "" alike, so both get the built-in literal. A
            // template of " " is neither null nor empty, so it is kept as is. The fallback is a
            // verbatim string holding a PrinterDispatcher document. It lists templates, each with
            // a title, a print-format body, a fixed ID, an empty PrinterLinkers element,
            // ContainBarCode set to false and BarCodePosition set to 0. The document ends with an
            // empty PhysicalPrinters element, so a defaulted branch has formats but no printers.
            return new Branch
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
                CanCalcBillingViaEndTime = branch.CanCalcBillingViaEndTime,
                CanPurchase = branch.CanPurchase,
                BranchGUID = branch.BranchGUID,
                DefaultDiscountType = branch.DefaultDiscountType,
                DefaultPaymentDecimals = branch.DefaultPaymentDecimals,
                CanPrePay = branch.CanPrePay,
                GenerateSerialNumberWay = branch.GenerateSerialNumberWay,
                CanSecondDisplay = branch.CanSecondDisplay,
                SecondDisplayPort = branch.SecondDisplayPort,
                SecondDisplayRate = branch.SecondDisplayRate,
                CanVisualCard = branch.CanVisualCard,
                VisualCardX = branch.VisualCardX,
                VisualCardY = branch.VisualCardY,
                VisualCardPort = branch.VisualCardPort,
                VisualCardRate = branch.VisualCardRate,
                VisualCardFlow = branch.VisualCardFlow,
                VisualCardType = branch.VisualCardType,
                PrintSetting = branch.PrintSetting,

                PrintTemplate = string.IsNullOrEmpty(branch.PrintTemplate) ? @"&lt;?xml version=&quot;1.0&quot; encoding=&quot;utf-8&quot;?&gt;
&lt;PrinterDispatcher xmlns:xsi=&quot;http://www.w3.org/2001/XMLSchema-instance&quot; xmlns:xsd=&quot;http://www.w3.org/2001/XMLSchema&quot;&gt;
  &lt;PRINT_TEMPLATE_PATH&gt;C:\\working\\Quavenor.POS.PC_V501\\branches\\5.1.0\\EldeNia\\EldeNia\\bin\\Debug\\PrintTemplate\\printerDispatcher.xml&lt;/PRINT_TEMPLATE_PATH&gt;
  &lt;Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;备菜单&lt;/Title&gt;
      &lt;PrintFormat&gt;[备菜单(@Arial,11,@)]

[{1}(@Arial,11,Bold@)]    
开台:{0}  服务员:{5}
整单备注:{4}
─────────────────────
[名称			数量     备注(@Arial,,Bold@)]
|[{0}{2}{4}(@Arial,11,Bold@)]
{5}&lt;/PrintFormat&gt;
      &lt;ID&gt;f06d415e-2a01-4001-bba4-11ff524f8251&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;起菜单&lt;/Title&gt;
      &lt;PrintFormat&gt;[起菜单(@Arial,11,@)]
[~]
[{1}(@Arial,11,Bold@)] 
开台:{0}  服务员:{5}
整单备注:{4}
─────────────────────
[名称			数量     备注(@Arial,,Bold@)]
|[{0}{2}{4}(@Arial,11,Bold@)]
{5}&lt;/PrintFormat&gt;
      &lt;ID&gt;30ad3681-980e-4782-9dae-1805f0e90e33&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;传菜单&lt;/Title&gt;
      &lt;PrintFormat&gt;[传菜单(@Arial,11,@)]
[~]
[{1}({7})(@Arial,11,Bold@)] 
开台:{0}  服务员:{5}
整单备注:{4}
─────────────────────
[名称			数量     备注(@Arial,,Bold@)]
|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;
      &lt;ID&gt;10197cb3-c6c2-4236-8312-987e40736808&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;起菜通知单&lt;/Title&gt;
      &lt;PrintFormat&gt;[{1} 要求起菜(@Arial,11,@)]
时间:{0}&lt;/PrintFormat&gt;
      &lt;ID&gt;8f293b3f-6ec5-4938-9e95-6be4d3088683&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;厨房起菜通知单&lt;/Title&gt;
      &lt;PrintFormat&gt;[厨房起菜通知单(@Arial,11,@)]
[~]
[{1}(@Arial,11,Bold@)]
开台:{0}  服务员:{5}
整单备注:{4}
─────────────────────
[名称			数量     备注(@Arial,,Bold@)]
|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;
      &lt;ID&gt;dc05f19b-679a-4103-8aaa-8e9decfb8754&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;催菜单&lt;/Title&gt;
      &lt;PrintFormat&gt;[催菜单(@Arial,11,@)]
[~]
[{1}(@Arial,11,Bold@)]
开台:{0}  服务员:{5}
催菜:{10}
整单备注:{4}
─────────────────────
[名称			数量     备注(@Arial,,Bold@)]
|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;
      &lt;ID&gt;dc05f19b-679a-4103-8b9a-8e9decfb8754&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;预结账单&lt;/Title&gt;
      &lt;PrintFormat&gt;[{6}结账单(预打印) (@Arial,10,@)]
[~]
[流水号:{12} (@Arial,11,Bold@)]
单号:{2} 客位:{1} 人数:{3}
开台:{0}  服务员:{5}
结账:{8}
─────────────────────
[名称		   单价	  数量	    小计(@Arial,,Bold@)]
|{0}{1,6}	{2,5}	{3,8}
|&lt;/PrintFormat&gt;
      &lt;ID&gt;0a2d6e98-9d04-4dbb-870b-3a729953269a&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;结账单&lt;/Title&gt;
      &lt;PrintFormat&gt;[{6}结账单(@Arial,10,@)]
[~]
[流水号:{12} (@Arial,11,Bold@)]
单号:{2} 客位:{1} 人数:{3}
开台:{0}  服务员:{5}
结账:{8}
─────────────────────
[名称		   单价	  数量	    小计(@Arial,,Bold@)]
|{0}{1,6}	{2,5}	{3,8}
|&lt;/PrintFormat&gt;
      &lt;ID&gt;ffd960c9-5e7e-461b-babd-01e3bce0ebd4&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;排队单&lt;/Title&gt;
      &lt;PrintFormat&gt;[{6}排队单(@Arial,11,@)]
[~]
排队号:{2}   人数:{3}
排队:{0}  服务员:{5}
[名称		   单价	数量	    小计(@Arial,,Bold@)]
|{0}{1,6}	{2,5}	{3,8}
|&lt;/PrintFormat&gt;
      &lt;ID&gt;ffd960c9-5e7e-461b-ba2d-01e3bc20ebd4&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;结账单金额&lt;/Title&gt;
      &lt;PrintFormat&gt;─────────────────────
菜品合计:{0}元

{7}{5}{8}{6}{1}{2}实付金额:{3}{4}&lt;/PrintFormat&gt;
      &lt;ID&gt;b203927f-f679-4bb2-bd80-9c8e2986b490&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;结账单品项&lt;/Title&gt;
      &lt;PrintFormat&gt;{0}:{1}元 {2}&lt;/PrintFormat&gt;
      &lt;ID&gt;a30ee847-5584-4f4e-99ea-c6afd4794832&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;门店信息&lt;/Title&gt;
      &lt;PrintFormat&gt;─────────────────────
地址:{0}
电话:{1}
{2}&lt;/PrintFormat&gt;
      &lt;ID&gt;0cf642d3-0dc5-4f8a-bc39-b8cc572919b1&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;备菜加菜单&lt;/Title&gt;
      &lt;PrintFormat&gt;[备菜加单(@Arial,11,@)]
[~]
[{1}(@Arial,11,Bold@)]
开台:{0}  服务员:{5}
加菜:{10}
整单备注:{4}
─────────────────────
[名称			数量     备注(@Arial,,Bold@)]
|[{0}{2}{4}(@Arial,11,Bold@)]
{5}&lt;/PrintFormat&gt;
      &lt;ID&gt;6c563d80-8112-4a30-92c0-7a38164fe88c&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;退菜单&lt;/Title&gt;
      &lt;PrintFormat&gt;[退菜单(@Arial,11,@)]
[~]
[{1}(@Arial,11,Bold@)]
开台:{0}  服务员:{5}
退菜:{10}
─────────────────────
[名称			数量     备注(@Arial,,Bold@)]
|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;
      &lt;ID&gt;3bd29ea8-15e9-4f82-96d1-7be9492fb2e4&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;传菜加菜单&lt;/Title&gt;
      &lt;PrintFormat&gt;[传菜加单(@Arial,11,@)]
[~]
[{1}({7})(@Arial,11,Bold@)]
开台:{0}  服务员:{5}
客位:{1}
整单备注:{4}
─────────────────────
[名称			数量     备注(@Arial,,Bold@)]
|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;
      &lt;ID&gt;ad7c6078-6efa-46da-85b4-03fed2ec06b2&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;起菜加菜单&lt;/Title&gt;
      &lt;PrintFormat&gt;[起菜加单(@Arial,11,@)]
[~]
[{1}(@Arial,11,Bold@)]
开台:{0}  服务员:{5}
加菜:{10}
整单备注:{4}
─────────────────────
[名称			数量     备注(@Arial,,Bold@)]
|[{0}{2}{4}(@Arial,11,Bold@)]
{5}&lt;/PrintFormat&gt;
      &lt;ID&gt;43b3ade6-3c6f-4c4e-aa08-e9e7a0caeb58&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;传菜退菜单&lt;/Title&gt;
      &lt;PrintFormat&gt;[传菜退单(@Arial,11,@)]
[~]
[{1}({7})(@Arial,11,Bold@)]
开台:{0}  服务员:{5}
退菜:{10}
整单备注:{4}
─────────────────────
[名称			数量     备注(@Arial,,Bold@)]
|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;
      &lt;ID&gt;e1bdbdb8-e29a-4f22-992c-c507d5b5c930&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;转台通知单&lt;/Title&gt;
      &lt;PrintFormat&gt;[{1} 转台至 {9}(@Arial,11,@)]
时间:{0}
─────────────────────
[名称			数量     备注(@Arial,,Bold@)]
|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;
      &lt;ID&gt;f4996545-f95c-47ac-8b1f-cb94dc328300&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;手机点餐通知单&lt;/Title&gt;
      &lt;PrintFormat&gt;[手机点餐通知单(@Arial,11,@)]
[~]
单号:{2}  客位:{1} 
手机号:{11}  人数:{3}
点单:{0}   
整单备注:{4}
[-]
[名称		数量	备注(@Arial,,Bold@)]
|{0}{2}	{4}&lt;/PrintFormat&gt;
      &lt;ID&gt;a4326545-f95c-47ac-8b1f-cb95dc328300&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;排队取号单&lt;/Title&gt;
      &lt;PrintFormat&gt;[{5}就餐排号单(@Arial,11,@)]
-------------------------------------------
门店:{5}          市别:{4}
手机号:{2}      人数:{3}
-------------------------------------------
[              {1}(@Arial,24,Bold@)]

-------------------------------------------
打印时间:{0}&lt;/PrintFormat&gt;
      &lt;ID&gt;a4326545-f95c-47ac-8b1f-cb95dc328320&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;外卖单&lt;/Title&gt;
      &lt;PrintFormat&gt;[{6}外卖单(@Arial,11,@)]
[~]
单号:{2}  外卖单号:{13}
客户:{14} 电话:{16}
订餐时间:{15}
客户地址:{17}

[名称		   单价	数量	    小计(@Arial,,Bold@)]
|{0}{1,6}	{2,5}	{3,8}
|&lt;/PrintFormat&gt;
      &lt;ID&gt;ffd960c9-5e7e-461b-babd-01e3bce0ebd6&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;标签&lt;/Title&gt;
      &lt;PrintFormat&gt;|
名称:{0}
单价:{1}
数量:{2}
备注:{4}&lt;/PrintFormat&gt;
      &lt;ID&gt;e903deeb-c6dd-498a-ab91-22d5e64cc63e&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
    &lt;Template&gt;
      &lt;Title&gt;会员卡信息单&lt;/Title&gt;
      &lt;PrintFormat&gt;
{0}

折 扣:{1}
卡 号:{2}
卡 主:{3}
状 态:{4}
卡内余额:{5}
充值余额:{6}
赠送余额:{7}
发票余额:{8}
卡内积分:{9}
操作单位:{10}
打印时间:{11}
|&lt;/PrintFormat&gt;
      &lt;ID&gt;e904deeb-c7dd-498a-ab91-32d5e65cc63e&lt;/ID&gt;
      &lt;PrinterLinkers /&gt;
      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;
      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;
    &lt;/Template&gt;
  &lt;/Template&gt;
  &lt;PhysicalPrinters&gt;
  &lt;/PhysicalPrinters&gt;
&lt;/PrinterDispatcher&gt;" : branch.PrintTemplate,
            };
        }

        #endregion
    }
}
