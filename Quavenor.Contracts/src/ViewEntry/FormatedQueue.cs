using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化预约单(数据映射)
    /// </summary>
    public class FormatedData
    {
        /// <summary>
        /// 预约单信息(预约单包含)
        /// </summary>
        public virtual FormatedBook book { get; set; }

        /// <summary>
        /// 排队信息
        /// </summary>
        public virtual FormatedQueue queue { get; set; }
    }

    /// <summary>
    /// 预约信息
    /// </summary>
    public class FormatedBook
    {
        /// <summary>
        /// 预约单
        /// </summary>
        public virtual int id { set; get; }

        /// <summary>
        /// 预约人姓名
        /// </summary>
        public virtual string name { set; get; }

        /// <summary>
        /// 预约人电话
        /// </summary>
        public virtual string phone { set; get; }

        /// <summary>
        /// 预约人性别
        /// </summary>
        public virtual bool? gender { set; get; }

        /// <summary>
        /// 预约标识状态
        /// </summary>
        public virtual string state { set; get; }

        /// <summary>
        /// 预约人数
        /// </summary>
        public virtual int consumer { set; get; }

        /// <summary>
        /// 预约日期
        /// </summary>
        public virtual string bookDate { set; get; }

        /// <summary>
        /// 营业时段
        /// </summary>
        public virtual string bookTime { set; get; }

        /// <summary>
        /// Held as a string, although FormatedBusinessHours.id is an int, so it must be converted
        /// before the two can be matched. Text that is not a number makes int.Parse throw, so
        /// TryParse keeps a bad value from failing the whole read. A null value also has to be
        /// handled before parsing.
        /// </summary>
        public virtual string businessHoursId { set; get; }

        /// <summary>
        /// 预约到达时间
        /// </summary>
        public virtual string arriveTime { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string memo { set; get; }

        /// <summary>
        /// 营业员ID
        /// </summary>
        public virtual int employeeId { set; get; }

        /// <summary>
        /// 预约单操作人
        /// </summary>
        public virtual int createUser { set; get; }

        /// <summary>
        /// 预约定金
        /// </summary>
        public virtual double antecedentMony { set; get; }

        /// <summary>
        /// 预约单餐台列表
        /// </summary>
        public virtual List<FormatedBookTable> tableList { set; get; }
        /// <summary>
        /// 预约包含的桌台
        /// </summary>
        public virtual List<FormatedTable> spaceList { set; get; }
    }

    /// <summary>
    /// 预约单餐台
    /// </summary>
    public class FormatedBookTable
    {
        /// <summary>
        /// 记录ID
        /// </summary>
        public virtual int id { set; get; }

        /// <summary>
        /// 预约单ID
        /// </summary>
        public virtual int bookId { set; get; }

        /// <summary>
        /// 账单ID
        /// </summary>
        public virtual int billId { set; get; }

        /// <summary>
        /// 餐位ID
        /// </summary>
        public virtual int spaceId { set; get; }

        /// <summary>
        /// 预约人数
        /// </summary>
        public virtual int consumer { set; get; }

        /// <summary>
        /// 餐台创建时间
        /// </summary>
        public virtual string createTime { set; get; }
    }

    /// <summary>
    /// 排队信息
    /// </summary>
    public class FormatedQueue
    {
        /// <summary>
        /// 排队编号
        /// </summary>
        public virtual int id { set; get; }

        /// <summary>
        /// 账单Id
        /// </summary>
        public virtual int billId { set; get; }

        /// <summary>
        /// 排队标识号
        /// </summary>
        public virtual int queueNumber { set; get; }

        /// <summary>
        /// 排队人姓名
        /// </summary>
        public virtual string name { set; get; }

        /// <summary>
        /// 排队人电话
        /// </summary>
        public virtual string phone { set; get; }

        /// <summary>
        /// 排队状态编号
        /// </summary>
        public virtual int state { set; get; }

        /// <summary>
        /// 排队创建时间
        /// </summary>
        public virtual string createTime { set; get; }

        /// <summary>
        /// 排队人数
        /// </summary>
        public virtual int consumer { set; get; }

        /// <summary>
        /// 排队房间信息
        /// </summary>
        public virtual FormatedTable space { set; get; }

        /// <summary>
        /// 营业员ID
        /// </summary>
        public virtual int employeeId { set; get; }

        /// <summary>
        /// 营业员姓名
        /// </summary>
        public virtual string employeeTitle { set; get; }
    }

    /// <summary>
    /// 预订餐台带预约详细信息
    /// </summary>
    public class FormatedBookTableWithBook
    {
        /// <summary>
        /// 餐台
        /// </summary>
        public virtual FormatedTable table { get; set; }

        /// <summary>
        /// 预约单
        /// </summary>
        public virtual FormatedBook book { get; set; }
    }

     /// <summary>
    /// 营业时间
    /// </summary>
    public class FormatedBusinessHours
    {
        /// <summary>
        /// ID
        /// </summary>
        public virtual int id { get; set; }

        /// <summary>
        /// 营业时间名称
        /// </summary>
        public virtual string name { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public virtual string startTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public virtual string endTime { get; set; }

        /// <summary>
        /// 隔过天数
        /// </summary>
        public virtual int daysAfter { get; set; }
    }


    /// <summary>
    /// 返回信息
    /// </summary>
    public class FormatedResult
    {
        /// <summary>
        /// 操作标识
        /// </summary>
        public virtual int ret { set; get; }

        /// <summary>
        /// 操作信息
        /// </summary>
        public virtual string msg { set; get; }
    }

    /// <summary>
    /// 餐饮区域
    /// </summary>
    public class FormatedTableZone
    {
        /// <summary>
        /// 餐位ID
        /// </summary>
        public virtual int id { set; get; }

        /// <summary>
        /// 名称
        /// </summary>
        public virtual string name { set; get; }
    }

    /// <summary>
    /// 通用账单菜品
    /// </summary>
    public class FormatedMBillDish
    {
        /// <summary>
        /// 菜品ID / 记录ID
        /// </summary>
        public virtual int id { set; get; }

        /// <summary>
        /// 菜品价格
        /// </summary>
        public virtual double price { set; get; }

        /// <summary>
        /// 菜品名称
        /// </summary>
        public virtual string dishName { set; get; }

        /// <summary>
        /// 单位
        /// </summary>
        public virtual string unit { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string memo { set; get; }

        /// <summary>
        /// 份数
        /// </summary>
        public virtual double count { set; get; }
    }

    /// <summary>
    /// 通用账单上传
    /// </summary>
    public class FormatedMBill
    {
        /// <summary>
        /// 账单ID
        /// </summary>
        public virtual int id { set; get; }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public virtual string customerName { set; get; }

        /// <summary>
        /// 用户电话
        /// </summary>
        public virtual string customerPhone { set; get; }

        /// <summary>
        /// 账单创建时间
        /// </summary>
        public virtual string createTime { set; get; }

        /// <summary>
        /// 餐台ID
        /// </summary>
        public virtual int tableId { set; get; }

        /// <summary>
        /// 餐台录入名称
        /// </summary>
        public virtual string tableName { set; get; }

        /// <summary>
        /// 菜品数量
        /// </summary>
        public virtual double dishCount { set; get; }

        /// <summary>
        /// 账单总金额
        /// </summary>
        public virtual double totalPrice { set; get; }

        /// <summary>
        /// 账单状态
        /// </summary>
        public virtual int state { set; get; }

        /// <summary>
        /// 账单菜品
        /// </summary>
        public virtual System.Collections.Generic.IList<FormatedMBillDish> dishList { set; get; }

        /// <summary>
        /// 账单备注
        /// </summary>
        public virtual string memo { set; get; }
    }
}
