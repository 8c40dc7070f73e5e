using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// What a score exchange gives: the good, how many and for how much score.
    /// </summary>
    public class CardScoreExchangeDetail
    {
        public int BranchId { get; set; }

        public int EmployeeId { get; set; }

        public DateTime EndTime { get; set; }

        public int ExchangeId { get; set; }

        public int GoodId { get; set; }

        public int GoodNumber { get; set; }

        public float GoodScore { get; set; }

        public string GoodTitle { get; set; }

        public string GoodUnit { get; set; }

        public bool IsRealTimeScore { get; set; }

        public bool IsRetreat { get; set; }

        public string Remark { get; set; }

        public DateTime StartTime { get; set; }
    }
}
