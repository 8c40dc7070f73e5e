/*
 * Only two values exist, 0 and 1; the four other names alias Category and Zone.
 */
namespace Quavenor.Contracts.ViewEntry
{
    public enum EnumViewTableCategoryType
    {
        Category = 0,
        Zone = 1,
        TableCategory = Category,
        TableZone = Zone,
        ViewTableCategory = Category,
        ViewTableZone = Zone
    }
}
