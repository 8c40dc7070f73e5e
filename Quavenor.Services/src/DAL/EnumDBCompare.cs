/*
 * Comparison operators that IBaseDao.GetList filters pair with each value.
 */
namespace Quavenor.Services.DAL
{
    public enum EnumDBCompare
    {
        EQ = 0,
        LT = 1,
        LE = 2,
        GT = 3,
        GE = 4,
        NE = 5
    }
}
