using System.Collections.Generic;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 分类销售展示实体
    /// </summary>
    public class ViewCategoryReport
    {
        /// <summary>
        /// 分类Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 分类名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 总份数
        /// </summary>
        public float SalesVolume { get; set; }

        /// <summary>
        /// 实销额
        /// </summary>
        public float SalesAmount { get; set; }

        /// <summary>
        /// 原价额
        /// </summary>
        public float OriginalAmount { get; set; }

        /// <summary>
        /// 菜品列表
        /// </summary>
        public List<ViewBillDishReport> ViewBillDishList { get; set; }
        
    }
}
