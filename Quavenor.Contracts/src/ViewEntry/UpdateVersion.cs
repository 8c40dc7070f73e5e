namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化更新版本
    /// </summary>
    public class UpdateVersion
    {
        /// <summary>
        /// 菜品版本号
        /// </summary>
        public int foodVersion;
        /// <summary>
        /// 菜类版本号
        /// </summary>
        public int foodCategoryVersion;
        /// <summary>
        /// 菜谱分页版本号
        /// </summary>
        public int foodPageVersion;
        /// <summary>
        /// 员工版本号
        /// </summary>
        public int employeeVersion;
        /// <summary>
        /// 分区版本号
        /// </summary>
        public int spaceVersion;
        /// <summary>
        /// 店铺版本号
        /// </summary>
        public int shopInfoVersion;
        /// <summary>
        /// 问卷调查版本号
        /// </summary>
        public int surveyVersion;
        /// <summary>
        /// 97皮肤版本
        /// </summary>
        public int androidSkin97Version;
        /// <summary>
        /// 7寸机皮肤版本
        /// </summary>
        public int androidSkin70Version;
    }
}
