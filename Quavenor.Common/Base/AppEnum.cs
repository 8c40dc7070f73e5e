namespace Quavenor.Common.Base
{
    public static class AppEnum
    {
        /// <summary>
        /// The messageCode the cloud returns from its inventory operations (CloudRepository.Requisitions):
        /// 4 for success (the code CloudRepository.Downloads checks on downloads), 10 and 11 when the
        /// ticket was already approved or deleted (the codes the delete, approve and reverse paths
        /// of CloudRepository.PurchaseReceiptsAndReturns and .StockAdjustments check for the same messages).
        /// </summary>
        public enum BackNo
        {
            操作成功 = 4,
            已审核 = 10,
            已删除 = 11
        }
    }
}
