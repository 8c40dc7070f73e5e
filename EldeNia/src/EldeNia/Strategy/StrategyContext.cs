/*
 * Computes the payable total for one or more bills. Each bill gets its own discount strategy,
 * whose discounted dish price is combined with the seat fee and any minimum-consumption charge.
 * The bill totals are summed and rounded. Each bill also gets its shortfall against the minimum
 * stored in LackMinimumConsumption, so the bills passed in are modified.
 */
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldeNia.Strategy
{
    public class StrategyContext
    {
        #region 折扣策略工厂

        /// <summary>
        /// A rule whose Id is 0 takes precedence over DiscountType. Otherwise type 1 selects the
        /// member strategy, the only one given memberDiscountRate and not given isMinimum, and
        /// every other type selects the general strategy.
        /// </summary>
        private static IDiscountStrategy GetDiscountStrategy(IList<ViewBillDish> billDishList,
            DiscountRule discountRule, float memberDiscountRate,bool isMinimum)
        {
            IDiscountStrategy discountStrategy = null;
            if (discountRule.Id.Equals(0))//自动抹零
            {
                discountStrategy = new AutoDiscountStrategy(isMinimum,billDishList, discountRule.DiscountRate);
            }
            else
            {
                switch (discountRule.DiscountType)
                {
                    case 1://会员折扣
                        discountStrategy = new MemberDiscountStraytegy(billDishList,discountRule,memberDiscountRate);
                        break;
                    default:
                        discountStrategy = new DiscuountStraytegy(isMinimum,billDishList,discountRule);
                        break;
                }
            }
            return discountStrategy;
        }

        public static decimal GetBillTotalPrice(List<ViewBill> viewBillList, out decimal billDiscoutTotalPrice, IList<ViewBillDish> billDishList,
            DiscountRule discountRule, float memberDiscountRate = 0, bool isDiscountFee = false, bool isDiscountMini = false)
        {
            decimal result = 0;
            billDiscoutTotalPrice = 0;
            // With one bill the whole dish list is used without checking BillId. With several
            // bills, each bill receives only the dishes whose BillId matches its Id.
            bool isMultiBill = viewBillList.Count > 1;
            foreach (var viewBill in viewBillList)
            {
                decimal billFeePirce = viewBill.CBTFee;
                decimal billMininumPirce = viewBill.MinimumConsumption;
                //获取所有菜
                IList<ViewBillDish> dishList = !isMultiBill ? billDishList : billDishList.Where(f => f.BillId.Equals(viewBill.Id)).ToList();
                //是否设置了最低消费
                bool isMinimum = !billMininumPirce.Equals(0);
                IDiscountStrategy discountStrategy = GetDiscountStrategy(dishList, discountRule, memberDiscountRate, isMinimum);
                // A nonzero member rate is used as given, while the rule's rate is read as a
                // percentage, e.g. 85 becomes 0.85.
                float discountRateResult = memberDiscountRate.Equals(0) ? discountRule.DiscountRate / 100.0F : memberDiscountRate;
                decimal billDishPrice = 0;
                decimal billMininumPirceTempResult = 0;
                decimal result1 = 0;
                decimal result2 = (decimal)discountStrategy.GetDiscountPrice();//计算后的结果
                bool isMinimumReached;

                //最低消费计算
                if (billMininumPirce.CompareTo((decimal)discountStrategy.GetMinimumConsumptionPrice()) <= 0)//小于等于
                {
                    //最低消费已达到
                    isMinimumReached = true;
                    billMininumPirceTempResult = 0;
                    // When the minimum is met this difference is zero or negative, e.g. minimum 300
                    // against 350 consumed gives -50, so zero is stored.
                    decimal LackMinimumConsumption = billMininumPirce - (decimal)discountStrategy.GetMinimumConsumptionPrice();
                    viewBill.LackMinimumConsumption = Math.Max(0, LackMinimumConsumption);
                }
                else
                {
                    //最低消费未达到
                    isMinimumReached = false;
                    billMininumPirceTempResult = billMininumPirce;
                    viewBill.LackMinimumConsumption = billMininumPirce - (decimal)discountStrategy.GetMinimumConsumptionPrice();
                }
                if (isDiscountMini)
                {
                    // Only an unmet minimum is scaled here, because a reached minimum has already
                    // been set to 0.
                    billMininumPirceTempResult *= (decimal)discountRateResult;
                }
                //餐位费是否参加优惠
                if (isDiscountFee)
                {
                    billDishPrice = billFeePirce * (decimal)discountRateResult;
                }
                else
                {
                    billDishPrice = billFeePirce;
                }

                // An unmet minimum replaces the consumption it covers. For example, with minimum
                // 300, strategy minimum price 200, discounted dishes 180, fee 20 and no discount
                // flags, the total is 180 + 300 + 20 - 200 = 300.
                if (isMinimum)//有最低消费
                {
                    result1 = result2 + billMininumPirceTempResult + billDishPrice;
                    if (!isMinimumReached)
                    {
                        result1 -= (decimal)discountStrategy.GetMinimumConsumptionPrice();
                    }
                }
                else//无最低消费
                {
                    // Without a minimum, only the discounted dishes and the seat fee count.
                    result1 = result2 + billDishPrice;
                }
                result += result1;
                // This adds each bill's rate, not a price, so two bills at 0.85 leave 1.7 in the
                // out value.
                billDiscoutTotalPrice = (billDiscoutTotalPrice + (decimal)discountRateResult);
            }           
            // The sum is rounded through NumberHelper.GetRound, using the current branch's
            // DefaultPaymentDecimals.
            return NumberHelper.GetRound(result, PosClient.CurrentBranch.DefaultPaymentDecimals);
        }

        #endregion
    }
}
