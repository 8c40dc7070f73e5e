using System;
using System.Collections.Generic;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化后的账单
    /// </summary>
    public class FormatedBill
    {
        /// <summary>
        /// 账单id/null
        /// </summary>
        public int id;
        /// <summary>
        /// 餐位id/账单从属餐位Id
        /// </summary>
        public int spaceId;
        /// <summary>
        /// 餐位名称,通常是餐台编号/账单从属餐位名称
        /// </summary>
        public string spaceTitle;
        /// <summary>
        /// 员工id/账单从属营业员Id
        /// </summary>
        public int employeeId;
        /// <summary>
        /// 服务员编号/账单从属营业员姓名
        /// </summary>
        public string employeeTitle;
        /// <summary>
        /// 就餐人数/账单就餐人数
        /// </summary>
        public int customerNumber;
        /// <summary>
        /// 开台时间/开台时间
        /// </summary>
        public string startTime;
        /// <summary>
        /// 账单状态 可选字段 1还有下菜，这种账单不能结账/账单状态，服务员暂时先用于 1、还可下单，2、已点菜未起菜，3、已点菜已起菜
        /// </summary>
        public string state;
        /// <summary>
        /// 账单点菜/账单点菜集合
        /// </summary>
        public List<FormatedBillDish> billFoods;
        /// <summary>
        /// 账单套菜
        /// </summary>
        public List<FormatedBillPackageDish> billPackageDishs;
        /// <summary>
        /// 备忘/账单备忘录
        /// </summary>
        public string memo;
        /// <summary>
        /// 是否开启折扣
        /// </summary>
        public bool isPrivileged;
        /// <summary>
        /// 优惠策略Guid
        /// </summary>
        public System.Guid? strategyGuid;
        /// <summary>
        /// 促销活动ID
        /// </summary>
        public int promotionId;
    }

    /// <summary>
    /// 格式化账单菜
    /// </summary>
    public class FormatedBillDish
    {
        /// <summary>
        /// 账单菜品ID/账单菜品ID
        /// </summary>
        public int id;
        /// <summary>
        /// 菜品ID/点菜菜品ID
        /// </summary>
        public int foodId;
        /// <summary>
        /// 菜品名称/点菜菜品名字
        /// </summary>
        public string foodTitle;
        /// <summary>
        /// 菜品价格/点菜菜品价格
        /// </summary>
        public float foodPrice;
        /// <summary>
        /// 菜品单位/点菜菜品单位
        /// </summary>
        public string foodUnit;
        /// <summary>
        /// 账单ID/账单菜品账单ID
        /// </summary>
        public int billId;
        /// <summary>
        /// 菜品点单份数/账单菜品份数
        /// </summary>
        public float billFoodCount;
        /// <summary>
        /// 即起、叫起、即起已落单,叫起已落单,即起已起菜，叫起已起菜/账单菜品状态 1已下单，2已催菜，3已起菜 可选字段 0默认 4回退
        /// OrderNow:Ordered:IsServed:IsCalled:Retreated
        /// </summary>
        public string state;
        /// <summary>
        /// 员工ID/账单菜品服务员ID
        /// </summary>
        public Nullable<int> employeeId;
        /// <summary>
        /// 备忘/账单菜品备忘
        /// </summary>
        public string remark;
        /// <summary>
        /// 是否是组合菜/通过该属性来判断是否是组合菜，如果为true，则 客户端显示点击 详细查看组合结构，否则不显示详细查看按钮。
        /// </summary>
        public bool isComplexFood;
        /// <summary>
        /// 套菜打印CODE
        /// </summary>
        public string packageCopyCode;
        /// <summary>
        /// 套菜账本编号
        /// </summary>
        public int packageDishIdentifier;
        /// <summary>
        /// 菜品是否打折
        /// </summary>
        public bool isPrivileged;
        /// <summary>
        /// 折扣数量（对于部分菜品打折来说）
        /// </summary>
        public int privilegeNumber;
        /// <summary>
        /// 优惠策略Guid
        /// </summary>
        public Nullable<System.Guid> strategyGuid;
        /// <summary>
        /// 促销活动ID
        /// </summary>
        public int promotionId;
    }

    /// <summary>
    /// 格式化套菜
    /// </summary>
    public class FormatedPackageDishPick
    {
        /// <summary>
        /// 子菜名
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 子菜价格
        /// </summary>
        public float price { get; set; }
        /// <summary>
        /// 子菜单位
        /// </summary>
        public string unit { get; set; }
        /// <summary>
        /// 自定义数量
        /// </summary>
        public float count { get; set; }
        /// <summary>
        /// 菜品id
        /// </summary>
        public int foodId { get; set; }
        /// <summary>
        /// 分组类别id
        /// </summary>
        public int packageDishCategoryId { get; set; }
        /// <summary>
        /// 分组类别标题
        /// </summary>
        public string packageDishCategoryTitle { get; set; }
        /// <summary>
        /// 打印标记
        /// </summary>
        public string packageCopyCode { get; set; }
    }
}
