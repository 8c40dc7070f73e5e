/*
 * Holds what a bill screen binds to: amounts, the dish count, the bill state and the environment
 * flags. From these it derives the next-operation label and whether the prepare and pre-settle
 * actions apply. Setters store a value and raise PropertyChanged. Setters of inputs raise it under
 * the names of the derived properties that read them, because those have no setter and are
 * recomputed on every get. BeforePrePayFlag feeds BillNextOpearte and HasPrepareFlag. A new input
 * that affects any derived value must be announced under that value's name, or bindings keep the
 * old result.
 */
using System.ComponentModel;
using System;
using Quavenor.Common;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 账单页面 辅助类
    /// </summary>
    public class ViewBillHelper : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts at -1 and changes only through BillTotalCount; no derived property in this class
        /// reads it.
        /// </summary>
        private int billTotalCount = -1;

        private int billState;

        /// <summary>
        /// Defaults to true, so by default added food switches BillNextOpearte to the confirm
        /// labels.
        /// </summary>
        private bool isAffectNextOpearte = true;

        private float billShouldPayment;

        private float billDishShouldPayment;

        private float billDishPrePayment;

        private bool hasAddFoodFlag;

        private bool showPackageDetail;

        /// <summary>
        /// Keeps the last label computed by BillNextOpearte; it is returned unchanged when
        /// billState matches no case.
        /// </summary>
        private string billNextOpearte;

        private bool isPosEnvironment = false;

        private bool isPrePayEnvironment = false;

        /// <summary>
        /// Both this field and beforePrePayFlag are overwritten on every get of their property and
        /// returned straight away; nothing else reads them.
        /// </summary>
        private bool canPrePayFlag = false;

        private bool hasBillDishPrePay = false;

        private bool beforePrePayFlag = false;

        /// <summary>
        /// 账单状态
        /// </summary>
        public int BillState
        {
            get { return billState; }
            set
            {
                billState = value;

                // No event is raised under the name BillState itself; only the three derived
                // properties that read billState are announced.
                NotifyPropertyChanged("BillNextOpearte");

                NotifyPropertyChanged("HasPrepareFlag");

                NotifyPropertyChanged("CanPrePayFlag");
            }
        }

        /// <summary>
        /// 账单应收
        /// </summary>
        public float BillShouldPayment
        {
            get { return billShouldPayment; }
            set
            {
                this.billShouldPayment = value;

                // The amount and count setters notify only their own name, because no derived
                // property here depends on them.
                NotifyPropertyChanged("BillShouldPayment");
            }
        }

        /// <summary>
        /// 账单菜品应收
        /// </summary>
        public float BillDishShouldPayment
        {
            get { return billDishShouldPayment; }
            set
            {
                this.billDishShouldPayment = value;

                NotifyPropertyChanged("BillDishShouldPayment");
            }
        }

        /// <summary>
        /// 账单菜品数量
        /// </summary>
        public int BillTotalCount
        {
            get { return billTotalCount; }
            set
            {
                this.billTotalCount = value;

                NotifyPropertyChanged("BillTotalCount");
            }
        }

        /// <summary>
        /// 账单菜品预付
        /// </summary>
        public float BillDishPrePayment
        {
            get { return billDishPrePayment; }
            set
            {
                this.billDishPrePayment = value;

                NotifyPropertyChanged("BillDishPrePayment");
            }
        }

        /// <summary>
        /// 账单是否有添菜
        /// </summary>
        public bool HasAddFoodFlag
        {
            get { return hasAddFoodFlag; }
            set 
            { 
                hasAddFoodFlag = value;

                // hasAddFoodFlag picks the first branch of BillNextOpearte and forces
                // HasPrepareFlag and CanPrePayFlag to false, so all three are re-announced.
                NotifyPropertyChanged("BillNextOpearte");

                NotifyPropertyChanged("HasPrepareFlag");
                
                NotifyPropertyChanged("CanPrePayFlag");
            }
        }

        /// <summary>
        /// 是否影响下一步操作按钮
        /// </summary>
        public bool IsAffectNextOpearte
        {
            get { return isAffectNextOpearte; }
            // Setting this raises no event, so BillNextOpearte reflects the new value only after
            // another notification makes bindings re-read it.
            set { isAffectNextOpearte = value; }
        }

        /// <summary>
        /// 是否显示套菜子单
        /// </summary>
        public bool ShowPackageDetail
        {
            get { return showPackageDetail; }
            set 
            { 
                showPackageDetail = value;

                NotifyPropertyChanged("ShowPackageDetail");
            }
        }

        /// <summary>
        /// 账单下一步操作
        /// </summary>
        public string BillNextOpearte
        {
            get
            {
                // Priority is added food first, then the pre-settle phase, then the bill state.
                // For example, with IsAffectNextOpearte true, food added and the prepay
                // environment on, the label is "确定并预结" whatever billState holds.
                if (IsAffectNextOpearte && hasAddFoodFlag)
                {
                    billNextOpearte = "确定";

                    if (IsPrePayEnvironment)
                    {
                        billNextOpearte = "确定并预结";
                    }
                }
                else if (!IsPosEnvironment && BeforePrePayFlag)
                {
                    // Reached without pending added food, or when added food is set not to affect
                    // the button. Outside POS, with prepaid dishes and billState other than 3, the
                    // label is "预结账".
                    billNextOpearte = "预结账";
                }
                else
                {
                    switch (billState)
                    {
                        case 1:
                        case 2:
                            {
                                billNextOpearte = "起菜";
                                break;
                            }
                        case 3:
                            {
                                billNextOpearte = "结账";
                                break;
                            }
                        case 7:
                            {
                                billNextOpearte = "正在结账";
                                break;
                            }
                        // Any other state, such as 0, leaves the label from the previous get, or
                        // null if none was computed yet.
                        default: { break; }
                    }
                }

                return billNextOpearte;
            }
        }

        /// <summary>
        /// 账单是否有下单标识
        /// 服务员结账
        /// </summary>
        public bool HasPrepareFlag
        {
            get
            {
                // In the prepay environment, the pre-settle phase hides the prepare action even
                // when billState is 1.
                if (isPrePayEnvironment && BeforePrePayFlag)
                {
                    return false;
                }

                // Example: billState 1 with no added food gives true; billState 2, or any added
                // food, gives false.
                return BillState.Equals(1) && !hasAddFoodFlag;
            }
        }

        /// <summary>
        /// POS环境
        /// </summary>
        public bool IsPosEnvironment
        {
            get { return isPosEnvironment; }
            set 
            { 
                isPosEnvironment = value;

                // Only these two names are raised. BillNextOpearte, CanPrePayFlag and
                // BeforePrePayFlag also read isPosEnvironment and pick it up when another setter
                // announces them.
                NotifyPropertyChanged("IsPosEnvironment");

                NotifyPropertyChanged("IsPosEnvironmentMenu");
            }
        }

        /// <summary>
        /// 餐台菜单 环境
        /// </summary>
        public bool IsPosEnvironmentMenu
        {
            // Always the inverse of isPosEnvironment, which is why the POS setter also raises this
            // name.
            get { return !isPosEnvironment; }
        }

        /// <summary>
        /// 预付款环境
        /// </summary>
        public bool IsPrePayEnvironment
        {
            get { return isPrePayEnvironment; }
            set
            {
                isPrePayEnvironment = value;

                // BillNextOpearte and HasPrepareFlag also read isPrePayEnvironment but are not
                // announced here.
                NotifyPropertyChanged("IsPrePayEnvironment");

                NotifyPropertyChanged("CanPrePayFlag");
            }
        }

        /// <summary>
        /// 账单预结是否有效
        /// </summary>
        public bool CanPrePayFlag
        {
            get 
            {
                // True only outside POS, with no added food, in the prepay environment, at
                // billState 3 and with prepaid dishes; every other path gives false.
                // BeforePrePayFlag is false at state 3, so the two flags are never true together.
                if (isPosEnvironment)
                {
                    canPrePayFlag = false;
                }
                else if (hasAddFoodFlag)
                {
                    canPrePayFlag = false;
                }
                else if (isPrePayEnvironment)
                {
                    if (BillState.Equals(3))
                    {
                        canPrePayFlag = hasBillDishPrePay;
                    }
                    else
                    {
                        canPrePayFlag = false;
                    }
                }
                else
                {
                    canPrePayFlag = false;
                }

                return canPrePayFlag;
            }
        }

        /// <summary>
        /// 账单是否有预菜
        /// </summary>
        public bool HasBillDishPrePay
        {
            get { return hasBillDishPrePay; }
            set 
            { 
                hasBillDishPrePay = value;

                // hasBillDishPrePay feeds BeforePrePayFlag, which the three announced properties
                // read.
                NotifyPropertyChanged("BillNextOpearte");

                NotifyPropertyChanged("CanPrePayFlag");

                NotifyPropertyChanged("HasPrepareFlag");
            }
        }

        /// <summary>
        /// 账单是否是预结阶段
        /// </summary>
        public bool BeforePrePayFlag
        {
            get
            {
                // Starts from HasBillDishPrePay and is cleared in POS or at billState 3. For
                // example, prepaid dishes at state 2 outside POS give true, while the same bill at
                // state 3 gives false.
                beforePrePayFlag = this.HasBillDishPrePay;

                if (IsPosEnvironment || BillState == 3)
                {
                    beforePrePayFlag = false;
                }

                return beforePrePayFlag;
            }
        }

        #region INotifyPropertyChanged接口实现
        /// <summary>
        /// 属性变化事件触发。
        /// </summary>
        /// <param name="info">属性名称</param>
        private void NotifyPropertyChanged(string info)
        {

            // Null until a subscriber attaches; the check avoids invoking a null delegate.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));

            }
        }

        /// <summary>
        /// 属性变化事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
