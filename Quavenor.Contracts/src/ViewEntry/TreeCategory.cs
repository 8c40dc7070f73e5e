using Quavenor.Contracts.Entry;
using System.Collections.Generic;
using System.Linq;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A dish category with its child categories, for the category tree of the till.
    /// </summary>
    public class TreeCategory
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public List<TreeCategory> ChildCategoryList { get; set; }

        /// <summary>
        /// Builds the tree from a flat list, where a category's CategoryId is the Id of its parent.
        /// Categories whose parent is not in the list are roots; the list order is kept at every level.
        /// </summary>
        public static IList<TreeCategory> MapTreeCategoryList(IList<DishCategory> dishCategoryList)
        {
            var result = new List<TreeCategory>();
            if (dishCategoryList == null)
            {
                return result;
            }
            var ids = new HashSet<int>(dishCategoryList.Select(o => o.Id));
            foreach (var dishCategory in dishCategoryList.Where(o => o.CategoryId == o.Id || !ids.Contains(o.CategoryId)))
            {
                result.Add(MapTreeCategory(dishCategory, dishCategoryList));
            }
            return result;
        }

        static TreeCategory MapTreeCategory(DishCategory dishCategory, IList<DishCategory> dishCategoryList)
        {
            var treeCategory = new TreeCategory
            {
                Id = dishCategory.Id,
                Name = dishCategory.Name,
                ChildCategoryList = new List<TreeCategory>()
            };
            foreach (var child in dishCategoryList.Where(o => o.CategoryId == dishCategory.Id && o.Id != dishCategory.Id))
            {
                treeCategory.ChildCategoryList.Add(MapTreeCategory(child, dishCategoryList));
            }
            return treeCategory;
        }
    }
}
