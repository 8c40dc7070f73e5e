using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A score exchange: the card and what it is exchanged for.
    /// </summary>
    public class CardScore
    {
        public CardScoreExchangeDetail ExchangeDetail { get; set; }

        public ShortCard SCard { get; set; }
    }
}
