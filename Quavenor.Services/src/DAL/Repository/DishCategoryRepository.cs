/*
 * Wraps a DishCategoryDao for dish categories. It offers bulk replacement, lookups, and a list in
 * which the temporary categories are adjusted in memory. A direct SQL update gives a category a
 * new id.
 */
using System.Collections.Generic;
using System.Linq;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 菜品分类仓储
    /// </summary>
    public class DishCategoryRepository
    {
        private DishCategoryDao dishCategoryDao;
        public DishCategoryRepository()
        {
            dishCategoryDao = new DishCategoryDao();
        }

        /// <summary>
        /// 用下载的分类替换本地全部分类
        /// </summary>
        public void DeleteAndInsert(List<DishCategory> list)
        {
            dishCategoryDao.DeleteAndInsert(list);
        }

        public DishCategory Get(int id)
        {
            return dishCategoryDao.Get(id);
        }

        public IList<DishCategory> GetAll()
        {
            return dishCategoryDao.GetAll();
        }

        /// <summary>
        /// 全部分类，临时分类（临时品项、临时套餐，建在所选分类之下）提到一级
        /// </summary>
        public IList<DishCategory> GetDishCategoryListWithLevelOneTempCategory()
        {
            IList<DishCategory> list = dishCategoryDao.GetAll();
            // The two names must match exactly. The change touches only the returned objects and
            // is never written back to the table.
            foreach (DishCategory category in list.Where(c => c.Name == "临时品项" || c.Name == "临时套餐"))
            {
                category.CategoryId = 0;
            }
            return list;
        }

        /// <summary>
        /// 把分类的Id从oldId改为newId（上传临时分类后换成集团的Id）
        /// </summary>
        public bool UpdateId(int oldId, int newId, string searchPath)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@newId", newId);
                dbHelper.AddParameter("@searchPath", searchPath);
                dbHelper.AddParameter("@id", oldId);
                // searchPath is written along with the new id. The result is true when at least
                // one row with oldId changed, and false when none matched.
                return dbHelper.ExecuteNonQuery(SQLConfig.DISH_CATEGORY_UPDATE_OLD_ID) > 0;
            }
        }
    }
}
