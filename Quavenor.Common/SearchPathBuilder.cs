namespace Quavenor.Common
{
    /// <summary>
    /// A category or dish search path lists the ids from the top category down, each in brackets
    /// and joined by dots, for example "[3].[12]".
    /// </summary>
    public static class SearchPathBuilder
    {
        public static string Build(string parentSearchPath, int id)
        {
            if (string.IsNullOrWhiteSpace(parentSearchPath))
            {
                return string.Format("[{0}]", id);
            }
            return string.Format("{0}.[{1}]", parentSearchPath, id);
        }

        /// <summary>
        /// Whether the path holds the id as one of its parts.
        /// </summary>
        public static bool CheckSearchPath(string searchPath, string id)
        {
            return !string.IsNullOrEmpty(searchPath) && searchPath.Contains("[" + id + "]");
        }
    }
}
