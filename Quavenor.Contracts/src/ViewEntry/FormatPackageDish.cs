using System.Collections.Generic;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化配菜关系
    /// </summary>
    public class FormatedRelation
    {
        /// <summary>
        /// 组合菜品id
        /// </summary>
        public int complexId;
        /// <summary>
        /// 单个菜品要求
        /// </summary>
        public List<FormatedRelationDish> simpleFoods;
    }

    /// <summary>
    /// 格式化关系单分支
    /// </summary>
    public class FormatedRelationDish
    {
        /// <summary>
        /// 单个菜品id
        /// </summary>
        public int simpleId;
        /// <summary>
        /// 菜数量
        /// </summary>
        public int amount;
    }

    /// <summary>
    /// 格式化套菜分支
    /// </summary>
    public class FormatedPackageComponent
    {
        /// <summary>
        /// 套菜分支ID
        /// </summary>
        public int id;

        /// <summary>
        /// 套菜菜品分支ID
        /// </summary>
        public int packageDishId;

        /// <summary>
        /// 套菜分支标题
        /// </summary>
        public string title;

        /// <summary>
        /// IDs
        /// </summary>
        public string foodIds;

        /// <summary>
        /// 个数
        /// </summary>
        public float requriedCount;

        /// <summary>
        /// 是否需要自定义个数（单点菜）
        /// 为true时,个数由收银员自定义，比如： 份 500克 
        /// </summary>
        public bool isCustom;
    }

    /// <summary>
    /// 套菜
    /// </summary>
    public class FormatedPackageDishRelation
    {
        /// <summary>
        /// 套菜菜谱ID
        /// </summary>
        public int packageDishId;

        /// <summary>
        /// 子菜ID
        /// </summary>
        public int foodId;

        /// <summary>
        /// 套菜个数
        /// </summary>
        public int count;
    }

    /// <summary>
    /// 格式化账单套菜
    /// </summary>
    public class FormatedBillPackageDish
    {
        /// <summary>
        /// 账单ID
        /// </summary>
        public int billId;
        /// <summary>
        /// 套菜子项
        /// </summary>
        public List<FormatedBillPackageDishDetail> billPackageDishFoods;
        /// <summary>
        /// 套菜账单ID
        /// </summary>
        public int billPackageDishId;
        /// <summary>
        /// 套菜菜品ID（账单下单的那个套菜菜品）
        /// </summary>
        public int billPageDishFoodId;
        /// <summary>
        /// Distinct from billPackageDishId and packageDishIdentifier. The child entries carry a
        /// billPackageDishId of their own, so keep these three ids apart when matching children to
        /// their package.
        /// </summary>
        public int id;
        /// <summary>
        /// 套菜菜谱ID
        /// </summary>
        public int packageDishIdentifier;
    }

    /// <summary>
    /// 格式化账单套菜子项
    /// </summary>
    public class FormatedBillPackageDishDetail
    {
        /// <summary>
        /// 子菜下单个数
        /// </summary>
        public int billCount;
        /// <summary>
        /// 套菜账单子项分类ID
        /// </summary>
        public int billPackageDishCategoryId;
        /// <summary>
        /// 套菜账单ID
        /// </summary>
        public int billPackageDishId;
        /// <summary>
        /// 子菜自定义个数（单点菜）
        /// </summary>
        public float count;
        /// <summary>
        /// Distinct from billPackageDishId. In this class billCount is a whole number, while count
        /// is a float so that custom quantities such as weights fit. Convert carefully when summing
        /// the two together.
        /// </summary>
        public int id;
    }
}
