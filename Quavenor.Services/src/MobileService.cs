/*
 * Serves the tablet ordering client. Read methods copy repository and PosService entities into
 * flat Formated* objects. Write methods decode posted form bodies, check them, and save through
 * the shared static PosService. Most write calls use one pattern: the client first gets a number
 * from GetSessionId and sends it back as uid. The handler then returns the stored result if that
 * session is finished, and otherwise records its own result code with FinishSessionID. CreateBill
 * builds bill-dish rows and sold-out quantities through CheckBillSendedDish, then dispatches on
 * the bill id to open, queue, reserve or append, each under the static lock and each ending in
 * SaveBillDish.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Reflection;

using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;

using System.Web;
using System.Collections.Specialized;
using Newtonsoft.Json;
using Quavenor.Services.Managers;
using Quavenor.Services.WSCloud;
using PackageDish = Quavenor.Contracts.Entry.PackageDish;
using PackageComponent = Quavenor.Contracts.Entry.PackageComponent;

namespace Quavenor.Services
{
    /// <summary>
    /// Every instance shares the static posService and lock below, so any state PosService keeps is
    /// common to all requests served through this class.
    /// </summary>
    public class MobileService : IMobileService
    {
        /// <summary>
        /// Guards creation of posService in the static constructor. OpenTable, LiningUp,
        /// PlanedTable and AppendDish also hold it for their whole body, so only one of these
        /// bill-writing operations runs at a time across all instances.
        /// </summary>
        public static readonly Object lockInitPosService = new object();
        /// <summary>
        /// Public and static, so every request and any outside caller that reaches this field works
        /// against the one PosService built by the static constructor.
        /// </summary>
        public static PosService posService;
        private static Dictionary<QuavenorEnums.EnumCache, string> dataFingerprint;

        /// <summary>
        /// Runs once, before the first use of the type, so posService exists before any instance
        /// method reads it.
        /// </summary>
        static MobileService()
        {
            // Taking the same lock that the bill-saving methods take means no save can start while
            // posService is being assigned.
            lock (lockInitPosService)
            {
                posService = new PosService();
            }
        }

        #region 获取菜品正式数据
        /// <summary>
        /// Returns dishes and posters in one list. Dishes keep their own ids, and posters follow
        /// with their ids negated, so the client can tell the two kinds apart by sign.
        /// </summary>
        public IList<FormatedDish> GetAllDish()
        {
            // Every dish from the repository is returned, with no filter on sold-out or other
            // state; GetRealTimeDish carries the sold-out data separately.
            IList<Dish> formalData = DALContext.DishRepository.GetAll();
            List<FormatedDish> TabletData = new List<FormatedDish>();
            FormatedDish tabletDish = null;
            foreach (Dish formalDish in formalData)
            {
                tabletDish = new FormatedDish();
                tabletDish.id = Convert.ToInt32(formalDish.Id);
                tabletDish.title = formalDish.Name;
                tabletDish.categoryId = Convert.ToInt32(formalDish.CategoryId);
                tabletDish.description = formalDish.Memo;  
                tabletDish.price = Convert.ToSingle(formalDish.Price);      
                tabletDish.image = formalDish.ImageName;
                tabletDish.unit = formalDish.Unit;                                     
                tabletDish.approach = formalDish.Approach;               
                tabletDish.taste = formalDish.Taste;                     
                tabletDish.shortSpelling = formalDish.Code;              
                tabletDish.fullSpelling = formalDish.Pinyin;
                // isHot is never set from the source record; every dish goes out as not hot.
                tabletDish.isHot = false;
                tabletDish.isNew = Convert.ToBoolean(formalDish.IsNew);                 
                tabletDish.isCustomPrice = formalDish.IsCustomPrice;          
                tabletDish.isRecommend = Convert.ToBoolean(formalDish.IsRecommended);
                tabletDish.isComplexFood = formalDish.IsPackage;
                tabletDish.weight = formalDish.Weight;
                tabletDish.name1 = formalDish.Name1;
                tabletDish.name2 = formalDish.Name2;
                tabletDish.name3 = formalDish.Name3;
                tabletDish.showedMemberPrice = Convert.ToSingle(formalDish.ShowedMemberPrice);
                TabletData.Add(tabletDish);
            }

            // Posters are appended after all dishes. They fill only id, title, image and
            // isComplexFood, and every other field keeps its default value.
            IList<Poster> formalDataPoster = DALContext.PosterRepository.GetAll();
            foreach (Poster formalPoster in formalDataPoster)
            {
                tabletDish = new FormatedDish();
                // Negating the id keeps poster entries from sharing an id with a dish when both
                // ids are positive, e.g. poster 5 becomes -5. GetAllDishPage passes page items
                // with DishId <= 0 through unchanged, which lines up with these negative ids.
                tabletDish.id = Convert.ToInt32(formalPoster.Id) * -1;
                tabletDish.title = formalPoster.Name;
                tabletDish.image = formalPoster.PageSite;
                tabletDish.isComplexFood = true;
                TabletData.Add(tabletDish);
            }

            return TabletData;
        }

        /// <summary>
        /// 获取当前程序绝对路径
        /// </summary>
        /// <returns></returns>
        public string GetCurrentDirectory()
        {
            // Resolves the folder of the running assembly rather than the process working
            // directory, so MenuList, Images and skin files are found next to the binaries
            // whatever directory the host starts in.
            string currentAssemblyLocation = Assembly.GetExecutingAssembly().Location; 
            string directory = Path.GetDirectoryName(currentAssemblyLocation);
            return directory;  
        }

        /// <summary>
        /// 获取所有菜品菜谱
        /// </summary>
        public List<MenuPage> GetAllDishPage()
        {
            // Builds menu pages from MenuList.xml. Each page's foodIds lists its item ids
            // separated by "|". A normal dish id is followed by the comma-separated ids of other
            // non-package dishes that share its name.
            List<MenuPage> TabletData = new List<MenuPage>();
            MenuPage tabletDishPage = null;

            // The path is joined with backslashes, so this lookup expects a Windows-style file
            // system layout under the assembly folder.
            string path = GetCurrentDirectory() + "\\MenuList\\MenuList.xml";
            try
            {
                XmlSerializer xmlser = new XmlSerializer(typeof(MenuList));
                // A missing file or XML that does not match MenuList throws here and lands in the
                // catch at the end, which returns null.
                MenuList menuList = xmlser.Deserialize(File.OpenRead(path)) as MenuList;

                // Sorting by name puts dishes with equal names next to each other. The scan below
                // depends on this to stop at the first differently named dish once a match has
                // been found.
                List<Dish> dishList = DALContext.DishRepository.GetAll().OrderBy(o => o.Name).ToList();

                foreach (MenuList.BookPage page in menuList.Pages)
                {
                    tabletDishPage = new MenuPage();
                    tabletDishPage.sortId = page.SortId;
                    tabletDishPage.title = page.Name;
                    tabletDishPage.style = page.Style;
                    if (page.Items != null && page.Items.Count > 0)
                    {
                        // Items are emitted in SortId order, whatever their order in the XML file.
                        List<MenuList.BookPage.BookPageItem> pageItems = page.Items.OrderBy(o => o.SortId).ToList();

                        StringBuilder foodIds = new StringBuilder();

                        foreach (MenuList.BookPage.BookPageItem pageItem in pageItems)
                        {
                            // Non-positive ids, such as the negated poster ids from GetAllDish,
                            // are copied as they are with no dish lookup.
                            if (pageItem.DishId <= 0)
                            {
                                foodIds.Append(pageItem.DishId).Append("|");
                            }
                            else
                            {
                                StringBuilder sameNameDishIds = new StringBuilder();
                                // Only a non-package dish found in the repository gets same-name
                                // partners. A package, or an id with no matching dish, is written
                                // alone.
                                Dish sourdeDish = dishList.FirstOrDefault(o => o.Id == pageItem.DishId);
                                if (sourdeDish != null && !sourdeDish.IsPackage)
                                {
                                    // stop becomes true only after another same-name dish has been
                                    // appended. If the source dish is the only one with its name,
                                    // the loop runs to the end of the list without breaking.
                                    bool stop = false;
                                    foreach (Dish sameDish in dishList)
                                    {
                                        if (sameDish.Name == sourdeDish.Name)
                                        {
                                            // The item's own id is excluded so it is not listed
                                            // twice, and package dishes are excluded even when the
                                            // name matches. Example: item 12 named Tea, dishes 12,
                                            // 30 and 41 all named Tea with 41 a package, gives
                                            // "12,30".
                                            if (sameDish.Id != pageItem.DishId && !sameDish.IsPackage)
                                            {
                                                stop = true;
                                                sameNameDishIds.Append(",").Append(sameDish.Id);
                                            }
                                        }
                                        else if (stop)
                                        {
                                            // Because the list is sorted by name, the first
                                            // different name after a run of matches means no later
                                            // dish can match.
                                            break;
                                        }
                                    }
                                }
                                if (sameNameDishIds.Length == 0)
                                {
                                    foodIds.Append(pageItem.DishId).Append("|");
                                }
                                else
                                {
                                    // sameNameDishIds already begins with a comma, so the main id
                                    // comes first and the alternates follow, e.g. 12 plus ",30"
                                    // gives "12,30|".
                                    foodIds.Append(pageItem.DishId + sameNameDishIds.ToString()).Append("|");
                                }
                            }
                        }

                        // Pages with null or empty Items never reach this point, so such pages are
                        // left out of the result entirely rather than sent with empty foodIds.
                        if (foodIds.Length > 0)
                        {
                            // Drops the trailing separator, e.g. "3|-2|12,30|" becomes
                            // "3|-2|12,30".
                            tabletDishPage.foodIds = foodIds.ToString(0,foodIds.Length - 1);
                            TabletData.Add(tabletDishPage);
                        }
                    }
                }
                return TabletData;
            }
            catch (Exception)
            {
                // Any failure returns null rather than an empty list, so callers must check for
                // null separately from "no pages".
                return null;
            }
        }
        #endregion

        #region 获取菜品类别正式数据
        /// <summary>
        /// Copies every dish category into id, title and name1 only; the other category fields are
        /// not sent.
        /// </summary>
        public IList<FormatedDishCategory> GetAllDishCategory()
        {
            IList<DishCategory> formalData = DALContext.DishCategoryRepository.GetAll();
            List<FormatedDishCategory> TabletData = new List<FormatedDishCategory>();
            FormatedDishCategory tabletDish = null;
            foreach (DishCategory formalDish in formalData)
            {
                tabletDish = new FormatedDishCategory();
                tabletDish.id = Convert.ToInt32(formalDish.Id);
                tabletDish.title = formalDish.Name;
                tabletDish.name1 = formalDish.Name1;
                TabletData.Add(tabletDish);
            }
            return TabletData;
        }
        #endregion

        #region 获取订单正式数据
        /// <summary>
        /// Returns the bills on a table with their dishes merged. Rows of the same dish at the same
        /// price are reported once, carrying the summed quantity of the group.
        /// </summary>
        public IList<FormatedBill> GetBillsInTable(int tableId)
        {
            List<FormatedBill> FormatedBills = new List<FormatedBill>();
            FormatedBill formatedBill = null;
            FormatedBillDish formatedBillDish = null;
            // An empty result skips the loop and returns an empty list. The three true flags are
            // passed through to the repository as they are.
            IList<Bill> bills = DALContext.BillRepository.GetByTableId(tableId, true, true, true);
            if (bills.Count > 0)
            {
                //格式化菜品数据
                foreach (Bill bill in bills)
                {
                    formatedBill = new FormatedBill();
                    formatedBill.billFoods = new List<FormatedBillDish>();
                    formatedBill.id = Convert.ToInt32(bill.Id);
                    formatedBill.spaceId = Convert.ToInt32(bill.TableId);
                    formatedBill.employeeTitle = bill.EmployeeTitle;
                    formatedBill.customerNumber = Convert.ToInt32(bill.CustomerNumber);
                    formatedBill.startTime = bill.StartTime.ToString();
                    formatedBill.state = QuavenorEnums.GetDescription(typeof(QuavenorEnums.EnumBillState), bill.State, false);

                    IList<BillDish> dishList = DALContext.BillDishRepository.GetListByBillId(bill.Id);
                    // tempDishDic and tempPackageDic are rebuilt per bill, so merging never
                    // crosses from one bill to another.
                    Dictionary<string, float> tempDishDic = new Dictionary<string, float>();
                    Dictionary<string, float> tempPackageDic = new Dictionary<string, float>();
                    foreach (BillDish dish in dishList)
                    {
                        // Rows with zero or negative Number are skipped both as output and as the
                        // trigger for a group. They are still included in the sums of other rows,
                        // because the Where below reads the full dishList.
                        if (dish.Number <= 0)
                        {
                            continue;
                        }
                        bool valid = true;

                        // float? because Sum over nullable numbers yields a nullable result; the
                        // check below needs both a value and a positive total.
                        float? sumCount = 0; //点菜数量

                        // Package rows are grouped by DishId, Price and CopyCode, so separate
                        // copies of the same package stay apart. Ordinary rows are grouped by
                        // DishId and Price only.
                        if (dish.IsPackage)
                        {
                            // Example: two rows of package 7 at 88 with CopyCode A and one with
                            // CopyCode B give a total of 2 for A and 1 for B.
                            sumCount = dishList.Where(n => n.DishId == dish.DishId && n.Price == dish.Price && n.CopyCode == dish.CopyCode).Sum(n => n.Number);
                        }
                        else
                        {
                            sumCount = dishList.Where(n => n.DishId == dish.DishId && n.Price == dish.Price).Sum(n => n.Number);
                        }

                        // A group whose rows net to zero or below, for example after returns,
                        // produces no output row.
                        if (sumCount > 0 && sumCount != null)
                        {
                            if (dish.IsPackage)
                            {
                                // Here valid == false means emit this row. A CopyCode seen for the
                                // first time is emitted. A repeat is emitted only if its price
                                // differs from the first price stored for that CopyCode.
                                if (tempPackageDic.Keys.Contains(dish.CopyCode))
                                {
                                    //检查套餐价格
                                    if (dish.Price != tempPackageDic[dish.CopyCode])
                                    {
                                        valid = false;
                                    }
                                }
                                else
                                {
                                    // Storing the first price for this CopyCode lets later rows of
                                    // the same copy be compared against it.
                                    valid = false;
                                    tempPackageDic.Add(dish.CopyCode, dish.Price);
                                }
                            }
                            else
                            {
                                // The dedup key joins name and price as text, e.g. Tea at 5 gives
                                // "Tea5". It is not the DishId-and-price pair used for the sum
                                // above, so rows with equal name and price are emitted once even
                                // if their DishIds differ.
                                string key = string.Format("{0}{1}", dish.DishName, dish.Price);
                                if (tempDishDic.Keys.Contains(key))
                                {
                                    ;//菜品是相同的
                                }
                                else
                                {
                                    valid = false;
                                    tempDishDic.Add(key, dish.Price);
                                }
                            }
                            // Only the first row of each group gets here, so the output row takes
                            // its id, state, employee and remark from that first row while its
                            // count is the group total.
                            if (!valid)
                            {
                                formatedBillDish = new FormatedBillDish();
                                formatedBillDish.id = Convert.ToInt32(dish.Id);
                                formatedBillDish.foodId = Convert.ToInt32(dish.DishId);
                                formatedBillDish.foodTitle = dish.DishName;
                                formatedBillDish.foodPrice = Convert.ToSingle(dish.Price);
                                formatedBillDish.foodUnit = dish.Unit;
                                formatedBillDish.billId = Convert.ToInt32(dish.BillId);
                                // The merged total, not this row's own Number. Example: rows of 2
                                // and 1 for the same dish and price produce one entry with count
                                // 3.
                                formatedBillDish.billFoodCount = sumCount.Value;
                                formatedBillDish.state = QuavenorEnums.GetDescription(typeof(QuavenorEnums.EnumBillState), dish.State, false);
                                formatedBillDish.employeeId = dish.EmployeeId;
                                formatedBillDish.remark = dish.Taste;
                                formatedBillDish.isComplexFood = dish.IsPackage;
                                formatedBillDish.packageCopyCode = dish.CopyCode;

                                formatedBill.billFoods.Add(formatedBillDish);
                            }
                        }
                    }
                    // Each bill is added even when all its dishes were filtered out, in which case
                    // billFoods is empty.
                    FormatedBills.Add(formatedBill);
                }
            }
            return FormatedBills;
        }
        #endregion

        #region 查看桌台状态
        /// <summary>
        /// Returns one entry per open bill on the table. With no open bill it returns a single
        /// entry, filled from today's reservation if one exists.
        /// </summary>
        public IList<FormatedBillState> GetTableState(int tableId)
        {
            IList<FormatedBillState> tableStates = new List<FormatedBillState>();
            Table formalTable = DALContext.TableRepository.Get(tableId);
            // An unknown table id returns an empty list rather than a single idle entry.
            if (formalTable == null)
            {
                return tableStates;
            }
            IList<Bill> formalData = DALContext.BillRepository.GetByTableId(tableId, true, true, true);
            if (formalData.Count > 0)
            {
                // Paid and Checkout bills are dropped, so a table whose only bills are finished
                // falls through to the reservation branch below.
                formalData = formalData.Where(b => b.State != (int)QuavenorEnums.EnumBillState.Paid && b.State != (int)QuavenorEnums.EnumBillState.Checkout).ToList<Bill>();
            }
            // Each remaining bill produces its own entry, so a table with several open bills
            // returns several states.
            if (formalData.Count > 0)   //有效的
            {
                foreach (Bill bill in formalData)
                {
                    FormatedBillState newState = new FormatedBillState();
                    newState.billId = Convert.ToInt32(bill.Id);
                    newState.state = QuavenorEnums.GetDescription(typeof(QuavenorEnums.EnumBillState), bill.State, false);
                    newState.customerNumber = Convert.ToInt32(bill.CustomerNumber);
                    tableStates.Add(newState);
                }
            }
            else    //预订
            {
                // The whole reservation list is fetched and filtered in memory.
                // GetCurrentTimeBusinessHours is called inside the predicate, so it runs once for
                // each reservation tested.
                IList<ViewBook> books = DALContext.CloudRepository.GetViewBookList();
                // Keeps only reservations for today's date, in the business hours in effect now,
                // whose state is Presure.
                books = books.Where(c => c.BookDate.Date.Equals(DateTime.Now.Date) && c.BusinessHoursId.Equals(posService.GetCurrentTimeBusinessHours().Id) && c.State == (int)QuavenorEnums.EnumViewBookState.Presure).ToList<ViewBook>();

                // The default entry uses bill id 0, customer count 0 and the description of bill
                // state value 0; it is what the client gets for a free table with no reservation
                // today.
                FormatedBillState newState = new FormatedBillState();
                newState.billId = 0;
                newState.state = QuavenorEnums.GetDescription(typeof(QuavenorEnums.EnumBillState), 0, false);
                newState.customerNumber = 0;

                if (books != null)
                {
                    foreach (ViewBook book in books)
                    {
                        foreach (ViewBookTable bookTable in book.BookTableList)
                        {
                            // Every match overwrites the same entry, so if several of today's
                            // reservations include this table, the last one found is reported.
                            if (bookTable.TableId == tableId)
                            {
                                newState.billId = 0;
                                newState.state = QuavenorEnums.GetDescription(QuavenorEnums.EnumBillState.Presure, false);
                                newState.customerNumber = bookTable.Number;
                                newState.name = book.Name;
                                newState.phone = book.Phone;
                                newState.time = book.ArriveTime.ToString("yyyy-MM-dd HH:mm");
                                newState.memo = book.Memo;
                            }
                        }
                    }
                }

                // This branch always adds exactly one entry, reserved or not.
                tableStates.Add(newState);
            }
            return tableStates;
        }
        #endregion

        #region 获取所有复合菜品组成菜品关系
        /// <summary>
        /// Groups package-to-dish rows by PackageId into one relation per package, each holding its
        /// component dishes and amounts.
        /// </summary>
        public IList<FormatedRelation> GetAllPackageDishRelations()
        {
            IList<PackageDish> formalData = DALContext.PackageDishRepository.GetAll();
            List<FormatedRelation> TabletData = new List<FormatedRelation>();
            FormatedRelation tabletData = null;
            List<FormatedRelationDish> tabletRelationData = null;
            FormatedRelationDish tabletRelationDish = null;
            // Example: rows (P1, D5, 2), (P1, D6, 1), (P2, D5, 1) give P1 with [5×2, 6×1] and P2
            // with [5×1].
            foreach (PackageDish dish in formalData)
            {
                FormatedRelation tempPackageDish = null;
                // A linear search over the packages built so far runs for every row, so the cost
                // grows with rows times packages. Since each complexId is added once, at most one
                // entry can match.
                foreach (var packageDish in TabletData)
                {
                    if (packageDish.complexId == dish.PackageId)
                    {
                        tempPackageDish = packageDish;
                    }
                }
                // First row for a package: a new relation is created with a one-item component
                // list.
                if (tempPackageDish == null) //不存在，添加一个新元素
                {
                    tabletData = new FormatedRelation();
                    tabletData.complexId = Convert.ToInt32(dish.PackageId);
                    tabletRelationData = new List<FormatedRelationDish>();
                    tabletRelationDish = new FormatedRelationDish();
                    tabletRelationDish.simpleId = Convert.ToInt32(dish.DishId);
                    tabletRelationDish.amount = Convert.ToInt32(dish.DishAmount);
                    tabletRelationData.Add(tabletRelationDish);
                    tabletData.simpleFoods = tabletRelationData;
                    TabletData.Add(tabletData);
                }
                else //获取到元素，修改该元素添加一个组成的菜品
                {
                    // Later rows for the same package append to the list of the relation found
                    // above, so the order of components follows the repository order.
                    tabletRelationDish = new FormatedRelationDish();
                    tabletRelationDish.simpleId = Convert.ToInt32(dish.DishId);
                    tabletRelationDish.amount = Convert.ToInt32(dish.DishAmount);
                    tempPackageDish.simpleFoods.Add(tabletRelationDish);
                }
            }
            return TabletData;
        }
        #endregion

        #region 获取实时菜品数据
        /// <summary>
        /// Returns price and remaining quantity for the dishes in the sold-out list, so the client
        /// can refresh availability without reloading the whole menu.
        /// </summary>
        public IList<FormatedRealTimeDish> GetRealTimeDish()
        {
            //已沽清菜
            IList<Dish> dishList;
            IList<Dish> getDishs = new List<Dish>();
            // A null result from GetDishSoldList leaves getDishs empty, and the method then
            // returns an empty list.
            dishList = posService.GetDishSoldList();
            if (dishList != null)
            {
                // Duplicates are removed with List.Contains, which matches by Dish.Equals. Whether
                // two separate objects for one dish count as equal depends on how Dish defines
                // equality.
                dishList.ToList().ForEach(d =>
                {
                    if (!getDishs.Contains(d))
                    {
                        getDishs.Add(d);
                    }
                });
            }
            List<FormatedRealTimeDish> realTimeDishList = new List<FormatedRealTimeDish>();
            FormatedRealTimeDish realTimeDish = null;
            // Only dishes flagged IsSoldout are reported; others in the list are passed over.
            foreach (Dish dish in getDishs)
            {
                // Inside this branch IsSoldout is true, so remainNumber is the dish's
                // RemainNumber, and hasSoldout is decided by the test at 437.
                if (dish.IsSoldout)
                {
                    realTimeDish = new FormatedRealTimeDish();
                    realTimeDish.id = Convert.ToInt32(dish.Id);
                    realTimeDish.price = Convert.ToSingle(dish.Price);
                    realTimeDish.remainNumber = dish.IsSoldout ? dish.RemainNumber : 0;
                    if (!dish.IsSoldout)
                    {
                        realTimeDish.hasSoldout = false;
                    }
                    else
                    {
                        // hasSoldout is true when the remaining count has reached zero or below.
                        // Example: remaining 3 reports false with remainNumber 3, and remaining 0
                        // reports true.
                        realTimeDish.hasSoldout = realTimeDish.remainNumber <= 0 && dish.IsSoldout;
                    }
                    realTimeDishList.Add(realTimeDish);
                }
            }
            return realTimeDishList;
        }
        #endregion

        #region 复合菜品拆分
        /// <summary>
        /// 获取复合菜品下所有的菜品
        /// </summary>
        /// <param name="packageId">复合菜品ID</param>
        /// <returns>组成复合菜品的菜品列表</returns>
        public IList<FormatedPackageDishPick> GetPackageDishByPick(int billId, int packageId, string packageCopyCode)
        {
            // The repository already returns the transfer objects for this bill, package and copy
            // code; the list is only copied before it is returned.
            IList<FormatedPackageDishPick> dishList = DALContext.PackageDishRepository.GetPackageDishPick(billId, packageId, packageCopyCode);
            List<FormatedPackageDishPick> tabletData = new List<FormatedPackageDishPick>();
            tabletData = dishList.ToList();
            return tabletData;
        }
        #endregion

        #region 获取桌台正式数据
        /// <summary>
        /// Copies every table. hallId comes from CategoryId and consumer from MaxSeats, so the
        /// client's hall grouping is the table category.
        /// </summary>
        public IList<FormatedTable> GetAllTables()
        {
            IList<Table> formalData = DALContext.TableRepository.GetAll();
            List<FormatedTable> TabletData = new List<FormatedTable>();
            FormatedTable tabletTable = null;
            foreach (Table formalTable in formalData)
            {
                tabletTable = new FormatedTable();
                tabletTable.id = Convert.ToInt32(formalTable.Id);
                tabletTable.title = formalTable.Name;
                tabletTable.hallId = formalTable.CategoryId;
                tabletTable.consumer = formalTable.MaxSeats;
                tabletTable.tableZoneId = formalTable.TableZoneId;
                tabletTable.minimumConsumption = formalTable.MinimumConsumption;
                TabletData.Add(tabletTable);
            }
            return TabletData;
        }
        #endregion

        #region 获取桌台类别正式数据
        /// <summary>
        /// 获取桌台分类数据
        /// </summary>
        /// <returns>详见FormatedTableCategory</returns>
        public IList<FormatedTableCategory> GetAllTableCategroy()
        {
            // Built outside the try, so a failure partway through still returns the categories
            // copied before the error.
            List<FormatedTableCategory> TabletData = new List<FormatedTableCategory>();
            try
            {
                IList<TableCategory> formalData = DALContext.TableCategoryRepository.GetAll();
                foreach (TableCategory formalTable in formalData)
                {
                    TabletData.Add(new FormatedTableCategory
                    {
                        id = formalTable.Id,
                        title = formalTable.Name,
                        pos = formalTable.Pos,
                        minimumConsumption = formalTable.MinimumConsumption
                    });
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed; the caller cannot tell a failed read from an
                // empty or partial one.
                LogHelper.Error("获取桌台分类信息错误:" + ex.ToString());
            }

            return TabletData;
        }
        #endregion

        #region 查看所有桌台状态
        /// <summary>
        /// 获取所有桌台状态
        /// </summary>
        /// <returns>桌台状态数据，详细见FormatedTableState</returns>
        public IList<FormatedTableState> GetTableStates()
        {
            // Returns open bills and today's reservations as one flat list. A table can appear
            // more than once, for example with both an open bill and a reservation.
            try
            {
                // 获取正在使用的订单
                IList<Bill> bills = DALContext.BillRepository.GetUnFinishedBillList();

                // 获取预定的订单
                List<ViewBook> booklist = posService.GetViewBookByFilter(DateTime.Now.Date, DALContext.BusinessHoursRepository.GetCurrentTimeBusinessHours().Id, 1, 0);

                // Gathers the table links of every reservation; one reservation that covers
                // several tables adds one entry per table.
                List<ViewBookTable> viewBookTables = new List<ViewBookTable>();
                foreach (var viewBook in booklist)
                {
                    viewBookTables.AddRange(viewBook.BookTableList);
                }

                // Bill entries come first, carrying the bill's raw state value and billId.
                // Reservation entries follow with state fixed to Presure and bookId set, leaving
                // billId at its default.
                var availableTableStates =
                    bills.Select(bt => new FormatedTableState
                    {
                        spaceTitle = bt.TableName,
                        spaceId = bt.TableId,
                        state = bt.State,
                        billId = bt.Id,
                        customer = bt.CustomerNumber
                    })
                    .Concat(
                        viewBookTables.Select(
                            bt2 => new FormatedTableState
                            {
                                spaceTitle = bt2.TableName,
                                spaceId = bt2.TableId,
                                state = (int)QuavenorEnums.EnumBillState.Presure,
                                bookId = bt2.BookId,
                                customer = bt2.Number
                            })).ToList();

                return availableTableStates;
            }
            catch (Exception)
            {
                // Any failure, including in the reservation lookup, returns an empty list, so the
                // client sees every table as free.
                return new List<FormatedTableState>();
            }
        }
        #endregion

        #region 获取所有复合菜品类别
        /// <summary>
        /// Returns each package component, that is a choice group inside a package, with its
        /// required count and the "|"-joined ids of the dishes that can fill it.
        /// </summary>
        public IList<FormatedPackageComponent> GetAllPackageDishCategory()
        {
            IList<PackageComponent> formalData = DALContext.PackageComponentRepository.GetAll();
            IList<FormatedPackageComponent> tabletData = new List<FormatedPackageComponent>();
            foreach (PackageComponent component in formalData)
            {
                FormatedPackageComponent tdc = new FormatedPackageComponent();
                tdc.id = component.Id;
                tdc.packageDishId = component.PackageId;
                tdc.title = component.Name;
                tdc.requriedCount = component.MaxNumber;
                tdc.isCustom = component.IsCustom;
                // GetFoodIds queries the repository once per component, so the number of queries
                // grows with the number of components.
                tdc.foodIds = GetFoodIds(component.PackageId, component.Id);
                tabletData.Add(tdc);
            }
            return tabletData;
        }
        /// <summary>
        /// Joins the dish ids for one package component with "|". Example: dishes 4 and 9 give
        /// "4|9", and no dishes gives an empty string.
        /// </summary>
        private string GetFoodIds(int packageId, int componentId)
        {
            string result = string.Empty;
            // The ids come out in repository order, and nothing is deduplicated or sorted.
            IEnumerable<int> dishIds = DALContext.PackageDishRepository.GetListByPackageIdAndComponentId(packageId, componentId).Select(n => n.DishId);

            result = string.Join("|", dishIds);
            return result;
        }
        #endregion

        #region 获取所有复合菜品所选组成中类别和数量
        /// <summary>
        /// A flat list of every package-to-dish row with its amount; unlike
        /// GetAllPackageDishRelations, nothing is grouped.
        /// </summary>
        public IList<FormatedPackageDishRelation> GetAllPackageDishRelation()
        {
            IList<PackageDish> formalData = DALContext.PackageDishRepository.GetAll();
            IList<FormatedPackageDishRelation> tabletData = new List<FormatedPackageDishRelation>();
            foreach (PackageDish packageDish in formalData)
            {
                FormatedPackageDishRelation tdr = new FormatedPackageDishRelation();
                tdr.packageDishId = packageDish.PackageId;
                tdr.foodId = packageDish.DishId;
                tdr.count = packageDish.DishAmount;
                tabletData.Add(tdr);
            }
            return tabletData;
        }
        #endregion

        #region 下单
        /// <summary>
        /// 客户端创建订单。
        /// </summary>
        /// <param name="data">客户端发送的序列化流。</param>
        /// <returns>详情见CreateBillError。</returns>
        /// <remarks>1、检查菜品信息是否正确，创建菜品列表。2、判断订单类型。3、根据不同类型调用相关方法。4、异常捕获并传递。</remarks>
        public CreateBillError CreateBill(Stream data)
        {
            //客户端其他异常错误
            string step = string.Empty;
            // The errorList on this object is filled by CheckBillSendedDish and returned when the
            // check fails. Once a branch handler runs, its own new object replaces this one.
            CreateBillError cbError = new CreateBillError();

            // Stays null when decoding fails, but that path returns before billSended is used.
            FormatedBill billSended = null;

            //反序列化数据流
            string bill = "";
            // Declared outside the try so the failure log in the catch can still include the uid
            // and the raw body.
            string uid = "";
            string post = "";
            // Remains 0 when uid is missing or not numeric, and every FinishSessionID call below
            // then records against session 0.
            int sessionId = 0;

            try
            {
                //将数据流解码
                step = "处理获取到的数据流";

                // The body is read as text with StreamReader's default encoding detection, then
                // parsed as application/x-www-form-urlencoded.
                StreamReader sr = new StreamReader(data);
                post = sr.ReadToEnd();
                sr.Dispose();
                // ParseQueryString URL-decodes the values, so the JSON in "bill" arrives already
                // unescaped.
                NameValueCollection collection = HttpUtility.ParseQueryString(post);
                bill = collection["bill"];

                uid = collection["uid"];
                int.TryParse(uid, out sessionId);

                string log = "平板创建订单New" + uid;
                // The raw body is written to the printer log before parsing, so even a bill that
                // fails to decode leaves a trace.
                PrintRecordLog(post, log);

                //将数据按照约定格式转为create对象
                step = "序列化订单数据";
                // Null JSON or JSON that does not match FormatedBill throws or yields null. The
                // throw is caught just below; a null result fails inside the next try and ends in
                // the -1 path.
                billSended = JsonConvert.DeserializeObject<FormatedBill>(bill);
            }
            catch (Exception)
            {
                string log = "平板创建订单New" + uid + "反序列化订单失败";
                PrintRecordLog(post, log);

                // A decode failure is stored as ServerError on the session, and the value
                // FinishSessionID returns is what the client receives.
                cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.ServerError);
                return cbError;
            }
            try
            {
                //格式化并审查消费菜品数据
                List<Dish> resoureUpdateDish;
                List<ViewBillDish> getDishs;
                float totalPrice;
                bool verify;

                // Filled by the check with the remaining quantities of limited dishes after this
                // bill's consumption. SaveBillDish applies it only after the bill rows are saved.
                Dictionary<int, float> dictUpdateSoldoutNumber;   //方案已更新的沽清菜谱的数量（菜品ID,剩余数量）

                // Produces the bill-dish rows, the list-price updates, the order total and the
                // sold-out tally in one pass. It also appends per-dish errors to
                // cbError.errorList.
                verify = CheckBillSendedDish(billSended, cbError, out resoureUpdateDish, out getDishs, out step, out totalPrice, out dictUpdateSoldoutNumber);
                // Any failed check, whether an unknown dish, not enough stock or an exception, is
                // reported as BillDishSoldOut. The errorList tells the client which dishes failed.
                if (verify == false)
                {
                    cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.BillDishSoldOut);
                    return cbError;
                }

                //根据订单类型，保存订单
                if (billSended.id == 0)           //开台
                {
                    // A bill id of 0 from the client means open the table and create a new bill.
                    step = "新开台";
                    cbError = OpenTable(sessionId, billSended, getDishs, resoureUpdateDish, dictUpdateSoldoutNumber);
                }
                else if (billSended.id.Equals(-1))
                {
                    step = "排队";
                    // An id of -1 means queue. The total from the check goes only to this branch,
                    // for the printed queue slip.
                    cbError = LiningUp(sessionId, billSended, getDishs, resoureUpdateDish, totalPrice, dictUpdateSoldoutNumber);
                }
                else if (billSended.id.Equals(-2))
                {
                    // An id of -2 means seat today's reservation on the table.
                    step = "预订";
                    cbError = PlanedTable(sessionId, billSended, getDishs, resoureUpdateDish, dictUpdateSoldoutNumber);
                }
                else                              //加菜
                {
                    step = "加菜";
                    // Any other id is read as an existing bill to add dishes to; AppendDish checks
                    // that the bill exists and is not deleted or paid.
                    cbError = AppendDish(sessionId, billSended, getDishs, resoureUpdateDish, dictUpdateSoldoutNumber);
                }

                // Each handler writes its own result to the session before returning, so a retry
                // with the same uid receives the same code.
                return cbError;
            }
            catch (Exception ex)
            {
                // step tells which stage failed. It is set before each call, so it names the last
                // stage that started.
                string log = "平板创建订单New" + uid + "异常@" + step;

                PrintRecordLog("ERR" + ex, log);

                // An unexpected failure after decoding is stored as -1.
                cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, -1);
                return cbError;
            }
        }

        /// <summary>
        /// 验证订单中菜品是否都存在/沽清
        /// </summary>
        /// <param name="billSended">订单数据</param>
        /// <param name="billError">检查结果</param>
        /// <param name="resoureUpdateDish">需要更新的菜品</param>
        /// <param name="getDishs">保存订单的菜品</param>
        /// <param name="myStep">执行步骤</param>
        /// <param name="totalPrice">总金额</param>
        /// <param name="dictUpdateSoldoutNumber">消费菜品后沽清菜品的剩余量</param>
        /// <returns></returns>
        private bool CheckBillSendedDish(FormatedBill billSended, CreateBillError billError, out List<Dish> resoureUpdateDish, out List<ViewBillDish> getDishs, out string myStep, out float totalPrice, out Dictionary<int, float> dictUpdateSoldoutNumber)
        {
            // The out parameters are assigned before the try so the catch can return false. C#
            // requires every out parameter to be assigned on every return path.
            myStep = "格式化并审查订单菜品数据";

            #region variables
            //审查菜品是否存在和沽清
            bool verify = true;

            //保存到单据表中的菜品
            getDishs = new List<ViewBillDish>();
            //需要更新的菜品资料
            resoureUpdateDish = new List<Dish>();
            //沽清菜已更新的剩余量（菜品ID,剩余数量）
            dictUpdateSoldoutNumber = new Dictionary<int, float>();

            //订单总金额
            totalPrice = 0;
            #endregion

            // Every row added to getDishs gets the same billTime, so all dishes of one submission
            // share a single start time.
            try
            {
                //订单时间
                DateTime billTime = DateTime.Now;

                myStep = "格式化并审查订单菜品数据";
                // One snapshot of the sold-out list is used for every check in this call, both the
                // ordinary dishes and the package components.
                IList<Dish> dishSoldList = posService.GetDishSoldList();    //已沽清菜
                // Receives from VerifySoldoutDish the id of the limited dish that ran short, or 0,
                // and is reused for each dish checked.
                int sorceSoldoutDishId = 0;       //更新可能售罄菜品，已更新的菜品ID
                // The dish list is the authority for price, name, unit and package flag; the
                // client supplies only ids, counts, remarks and special prices.
                IList<Dish> dishList = posService.GetDishList(0); //原始菜品
                //原始菜做为基准得菜单
                foreach (var mobileBillDish in billSended.billFoods)
                {
                    // An id missing from the dish list is recorded with foodValue -2 and skipped,
                    // so no row is built for it and verify ends false.
                    Dish dish = dishList.FirstOrDefault(c => c.Id == mobileBillDish.foodId);
                    if (dish == null)
                    {
                        verify = false;
                        ErrorDish errorDish = new ErrorDish();
                        errorDish.foodId = mobileBillDish.foodId;
                        errorDish.foodValue = -2;
                        billError.errorList.Add(errorDish);
                        continue;
                    }
                    // This overload updates dictUpdateSoldoutNumber by ref, so quantities add up
                    // across dishes in the same bill. Only an explicit false fails the dish; true
                    // or null both pass, because null == false is false for bool?.
                    bool? verSoldOut = posService.VerifySoldoutDish(dish.Id, mobileBillDish.billFoodCount, dishSoldList, ref dictUpdateSoldoutNumber, //已更新菜品剩余数量
                         out sorceSoldoutDishId);
                    //验证剩余自量菜品是否足够
                    if (verSoldOut == false)
                    {
                        verify = false;
                        ErrorDish errorDish = new ErrorDish();
                        errorDish.foodId = dish.Id;
                        errorDish.foodValue = -1;
                        // The error carries the id of the limited dish that ran short, or -1 when
                        // VerifySoldoutDish did not name one.
                        int i = sorceSoldoutDishId == 0 ? -1 : sorceSoldoutDishId;  //基本沽清菜品
                        errorDish.foodValue = i;
                        billError.errorList.Add(errorDish);
                        continue;
                    }

                    //格式化订单菜品资料
                    var setDishFormat = new ViewBillDish();
                    {
                        // The bill id comes from the client. SaveBillDish later overwrites it with
                        // the id of the bill actually saved.
                        setDishFormat.BillId = mobileBillDish.billId;
                        setDishFormat.DishId = mobileBillDish.foodId;
                        setDishFormat.Taste = mobileBillDish.remark;
                        setDishFormat.OriginalPrice = dish.Price;
                        setDishFormat.IsPackage = dish.IsPackage;
                        setDishFormat.EmployeeId = billSended.employeeId;
                        setDishFormat.BillStartTime = billTime;

                        setDishFormat.CategoryId = dish.CategoryId;
                        setDishFormat.Price = dish.Price;
                        setDishFormat.DishName = dish.Name;
                        setDishFormat.Unit = dish.Unit;
                        setDishFormat.Number = mobileBillDish.billFoodCount;
                        setDishFormat.IsCustomPrice = dish.IsCustomPrice;
                        setDishFormat.SearchPath = dish.SearchPath;
                        setDishFormat.IsPrint = true;
                        // Keeps the client's row id only when it is non-zero; otherwise Id keeps
                        // the default of ViewBillDish.
                        if (mobileBillDish.id != 0)
                        {
                            setDishFormat.Id = mobileBillDish.id;
                        }

                        // The client sends the state as its description text, and it is turned
                        // back into the enum's numeric value here.
                        setDishFormat.State = QuavenorEnums.GetValueByEnumDescription(typeof(QuavenorEnums.EnumBillState), mobileBillDish.state);
                        // Each row gets a fresh CopyCode. SaveBillDish maps a package's identifier
                        // to its master row's CopyCode, and HandlePackage stamps that code on the
                        // component rows, which links a package copy to its parts.
                        setDishFormat.CopyCode = Guid.NewGuid().ToString();
                        // Package masters are matched to their component lists by this client
                        // identifier, both in the package check below and in SaveBillDish.
                        setDishFormat.packageDishIdentifier = mobileBillDish.packageDishIdentifier;
                        setDishFormat.IsMinimumConsumption = dish.IsMinimumConsumption;

                        setDishFormat.Source = (int)QuavenorEnums.EnumBillDishSource.Tablet;
                        setDishFormat.IsPrivileged = mobileBillDish.isPrivileged;
                        setDishFormat.PrivilegeNumber = mobileBillDish.privilegeNumber;
                        setDishFormat.StrategyGuid = mobileBillDish.strategyGuid.ToString();
                        setDishFormat.PromotionId = mobileBillDish.promotionId.ToString();
                        // A privileged row takes the client's price. IsCustomPrice is set only
                        // when that price differs from the list price, e.g. list 30 and client 20
                        // gives true.
                        if (mobileBillDish.isPrivileged)
                        {
                            setDishFormat.Price = mobileBillDish.foodPrice;
                            setDishFormat.IsCustomPrice = setDishFormat.Price == dish.Price ? false : true;
                        }

                        // The row is added before the custom price step, but it is the same
                        // object, so the price change below still shows in getDishs.
                        getDishs.Add(setDishFormat);

                        //时价菜需要修改资源菜谱
                        if (dish.IsCustomPrice)
                        {
                            //原始资料库中菜品价格修改
                            setDishFormat.Price = mobileBillDish.foodPrice;

                            // For a custom-price dish the client's price replaces the row price. A
                            // price different from the list price is written onto the dish object
                            // and queued in resoureUpdateDish for saving.
                            bool isCustomPrice;
                            isCustomPrice = (setDishFormat.Price == dish.Price) ? false : true;
                            if (isCustomPrice)
                            {
                                // This changes the Dish object obtained from
                                // posService.GetDishList; SaveBillDish later writes the queued
                                // dishes to the repository.
                                dish.Price = setDishFormat.Price;
                                resoureUpdateDish.Add(dish);
                            }
                        }
                        // The total uses the final row price. Example: price 12.5 with Number 2
                        // adds 25.
                        totalPrice = totalPrice + (setDishFormat.Price * (setDishFormat.Number));
                    }
                }

                //排除不足数量的复合菜品
                var removeBillPackageDish = new Dictionary<int, FormatedBillPackageDish>();

                //验证套餐
                foreach (var d in billSended.billPackageDishs)
                {
                    //套餐内的组成菜品都先做消费是否足够的操作，完了再做更新订单
                    var packageDishValid = true;

                    //套餐标识
                    int packageIdentifier = d.packageDishIdentifier;

                    // Holds the tentative consumption of this one package's components, kept apart
                    // from the shared tally until every component has passed.
                    var dict = new Dictionary<int, float>();

                    //获取第一个套餐菜品
                    var billPackageDishMaster = getDishs.FirstOrDefault(c => c.IsPackage && c.packageDishIdentifier == packageIdentifier);

                    // Skipping here leaves the component list in billSended.billPackageDishs, but
                    // HandlePackage later ignores it because its identifier has no CopyCode.
                    if (billPackageDishMaster == null)
                    {
                        continue;
                    }

                    foreach (var packdish in d.billPackageDishFoods)
                    {
                        // An unknown component is reported with the package-level
                        // billPackageDishId as foodId and -2 as value. It marks the package
                        // invalid and is skipped.
                        var packageDish = dishList.FirstOrDefault(c => c.Id == packdish.id);
                        if (packageDish == null)
                        {
                            packageDishValid = false;
                            ErrorDish errorDish = new ErrorDish();
                            errorDish.foodId = packdish.billPackageDishId;
                            errorDish.foodValue = -2;
                            billError.errorList.Add(errorDish);
                            continue;
                        }

                        // Component quantity times the number of packages ordered. Example: 2 per
                        // set with 3 sets ordered gives 6.
                        float buyNumber = packdish.billCount * billPackageDishMaster.Number;
                        // Only dict is passed by ref in this overload, and the shared tally is
                        // read alongside it. The package's consumption is merged into
                        // dictUpdateSoldoutNumber at 906, and only when every component passed.
                        bool? verSoldOut = posService.VerifySoldoutDish(packageDish.Id, buyNumber, dishSoldList, dictUpdateSoldoutNumber, //已经更新菜谱数量
                             ref dict, out sorceSoldoutDishId);

                        //验证剩余自量菜品是否足够
                        if (verSoldOut == false)
                        {
                            packageDishValid = false;
                            ErrorDish errorDish = new ErrorDish();
                            errorDish.foodId = packageDish.Id;
                            errorDish.foodValue = -1;
                            int i = sorceSoldoutDishId == 0 ? -1 : sorceSoldoutDishId;
                            errorDish.foodValue = i;
                            billError.errorList.Add(errorDish);
                        }
                    }

                    //验证套餐菜品是否足够
                    if (packageDishValid == false)
                    {
                        // A failed package fails the whole check and is also removed from the
                        // outputs, so the totals and lists stay consistent for logging.
                        verify = false;
                        // Takes the master's share back out of the total. Example: price 88 with
                        // Number 2 subtracts 176.
                        totalPrice = totalPrice - (billPackageDishMaster.Price * billPackageDishMaster.Number);

                        // The master's own limited quantity was already counted at 762, so it is
                        // reduced here by the master's Number when the dish has an entry.
                        if (dictUpdateSoldoutNumber.ContainsKey(billPackageDishMaster.DishId))
                        {
                            dictUpdateSoldoutNumber[billPackageDishMaster.DishId] =
                                dictUpdateSoldoutNumber[billPackageDishMaster.DishId] - billPackageDishMaster.Number;
                        }

                        // Removing the master also removes its identifier from the copy-code map
                        // built in SaveBillDish, so no component rows would be saved for it.
                        getDishs.Remove(billPackageDishMaster);
                        removeBillPackageDish.Add(packageIdentifier, d);
                    }
                    else //菜品足够进行售后减菜
                    {
                        // Every component had enough stock, so this package's consumption is
                        // merged into the shared tally.
                        posService.SetSoldoutCacheDict(ref dictUpdateSoldoutNumber, dict);
                    }
                }

                //将不足的数量的复合菜品移除
                if (removeBillPackageDish.Any())
                {
                    // Removal is deferred until the loop is done because
                    // billSended.billPackageDishs cannot be changed while a foreach is iterating
                    // it.
                    foreach (var foItm in removeBillPackageDish)
                    {
                        billSended.billPackageDishs.Remove(foItm.Value);
                    }
                }
                // True only when every dish and every package checked passed.
                return verify;
            }
            catch (Exception)
            {
                // Any exception fails the whole check; CreateBill then reports BillDishSoldOut
                // even though no dish actually ran out.
                return false;
            }
        }

        /// <summary>
        /// Records text as a PrinterLog entry through posService. Errors are swallowed so logging
        /// can never break the request that calls it.
        /// </summary>
        private void PrintRecordLog(string content, string printType = "平板订单", string printer = "系统")
        {
            try
            {
                // The entry is marked Send with PrinterTitle "PrinterLog", and TicketType carries
                // the caller's label, such as the tablet order log prefix.
                PrinterLog pl = new PrinterLog
                {
                    Text = content,
                    PrinterTitle = "PrinterLog",
                    TicketType = printType,
                    State = (int)QuavenorEnums.EnumPrinterState.Send,
                    CreateTime = DateTime.Now
                };
                posService.Printer_AddPrinterLog(pl);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 处理订单中的套餐菜品明细
        /// </summary>
        /// <param name="billPackageDishSended">订单中套餐菜品明细</param>
        /// <param name="savedBillId">保存的订单ID</param>
        /// <param name="copyCodeDict">CopyCode列表</param>
        /// <returns>List<BillPackageDish></returns>
        private List<BillPackageDish> HandlePackage(List<FormatedBillPackageDish> billPackageDishSended, int savedBillId, Dictionary<int, string> copyCodeDict)
        {
            // Updated before each phase so the failure log names the phase that threw.
            string step = string.Empty;
            List<BillPackageDish> billPackageDishFormat = new List<BillPackageDish>();
            try
            {
                // A null package list returns null rather than an empty list; SaveBillDish passes
                // that value on to posService unchanged.
                if (billPackageDishSended != null)
                {
                    step = "获取门店菜品列表";
                    //菜品列表
                    IList<Dish> dishList = posService.GetDishList(0);

                    step = "转换套餐中挑选的菜品格式。";
                    foreach (FormatedBillPackageDish packageDish in billPackageDishSended)
                    {
                        // A package is skipped when it has no component dishes or when its
                        // identifier has no CopyCode. The second case covers a master removed by
                        // the check or never present.
                        if (packageDish.billPackageDishFoods == null || packageDish.billPackageDishFoods.Any() == false || copyCodeDict.ContainsKey(packageDish.packageDishIdentifier) == false)
                        {
                            continue;
                        }

                        // The CopyCode of the master row is copied to each component, so
                        // components and master can be found together later, e.g. by
                        // BillPackageDishRepository.GetList in RemoveFood.
                        string copyCode = copyCodeDict[packageDish.packageDishIdentifier];
                        // PackageId on each component row is the client's billPackageDishId, not
                        // the master's dish id.
                        int savedPackageDishId = packageDish.billPackageDishId;
                        foreach (var detail in packageDish.billPackageDishFoods)
                        {
                            step = "组成套餐明细";
                            // A component id missing from the dish list is dropped silently here;
                            // the check already reported it, and that package was removed before
                            // this runs.
                            var dish = dishList.FirstOrDefault(n => n.Id == detail.id);
                            if (dish != null)
                            {
                                BillPackageDish billPackageDish = new BillPackageDish
                                {
                                    BillId = savedBillId,
                                    PackageId = savedPackageDishId,
                                    DishId = detail.id,
                                    ComponentId = detail.billPackageDishCategoryId,
                                    Amount = detail.billCount,
                                    CopyCode = copyCode,
                                    CreateTime = System.DateTime.Now,
                                    DishPrice = dish.Price,
                                    DishUnit = dish.Unit,
                                    DishName = dish.Name,
                                    DishSearchPath = dish.SearchPath
                                };
                                billPackageDishFormat.Add(billPackageDish);
                            }
                        }
                    }
                }
                else
                {
                    // Reached only when the input is null.
                    return null;
                }
                return billPackageDishFormat;
            }
            catch (Exception e)
            {
                string log = "平板创建订单New 保存套餐明细错误";
                string message = "ERR@" + step + e.Source + e.StackTrace;
                PrintRecordLog(message, log);
                // Rethrows with the message extended. SaveBillDish does not catch it, so the
                // calling handler records -1 on the session.
                throw new Exception("保存套餐菜品明细错误" + e.Message, e);
            }
        }

        /// <summary>
        /// 更改相关状态
        /// </summary>
        /// <param name="bill"></param>
        private void ModifyBillState(Bill bill)
        {
            // Only Prepared and Require bills trigger a table action, and any exception from
            // posService is swallowed so the dish save continues.
            try
            {
                // Other states, such as Use or Queue, pass through with no effect.
                if (bill.State == (int)QuavenorEnums.EnumBillState.Prepared || bill.State == (int)QuavenorEnums.EnumBillState.Require)
                {
                    if (bill.State == (int)QuavenorEnums.EnumBillState.Prepared)
                    {
                        int connectbillid = 0;
                        // When ConnectBill lists linked bills, every linked id is acted on and the
                        // bill's own id is not used. Otherwise only the bill itself is.
                        if (bill.ConnectBill != null && bill.ConnectBill.Length > 0)
                        {
                            // Example: "12,15,x" prepares bills 12 and 15; "x" fails TryParse and
                            // is skipped.
                            IList<string> convert = bill.ConnectBill.Split(',').ToList();
                            foreach (var connect in convert)
                            {
                                if (int.TryParse(connect, out connectbillid))
                                {
                                    posService.TablePrepare(connectbillid);
                                }
                            }
                        }
                        else
                        {
                            posService.TablePrepare(bill.Id);
                        }
                    }
                    else
                    {
                        // Same linked-bill handling as the Prepared branch, calling TableRequire
                        // with true for each linked id, or for the bill itself.
                        int connectbillid2 = 0;

                        if (bill.ConnectBill != null && bill.ConnectBill.Length > 0)
                        {
                            IList<string> convert = bill.ConnectBill.Split(',').ToList();
                            foreach (var connect in convert)
                            {
                                if (int.TryParse(connect, out connectbillid2))
                                {
                                    posService.TableRequire(connectbillid2, true);
                                }
                            }
                        }
                        else
                        {
                            posService.TableRequire(bill.Id, true);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 保存订单菜品
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billSended"></param>
        /// <param name="resourceUpdateDish"></param>
        /// <param name="dictUpdateSoldOutNumber">已经打印的活动菜品的总量</param>
        private void SaveBillDish(List<ViewBillDish> vDishes, Bill bill, FormatedBill billSended, List<Dish> resourceUpdateDish, Dictionary<int, float> dictUpdateSoldOutNumber, bool isOpen = false)
        {
            #region variables

            // Saves the checked rows and package components for a bill, applies the sold-out tally
            // afterwards, and writes changed list prices last.
            var billDishsBeforeSaving = new List<BillDish>();

            //保存到单据表中的套餐菜品
            var billPackageDishFormat = new List<BillPackageDish>();

            //套餐菜品
            var vPackageDishes = new List<ViewBillDish>();

            #endregion
            //格式化消费时间及套餐菜品数据
            foreach (var dish in vDishes)
            {
                // Every row is given state 1 and the saved bill id. These are the same objects as
                // the caller's getDishs, so the changes show there too, and LiningUp relies on
                // that.
                dish.State = 1;
                dish.BillId = bill.Id;
                // Rows are copied into BillDish objects for saving after the state and bill id are
                // set, so the copies carry both.
                billDishsBeforeSaving.Add(ViewBillDish.CopyToBillDish(dish));

                if (dish.IsPackage)
                {
                    vPackageDishes.Add(dish);
                }
            }

            // The first CopyCode wins for each identifier. Two masters sharing an identifier would
            // both link to the components stored under the first code.
            var copyCodeDict = new Dictionary<int, string>();
            foreach (var v in vPackageDishes)
            {
                if (!copyCodeDict.ContainsKey(v.packageDishIdentifier))
                {
                    copyCodeDict.Add(v.packageDishIdentifier, v.CopyCode);
                }
            }
            // Must run after the map is built, because components are stamped with the master
            // CopyCode taken from it.
            billPackageDishFormat = HandlePackage(billSended.billPackageDishs, bill.Id, copyCodeDict);

            // Opening a table uses the no-print order call and changes the table state afterwards.
            // The other paths change state first and then order with printing, passing true.
            if (isOpen)
            {
                posService.OrderBillDishNoPrint(bill.Id, billSended.employeeId, billSended.employeeTitle, billDishsBeforeSaving, billPackageDishFormat, new List<BillDishMaterial>());
                ModifyBillState(bill);
            }
            else
            {
                ModifyBillState(bill);
                posService.OrderBillDish(bill.Id, billSended.employeeId, billSended.employeeTitle, billDishsBeforeSaving, billPackageDishFormat, new List<BillDishMaterial>(), true);
            }

            //单据表中保存订单后才消费菜品
            if (dictUpdateSoldOutNumber != null && dictUpdateSoldOutNumber.Any())
            {
                // The tally is applied only after the rows are saved, so a failed save leaves the
                // stored remaining quantities untouched.
                posService.SetSoldoutThread(dictUpdateSoldOutNumber);
            }
            //需要更新的菜品
            if (resourceUpdateDish != null && resourceUpdateDish.Any())
            {
                // A failed price update is swallowed, and the bill stays saved with the custom
                // price on its rows.
                try
                {
                    DALContext.DishRepository.Update(resourceUpdateDish);
                    // Bumps the SoldOut version so clients polling GetRealTimeDishVersion know to
                    // fetch real-time dish data again.
                    UpdateRealTimeVersion();
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// 开台操作
        /// </summary>
        /// <param name="sid">接口处理请求的唯一标识</param>
        /// <param name="billSended">待保存订单的数据</param>
        /// <param name="getDishs">需要增加的菜</param>
        /// <param name="resoureUpdateDish">需要更新的菜</param>
        /// <returns>详情见CreateBillError</returns>
        private CreateBillError OpenTable(int sid, FormatedBill billSended, List<ViewBillDish> getDishs, List<Dish> resoureUpdateDish, Dictionary<int, float> dictUpdateSoldoutNumber)
        {
            // The lock covers the session check and the save together, so two retries with one uid
            // cannot both see the session as unfinished.
            lock (lockInitPosService)
            {
                CreateBillError cbError = new CreateBillError();

                try
                {
                    // A session id that GetSessionId never issued gives no record and is answered
                    // as BillNotExist.
                    SessionId session = DALContext.SessionIdRepository.Get(sid);
                    if (session == null)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.BillNotExist);
                        return cbError;
                    }
                    else if (session.IsFinished)
                    {
                        //当为是重复操作时候，返回上次的结果  
                        cbError.responseCode = Convert.ToInt32(DALContext.SessionIdRepository.Get(sid).Result);
                        // A finished session returns its stored result without reopening the
                        // table, so a retried request leaves one bill, not two.
                        return cbError;
                    }

                    // The trailing arguments 3, 0, "", 0 are passed to TableOpen as they are. A
                    // null return, for example when the table cannot be opened, is reported as
                    // NotOperate.
                    Bill bill = posService.TableOpen(billSended.spaceId, billSended.spaceTitle, billSended.employeeId, billSended.employeeTitle, billSended.customerNumber, billSended.memo, 3, 0, "", 0);
                    if (bill == null)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.NotOperate);
                        return cbError;
                    }
                    else
                    {
                        // The client's state text is converted here. SaveBillDish uses it through
                        // ModifyBillState to decide on a prepare or require call.
                        bill.State = QuavenorEnums.GetValueByEnumDescription(typeof(QuavenorEnums.EnumBillState), billSended.state);

                        //save dish
                        SaveBillDish(getDishs, bill, billSended, resoureUpdateDish, dictUpdateSoldoutNumber, true);

                        // OK is stored only after the dishes and the sold-out tally are saved; an
                        // exception in between leaves -1 instead.
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.OK);
                    }
                }
                catch (Exception)
                {
                    // Covers failures in TableOpen, HandlePackage and the order calls alike.
                    cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sid, -1);
                }
                return cbError;
            }
        }

        /// <summary>
        /// 排队操作
        /// </summary>
        /// <param name="sessionId">接口处理请求的唯一标识</param>
        /// <param name="billSended">待保存订单的数据</param>
        /// <param name="getDishs">需要增加的菜</param>
        /// <param name="resoureUpdateDish">需要更新的菜</param>
        /// <param name="totalPrice">订单总金额</param>
        /// <returns>详情见CreateBillError</returns>
        private CreateBillError LiningUp(int sessionId, FormatedBill billSended, List<ViewBillDish> getDishs, List<Dish> resoureUpdateDish, float totalPrice, Dictionary<int, float> dictUpdateSoldoutNumber)
        {
            // Creates a tableless bill with a queue record, saves the dishes, and prints a queue
            // slip that shows the queue number and the unpaid total.
            lock (lockInitPosService)
            {
                CreateBillError cbError = new CreateBillError();
                Queue queueBill = null;

                try
                {
                    SessionId session = DALContext.SessionIdRepository.Get(sessionId);
                    if (session == null)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.BillNotExist);
                        return cbError;
                    }
                    else if (session.IsFinished)
                    {
                        cbError.responseCode = Convert.ToInt32(DALContext.SessionIdRepository.Get(sessionId).Result);
                        return cbError;
                    }

                    // Table id 0 and an empty name: a queued bill is not tied to a table.
                    Bill billSaved = posService.TableAddNewBill(0, string.Empty, billSended.employeeId, billSended.employeeTitle, billSended.customerNumber, billSended.memo, 3);

                    if (billSaved == null)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.NotOperate);
                        return cbError;
                    }

                    // The queue record stores the bill id, the party size and the creation time,
                    // with state Queue.
                    queueBill = new Queue();
                    queueBill.BillId = billSaved.Id;
                    queueBill.State = (int)QuavenorEnums.EnumQueueState.Queue;
                    queueBill.Number = billSended.customerNumber;

                    queueBill.CreateTime = DateTime.Now;
                    // For queuing, the state field carries the name and phone. Each part loses its
                    // first and last character, so [A],[B] gives name A and phone B. With any
                    // count other than two parts, both stay unset.
                    string[] nameAndPhone = billSended.state.Split(',');
                    if (nameAndPhone.Count() == 2)
                    {
                        // A part shorter than two characters makes Substring throw, which sends
                        // the request to the -1 result.
                        queueBill.Name = nameAndPhone[0].Substring(1, nameAndPhone[0].Length - 2);
                        queueBill.Phone = nameAndPhone[1].Substring(1, nameAndPhone[1].Length - 2);
                    }
                    // Insert returns the stored record; its QueueNumber is read for the printed
                    // slip below.
                    queueBill = DALContext.QueueRepository.Insert(queueBill);

                    // Set before SaveBillDish, so ModifyBillState sees Queue and takes no table
                    // action.
                    billSaved.State = (int)QuavenorEnums.EnumBillState.Queue;

                    //save dish
                    SaveBillDish(getDishs, billSaved, billSended, resoureUpdateDish, dictUpdateSoldoutNumber);

                    // The slip is printed only if the bill state is still Queue after saving.
                    if (billSaved.State == (int)QuavenorEnums.EnumBillState.Queue)
                    {
                        foreach (ViewBillDish dish in getDishs)
                        {
                            dish.State = 1;
                        }

                        // Rebuilds BillDish copies from getDishs, whose rows SaveBillDish already
                        // stamped with state 1 and the bill id. They are used only if nothing
                        // saved can be read back.
                        List<BillDish> dishes = new List<BillDish>();
                        getDishs.ForEach(d =>
                        {
                            d.BillId = billSaved.Id;
                            dishes.Add(ViewBillDish.CopyToBillDish(d));
                        });

                        Bill billPrint = new Bill();
                        // The slip's bill id shows the queue number, so the customer sees the
                        // queue number and not the internal bill id.
                        billPrint.Id = queueBill.QueueNumber;
                        billPrint.CustomerNumber = queueBill.Number;
                        billPrint.StartTime = queueBill.CreateTime;
                        billPrint.EmployeeTitle = billSaved.EmployeeTitle;

                        List<BillDish> billDishList = new List<BillDish>();
                        billDishList = posService.GetBillDishListByBillId(billSaved.Id).ToList();
                        // When no saved dishes are found, the slip lists the copies above plus a
                        // placeholder row named for no reserved dishes, with zero quantity and
                        // price.
                        if (billDishList == null || billDishList.Count == 0)
                        {
                            BillDish billDishPrint = new BillDish();
                            billDishPrint.BillId = 0;
                            billDishPrint.DishName = "没有预订菜品";
                            billDishPrint.CategoryId = 10000001;
                            billDishPrint.Number = 0;
                            billDishPrint.Price = 0;
                            var printBillDishList = new List<BillDish>();
                            dishes.Add(billDishPrint);
                            billDishList = dishes;
                        }

                        List<BillPayment> billPaymentPrint = new List<BillPayment>();
                        // The amount printed is the total from CheckBillSendedDish, after any
                        // failed package was subtracted.
                        billPaymentPrint.Add(new BillPayment
                        {
                            BillId = billSaved.Id,
                            PaymentTypeName = "未结账金额：",
                            Payment = Convert.ToDecimal(totalPrice),
                            PaymentMemo = "\n如有菜品售罄，请谅解。"
                        });
                        // Package components are read back from posService by bill id, so the slip
                        // shows what HandlePackage saved.
                        Printer.PrinterSetting.Instance.PrintBill("排队单", billPrint, billDishList, billPaymentPrint, posService.GetBillPackageDishList(billSaved.Id).ToList(), posService.GetBranch(), null, null);
                    }
                    // OK is recorded even though only part of the work, the printing, depends on
                    // the state test at 1252.
                    cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.OK);
                }
                catch (Exception)
                {
                    cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, -1);
                }
                return cbError;
            }
        }

        /// <summary>
        /// 预订台操作
        /// </summary>
        /// <param name="sessionId">接口处理请求的唯一标识</param>
        /// <param name="billSended">待保存订单的数据</param>
        /// <param name="getDishs">需要增加的菜</param>
        /// <param name="resoureUpdateDish">需要更新的菜</param>
        /// <returns>详情见CreateBillError</returns>
        private CreateBillError PlanedTable(int sessionId, FormatedBill billSended, List<ViewBillDish> getDishs, List<Dish> resoureUpdateDish, Dictionary<int, float> dictUpdateSoldoutNumber)
        {
            // Seats the first reservation found for this table today in the current business
            // hours, then saves the dishes on the bill that OrderBook creates.
            lock (lockInitPosService)
            {
                CreateBillError cbError = new CreateBillError();
                ViewBook viewBook = null;

                try
                {
                    SessionId session = DALContext.SessionIdRepository.Get(sessionId);
                    if (session == null)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.BillNotExist);
                        return cbError;
                    }
                    else if (session.IsFinished)
                    {
                        //当为是重复操作时候，返回上次的结果
                        cbError.responseCode = Convert.ToInt32(DALContext.SessionIdRepository.Get(sessionId).Result);
                        return cbError;
                    }

                    // Filtered by the current time, the current business hours, Presure state and
                    // the target table.
                    List<ViewBook> books = posService.GetViewBookByFilter(DateTime.Now, posService.GetCurrentTimeBusinessHours().Id,
                      (int)QuavenorEnums.EnumViewBookState.Presure, billSended.spaceId);
                    // With several matching reservations, only the first one returned is used.
                    viewBook = books.FirstOrDefault();
                    if (viewBook == null)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.TableNotPreseduce);
                        return cbError;
                    }

                    Bill bill;
                    // A false return and a null bill are both answered with NotOperate.
                    if (posService.OrderBook(viewBook.Id, billSended.spaceId, billSended.employeeId, billSended.employeeTitle, billSended.memo, billSended.customerNumber, out bill) == false)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.NotOperate);
                        return cbError;
                    }
                    else if (bill == null)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.NotOperate);
                        return cbError;
                    }
                    // The state is set in memory before SaveBillDish so ModifyBillState can act on
                    // it.
                    bill.State = QuavenorEnums.GetValueByEnumDescription(typeof(QuavenorEnums.EnumBillState), billSended.state);
                    //save dish
                    SaveBillDish(getDishs, bill, billSended, resoureUpdateDish, dictUpdateSoldoutNumber);

                    cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.OK);
                }
                catch (Exception)
                {
                    cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, -1);
                }
                return cbError;
            }
        }

        /// <summary>
        /// 加菜操作
        /// </summary>
        /// <param name="sessionId">接口处理请求的唯一标识</param>
        /// <param name="billSended">待保存订单的数据</param>
        /// <param name="getDishs">需要增加的菜</param>
        /// <param name="resoureUpdateDish">需要更新的菜</param>
        /// <returns>详情见CreateBillError</returns>
        private CreateBillError AppendDish(int sessionId, FormatedBill billSended, List<ViewBillDish> getDishs, List<Dish> resoureUpdateDish, Dictionary<int, float> dictUpdateSoldoutNumber)
        {
            // Adds dishes to an existing bill. It refuses deleted and paid bills, then updates the
            // bill's header fields before saving the new rows.
            lock (lockInitPosService)
            {
                CreateBillError cbError = new CreateBillError();

                try
                {
                    SessionId session = DALContext.SessionIdRepository.Get(sessionId);
                    if (session == null)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.BillNotExist);
                        return cbError;
                    }
                    else if (session.IsFinished)
                    {
                        //当为是重复操作时候，返回上次的结果
                        cbError.responseCode = Convert.ToInt32(DALContext.SessionIdRepository.Get(sessionId).Result);
                        return cbError;
                    }

                    // billSended.id is taken as the bill to append to; any id other than 0, -1 and
                    // -2 arrives here.
                    Bill bill = posService.GetBillById(billSended.id);
                    if (bill == null)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.NotOperate);
                        return cbError;
                    }
                    else if (bill.State == (int)QuavenorEnums.EnumBillState.Delete)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.BillHasDelete);
                        return cbError;
                    }
                    else if (bill.State == (int)QuavenorEnums.EnumBillState.Paid)
                    {
                        cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.BillHasPaid);
                        return cbError;
                    }

                    //操作数据库中单据
                    {
                        // State, memo and party size are replaced with the client's values, and
                        // the bill is marked as coming from the tablet.
                        bill.State = QuavenorEnums.GetValueByEnumDescription(typeof(QuavenorEnums.EnumBillState), billSended.state);
                        bill.Memo = billSended.memo;
                        bill.CustomerNumber = billSended.customerNumber;
                        bill.IsFromPad = true;
                        // The header is saved before the dishes, so a failure in SaveBillDish
                        // leaves the updated header in place.
                        posService.InsertOrUpdateBill(bill);

                        //save dish
                        SaveBillDish(getDishs, bill, billSended, resoureUpdateDish, dictUpdateSoldoutNumber);
                    }
                    cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, (int)QuavenorEnums.EnumResultCode.OK);
                }
                catch (Exception)
                {
                    cbError.responseCode = DALContext.SessionIdRepository.FinishSessionID(sessionId, -1);
                }
                return cbError;
            }
        }
        #endregion

        #region 服员退菜支持
        /// <summary>
        /// 删除订单中的菜品
        /// </summary>
        /// <param name="billId">订单ID</param>
        /// <param name="id">菜品ID</param>
        /// <param name="number">退菜份数</param>
        /// <param name="memo">退菜备注</param>
        /// <param name="authorityCode">授权码</param>
        /// <param name="uid">请求的唯一标识</param>
        /// <returns></returns>
        public int RemoveFood(string billId, string id, string number, string memo, string authorityCode, string uid, int employeeId = -1)
        {
            // Returns part of a bill row. It checks the session, the authority code, the bill and
            // the quantity, orders the return through posService, then gives the returned quantity
            // back to any limited dishes.
            int sid = 0;
            try
            {
                // A missing or non-numeric uid leaves sid at 0.
                int.TryParse(uid, out sid);

                SessionId session = DALContext.SessionIdRepository.Get(sid);
                if (session == null)
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.BillNotExist);
                }
                else if (session.IsFinished)
                {
                    //当为是重复操作时候，返回上次的结果
                    return Convert.ToInt32(DALContext.SessionIdRepository.Get(sid).Result);
                }

                // Each AUTHORITY_CODE_ABORT_FOOD entry must equal the supplied code. With no such
                // entry, no code is required.
                IList<Dictionary> dicts = DALContext.DictionaryRepository.GetAll();
                foreach (Dictionary dict in dicts)
                {
                    if (dict.DictKey == "AUTHORITY_CODE_ABORT_FOOD" && dict.DictValue != authorityCode)
                    {
                        return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.AuthorityCodeError);
                    }
                }

                // Every parse failure below is stored as SyntaxError on the session.
                int billI = 0;
                if (!int.TryParse(billId, out billI))
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.SyntaxError);
                }

                Bill bill = posService.GetBillById(billI);
                if (bill == null)
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.NotOperate);
                }
                else if (bill.State == (int)QuavenorEnums.EnumBillState.Delete)
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.BillHasDelete);
                }
                else if (bill.State == (int)QuavenorEnums.EnumBillState.Paid)
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.BillHasPaid);
                }

                // The quantity to return is parsed as a float, so fractional portions such as 0.5
                // are accepted.
                float i = 0;
                if (!float.TryParse(number, out i))
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.SyntaxError);
                }

                int idI = 0;
                if (!int.TryParse(id, out idI))
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.SyntaxError);
                }

                // id is the bill-dish row id, not the dish id.
                BillDish billDish = DALContext.BillDishRepository.Get(idI);
                if (billDish == null)
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.NotOperate);
                }

                //退菜份数多余账单菜品总数
                if (i > DALContext.BillDishRepository.GetDishNumber(billDish.Id))
                {
                    // Returning more than the row currently holds, e.g. 3 against 2, is rejected
                    // with BillDishError.
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.BillDishError);
                }

                // A copy of the row carries the return quantity, memo and time, so the stored row
                // itself is not changed here.
                BillDish billDishRetreat = new BillDish
                {
                    Id = billDish.Id,
                    Number = i,
                    CategoryId = billDish.CategoryId,
                    DishId = billDish.DishId,
                    Price = billDish.Price,
                    BillId = billDish.BillId,
                    Taste = billDish.Taste,
                    State = billDish.State,
                    DishName = billDish.DishName,
                    Unit = billDish.Unit,
                    BillStartTime = billDish.BillStartTime,
                    EmployeeId = billDish.EmployeeId,
                    RetreatMemo = memo,
                    SearchPath = billDish.SearchPath,
                    RetreatTime = DateTime.Now,         //不要少了，新版本退出菜时间
                    OriginalPrice = billDish.OriginalPrice,
                    IsMinimumConsumption = billDish.IsMinimumConsumption,
                    CopyCode = billDish.CopyCode,
                    IsPackage = billDish.IsPackage
                };

                try
                {
                    // With an employee id, the return is credited to that employee, and the bill's
                    // employee title changes to that employee's name.
                    if (employeeId != -1)
                    {
                        billDishRetreat.RetreatEmployeeId = employeeId;
                        billDishRetreat.RetreatMemo = memo;
                        Employee employee = posService.GetEmployee(employeeId);
                        bill.EmployeeTitle = employee.Name;
                    }
                }
                catch (Exception)
                {
                    // If the employee lookup throws, "*" is appended to the current title and the
                    // return goes ahead.
                    bill.EmployeeTitle += "*";
                }

                // State -1 and IsPrint mark the row passed to OrderReturnBillDish as a printed
                // return.
                billDishRetreat.State = -1;
                billDishRetreat.IsPrint = true;
                BillDish billResult = posService.OrderReturnBillDish(billDishRetreat, employeeId, bill.EmployeeTitle, i, memo, true);

                // A null result from OrderReturnBillDish means nothing was returned, and the stock
                // is left unchanged.
                if (billResult == null)
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.NotOperate);
                }
                else
                {
                    //沽清菜品资料
                    IList<Dish> dishSoldList = DALContext.DishRepository.GetListByIsSoldout();

                    //修改资源菜品剩余数量,菜谱剩余量更新
                    Dictionary<int, float> dictUpdateSoldoutNumber = new Dictionary<int, float>();  //已成出沽清菜品的剩余数量
                    var removeDishResourceDic = new Dictionary<int, float>();   //需消费的沽清菜菜品资料
                    {
                        // The negative amount makes VerifySoldoutDish add stock back. Example:
                        // returning 2 gives -2, and a component used 3 per set gives back 6.
                        float removeNumber = -Math.Abs(i);
                        int dishSoldDishId = 0;

                        // For a package, each component recorded under the row's bill, dish and
                        // CopyCode is given back as its amount times the return quantity.
                        if (billResult.IsPackage)
                        {
                            var packageDish = DALContext.BillPackageDishRepository.GetList(billResult.BillId, billResult.DishId, billResult.CopyCode);    //package Dish list
                            foreach (var v in packageDish)
                            {
                                //沽清菜数量添加
                                posService.VerifySoldoutDish(v.DishId, v.Amount * removeNumber, dishSoldList, ref removeDishResourceDic, out dishSoldDishId);
                            }
                        }

                        //沽清菜数量添加
                        posService.VerifySoldoutDish(billResult.DishId, removeNumber, dishSoldList, removeDishResourceDic, ref dictUpdateSoldoutNumber, out dishSoldDishId);

                        //沽清菜品剩余数量变化
                        posService.SetSoldoutCacheDict(ref dictUpdateSoldoutNumber, removeDishResourceDic);
                        // Applies the merged quantities, the package components together with the
                        // dish itself, to the stored remaining counts.
                        posService.SetSoldoutThread(dictUpdateSoldoutNumber);

                        return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.OK);
                    }
                }
            }
            catch (Exception)
            {
                return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.NotOperate);
            }
        }

        #endregion

        #region 结账/呼叫/转台

        /// <summary>
        /// 更改实时菜品版本时间戳
        /// </summary>
        private void UpdateRealTimeVersion()
        {
            // Bumps the SoldOut version that GetRealTimeDishVersion reports to clients.
            posService.UpdateVersion(QuavenorEnums.EnumVersionType.SoldOut.ToString());
        }

        /// <summary>
        /// 桌台准备
        /// </summary>
        /// <param name="id">订单ID</param>
        /// <param name="uid">唯一标识</param>
        /// <returns>详情见CreateBillError中返回值，0-操作成功，10-桌台不能被准备</returns>
        public int PrepareBill(string id, string uid)
        {
            // A missing or non-numeric uid leaves sid at 0, and the session check below runs
            // against that id.
            int sid = 0;
            int.TryParse(uid, out sid);

            SessionId session = DALContext.SessionIdRepository.Get(sid);
            if (session == null)
            {
                return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.BillNotExist);
            }
            else if (session.IsFinished)
            {
                //当为是重复操作时候，返回上次的结果
                return Convert.ToInt32(DALContext.SessionIdRepository.Get(sid).Result);
            }

            int i;
            // A non-numeric bill id is answered with SyntaxError.
            if (int.TryParse(id, out i))
            {
                Bill bill = DALContext.BillRepository.Get(i);
                if (bill == null)
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.NotOperate);
                }

                IList<BillDish> billDishs = new List<BillDish>();
                billDishs = DALContext.BillDishRepository.GetListByBillId(bill.Id).ToList();
                // Only a bill in Use state can be prepared; any other state returns BillNotUseing.
                if (bill.State != (int)QuavenorEnums.EnumBillState.Use)
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.BillNotUseing);
                }
                // Unlike ModifyBillState, this prepares only the given bill and ignores any linked
                // ConnectBill ids.
                posService.TablePrepare(i);
                return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.OK);
            }
            else
            {
                return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.SyntaxError);
            }
        }

        /// <summary>
        /// 输入account后，呼叫Bill处理订单相关逻辑
        /// </summary>
        /// <param name="id">updateBill所需参数</param>
        public int RequireBill(string id, string uid)
        {
            // Same session handling as PrepareBill, then a TableRequire call on the given bill
            // only.
            int sid = 0;
            int.TryParse(uid, out sid);

            SessionId session = DALContext.SessionIdRepository.Get(sid);
            if (session == null)
            {
                return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.BillNotExist);
            }
            else if (session.IsFinished)
            {
                //当为是重复操作时候，返回上次的结果
                return Convert.ToInt32(DALContext.SessionIdRepository.Get(sid).Result);
            }

            int i;
            if (int.TryParse(id, out i))
            {
                Bill bill = DALContext.BillRepository.Get(i);
                if (bill == null)
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.NotOperate);
                }

                // Both Use and Prepared bills can be required; any other state returns
                // BillNotUseing.
                if (!(bill.State == (int)QuavenorEnums.EnumBillState.Use || bill.State == (int)Quavenor.Contracts.QuavenorEnums.EnumBillState.Prepared))
                {
                    return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.BillNotUseing);
                }

                // Only the given bill is required; linked ConnectBill ids are not followed here.
                posService.TableRequire(i, true);

                return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.OK);
            }
            else
            {
                return DALContext.SessionIdRepository.FinishSessionID(sid, (int)QuavenorEnums.EnumResultCode.SyntaxError);
            }
        }

        /// <summary>
        /// 转台
        /// </summary>
        /// <param name="billId">订单ID</param>
        /// <param name="tableId">桌台ID</param>
        /// <returns>详情见CreateBillError中返回值，0-操作成功，1-服务器错误，2-数据不存在，3-请换一张桌子，5-操作失败，7-数据格式有误，10-桌台不空闲</returns>
        public int ExchangeBillTable(string billId, string tableId)
        {
            // Moves a bill to another table. Unlike the other write calls it takes no uid and
            // returns enum codes directly, so retries are not deduplicated.
            try
            {
                int i;
                int targetTableId;
                // Both ids must be numeric; otherwise the call returns SyntaxError.
                if (!int.TryParse(billId, out i) || !int.TryParse(tableId, out targetTableId))
                {
                    return (int)QuavenorEnums.EnumResultCode.SyntaxError;
                }

                Bill bill = DALContext.BillRepository.Get(i);
                if (bill == null)
                {
                    return (int)QuavenorEnums.EnumResultCode.BillNotExist;
                }
                else if (bill.State == (int)QuavenorEnums.EnumBillState.Delete)
                {
                    return (int)QuavenorEnums.EnumResultCode.BillHasDelete;
                }
                else if (bill.State == (int)QuavenorEnums.EnumBillState.Paid)
                {
                    return (int)QuavenorEnums.EnumResultCode.BillHasPaid;
                }

                // Moving a bill to the table it already uses returns TableSame.
                if (bill.TableId.Equals(targetTableId))
                {
                    return (int)QuavenorEnums.EnumResultCode.TableSame;
                }

                // A missing target table is reported with the same BillNotExist code as a missing
                // bill.
                Table table = DALContext.TableRepository.Get(targetTableId);
                if (table == null)
                {
                    return (int)QuavenorEnums.EnumResultCode.BillNotExist;
                }
                else if (posService.GetBillListByTableId(targetTableId).Any())
                {
                    // The target must have no bills at all in what GetBillListByTableId returns;
                    // any bill there gives TableNotFree.
                    return (int)QuavenorEnums.EnumResultCode.TableNotFree;
                }

                // The trailing false is passed to TableTransfer as it is. A null return is
                // reported as NotOperate.
                if (posService.TableTransfer(i, targetTableId, table.Name, false) == null)
                {
                    return (int)QuavenorEnums.EnumResultCode.NotOperate;
                }

                return (int)QuavenorEnums.EnumResultCode.OK;
            }
            catch (Exception)
            {
                // Exceptions return -1 rather than a named code.
                return -1;
            }
        }
        #endregion

        #region 缓存日志持久化
        /// <summary>
        /// Replaces the value for a key that exists and adds it otherwise, so the dictionary keeps
        /// one fingerprint per cache kind.
        /// </summary>
        private static void AddDataFingerprint(QuavenorEnums.EnumCache key, string md5)
        {
            if (dataFingerprint.ContainsKey(key))
            {
                dataFingerprint[key] = md5;
                return;
            }
            dataFingerprint.Add(key, md5);
        }
        #endregion


        #region new add for repickinterface
        public BranchInfo GetBranchInfo()
        {
            // Returns the branch profile for the client header.
            Branch originBranch = posService.GetBranch();

            // Name, address, phone and image become empty strings when null. groupImage is copied
            // as is and can be null.
            var result = new BranchInfo
            {
                title = originBranch.Name != null ? originBranch.Name : string.Empty,
                address = originBranch.Address != null ? originBranch.Address : string.Empty,
                phone = originBranch.Phone != null ? originBranch.Phone : string.Empty,
                image = originBranch.ImgUrl != null ? originBranch.ImgUrl : string.Empty,
                groupImage = originBranch.GroupImageUrl,
                canShowMemberPrice = originBranch.CanShowMemberPrice,
                guid = originBranch.BranchGUID,
            };
            return result;
        }

        /// <summary>
        /// 获取门店营业时间
        /// </summary>
        /// <returns>List</returns>
        public IList<FormateBusinessHour> GetBranchBusniessHour()
        {
            // Built outside the try, so a repository failure is logged and an empty or partial
            // list comes back.
            IList<FormateBusinessHour> formats = new List<FormateBusinessHour>();
            try
            {
                IList<BusinessHours> hours = DALContext.BusinessHoursRepository.GetAll();
                foreach (BusinessHours h in hours)
                {
                    formats.Add(new FormateBusinessHour
                    {
                        id = h.Id,
                        name = h.Name,
                        dayAfter = h.DaysAfter,
                        startTime = h.StartTime,
                        endTime = h.EndTime,
                        isTimeSlice = h.IsTimeSlice
                    });
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the client cannot tell a failure from a branch with no
                // business hours.
                LogHelper.Error("获取营业时间错误:" + ex.ToString());
            }
            return formats;
        }

        /// <summary>
        /// 获取Android皮肤文件
        /// </summary>
        /// <param name="skinApkName">文件名</param>
        /// <returns>图片流</returns>
        public Stream DownloadAndroidSkin(string skinApkName)
        {
            // Serves a file from the skin folder beside the assembly. It returns null when the
            // name resolves outside that folder or the file cannot be opened.
            string path = GetCurrentDirectory();            //程序绝对路径
            string skinPath = path + "\\skin\\";        //图片在程序下的文件路径

            try
            {
                // A name that leaves the folder after full-path resolution, e.g. one starting with
                // "..\", gives null.
                string skinFile = GetPathInFolder(skinPath, skinApkName);
                if (skinFile == null)
                {
                    return null;
                }
                // The caller receives an open read-only stream and is responsible for disposing
                // it.
                Stream imgStream = new FileStream(skinFile, FileMode.Open, FileAccess.Read);
                return imgStream;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public IList<FormatedSurvey> GetAllSurvey()
        {
            List<FormatedSurvey> fs = new List<FormatedSurvey>();

            return fs;
        }
        public int CreateSurveyResult(Stream data)
        {
            FormatedSurveyResult formateSurveyResult = null;
            string surveyResult = string.Empty;

            try
            {
                // The body is read as form data; the surveyResult field holds JSON. Any read or
                // parse failure returns 1.
                StreamReader sr = new StreamReader(data);
                surveyResult = sr.ReadToEnd();
                sr.Dispose();

                NameValueCollection collection = HttpUtility.ParseQueryString(surveyResult);
                string surveyResultData = collection["surveyResult"];
                formateSurveyResult = JsonConvert.DeserializeObject<FormatedSurveyResult>(surveyResultData);
            }
            catch (Exception)
            {
                return 1;
            }
            SurveyResult sr2 = new WSCloud.SurveyResult();
            try
            {
                // If the JSON decodes to null, reading its fields throws here and the method
                // returns -1.
                sr2.SurveyId = formateSurveyResult.surveyId;
                sr2.PersonName = formateSurveyResult.personName;
                sr2.PersonPhone = formateSurveyResult.personPhone;
                sr2.Result = formateSurveyResult.result;
                sr2.CreateTime = System.DateTime.Now;

                if(sr2 == null)
                {
                    return 5;
                }
                
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }

        }

        /// <summary>
        /// 获取所有服务员信息
        /// </summary>
        public IList<FormatedEmployee> GetAllEmployees()
        {
            // Only employees with IsOrder set are sent, and the password sent is their OrderCode.
            IList<Employee> formalData = posService.GetEmployeeList();
            List<FormatedEmployee> TabletData = new List<FormatedEmployee>();
            FormatedEmployee tabletBook = null;
            foreach (Employee formalBook in formalData)
            {
                //没有确定服务员是否与点菜员一样。模式是以点菜员方式输入密码和登录。
                if (formalBook.IsOrder == true)
                {
                    tabletBook = new FormatedEmployee();
                    tabletBook.id = Convert.ToInt32(formalBook.Id);
                    tabletBook.title = formalBook.Name;
                    tabletBook.password = formalBook.OrderCode;
                    tabletBook.canRetreatDish = formalBook.CanRetreatDish;
                    tabletBook.jobNumber = formalBook.JobNumber;
                    TabletData.Add(tabletBook);
                }
            }
            return TabletData;
        }

        /// <summary>
        /// 获取服务区域信息
        /// </summary>
        public IList<FormatedTableZone> GetTableZoneInfo()
        {
            // Copies only id and name for each table zone.
            IList<TableZone> formalDatas = posService.GetTableZoneList();
            IList<FormatedTableZone> ffrs = new List<FormatedTableZone>();
            foreach (TableZone formalData in formalDatas)
            {
                FormatedTableZone tabletData = new FormatedTableZone();
                tabletData.id = formalData.Id;
                tabletData.name = formalData.Name;
                ffrs.Add(tabletData);
            }
            return ffrs;
        }

        /// <summary>
        /// 获取指定服务区域待点菜外卖订单列表
        /// </summary>
        /// <param name="tableZoneId">服务区域ID</param>
        /// <param name="page">当前页</param>
        /// <param name="size">当前页数量</param>
        public IList<FormatedMBill> GetMBillList(int tableZoneId, int page = 1, int size = 40)
        {
            // Lists one zone's bills from posService, ordered by state and then newest first, and
            // returns one page of them.
            IList<Mbill> children = posService.MBill_GetMBillList();

            IOrderedEnumerable<Mbill> query =
                children.Where(m => m.TableZoneId == tableZoneId).OrderBy(m => m.State).ThenByDescending(m => m.CreateTime);

            IList<FormatedMBill> FormatedMBills = new List<FormatedMBill>();

            int n = 0;
            foreach (Mbill m in query)
            {
                // A zero-based index window. Page 2 of size 40 keeps indices 40 to 79, and page 0
                // or below returns nothing.
                if ((page - 1) * size <= n && n < page * size)
                {
                    FormatedMBill fMbill = new FormatedMBill
                    {
                        id = m.Id,
                        customerName = m.CustomerName,
                        customerPhone = m.CustomerPhone,
                        createTime = m.CreateTime.ToLongTimeString(),
                        dishCount = m.DishCount,
                        dishList = null,
                        state = m.State,
                        tableId = m.TableId,
                        tableName = m.TableName,
                        totalPrice = m.TotalPrice,
                        memo = m.Memo
                    };
                    FormatedMBills.Add(fMbill);
                }
                n++;
            }
            return FormatedMBills;
        }

        /// <summary>
        /// 获取指定服务区域待点菜外卖订单列表
        /// </summary>
        /// <param name="tableZoneId">服务区域ID，0（或负数）为全部区域</param>
        /// <param name="state">状态：1-开启待点菜2-开启已充值3-已结单，暂时只用到1</param>
        /// <param name="page">当前页</param>
        /// <param name="size">当前页数量</param>
        public IList<FormatedMBill> GetMBillListByState(int tableZoneId, int state = 1, int page = 1, int size = 40)
        {
            IList<FormatedMBill> FormatedMBills = new List<FormatedMBill>();
            IList<Mbill> children = posService.MBill_GetMBillList();
            // A zone id of 0 or below selects every zone. The list is ordered newest first without
            // the state ordering used by GetMBillList.
            children = children.Where(m => m.State == state && (tableZoneId <= 0 || m.TableZoneId == tableZoneId)).OrderByDescending(m => m.CreateTime).ToList();

            int n = 0;
            foreach (Mbill m in children)
            {
                // Same paging window as GetMBillList; every matching item is still enumerated to
                // count n.
                if ((page - 1) * size <= n && n < page * size)
                {
                    FormatedMBill fMbill = new FormatedMBill
                    {
                        id = m.Id,
                        customerName = m.CustomerName,
                        customerPhone = m.CustomerPhone,
                        createTime = m.CreateTime.ToLongTimeString(),
                        dishCount = m.DishCount,
                        dishList = null,
                        state = m.State,
                        tableId = m.TableId,
                        tableName = m.TableName,
                        totalPrice = m.TotalPrice,
                        memo = m.Memo
                    };
                    FormatedMBills.Add(fMbill);
                }
                n++;
            }
            return FormatedMBills;
        }

        /// <summary>
        /// 根据ID获取待点菜外卖订单信息
        /// </summary>
        /// <param name="id">外卖单ID</param>
        public FormatedMBill GetMBill(int id)
        {
            // An unknown id returns an empty FormatedMBill with default values, not null.
            Mbill mbill = posService.MBill_GetMBill(id);
            FormatedMBill fbill = new FormatedMBill();
            if (mbill != null)
            {
                fbill.id = mbill.Id;
                fbill.customerName = mbill.CustomerName;
                fbill.customerPhone = mbill.CustomerPhone;
                fbill.createTime = mbill.CreateTime.ToLongTimeString();
                fbill.dishCount = mbill.DishCount;
                fbill.state = mbill.State;
                fbill.tableId = mbill.TableId;
                fbill.tableName = mbill.TableName;
                fbill.totalPrice = mbill.TotalPrice;
                fbill.memo = mbill.Memo;

                var formatedBillDishs = new List<FormatedMBillDish>();
                foreach (MBillDish mbillDish in mbill.DishList)
                {
                    FormatedMBillDish formatedBillDish = new FormatedMBillDish
                    {
                        id = mbillDish.DishId,
                        count = mbillDish.Count,
                        memo = mbillDish.Memo
                    };

                    //查找菜名和价格
                    Dish tempDish = posService.GetDish(mbillDish.DishId);
                    // Name and price come from the current dish record, not from the bill, so a
                    // later price change shows here. Each dish costs one GetDish lookup.
                    formatedBillDish.dishName = tempDish.Name;
                    formatedBillDish.price = tempDish.Price;
                    formatedBillDishs.Add(formatedBillDish);
                }
                fbill.dishList = formatedBillDishs;
            }
            return fbill;
        }

        /// <summary>
        /// 批准下单外卖单
        /// </summary>
        /// <param name="id">外卖单ID</param>
        /// <param name="employeeId">员工ID</param>
        public FormatedResult OrderMBill(int id, int employeeId)
        {
            // Fetched before the try. Failures inside MBill_OrderMBill come back as ret 1 with the
            // exception's message.
            Mbill toOrderMBill = posService.MBill_GetMBill(id);
            try
            {
                int tableId;
                // The order is placed in Require state with 0 passed through as it is; the table
                // id returned through the out parameter is not read.
                posService.MBill_OrderMBill(toOrderMBill, employeeId, out tableId, 0, QuavenorEnums.EnumBillState.Require);

                return new FormatedResult
                {
                    ret = 0,
                    msg = "下单成功"
                };
            }
            catch (Exception ex)
            {
                return new FormatedResult
                {
                    ret = 1,
                    msg = ex.Message
                };
            }
        }

        /// <summary>
        /// 将外卖订单打印给后厨
        /// </summary>
        /// <param name="id">外卖单ID</param>
        public FormatedResult PrintMBill(int id)
        {
            try
            {
                return new FormatedResult
                {
                    ret = 0,
                    msg = "打印成功"
                };
            }
            catch (Exception)
            {
                return new FormatedResult
                {
                    ret = 1,
                    msg = "打印失败，请重试"
                };
            }
        }

        /// <summary>
        /// 获取软件更新版本号
        /// </summary>
        public UpdateVersion GetUpdateVersion()
        {
            // Each version is the stored VersionNumber for its type, or -1 when no record exists.
            // Each lookup is made twice, once to test for null and once to read the value.
            var updateVersion = new UpdateVersion();
            int foodVersion = DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.RecommandedDish.ToString()) == null ? -1 : DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.RecommandedDish.ToString()).VersionNumber;
            int foodCategoryVersion = DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.DishCategoryInfo.ToString()) == null ? -1 : DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.DishCategoryInfo.ToString()).VersionNumber;
            // The page version adds MenuList, food and Package versions so a change to any of them
            // shows as a new page version. Example: 5, 3 and 2 give 10. A missing MenuList record
            // makes the whole value -1, and a missing Package counts as -1 in the sum.
            int foodPageVersion = DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.MenuList.ToString()) == null ? -1 : DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.MenuList.ToString()).VersionNumber + foodVersion + (DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.Package.ToString()) == null ? -1 : DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.Package.ToString()).VersionNumber);
            int employeeVersion = DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.Employee.ToString()) == null ? -1 : DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.Employee.ToString()).VersionNumber;
            int spaceVersion = DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.Space.ToString()) == null ? -1 : DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.Space.ToString()).VersionNumber;
            int shopInfoVersion = DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.Branch.ToString()) == null ? -1 : DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.Branch.ToString()).VersionNumber;
            // Fixed at -1.
            int surveyVersion = -1;
            int androidSkin97version = DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.AndroidSkin97.ToString()) == null ? -1 : DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.AndroidSkin97.ToString()).VersionNumber;
            int androidSkin70Version = DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.AndroidSkin70.ToString()) == null ? -1 : DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.AndroidSkin70.ToString()).VersionNumber;


            updateVersion.foodVersion = foodVersion;
            updateVersion.foodCategoryVersion = foodCategoryVersion;
            updateVersion.foodPageVersion = foodPageVersion;
            updateVersion.employeeVersion = employeeVersion;
            updateVersion.spaceVersion = spaceVersion;
            updateVersion.shopInfoVersion = shopInfoVersion;
            updateVersion.surveyVersion = surveyVersion;
            updateVersion.androidSkin97Version = androidSkin97version;
            updateVersion.androidSkin70Version = androidSkin70Version;
            return updateVersion;
        }

        /// <summary>
        /// 获取菜品图片
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>图片流</returns>
        public Stream GetImage(string fileName)
        {
            // Serves files from the Images folder beside the assembly, with the same folder check
            // and null on failure as DownloadAndroidSkin.
            string path = GetCurrentDirectory();            //程序绝对路径
            string imagePath = path + "\\Images\\";         //图片在程序下的文件路径

            try
            {
                // Returns null for a name that resolves outside the Images folder.
                string imageFile = GetPathInFolder(imagePath, fileName);
                if (imageFile == null)
                {
                    return null;
                }
                Stream imgStream = new FileStream(imageFile, FileMode.Open, FileAccess.Read);
                return imgStream;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取文件夹下的文件完整路径，不在该文件夹内时返回null
        /// </summary>
        private static string GetPathInFolder(string folder, string fileName)
        {
            // GetFullPath collapses "." and ".." segments, so a name like "..\x" resolves to a
            // path beside the folder rather than inside it. Invalid path characters make it throw,
            // which both callers catch.
            string baseFull = Path.GetFullPath(folder);
            string full = Path.GetFullPath(folder + fileName);
            // The prefix test ignores case, matching Windows paths. The folder strings passed in
            // end with a separator, so a sibling folder whose name merely begins with the same
            // letters does not match.
            if (!full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return full;
        }

        /// <summary>
        /// 获取唯一识别码
        /// </summary>
        public int GetSessionId()
        {
            // Issues the next session number from the ServerSessionId version record and registers
            // it as unfinished, so a later write call can record its result against it.
            int num = -1;
            try
            {
                // The returned VersionNumber is the one read after the repository's update call.
                VersionControl vc = DALContext.VersionControlRepository.UpdateAndGetByVersionType(QuavenorEnums.EnumVersionType.ServerSessionId.ToString());
                // With no record yet, one is created with number 1, and 1 is issued.
                if (vc == null)
                {
                    VersionControl v = new VersionControl();
                    {
                        v.VersionNumber = 1;
                        v.VersionType = QuavenorEnums.EnumVersionType.ServerSessionId.ToString();
                    }
                    num = 1;
                    DALContext.VersionControlRepository.Insert(v);
                }
                else
                {
                    num = vc.VersionNumber;
                }
            }
            catch (Exception)
            {
            }
            // If the lookup threw, num stays -1, and a session with id -1 is still stored and
            // returned.
            SessionId session = new SessionId
            {
                Id = num,
                IsFinished = false
            };
            // InsertOrUpdate resets an existing record with the same id to unfinished.
            DALContext.SessionIdRepository.InsertOrUpdate(session);
            return num;

        }

        /// <summary>
        /// 获取指定会话返回结果
        /// </summary>
        public FormatedSession GetSession(int sessionId)
        {
            // Lets a client fetch the stored result of a session, for example after a timeout,
            // without resending the request.
            FormatedSession session = new FormatedSession();
            try
            {
                SessionId sId = DALContext.SessionIdRepository.Get(sessionId);
                if (sId == null)
                {
                    // Throwing lands in the empty catch, so an unknown id returns a
                    // FormatedSession with default fields.
                    throw new Exception();
                }
                session.id = sId.Id;
                session.isFinished = sId.IsFinished;
                session.result = sId.Result;
            }
            catch (Exception)
            {
            }
            return session;
        }

        /// <summary>
        /// 获取实时菜品版本
        /// </summary>
        public int GetRealTimeDishVersion()
        {
            // Returns -1 when no SoldOut version record exists yet; UpdateRealTimeVersion bumps
            // this value when dish prices change.
            VersionControl version = DALContext.VersionControlRepository.GetByVersionType(QuavenorEnums.EnumVersionType.SoldOut.ToString());
            if (version == null)
            {
                return -1;
            }
            return version.VersionNumber;
        }

        /// <summary>
        /// 写入数据库服务端日志
        /// </summary>
        /// <param name="log">日志内容</param>
        public bool WriteLogBatch(Stream log)
        {
            // The body is read as UTF-8 form data, and the text of the log field is written to the
            // error log.
            try
            {
                string s = string.Empty;
                using (StreamReader ss = new StreamReader(log, System.Text.Encoding.UTF8))
                {
                    s = ss.ReadToEnd();
                }

                // Only the field named log is used; all other fields are ignored.
                NameValueCollection collection = HttpUtility.ParseQueryString(s);
                string logTime = collection["log"];

                // A missing or empty log field returns false without writing anything.
                if (string.IsNullOrEmpty(logTime))
                {
                    return false;
                }
                else
                {
                    // Written at error level with a tablet-log prefix, whatever the content of the
                    // message.
                    LogHelper.Error("平板日志:" + logTime);
                    return true;
                }

            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
