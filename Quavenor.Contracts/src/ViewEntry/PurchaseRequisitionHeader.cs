using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary> 申购单头
    /// 
    /// </summary>
    public class PurchaseRequisitionHeader : INotifyPropertyChanged
    {
        
        /// <summary> 申购单头ID
        /// 
        /// </summary>
        public int Id { set; get; }
        /// <summary> 申购单号
        /// 
        /// </summary>
        public String PrNo { set; get; }
        /// <summary> 目标分店Id
        /// 
        /// </summary>
        public int TargetBranchId { set; get; }
        /// <summary> 需求时间
        /// 
        /// </summary>
        public DateTime RequirementDate { set; get; }

        /// <summary> 分店Id
        /// 
        /// </summary>
        public int BranchId { set; get; }

        /// <summary> 申购分店名称
        /// 
        /// </summary>
        public string BranchName { set; get; }

        /// <summary> 申购人
        /// 
        /// </summary>
        public int Applicant { set; get; }
        /// <summary> 申购人名称
        /// 
        /// </summary>
        public String ApplicantName { set; get; }
        /// <summary> 是否紧急
        /// 
        /// </summary>
        public bool IsUrgent { set; get; }
        /// <summary> 批准日期
        /// 
        /// </summary>
        public DateTime ApproveDate { set; get; }
        /// <summary> 批准人
        /// 
        /// </summary>
        public int ApproveUser { set; get; }
        /// <summary> 批准人姓名
        /// 
        /// </summary>
        public String ApproveUserName { set; get; }
        /// <summary> 是否已经批准
        /// 
        /// </summary>

        public bool IsApprove { set; get; }

        /// <summary> 备注
        /// 
        /// </summary>

        public String Memo { set; get; }
        /// <summary> 创建人姓名
        /// 
        /// </summary>
        public String CreateUserName { set; get; }
        /// <summary> 修改人姓名
        /// 
        /// </summary>
        public string ModifyUserName { set; get; }
        /// <summary> 撤回人
        /// 
        /// </summary>
        public int ReverseUser { set; get; }
        /// <summary> 撤回时间
        /// 
        /// </summary>
        public DateTime ReverseDate { set; get; }
        /// <summary> 状态
        /// 
        /// </summary>
        public int State { set; get; }
        /// <summary> 对应的状态名称
        /// 
        /// </summary>
        public string StateName { set; get; }

        #region 实现INotifyPropertyChanged接口
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 创建用户
        /// </summary>
        public int CreateUser { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModifyTime { get; set; }
        /// <summary>
        /// 修改用户
        /// </summary>
        public int ModifyUser { get; set; }
        /// <summary> 查询类型
        /// 
        /// </summary>
        public String SearchType { set; get; }
        /// <summary>
        /// 申购单明细
        /// </summary>
        public List<PurchaseRequisitionLine> Lines { get; set; }
        /// <summary>
        /// 属性发生改变
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 通知属性发生改变
        /// </summary>
        /// <param name="info"></param>
        public void NotifyPropertyChanged(String info)
        {
            // No property of this header calls NotifyPropertyChanged. The method is public so that
            // callers can raise the event after changing a value, for example State or Lines, when
            // a bound view must refresh. Lines is null until assigned. With no subscribers the
            // event is null, and invoking it would throw NullReferenceException.
            if (PropertyChanged != null)
            {
                // The sender is this header. The name must match a property name exactly, such as
                // "StateName", for a binding to pick up the change.
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
