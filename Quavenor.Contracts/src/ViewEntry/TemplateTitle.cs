using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// Each value is a const, so its text is copied into every assembly that reads it at build
    /// time. After changing one, rebuild those assemblies too, or they keep the old text. Each
    /// value is the exact title text, not a key that is looked up elsewhere.
    /// </summary>
    public class TemplateTitle
    {
        /// <summary>
        /// 备菜单
        /// </summary>
        public const String Prepared = "备菜单";
        /// <summary>
        /// 起菜单
        /// </summary>
        public const String Required = "起菜单";
        /// <summary>
        /// 传菜单
        /// </summary>
        public const String Deliver = "传菜单";
        /// <summary>
        /// 起菜通知单
        /// </summary>
        public const String RequiredNotify = "起菜通知单";
        /// <summary>
        /// 传菜加菜单
        /// </summary>
        public const String DeliverAddDish = "传菜加菜单";
        /// <summary>
        /// 备菜加菜单
        /// </summary>
        public const String PreparedAddDish = "备菜加菜单";
        /// <summary>
        /// 起菜加菜单
        /// </summary>
        public const String RequiredAddDish = "起菜加菜单";
        /// <summary>
        /// 厨房起菜通知单
        /// </summary>
        public const String KitchenRequiredNotify = "厨房起菜通知单";
        /// <summary>
        /// 退菜单
        /// </summary>
        public const String Return = "退菜单";
        /// <summary>
        /// 传菜退菜单
        /// </summary>
        public const String DeliverReturn = "传菜退菜单";
        /// <summary>
        /// 预结账单
        /// </summary>
        public const String PreviewCompleted = "预结账单";
        /// <summary>
        /// 结账单
        /// </summary>
        public const String Completed = "结账单";
        /// <summary>
        /// 结账信息
        /// </summary>
        public const String CompletedCash = "结账单金额";
        /// <summary>
        /// 结小票品项
        /// </summary>
        public const String CompletedItem = "结账单品项";
        /// <summary>
        /// 门店信息
        /// </summary>
        public const String Branch = "门店信息";
        /// <summary>
        /// 转台通知单
        /// </summary>
        public const String TranferTableNotify = "转台通知单";
        /// <summary>
        /// 排队单
        /// </summary>
        public const String Queue = "排队单";
        /// <summary>
        /// 催菜单
        /// </summary>
        public const String Reminder = "催菜单";
        /// <summary>
        /// 外卖单
        /// </summary>
        public const String TakeOut = "外卖单";
        /// <summary>
        /// 手机点餐
        /// </summary>
        public const String MBillNotify = "手机点餐通知单";
        /// <summary>
        /// 排队取号单
        /// </summary>
        public const String QueueNumberTaking = "排队取号单";
        /// <summary>
        /// 标签
        /// </summary>
        public const String Label = "标签";
    }
}
