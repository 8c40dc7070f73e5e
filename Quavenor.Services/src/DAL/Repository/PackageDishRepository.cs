/*
 * Gives access to package dishes through a PackageDishDao, with filters by package, by component,
 * or both. Two paths use direct SQL. GetPackageDishPick reads the sub-dishes chosen for one copy
 * of a package on a bill into FormatedPackageDishPick rows. Update moves package dishes from an
 * old component and package pair to new ids, taking the same four ids as
 * PackageComponentRepository.Update.
 */
using System;
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 套餐菜品仓储
    /// </summary>
    public class PackageDishRepository
    {
        private PackageDishDao packageDishDao;
        public PackageDishRepository()
        {
            packageDishDao = new PackageDishDao();
        }

        /// <summary>
        /// 用下载的套餐菜品替换本地全部套餐菜品
        /// </summary>
        public void DeleteAndInsert(List<PackageDish> list)
        {
            packageDishDao.DeleteAndInsert(list);
        }

        public IList<PackageDish> GetAll()
        {
            return packageDishDao.GetAll();
        }

        public IList<PackageDish> GetListByPackageId(int packageId)
        {
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dbCondition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            // One equality condition on PackageId; GetListByComponentId below builds the same
            // shape on ComponentId.
            dbCondition.Add("PackageId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, packageId));
            return packageDishDao.GetList(dbCondition);
        }

        public IList<PackageDish> GetListByComponentId(int componentId)
        {
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dbCondition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            dbCondition.Add("ComponentId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, componentId));
            return packageDishDao.GetList(dbCondition);
        }

        public IList<PackageDish> GetListByPackageIdAndComponentId(int packageId, int componentId)
        {
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dbCondition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            dbCondition.Add("PackageId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, packageId));
            // Both conditions go into one dictionary, so a row must match the package and the
            // component together.
            dbCondition.Add("ComponentId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, componentId));
            return packageDishDao.GetList(dbCondition);
        }

        /// <summary>
        /// 账单上一份套餐（按CopyCode区分）所选的子菜
        /// </summary>
        public IList<FormatedPackageDishPick> GetPackageDishPick(int billId, int packageId, string copyCode)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@BillId", billId);
                // The package id is bound under the name @DishId, which is the name the
                // PACKAGEDISH_GET_PICK statement uses.
                dbHelper.AddParameter("@DishId", packageId);
                // Two copies of the same package on one bill have different copy codes, so each
                // copy gets its own pick list.
                dbHelper.AddParameter("@CopyCode", copyCode);
                List<FormatedPackageDishPick> list = new List<FormatedPackageDishPick>();
                using (var reader = dbHelper.ExecuteReader(SQLConfig.PACKAGEDISH_GET_PICK))
                {
                    while (reader.Read())
                    {
                        // Columns are read by position, so the SELECT must return them in this
                        // order: title, price, unit, count, food id, component id, copy code and
                        // component title. Price and count become float.
                        list.Add(new FormatedPackageDishPick
                        {
                            title = Convert.ToString(reader[0]),
                            price = Convert.ToSingle(reader[1]),
                            unit = Convert.ToString(reader[2]),
                            count = Convert.ToSingle(reader[3]),
                            foodId = Convert.ToInt32(reader[4]),
                            packageDishCategoryId = Convert.ToInt32(reader[5]),
                            packageCopyCode = Convert.ToString(reader[6]),
                            packageDishCategoryTitle = Convert.ToString(reader[7])
                        });
                    }
                }
                // The list is empty when nothing matched, and the reader has already been closed
                // at this point.
                return list;
            }
        }

        /// <summary>
        /// 把本地套餐菜品的分组Id和套餐Id换成集团的Id
        /// </summary>
        public bool Update(int componentId, int packageId, int oldComponentId, int oldPackageId)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@ComponentId", componentId);
                dbHelper.AddParameter("@PackageId", packageId);
                dbHelper.AddParameter("@oldComponentId", oldComponentId);
                dbHelper.AddParameter("@oldPackageId", oldPackageId);
                // Every dish row carrying the old component and package pair gets the new pair.
                // The result is true whatever the row count.
                dbHelper.ExecuteNonQuery("UPDATE t_package_dish SET ComponentId=@ComponentId,PackageId=@PackageId WHERE ComponentId=@oldComponentId AND PackageId=@oldPackageId");
                return true;
            }
        }
    }
}
