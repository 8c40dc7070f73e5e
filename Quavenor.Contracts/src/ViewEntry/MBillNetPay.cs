/*
 * Maps a bill's PaySource string to a display name and a numeric id by matching it
 * case-insensitively against the public AlipaySource and WeixinPaySource constants. The names and
 * ids stay private and are reached only through the two methods.
 */
namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 网络支付公用类
    /// </summary>
    public class MBillNetPay
    {
        /// <summary>
        /// 支付宝_字符串
        /// </summary>
        public const string AlipaySource = "alipay";
        /// <summary>
        /// 支付宝_名称
        /// </summary>
        private const string AlipayName = "支付宝";
        /// <summary>
        /// Id
        /// </summary>
        private const int AlipayId = 11;
        /// <summary>
        /// 微信_字符串
        /// </summary>
        public const string WeixinPaySource = "wxpay";
        /// <summary>
        /// 微信_名称
        /// </summary>
        private const string WeixinPayName = "微信";
        /// <summary>
        /// Id
        /// </summary>
        private const int WeixinPayId = 12;

        /// <summary>
        /// 获取网络支付名称
        /// </summary>
        /// <param name="paySource"></param>
        /// <returns></returns>
        public static string GetNetPayName(string paySource)
        {
            // Lowercased first, so "WxPay" matches WeixinPaySource; a null paySource throws here.
            switch (paySource.ToLower())
            {
                case AlipaySource:
                    {
                        return MBillNetPay.AlipayName;
                    }
                case WeixinPaySource:
                    {
                        return MBillNetPay.WeixinPayName;
                    }
            }
            // Unknown sources give an empty string, not null.
            return string.Empty;
        }

        /// <summary>
        /// 获取网络支付ID
        /// </summary>
        /// <param name="paySource"></param>
        /// <returns></returns>
        public static int GetNetPayId(string paySource)
        {
            // Same matching as GetNetPayName, e.g. "ALIPAY" returns AlipayId.
            switch (paySource.ToLower())
            {
                case AlipaySource:
                    {
                        return MBillNetPay.AlipayId;
                    }
                case WeixinPaySource:
                    {
                        return MBillNetPay.WeixinPayId;
                    }
            }
            // Unknown sources give 0, which neither known id uses.
            return 0;
        }
    }
}
