/*
 * Applies one discount rate to a bill's dishes when the object is constructed and keeps two
 * running totals. The list and the rate are checked first. Each dish then either keeps its
 * pre-discount price (single-dish discounts and paid dishes) or is tested for eligibility by rule,
 * category and then dish. The new price, rate and type are written back onto the dish object
 * itself. The getters just return the totals.
 */
using Quavenor.Common;
using System.Linq;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using System.Collections.Generic;
using System;
using static Quavenor.Contracts.QuavenorEnums;

namespace EldeNia.Strategy
{
    /// <summary>
    /// A discount rule's rate (a percentage, 85 for 0.85); isMinimum is not used.
    /// </summary>
    public class DiscuountStraytegy : IDiscountStrategy
    {
        /// <summary>
        /// A fraction from 0 to 1, where 1 means no discount.
        /// </summary>
        private float discountRate = 1f;
        private EnumDiscountType discountType;
        private float discountPrice = 0;
        private float minimumConsumptionPrice = 0;
        private bool applyToAll;
        private IList<ViewBillDish> billDishList = new List<ViewBillDish>();

        /// <summary>
        /// Discounted dishes are marked StrategyDicount; member discounts go through the protected
        /// constructor with their own type.
        /// </summary>
        public DiscuountStraytegy(bool isMinimum, IList<ViewBillDish> billDishList, DiscountRule discountRule)
            : this(billDishList, discountRule, discountRule.DiscountRate / 100, EnumDiscountType.StrategyDicount)
        {
        }

        protected DiscuountStraytegy(IList<ViewBillDish> billDishList, DiscountRule discountRule, float discountRate, EnumDiscountType discountType)
        {
            this.discountRate = discountRate;
            this.discountType = discountType;
            this.applyToAll = discountRule.ApplyToAll;
            this.billDishList = billDishList;
            // All the work happens here, so construction throws on an empty list or a rate out of
            // range and no object results.
            Discount();
        }

        private void CheckData()
        {
            if (billDishList == null || !billDishList.Any())
            {
                throw new Exception("无折扣菜品");
            }

            // Inclusive range 0 to 1: a rule rate of 120 becomes 1.2 and is rejected, while 0
            // makes eligible dishes free.
            if (discountRate > 1f || discountRate < 0F)
            {
                throw new Exception("折扣率错误");
            }
        }

        /// <summary>
        /// Sets Price, DiscountRate and DiscountRateType on each bill dish the rule reaches (every
        /// dish when it applies to all, else those whose category or dish allows a discount), and
        /// adds up the totals. Dishes with their own discount (types 1 and 2) or already paid keep
        /// their undiscounted price.
        /// </summary>
        private void Discount()
        {
            CheckData();
            var dishCatlList = PosClient.DishCategoryList;
            var dishList = PosClient.DishList;
            foreach (var billDish in billDishList)
            {
                if (billDish.DiscountRateType == (int)EnumDiscountType.SignleAppointPrice ||
                    billDish.DiscountRateType == (int)EnumDiscountType.SignleDiscount ||
                    billDish.PayState.Equals(1))
                {
                    // This dish's own fields are left unchanged; only the totals use the
                    // pre-discount price times quantity, e.g. 20 × 3 = 60.
                    AddPrice(billDish, billDish.PriceDiscountBefore * billDish.Number);
                    continue;
                }

                // Eligibility falls through ApplyToAll, then the category, then the dish, and any
                // one true is enough.
                bool isDiscount = applyToAll;
                if (!isDiscount)
                {
                    // Among the categories whose search path matches the dish's category id, the
                    // one whose path sorts first is taken and its IsDiscount used.
                    var dishCatl = dishCatlList.Where(c => SearchPathBuilder.CheckSearchPath(c.SearchPath, billDish.CategoryId.ToString()))
                        .OrderBy(d => d.SearchPath).FirstOrDefault();
                    isDiscount = dishCatl != null && dishCatl.IsDiscount;
                }
                if (!isDiscount)
                {
                    // A dish missing from PosClient.DishList counts as not discountable.
                    var dishPreModel = dishList.FirstOrDefault(d => d.Id.Equals(billDish.DishId));
                    isDiscount = dishPreModel != null && dishPreModel.IsDiscount;
                }

                if (isDiscount)
                {
                    // E.g. 30 at rate 0.85 gives 25.5; nothing is rounded here.
                    billDish.Price = billDish.PriceDiscountBefore * discountRate;
                    billDish.DiscountRate = discountRate;
                    billDish.DiscountRateType = (int)discountType;
                }
                else
                {
                    // An ineligible dish is reset to no discount, which overwrites any rate set on
                    // it earlier.
                    billDish.Price = billDish.PriceDiscountBefore;
                    billDish.DiscountRateType = (int)EnumDiscountType.NullDiscount;
                    billDish.DiscountRate = 1;
                }
                // The line amount is unit price times Number, e.g. 25.5 × 2 = 51.
                AddPrice(billDish, billDish.Price * billDish.Number);
            }
        }

        private void AddPrice(ViewBillDish billDish, float price)
        {
            // Every line adds to the total; lines flagged IsMinimumConsumption also add to the
            // minimum-consumption total.
            discountPrice += price;
            if (billDish.IsMinimumConsumption)
            {
                minimumConsumptionPrice += price;
            }
        }

        public float GetDiscountPrice()
        {
            return this.discountPrice;
        }

        public float GetMinimumConsumptionPrice()
        {
            return this.minimumConsumptionPrice;
        }
    }
}
