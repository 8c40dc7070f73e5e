/*
 * Keeps package components through a PackageComponentDao. It supports bulk replacement and reading
 * all components or those of one package. A direct UPDATE gives a component a new id and a new
 * package id.
 */
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 套餐分组仓储
    /// </summary>
    public class PackageComponentRepository
    {
        private PackageComponentDao packageComponentDao;
        public PackageComponentRepository()
        {
            packageComponentDao = new PackageComponentDao();
        }

        /// <summary>
        /// 用下载的套餐分组替换本地全部套餐分组
        /// </summary>
        public void DeleteAndInsert(List<PackageComponent> list)
        {
            packageComponentDao.DeleteAndInsert(list);
        }

        public IList<PackageComponent> GetAll()
        {
            return packageComponentDao.GetAll();
        }

        public IList<PackageComponent> GetListByPackageId(int packageId)
        {
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dbCondition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            // The filter is a single equality condition on PackageId.
            dbCondition.Add("PackageId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, packageId));
            return packageComponentDao.GetList(dbCondition);
        }

        /// <summary>
        /// 把本地套餐分组的Id和所属套餐Id换成集团的Id
        /// </summary>
        public bool Update(int componentId, int packageId, int oldComponentId, int oldPackageId)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@Id", componentId);
                dbHelper.AddParameter("@PackageId", packageId);
                dbHelper.AddParameter("@oldId", oldComponentId);
                dbHelper.AddParameter("@oldPackageId", oldPackageId);
                // The WHERE clause needs both the old Id and the old PackageId. A component with
                // the same Id under another package is therefore left alone, and both columns are
                // replaced in one statement.
                dbHelper.ExecuteNonQuery("UPDATE t_package_component SET Id=@Id,PackageId=@PackageId WHERE Id=@oldId AND PackageId=@oldPackageId");
                // Returns true whatever number of rows the statement changed, including none.
                return true;
            }
        }
    }
}
