/*
 * Prices a bill's dishes under one percentage discount and keeps running totals for the caller to
 * read. The constructor does all the work. It validates the input, then walks each dish once and
 * decides from its category or dish record whether the rate applies. It writes the chosen price
 * back onto the dish and adds the line total to the payable total and to either the
 * minimum-consumption subtotal or the other subtotal. The getters only read those totals, so each
 * bill needs a new instance.
 */
using Quavenor.Common;
using System.Linq;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using System.Collections.Generic;
using System;

namespace EldeNia.Strategy
{
    public class AutoDiscountStrategy : IDiscountStrategy
    {
        private float discountRate = 1f;
        private float discountPrice = 0;
        private float originalPrice = 0;
        private float minimumConsumptionPrice = 0;
        private float unMinimumConsumptionPrice = 0;
        private float discountIntegration = 0;
        private IList<ViewBillDish> billDishList = new List<ViewBillDish>();

        public AutoDiscountStrategy(bool isMinimum, IList<ViewBillDish> billDishList, float discountRate)
        {
            // The rate arrives as a percentage, so 85 becomes 0.85, and CheckData rejects anything
            // outside 0 to 100.
            this.discountRate = discountRate / 100;
            // The list is kept by reference, so the Price, DiscountRate and DiscountRateType
            // values written below change the caller's dish objects.
            this.billDishList = billDishList;
            Discount();
        }

        private void CheckData()
        {
            if (billDishList == null || !billDishList.Any())
            {
                throw new Exception("无折扣菜品");
            }

            if (discountRate > 1f || discountRate < 0F)
            {
                throw new Exception("折扣率错误");
            }
        }

        private void AddMinimumConsumption(bool isMinimum, float price)
        {
            if (isMinimum)
            {
                minimumConsumptionPrice += price;
            }
            else
            {
                unMinimumConsumptionPrice += price;
            }
        }

        private void Discount()
        {
            CheckData();
            var dishCatlList = PosClient.DishCategoryList;
            var dishList = PosClient.DishList;
            foreach (var billDish in billDishList)
            {
                // 原价
                originalPrice += billDish.PriceDiscountBefore * billDish.Number;

                // 临时折扣和赠送
                if (billDish.DiscountRateType == 2 ||
                    billDish.DiscountRateType == 1 ||
                    billDish.PayState.Equals(1))
                {
                    discountPrice += billDish.PriceDiscountBefore * billDish.Number;

                    // 是否是低消
                    this.AddMinimumConsumption(billDish.IsMinimumConsumption, billDish.PriceDiscountBefore * billDish.Number);
                    continue;
                }

                bool isDiscount = false;
                // Among the categories whose search path matches the dish's category, the first by
                // sorted SearchPath decides. If that category is not marked for discount, the
                // dish's own record can still allow the discount.
                var dishCatl = dishCatlList.Where(c => {
                    return SearchPathBuilder.CheckSearchPath(c.SearchPath, billDish.CategoryId.ToString());
                }).OrderBy(d => d.SearchPath).FirstOrDefault();

                if (dishCatl != null && dishCatl.IsDiscount)
                {
                    isDiscount = true;
                }

                if (!isDiscount)
                {
                    var dishPreModel = dishList.FirstOrDefault(d => { return d.Id.Equals(billDish.DishId); });
                    isDiscount = dishPreModel != null && dishPreModel.IsDiscount;
                }
                
                if (isDiscount)
                {
                    // For example, a pre-discount price of 20, a quantity of 3 and a rate of 0.85
                    // give a Price of 17 and add 51 to the payable total and to one subtotal.
                    var price = billDish.PriceDiscountBefore * discountRate;
                    billDish.Price = price;
                    billDish.DiscountRate = discountRate;
                    billDish.DiscountRateType = 3;

                    // 计算折扣价格
                    discountPrice += billDish.Price * billDish.Number;

                    // 是否是低消
                    this.AddMinimumConsumption(billDish.IsMinimumConsumption, billDish.Price * billDish.Number);
                }
                else
                {
                    // Dishes that are not discounted get full price, rate 1 and type 0, which
                    // overwrites whatever these fields held before.
                    billDish.Price = billDish.PriceDiscountBefore;
                    discountPrice += billDish.PriceDiscountBefore * billDish.Number;
                    billDish.DiscountRateType = 0;
                    billDish.DiscountRate = 1;

                    // 是否是低消
                    this.AddMinimumConsumption(billDish.IsMinimumConsumption, billDish.PriceDiscountBefore * billDish.Number);
                }
            }
        }

        /// <summary>
        /// This is the payable total after discounts, not the amount saved. It equals the sum of
        /// the two minimum-consumption subtotals.
        /// </summary>
        public float  GetDiscountPrice()
        {
 	        return this.discountPrice;
        }

        public float  GetOriginalPrice()
        {
            return this.originalPrice;
        }

        public float  GetIntegration()
        {
            return this.discountIntegration;
        }

        public float  GetMinimumConsumptionPrice()
        {
            return this.minimumConsumptionPrice;
        }

        public float  GetUnMinimumConsumptionPrice()
        {
            return this.unMinimumConsumptionPrice;
        }
    }
}
