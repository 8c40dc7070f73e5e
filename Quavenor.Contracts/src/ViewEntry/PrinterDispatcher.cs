namespace Quavenor.Contracts.ViewEntry
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Reflection;
    using System.IO;

    /// <summary>
    /// 打印机调度器
    /// </summary>
    [Serializable]
    [DataContract]
    public class PrinterDispatcher
    {
        /// <summary>
        /// 打印机调度器模版位置设置
        /// </summary>
        [DataMember]
        public string PRINT_TEMPLATE_PATH = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\PrintTemplate\\printerDispatcher.xml";

        /// <summary>
        /// 打印模版
        /// </summary>
        /// <value>The template.</value>
        [DataMember]
        public List<Template> Template { get; set; }

        /// <summary>
        /// 物理打印机
        /// </summary>
        /// <value>The physical printers.</value>
        [DataMember]
        public List<PhysicalPrinter> PhysicalPrinters { get; set; }
    }

    /// <summary>
    /// 打印规则
    /// </summary>
    [Serializable]
    [DataContract]
    public class Filter
    {
        /// <summary>
        /// 商品分类打印机分配过滤器前缀
        /// </summary>
        public const string FILTER_PREFIX_FOOD_CATEGORY = "Cat";

        /// <summary>
        /// The FILTERPREFIXTABLECATEGORY
        /// </summary>
        public const string FILTER_PREFIX_TABLE_CATEGORY = "TableCategory";

        /// <summary>
        /// 商品打印机分配过滤器前缀
        /// </summary>
        public const string FILTER_PREFIX_FOOD = "Dish";

        /// <summary>
        /// 过滤器
        /// </summary>
        /// <value>The expression.</value>
        [DataMember]
        public string Expression { get; set; }
    }
}
