/*
 * Keeps a point-of-sale store's local data in step with a cloud service, as one part of
 * PosService. Each download method fetches one dataset through DALContext.CloudRepository and
 * replaces the matching local table with DeleteAndInsert. Poster images, the menu XML and skin
 * packages are written to folders beside the running assembly. The UpdateXxxId methods raise local
 * id sequences to values carried in a GroupBusiness. Cloud_Upload runs the uploads in a fixed
 * order: temporary dishes and packages first, which rewrites local ids to those returned by the
 * cloud, then bills and related records, each marked as synced once sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Common;
using Quavenor.Services.WSCloud;
using Customer = Quavenor.Contracts.Entry.Customer;
using DiscountRule = Quavenor.Contracts.Entry.DiscountRule;
using System.Drawing.Imaging;
using System.Collections;
using System.Reflection;
using System.Data;

namespace Quavenor.Services
{
    public partial class PosService : IPosService
    {
        #region 静态资源更新

        /// <summary>
        /// Returns bare file names, not full paths, of the .jpg, .png and .bmp files in the Images
        /// folder. The folder is created first, so on a fresh install the result is an empty list
        /// instead of an exception from GetFiles. Extensions are lower-cased before comparing, so
        /// "Logo.PNG" is included.
        /// </summary>
        private IList<string> GetImageFileList()
        {
            string dir = GetCurrentDirectory();
            // The path is built by plain concatenation with backslashes, so it assumes Windows
            // separators.
            string imagePath = dir + "\\Images\\";
            if (!Directory.Exists(imagePath))
            {
                Directory.CreateDirectory(imagePath);
            }
            List<string> fileList = new List<string>();
            DirectoryInfo info = new DirectoryInfo(imagePath);
            FileInfo[] files = info.GetFiles();
            foreach (FileInfo file in files)
            {
                if (file.Extension.ToLower() == ".jpg" || file.Extension.ToLower() == ".png" ||
                    file.Extension.ToLower() == ".bmp")
                {
                    fileList.Add(file.Name);
                }
            }
            return fileList;
        }

        private string GetCurrentDirectory()
        {
            // This is the folder of the assembly holding this code, not the process working
            // directory. Every folder used for images, menus and skins is resolved from it.
            string fileName = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string dir = Path.GetDirectoryName(fileName);
            return dir;
        }

        /// <summary>
        /// Replaces the local posters, then fetches each poster's image by its PageSite. A null
        /// list skips both steps but still returns true. An exception from the cloud call, the
        /// repository or an image download is logged and turns into false; posters replaced before
        /// the failure stay replaced.
        /// </summary>
        private bool DownloadPosterList()
        {
            try
            {
                List<Poster> list = DALContext.CloudRepository.DownloadPosterList();
                if (list != null)
                {
                    DALContext.PosterRepository.DeleteAndInsert(list);
                    foreach (var item in list)
                    {
                        // The image list is rescanned for every poster instead of once, so each
                        // check sees the folder as it is at that moment; ten posters mean ten
                        // directory reads.
                        DownloadImage(item.PageSite, GetImageFileList());
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Follows the pattern shared by most downloads here: only a null result keeps the existing
        /// local rows. A non-null list, even an empty one, goes to DeleteAndInsert. Any exception
        /// is logged by message only and reported as false.
        /// </summary>
        private bool DownloadDishCategoryList()
        {
            try
            {
                List<DishCategory> list = DALContext.CloudRepository.DownloadDishCategoryList();
                if (list != null)
                {
                    DALContext.DishCategoryRepository.DeleteAndInsert(list);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        private bool DownloadDishList()
        {
            try
            {
                List<Quavenor.Contracts.Entry.Dish> list = DALContext.CloudRepository.DownloadDishList();
                // Unlike the other list downloads, the result is not checked for null before
                // DeleteAndInsert. Whatever that method does with null decides the outcome, and an
                // exception there is logged and returns false.
                DALContext.DishRepository.DeleteAndInsert(list);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads dishes from the local repository, not from the cloud, so it covers only the images
        /// of whatever DownloadDishList last stored. For that reason it needs to run after that
        /// method to see the fresh list.
        /// </summary>
        private bool DownloadDishImage()
        {
            try
            {
                IList<Quavenor.Contracts.Entry.Dish> list = DALContext.DishRepository.GetAll();
                // Unlike the poster loop, the image list is read once before the loop. A file
                // saved for one dish is therefore not in the list that later dishes are checked
                // against.
                IList<string> fileList = GetImageFileList();
                foreach (var item in list)
                {
                    DownloadDishImage(item.ImageName, fileList);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        private bool DownloadPackageDishList()
        {
            try
            {
                List<Quavenor.Contracts.Entry.PackageDish> list = DALContext.CloudRepository.DownloadPackageDishList();
                if (list != null)
                {
                    DALContext.PackageDishRepository.DeleteAndInsert(list);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        private bool DownloadPackageComponentList()
        {
            try
            {
                List<Quavenor.Contracts.Entry.PackageComponent> list = DALContext.CloudRepository.DownloadPackageComponentList();
                if (list != null)
                {
                    DALContext.PackageComponentRepository.DeleteAndInsert(list);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The menu is not stored in a repository. It is kept as an XML file through SaveMenuList.
        /// </summary>
        private bool DownloadCookbook()
        {
            try
            {
                MenuList list = DALContext.CloudRepository.DownloadCookbook();
                if (list != null)
                {
                    SaveMenuList(list);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Serializes the menu to MenuList\MenuList.xml beside the assembly and overwrites any
        /// earlier file. Exceptions are caught and logged here, so DownloadCookbook still returns
        /// true when the write fails.
        /// </summary>
        private void SaveMenuList(MenuList menu)
        {
            try
            {
                string dir = GetCurrentDirectory() + "\\MenuList\\";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // XmlSerializer writes the public fields and properties of MenuList, so the file
                // layout follows that type's shape.
                XmlSerializer xml = new XmlSerializer(typeof(MenuList));
                using (TextWriter writer = new StreamWriter(dir + "MenuList.xml"))
                {
                    xml.Serialize(writer, menu);
                    writer.Close();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        private bool DownloadPromotionList()
        {
            try
            {
                List<Promotion> list = DALContext.CloudRepository.DownloadPromotionList();
                if (list != null)
                {
                    DALContext.PromotionRepository.DeleteAndInsert(list);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        private bool DownloadEmployeeList()
        {
            try
            {
                List<Employee> list = DALContext.CloudRepository.DownloadEmployeeList();
                if (list != null)
                {
                    DALContext.EmployeeRepository.DeleteAndInsert(list);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// A null or zero-length payload leaves any earlier skin97.apk untouched and still counts
        /// as success. Only an exception yields false.
        /// </summary>
        private bool DownloadPadSkin97()
        {
            try
            {
                // Uses the same flow as DownloadPadSkin70; only the file name passed to the cloud
                // and to SavePadSkin differs.
                byte[] bytes = DALContext.CloudRepository.DownloadPadSkin("skin97.apk");
                if (bytes != null && bytes.Count() != 0)
                {
                    SavePadSkin(bytes, "skin97.apk");
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        private bool DownloadPadSkin70()
        {
            try
            {
                byte[] bytes = DALContext.CloudRepository.DownloadPadSkin("skin70.apk");
                if (bytes != null && bytes.Count() != 0)
                {
                    SavePadSkin(bytes, "skin70.apk");
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the whole byte array to skin\fileName beside the assembly. FileMode.Create
        /// truncates an existing file, so a shorter package does not leave stale bytes behind.
        /// There is no try block here, so an IO error propagates to the calling download method,
        /// which logs it and returns false.
        /// </summary>
        private bool SavePadSkin(byte[] b, string fileName)
        {
            string dir = GetCurrentDirectory();
            string skinPath = dir + "\\skin\\";
            if (!Directory.Exists(skinPath))
            {
                Directory.CreateDirectory(skinPath);
            }

            string skinFile = skinPath + fileName;
            using (FileStream fileStream = new FileStream(skinFile, FileMode.Create, FileAccess.Write))
            {
                fileStream.Write(b, 0, b.Length);
            }

            return true;
        }

        private bool DownloadCooperationList()
        {
            try
            {
                List<Cooperation> list = null;
                List<CooperationCustomer> customerList = null;
                // The cloud returns both lists through out parameters from one call.
                DALContext.CloudRepository.DownloadCooperationList(out list, out customerList);
                if (list != null)
                {
                    // Only the cooperation list is checked for null; the customer list is handed
                    // over as returned.
                    DALContext.CooperationRepository.DeleteAndInsert(list, customerList);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        private bool DownloadCustomerList()
        {
            try
            {
                List<Customer> list = DALContext.CloudRepository.DownloadCustomerList();
                if (list != null)
                {
                    DALContext.CustomerRepository.DeleteAndInsert(list);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 下载门店免单人
        /// </summary>
        /// <returns></returns>
        private bool DownloadFreeCustomerList()
        {
            try
            {
                List<FreeCustomer> list = DALContext.CloudRepository.DownloadFreeCustomerList();
                if (list != null)
                {
                    DALContext.FreeCustomerRepository.DeleteAndInsert(list);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("下载门店免单人失败。" + ex.Message);
                return false;
            }
        }

        private bool DownloadDiscountRuleList()
        {
            try
            {
                List<DiscountRule> ruleList = null;
                List<DiscountItem> itemList = null;
                // As with cooperations, one call fills both lists, and only ruleList decides
                // whether the local data is replaced.
                DALContext.CloudRepository.DownloadDiscountRuleList(out ruleList, out itemList);
                if (ruleList != null)
                {
                    DALContext.DiscountRuleRepository.DeleteAndInsert(ruleList, itemList);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        private bool DownloadBusinessHoursList()
        {
            try
            {
                List<BusinessHours> list = DALContext.CloudRepository.DownloadBusinessHoursList();
                if (list != null)
                {
                    DALContext.BusinessHoursRepository.DeleteAndInsert(list);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        private bool DownloadPaymentTypeList()
        {
            try
            {
                List<PaymentType> list = DALContext.CloudRepository.DownloadPaymentTypeList();
                if (list != null)
                {
                    DALContext.PaymentTypeRepository.DeleteAndInsert(list);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        private bool DownloadTableZoneList()
        {
            try
            {
                List<TableZone> list = DALContext.CloudRepository.DownloadTableZoneList();
                if (list != null)
                {
                    DALContext.TableZoneRepository.DeleteAndInsert(list);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        private bool DownloadTableCategoryList()
        {
            try
            {
                List<TableCategory> list = null;
                List<Table> tables = null;
                // Categories and tables arrive together in one call.
                DALContext.CloudRepository.DownloadTableCategoryList(out list, out tables);

                if (list != null)
                {
                    // Tables are replaced only when the category list is non-null, and always
                    // after the categories. A failure in the table step leaves the new categories
                    // already in place.
                    DALContext.TableCategoryRepository.DeleteAndInsert(list);
                    DALContext.TableRepository.DeleteAndInsert(tables);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Pulls bills from the start of the day 31 days back to the end of today. Page 1 also
        /// returns the total count, which fixes the number of pages. Rows are added with Insert
        /// rather than DeleteAndInsert, so this method does not clear existing local bills.
        /// </summary>
        private bool DownloadBillList()
        {
            try
            {
                int pageNo = 1;
                int pageSize = 20;
                int billCount = 0;
                int pageCount = 1;
                int day = -31;
                // Formatting to a date string and parsing it back drops the time of day, so the
                // window begins at 00:00:00.
                DateTime beginTime = DateTime.Parse(DateTime.Now.AddDays(day).ToString("yyyy-MM-dd") + " 00:00:00");
                DateTime endTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");

                List<Bill> billList = null;
                List<BillDish> billDishList = null;
                List<BillPayment> billPaymentList = null;
                List<BillPackageDish> billPackageDishList = null;

                DALContext.CloudRepository.DownloadBillWithTotal(pageNo, pageSize, beginTime, endTime, out billCount,
                    out billList, out billDishList, out billPaymentList, out billPackageDishList);
                DALContext.BillRepository.Insert(billList, billDishList, billPaymentList, billPackageDishList);
                pageNo++;

                // This computes a ceiling division. With 45 bills and a page size of 20, 45 % 20
                // is 5, so pageCount is 45 / 20 + 1 = 3. With 40 bills it is exactly 2, and with 0
                // bills it is 0, so the loop never runs.
                if (billCount % pageSize == 0)
                {
                    pageCount = billCount / pageSize;
                }
                else
                {
                    pageCount = billCount / pageSize + 1;
                }


                // Page 1 is already stored, so the loop starts at 2. In the 45-bill example it
                // fetches pages 2 and 3.
                while (pageNo <= pageCount)
                {
                    // The total from the first call is passed on every later page request, so the
                    // page count is not recomputed if bills change meanwhile.
                    DALContext.CloudRepository.DownloadBillListByPage(pageNo, pageSize, beginTime, endTime, billCount,
                       out billList, out billDishList, out billPaymentList, out billPackageDishList);
                    DALContext.BillRepository.Insert(billList, billDishList, billPaymentList, billPackageDishList);
                    pageNo++;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Moves the local bill id sequence forward to the group's billId but never backward. For
        /// example, a local maximum of 120 with billId 150 sets the sequence to 150; with billId
        /// 100 nothing changes. The full exception text is logged, stack trace included.
        /// </summary>
        private bool UpdateBillId(GroupBusiness groupBusiness)
        {
            try
            {
                int sequence = 0;
                sequence = DALContext.BillRepository.GetMaxId();
                // GetMaxId gives the comparison baseline, so the sequence is written only when the
                // group value is strictly larger.
                if (groupBusiness.billId > sequence)
                {
                    sequence = groupBusiness.billId;
                    int rs = DALContext.BillRepository.UpdateSequence(sequence);
                    // An update that affects no rows means no sequence row exists yet, so one is
                    // inserted with the same value.
                    if (rs == 0)
                    {
                        DALContext.BillRepository.InsertSequence(sequence);
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("UpdateBillId err:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Does the same as UpdateBillId, but for the bill-dish sequence driven by billFoodId.
        /// </summary>
        private bool UpdateBillDishId(GroupBusiness groupBusiness)
        {
            try
            {
                int sequence = 0;
                sequence = DALContext.BillDishRepository.GetMaxId();
                if (groupBusiness.billFoodId > sequence)
                {
                    sequence = groupBusiness.billFoodId;
                    int rs = DALContext.BillDishRepository.UpdateSequence(sequence);
                    if (rs == 0)
                    {
                        DALContext.BillDishRepository.InsertSequence(sequence);
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("UpdateBillDishId err:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Does the same as UpdateBillId, but for the bill-payment sequence driven by
        /// billPaymentId.
        /// </summary>
        private bool UpdateBillPaymentId(GroupBusiness groupBusiness)
        {
            try
            {
                int sequence = 0;
                sequence = DALContext.BillPaymentRepository.GetMaxId();
                if (groupBusiness.billPaymentId > sequence)
                {
                    sequence = groupBusiness.billPaymentId;
                    int rs = DALContext.BillPaymentRepository.UpdateSequence(sequence);
                    if (rs == 0)
                    {
                        DALContext.BillPaymentRepository.InsertSequence(sequence);
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("UpdateBillPaymentId err:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Does the same as UpdateBillId, but for the BillReRepository sequence driven by
        /// billReverseId.
        /// </summary>
        private bool UpdateBillReverseId(GroupBusiness groupBusiness)
        {
            try
            {
                int sequence = 0;
                sequence = DALContext.BillReRepository.GetMaxId();
                if (groupBusiness.billReverseId > sequence)
                {
                    sequence = groupBusiness.billReverseId;
                    int rs = DALContext.BillReRepository.UpdateSequence(sequence);
                    if (rs == 0)
                    {
                        DALContext.BillReRepository.InsertSequence(sequence);
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("UpdateBillReverseId err:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Does the same as UpdateBillId, but for the BillRePaymentRepository sequence driven by
        /// reversePaymentId.
        /// </summary>
        private bool UpdateReversePaymentId(GroupBusiness groupBusiness)
        {
            try
            {
                int sequence = 0;
                sequence = DALContext.BillRePaymentRepository.GetMaxId();
                if (groupBusiness.reversePaymentId > sequence)
                {
                    sequence = groupBusiness.reversePaymentId;
                    int rs = DALContext.BillRePaymentRepository.UpdateSequence(sequence);
                    if (rs == 0)
                    {
                        DALContext.BillRePaymentRepository.InsertSequence(sequence);
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("UpdateReversePaymentId err:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Does the same as UpdateBillId, but for the bill-cooperation sequence driven by the
        /// billCooperation field.
        /// </summary>
        private bool UpdateBillCooperationId(GroupBusiness groupBusiness)
        {
            try
            {
                int sequence = 0;
                sequence = DALContext.BillCooperationRepository.GetMaxId();
                if (groupBusiness.billCooperation > sequence)
                {
                    sequence = groupBusiness.billCooperation;
                    int rs = DALContext.BillCooperationRepository.UpdateSequence(sequence);
                    if (rs == 0)
                    {
                        DALContext.BillCooperationRepository.InsertSequence(sequence);
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("UpdateBillCooperationId err:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Does the same as UpdateBillId, but for the bill-free sequence driven by the billFree
        /// field.
        /// </summary>
        private bool UpdateBillFreeId(GroupBusiness groupBusiness)
        {
            try
            {
                int sequence = 0;
                sequence = DALContext.BillFreeRepository.GetMaxId();
                if (groupBusiness.billFree > sequence)
                {
                    sequence = groupBusiness.billFree;
                    int rs = DALContext.BillFreeRepository.UpdateSequence(sequence);
                    if (rs == 0)
                    {
                        DALContext.BillFreeRepository.InsertSequence(sequence);
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("UpdateBillFreeId err:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Does the same as UpdateBillId, but for the bill-package-dish sequence driven by
        /// billPackageFoodId.
        /// </summary>
        private bool UpdateBillPackageDishId(GroupBusiness groupBusiness)
        {
            try
            {
                int sequence = 0;
                sequence = DALContext.BillPackageDishRepository.GetMaxId();
                if (groupBusiness.billPackageFoodId > sequence)
                {
                    sequence = groupBusiness.billPackageFoodId;
                    int rs = DALContext.BillPackageDishRepository.UpdateSequence(sequence);
                    if (rs == 0)
                    {
                        DALContext.BillPackageDishRepository.InsertSequence(sequence);
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("UpdateBillPackageDishId err:" + ex.ToString());
                return false;
            }
        }
        #endregion

        #region 云店数据上传

        /// <summary>
        /// Runs the upload steps in order and ignores each step's bool result, so this returns true
        /// even when a step failed. Every step except the last catches its own exceptions, so a
        /// failure in one does not stop the next. The dish and package steps come first because
        /// they rewrite local dish ids before bills are sent. UploadBillList can block for a long
        /// time because it sleeps between batches.
        /// </summary>
        public bool Cloud_Upload()
        {
            UploadTempDishList();
            UploadTempPackageList();
            UploadBillList();
            UploadBillFree();
            UploadBillCooperation();
            UploadCustomBillPrintReocrdList();
            UploadReverseBill();
            UploadTransferPrintRecordList();
            return true;
        }

        /// <summary>
        /// Sends the dishes from GetList(false, false) to the cloud and receives the cloud's
        /// versions back. For each returned dish it finds the local dish and moves the dish's
        /// category, the bill-dish rows and the dish itself from the local id to the returned id. A
        /// failed update throws, which stops the remaining dishes; updates already made stay. The
        /// "Dish" cache entry is removed only when the loop completes.
        /// </summary>
        private bool UploadTempDishList()
        {
            try
            {
                IList<Quavenor.Contracts.Entry.Dish> updateList = DALContext.DishRepository.GetList(false, false);
                if (updateList != null && updateList.Count > 0)
                {
                    List<Quavenor.Contracts.Entry.Dish> resList = null;
                    DALContext.CloudRepository.UploadTempDishList(updateList, out resList);
                    foreach (var item in resList)
                    {
                        int oldId = 0;
                        int oldCategoryId = 0;
                        // The local dish is matched by name and unit, not by id. If two local
                        // dishes share both, only the first one returned is rewritten.
                        Quavenor.Contracts.Entry.Dish oldItem = DALContext.DishRepository.GetList(item.Name, item.Unit).FirstOrDefault();
                        if (oldItem != null)
                        {
                            oldId = oldItem.Id;
                            oldCategoryId = oldItem.CategoryId;
                            DishCategory category = DALContext.DishCategoryRepository.Get(oldCategoryId);
                            if (category != null)
                            {
                                string searchPath = GetUpdateSearchPath(category.SearchPath, item.CategoryId);
                                // The category takes the returned CategoryId, and the last segment
                                // of its search path is replaced to match; see
                                // GetUpdateSearchPath.
                                if (!DALContext.DishCategoryRepository.UpdateId(category.Id, item.CategoryId, searchPath))
                                {
                                    throw new Exception("更新本地菜品分类");
                                }
                            }

                            // Bill-dish rows are updated before the dish row, using the returned
                            // id, search path and category together with the old local id.
                            if (!DALContext.BillDishRepository.Update(item.Id, item.SearchPath, item.CategoryId, oldId))
                            {
                                throw new Exception("更新本地账单菜品");
                            }

                            if (!DALContext.DishRepository.Update(item.Id, item.SearchPath, item.CategoryId, true, oldId))
                            {
                                throw new Exception("更新本地菜品");
                            }
                        }
                    }
                    // The cache is cleared so that later reads load the dishes with their new ids
                    // and categories.
                    CacheHelper.Remove("Dish");
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("上传临时菜品失败。" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Replaces the last dot-separated segment of a bracketed search path with the new id. For
        /// "[1].[5]" and newId 9, LastIndexOf finds the dot at position 3, Remove(3) leaves "[1]",
        /// and the result is "[1].[9]". A null, empty or whitespace path gives "[9]". On any
        /// exception the old path is returned unchanged.
        /// </summary>
        private string GetUpdateSearchPath(string oldSearchPath, int newId)
        {
            try
            {
                string searchPath = string.Empty;
                if (string.IsNullOrWhiteSpace(oldSearchPath))
                {
                    searchPath = string.Format("[{0}]", newId);
                }
                else
                {
                    // A path without a '.' has a single segment, which is replaced whole by the
                    // new ID.
                    int index = oldSearchPath.LastIndexOf('.');
                    searchPath = index < 0
                        ? string.Format("[{0}]", newId)
                        : oldSearchPath.Remove(index) + string.Format(".[{0}]", newId);
                }
                return searchPath;
            }
            catch (System.Exception)
            {
                return oldSearchPath;
            }
        }

        /// <summary>
        /// Does the same work as UploadTempDishList, but for packages from GetList(false, true),
        /// and also re-keys each package's components. The cloud returns the packages, carrying
        /// both new and old ids, together with a list used to find each package's old record. msg
        /// holds the step in progress and becomes the text of the thrown exception, which is then
        /// logged.
        /// </summary>
        private bool UploadTempPackageList()
        {
            string msg = string.Empty;

            try
            {
                msg = "获取需要上传菜品";
                IList<Quavenor.Contracts.Entry.Dish> updateList = DALContext.DishRepository.GetList(false, true);
                if (updateList != null && updateList.Count > 0)
                {
                    PackageFood[] packages = null;
                    List<PackageFood> cloudList = null;
                    DALContext.CloudRepository.UploadTempPackageList(updateList, out packages, out cloudList);
                    foreach (var item in packages)
                    {
                        int oldId = 0;
                        int oldCategoryId = 0;
                        // The match is cloudList.Id == item.OldId, so oldId ends up equal to
                        // item.OldId. A package with no match is skipped entirely, components
                        // included.
                        PackageFood oldItem = cloudList.Where(o => o.Id == item.OldId).FirstOrDefault();
                        if (oldItem != null)
                        {
                            oldId = oldItem.Id;
                            oldCategoryId = oldItem.CategoryId;
                            // The category to rename comes from the matched cloudList entry, not
                            // from the local dish table.
                            DishCategory category = DALContext.DishCategoryRepository.Get(oldCategoryId);
                            if (category != null)
                            {
                                string searchPath = GetUpdateSearchPath(category.SearchPath, item.CategoryId);
                                if (!DALContext.DishCategoryRepository.UpdateId(category.Id, item.CategoryId, searchPath))
                                {
                                    msg = "更新本地菜品分类";
                                    throw new Exception(msg);
                                }
                            }

                            if (!DALContext.BillDishRepository.Update(item.Id, item.SearchPath, item.CategoryId, oldId))
                            {
                                msg = "更新本地账单菜品";
                                throw new Exception(msg);
                            }

                            if (!DALContext.DishRepository.Update(item.Id, item.SearchPath, item.CategoryId, true, oldId))
                            {
                                msg = "更新本地菜品";
                                throw new Exception(msg);
                            }

                            // For each component, the group, package-dish and bill-package-dish
                            // rows keyed by the old component id and old package id are moved to
                            // the new pair. The first update that returns false stops everything
                            // that follows.
                            foreach (var component in item.PackageComponents)
                            {
                                bool res = DALContext.PackageComponentRepository.Update(component.Id, item.Id, component.OldId, item.OldId);
                                if (!res)
                                {
                                    msg = "更新套餐分组";
                                    throw new Exception(msg);
                                }
                                bool res2 = DALContext.PackageDishRepository.Update(component.Id, item.Id, component.OldId, item.OldId);
                                if (!res2)
                                {
                                    msg = "更新套餐菜品";
                                    throw new Exception(msg);
                                }
                                bool res3 = DALContext.BillPackageDishRepository.Update(component.Id, item.Id, component.OldId, item.OldId);
                                if (!res3)
                                {
                                    msg = "更新账单套餐菜品";
                                    throw new Exception(msg);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("上传临时套餐失败。" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Uploads local bills from the last 31 days in batches until the repository returns no
        /// bills or the cloud acknowledges none. The loop ends only because UpdateSync marks each
        /// acknowledged batch as synced, so the next GetList returns different bills. A branch
        /// record is required, and its id and name go with every batch. Unlike DownloadBillList,
        /// beginTime keeps the current time of day.
        /// </summary>
        private bool UploadBillList()
        {
            try
            {
                int day = 31;
                int onlyDay = 15;
                DateTime beginTime = DateTime.Now.AddDays(-1 * day);
                int branchId = 0;
                string branchName = string.Empty;
                Branch branch = DALContext.BranchRepository.GetAll().FirstOrDefault();
                if (branch == null)
                {
                    return false;
                }

                branchId = branch.Id;
                branchName = branch.Name;

                while (true)
                {
                    // 分页读取本地账单，确保上传账单对象不至于过多
                    IList<Quavenor.Contracts.Entry.Bill> billList = DALContext.BillRepository.GetList(beginTime, false, 6, onlyDay);
                    if (billList == null || billList.Count <= 0)
                    {
                        break;
                    }
                    int[] billIds = null;
                    DALContext.CloudRepository.UploadBillList(billList, out billIds, branchId, branchName);
                    // An empty acknowledgement also ends the loop, so bills the cloud did not
                    // accept are retried on the next Cloud_Upload run.
                    if (billIds == null || billIds.Length <= 0)
                    {
                        break;
                    }
                    // Only the ids returned by the cloud are marked as synced, not every bill that
                    // was sent.
                    DALContext.BillRepository.UpdateSync(billIds, true);
                    // A 30-second pause follows each acknowledged batch, so five batches keep the
                    // caller blocked for about two and a half minutes.
                    Thread.Sleep(30000);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("上传账单失败。" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sends a single batch from GetList(false, 10); there is no loop, so anything left over
        /// waits for the next run. The branch is looked up only when there is something to send.
        /// Records are marked as synced only when the cloud reports success, and the result of
        /// UpdateSync becomes the return value.
        /// </summary>
        private bool UploadBillFree()
        {
            try
            {
                IList<BillFree> list = DALContext.BillFreeRepository.GetList(false, 10);
                if (list != null && list.Count > 0)
                {
                    Branch branch = DALContext.BranchRepository.GetAll().FirstOrDefault();
                    if (branch == null)
                    {
                        return false;
                    }
                    int branchId = branch.Id;
                    string branchName = branch.Name;
                    bool flag = DALContext.CloudRepository.UploadBillFree(list, branchId, branchName);
                    if (flag)
                    {
                        return DALContext.BillFreeRepository.UpdateSync(list.Select(c => c.Id), true);
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("上传免单失败。" + ex.ToString());
                return false;
            }
        }

        private bool UploadBillCooperation()
        {
            try
            {
                IList<BillCooperation> list = DALContext.BillCooperationRepository.GetList(false, 10);
                // Any() is called without a null check, unlike the free-bill version. Apart from
                // that the flow matches UploadBillFree.
                if (list.Any())
                {
                    Branch branch = DALContext.BranchRepository.GetAll().FirstOrDefault();
                    if (branch == null)
                    {
                        return false;
                    }
                    int branchId = branch.Id;
                    string branchName = branch.Name;
                    bool flag = DALContext.CloudRepository.UploadBillCooperation(list, branchId, branchName);
                    if (flag)
                    {
                        return DALContext.BillCooperationRepository.UpdateSync(list.Select(c => c.Id), true);
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("上传签单失败。" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Uses a time window instead of a sync flag. The start is the time stored under
        /// "UploadCustomPrintBill", and the end is the current time. The stored time advances after
        /// each run that reaches the end, even when nothing was sent and whatever the cloud call
        /// returns. It does not advance when the branch is missing or an exception occurs, so those
        /// records fall in the next window.
        /// </summary>
        private bool UploadCustomBillPrintReocrdList()
        {
            try
            {
                DateTime beginTime;
                Quavenor.Contracts.Entry.Dictionary dict = DALContext.DictionaryRepository.GetByDictKey("UploadCustomPrintBill");
                if (dict == null)
                {
                    // With no stored time, the window starts and ends at the current moment, so
                    // records created before the first run are not sent.
                    beginTime = DateTime.Now;
                }
                else
                {
                    beginTime = Convert.ToDateTime(dict.DictValue);
                }

                // The current time is captured once and used both as this window's end and as the
                // next run's start, so consecutive windows meet without a gap.
                DateTime now = DateTime.Now;
                DateTime endTime = now;

                IList<CustomBillPrintRecord> list = DALContext.CustomBillPrintRecordRepository.GetListByCreateTime(beginTime, endTime);
                if (list != null && list.Count > 0)
                {
                    Branch branch = DALContext.BranchRepository.GetAll().FirstOrDefault();
                    if (branch == null)
                    {
                        return false;
                    }
                    int branchId = branch.Id;
                    string branchName = branch.Name;
                    DALContext.CloudRepository.UploadCustomBillPrintReocrdList(list, branchId, branchName);
                }
                // The seconds-precision format is what Convert.ToDateTime parses back on the next
                // run.
                DALContext.DictionaryRepository.InsertOrUpdate("UploadCustomPrintBill", now.ToString("yyyy-MM-dd HH:mm:ss"));
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("上传宴会单失败。" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sends one batch of reverse-settled bills from GetList(false, 10) and returns true at
        /// once when there are none. A missing branch returns false. After a successful upload the
        /// ids are marked as synced, and that result becomes the return value.
        /// </summary>
        private bool UploadReverseBill()
        {
            try
            {
                IList<BillRe> list = null;
                list = DALContext.BillReRepository.GetList(false, 10);
                if (!list.Any())
                {
                    return true;
                }

                Branch branch = DALContext.BranchRepository.GetAll().FirstOrDefault();
                if (branch == null)
                {
                    return false;
                }

                int branchId = branch.Id;
                string branchName = branch.Name;
                bool flag = DALContext.CloudRepository.UploadReverseBill(list, branchId, branchName);

                if (flag)
                {
                    return DALContext.BillReRepository.UpdateSync(list.Select(r => r.Id), true);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("上传反结账账单失败。" + ex.ToString());
                return false;
            }
        }

        private bool UploadTransferPrintRecordList()
        {
            return false;
        }

        /// <summary>
        /// Returns the cloud's own result. Any exception is logged and becomes false.
        /// </summary>
        private bool UploadSoftVersion(string softVersion)
        {
            try
            {
                return DALContext.CloudRepository.UploadSoftVersion(softVersion);
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取云平台提交时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetGroupDateTime()
        {
            // There is no try block here, so a failure in the cloud call reaches the caller
            // instead of being logged and turned into a default.
            return DALContext.CloudRepository.GetGroupDateTime();
        }

        #endregion
    }
}
