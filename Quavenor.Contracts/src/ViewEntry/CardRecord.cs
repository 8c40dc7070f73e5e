/*
 * Carries one card operation record as plain auto-properties with no logic. Amounts and scores are
 * doubles, so summing many records can pick up binary rounding error.
 */
using System;

namespace Quavenor.Contracts.ViewEntry
{
    public class CardRecord
    {
        public int Id { get; set; }
        public int CardId { get; set; }
        public string CardNumber { get; set; }
        public string Operation { get; set; }
        /// <summary>
        /// Non-nullable, so a record whose time was never set reads as DateTime.MinValue.
        /// </summary>
        public DateTime OperateTime { get; set; }
        public double OperateConsume { get; set; }
        public double ExtraTotal { get; set; }
        public double OperateRechargeMoney { get; set; }
        public double OperateExtraMoney { get; set; }
        public double OperateScore { get; set; }
        /// <summary>
        /// OpreateId is spelled as shown; code that binds or maps by property name must use this
        /// exact spelling.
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
        public double ConsumeScore { get; set; }
    }
}
