/*
 * Loads, saves, clears and syncs a branch's printer template set and its print settings.
 * Printer_GetTemplate reads the branch's stored template text and falls back to a built-in default
 * when that text is blank. It then undoes the storage escaping and deserializes the result into a
 * PrinterDispatcher. Printer_SaveTemplate goes the other way: it serializes a dispatcher to an XML
 * file beside the executing assembly, makes it the factory's current instance, reads the file
 * back, escapes the text, stores it on the branch record and deletes the file. The upload methods
 * send the stored strings to the cloud repository unchanged, and the two print-setting savers keep
 * a JSON dictionary of named settings per branch, changing one key per call.
 */
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services.Printer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml.Serialization;

namespace Quavenor.Services
{
    public partial class PosService : IPosService
    {
        /// <summary>
        /// 获取打印机设置模板
        /// </summary>
        /// <returns></returns>       
        public PrinterDispatcher Printer_GetTemplate()
        {
            // Created before the try block, so any failure swallowed below returns this empty
            // dispatcher and never null. Failures include a missing branch, a repository error or
            // malformed XML after decoding. If deserialization throws, the caller also gets this
            // empty object and not a partial result.
            PrinterDispatcher printerDispatcher = new PrinterDispatcher();            
            try
            {
                // Template text is stored per branch and looked up by the branch Id, so every
                // template call here works on whichever branch GetBranch returns.
                Branch branch = GetBranch();
                // The stored text is in escaped form, with markup as HTML entities and backslashes
                // doubled. It is not plain XML and cannot be fed to the serializer until the two
                // decoding steps below have run.
                string printTemplateXmlString = DALContext.BranchRepository.GetPrintTemplate(branch.Id);
                // Whitespace-only or missing (null) stored text falls back to the default.
                if (string.IsNullOrWhiteSpace(printTemplateXmlString))
                {
                    // This default set is kept in the same escaped form the database holds: markup
                    // as HTML entities, line breaks as &#13;&#10; and every backslash doubled.
                    // That lets the decoding below handle both sources the same way, so edit it in
                    // that form. A "\\\\" in source is two backslashes in the text and becomes one
                    // on load. A "\t" is already a real tab, so the halving never touches it.
                    // PRINT_TEMPLATE_PATH here is replaced by GetPath() whenever the set is saved.
                    printTemplateXmlString = "&lt;?xml version=&quot;1.0&quot; encoding=&quot;utf-8&quot;?&gt;" +
"&#13;&#10;&lt;PrinterDispatcher xmlns:xsi=&quot;http://www.w3.org/2001/XMLSchema-instance&quot; xmlns:xsd=&quot;http://www.w3.org/2001/XMLSchema&quot;&gt;" +
"&#13;&#10;  &lt;PRINT_TEMPLATE_PATH&gt;C:\\\\working\\\\Quavenor.POS.PC_V501\\\\branches\\\\5.1.0\\\\EldeNia\\\\EldeNia\\\\bin\\\\Debug\\" +
"\\PrintTemplate\\\\printerDispatcher.xml&lt;/PRINT_TEMPLATE_PATH&gt;" +
"&#13;&#10;  &lt;Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;备菜单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[备菜单(@Arial,11,@)]" +
"&#13;&#10;" +
"&#13;&#10;[{1}(@Arial,11,Bold@)]    " +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;整单备注:{4}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t\t数量     备注(@Arial,,Bold@)]" +
"&#13;&#10;|[{0}{2}{4}(@Arial,11,Bold@)]" +
"&#13;&#10;{5}&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;f06d415e-2a01-4001-bba4-11ff524f8251&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;起菜单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[起菜单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;[{1}(@Arial,11,Bold@)] " +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;整单备注:{4}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t\t数量     备注(@Arial,,Bold@)]" +
"&#13;&#10;|[{0}{2}{4}(@Arial,11,Bold@)]" +
"&#13;&#10;{5}&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;30ad3681-980e-4782-9dae-1805f0e90e33&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;传菜单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[传菜单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;[{1}({7})(@Arial,11,Bold@)] " +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;整单备注:{4}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t\t数量     备注(@Arial,,Bold@)]" +
"&#13;&#10;|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;10197cb3-c6c2-4236-8312-987e40736808&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;起菜通知单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[{1} 要求起菜(@Arial,11,@)]" +
"&#13;&#10;时间:{0}&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;8f293b3f-6ec5-4938-9e95-6be4d3088683&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;厨房起菜通知单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[厨房起菜通知单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;[{1}(@Arial,11,Bold@)]" +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;整单备注:{4}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t\t数量     备注(@Arial,,Bold@)]" +
"&#13;&#10;|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;dc05f19b-679a-4103-8aaa-8e9decfb8754&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;催菜单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[催菜单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;[{1}(@Arial,11,Bold@)]" +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;催菜:{10}" +
"&#13;&#10;整单备注:{4}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t\t数量     备注(@Arial,,Bold@)]" +
"&#13;&#10;|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;dc05f19b-679a-4103-8b9a-8e9decfb8754&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;预结账单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[{6}结账单(预打印) (@Arial,10,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;[流水号:{12} (@Arial,11,Bold@)]" +
"&#13;&#10;单号:{2} 客位:{1} 人数:{3}" +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;结账:{8}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t   单价\t  数量\t    小计(@Arial,,Bold@)]" +
"&#13;&#10;|{0}{1,6}\t{2,5}\t{3,8}" +
"&#13;&#10;|&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;0a2d6e98-9d04-4dbb-870b-3a729953269a&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;结账单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[{6}结账单(@Arial,10,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;[流水号:{12} (@Arial,11,Bold@)]" +
"&#13;&#10;单号:{2} 客位:{1} 人数:{3}" +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;结账:{8}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t   单价\t  数量\t    小计(@Arial,,Bold@)]" +
"&#13;&#10;|{0}{1,6}\t{2,5}\t{3,8}" +
"&#13;&#10;|&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;ffd960c9-5e7e-461b-babd-01e3bce0ebd4&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;排队单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[{6}排队单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;排队号:{2}   人数:{3}" +
"&#13;&#10;排队:{0}  服务员:{5}" +
"&#13;&#10;[名称\t\t   单价\t数量\t    小计(@Arial,,Bold@)]" +
"&#13;&#10;|{0}{1,6}\t{2,5}\t{3,8}" +
"&#13;&#10;|&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;ffd960c9-5e7e-461b-ba2d-01e3bc20ebd4&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;结账单金额&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;─────────────────────" +
"&#13;&#10;菜品合计:{0}元" +
"&#13;&#10;" +
"&#13;&#10;{7}{5}{8}{6}{1}{2}实付金额:{3}{4}&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;b203927f-f679-4bb2-bd80-9c8e2986b490&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;结账单品项&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;{0}:{1}元 {2}&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;a30ee847-5584-4f4e-99ea-c6afd4794832&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;门店信息&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;─────────────────────" +
"&#13;&#10;地址:{0}" +
"&#13;&#10;电话:{1}" +
"&#13;&#10;{2}&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;0cf642d3-0dc5-4f8a-bc39-b8cc572919b1&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;备菜加菜单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[备菜加单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;[{1}(@Arial,11,Bold@)]" +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;加菜:{10}" +
"&#13;&#10;整单备注:{4}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t\t数量     备注(@Arial,,Bold@)]" +
"&#13;&#10;|[{0}{2}{4}(@Arial,11,Bold@)]" +
"&#13;&#10;{5}&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;6c563d80-8112-4a30-92c0-7a38164fe88c&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;退菜单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[退菜单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;[{1}(@Arial,11,Bold@)]" +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;退菜:{10}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t\t数量     备注(@Arial,,Bold@)]" +
"&#13;&#10;|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;3bd29ea8-15e9-4f82-96d1-7be9492fb2e4&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;传菜加菜单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[传菜加单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;[{1}({7})(@Arial,11,Bold@)]" +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;客位:{1}" +
"&#13;&#10;整单备注:{4}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t\t数量     备注(@Arial,,Bold@)]" +
"&#13;&#10;|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;ad7c6078-6efa-46da-85b4-03fed2ec06b2&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;起菜加菜单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[起菜加单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;[{1}(@Arial,11,Bold@)]" +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;加菜:{10}" +
"&#13;&#10;整单备注:{4}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t\t数量     备注(@Arial,,Bold@)]" +
"&#13;&#10;|[{0}{2}{4}(@Arial,11,Bold@)]" +
"&#13;&#10;{5}&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;43b3ade6-3c6f-4c4e-aa08-e9e7a0caeb58&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;传菜退菜单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[传菜退单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;[{1}({7})(@Arial,11,Bold@)]" +
"&#13;&#10;开台:{0}  服务员:{5}" +
"&#13;&#10;退菜:{10}" +
"&#13;&#10;整单备注:{4}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t\t数量     备注(@Arial,,Bold@)]" +
"&#13;&#10;|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;e1bdbdb8-e29a-4f22-992c-c507d5b5c930&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;转台通知单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[{1} 转台至 {9}(@Arial,11,@)]" +
"&#13;&#10;时间:{0}" +
"&#13;&#10;─────────────────────" +
"&#13;&#10;[名称\t\t\t数量     备注(@Arial,,Bold@)]" +
"&#13;&#10;|[{0}{2}{4}(@Arial,11,Bold@)]&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;f4996545-f95c-47ac-8b1f-cb94dc328300&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;手机点餐通知单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[手机点餐通知单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;单号:{2}  客位:{1} " +
"&#13;&#10;手机号:{11}  人数:{3}" +
"&#13;&#10;点单:{0}   " +
"&#13;&#10;整单备注:{4}" +
"&#13;&#10;[-]" +
"&#13;&#10;[名称\t\t数量\t备注(@Arial,,Bold@)]" +
"&#13;&#10;|{0}{2}\t{4}&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;a4326545-f95c-47ac-8b1f-cb95dc328300&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;排队取号单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[{5}就餐排号单(@Arial,11,@)]" +
"&#13;&#10;-------------------------------------------" +
"&#13;&#10;门店:{5}          市别:{4}" +
"&#13;&#10;手机号:{2}      人数:{3}" +
"&#13;&#10;-------------------------------------------" +
"&#13;&#10;[              {1}(@Arial,24,Bold@)]" +
"&#13;&#10;" +
"&#13;&#10;-------------------------------------------" +
"&#13;&#10;打印时间:{0}&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;a4326545-f95c-47ac-8b1f-cb95dc328320&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;外卖单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;[{6}外卖单(@Arial,11,@)]" +
"&#13;&#10;[~]" +
"&#13;&#10;单号:{2}  外卖单号:{13}" +
"&#13;&#10;客户:{14} 电话:{16}" +
"&#13;&#10;订餐时间:{15}" +
"&#13;&#10;客户地址:{17}" +
"&#13;&#10;" +
"&#13;&#10;[名称\t\t   单价\t数量\t    小计(@Arial,,Bold@)]" +
"&#13;&#10;|{0}{1,6}\t{2,5}\t{3,8}" +
"&#13;&#10;|&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;ffd960c9-5e7e-461b-babd-01e3bce0ebd6&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;标签&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;|" +
"&#13;&#10;名称:{0}" +
"&#13;&#10;单价:{1}" +
"&#13;&#10;数量:{2}" +
"&#13;&#10;备注:{4}&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;e903deeb-c6dd-498a-ab91-22d5e64cc63e&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;    &lt;Template&gt;" +
"&#13;&#10;      &lt;Title&gt;会员卡信息单&lt;/Title&gt;" +
"&#13;&#10;      &lt;PrintFormat&gt;" +
"&#13;&#10;{0}" +
"&#13;&#10;" +
"&#13;&#10;折 扣:{1}" +
"&#13;&#10;卡 号:{2}" +
"&#13;&#10;卡 主:{3}" +
"&#13;&#10;状 态:{4}" +
"&#13;&#10;卡内余额:{5}" +
"&#13;&#10;充值余额:{6}" +
"&#13;&#10;赠送余额:{7}" +
"&#13;&#10;发票余额:{8}" +
"&#13;&#10;卡内积分:{9}" +
"&#13;&#10;操作单位:{10}" +
"&#13;&#10;打印时间:{11}" +
"&#13;&#10;|&lt;/PrintFormat&gt;" +
"&#13;&#10;      &lt;ID&gt;e904deeb-c7dd-498a-ab91-32d5e65cc63e&lt;/ID&gt;" +
"&#13;&#10;      &lt;PrinterLinkers /&gt;" +
"&#13;&#10;      &lt;ContainBarCode&gt;false&lt;/ContainBarCode&gt;" +
"&#13;&#10;      &lt;BarCodePosition&gt;0&lt;/BarCodePosition&gt;" +
"&#13;&#10;    &lt;/Template&gt;" +
"&#13;&#10;  &lt;/Template&gt;" +
"&#13;&#10;  &lt;PhysicalPrinters&gt;" +
"&#13;&#10;  &lt;/PhysicalPrinters&gt;" +
"&#13;&#10;&lt;/PrinterDispatcher&gt;";
                }
                if (!string.IsNullOrWhiteSpace(printTemplateXmlString))
                {
                    // The serializer is built for the PrinterDispatcher root. Element names in the
                    // text, such as PRINT_TEMPLATE_PATH, Template and PhysicalPrinters, must match
                    // that type's members, or those values are dropped or the call throws.
                    var xs = new XmlSerializer(typeof(PrinterDispatcher));
                    // Reverses the storage escaping done in Printer_SaveTemplate. Entities go back
                    // to markup and CR LF, then each doubled backslash goes back to one. Example:
                    // &lt;A&gt;x\\y&lt;/A&gt; becomes <A>x\y</A>.
                    printTemplateXmlString = HttpUtility.HtmlDecode(printTemplateXmlString);
                    // This runs after HtmlDecode, which is the mirror of the save path, where
                    // backslashes are doubled after HtmlEncode. HTML entity handling neither makes
                    // nor removes backslashes, so the two steps do not interfere with each other.
                    printTemplateXmlString = printTemplateXmlString.Replace("\\\\", "\\");
                    // The decoded text declares encoding utf-8, so encoding the bytes as UTF-8
                    // keeps the declaration and the actual bytes in agreement when the serializer
                    // reads the stream. The Chinese titles and box-drawing characters depend on
                    // that match.
                    var byteArray = Encoding.UTF8.GetBytes(printTemplateXmlString);
                    var stream = new System.IO.MemoryStream(byteArray);
                    // On success this replaces the empty dispatcher from the top of the method.
                    // Any exception here goes to the silent catch, and the empty one is returned
                    // instead.
                    printerDispatcher = (PrinterDispatcher)xs.Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                
            }
            // Callers get no signal of failure: an empty dispatcher comes back both when loading
            // failed and when the stored set really had no templates.
            return printerDispatcher;
        }

        /// <summary>
        /// 保存打印机设置
        /// </summary>
        /// <param name="pd"></param>
        public bool Printer_SaveTemplate(PrinterDispatcher pd)
        {
            try
            {
                // Any path the caller set is overwritten. The file therefore always goes under the
                // executing assembly's folder, and the XML stored in the database records that
                // path as well.
                pd.PRINT_TEMPLATE_PATH = GetPath();

                // This is the SID of the built-in Users group, whatever the local variable is
                // named. The domain argument is null because a builtin well-known SID needs no
                // domain SID.
                var everyone = new System.Security.Principal.SecurityIdentifier(
                    System.Security.Principal.WellKnownSidType.BuiltinUsersSid, null);
                var ds = new System.Xml.Serialization.XmlSerializer(typeof(PrinterDispatcher));
                // Takes the folder part of the file path from GetPath, which is the PrintTemplate
                // folder under the assembly's directory.
                string direcotry = System.IO.Path.GetDirectoryName(pd.PRINT_TEMPLATE_PATH);
                System.IO.TextWriter tw = null;

                // Access rights are only granted when this call creates the folder. A folder that
                // already exists keeps whatever ACL it has.
                if (!System.IO.Directory.Exists(direcotry))
                {
                    var di = System.IO.Directory.CreateDirectory(direcotry);
                    var ds1 = di.GetAccessControl();

                    // Grants Modify with ContainerInherit and ObjectInherit combined with
                    // InheritOnly. The rule therefore applies to files and subfolders created
                    // inside the folder, such as printerDispatcher.xml, but not to the folder
                    // entry itself.
                    var fsar = new System.Security.AccessControl.FileSystemAccessRule(everyone,
                        System.Security.AccessControl.FileSystemRights.Modify,
                        System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit,
                        System.Security.AccessControl.PropagationFlags.InheritOnly, System.Security.AccessControl.AccessControlType.Allow);

                    bool modified;
                    // Add merges this rule with any allow rule the ACL already holds for the same
                    // group. The modified out value is not checked, so this step counts as done
                    // whether or not anything changed.
                    ds1.ModifyAccessRule(System.Security.AccessControl.AccessControlModification.Add, fsar, out modified);

                    // The rule is applied to the folder only when the changed security object is
                    // written back here. Editing ds1 alone changes nothing on disk.
                    di.SetAccessControl(ds1);
                }

                try
                {
                    // This constructor opens the file for writing and replaces any existing
                    // content. It writes UTF-8, which matches the utf-8 declaration the serializer
                    // emits and the reader below expects.
                    tw = new System.IO.StreamWriter(pd.PRINT_TEMPLATE_PATH);
                    ds.Serialize(tw, pd);
                    // The factory's shared instance is swapped only after the serializer finished
                    // without throwing, so a failed write leaves the previous instance in place. A
                    // later failure in the read-back or database update still returns false, even
                    // though Instance already holds pd.
                    PrinterDispatcherFactory.Instance = pd;
                }
                catch (Exception ex)
                {
                    // Returning from the catch still runs the finally block, so the writer is
                    // closed before false reaches the caller.
                    return false;
                }
                finally
                {
                    // tw stays null when the StreamWriter constructor itself threw, for example on
                    // a locked file or a denied path, so there is nothing to close.
                    if (!(tw == null))
                    {
                        // The buffered text must be in the file and the handle released before the
                        // StreamReader below opens the same path. Otherwise the read-back could
                        // see a partial file or fail on a sharing conflict.
                        tw.Flush();
                        tw.Dispose();
                    }
                }

                // Starts empty, so if the read-back yields nothing, the storage step below is
                // skipped.
                string printTemplateXmlString = string.Empty;

                // The file serves only as a staging copy. Reading it back gives exactly the text
                // the serializer produced, and that text, not the object, is what the branch
                // record stores.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(pd.PRINT_TEMPLATE_PATH))
                {
                    printTemplateXmlString = sr.ReadToEnd();
                }

                // If the file reads back empty, nothing is stored and the file is not deleted, yet
                // the method still returns true.
                if (!string.IsNullOrEmpty(printTemplateXmlString))
                {
                    // Escapes the read-back text for storage, and Printer_GetTemplate undoes it
                    // with HtmlDecode and backslash halving. The two sides must stay paired.
                    // Example: <P>x\y</P> is stored as &lt;P&gt;x\\y&lt;/P&gt;.
                    printTemplateXmlString = HttpUtility.HtmlEncode(printTemplateXmlString);
                    printTemplateXmlString = printTemplateXmlString.Replace(@"\", @"\\");
                    // The branch is resolved again here rather than reused from elsewhere. The
                    // save goes to the same branch that Printer_GetTemplate reads, provided
                    // GetBranch returns the same one both times.
                    var b = GetBranch();
                    // After this call the stored text is what Printer_GetTemplate will load next.
                    // A blank value here would make that method fall back to its built-in default
                    // set.
                    DALContext.BranchRepository.UpdatePrintTemplate(b.Id, printTemplateXmlString);

                    //删除文件
                    System.IO.File.Delete(pd.PRINT_TEMPLATE_PATH);
                }

                // True means the file was written, the factory instance was updated and either the
                // text was stored or the read-back was empty.
                return true;
            }
            catch (Exception ex)
            {
                // Failures from the path, directory, ACL, read-back, branch lookup or repository
                // steps land here. Some of them, such as a set factory instance or a created
                // folder, may already have taken effect.
                return false;
            }
        }


        /// <summary>
        /// Builds the fixed location of the staging XML file from the folder of the executing
        /// assembly. Example: an assembly at D:\app\bin\X.dll gives
        /// D:\app\bin\PrintTemplate\printerDispatcher.xml.
        /// </summary>
        private string GetPath()
        {
            var path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // The separator is joined as a literal Windows backslash rather than with
            // Path.Combine, so the result is only a valid path on Windows-style file systems.
            var direcotry = System.IO.Path.GetDirectoryName(path) + "\\PrintTemplate\\printerDispatcher.xml";
            return direcotry;
        }

        /// <summary>
        /// 清除打印机设置
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        public bool Printer_ClearTemplateSetting(PrinterDispatcher pd)
        {
            // Clears the printers and linkers of the passed object in place only. Nothing is
            // written to the database or file, so keeping the cleared state needs a separate save
            // such as Printer_SaveTemplate.
            bool isSuccess;
            try
            {
                // A null dispatcher is not an error here: nothing is cleared and the method
                // reports success.
                if (pd != null)
                {
                    // This throws if PhysicalPrinters is null, and the catch below turns that into
                    // false.
                    pd.PhysicalPrinters.Clear();
                    // Every template loses its printer links, but titles and formats stay. If one
                    // template's PrinterLinkers list is null, the loop throws midway and earlier
                    // templates stay cleared while false is returned.
                    foreach (var template in pd.Template)
                    {
                        template.PrinterLinkers.Clear();
                    }
                }
                isSuccess = true;
            }
            catch (Exception ex)
            {
                // Success is tracked in a local and returned once, so both the normal and the
                // exception path share the single return below.
                isSuccess = false;
            }
            return isSuccess;

        }

        /// <summary>
        /// 上传模板至云端
        /// </summary>
        /// <returns></returns>
        public bool Printer_Upload()
        {
            try
            {
                // The template that gets uploaded belongs to the branch GetBranch returns, the
                // same record Printer_SaveTemplate writes.
                Branch branch = GetBranch();
                // The string keeps its storage escaping, with HTML entities and doubled
                // backslashes, and is passed on unchanged. Whatever reads it back must decode it
                // the way Printer_GetTemplate does.
                string printTemplateXmlString = DALContext.BranchRepository.GetPrintTemplate(branch.Id);

                // A blank stored template skips the upload, but the method still returns true, so
                // true does not mean something was sent.
                if (!string.IsNullOrWhiteSpace(printTemplateXmlString))
                {
                    DALContext.CloudRepository.UploadTemplate(printTemplateXmlString);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, whether in the branch lookup, the read or the cloud call, collapses
                // to false without logging.
                return false;
            }

        }

        /// <summary>
        /// 上传打印设置至云端
        /// </summary>
        /// <returns></returns>
        public bool Printer_UploadPrintSetting()
        {
            try
            {
                Branch branch = GetBranch();
                // Sends the per-branch print-setting JSON that the two savers below maintain, as
                // stored, including the escaped transfer-printer values inside it.
                string printSettingString = DALContext.BranchRepository.GetPrintSetting(branch.Id);

                // With no stored settings, nothing is uploaded and the result is still true.
                if (!string.IsNullOrWhiteSpace(printSettingString))
                {
                    DALContext.CloudRepository.UploadPrintSetting(printSettingString);
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// 从云端下载 
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public string Printer_Download(string content)
        {
            try
            {
                // The cloud text is handed back as returned, without decoding or deserializing.
                // Storing or applying it is left to the caller.
                return DALContext.CloudRepository.DownloadTemplate();
            }
            catch (Exception ex)
            {
                // On any exception the caller gets an empty string, the same value it would see
                // for an empty download, and nothing is logged.
                return string.Empty;
            }
        }

        /// <summary>
        /// 保存打印设置，包括结账单，预打印，排队单，交接班，开班。
        /// </summary>
        /// <param name="settingName"></param>
        /// <param name="settingValue"></param>
        /// <returns></returns>
        public bool Printer_SavePrintSetting(string settingName, string settingValue)
        {
            try
            {
                // The branch here is the first one GetAll returns, not GetBranch as in the
                // template methods. With no branches, FirstOrDefault gives null, .Id throws, and
                // the catch logs and returns false.
                int branchId = DALContext.BranchRepository.GetAll().FirstOrDefault().Id;

                // All named print settings for the branch share one JSON string. Each call reads
                // the whole string, changes one key and writes the whole string back.
                string strPrntSetting = DALContext.BranchRepository.GetPrintSetting(branchId);
                Dictionary<string, string> dicSetting = null;

                // A missing or empty stored string starts a fresh dictionary, so the first save
                // creates the JSON with just this one key.
                if (!string.IsNullOrEmpty(strPrntSetting))
                {
                    // If the stored text is not a valid dictionary, the parser's exception goes to
                    // the catch and the existing settings are left untouched.
                    dicSetting = JSON.Parse<Dictionary<string, string>>(strPrntSetting);
                }
                else
                {
                    dicSetting = new Dictionary<string, string>();
                }

                // If parsing yields null, nothing is written, yet the method still returns true.
                if (dicSetting != null)
                {
                    // Upsert by exact key. Example: stored keys A=1 and B=2, with settingName B
                    // and value 5, give A=1 and B=5. With settingName C, the result gains C=5 and
                    // keeps A and B.
                    if (dicSetting.ContainsKey(settingName))
                    {
                        dicSetting[settingName] = settingValue; 
                    }
                    else
                    {
                        dicSetting.Add(settingName, settingValue);
                    }

                    // The whole dictionary is serialized, so the keys not touched by this call are
                    // written back unchanged.
                    string printSettingJson = JSON.Stringify(dicSetting);
                    // The repository is only updated when serialization produced text, so an empty
                    // result leaves the stored settings as they were.
                    if (!string.IsNullOrEmpty(printSettingJson))
                    {
                        DALContext.BranchRepository.UpdatePrintSetting(branchId, printSettingJson);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Unlike the template methods, failures here are logged with the full exception
                // text before false is returned.
                LogHelper.Error("保存打印设置失败。" + ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// 保存交接班打印设置
        /// </summary>
        /// <param name="settingName"></param>
        /// <param name="ip"></param>
        /// <param name="printer"></param>
        /// <returns></returns>
        public bool Printer_SaveTransferPrintSetting(string settingName, string ip, string printer)
        {
            try
            {
                // The branch is picked as in Printer_SavePrintSetting: the first branch from
                // GetAll. No branch at all ends in the catch, which logs and returns false.
                int branchId = DALContext.BranchRepository.GetAll().FirstOrDefault().Id;

                string strPrntSetting = DALContext.BranchRepository.GetPrintSetting(branchId);
                Dictionary<string, string> dicSetting = null;

                if (!string.IsNullOrEmpty(strPrntSetting))
                {
                    dicSetting = JSON.Parse<Dictionary<string, string>>(strPrntSetting);
                }
                else
                {
                    dicSetting = new Dictionary<string, string>();
                }

                if (dicSetting != null)
                {
                    // The value stored under this key is an escaped JSON list of printers keyed by
                    // Ip. An existing key is merged with the new ip and printer, and a missing key
                    // is created below.
                    if (dicSetting.ContainsKey(settingName))
                    {
                        List<TranferPrinter> tranferPrinters = null;
                        try
                        {
                            // The stored value is undone as Printer_GetTransferPrintSetting undoes
                            // it. If it cannot be parsed, or parses to null, the whole setting is
                            // rebuilt below from this ip and printer alone.
                            tranferPrinters = ParseTranferPrinters(HttpUtility.HtmlDecode(dicSetting[settingName]).Replace(@"\\", @"\"));
                        }
                        catch (Exception)
                        {
                            tranferPrinters = null;
                        }

                        // With a parsed list, other printers are kept and only the entry for this
                        // ip changes or is added.
                        if (tranferPrinters != null)
                        {
                            // The match is an exact, case-sensitive string comparison on Ip. If
                            // the list holds two entries with the same Ip, only the first one is
                            // updated.
                            TranferPrinter tranferPrinter = tranferPrinters.FirstOrDefault(p => p.Ip == ip);
                            if (tranferPrinter != null)
                            {
                                tranferPrinter.PrinterName = printer;
                                string json = JSON.Stringify(tranferPrinters);

                                // Example: a quote becomes &quot; and a printer name \\host\p
                                // becomes \\\\host\\p before the outer settings JSON escapes it
                                // again. Any reader has to undo both layers.
                                dicSetting[settingName] = HttpUtility.HtmlEncode(json).Replace(@"\", @"\\");
                            }
                            else
                            {
                                // An unseen ip is appended, so the stored list grows by one entry.
                                // Example: a list with ip a and this call with ip b gives entries
                                // for a and b.
                                tranferPrinters.Add(new TranferPrinter() { Ip = ip, PrinterName = printer });

                                string json = JSON.Stringify(tranferPrinters);
                                dicSetting[settingName] = HttpUtility.HtmlEncode(json).Replace(@"\", @"\\");
                            }

                        }
                        else
                        {
                            // When the stored value cannot be parsed, it is replaced by a list
                            // holding only this ip and printer, and any printers it held before
                            // are lost.
                            string printerJson = CreateTranferPrinterJson(ip, printer);
                            dicSetting[settingName] = HttpUtility.HtmlEncode(printerJson).Replace(@"\", @"\\");
                        }
                    }
                    else
                    {
                        // For a new key, the value is built the same way as in the fallback above,
                        // so it is stored in the same encoded form as a merged list.
                        string printerJson = CreateTranferPrinterJson(ip, printer);
                        dicSetting.Add(settingName, HttpUtility.HtmlEncode(printerJson).Replace(@"\", @"\\"));
                    }

                    // The encoded printer list is now a string value inside the outer settings
                    // JSON, so serializing the dictionary escapes it once more. Reading it back
                    // means undoing the JSON, then the HTML entities, then the doubled
                    // backslashes.
                    string printSettingJson = JSON.Stringify(dicSetting);
                    if (!string.IsNullOrEmpty(printSettingJson))
                    {
                        DALContext.BranchRepository.UpdatePrintSetting(branchId, printSettingJson);
                    }
                }

                // True is returned even when parsing gave a null dictionary and nothing was
                // written.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("保存交接班打印设置失败。" + ex.ToString());
                return false;
            }
        }
    }

}
