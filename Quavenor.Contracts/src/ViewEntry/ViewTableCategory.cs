namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A table category or table zone in the till's filter list; Type tells which, since the Ids of
    /// the two kinds may repeat. A null Id stands for no filter.
    /// </summary>
    public class ViewTableCategory
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public EnumViewTableCategoryType Type { get; set; }
    }
}
