namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 菜品销售展示实体
    /// </summary>
    public class ViewBillDishReport
    {
        /// <summary>
        /// 菜品Id
        /// </summary>
        public int DishId { get; set; }

        /// <summary>
        /// 菜品名
        /// </summary>
        public string DishName { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public float Price { get; set; }

        /// <summary>
        /// 分类ID
        /// </summary>
        public int CategoryId { get; set; }

        /// <summary>
        /// 分类名
        /// </summary>
        public string CategroyName { get; set; }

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
    }
}
