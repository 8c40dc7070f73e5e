/*
 * Payment states; NotPaid is 0, so an unset value reads as NotPaid.
 */
namespace Quavenor.Contracts.ViewEntry
{
    public enum EnumMBillPayState
    {
        NotPaid = 0,
        Paid = 1,
        Refund = 2
    }
}
