/*
 * States start at 1 and EXPIRE jumps to 10, so the default 0 names no member.
 */
namespace Quavenor.Contracts.ViewEntry
{
    public enum EnumMBillState
    {
        Wait = 1,
        Order = 2,
        Discard = 3,
        EXPIRE = 10
    }
}
