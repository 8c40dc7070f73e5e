namespace EldeNia.Strategy
{
    /// <summary>
    /// A way of discounting a bill's dishes; the totals are worked out when the strategy is made.
    /// </summary>
    public interface IDiscountStrategy
    {
        /// <summary>The dishes' total after the discount.</summary>
        float GetDiscountPrice();

        /// <summary>The part of that total that counts towards the minimum consumption.</summary>
        float GetMinimumConsumptionPrice();
    }
}
