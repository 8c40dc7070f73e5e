/*
 * Carries one card operation record as plain auto-properties with no behaviour. Unlike CardRecord
 * it has no Id but adds OperateBillId and OperateRoyaltyMoney, so the two types cannot be assigned
 * to each other directly.
 */
using System;

namespace Quavenor.Contracts.ViewEntry
{
    public class SCardRecord
    {
        public int CardId { get; set; }
        public string CardNumber { get; set; }
        public string Operation { get; set; }
        public DateTime OperateTime { get; set; }
        public double OperateConsume { get; set; }
        public double ConsumeScore { get; set; }
        public double ExtraTotal { get; set; }
        public double OperateRechargeMoney { get; set; }
        public double OperateExtraMoney { get; set; }
        public double OperateScore { get; set; }
        /// <summary>
        /// OpreateId keeps the same spelling as in CardRecord, so name-based mapping between the
        /// two types lines up.
        /// </summary>
        public int OpreateId { get; set; }
        public double OperateInvoiceMoney { get; set; }
        public int BranchId { get; set; }
        public string CardStatus { get; set; }
        public double RechargeTotal { get; set; }
        public double RemainTotal { get; set; }
        public double InvoiceTotal { get; set; }
        public double Score { get; set; }
        public string PayMentType { get; set; }
        public string Memo { get; set; }
        public int OperateBillId { get; set; }
        public double OperateRoyaltyMoney { get; set; }
    }
}
