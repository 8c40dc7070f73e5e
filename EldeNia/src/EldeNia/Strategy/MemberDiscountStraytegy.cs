using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using System.Collections.Generic;
using static Quavenor.Contracts.QuavenorEnums;

namespace EldeNia.Strategy
{
    /// <summary>
    /// A member card's discount: the member's rate (a fraction) where one is given, else the rule's rate (a percentage, 85 for 0.85).
    /// </summary>
    public class MemberDiscountStraytegy : DiscuountStraytegy
    {
        public MemberDiscountStraytegy(IList<ViewBillDish> billDishList, DiscountRule discountRule, float memberDiscountRate)
            : base(billDishList, discountRule, memberDiscountRate.Equals(0) ? discountRule.DiscountRate / 100 : memberDiscountRate, EnumDiscountType.MemberDiscount)
        {
        }
    }
}
