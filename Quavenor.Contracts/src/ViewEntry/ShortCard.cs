using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A member card as the cloud returns it for payment: the Card columns plus its category, its member and what the score is worth.
    /// </summary>
    public class ShortCard : Card
    {
        public ShortCardCategory CardCategory { get; set; }

        public ShortMember Member { get; set; }

        public int GroupId { get; set; }

        public int PayScore { get; set; }

        public double ScoreMoney { get; set; }
    }
}
