/*
 * Bridges handheld ordering terminals and the POS service. The first half keeps AssistantMap rows
 * that pair each POS resource id with a short terminal-side number (CreateDataMap,
 * UpdateAssistantMaps, SaveAssistantMaps). CreateTypeData then writes one fixed-width text file
 * per requested data type under the WX\TXT folder, reporting progress through static events and
 * the shared progressSplit, progressValue and currentType fields. The second half, SysDL and the
 * Pda* handlers, takes a request as a list of text lines; characters 5 to 7 of the header line
 * name the terminal. Each handler cuts the following lines into fixed byte fields with
 * GetRequestStr, turns terminal numbers back into resource ids through CheckMapId, calls the POS
 * service and returns a text reply that most handlers start by echoing the header.
 * PosClient.CurrentAssistantMaps must be loaded before either half looks up numbers, and handlers
 * that call GetAssistantUser need the employee that PdaDL bound in currentUsers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Linq;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace EldeNia.UIL.Custom
{
    /// <summary>
    /// Every member is static, so the mapping cache, the bound-employee table, the serial table and
    /// the progress fields are shared by all callers in the process. The locker object serialises
    /// only the dish-cache load and the body of SaveAssistantMaps; the dictionaries and the other
    /// fields are read and written without it.
    /// </summary>
    public class WxProcessHelper
    {
        #region 事件

        /// <summary>
        /// Guards the lazy fill of resourceFoods in GetReourceFoods and the whole
        /// read-count-then-save sequence in SaveAssistantMaps, so two savers in this process cannot
        /// both start numbering from the same server count.
        /// </summary>
        private static readonly object locker = new object(); //锁
        #region 点菜宝事件声明

        /// <summary>
        /// 保存日志
        /// </summary>
        public static event EventHandler NoticeSaveLogEvent = null;  //事件委托

        /// <summary>
        /// 通知完成事件
        /// </summary>
        public static event EventHandler NoticeCompleteEvent = null;

        /// <summary>
        /// 显示进度文本
        /// </summary>
        public static event EventHandler ShowProgressTextEvent = null;

        /// <summary>
        /// 连接进度条
        /// </summary>
        public static event EventHandler ShowProgressEvent = null;
        #endregion

        /// <summary>
        /// 进度条
        /// </summary>
        public static float progressValue = 0f;

        /// <summary>
        /// 进度条分割
        /// </summary>
        public static float progressSplit = 0f;

        /// <summary>
        /// 当前类型
        /// </summary>
        public static string currentType = null;
        #endregion

        #region 缓存数据

        /// <summary>
        /// 菜品数据
        /// </summary>
        private static IList<Dish> resourceFoods = null;
        #endregion

        /// <summary>
        /// 点菜宝当前绑定的员工
        /// </summary>
        public static Dictionary<string, Employee> currentUsers = new Dictionary<string, Employee>();

        /// <summary>
        /// 点菜宝请求账单流水号
        /// </summary>
        private static Dictionary<string, string> WxBillSerials= new Dictionary<string,string>();

        /// <summary>
        /// 是否需要重启点菜宝服务
        /// </summary>
        public static bool ReStartWxProcess = false;

        #region 生成数据静态方法
        /// <summary>
        /// 创建数据映射
        /// </summary>
        public static void CreateDataMap(Dictionary<string, int> dicts, bool canWxProcess)
        {
            // The dish cache is reloaded first, even when canWxProcess is false, so that later
            // file generation reads the current PosClient.DishList rather than a list cached
            // before the data change.
            RefreshSaticResourceFoods();
            if (canWxProcess)
            {
                //获取数据
                List<AssistantMap> maps = PosClient.PosService.GetAllAssistantMap();
                // The shared cache is replaced with the server copy. UpdateAssistantMaps compares
                // against the local maps list, while SaveAssistantMaps looks for existing rows in
                // this cache and adds what it saves to it, so both must be loaded before the loop.
                PosClient.CurrentAssistantMaps = new ObservableCollection<AssistantMap>(maps);
                // Only the keys of dicts are read; each key names a changed data set and selects
                // which mapping types are refreshed, and the int values are not used.
                foreach (KeyValuePair<string, int> table in dicts)
                {

                    switch (table.Key)
                    {
                        // A Branch change refreshes every mapping type; recommended dishes are
                        // included because the Dish branch of UpdateAssistantMaps also saves
                        // ReCommendDish rows.
                        case "Branch":
                            UpdateAssistantMaps(maps, "Employee");
                            UpdateAssistantMaps(maps, "TableCategory");
                            UpdateAssistantMaps(maps, "Table");
                            UpdateAssistantMaps(maps, "Dish");
                            UpdateAssistantMaps(maps, "PackageDish");
                            UpdateAssistantMaps(maps, "DishCategory");
                            break;

                        case "Employee":
                            if (dicts.ContainsKey("Branch"))
                            {
                                // When Branch is also present, its case already refreshes this
                                // type, so continue moves on to the next key instead of saving the
                                // same rows twice. Example: keys Dish and Branch produce one Dish
                                // refresh, whichever key is enumerated first.
                                continue;
                            }
                            UpdateAssistantMaps(maps, "Employee");
                            break;

                        // Table information maps to two mapping types, and categories are
                        // refreshed before tables.
                        case "TableInfo":
                            if (dicts.ContainsKey("Branch"))
                            {
                                continue;
                            }
                            UpdateAssistantMaps(maps, "TableCategory");
                            UpdateAssistantMaps(maps, "Table");
                            break;

                        // A dish change refreshes both normal and package mappings, since both are
                        // drawn from the same PosClient.DishList.
                        case "Dish":
                            if (dicts.ContainsKey("Branch"))
                            {
                                continue;
                            }
                            UpdateAssistantMaps(maps, "Dish");
                            UpdateAssistantMaps(maps, "PackageDish");
                            break;
                        case "DishCategoryInfo":
                            if (dicts.ContainsKey("Branch"))
                            {
                                continue;
                            }
                            UpdateAssistantMaps(maps, "DishCategory");
                            break;
                        // Keys with no mapping counterpart are skipped without any call.
                        default:
                            continue;

                    }
                }
            }
        }

        /// <summary>
        /// Collects, for one mapping type, the resources that still need a terminal number as pairs
        /// of resource id and requested number, then passes them to SaveAssistantMaps. A resource
        /// that is already mapped is skipped unless it asks for a positive number that no current
        /// row of the type uses; in that case it is sent again so that its number gets overwritten.
        /// Only the dish branches derive a requested number, from the dish's No text.
        /// </summary>
        public static void UpdateAssistantMaps(List<AssistantMap> maps, string mapType)
        {
            List<Employee> employees;
            IEnumerable<AssistantMap> mapDatas;
            IList<KeyValuePair<int, int>> resourceIds;
            IList<Table> tables;
            IList<TableCategory> cats;
            IList<Dish> dishs;
            IList<DishCategory> categories;
            // Stays 0 for the employee, table, table-category and dish-category branches, so in
            // those branches every mapped resource is skipped and every new one is sent with 0,
            // which tells SaveAssistantMaps to hand out the next free number.
            int mapValue = 0;
            switch (mapType)
            {
                case "Employee":
                    // Employees come from the service on each call, while the other types read the
                    // PosClient caches.
                    employees = PosClient.PosService.GetEmployeeList();
                    mapDatas = maps.Where(m => m.MapType == "Employee");
                    resourceIds = new List<KeyValuePair<int, int>>();
                    foreach (Employee employee in employees)
                    {
                        if (mapDatas.Any(e => e.ResourceId == employee.Id))
                        {
                            // With mapValue 0 this condition is always true, so existing employee
                            // mappings are never resent.
                            if (mapValue <= 0 || mapDatas.Any(e => e.MapingId == mapValue))
                            {
                                continue;
                            }
                        }
                        resourceIds.Add(new KeyValuePair<int, int>(employee.Id, mapValue));
                    }
                    SaveAssistantMaps(resourceIds, mapType);
                    break;
                case "Table":
                    mapDatas = maps.Where(m => m.MapType == "Table");
                    tables = PosClient.TableList;
                    resourceIds = new List<KeyValuePair<int, int>>();
                    foreach (Table table in tables)
                    {
                        if (mapDatas.Any(e => e.ResourceId == table.Id))
                        {
                            if (mapValue <= 0 || mapDatas.Any(e => e.MapingId == mapValue))
                            {
                                continue;
                            }
                        }
                        resourceIds.Add(new KeyValuePair<int, int>(table.Id, mapValue));
                    }
                    // isSort false keeps tables in PosClient.TableList order when new numbers are
                    // handed out, instead of sorting them by resource id.
                    SaveAssistantMaps(resourceIds, mapType, false);
                    break;
                case "TableCategory":
                    cats = PosClient.TableCategoryList;
                    mapDatas = maps.Where(m => m.MapType == "TableCategory");
                    resourceIds = new List<KeyValuePair<int, int>>();
                    foreach (TableCategory tableCate in cats)
                    {
                        if (mapDatas.Any(e => e.ResourceId == tableCate.Id))
                        {
                            if (mapValue <= 0 || mapDatas.Any(e => e.MapingId == mapValue))
                            {
                                continue;
                            }
                        }
                        resourceIds.Add(new KeyValuePair<int, int>(tableCate.Id, mapValue));
                    }
                    // Table categories are also numbered in cache order rather than by resource
                    // id.
                    SaveAssistantMaps(resourceIds, mapType, false);
                    break;
                // A ReCommendDish request takes the Dish path, which saves both dish types
                // together.
                case "ReCommendDish":
                case "Dish":
                    // Existing rows of both dish types are considered, so a number counts as taken
                    // if either a normal or a recommended mapping already uses it.
                    mapDatas = maps.Where(m => m.MapType == "Dish" || m.MapType == "ReCommendDish");
                    dishs = PosClient.DishList;
                    resourceIds = new List<KeyValuePair<int, int>>();
                    IList<KeyValuePair<int, int>> recommendResourceIds = new List<KeyValuePair<int, int>>();
                    foreach (Dish dish in dishs)
                    {
                        // TryParse writes 0 when No is not a whole number, so that dish falls back
                        // to automatic numbering. Example: No "105" requests 105, while No "A3"
                        // requests 0.
                        int.TryParse(dish.No, out mapValue);
                        if (mapDatas.Any(e => e.ResourceId == dish.Id))
                        {
                            // Worked case: dish 40 is already mapped and requests 105. If some
                            // dish-type row already has MapingId 105, the dish is skipped.
                            // Otherwise it is sent again, and SaveAssistantMaps rewrites its
                            // number to 105. A dish that is not yet mapped is always sent.
                            if (mapValue <= 0 || mapDatas.Any(e => e.MapingId == mapValue))
                            {
                                continue;
                            }
                        }
                        // A recommended dish is listed a second time with the same requested
                        // number, so its ReCommendDish row asks for the same number as its Dish
                        // row when that number is positive.
                        if (dish.IsRecommended)
                        {
                            recommendResourceIds.Add(new KeyValuePair<int, int>(dish.Id, mapValue));
                        }
                        resourceIds.Add(new KeyValuePair<int, int>(dish.Id, mapValue));
                    }
                    // The two lists are saved under separate type names, and both are sorted by
                    // resource id before numbering.
                    SaveAssistantMaps(resourceIds, "Dish");
                    SaveAssistantMaps(recommendResourceIds, "ReCommendDish");
                    break;
                case "PackageDish":
                    mapDatas = maps.Where(m => m.MapType == "PackageDish");
                    dishs = PosClient.DishList;
                    resourceIds = new List<KeyValuePair<int, int>>();
                    foreach (Dish dish in dishs)
                    {
                        int.TryParse(dish.No, out mapValue);
                        // Only package dishes take part; the cache is the full dish list, so
                        // non-packages are filtered out here.
                        if (dish.IsPackage)
                        {
                            if (mapDatas.Any(e => e.ResourceId == dish.Id))
                            {
                                if (mapValue <= 0 || mapDatas.Any(e => e.MapingId == mapValue))
                                {
                                    continue;
                                }
                            }
                            resourceIds.Add(new KeyValuePair<int, int>(dish.Id, mapValue));
                        }
                    }
                    SaveAssistantMaps(resourceIds, "PackageDish");
                    break;
                case "DishCategory":
                    mapDatas = maps.Where(m => m.MapType == "DishCategory");
                    categories = PosClient.DishCategoryList;
                    resourceIds = new List<KeyValuePair<int, int>>();
                    foreach (DishCategory dish in categories)
                    {
                        if (mapDatas.Any(e => e.ResourceId == dish.Id))
                        {
                            if (mapValue <= 0 || mapDatas.Any(e => e.MapingId == mapValue))
                            {
                                continue;
                            }
                        }
                        resourceIds.Add(new KeyValuePair<int, int>(dish.Id, mapValue));
                    }
                    // Dish categories are saved with sorting, so new categories receive numbers in
                    // ascending resource-id order.
                    SaveAssistantMaps(resourceIds, mapType);
                    break;
            }
        }
        #endregion
        #region 生成基础静态方法

        /// <summary>
        /// 刷新数据缓存
        /// </summary>
        public static void RefreshSaticResourceFoods()
        {
            // Clearing the field before calling GetReourceFoods forces the lazy loader to read
            // PosClient.DishList again.
            resourceFoods = null;
            GetReourceFoods();
        }

        /// <summary>
        /// 获取类型路径
        /// </summary>
        /// <returns></returns>
        private static string GetTypePath()
        {
            // Builds the output path from FileHelper.GetPath, the fixed WX\TXT folder and the
            // current type name. Example: currentType "菜品表" gives <base>\WX\TXT\菜品表.TXT. Each
            // generated type has its own file, and currentType must be set before any writer runs.
            return string.Format("{0}{1}{2}.TXT", FileHelper.GetPath(), "\\WX\\TXT\\", currentType);
        }

        /// <summary>
        /// 创建数据
        /// </summary>
        /// <param name="content"></param>
        private static void CreateData(string content, bool isAppend = false, bool isOver = true)
        {
            // Writes content to the current type's file, overwriting it unless isAppend is true.
            // Chunked writers pass isOver false, so intermediate chunks neither report success nor
            // advance the bar. A write failure is only logged, so no progress is added for that
            // type.
            try
            {
                string pathFile = GetTypePath();
                FileHelper.WriteTxt(pathFile, content, isAppend);
                if (isOver)
                {
                    ShowProgressText(string.Format("生成{0}数据成功!", currentType));
                    ShowProgress(progressSplit);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("生成点菜宝数据错误" + ex.Message);
            }
        }

        /// <summary>
        /// 创建空数据
        /// </summary>
        public static void CreateDataNull(string message = null)
        {
            // Writes an empty file for the current type so that data from an earlier run is
            // cleared. It then reports the given message, or a default naming the type, and
            // advances the bar by one type's slice.
            try
            {
                string pathFile = GetTypePath();
                FileHelper.WriteTxt(pathFile, string.Empty, false);
                if (string.IsNullOrWhiteSpace(message))
                {
                    message = string.Format("没有{0}数据,无需生成!", currentType);
                }
                ShowProgressText(message);
                ShowProgress(progressSplit);
            }
            catch (Exception ex)
            {
                LogHelper.Error("点菜宝数据生成错误:\r" + ex.ToString());
            }
        }

        /// <summary>
        /// 检查数据映射类型
        /// </summary>
        public static bool CheckMapType(string type)
        {
            try
            {
                // Returns false when there is no mapping cache, when it is empty, or when it holds
                // no row of the given type. In that case the type's file is emptied and progress
                // is advanced through CreateDataNull, so callers only need to return. Exceptions
                // are logged and also give false, without advancing progress.
                if (PosClient.CurrentAssistantMaps == null || !PosClient.CurrentAssistantMaps.Any()
                    || PosClient.CurrentAssistantMaps.All(m => m.MapType != type))
                {
                    CreateDataNull(string.Format("没有{0}映射数据!", currentType));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("点菜宝映射错误:\r" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取静态资源菜品信息
        /// </summary>
        /// <returns></returns>
        private static IList<Dish> GetReourceFoods()
        {
            // Loads the dish cache lazily under locker so that concurrent generators do not load
            // it twice. Once set, the same list is returned until RefreshSaticResourceFoods clears
            // it.
            lock (locker)
            {
                if (resourceFoods == null)
                {
                    resourceFoods = PosClient.DishList;
                }
                return resourceFoods;
            }
        }

        /// <summary>
        /// 错误创建
        /// </summary>
        private static void ErrorCreate(Exception ex)
        {
            // Shared failure path of the generators: it reports and logs the error but still
            // advances the bar by progressSplit, so the bar can reach its end even when a type
            // fails.
            string msg = string.Format("生成{0}数据错误!", currentType);
            ShowProgressText(msg);
            ShowProgress(progressSplit);
            LogHelper.Error(msg + "\r" + ex.ToString());
        }

        /// <summary>
        /// 显示进度文本
        /// </summary>
        /// <param name="message"></param>
        private static void ShowProgressText(string message)
        {
            // Nothing is set or raised when no handler is attached. The message travels through
            // the PosClient.showProgressText field, because the event arguments are always empty.
            if (ShowProgressTextEvent != null)
            {
                PosClient.showProgressText = message;
                ShowProgressTextEvent(new object(), new EventArgs());
                // Blocks the calling thread for 100 ms after each message, and only when a handler
                // is attached.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 显示进度
        /// </summary>
        /// <param name="value"></param>
        private static void ShowProgress(float value)
        {
            if (ShowProgressEvent != null)
            {
                // progressValue receives the slice passed in, not a running total. Callers pass
                // progressSplit or, in CreateDish, a per-chunk share, and the event is raised with
                // empty arguments followed by a 10 ms pause.
                progressValue = value;
                ShowProgressEvent(new object(), new EventArgs());
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 创建酒店信息
        /// </summary>
        public static void CreateHotelData()
        {
            try
            {
                ShowProgressText("获取酒店信息");
                // The file holds only the branch name. A null CurrentBranch throws and is reported
                // through ErrorCreate.
                string content = PosClient.CurrentBranch.Name;
                CreateData(content, false);
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建基站数据
        /// </summary>
        public static void CreateBaseHome()
        {
            try
            {
                ShowProgressText("获取生成基站数据");

                // Base-station groups always come fresh from the service. An empty result reports
                // no data and advances progress but, unlike CreateDataNull, leaves any existing
                // file untouched.
                List<AssistantGroup> assistantGroups = PosClient.PosService.GetAllAssistantGroup();
                if (assistantGroups == null || !assistantGroups.Any())
                {
                    ShowProgressText(string.Format("没有{0}数据!", currentType));
                    ShowProgress(progressSplit);
                    return;
                }

                ShowProgressText("生成基站数据");
                StringBuilder sb = new StringBuilder();
                foreach (AssistantGroup group in assistantGroups)
                {
                    // One line per group: the group id padded by FileHelper.PadString to a
                    // one-character field, a space, then ComType in a four-character field.
                    sb.AppendFormat("{0} {1}", FileHelper.PadString(group.Id.ToString(), 1, true, ' '), FileHelper.PadString(group.ComType, 4, true, ' '));
                    sb.Append(Environment.NewLine);
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        #endregion
        #region 资源映射名称

        public static int GetResourceMapId(int resourceId, string mapType)
        {
            // Forward lookup from a resource id and type to its terminal number in the cached
            // maps. A result of 0 means there is no mapping, so every generator skips resources
            // that return 0. The cache must be loaded, because LINQ throws on a null source.
            AssistantMap map = PosClient.CurrentAssistantMaps.FirstOrDefault(m => m.ResourceId.Equals(resourceId) && m.MapType.Equals(mapType));
            if (map == null)
            {
                return 0;
            }
            return map.MapingId;
        }
        #endregion

        #region 生成点菜宝那方法
        /// <summary>
        /// 创建点菜宝数据
        /// </summary>
        public static void CreateAssistant()
        {
            try
            {
                ShowProgressText("获取生成点菜宝数据");

                // All assistants, including inactive ones, are cached in
                // PosClient.CurrentAssistants. CheckAssistant and PdaDL later look up terminals in
                // this cache, and CheckAssistant reports an invalid terminal by its state.
                List<Assistant> assistants = PosClient.PosService.GetAllAssistant();
                PosClient.CurrentAssistants = new ObservableCollection<Assistant>(assistants);

                //获取可用
                assistants = PosClient.CurrentAssistants.Where(e=>e.State == 1).ToList();
                // Only assistants with State 1 are written. When there are none, progress is
                // reported without touching the file.
                if (!assistants.Any())
                {
                    ShowProgressText(string.Format("没有{0}数据!", currentType));
                    ShowProgress(progressSplit);
                    return;
                }

                ShowProgressText("生成点菜宝数据");
                StringBuilder sb = new StringBuilder();
                foreach (Assistant ass in assistants)
                {
                    // Line format: the id in a three-character field filled with '0', a space,
                    // then the AssistantGroup value without padding.
                    sb.AppendFormat("{0} {1}", FileHelper.PadString(ass.Id.ToString(), 3, false, '0'), ass.AssistantGroup);
                    sb.Append(Environment.NewLine);
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建点菜宝菜品数据
        /// </summary>
        public static void CreateDish()
        {
            try
            {
                ShowProgressText("获取生成普通菜品数据");

                // The dish file needs the Dish mapping. When the check fails, CheckMapType has
                // already emptied the file and advanced progress.
                if (!CheckMapType("Dish"))
                {
                    return;
                }

                // Reads the shared dish cache and keeps only non-package dishes; packages go to
                // the file written by CreatePackageDish.
                IList<Dish> dishs = GetReourceFoods();
                dishs = dishs.Where(f => !f.IsPackage).ToList();
                if (!dishs.Any())
                {
                    CreateDataNull();
                    return;
                }

                ShowProgressText("生成普通菜品数据");
                StringBuilder sb = new StringBuilder();
                // totalIndex starts at 1 and grows with each written line. Once it passes 500 the
                // buffer starts being flushed, so a large menu is written in pieces rather than as
                // one string.
                int totalIndex = 1;
                int totalSplitIndex = 500;
                int totalDishCount = dishs.Count;
                bool isAppend = false;
                // totalDishCount / 500 is integer division, done before the float division.
                // Example: 1200 dishes give 1200/500 = 2, so each flush reports progressSplit / 2.
                // With fewer than 500 dishes, totalIndex can never pass 500, so this value is
                // never used.
                float splitPercentage = progressSplit / (totalDishCount / 500);
                foreach (Dish dish in dishs)
                {
                    //检查点菜宝菜品映射数据
                    int mapDishId = GetResourceMapId(dish.Id, "Dish");
                    // A dish without a terminal number, or whose category has none, is left out of
                    // the file. Skipped dishes do not advance totalIndex.
                    if (mapDishId.Equals(0))
                    {
                        continue;
                    }
                    //检查点菜宝类菜品映射数据
                    int mapcatId = GetResourceMapId(dish.CategoryId, "DishCategory");
                    if (mapcatId.Equals(0))
                    {
                        continue;
                    }

                    // Fixed-width record: 5-character dish number and 2-character category number
                    // filled with '0', 20-character name, 9-character price with two decimals, the
                    // unit twice in 4-character fields, a literal 0, a 45-character approach, then
                    // the upper-cased Code in 10 characters, ending with a newline.
                    sb.AppendFormat("{0}{1}", FileHelper.PadString(mapDishId.ToString(), 5, false, '0'), FileHelper.PadString(mapcatId.ToString(), 2, false, '0'));                                     //编号    类别
                    sb.AppendFormat("{0}{1}", FileHelper.PadString(dish.Name, 20, true, ' '), FileHelper.PadString(dish.Price.ToString("f2"), 9, false, ' '));   //菜名     价格
                    sb.AppendFormat("{0}{1}{2}{3}{4}", FileHelper.PadString(dish.Unit, 4, true, ' '), FileHelper.PadString(dish.Unit, 4, true, ' '), 0, FileHelper.PadString(dish.Approach, 45, true, ' '), FileHelper.PadString(dish.Code.ToUpper(), 10, true, ' '));            //单位  点行长度  做法  拼音
                    sb.Append(Environment.NewLine);

                    //分段生成数据
                    totalIndex++;
                    // The first flush overwrites the file because isAppend is still false; after
                    // that isAppend is true and later writes append. The buffer is cleared after
                    // each flush so that no line is written twice.
                    if (totalIndex > totalSplitIndex)
                    {
                        const bool IsOver = false;
                        CreateData(sb.ToString(), isAppend, IsOver);
                        isAppend = true;
                        // The percent done uses integer arithmetic on the running index. Example:
                        // at totalIndex 501 of 1200 dishes, 501*100/1200 = 41.
                        int percentage = totalIndex * 100 / totalDishCount;
                        ShowProgressText(string.Format("生成{0}数据 {1}%", currentType, percentage));
                        ShowProgress(splitPercentage);
                        sb.Clear();
                    }
                }

                // After any flush, the remainder is appended here and the completion text is sent,
                // because these writes use isOver false. Without a flush, a single overwrite with
                // isOver true reports success and advances progressSplit.
                if (isAppend)
                {
                    const bool IsOver = false;
                    CreateData(sb.ToString(), true, IsOver);
                    ShowProgressText(string.Format("生成{0}数据完成!", currentType));
                    ShowProgress(splitPercentage);
                }
                else
                {
                    CreateData(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建点菜宝菜品分类数据
        /// </summary>
        public static void CreateDishCategory()
        {
            try
            {
                ShowProgressText("获取生成普通菜品分类数据");
                // Checks only that some mapping of any type exists. If none does, progress is
                // reported but the category file is left as it was, unlike with CheckMapType,
                // which empties it.
                if (!PosClient.CurrentAssistantMaps.Any())
                {
                    ShowProgressText(string.Format("没有{0}映射数据!", currentType));
                    ShowProgress(progressSplit);
                    return;
                }

                IList<DishCategory> dishCategrys = PosClient.DishCategoryList;
                if (!dishCategrys.Any())
                {
                    ShowProgressText(string.Format("没有{0}数据!", currentType));
                    ShowProgress(progressSplit);
                    return;
                }

                ShowProgressText("生成普通菜品分类数据");
                StringBuilder sb = new StringBuilder();
                // Categories are written in resource-id order, and categories without a terminal
                // number are skipped. Line format: a 2-character number filled with '0', followed
                // by the name without padding.
                dishCategrys = dishCategrys.OrderBy(f => f.Id).ToList();
                foreach (DishCategory dishCate in dishCategrys)
                {
                    int mapcatId = GetResourceMapId(dishCate.Id, "DishCategory");
                    if (mapcatId.Equals(0))
                    {
                        continue;
                    }
                    sb.AppendFormat("{0}{1}", FileHelper.PadString(mapcatId.ToString(), 2, false, '0'), dishCate.Name);
                    sb.Append(Environment.NewLine);
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建点菜宝套装菜品数据
        /// </summary>
        public static void CreatePackageDish()
        {
            try
            {
                ShowProgressText("获取生成套餐菜品数据");

                // Packages need a PackageDish mapping. The cache's package dishes are then sorted
                // by resource id, and each mapped one becomes a 2-character number plus its name.
                if (!CheckMapType("PackageDish"))
                {
                    return;
                }
                IList<Dish> dishs = GetReourceFoods();
                List<Dish> packageDishs = dishs.Where(f => f.IsPackage).ToList();
                if (!packageDishs.Any())
                {
                    CreateDataNull();
                    return;
                }

                ShowProgressText("生成套餐菜品数据");
                packageDishs = packageDishs.OrderBy(p => p.Id).ToList();
                StringBuilder sb = new StringBuilder();
                foreach (Dish package in packageDishs)
                {
                    int mapPackageId = GetResourceMapId(package.Id, "PackageDish");
                    if (mapPackageId.Equals(0))
                    {
                        continue;
                    }
                    sb.AppendFormat("{0}{1}", FileHelper.PadString(mapPackageId.ToString(), 2, false, '0'), package.Name);
                    sb.Append(Environment.NewLine);
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建点菜宝套装菜品内容数据
        /// </summary>
        public static void CreatePackageDetail()
        {
            try
            {
                ShowProgressText("获取生成套餐菜品内容数据");

                // Needs at least one mapping of any type; otherwise progress is reported and the
                // file is left untouched.
                if (!PosClient.CurrentAssistantMaps.Any())
                {
                    ShowProgressText(string.Format("没有{0}映射数据!", currentType));
                    ShowProgress(progressSplit);
                    return;
                }

                // Components come from the service and are sorted by PackageId, so all components
                // of one package are consecutive. The tempPackageId change check below depends on
                // that order.
                List<PackageComponent> components = PosClient.PosService.GetAllPackageComponent();
                if (!components.Any())
                {
                    ShowProgressText(string.Format("没有{0}数据!", currentType));
                    ShowProgress(progressSplit);
                    return;
                }

                components = components.OrderBy(p => p.PackageId).ToList();
                IList<Dish> dishs = GetReourceFoods();
                // Child dishes are looked up only among non-package dishes from the cache, so a
                // child that is itself a package is not written.
                dishs = dishs.Where(f => !f.IsPackage).ToList();

                // Per-package state: childLineNumber is the running sub-item number written in the
                // last field, tempPackageId is the package whose choices are loaded, and
                // tempPackageMapId is that package's terminal number.
                int childLineNumber = 0;
                int tempPackageId = 0;
                int tempPackageMapId = 0;
                List<PackageDish> packageDishs = null;

                ShowProgressText("生成套餐菜品内容数据");
                StringBuilder sb = new StringBuilder();
                foreach (PackageComponent package in components)
                {
                    // Entering a new package resets the numbering and loads its PackageDish rows
                    // once. An unmapped package hits continue before tempPackageId is updated, so
                    // each of its components repeats this check and is skipped.
                    if (package.PackageId != tempPackageId)
                    {
                        childLineNumber = 0;
                        tempPackageMapId = GetResourceMapId(package.PackageId, "PackageDish");
                        if (0.Equals(tempPackageMapId))
                        {
                            continue;
                        }
                        packageDishs = PosClient.PosService.GetPackageDishList(package.PackageId);
                        tempPackageId = package.PackageId;
                    }

                    // Each component opens a new sub-item number, provided choices were loaded for
                    // its package.
                    if (packageDishs != null && packageDishs.Any())
                    {
                        childLineNumber += 1;
                        List<PackageDish> packageList = new List<PackageDish>();
                        // Collects the component's dish choices. For a custom component that
                        // allows more than one pick, the choice list is repeated MaxNumber times,
                        // one copy per pick. Example: 3 choices and MaxNumber 2 give 6 rows.
                        List<PackageDish> tpackageList = packageDishs.Where(r => r.ComponentId == package.Id).ToList();
                        int length = tpackageList.Count;
                        packageList.AddRange(tpackageList);
                        if (package.IsCustom && package.MaxNumber > 1)
                        {
                            for (int j = 1; j < package.MaxNumber; j++)
                            {
                                packageList.AddRange(tpackageList);
                            }
                        }

                        //套餐菜品
                        bool isFirst = true;
                        // isFirst marks the first row of a sub-item. countNum counts rows within
                        // the current copy of a custom choice list, and length is the size of one
                        // copy.
                        int countNum = 0;
                        foreach (PackageDish relation in packageList)
                        {
                            Dish dish = dishs.FirstOrDefault(f => f.Id == relation.DishId);
                            if (dish != null)
                            {
                                //菜品映射编号
                                int mapDishId = GetResourceMapId(dish.Id, "Dish");
                                if (!mapDishId.Equals(0))
                                {
                                    // In a fixed component, every dish after the first gets its
                                    // own sub-item number. Example: a fixed component with dishes
                                    // A and B writes A under number k and B under k+1.
                                    if (!package.IsCustom && !isFirst)
                                    {
                                        childLineNumber += 1;
                                    }
                                    // In a custom component, a new sub-item starts when one copy
                                    // of the choices is used up. Example with 3 choices and
                                    // MaxNumber 2: rows 1-3 carry number k with flags 1,0,0, and
                                    // rows 4-6 carry k+1 with flags 1,0,0.
                                    if (package.IsCustom)
                                    {
                                        countNum++;
                                        if (!isFirst && countNum > length)
                                        {
                                            childLineNumber += 1;
                                            isFirst = true;
                                            countNum = 0;
                                            countNum++;
                                        }
                                    }
                                    // Record: 2-character package number and 5-character dish
                                    // number filled with '0', 9-character amount and 9-character
                                    // price with two decimals, 4-character unit, a one-character
                                    // flag, and the 2-character sub-item number.
                                    sb.AppendFormat("{0}{1}", FileHelper.PadString(tempPackageMapId.ToString(), 2, false, '0'), FileHelper.PadString(mapDishId.ToString(), 5, false, '0'));//套餐编号   菜品编号
                                    sb.AppendFormat("{0}{1}", FileHelper.PadString(relation.DishAmount.ToString(), 9, false, ' '), FileHelper.PadString(dish.Price.ToString("f2"), 9, false, ' '));  //数量和单价
                                    // The flag is 1 for every row of a fixed component, and only
                                    // for the first row of each copy of a custom choice list.
                                    sb.AppendFormat("{0}{1}{2}", FileHelper.PadString(dish.Unit, 4, true, ' '), isFirst || !package.IsCustom ? 1 : 0 , FileHelper.PadString(childLineNumber.ToString(), 2, false, '0'));                                                //单位    审单不能缺省  套餐子项编号

                                    //结束行符
                                    sb.Append(Environment.NewLine);

                                    isFirst = false;
                                }
                            }
                        }
                    }
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建点菜宝推荐菜
        /// </summary>
        public static void CreateRecommendDish()
        {
            try
            {
                ShowProgressText("获取生成推荐菜品数据");

                // Recommended dishes need a ReCommendDish mapping. They are picked from the dish
                // cache by IsRecommended and written in resource-id order as a 2-character number
                // plus the name.
                if (!CheckMapType("ReCommendDish"))
                {
                    return;
                }
                IList<Dish> dishs = GetReourceFoods();
                List<Dish> recommends = dishs.Where(f => f.IsRecommended).ToList();
                if (!recommends.Any())
                {
                    CreateDataNull();
                    return;
                }

                ShowProgressText("生成推荐菜品数据");
                recommends = recommends.OrderBy(r => r.Id).ToList();
                StringBuilder sb = new StringBuilder();
                foreach (Dish dish in recommends)
                {
                    int mapRecommandId = GetResourceMapId(dish.Id, "ReCommendDish");
                    if (mapRecommandId.Equals(0))
                    {
                        continue;
                    }
                    sb.AppendFormat("{0}{1}", FileHelper.PadString(mapRecommandId.ToString(), 2, false, '0'), dish.Name);
                    sb.Append(Environment.NewLine);
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建点菜宝推荐菜品明细
        /// </summary>
        public static void CreateRecommendDetails()
        {
            try
            {
                ShowProgressText("获取生成推荐菜品内容数据");

                // The details file pairs each recommended number with the dish's normal number, so
                // a dish missing either mapping is skipped.
                if (!CheckMapType("ReCommendDish"))
                {
                    return;
                }
                IList<Dish> dishs = GetReourceFoods();
                List<Dish> recommends = dishs.Where(f => f.IsRecommended).ToList();
                if (!recommends.Any())
                {
                    CreateDataNull();
                    return;
                }

                ShowProgressText("生成推荐菜品内容数据");
                recommends = recommends.OrderBy(r => r.Id).ToList();
                StringBuilder sb = new StringBuilder();
                foreach (Dish dish in recommends)
                {
                    int mapRecommandId = GetResourceMapId(dish.Id, "ReCommendDish");
                    if (mapRecommandId.Equals(0))
                    {
                        continue;
                    }
                    int mapDishId = GetResourceMapId(dish.Id, "Dish");
                    if (mapDishId.Equals(0))
                    {
                        continue;
                    }
                    sb.AppendFormat("{0}{1}", FileHelper.PadString(mapRecommandId.ToString(), 2, false, '0'), FileHelper.PadString(mapDishId.ToString(), 5, false, '0'));
                    // Rest of the record: a quantity of 1 in a 9-character field, the price with
                    // two decimals in 9 characters, and the unit in 4 characters.
                    sb.AppendFormat("{0}{1}{2}", FileHelper.PadString("1", 9, false, ' '), FileHelper.PadString(dish.Price.ToString("f2"), 9, false, ' '), FileHelper.PadString(dish.Unit, 4, true, ' '));
                    sb.Append(Environment.NewLine);
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建点菜宝客户要求表
        /// </summary>
        public static void CreateCustomise()
        {
            try
            {
                ShowProgressText("获取客户要求数据");

                // The customer-request table is built from the EnumWxDataCustomise names and
                // values, not from stored data, so its content changes only when the enum does.
                // PdaDC reads the 3-digit codes back through Enum.GetName on the same enum.
                string[] customNames = Enum.GetNames(typeof(EnumWxDataCustomise));
                if (!customNames.Any())
                {
                    CreateDataNull();
                    return;
                }

                ShowProgressText("生成客户要求数据");
                StringBuilder sb = new StringBuilder();
                EnumWxDataCustomise enumValue;
                foreach (string name in customNames)
                {
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        continue;
                    }
                    if (Enum.TryParse(name, out enumValue))
                    {
                        int cusValue = (int)enumValue;
                        // Each record is the enum value as 3 digits filled with '0', the name in
                        // 16 characters, and the upper-cased short name from
                        // ChineseDictMappingHelper in 4 characters.
                        string shortName = ChineseDictMappingHelper.GetShortName(name);
                        sb.AppendFormat("{0}{1}{2}", FileHelper.PadString(cusValue.ToString(), 3, false, '0'), FileHelper.PadString(name, 16, true, ' '), FileHelper.PadString(shortName.ToUpper(), 4, true, ' '));
                        sb.Append(Environment.NewLine);
                    }
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建点菜宝退菜理由表
        /// </summary>
        public static void CreateRetreat()
        {
            try
            {
                ShowProgressText("获取退菜理由数据");

                // Return reasons come from EnumWxDataRetreat. Each record is the value as 2 digits
                // filled with '0' followed by the name, matching the 2-digit codes that PdaTC
                // decodes.
                string[] customNames = Enum.GetNames(typeof(EnumWxDataRetreat));
                if (!customNames.Any())
                {
                    CreateDataNull();
                    return;
                }

                ShowProgressText("生成退菜理由数据");
                StringBuilder sb = new StringBuilder();
                EnumWxDataRetreat enumValue;
                foreach (string name in customNames)
                {
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        continue;
                    }
                    if (Enum.TryParse(name, out enumValue))
                    {
                        int cusValue = (int)enumValue;
                        sb.AppendFormat("{0}{1}", FileHelper.PadString(cusValue.ToString(), 2, false, '0'), name);
                        sb.Append(Environment.NewLine);
                    }
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创捷点菜宝短信
        /// </summary>
        public static void CreateMsg()
        {
            try
            {
                // No message data is generated: the type is reported as empty, its slice of
                // progress is added, and no file is written.
                ShowProgressText(string.Format("没有{0}数据!", currentType));
                ShowProgress(progressSplit);
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建点菜宝资源桌台数据
        /// </summary>
        public static void CreateTable()
        {
            try
            {
                ShowProgressText("获取生成资源桌台数据");

                // Tables need a Table mapping. They are ordered by category and then Pos, and each
                // mapped table becomes a 4-character number filled with '0' plus its name.
                if (!CheckMapType("Table"))
                {
                    return;
                }

                IList<Table> tables = PosClient.TableList;
                if (!tables.Any())
                {
                    CreateDataNull();
                    return;
                }
                tables = tables.OrderBy(t => t.CategoryId).ThenBy(t => t.Pos).ToList();

                ShowProgressText("生成资源桌台数据");
                StringBuilder sb = new StringBuilder();
                foreach (Table table in tables)
                {
                    int mapTableId = GetResourceMapId(table.Id, "Table");
                    if (mapTableId.Equals(0))
                    {
                        continue;
                    }
                    sb.AppendFormat("{0}{1}", FileHelper.PadString(mapTableId.ToString(), 4, false, '0'), table.Name);
                    sb.Append(Environment.NewLine);
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建点菜宝资源椅台分类数据
        /// </summary>
        public static void CreateTableCategory()
        {
            try
            {
                ShowProgressText("获取生成资源桌台分类数据");

                // Table categories need a TableCategory mapping and are written in Pos order as a
                // 2-character number plus the name.
                if (!CheckMapType("TableCategory"))
                {
                    return;
                }
                IList<TableCategory> tableCats = PosClient.TableCategoryList;
                if (!tableCats.Any())
                {
                    CreateDataNull();
                    return;
                }
                tableCats = tableCats.OrderBy(t => t.Pos).ToList();

                ShowProgressText("生成资源桌台分类数据");
                StringBuilder sb = new StringBuilder();
                foreach (TableCategory tableCat in tableCats)
                {
                    int mapTableCatId = GetResourceMapId(tableCat.Id, "TableCategory");
                    if (mapTableCatId.Equals(0))
                    {
                        continue;
                    }
                    sb.AppendFormat("{0}{1}", FileHelper.PadString(mapTableCatId.ToString(), 2, false, '0'), tableCat.Name);
                    sb.Append(Environment.NewLine);
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 创建点菜宝新改菜品
        /// </summary>
        public static void CreateRealTimeDish()
        {
            try
            {
                ShowProgressText("获取生成新改菜品数据");
                // Uses the Dish mapping check, then writes only dishes with IsCustomPrice, in the
                // same record layout as CreateDish and without chunking.
                if (!CheckMapType("Dish"))
                {
                    return;
                }
                IList<Dish> dishs = GetReourceFoods();
                List<Dish> realTimes = dishs.Where(f => f.IsCustomPrice).ToList();
                if (!realTimes.Any())
                {
                    CreateDataNull();
                    return;
                }

                ShowProgressText("生成新改菜品数据");
                StringBuilder sb = new StringBuilder();
                foreach (Dish dish in realTimes)
                {
                    //检查点菜宝菜品映射数据
                    int mapDishId = GetResourceMapId(dish.Id, "Dish");
                    if (mapDishId.Equals(0))
                    {
                        continue;
                    }
                    //检查点菜宝类菜品映射数据
                    int mapcatId = GetResourceMapId(dish.CategoryId, "DishCategory");
                    if (mapcatId.Equals(0))
                    {
                        continue;
                    }

                    sb.AppendFormat("{0}{1}", FileHelper.PadString(mapDishId.ToString(), 5, false, '0'), FileHelper.PadString(mapcatId.ToString(), 2, false, '0'));                                     //编号    类别
                    sb.AppendFormat("{0}{1}", FileHelper.PadString(dish.Name, 20, true, ' '), FileHelper.PadString(dish.Price.ToString("f2"), 9, false, ' '));   //菜名     价格
                    sb.AppendFormat("{0}{1}{2}{3}{4}", FileHelper.PadString(dish.Unit, 4, true, ' '), FileHelper.PadString(dish.Unit, 4, true, ' '), 0, FileHelper.PadString(dish.Approach, 45, true, ' '), FileHelper.PadString(dish.Code.ToUpper(), 10, true, ' '));            //单位  点行长度  做法  拼音
                    sb.Append(Environment.NewLine);
                }
                CreateData(sb.ToString());
            }
            catch (Exception ex)
            {
                ErrorCreate(ex);
            }
        }

        /// <summary>
        /// 保存 数据映射更新
        /// </summary>
        public static bool SaveAssistantMaps(IList<KeyValuePair<int, int>> resourceIds, string mapType, bool isSort = true)
        {
            // Stores terminal numbers for a list of (resource id, requested number) pairs of one
            // type. A pair whose resource already has a row in PosClient.CurrentAssistantMaps
            // updates that row to the requested number. A new pair gets the requested number when
            // it is positive; otherwise it gets the next number after the server's row count, or,
            // for tables, after the server's highest number. Null or empty input returns false
            // without calling the service.
            if (resourceIds == null || !resourceIds.Any())
            {
                return false;
            }
            if (isSort)
            {
                // Sorting by resource id makes automatic numbers follow resource order. Example:
                // ids 9, 3 and 5 sent with 0 and a server count of 10 receive 11, 12 and 13 in the
                // order 3, 5, 9.
                var collections = resourceIds.ToList();
                collections = collections.OrderBy(s => s.Key).ToList();
                resourceIds = collections;
            }
            //表较特别处理
            bool userMaxMapingID = false;

            List<AssistantMap> maps = new List<AssistantMap>();
            List<AssistantMap> updateMaps = new List<AssistantMap>();
            // The lock spans reading the starting number through saving and updating the cache.
            lock (locker)
            {
                try
                {
                    //已保存的映射编号
                    int mapCount = 0;
                    switch (mapType)
                    {
                        case "Table":
                            // Tables continue after the highest stored number, other types after
                            // the number of stored rows. userMaxMapingID also turns on the digit
                            // rule below.
                            mapCount = PosClient.PosService.GetAssistantMapsMaxId(mapType);
                            userMaxMapingID = true;
                            break;
                        default:
                            mapCount = PosClient.PosService.GetTotalAssistantMaps(mapType);
                            break;
                    }


                    foreach (var mapResourete in resourceIds)
                    {
                        int id = mapResourete.Key;
                        int valueMapId = mapResourete.Value;
                        AssistantMap existing = null;
                        // A missing cache is created empty so that saved rows can be added to it
                        // afterwards; in that case every pair is treated as new.
                        if (PosClient.CurrentAssistantMaps == null)
                        {
                            PosClient.CurrentAssistantMaps = new ObservableCollection<AssistantMap>();
                        }
                        else
                        {
                            // A resource counts as existing only when both its resource id and the
                            // type match.
                            existing = PosClient.CurrentAssistantMaps.FirstOrDefault(e => e.ResourceId.Equals(id) && e.MapType.Equals(mapType));
                        }
                        if (existing == null)
                        {
                            int totalMapId = 0;
                            //如果指定映射编号
                            if (valueMapId > 0)
                            {
                                totalMapId = valueMapId;
                            }
                            else
                            {
                                // The counter is pre-incremented, so numbering continues from
                                // mapCount + 1, and every automatic number consumed moves the
                                // counter on for the next pair.
                                totalMapId = ++mapCount;
                                //桌台特殊编号指定
                                if (userMaxMapingID)
                                {
                                    // For tables, a number whose last digit is 4 is passed over
                                    // and the next one is used. Example: a highest stored number
                                    // of 13 gives 14, which ends in 4, so 15 is used and the next
                                    // table gets 16.
                                    if (totalMapId.ToString().Last().Equals('4'))
                                    {
                                        totalMapId = ++mapCount;
                                    }
                                }
                            }


                            maps.Add(new AssistantMap()
                            {
                                ResourceId = id,
                                MapingId = totalMapId,
                                MapType = mapType,
                                CreateTime = DateTime.Now
                            });
                        }
                        else
                        {
                            // An existing row keeps its Id and takes the requested number as sent.
                            // From UpdateAssistantMaps, existing rows only arrive with a positive
                            // number not yet used by the type.
                            updateMaps.Add(new AssistantMap()
                            {
                                Id = existing.Id,
                                ResourceId = id,
                                MapingId = valueMapId,    //避免查看映射列表导致修改生成的架位出现错误
                                MapType = mapType,
                                CreateTime = DateTime.Now
                        });
                        }
                    }
                    if (maps.Any())
                    {
                        // The cache is extended only when the service reports that the insert
                        // succeeded.
                        if (PosClient.PosService.InsertAssistantMapList(maps))
                        {
                            maps.ForEach(e => PosClient.CurrentAssistantMaps.Add(e));
                        }
                    }

                    if (updateMaps.Any())
                    {
                        if (PosClient.PosService.UpdateAssistantMapList(updateMaps))
                        {
                            updateMaps.ForEach(e =>
                            {
                                // Each updated row replaces the cached row with the same Id, so
                                // the cache keeps one entry per stored row.
                                PosClient.CurrentAssistantMaps.Remove(PosClient.CurrentAssistantMaps.FirstOrDefault(am => am.Id == e.Id));
                                PosClient.CurrentAssistantMaps.Add(e);
                            });
                        }
                    }
                }
                catch (Exception)
                {

                    // Any exception inside the lock is swallowed and reported as false. Rows added
                    // to the cache before the exception stay there.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 批量生成
        /// </summary>
        public static void CreateTypeData(IList<string> typeList)
        {
            try
            {
                // The restart flag is cleared at the start of each batch and set again only after
                // the base-station or terminal generators run.
                ReStartWxProcess = false;
                // An empty batch reports that nothing can be generated and raises only the
                // complete notice, not the save-log notice.
                if (typeList == null || !typeList.Any())
                {
                    ShowProgressText("没有可以生成的数据");
                    if (NoticeCompleteEvent != null)
                    {
                        NoticeCompleteEvent(new object(), new EventArgs());
                    }
                    return;
                }

                // Each type's share of a 100-point bar. Example: 4 types give 25 per type, which
                // the generators pass on when they finish a type.
                progressSplit = 100f / typeList.Count;
                // Maps are reloaded from the server before any type is written, so all generators
                // see the same snapshot through GetResourceMapId.
                PosClient.CurrentAssistantMaps = new ObservableCollection<AssistantMap>(PosClient.PosService.GetAllAssistantMap());
                foreach (string type in typeList)
                {
                    // currentType must be set before the generator runs, because GetTypePath and
                    // every progress text read it.
                    currentType = type;
                    // Type names are matched exactly. A name not listed here is skipped without
                    // writing a file or adding progress.
                    switch (type)
                    {
                        case "酒店名称":
                            CreateHotelData();
                            break;
                        case "基站":
                            CreateBaseHome();
                            // Regenerating base stations or terminals sets ReStartWxProcess after
                            // the generator returns, whether or not it wrote data.
                            ReStartWxProcess = true;
                            break;
                        case "点菜机":
                            CreateAssistant();
                            ReStartWxProcess = true;
                            break;
                        case "菜品表":
                            CreateDish();
                            break;
                        case "菜品类别表":
                            CreateDishCategory();
                            break;
                        case "菜品套餐表":
                            CreatePackageDish();
                            break;
                        case "菜品套餐内容表":
                            CreatePackageDetail();
                            break;
                        case "推荐菜品表":
                            CreateRecommendDish();
                            break;
                        case "推荐菜品内容表":
                            CreateRecommendDetails();
                            break;
                        case "客户要求表":
                            CreateCustomise();
                            break;
                        case "退菜理由表":
                            CreateRetreat();
                            break;
                        case "短信息表":
                            CreateMsg();
                            break;
                        case "包房名称表":
                            CreateTable();
                            break;
                        case "包房类别表":
                            CreateTableCategory();
                            break;
                        case "新改菜品表":
                            CreateRealTimeDish();
                            break;
                    }
                }

                // The save-log notice is raised before the complete notice. An exception escaping
                // the loop ends the batch in the empty catch below, and then neither notice is
                // raised.
                if (NoticeSaveLogEvent != null)
                {
                    NoticeSaveLogEvent(new object(), new EventArgs());
                }

                if (NoticeCompleteEvent != null)
                {
                    NoticeCompleteEvent(new object(), new EventArgs());
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        #region 资源映射ID
        /// <summary>
        /// Reverse of GetResourceMapId: finds the resource id behind a terminal number of a given
        /// type and returns 0 when there is none. CheckMapId relies on 0 meaning not found.
        /// </summary>
        public static int GetResourceId(int mapId, string mapType)
        {
            AssistantMap map = PosClient.CurrentAssistantMaps.FirstOrDefault(m => m.MapingId.Equals(mapId) && m.MapType.Equals(mapType));
            if (map == null)
            {
                return 0;
            }
            return map.ResourceId;
        }

        /// <summary>
        /// Cuts fixed-width fields off the front of a request line held as bytes. In normal mode it
        /// decodes selectCount bytes from start, then drops skipCount bytes from the array, so
        /// skipCount minus selectCount bytes between fields are discarded. Example: the bytes "0012
        /// 03" with (4, 5) return "0012" and leave "03" for the next call.
        /// </summary>
        private static string GetRequestStr(ref byte[] requestByteLines, int selectCount, int skipCount, int start = 0, bool isLoop = false)
        {
            string str = string.Empty;
            if (isLoop)
            {
                // Loop mode decodes the whole remainder and leaves the array unchanged, so
                // selectCount and skipCount are ignored; handlers use it for the last field of a
                // line.
                str = Encoding.Default.GetString(requestByteLines);
            }
            else
            {
                // Offsets count bytes of Encoding.Default, so a field holding multi-byte
                // characters covers fewer characters than its byte width. A remainder shorter than
                // selectCount makes GetString throw, and the handlers' catch blocks turn that into
                // their error reply.
                str = Encoding.Default.GetString(requestByteLines, start, selectCount);
                // Skip builds a new array on each call; when skipCount exceeds the length the
                // result is simply empty.
                requestByteLines = requestByteLines.Skip(skipCount).ToArray();
            }
            // Trimming removes the space padding of fixed fields, so an all-space field comes back
            // empty.
            return str.Trim();
        }

        #endregion

        #region 检查静态方法
        /// <summary>
        /// 检查映射编号
        /// </summary>
        /// <returns></returns>
        public static bool CheckMapId(string strMapId, string mapType, out int resourceId, out string msg)
        {
            // msg first holds a label for the resource type and is then rewritten. A parse failure
            // gives the label plus ConvertToInt's text; otherwise it becomes the label plus a
            // read-error text, which callers show only when the lookup below fails.
            msg = string.Empty;
            switch (mapType)
            {
                case "ReCommendDish":
                case "Dish":
                case "PackageDish":
                    msg = "菜品";
                    break;
                case "DishCategory":
                    msg = "菜品分类";
                    break;
                case "Table":
                    msg = "桌台";
                    break;
                case "TableCategory":
                    msg = "桌台分类";
                    break;
                case "Employee":
                    msg = "员工";
                    break;
            }
            string convertMsg;
            // An empty or non-numeric field fails here, before any lookup.
            if (!ConvertToInt(strMapId, out resourceId, out convertMsg))
            {
                msg = string.Format("{0}{1}", msg, convertMsg);
                return false;
            }
            msg = string.Format("{0}信息读取错误", msg);

            // resourceId first holds the parsed terminal number and then the resource id behind
            // it. Example: "0012" with type Table parses to 12 and returns the id of the table
            // mapped to 12; when none is mapped, it returns false with 0.
            resourceId = GetResourceId(resourceId, mapType);
            return !0.Equals(resourceId);
        }

        /// <summary>
        /// 检查点菜宝
        /// </summary>
        /// <param name="requestLine"></param>
        /// <param name="requstResult"></param>
        /// <returns></returns>
        public static bool CheckAssistant(string requestLine, out string requstResult)
        {
            // Validates a request header before dispatch. Characters 0-4 hold a command code, and
            // characters 5-7 hold a terminal number that must exist in PosClient.CurrentAssistants
            // and must not be Invalid. Failures are thrown only to reach the catch, which builds
            // the reply in requstResult.
            requstResult = string.Empty;
            bool isSkip = false;
            try
            {
                #region 检查点菜宝

                //检查权限
                Branch branch = PosClient.CurrentBranch;
                // The current branch must allow terminal processing; a null branch counts as not
                // allowed.
                if (branch == null || !branch.CanWxProcess)
                {
                    throw new Exception("暂未开通点菜宝支持，请先申请!");
                }

                //检查点菜宝
                string assistantLine = requestLine;
                string msg = "机器编号解析错误!";
                // A header shorter than 7 characters is rejected with the parse message.
                if (assistantLine.Length < 7)
                {
                    throw new Exception(msg);
                }
                string subString = assistantLine.Substring(0, 5).Trim();
                // For the DL and XGMM command codes, the error reply gets a "0 " prefix, the same
                // status-first form that SysDL, PdaDL and PdaXGMM use for failures.
                if (subString.Equals("DL") || subString.Equals("XGMM"))
                {
                    isSkip = true;
                }
                // Removes the 5-character command field so that the terminal number is the next 3
                // characters.
                assistantLine = assistantLine.Remove(0, 5);
                string strAssistantId = assistantLine.Substring(0, 3).Trim();
                if (string.IsNullOrWhiteSpace(strAssistantId))
                {
                    throw new Exception(msg);
                }

                int assistantId = 0;
                // A non-numeric terminal field throws the parse message. A numeric one must match
                // an assistant in the cache that CreateAssistant fills.
                if (int.TryParse(strAssistantId, out assistantId))
                {
                    List<Assistant> currentAssistants = PosClient.CurrentAssistants.Where(a => a.Id.Equals(assistantId)).ToList();
                    if (!currentAssistants.Any())
                    {
                        msg = string.Format("未找到编号为{0}设备", strAssistantId);
                        throw new Exception(msg);
                    }

                    // Only the first matching assistant's State is checked against
                    // AssistantState.Invalid.
                    if (currentAssistants.First().State.Equals((int)AssistantState.Invalid))
                    {
                        msg = string.Format("编号为{0}设备状态不可用!", strAssistantId);
                        throw new Exception(msg);
                    }
                }
                else
                {
                    throw new Exception(msg);
                }

                #endregion

                return true;
            }
            catch (Exception ex)
            {
                // Failure reply: the original header, a newline, then the message.
                StringBuilder sb = new StringBuilder();
                sb.Append(requestLine);
                sb.Append(Environment.NewLine);
                if (isSkip)
                {
                    sb.AppendFormat("{0} {1}", 0, ex.Message);
                }
                else
                {
                    sb.Append(ex.Message);
                }
                requstResult = sb.ToString();
                return false;
            }
        }


        /// <summary>
        ///  检查点菜宝员工
        /// </summary>
        /// <param name="requestLine"></param>
        /// <returns></returns>
        public static Employee GetAssistantUser(string requestLine)
        {
            // Characters 5-7 of the header, trimmed, are the key under which PdaDL bound the
            // employee; null means this terminal has no bound employee. The header must be at
            // least 8 characters long, or Substring throws.
            string asssistantId = requestLine.Substring(5, 3).Trim();
            if (currentUsers.Keys.Contains(asssistantId))
            {
                return currentUsers[asssistantId];
            }
            return null;
        }

        /// <summary>
        /// 检查桌台
        /// </summary>
        /// <returns></returns>
        public static bool CheckTable(int tableId, out ViewTable table, out string msg)
        {
            msg = "桌台信息错误，请重试!";
            // Looks up the table by resource id in the PosClient.ViewTableList cache. msg is
            // always set, but callers show it only on false.
            IList<ViewTable> tables = PosClient.ViewTableList;
            table = tables.FirstOrDefault(s => s.Id.Equals(tableId));
            return table != null;
        }

        /// <summary>
        /// 检查桌台是否有账单
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="bills"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool CheckTableBill(int tableId, out List<Bill> bills, out string msg)
        {
            msg = "请求的桌台没有订单!";
            // True when the table has at least one bill. PdaKT uses it to refuse opening a busy
            // table, and PdaTHKX to report a table as occupied.
            bills = PosClient.PosService.GetBillListByTableId(tableId);
            return bills != null && bills.Any();
        }

        /// <summary>
        /// 检查桌台账单是否能操作
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="bill"></param>
        /// <param name="msg"></param>
        /// <param name="operate"></param>
        /// <returns></returns>
        public static bool CheckBill(int tableId, out Bill bill, out string msg, string operate)
        {
            bill = null;
            msg = "请求的桌台没有订单!";
            // Succeeds only when there is exactly one bill. No bill gives the no-order text, and
            // several bills give a text asking for the operate action at the bar. The single bill
            // must also pass CheckAllowedPay, whose message then replaces msg.
            List<Bill> bills = PosClient.PosService.GetBillListByTableId(tableId);
            if (bills == null || !bills.Any())
            {
                return false;
            }
            if (bills.Count > 1)
            {
                msg = string.Format("此桌台有多个订单，请吧台{0}!", operate);
                return false;
            }

            bill = bills.First();
            if (!PosClient.PosService.CheckAllowedPay(out msg, bill.Id))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取账单菜品数据
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="tableId"></param>
        /// <param name="billFoods"></param>
        private static bool CheckBillFoods(StringBuilder sb, int tableId, out List<BillDish> billFoods, out Bill bill, string operate = "催菜")
        {
            string msg = null;
            billFoods = null;
            bill = null;
            // Combines CheckBill with loading the bill's dishes, and writes any failure text
            // straight into the reply builder, so callers just return sb. A bill without dishes
            // fails with the no-dishes text.
            if (!CheckBill(tableId, out bill, out msg, operate))
            {
                sb.Append(msg);
                return false;
            }

            billFoods = PosClient.PosService.GetBillDishListByBillId(bill.Id);
            if (!billFoods.Any())
            {
                sb.Append("此桌台没有点菜!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 字符串转数字
        /// </summary>
        /// <param name="convertStr"></param>
        /// <param name="convertInt"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private static bool ConvertToInt(string convertStr, out int convertInt, out string msg)
        {
            // msg is set even on success; callers show it only when the result is false.
            msg = "资源解析错误，请重试!";
            return int.TryParse(convertStr, out convertInt);
        }

        /// <summary>
        /// 检查是否数字
        /// </summary>
        /// <param name="strDigit"></param>
        /// <returns></returns>
        private static bool IsMathDigit(string strDigit)
        {
            // Matches digits only, and also matches the empty string, so an empty field is treated
            // as a code list rather than as free text. Example: "001012" matches, "12a" does not.
            string strRegex = @"^[0-9]*$";
            Regex re = new Regex(strRegex);
            return re.IsMatch(strDigit);
        }

        /// <summary>
        /// 设置并台关系描述
        /// </summary>
        /// <param name="billIds"></param>
        /// <param name="currentId"></param>
        /// <returns></returns>
        private static string SetBillConnect(List<string> billIds, string currentId)
        {
            // Builds a comma list of bill ids with currentId moved to the front. Example:
            // ["5","7","9"] with current "7" builds "5", then "7,5", then "7,5,9". If currentId is
            // already first it stays first, and an empty list gives null.
            List<string> bills = new List<string>();
            bills.AddRange(billIds);
            string result = null;
            if (billIds.Any())
            {
                foreach (string billId in bills)
                {
                    if (string.IsNullOrWhiteSpace(result))
                    {
                        result = billId;
                    }
                    else if (billId == currentId)
                    {
                        result = string.Format("{0},{1}", billId, result);
                    }
                    else
                    {
                        result += string.Format(",{0}", billId);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 点菜宝单流水记录
        /// </summary>
        /// <param name="assistantId"></param>
        /// <param name="serialNum"></param>
        /// <returns></returns>
        private static bool CheckWxBillSerial(string assistantId, string serialNum)
        {
            // Remembers the last serial each terminal sent. Returns false when the serial equals
            // the stored one, marking a repeated submission; otherwise it stores the serial and
            // returns true. PdaDC clears the entry on most failures so that a retry with the same
            // serial is processed again.
            if (WxBillSerials.ContainsKey(assistantId))
            {
                if (WxBillSerials[assistantId].Equals(serialNum))
                {
                    return false;
                }
                else
                {
                    WxBillSerials[assistantId] = serialNum;
                    return true;
                }
            }
            else
            {
                WxBillSerials.Add(assistantId, serialNum);
                return true;
            }
        }

        /// <summary>
        /// 清除点菜宝单流水记录
        /// </summary>
        /// <param name="assistantId"></param>
        /// <returns></returns>
        private static bool ClearWxBillSerial(string assistantId)
        {
            // Forgets the terminal's stored serial; returns true only if one was stored.
            if (WxBillSerials.ContainsKey(assistantId))
            {
                WxBillSerials.Remove(assistantId);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds one error line to PdaDC's error list in the form &lt;field&gt;菜品&lt;text&gt;.
        /// </summary>
        private static void AddErrLine(StringBuilder sb, string strResource, string strErr = "解析错误")
        {
            sb.AppendFormat("{0}菜品{1}", strResource, strErr);
            sb.Append(Environment.NewLine);
        }

        /// <summary>
        /// 是否需要添加备注
        /// </summary>
        /// <param name="dishState"></param>
        /// <returns></returns>
        private static string GetFoodState(string dishState, ref bool isPrepared, ref bool isCooked)
        {
            // Turns the one-character dish state into a note and raises the flags PdaDC later uses
            // to move the bill on. "0" and "2" give the Ordered description and set isCooked, "1"
            // gives the Served description and sets isPrepared, and anything else gives null and
            // leaves both flags. The flags are only ever set here, never cleared, so one line in a
            // batch is enough to set them.
            if (string.IsNullOrWhiteSpace(dishState))
            {
                return null;
            }
            string result = null;
            switch (dishState)
            {
                case "0":
                    result = EnumBillState.Ordered.GetDescription();
                    if (!isCooked)
                    {
                        isCooked = true;
                    }
                    break;
                case "1":
                    result = EnumBillState.Served.GetDescription();
                    if (!isPrepared)
                    {
                        isPrepared = true;
                    }
                    break;
                case "2":
                    result = EnumBillState.Ordered.GetDescription();
                    if (!isCooked)
                    {
                        isCooked = true;
                    }
                    break;
                default:
                    result = null;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 赋值账单菜品 *
        /// </summary>
        public static void AddBillFood(int billId, BillDish billFood, Dish resourceFood, float dishNum, Employee user, string copyCode, DateTime createTime, string dishApproach = null, string dishTaste = null)
        {
            // Fills a bill dish from the resource dish and the request values. Price and
            // OriginalPrice both take the resource price, Practice and Taste receive the approach
            // and the state note, Source is LoadDish, and IsPrint is true.
            billFood.BillId = billId;
            billFood.DishId = resourceFood.Id;
            billFood.Number = dishNum;
            billFood.EmployeeId = user.Id;
            billFood.BillStartTime = createTime;
            billFood.CategoryId = resourceFood.CategoryId;
            billFood.Price = resourceFood.Price;
            billFood.DishName = resourceFood.Name;
            billFood.Unit = resourceFood.Unit;
            billFood.Practice = dishApproach;
            billFood.Taste = dishTaste;
            billFood.IsCustomPrice = resourceFood.IsCustomPrice;
            billFood.SearchPath = resourceFood.SearchPath;
            billFood.OriginalPrice = resourceFood.Price;
            billFood.IsPackage = resourceFood.IsPackage;
            billFood.CopyCode = copyCode;
            billFood.IsMinimumConsumption = resourceFood.IsMinimumConsumption;
            billFood.Source = (int)DishSource.LoadDish;
            billFood.IsPrint = true;
        }

        /// <summary>
        /// Writes one line per table: the zone name in 6 characters, the table name in 8 and the
        /// seat count in 2. The zone is looked up only when TableZoneId changes, so callers sort by
        /// zone first to get one lookup per zone. A null lookup keeps the current name, which
        /// starts as the unknown-area text.
        /// </summary>
        private static void AddSpaceList(StringBuilder sb, List<Table> spaces)
        {
            int zoneId = 0;
            string zoneName = "未知区域";
            foreach (Table table in spaces)
            {
                int tzoneId = table.TableZoneId;
                if (!tzoneId.Equals(zoneId))
                {
                    zoneId = table.TableZoneId;
                    TableZone zone = PosClient.PosService.GetTableZone(zoneId);
                    if (zone != null)
                    {
                        zoneName = zone.Name;
                    }
                }
                sb.AppendFormat("{0}{1}{2}", FileHelper.PadString(zoneName, 6, true, ' '), FileHelper.PadString(table.Name, 8, true, ' '), FileHelper.PadString(table.MaxSeats.ToString(), 2, true, ' '));
                sb.Append(Environment.NewLine);
            }
        }

        #endregion

        #region 点菜宝请求处理方法
        /// <summary>
        /// 点菜宝登录
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string SysDL(List<string> requestLines)
        {
            // The reply is a status digit: "1" on success, or "0 " plus a message. Unlike the Pda
            // handlers, this one does not echo the header.
            StringBuilder sb = new StringBuilder();
            try
            {
                //检查权限
                Branch branch = PosClient.CurrentBranch;
                if (branch == null || !branch.CanWxProcess)
                {
                    sb.AppendFormat("{0} {1}", 0, "暂未开通点菜宝支持，请先申请!");
                    return sb.ToString();
                }

                //检查点菜宝
                string assistantLine = requestLines[0];
                string userName = null;
                string password = null;
                // A line shorter than 5 characters is taken wholly as the user name with an empty
                // password. Otherwise characters 0-3 are the name and everything after the fifth
                // character is the password.
                if (assistantLine.Length < 5)
                {
                    userName = assistantLine.Trim();
                    password = string.Empty;
                }
                else
                {
                    userName = assistantLine.Substring(0, 4).Trim();
                    assistantLine = assistantLine.Remove(0, 5);
                    password = assistantLine.Trim();
                }

                int flag = 0;
                // flag tells why WxLogin failed: 1 means the login worked but the user lacks the
                // cash-register right, and 0 covers every other failure.
                bool isOK = WxLogin(userName, password, out flag);
                if (!isOK)
                {
                    string code = "用户名密码不匹配";
                    switch(flag)
                    {
                        case 1:
                            code = "用户没有收银权限";
                            break;
                    }
                    sb.AppendFormat("{0} {1}", 0, code);
                    return sb.ToString();
                }


                // Successful logins are written to the log at error level before the "1" reply.
                LogHelper.Error("点菜宝管理登录");

                sb.Append("1");
            }
            catch (Exception)
            {
                sb.AppendFormat("{0} {1}", 0, "登录错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝登录
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaDL(List<string> requestLines)
        {
            // Binds an employee to a terminal. The second request line holds a 10-byte device
            // serial, a 4-byte job number and then the password. The serial must belong to a
            // cached assistant and the job number must return employees; an empty password logs
            // the terminal out instead of logging in.
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                #region 解析数据
                string requestLine = requestLines[0];
                // Characters 5-7 of the header identify the terminal and are the key into
                // currentUsers.
                string asssistantId = requestLine.Substring(5, 3).Trim();
                // Fields are cut in order: the serial with one dropped byte, the job number with
                // one dropped byte, and the rest as the password.
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);

                //机器编号
                string sn = GetRequestStr(ref requestByteLines, 10, 11);
                //员工编号
                string userName = GetRequestStr(ref requestByteLines, 4, 5);
                //员工密码
                string userCode = GetRequestStr(ref requestByteLines, 0, 8, 0, true);

                #endregion

                //线先匹配点菜宝关系
                if (!PosClient.CurrentAssistants.Any(a => a.Sn.Equals(sn)))
                {
                    sb.AppendFormat("{0} {1}", 0, "未注册!");
                    return sb.ToString();
                }
                List<Employee> employees = PosClient.PosService.GetEmployeeListByNumber(userName);

                if (!employees.Any())
                {
                    sb.AppendFormat("{0} {1}", 0, "空用户!");
                    return sb.ToString();
                }
                //注销登录
                if (string.IsNullOrWhiteSpace(userCode))
                {
                    // Logout succeeds only when the terminal has a bound employee; otherwise the
                    // reply says that the password is empty.
                    if (currentUsers.Keys.Contains(asssistantId))
                    {
                        currentUsers.Remove(asssistantId);
                        sb.AppendFormat("{0} {1}", 1, "注销成功");
                        return sb.ToString();
                    }
                    sb.AppendFormat("{0} {1}", 0, "密码为空");
                    return sb.ToString();
                }

                // Both the job number and the order code must match. The matched employee also
                // needs IsOrder before it is bound.
                Employee employee = employees.FirstOrDefault(e => e.JobNumber == userName && e.OrderCode == userCode);
                if (employee == null)
                {
                    sb.AppendFormat("{0} {1}", 0, "密码错误");
                    return sb.ToString();
                }
                if (!employee.IsOrder)
                {
                    sb.AppendFormat("{0} {1}", 0, "没有权限");
                    return sb.ToString();
                }

                // A new login on the same terminal replaces the previously bound employee.
                if (currentUsers.Keys.Contains(asssistantId))
                {
                    currentUsers[asssistantId] = employee;
                }
                else
                {
                    currentUsers.Add(asssistantId, employee);
                }


                sb.AppendFormat("{0} {1}", 1, employee.Name);
            }
            catch (Exception)
            {
                sb.AppendFormat("{0} {1}", 0, "登录错误!");
            }
            return sb.ToString();

        }

        /// <summary>
        /// Changes the bound employee's order code. The second request line holds an 8-byte value
        /// with one dropped byte, and then a second value in the remainder. Both values must be
        /// equal and the terminal must have a bound employee; the employee is reloaded from the
        /// service before the code is saved.
        /// </summary>
        public static string PdaXGMM(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                #region 解析数据
                string requestLine = requestLines[0];
                string asssistantId = requestLine.Substring(5, 3).Trim();
                // The second GetRequestStr runs in loop mode, so its 8 and 9 are ignored and the
                // whole remainder is read.
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                //原密码
                string oldPassWord = GetRequestStr(ref requestByteLines, 8, 9);
                //员工密码
                string userCode = GetRequestStr(ref requestByteLines, 8, 9, 0, true);

                #endregion
                // The two values must match exactly after trimming; otherwise nothing is changed.
                if (!oldPassWord.Equals(userCode))
                {
                    sb.AppendFormat("{0} {1}", 0, "密码不同!");
                    return sb.ToString();
                }
                if (!currentUsers.Keys.Contains(asssistantId))
                {
                    sb.AppendFormat("{0} {1}", 0, "重新登录!");
                    return sb.ToString();
                }

                Employee employee = currentUsers[asssistantId];
                // Reloading from the service means the saved record carries the stored fields, not
                // the copy bound at login.
                employee = PosClient.PosService.GetEmployee(employee.Id);
                employee.OrderCode = oldPassWord;

                // The saved employee replaces the bound one, so later requests on this terminal
                // see the new code.
                employee = PosClient.PosService.InsertOrUpdateEmployee(employee);
                currentUsers[asssistantId] = employee;
                sb.AppendFormat("{0} {1}", 1, oldPassWord);
            }
            catch (Exception)
            {
                sb.AppendFormat("{0} {1}", 0, "修改错误");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝登录
        /// </summary>
        /// <returns></returns>
        public static bool WxLogin(string name, string password, out int flag)
        {
            // Returns true only when the service login succeeds for a user with IsCashRegister.
            // flag is 1 when the login succeeded but that right is missing, and 0 otherwise.
            bool isOK = false;
            string msg = string.Empty;
            Employee employee = PosClient.PosService.Login(out msg, name, password, true);
            flag = 0;
            if (employee != null)
            {
                if (employee.IsCashRegister)
                {
                    isOK = true;
                }
                else
                {
                    flag = 1;
                }
                
            }
            return isOK;
        }

        /// <summary>
        /// 点菜宝开台
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaKT(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                #region 解析数据
                string requestLine = requestLines[0];
                // Opening a table needs a bound employee, who is recorded as the opening user.
                Employee user = GetAssistantUser(requestLine);
                if (user == null)
                {
                    sb.Append("登录信息错误，请登录!");
                    return sb.ToString();
                }

                // Second request line: 4-byte table number, one dropped byte, 2-byte guest count,
                // one dropped byte, then the remaining text.
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                string strTableId = GetRequestStr(ref requestByteLines, 4, 5);
                //人数
                string customNum = GetRequestStr(ref requestByteLines, 2, 3);
                //备注
                string strMemo = GetRequestStr(ref requestByteLines, 5, 5, 0, true);
                #endregion

                #region 校验不同步骤错误

                string msg = null;
                int tableId = 0;
                // The terminal's table number is mapped to the table's resource id, and the
                // failure text names the resource type.
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                ViewTable table = null;
                if (!CheckTable(tableId, out table, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                List<Bill> bills = null;
                // A table with any existing bill is refused, and the reply shows the first bill's
                // state value.
                if (CheckTableBill(tableId, out bills, out msg))
                {
                    Bill bill = bills.First();
                    sb.AppendFormat("此桌台已{0}", bill.State);
                    return sb.ToString();
                }

                int billCustomerNumber = 0;
                // The guest count must be a whole number, so an empty field fails here.
                if (!ConvertToInt(customNum, out billCustomerNumber, out msg))
                {
                    sb.Append("请输入人数!");
                    return sb.ToString();
                }
                #endregion

                //开台
                Bill openBill = PosClient.PosService.TableOpen(table.Id, table.Name, user.Id, user.Name, billCustomerNumber,
                                                               null,
                                                               (int)PosWorkMode.WxOrderDish,
                                                               0,
                                                               string.Empty,
                                                               0m);
                // A null bill from TableOpen is reported as a failure; on success the reply shows
                // the table name.
                if (openBill == null)
                {
                    sb.Append("开台失败，请重试!");
                    return sb.ToString();
                }
                sb.AppendFormat("{0} 开台成功!", table.Name);
            }
            catch (Exception)
            {
                sb.Append("开台错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝换台
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaHT(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                #region 解析数据
                // Second request line: 4-byte old table number, 4 dropped bytes, then the new
                // table number in the remainder.
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                string strOldTableId = GetRequestStr(ref requestByteLines, 4, 8);
                string strNewTableId = GetRequestStr(ref requestByteLines, 4, 4, 0, true);
                #endregion
                #region 检查桌台信息

                string msg = null;
                int oldTableId = 0;
                int newTableId = 0;
                if (!CheckMapId(strOldTableId, "Table", out oldTableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                if (!CheckMapId(strNewTableId, "Table", out newTableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                // The comparison happens after mapping, so two different numbers that map to the
                // same table are also refused.
                if (oldTableId.Equals(newTableId))
                {
                    sb.Append("请求换台的台号一致，请重选!");
                    return sb.ToString();
                }

                ViewTable newTable = null;
                // Only the new table is looked up in the cache. The old table must hold exactly
                // one payable bill, which CheckBill checks.
                if (!CheckTable(newTableId, out newTable, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                Bill bill = null;
                string operate = "换台";
                if (!CheckBill(oldTableId, out bill, out msg, operate))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                #endregion

                bill.TableId = newTable.Id;
                bill.TableName = newTable.Name;
                // TableTransfer receives the bill id and the new table's id and name; a null
                // result is reported as a failure.
                bill = PosClient.PosService.TableTransfer(bill.Id, newTable.Id, newTable.Name, false);
                if (bill == null)
                {
                    sb.Append("换台失败，请重试!");
                    return sb.ToString();
                }
                sb.Append("换台成功!");
                sb.Append(Environment.NewLine);
                // The confirmation quotes the terminal numbers as sent, not the table names.
                sb.AppendFormat("{0}台客人已经换到{1}台", strOldTableId, strNewTableId);
            }
            catch (Exception)
            {
                sb.Append("换台错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝并台
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaBT(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            string assistantId = string.Empty;
            try
            {
                #region 解析数据
                // Merging needs a bound employee, who is recorded as the operator.
                string requestLine = requestLines[0];
                Employee user = GetAssistantUser(requestLine);
                if (user == null)
                {
                    ClearWxBillSerial(assistantId);
                    sb.Append("登录信息错误，请登录!");
                    return sb.ToString();
                }

                // Second request line: 4-byte main table number, 4 dropped bytes, then the minor
                // table number.
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                string strMainTableId = GetRequestStr(ref requestByteLines, 4, 8);
                string strMinorTableId = GetRequestStr(ref requestByteLines, 4, 4, 0, true);
                #endregion

                #region 校验
                string msg = null;
                int mainTableId = 0;
                int minorTableId = 0;

                if (!CheckMapId(strMainTableId, "Table", out mainTableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                if (!CheckMapId(strMinorTableId, "Table", out minorTableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                if (mainTableId.Equals(minorTableId))
                {
                    sb.Append("选取的桌台一致，请重新选择!");
                    return sb.ToString();
                }

                Bill mainBill = null;
                Bill minorBill = null;
                string operate = "并台";
                // Both tables must each hold exactly one payable bill.
                if (!CheckBill(mainTableId, out mainBill, out msg, operate))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                operate = "并台";
                if (!CheckBill(minorTableId, out minorBill, out msg, operate))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                #endregion

                List<string> billIds = null;
                List<Bill> connectBills = new List<Bill>();
                if (minorBill.ConnectBill.Length > 0)
                {
                    billIds = minorBill.ConnectBill.Split(',').ToList();

                    billIds.Add(mainBill.Id.ToString());
                    foreach (string strId in billIds)
                    {
                        int id = 0;
                        if (int.TryParse(strId, out id))
                        {
                            Bill tBill = new Bill()
                            {
                                Id = id,
                                ConnectBill = SetBillConnect(billIds, strId),
                            };
                            connectBills.Add(tBill);
                        }
                    }
                }
                else
                {
                    mainBill.ConnectBill = string.Format("{0},{1}", mainBill.Id, minorBill.Id);
                    connectBills.Add(mainBill);
                    minorBill.ConnectBill = string.Format("{0},{1}", minorBill.Id, mainBill.Id);
                    connectBills.Add(minorBill);
                }


                // The service merges the minor bill onto the main table, using the main bill's
                // guest count and LoadDish as the source. msg is filled by the call, but only a
                // null result is reported.
                Bill newBill = PosClient.PosService.TableConnectNewBill(out msg, minorBill.Id, mainTableId, string.Empty, user.Id, user.Name, mainBill.CustomerNumber, "点菜宝并台", (int)DishSource.LoadDish, true);
                if (newBill == null)
                {
                    sb.Append("并台错误，请重试!");
                    return sb.ToString();
                }

                sb.AppendFormat("{0}与{1}并台", mainBill.TableName, minorBill.TableName);
                sb.Append(Environment.NewLine);
                sb.Append("并台成功!");
            }
            catch (Exception)
            {
                sb.Append("并台错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝撤台
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaCT(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                #region 解析数据
                // The second request line carries only the 4-byte table number.
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                string strTableId = GetRequestStr(ref requestByteLines, 4, 4);
                #endregion

                #region 检查桌台等信息

                string msg = null;
                int tableId = 0;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                // Same single-bill rule as CheckBill, with clearing wording. CheckAllowedPay is
                // applied only after the state checks below.
                List<Bill> bills = PosClient.PosService.GetBillListByTableId(tableId);
                if (bills == null || !bills.Any())
                {
                    sb.Append("请求的桌台没有订单!");
                    return sb.ToString();
                }
                if (bills.Count > 1)
                {
                    sb.Append("此桌台有多个订单，请吧台撤台!");
                    return sb.ToString();
                }

                Bill bill = bills.First();
                // With prepayment enabled, only a bill in the BeSettle state may be cleared.
                if (PosClient.CurrentBranch.CanPrePay && bill.State != (int)BillState.BeSettle)
                {
                    sb.Append("此已有预结账金额，不能撤台!");
                    return sb.ToString();
                }

                IList<BillDish> billFoods = PosClient.PosService.GetBillDishListByBillId(bill.Id);
                if (bill.State != (int)BillState.BeSettle)
                {
                    // Operator precedence reads this as (CanClearTable and Settle) or no dishes. A
                    // bill outside BeSettle is cleared either when clearing settled tables is
                    // allowed and the bill is settled, or when it holds no dishes.
                    bool isOk = PosClient.CurrentBranch.CanClearTable && bill.State == (int)BillState.Settle || !billFoods.Any();
                    if (!isOk)
                    {
                        sb.AppendFormat("桌台状态{0}不可清台!", bill.State);
                        return sb.ToString();
                    }
                }

                // CheckAllowedPay runs last, and its message becomes the reply when it refuses.
                if (!PosClient.PosService.CheckAllowedPay(out msg, bill.Id))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                #endregion

                bill = PosClient.PosService.TableClear(bill.Id);
                if (bill == null)
                {
                    sb.Append("撤台失败，请重试!");
                    return sb.ToString();
                }
                sb.AppendFormat("{0}撤台成功!", bill.TableName);


                #region 菜品缺失数量
                // After a successful clear, quantities of the bill's dishes that are on the
                // sold-out list are given back. sd starts with the failure heading, so if this
                // step throws, the reply shows that heading followed by the quantities already
                // processed; on success sd is not shown.
                bool isError = false;
                StringBuilder sd = new StringBuilder();
                try
                {
                    sd.Append("数据重置失败!");
                    sd.Append(Environment.NewLine);
                    IList<Dish> soldOuts = PosClient.DishSoldoutList;
                    if (soldOuts.Any())
                    {
                        List<Dish> updateFoods = new List<Dish>();
                        foreach (BillDish billFood in billFoods)
                        {
                            foreach (Dish resourceFood in soldOuts.Where(resourceFood => billFood.DishId == resourceFood.Id))
                            {
                                // Convert.ToInt32 rounds a fractional number to the nearest whole,
                                // with halves going to even. Example: 2.5 portions return 2 and
                                // 3.5 portions return 4.
                                resourceFood.RemainNumber += Convert.ToInt32(billFood.Number);
                                sd.Append(string.Format("{0}缺失{1}份", resourceFood.Name, billFood.Number));
                                sd.Append(Environment.NewLine);
                                updateFoods.Add(resourceFood);
                            }
                        }
                        if (updateFoods.Count > 0)
                        {
                            // The changed sold-out dishes are saved in one call; the clear itself
                            // stays done even if this fails.
                            PosClient.PosService.SetSoldOut(updateFoods);
                        }
                    }
                }
                catch (Exception e)
                {
                    //清空重置出错不影响使用
                    LogHelper.Error("点菜宝撤台错误" + e.ToString());
                    isError = true;
                }

                if (isError)
                {
                    sb.Append(Environment.NewLine);
                    sb.Append(sd.ToString());
                }

                #endregion
            }

            catch (Exception)
            {
                sb.Append("撤台错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝修改桌台信息
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaXGTT(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                #region 解析数据
                // Second request line: 4-byte table number, 4 dropped bytes, then the 2-byte guest
                // count.
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                string strTableId = GetRequestStr(ref requestByteLines, 4, 8);
                string strCusNum = GetRequestStr(ref requestByteLines, 2, 2);
                #endregion

                #region 检查桌台等信息

                string msg = null;
                int tableId = 0;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                int cusNum = 0;
                // The guest count must parse as a whole number; the failure text is ConvertToInt's
                // message.
                if (!ConvertToInt(strCusNum, out cusNum, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                List<Bill> bills = PosClient.PosService.GetBillListByTableId(tableId);
                if (bills == null || !bills.Any())
                {
                    sb.Append("请求的桌台没有订单!");
                    return sb.ToString();
                }
                if (bills.Count > 1)
                {
                    sb.Append("此桌台有多个订单，请吧台修改!");
                    return sb.ToString();
                }
                #endregion 

                // Only CustomerNumber is changed before the whole bill is sent to
                // UpdateBillInformation.
                Bill bill = bills.First();
                bill.CustomerNumber = cusNum;
                bill = PosClient.PosService.UpdateBillInformation(bill);
                if (bill == null)
                {
                    sb.Append("修改桌台信息错误!");
                    return sb.ToString();
                }
                sb.Append("修改桌台信息成功!");
            }
            catch (Exception)
            {
                sb.Append("修改桌台错误，请重试!");
            }
            return sb.ToString();
        }


        /// <summary>
        /// 点菜宝点菜
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaDC(List<string> requestLines)
        {
            // Orders dishes. The header is echoed first. The second line carries the table number,
            // a memo field and the submission serial, and every line from the third on is one
            // dish. The third line also carries the guest count after byte 51.
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            string assistantId = string.Empty;

            try
            {
                // Set by GetFoodState while lines are parsed, and used after ordering to move the
                // bill to prepared or cooking.
                bool prepare = false;
                bool cook = false;

                #region 标题数据
                string requestLine = requestLines[0];
                Employee user = GetAssistantUser(requestLine);
                if (user == null)
                {
                    ClearWxBillSerial(assistantId);
                    sb.Append("登录信息错误，请登录!");
                    return sb.ToString();
                }
                // The terminal key is taken from the header after the user check and keys the
                // duplicate-serial table.
                assistantId = requestLine.Substring(5, 3).Trim();
                #endregion

                #region 桌台信息
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                // Second request line: the table number in the first 4 bytes, followed by 15
                // dropped bytes.
                string strTableId = GetRequestStr(ref requestByteLines, 4, 19);
                #endregion

                #region 检查数据
                string msg = null;
                int tableId = 0;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                // Next come the 12-byte memo and the 8-byte serial. Counted from the start of the
                // line, the memo is bytes 19-30 and the serial bytes 37-44.
                string strBillId = GetRequestStr(ref requestByteLines, 12, 18);
                string strBillSerial = GetRequestStr(ref requestByteLines, 8, 8);
                //检查是否提交相同记录
                if (!CheckWxBillSerial(assistantId, strBillSerial))
                {
                    // A serial equal to the terminal's previous one is answered as a success with
                    // a still-processing note, and nothing is ordered again, so a resent
                    // submission does not double the order.
                    sb.Append("点菜成功!");
                    sb.Append(Environment.NewLine);
                    sb.Append("系统正在处理！");
                    return sb.ToString();
                }
                #endregion

                #region 处理账单
                Bill bill = null;

                int billCusNumber = 0;
                // At least one dish line must follow the header and the table line. Most refusals
                // from here on clear the stored serial, so the same submission can be retried.
                if (requestLines.Count() <= 2)
                {
                    ClearWxBillSerial(assistantId);
                    sb.Append("尚未点菜，请先点菜!");
                    return sb.ToString();
                }
                requestByteLines = Encoding.Default.GetBytes(requestLines[2]);

                // The first dish line is read here only for the guest count: its first 51 bytes
                // are dropped and the trimmed rest is the count.
                GetRequestStr(ref requestByteLines, 2, 51);
                string strBillCusNumber = GetRequestStr(ref requestByteLines, 2, 2, 0, true);

                // A non-empty count that does not parse is refused. An empty one keeps 0, which
                // below means the guest count is not changed.
                if (!string.IsNullOrWhiteSpace(strBillCusNumber) && !ConvertToInt(strBillCusNumber, out billCusNumber, out msg))
                {
                    ClearWxBillSerial(assistantId);
                    sb.Append("就餐人数错误!");
                    return sb.ToString();
                }

                const string operate = "加菜";
                // The table must hold exactly one payable bill for the dishes to be added to.
                if (!CheckBill(tableId, out bill, out msg, operate))
                {
                    ClearWxBillSerial(assistantId);
                    sb.Append(msg);
                    return sb.ToString();
                }

                // The bill is updated only when a non-zero guest count or a memo arrived. The memo
                // is appended after the existing memo with a space, and a null result from the
                // update ends the request.
                if (0 != billCusNumber || !string.IsNullOrWhiteSpace(strBillId))
                {
                    if (!0.Equals(billCusNumber))
                    {
                        bill.CustomerNumber = billCusNumber;
                    }
                    if (!string.IsNullOrWhiteSpace(strBillId))
                    {
                        bill.Memo = string.Format("{0} {1}", bill.Memo, strBillId);
                    }
                    bill = PosClient.PosService.UpdateBillInformation(bill);
                    if (bill == null)
                    {
                        sb.Append("就餐人数修改错误!");
                        return sb.ToString();
                    }
                }

                #endregion

                #region 菜品数据

                // Removing the header and the table line leaves only dish lines, including the one
                // the guest count was read from. The list belongs to the caller, so the caller's
                // list is shortened as well.
                requestLines.RemoveAt(0);
                requestLines.RemoveAt(0);
                // totalLine starts as the number of dish lines. Package child lines are subtracted
                // below, so a package counts as one item in the reply.
                int totalLine = requestLines.Count;
                int errLine = 0;
                List<BillDish> billFoods = new List<BillDish>();
                StringBuilder errMsg = new StringBuilder();
                // Sold-out dishes as they were at the start of the request. Reduced remainders are
                // kept in updateFoods, so several lines of the same dish are checked against the
                // running remainder.
                IList<Dish> soldOuts = PosClient.DishSoldoutList;
                List<Dish> updateFoods = new List<Dish>();
                List<BillPackageDish> packages = null;
                DateTime createTime = DateTime.Now;
                float totalPrice = 0f;//记录单上菜品菜价

                bool isPackage = false;   //菜单是否是套餐菜
                bool isFirst = true; //第一个子项
                int billPackageDishLength = 0;  //套餐子项数量
                int count = 0;          //临时数
                List<PackageComponent> components = null;
                List<PackageDish> packageDishs = null;
                bool isError = false;


                // Copy code shared by a bill dish and the package rows of one order item. A normal
                // line gets a fresh one; a package gets one at its first line.
                string tempCopyCode = null;
                foreach (string dishLine in requestLines)
                {
                    requestByteLines = Encoding.Default.GetBytes(dishLine);
                    // Dish line layout counted from the line start: bytes 0-7 dropped, dish number
                    // 8-12, quantity 14-17, approach 19-30, package number 32-33, state byte 35.
                    GetRequestStr(ref requestByteLines, 4, 8);

                    //数据
                    string strDishId = GetRequestStr(ref requestByteLines, 5, 6);
                    int dishId = 0;
                    // An unmapped dish number counts as an error line, and the line is skipped.
                    if (!CheckMapId(strDishId, "Dish", out dishId, out msg))
                    {
                        errLine++;
                        isError = true;
                        AddErrLine(errMsg, strDishId, msg);
                        continue;
                    }

                    string strDishNumber = GetRequestStr(ref requestByteLines, 4, 5);
                    float dishNum = 0;

                    // The quantity must parse as a number and be above zero.
                    if (!float.TryParse(strDishNumber, out dishNum))
                    {
                        errLine++;
                        isError = true;
                        AddErrLine(errMsg, strDishId);
                        continue;
                    }
                    if (dishNum <= 0)
                    {
                        errLine++;
                        isError = true;
                        AddErrLine(errMsg, strDishId, "数量小于0");
                        continue;
                    }

                    //做法
                    string strMakeWay = GetRequestStr(ref requestByteLines, 12, 13);
                    string dishApproach = null;
                    // An approach made only of digits is read as up to four 3-digit
                    // EnumWxDataCustomise codes, the table that CreateCustomise writes. Codes with
                    // no enum name are dropped, and the names are joined with commas. Example:
                    // "001003" gives the names of values 1 and 3; an empty field gives no
                    // approach. Any other text is kept as it is.
                    if (IsMathDigit(strMakeWay))
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            int clientNumber = 0;
                            string makeItem = string.Empty;
                            if (strMakeWay.Length >= 3)
                            {
                                makeItem = strMakeWay.Substring(0, 3).Trim();
                                strMakeWay = strMakeWay.Remove(0, 3);
                            }
                            if (string.IsNullOrWhiteSpace(makeItem))
                            {
                                break;
                            }
                            if (ConvertToInt(makeItem, out clientNumber, out msg))
                            {
                                makeItem = Enum.GetName(typeof(EnumWxDataCustomise), clientNumber);
                                if (!string.IsNullOrWhiteSpace(makeItem))
                                {
                                    dishApproach = string.IsNullOrWhiteSpace(dishApproach) ? makeItem : string.Format("{0},{1}", dishApproach, makeItem);
                                }
                            }
                        }
                    }
                    else
                    {
                        dishApproach = strMakeWay;
                    }


                    // A non-empty 2-byte package number marks the line as part of a package, and
                    // it must parse as a whole number.
                    string strDishState = GetRequestStr(ref requestByteLines, 2, 3);
                    int prestoreId = 0;
                    if (!string.IsNullOrWhiteSpace(strDishState) && !ConvertToInt(strDishState, out prestoreId, out msg))
                    {
                        errLine++;
                        isError = true;
                        AddErrLine(errMsg, strDishState);
                        continue;
                    }

                    string strDishType = GetRequestStr(ref requestByteLines, 1, 1);
                    // The 1-byte state becomes the Taste note and may set prepare or cook.
                    string dishTaste = GetFoodState(strDishType, ref prepare, ref cook);
                    BillDish tBillFood = null;
                    int resourceId = 0;
                    bool isPass = false;

                    #region 非套菜

                    // Normal line: the mapped dish itself is ordered, with a new copy code.
                    if (string.IsNullOrWhiteSpace(strDishState))
                    {
                        msg = strDishId;
                        resourceId = dishId;
                        tempCopyCode = Guid.NewGuid().ToString();
                    }
                    #endregion

                    #region 套菜
                    else
                    {
                        // Package line: the 2-byte field is the package's terminal number, mapped
                        // to the package dish id. msg keeps the field for error text.
                        msg = strDishState;                             //解析记录的行
                        resourceId = GetResourceId(prestoreId, "PackageDish");

                        //判断套餐数据
                        count++;
                        // The first line of a package sets up the group: it loads the components
                        // and choices, counts how many lines the package will send, and checks the
                        // first child. The expected line count is MaxNumber for custom components
                        // plus the number of choices for fixed ones. Example: a fixed component
                        // with 2 dishes plus a custom one with MaxNumber 1 expects 3 lines.
                        if (isFirst)
                        {
                            isPackage = true;
                            count = 1;
                            billPackageDishLength = 0;
                            tempCopyCode = Guid.NewGuid().ToString();
                            components = PosClient.PosService.GetPackageComponentList(resourceId);
                            packageDishs = PosClient.PosService.GetPackageDishList(resourceId);

                            //计算出套餐数量
                            if (components != null && components.Any())
                            {
                                foreach (var component in components)
                                {
                                    if (component.IsCustom)
                                    {
                                        billPackageDishLength += component.MaxNumber;
                                    }
                                    else
                                    {
                                        int dishCount = packageDishs.Where(c => c.ComponentId == component.Id).Count();
                                        billPackageDishLength += dishCount;
                                    }
                                }
                            }

                            PackageDish packageDish = packageDishs.FirstOrDefault(r => r.DishId == dishId);
                            if (packageDish == null)
                            {
                                isError = true;
                                AddErrLine(errMsg, strDishId, "不是套餐项");
                                continue;
                            }
                            // When the sent quantity differs from the child's amount in the
                            // package, the quantity is divided by that amount to get the number of
                            // packages, and an amount of 0 is treated as 1. Example: child amount
                            // 2 with quantity 4 gives 2 packages; quantity 3 gives 1.
                            if (packageDish.DishAmount != (int)dishNum)
                            {
                                if (packageDish.DishAmount == 0)
                                {
                                    packageDish.DishAmount = 1;
                                }
                                int amount = (int)dishNum / packageDish.DishAmount;
                                dishNum = amount;
                            }

                            //创建套餐版本
                            tBillFood = new BillDish();
                            // The package's bill dish object is created here and filled after the
                            // checks below, so it describes the package, not the child.
                            packages = new List<BillPackageDish>();
                        }

                        // When a package's components or choices could not be loaded, each of its
                        // lines is recorded as an error and skipped.
                        if (components == null || packageDishs == null)
                        {
                            isError = true;
                            AddErrLine(errMsg, msg, "套餐项错误");

                            continue;
                        }

                        // Every package line, first or not, must name a choice of this package and
                        // a dish the service can load. It then becomes a BillPackageDish row under
                        // the shared copy code.
                        PackageDish item = packageDishs.FirstOrDefault(r => r.DishId == dishId);

                        if (item == null)
                        {
                            isError = true;
                            AddErrLine(errMsg, strDishId, "不是套餐项");
                            continue;
                        }

                        Dish tDish = PosClient.PosService.GetDish(dishId);

                        if (tDish == null)
                        {
                            isError = true;
                            AddErrLine(errMsg, strDishId, "套餐项错误");
                            continue;
                        }

                        BillPackageDish package = new BillPackageDish()
                        {
                            Amount = item.DishAmount,
                            ComponentId = item.ComponentId,
                            CopyCode = tempCopyCode,
                            CreateTime = createTime,
                            DishId = dishId,
                            DishPrice = tDish.Price,
                            DishUnit = tDish.Unit,
                            DishSearchPath = tDish.SearchPath,
                            PackageId = resourceId,
                            DishName = tDish.Name
                        };

                        packages.Add(package);
                    }
                    #endregion

                    // A line whose dish or package number maps to nothing is an error line.
                    if (resourceId.Equals(0))
                    {
                        isPass = true;
                    }

                    //如果非套或套菜出现错误组都需要跳过
                    if (isPass)
                    {
                        errLine++;
                        isError = true;
                        AddErrLine(errMsg, msg);
                        continue;
                    }

                    // Lines after the first line of a package only contribute their package row.
                    // When count reaches the expected total, the group closes and the next package
                    // line starts a new one. Example with 3 expected lines: the first line orders
                    // the package, the second and third are subtracted from totalLine, and the
                    // third resets isFirst.
                    if (!isFirst && isPackage != false)
                    {
                        if (billPackageDishLength == count)
                        {
                            isPackage = false;
                            isFirst = true;
                        }
                        totalLine--;
                        continue;
                    }
                    // A dish already taken from the sold-out list in this request is reused, so
                    // its reduced RemainNumber is seen; otherwise it is loaded from the service.
                    // For a package line this is the package dish.
                    Dish dish = updateFoods.FirstOrDefault(d => d.Id == resourceId) ?? PosClient.PosService.GetDish(resourceId);
                    if (dish == null)
                    {
                        errLine++;
                        isError = true;
                        AddErrLine(errMsg, msg);
                        continue;
                    }
                    // For a sold-out dish the quantity must not exceed the remainder. Example:
                    // remainder 3 with two lines of 2: the first passes and leaves 1, the second
                    // is refused as exceeding 1.
                    if (soldOuts.Count > 0 && soldOuts.Any(s => s.Id == dish.Id))  //估清更新
                    {
                        if (dish.RemainNumber <= 0)
                        {
                            errLine++;
                            isError = true;
                            AddErrLine(errMsg, msg, "已估清");
                            continue;
                        }
                        if (dishNum > dish.RemainNumber)
                        {
                            errLine++;
                            isError = true;
                            AddErrLine(errMsg, msg, string.Format("超出剩余数量{0}", dish.RemainNumber));
                            continue;
                        }

                        if (!isError)
                        {
                            // Convert.ToInt32 rounds the quantity before subtracting, so 1.5
                            // portions take 2.
                            dish.RemainNumber -= Convert.ToInt32(dishNum);
                            updateFoods.Add(dish);
                        }
                    }

                    if (!isError)
                    {
                        if (tBillFood == null)
                        {
                            tBillFood = new BillDish();
                        }
                        // For a package, the prepared tBillFood is filled from the package dish;
                        // for a normal line a new one is created. The copy code ties it to its
                        // package rows.
                        AddBillFood(bill.Id, tBillFood, dish, dishNum, user, tempCopyCode, createTime, dishApproach, dishTaste);
                        billFoods.Add(tBillFood);
                        totalPrice += tBillFood.Price * tBillFood.Number;

                        // Only a successful first line of a package clears isFirst, which makes
                        // the following lines child lines.
                        if (isFirst)
                        {
                            if (isPackage)
                            {
                                isFirst = false;
                            }
                        }
                    }
                } 
                #endregion
                // With no accepted dish nothing is ordered, and the serial is cleared so the
                // request can be retried.
                if (!billFoods.Any())
                {
                    ClearWxBillSerial(assistantId);
                    sb.Append("没有解析到任何菜品，请重试!");
                    return sb.ToString();
                }
                if (packages == null)
                {
                    packages = new List<BillPackageDish>();
                }
                // Bill dishes and package rows go to the service in one call with an empty
                // material list; a failure clears the serial.
                if (!PosClient.PosService.OrderBillDish(bill.Id, user.Id, user.Name, billFoods, packages, new List<BillDishMaterial>(), true))
                {
                    ClearWxBillSerial(assistantId);
                    sb.Append("点菜错误，请重试!");
                    return sb.ToString();
                }
                // Reduced sold-out remainders are saved only after the order has succeeded.
                if (updateFoods.Count > 0)
                {
                    PosClient.PosService.SetSoldOut(updateFoods);
                }
                // A WellBooked bill moves to prepared when any line carried state 1, otherwise to
                // cooking when a line carried state 0 or 2. An Ordered bill only moves to cooking,
                // and bills in other states are left alone.
                switch (bill.State)
                {
                    case (int)BillState.WellBooked:
                        if (prepare)
                        {
                            PosClient.PosService.TablePrepare(bill.Id);
                        }
                        else if (cook)
                        {
                            PosClient.PosService.TableRequire(bill.Id, true);
                        }
                        break;
                    case (int)BillState.Ordered:
                        if (cook)
                        {
                            PosClient.PosService.TableRequire(bill.Id, true);
                        }
                        break;
                }
                sb.Append("点菜成功!");
                sb.Append(Environment.NewLine);
                sb.Append("本次点菜：");
                sb.Append(Environment.NewLine);
                // Summary counts: items sent and items done, where done is totalLine minus the
                // error lines; package child lines were already taken out of totalLine.
                sb.AppendFormat("     {0}种，完成:{1}种", totalLine, totalLine - errLine);
                sb.Append(Environment.NewLine);
                sb.AppendFormat("     {0}种错误", errLine);
                sb.Append(Environment.NewLine);
                if (isError)
                {
                    sb.Append(errMsg.ToString());
                }
            }

            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
                sb.Append("点菜错误，请重试!");
                ClearWxBillSerial(assistantId);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝请求打印消费单
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaDXFD(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                // Second request line: the 4-byte table number. The bill must be the table's
                // single payable bill.
                string tableId = GetRequestStr(ref requestByteLines, 4, 8);

                string msg = null;
                int strTableId = 0;
                if (!CheckMapId(tableId, "Table", out strTableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }


                Bill bill = null;
                const string operate = "打印";
                if (!CheckBill(strTableId, out bill, out msg, operate))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                List<BillDish> billFoods = PosClient.PosService.GetBillDishListByBillId(bill.Id);
                // Package rows are gathered for the bill's package dishes, then the pre-bill print
                // runs on the service with this computer's IP.
                List<BillPackageDish> packages = GetPackageDishList(bill, billFoods);
                PosClient.PosService.Printer_PrintPreBill(bill, billFoods, new List<BillPayment>(), packages, PosClient.CurrentBranch, HostHelper.GetComputerIp());
                sb.Append("打印成功!");
            }
            catch (Exception)
            {
                sb.Append("打印消费单错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝提交打印结账单，请吧台
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaDJZD(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                // The request is only acknowledged with a text asking for the print at the bar;
                // nothing is printed.
                sb.Append("打印结账单，请吧台打印!");
            }
            catch (Exception)
            {
                sb.Append("打印结账单错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 临时菜
        /// </summary>
        /// <param name="title"></param>
        /// <param name="price"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private static Dish CreateTemporaryItem(string title, float price, string unit = "份")
        {
            // Builds an unsaved dish carrying only a price, name and unit, with IsCustomPrice
            // false, RemainNumber 0 and Sync false.
            return new Dish()
            {
                Price = price,
                Name = title,
                Unit = unit,
                IsCustomPrice = false,
                RemainNumber = 0,
                Sync = false,
            };
        }

        /// <summary>
        /// 点菜宝添加临时菜
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaLSC(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                #region 解析数据
                bool prepared = false;
                bool cook = false;

                string requestLine = requestLines[0];
                // Adding a temporary dish needs a bound employee.
                Employee user = GetAssistantUser(requestLine);
                if (user == null)
                {
                    sb.Append("登录信息错误，请登录!");
                    return sb.ToString();
                }

                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                // Second request line: 4-byte table number with 4 dropped bytes, then the 5-byte
                // type, 4-byte unit, 14-byte name, 4-byte quantity, 4-byte price and 1-byte state,
                // each followed by one dropped byte, and the rest as a message.
                string strTableId = GetRequestStr(ref requestByteLines, 4, 8);

                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                string strDishType = GetRequestStr(ref requestByteLines, 5, 6);
                int type = 0;
                // An empty type field leaves type at 0; a non-numeric one is refused.
                if (!string.IsNullOrWhiteSpace(strDishType) && !ConvertToInt(strDishType, out type, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                string strDishUnit = GetRequestStr(ref requestByteLines, 4, 5);
                string strDishName = GetRequestStr(ref requestByteLines, 14, 15);
                string strDishWeight = GetRequestStr(ref requestByteLines, 4, 5);
                float dishNum = 0;
                if (!float.TryParse(strDishWeight, out dishNum))
                {
                    sb.Append("解析菜品数量错误!");
                    return sb.ToString();
                }
                if (dishNum <= 0)
                {
                    sb.Append("菜品数量小于0份!");
                    return sb.ToString();
                }
                string strDishPrice = GetRequestStr(ref requestByteLines, 4, 5);
                float dishPrice = 0;
                if (!float.TryParse(strDishPrice, out dishPrice))
                {
                    sb.Append("解析菜品单价错误!");
                    return sb.ToString();
                }

                string strDishState = GetRequestStr(ref requestByteLines, 1, 2);
                string dishTaste = GetFoodState(strDishState, ref prepared, ref cook);
                string strMessage = GetRequestStr(ref requestByteLines, 12, 12, 0, true);
                string dishApproach = null;
                // A message that is not all digits becomes the approach. Digits only, or an empty
                // message, give no approach.
                if (!IsMathDigit(strMessage))
                {
                    dishApproach = strMessage;
                }
                #endregion

                // Any non-zero type is refused with a request to change dishes at the bar, so from
                // here on type is 0.
                if (!type.Equals(0))
                {
                    sb.Append("修改菜品，请吧台修改!");
                    return sb.ToString();
                }

                #region 检查账单和菜品

                Bill bill = null;
                const string operate = "添加临时菜";
                if (!CheckBill(tableId, out bill, out msg, operate))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                Dish dish = null;
                bool isTemporaryDish = false;
                // With type 0, this asks the service for dish 0. When that returns null, a
                // temporary dish is created through OrderAddTempDish in the category named 临时品项,
                // or in category 0 when that category is not cached.
                dish = PosClient.PosService.GetDish(type);
                if (dish == null)
                {
                    isTemporaryDish = true;
                    IList<DishCategory> categories = PosClient.DishCategoryList;
                    DishCategory category = categories.FirstOrDefault(cat => "临时品项" == cat.Name);
                    dish = CreateTemporaryItem(strDishName, dishPrice, strDishUnit);
                    if (category == null)
                    {
                        category = new DishCategory()
                        {
                            Id = 0
                        };
                    }
                    dish.CategoryId = category.Id;
                    dish.Id = Convert.ToInt32(DateTime.Now.ToString("MMddHHmmss"));
                    dish.Code = ChineseDictMappingHelper.GetShortName(dish.Name);
                    // Only the name, unit, price and category are passed. The dish the service
                    // returns replaces the local one, and a null result is reported below.
                    Dish addData = PosClient.PosService.OrderAddTempDish(dish.Name, dish.Unit, dish.Price, dish.CategoryId, false, null);

                    dish = addData;

                }
                if (dish == null)
                {
                    sb.Append("添加临时菜品错误，请重试!");
                    return sb.ToString();
                }

                if (isTemporaryDish)
                {
                    // A newly created temporary dish gets a Dish mapping with requested number 0,
                    // so SaveAssistantMaps assigns the next number and terminals can address the
                    // dish.
                    List<KeyValuePair<int, int>> keyValuePairs = new List<KeyValuePair<int, int>>() { new KeyValuePair<int, int>(dish.Id, 0) };
                    SaveAssistantMaps(keyValuePairs, "Dish");
                }

                BillDish billFood = new BillDish();
                // The bill dish gets its own copy code and is ordered alone, without package rows.
                AddBillFood(bill.Id, billFood, dish, dishNum, user, Guid.NewGuid().ToString(), DateTime.Now, dishApproach, dishTaste);
                if (!PosClient.PosService.OrderBillDish(bill.Id, user.Id, user.Name, new List<BillDish>() { billFood }, null, null, true))
                {
                    sb.Append("添加临时菜品错误，请重试!");
                    return sb.ToString();
                }
                #endregion

                sb.Append("添加临时菜品成功!");
                sb.Append(Environment.NewLine);
                sb.AppendFormat("菜品:{0} 价格:{1}", strDishName, dish.Price);
            }
            catch (Exception)
            {
                sb.Append("临时菜错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝退菜
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaTC(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                #region 解析数据
                string requestLine = requestLines[0];
                Employee user = GetAssistantUser(requestLine);
                if (user == null)
                {
                    sb.Append("登录信息错误，请登录!");
                    return sb.ToString();
                }

                // Returning a dish needs a bound employee with CanRetreatDish.
                if (!user.CanRetreatDish)
                {
                    sb.Append("没有退菜权限，请吧台退菜!");
                    return sb.ToString();
                }

                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                // Second request line: 4-byte table number and 4 dropped bytes, 5-byte dish number
                // and 6 dropped, 4-byte quantity and 5 dropped, 4 bytes read and thrown away with
                // 1 more, then the 10-byte reason.
                string strTableId = GetRequestStr(ref requestByteLines, 4, 8);
                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                string strDishId = GetRequestStr(ref requestByteLines, 5, 11);
                int dishId = 0;
                if (!CheckMapId(strDishId, "Dish", out dishId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                string strDishNum = GetRequestStr(ref requestByteLines, 4, 9);
                float dishNum = 0;
                if (!float.TryParse(strDishNum, out dishNum))
                {
                    sb.Append("解析菜品数量错误!");
                    return sb.ToString();
                }

                GetRequestStr(ref requestByteLines, 4, 5);
                string strDishReason = GetRequestStr(ref requestByteLines, 10, 10);
                string dishReason = null;
                // A reason made only of digits is read as up to five 2-digit EnumWxDataRetreat
                // codes, the table CreateRetreat writes, and turned into names joined by commas;
                // any other text is the reason itself. Example: "0103" gives the names of values 1
                // and 3, and an empty reason gives none.
                if (IsMathDigit(strDishReason))
                {
                    for (int i = 0; i < 5; i++)
                    {
                        int retreatNumber = 0;
                        string retreatItem = string.Empty;
                        if (strDishReason.Length >= 2)
                        {
                            retreatItem = strDishReason.Substring(0, 2).Trim();
                            strDishReason = strDishReason.Remove(0, 2);
                        }
                        if (string.IsNullOrWhiteSpace(retreatItem))
                        {
                            break;
                        }
                        if (ConvertToInt(retreatItem, out retreatNumber, out msg))
                        {
                            retreatItem = Enum.GetName(typeof(EnumWxDataRetreat), retreatNumber);
                            if (!string.IsNullOrWhiteSpace(retreatItem))
                            {
                                dishReason = string.IsNullOrWhiteSpace(dishReason) ? retreatItem : string.Format("{0},{1}", dishReason, retreatItem);
                            }
                        }
                    }

                }
                else
                {
                    dishReason = strDishReason;
                }
                #endregion

                List<BillDish> billFoods = null;
                Bill bill = null;
                const string operate = "退菜";
                // CheckBillFoods writes its own failure text into sb.
                if (!CheckBillFoods(sb, tableId, out billFoods, out bill, operate))
                {
                    return sb.ToString();
                }

                // The first bill line of the dish is the one the return is booked against.
                BillDish billFood = billFoods.FirstOrDefault(f => f.DishId == dishId);
                if (billFood == null)
                {
                    sb.AppendFormat("此桌台没有找到{0}菜品!", strDishId);
                    return sb.ToString();
                }
                // The limit is the total quantity of matching lines at the same price, so a return
                // may exceed that single line's number.
                float totalAmount = CalcDishNumber(billFood, billFoods);

                if (dishNum <= 0 || dishNum > totalAmount)
                {
                    sb.Append("退菜数量超出范围!");
                    return sb.ToString();
                }

                // A service exception here is reported with its own message instead of the generic
                // error text.
                try
                {
                    billFood = PosClient.PosService.OrderReturnBillDish(billFood, user.Id, user.Name, dishNum, dishReason, true);
                }
                catch (Exception ex)
                {
                    sb.Append(ex.Message);
                    return sb.ToString();

                }

                sb.Append("退菜成功!");
                sb.Append(Environment.NewLine);
                sb.AppendFormat("{0} {1}{2}已退!", billFood.DishName, dishNum, billFood.Unit);
            }

            catch (Exception)
            {
                sb.Append("退菜错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝计算菜的重量
        /// </summary>
        /// <param name="billFood"></param>
        /// <param name="billFoods"></param>
        /// <returns></returns>
        private static float CalcDishNumber(BillDish billFood, List<BillDish> billFoods)
        {
            // Totals the quantities of bill lines that count as the same dish as billFood. Lines
            // with DishId 0 or less match by name, the others by DishId; both need the same price,
            // and package lines also need the same CopyCode. Example: dish 12 lines of 2 and 1 at
            // price 18 give 3, while a line of dish 12 at price 0 is not counted.
            float num = 0f;
            foreach (BillDish tBillFood in billFoods)
            {
                if (tBillFood.DishId <= 0)
                {
                    if (tBillFood.IsPackage)
                    {
                        if (tBillFood.DishName == billFood.DishName && tBillFood.Price == billFood.Price && tBillFood.CopyCode == billFood.CopyCode)
                        {
                            num += tBillFood.Number;
                        }
                    }
                    else
                    {
                        if (tBillFood.DishName == billFood.DishName && tBillFood.Price == billFood.Price)
                        {
                            num += tBillFood.Number;
                        }
                    }
                }
                else
                {
                    if (tBillFood.IsPackage)
                    {
                        if (tBillFood.DishId == billFood.DishId && tBillFood.Price == billFood.Price && tBillFood.CopyCode == billFood.CopyCode)
                        {
                            num += tBillFood.Number;
                        }
                    }
                    else
                    {
                        if (tBillFood.DishId == billFood.DishId && tBillFood.Price == billFood.Price)
                        {
                            num += tBillFood.Number;
                        }
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// 获取账单套餐菜品
        /// </summary>
        /// <returns></returns>
        private static List<BillPackageDish> GetPackageDishList(Bill bill, List<BillDish> billFoods, bool isSingleDishPrint = false)
        {
            // Collects package rows for the package dishes in billFoods, looked up by bill id,
            // dish id and copy code. If a lookup returns null in normal mode, collection stops and
            // every package row of the bill is fetched at the end instead, with dish id -1 and no
            // copy code. In single-dish mode the lookup is retried with bill.Id in place of the
            // line's BillId.
            List<BillPackageDish> packages = new List<BillPackageDish>();
            bool isCompatible = false;
            foreach (BillDish tBillFood in billFoods)
            {
                if (tBillFood.IsPackage && !isCompatible)
                {
                    List<BillPackageDish> tempPackage = PosClient.PosService.GetBillPackageDishList(tBillFood.BillId, tBillFood.DishId, tBillFood.CopyCode);
                    if (tempPackage == null)
                    {
                        if (isSingleDishPrint)
                        {
                            tempPackage = PosClient.PosService.GetBillPackageDishList(bill.Id, tBillFood.DishId, tBillFood.CopyCode);
                        }
                        else
                        {
                            isCompatible = true;
                            continue;
                        }
                    }
                    packages.AddRange(tempPackage);
                }
            }

            // In that case the rows collected so far are replaced by the bill-wide list.
            if (isCompatible)
            {
                packages = PosClient.PosService.GetBillPackageDishList(bill.Id, -1, null);
            }
            return packages;
        }

        /// <summary>
        /// 点菜宝整桌催菜
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaZZCC(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                // The second request line carries the 4-byte table number.
                string strTableId = GetRequestStr(ref requestByteLines, 4, 4);

                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                Bill bill = null;
                List<BillDish> billFoods = null;
                if (!CheckBillFoods(sb, tableId, out billFoods, out bill))
                {
                    return sb.ToString();
                }

                // For a bill that is not yet cooking (WellBooked or Ordered), the request starts
                // cooking instead of printing a reminder.
                if (bill.State == (int)BillState.WellBooked || bill.State == (int)BillState.Ordered)
                {
                    PosClient.PosService.TableRequire(bill.Id, true);
                    sb.AppendFormat("桌台:{0}，起菜成功!", bill.TableName);
                    return sb.ToString();
                }

                List<BillPackageDish> packages = GetPackageDishList(bill, billFoods);
                // Otherwise a reminder ticket for all the bill's dishes, with their package rows,
                // is printed through the service.
                PosClient.PosService.Printer_PrintKitchenTicketForReminder(bill, billFoods, null, packages, PosClient.CurrentBranch, HostHelper.GetComputerIp());


                sb.AppendFormat("桌台:{0}，催菜成功!", bill.TableName);
            }
            catch (Exception)
            {
                sb.Append("整桌催菜错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝菜类催菜
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaCLCC(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                string strTableId = GetRequestStr(ref requestByteLines, 4, 8);

                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                // After the table number and 4 dropped bytes comes a 10-byte field of up to five
                // 2-character category numbers. Each one is mapped to a category id, and numbers
                // without a mapping are ignored.
                string strDishCategory = GetRequestStr(ref requestByteLines, 10, 10);


                IList<int> dishCategories = new List<int>();
                for (int i = 0; i < 5; i++)
                {
                    int dishCategory = 0;
                    string dishId = string.Empty;
                    if (strDishCategory.Length >= 2)
                    {
                        dishId = strDishCategory.Substring(0, 2).Trim();
                        strDishCategory = strDishCategory.Remove(0, 2);
                    }
                    if (string.IsNullOrWhiteSpace(dishId))
                    {
                        break;
                    }
                    if (CheckMapId(dishId, "DishCategory", out dishCategory, out msg))
                    {
                        dishCategories.Add(dishCategory);
                    }
                }
                // At least one category number must map.
                if (!dishCategories.Any())
                {
                    sb.Append("菜类编号解析错误!");
                    return sb.ToString();
                }


                Bill bill = null;
                List<BillDish> billFoods = null;
                if (!CheckBillFoods(sb, tableId, out billFoods, out bill))
                {
                    return sb.ToString();
                }

                // As in PdaZZCC, a bill that is not yet cooking is started instead, and the
                // requested categories are not used.
                if (bill.State == (int)BillState.WellBooked || bill.State == (int)BillState.Ordered)
                {
                    PosClient.PosService.TableRequire(bill.Id, true);
                    sb.AppendFormat("桌台:{0}，起菜成功!", bill.TableName);
                    return sb.ToString();
                }

                // Only bill lines in the requested categories go through DistantBillDishList and
                // onto the reminder ticket.
                var filters = billFoods.Where(f => dishCategories.Contains(f.CategoryId));
                billFoods = filters.ToList();
                billFoods = PosClient.PosService.DistantBillDishList(billFoods, false);
                List<BillPackageDish> packages = GetPackageDishList(bill, billFoods);
                PosClient.PosService.Printer_PrintKitchenTicketForReminder(bill, billFoods, null, packages, PosClient.CurrentBranch, HostHelper.GetComputerIp());
                sb.AppendFormat("桌台:{0}", bill.TableName);
                sb.Append(Environment.NewLine);
                sb.Append("按菜类催菜成功!");
            }
            catch (Exception)
            {
                sb.Append("菜类催菜错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝菜品催菜
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaCPCC(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                // The table number is followed by 4 dropped bytes and then the 5-byte dish number.
                string strTableId = GetRequestStr(ref requestByteLines, 4, 8);
                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                string strDishId = GetRequestStr(ref requestByteLines, 5, 5);
                int dishId = 0;
                if (!CheckMapId(strDishId, "Dish", out dishId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                Bill bill = null;
                List<BillDish> billFoods = null;
                if (!CheckBillFoods(sb, tableId, out billFoods, out bill))
                {
                    return sb.ToString();
                }

                // The bill lines pass through DistantBillDishList before the first line of the
                // dish is picked.
                billFoods = PosClient.PosService.DistantBillDishList(billFoods, false);
                BillDish billFood = billFoods.FirstOrDefault(f => f.DishId == dishId);
                if (billFood == null)
                {
                    sb.AppendFormat("此桌台没有找到{0}菜品!", dishId);
                    return sb.ToString();
                }

                if (bill.State == (int)BillState.WellBooked || bill.State == (int)BillState.Ordered)
                {
                    PosClient.PosService.TableRequire(bill.Id, true);
                    sb.AppendFormat("桌台:{0}，起菜成功!", bill.TableName);
                    return sb.ToString();
                }

                billFoods = new List<BillDish>() { billFood };
                // Single-dish mode lets GetPackageDishList retry a missing package lookup by the
                // bill's id.
                List<BillPackageDish> packages = GetPackageDishList(bill, billFoods, true);
                PosClient.PosService.Printer_PrintKitchenTicketForReminder(bill, billFoods, null, packages, PosClient.CurrentBranch, HostHelper.GetComputerIp());
                sb.AppendFormat("桌台:{0}", bill.TableName);
                sb.Append(Environment.NewLine);
                sb.AppendFormat("菜品:{0}，催菜成功!", billFood.DishName);
            }
            catch (Exception)
            {
                sb.Append("菜品催菜错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝账单查询
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaZDCX(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                #region 解析请求
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                // Only the 4-byte table number is read.
                string strTableId = GetRequestStr(ref requestByteLines, 4, 4);
                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                #endregion

                List<BillDish> billFoods = null;
                Bill bill = null;
                const string operate = "查单";
                if (!CheckBillFoods(sb, tableId, out billFoods, out bill, operate))
                {
                    return sb.ToString();
                }

                billFoods = PosClient.PosService.DistantBillDishList(billFoods, false);

                // Totals come from the lines after DistantBillDishList: the sum of quantities, and
                // the sum of price times quantity.
                float totalDishNum = billFoods.Sum(e => e.Number);
                float totalPrice = billFoods.Sum(f => f.Price * f.Number);
                sb.AppendFormat("{0}账单:", bill.TableName);
                sb.Append(Environment.NewLine);
                sb.AppendFormat("账单状态：{0}", bill.State);
                sb.Append(Environment.NewLine);
                // The amount is printed with up to two decimals. Example: 56.5 prints as 56.5 and
                // 56.0 as 56.
                sb.AppendFormat("总计:{0}道菜,共{1}元", totalDishNum, string.Format("{0:0.##}", totalPrice));
                sb.Append(Environment.NewLine);
                foreach (BillDish food in billFoods)
                {
                    // One line per bill line: the name in 12 characters, the quantity in 4 and the
                    // unit in 4.
                    sb.AppendFormat("{0}{1}{2}", FileHelper.PadString(food.DishName, 12, true, ' '), FileHelper.PadString(food.Number.ToString(), 4, false, ' '), FileHelper.PadString(food.Unit, 4, true, ' '));
                    sb.Append(Environment.NewLine);
                }
            }
            catch (Exception)
            {
                sb.Append("账单查询错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝空闲桌台汇总
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaKXHZ(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                #region 检查数据 
                IList<ViewTable> tables = PosClient.ViewTableList;
                // Lists every idle table from the cached view, sorted by zone and then Pos, which
                // AddSpaceList needs in order to fetch each zone name once.
                var freeTable = tables.Where(t => t.State == (int)TableState.Idle).ToList();
                if (!freeTable.Any())
                {
                    sb.Append("当前没有空闲桌台");
                    return sb.ToString();
                }

                freeTable = freeTable.OrderBy(c => c.TableZoneId).ThenBy(c => c.Pos).ToList();

                List<Table> tableList = new List<Table>();
                foreach (ViewTable viewTable in freeTable)
                {
                    // Views are copied to Table objects because AddSpaceList takes Table.
                    tableList.Add(ViewTable.CopyToTable(viewTable));
                }

                #endregion
                AddSpaceList(sb, tableList);
            }
            catch (Exception)
            {
                sb.Append("获取空闲桌台汇总错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝类别空闲汇总
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaLBKX(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                // A 2-byte table-category number is mapped through the TableCategory mapping, and
                // only idle tables in that category are listed.
                string strHallId = GetRequestStr(ref requestByteLines, 2, 2);
                int hallId = 0;
                string msg = null;
                if (!CheckMapId(strHallId, "TableCategory", out hallId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                IList<ViewTable> tables = PosClient.ViewTableList;
                List<ViewTable> freeTables = tables.Where(t => t.State == (int)TableState.Idle && t.CategoryId == hallId).ToList();
                if (!freeTables.Any())
                {
                    sb.Append("当前没有空闲桌台");
                    return sb.ToString();
                }

                freeTables = freeTables.OrderBy(c => c.TableZoneId).ThenBy(c => c.Pos).ToList();

                List<Table> tableList = new List<Table>();
                foreach (ViewTable viewTable in freeTables)
                {
                    tableList.Add(ViewTable.CopyToTable(viewTable));
                }
                AddSpaceList(sb, tableList);
            }
            catch (Exception)
            {
                sb.Append("获取空闲桌台汇总错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝台号空闲查询
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaTHKX(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                //解析
                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                string strTableId = GetRequestStr(ref requestByteLines, 4, 4);

                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                ViewTable table = null;
                if (!CheckTable(tableId, out table, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                List<Bill> bills = null;
                // A table with any bill is reported with its numeric state; otherwise it is
                // reported as idle.
                if (CheckTableBill(tableId, out bills, out msg))
                {
                    sb.AppendFormat("桌台:{0} {1}状态!", table.Name, table.State);
                    return sb.ToString();
                }
                sb.AppendFormat("桌台:{0} 空闲状态", table.Name);
            }
            catch (Exception)
            {
                sb.Append("获取空闲桌台汇总错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝预订桌台汇总
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaYDHZ(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                IList<ViewTable> tables = PosClient.ViewTableList;
                // Booked tables are those in state Well. The zone column is left blank, and
                // MaxSeats is printed after the booked-guests label.
                var freeTable = tables.Where(t => t.State == (int)TableState.Well).ToList();
                if (!freeTable.Any())
                {
                    sb.Append("当前营业段没有预订桌台");
                    return sb.ToString();
                }

                freeTable = freeTable.OrderBy(c => c.TableZoneId).ThenBy(c => c.Pos).ToList();
                foreach (ViewTable table in freeTable)
                {
                    sb.AppendFormat("{0}{1}预订人数:{2}", FileHelper.PadString("", 6, true, ' '), FileHelper.PadString(table.Name, 8, true, ' '), table.MaxSeats);
                    sb.Append(Environment.NewLine);
                }
            }

            catch (Exception)
            {
                sb.Append("获取预订信息错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝台号预订查询
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaTHYD(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {

                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                string strTableId = GetRequestStr(ref requestByteLines, 4, 4);

                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                ViewTable table = null;
                if (!CheckTable(tableId, out table, out msg))//桌台的预订信息
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                // A table not in state Well is reported with the description of its state.
                if (table.State != (int)TableState.Well)
                {
                    sb.AppendFormat("桌台:{0} 状态{1}", table.Name, ((TableState)table.State).GetDescription());
                    return sb.ToString();
                }
                sb.AppendFormat("{0}{1}预订人数:{2}", FileHelper.PadString("", 6, true, ' '), FileHelper.PadString(table.Name, 8, true, ' '), table.MaxSeats);
            }
            catch (Exception)
            {
                sb.Append("获取预订信息错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝预订抵达
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaYDDD(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                //解析
                string requestLine = requestLines[0];
                // Recording an arrival needs a bound employee, who becomes the user on the new
                // bill.
                Employee user = GetAssistantUser(requestLine);
                if (user == null)
                {
                    sb.Append("登录信息错误，请登录!");
                    return sb.ToString();
                }

                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                // The first byte is read and dropped with its separator, then the 4-byte table
                // number follows.
                GetRequestStr(ref requestByteLines, 1, 2);
                string strTableId = GetRequestStr(ref requestByteLines, 4, 4);

                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                ViewTable table = null;
                if (!CheckTable(tableId, out table, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                if (table.State != (int)TableState.Well)
                {
                    sb.AppendFormat("桌台:{0} 状态{1},请确认!", table.Name, ((TableState)table.State).GetDescription());
                    return sb.ToString();
                }

                // The booking is found through the table's BookId and turned into a bill with
                // OrderBook; either step failing is reported with the table name.
                ViewBook book = PosClient.PosService.GetViewBook(table.BookId);
                if (book == null)
                {
                    sb.AppendFormat("桌台{0} 读取预订错误,请重试!", table.Name);
                    return sb.ToString();
                }
                Bill bill;
                if (!PosClient.PosService.OrderBook(out bill, book.Id, table.Id, user.Id, user.Name, null, 0))
                {
                    sb.AppendFormat("桌台{0} 预订开台错误,请重试!", table.Name);
                    return sb.ToString();
                }
                sb.AppendFormat("桌台:{0}", table.Name);
                sb.Append(Environment.NewLine);
                // CustomerGender true selects 先生, false selects 女士.
                sb.AppendFormat("预订客户{0}{1}已抵达!", book.Name, book.CustomerGender ? "先生" : "女士");
            }
            catch (Exception)
            {
                sb.Append("预订抵达错误，请重试!");
            }
            return sb.ToString();

        }

        /// <summary>
        /// 点菜宝短信管理
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaDX(List<string> requestLines)
        {
            // Only echoes the header; no message content is produced.
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝重量确定
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaZLQR(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            string assistantId = string.Empty;
            try
            {
                //检查用户身份
                Employee user = GetAssistantUser(requestLines[0]);
                // Weight confirmation needs a bound employee, who is recorded on each change.
                if (user == null)
                {
                    ClearWxBillSerial(assistantId);
                    sb.Append("登录信息错误，请登录!");
                    return sb.ToString();
                }

                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);

                // Second request line: 4-byte table number and 4 dropped bytes, 5-byte dish number
                // and 1 dropped, 10 bytes read and thrown away with 1 more, then the 8-byte
                // weight.
                string strTableId = GetRequestStr(ref requestByteLines, 4, 8);
                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                string strDishId = GetRequestStr(ref requestByteLines, 5, 6);
                int dishId = 0;
                if (!CheckMapId(strDishId, "Dish", out dishId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                GetRequestStr(ref requestByteLines, 10, 11);
                string strDishWeight = GetRequestStr(ref requestByteLines, 8, 8);
                float dishWeight = 0f;
                // The weight must parse and be above zero.
                if (!float.TryParse(strDishWeight, out dishWeight))
                {
                    sb.Append("重量解析错误!");
                    return sb.ToString();
                }
                if (dishWeight <= 0)
                {
                    sb.Append("菜品重量小于0!");
                    return sb.ToString();
                }

                List<BillDish> billFoods = null;
                Bill bill = null;
                if (!CheckBillFoods(sb, tableId, out billFoods, out bill, "称重"))
                {
                    return sb.ToString();
                }


                // Every bill line of the dish gets the weight as its new quantity, each through
                // its own OrderModifyBillDishNumber call, and each is listed in the reply.
                billFoods = billFoods.Where(f => f.DishId == dishId).ToList();
                if (!billFoods.Any())
                {
                    sb.AppendFormat("此桌台没有找到{0}菜品!", dishId);
                    return sb.ToString();
                }


                #region 修改重量
                List<BillDish> updateFoods = new List<BillDish>();
                StringBuilder tsb = new StringBuilder();
                foreach (BillDish food in billFoods)
                {
                    food.Number = dishWeight;
                    updateFoods.Add(food);
                    tsb.Append(string.Format("{0}{1}{2}", FileHelper.PadString(food.DishName, 8, true, ' '), FileHelper.PadString(dishWeight.ToString(), 4, false, ' '), food.Unit));
                    tsb.Append(Environment.NewLine);
                    PosClient.PosService.OrderModifyBillDishNumber(food.Id, user.Id, dishWeight);
                }
                #endregion

                sb.Append("重量确认成功!");
                sb.Append(Environment.NewLine);
                sb.Append(tsb);
            }
            catch (Exception)
            {
                sb.Append("重量信息错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝估清列表
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaGQLB(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                IList<Dish> soldOuts = PosClient.DishSoldoutList;
                // A null or empty sold-out list gives a single text line.
                if (soldOuts == null || !soldOuts.Any())
                {
                    sb.Append("当前没有估清菜品!");
                    return sb.ToString();
                }

                // Dishes with the most left come first. Those at zero or below are shown as sold
                // out, without a number or unit.
                soldOuts = soldOuts.OrderByDescending(r => r.RemainNumber).ToList();
                foreach (Dish soldOut in soldOuts)
                {
                    if (soldOut.RemainNumber <= 0)
                    {
                        sb.AppendFormat("{0}已估清", FileHelper.PadString(soldOut.Name, 8, true, ' '));
                    }
                    else
                    {
                        // The name takes 8 characters and the remaining number 4, followed by the
                        // unit.
                        sb.AppendFormat("{0}{1}{2}", FileHelper.PadString(soldOut.Name, 8, true, ' '), FileHelper.PadString(soldOut.RemainNumber.ToString(), 4, false, ' '), soldOut.Unit);
                    }

                    sb.Append(Environment.NewLine);
                }
            }
            catch (Exception)
            {
                sb.Append("获取估清列表错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝划菜
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaGT(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {
                //检查用户
                string tableLine = requestLines[0];
                Employee user = GetAssistantUser(tableLine);
                if (user == null)
                {
                    sb.Append("登录信息错误，请登录!");
                    return sb.ToString();
                }
                // Marking dishes as served needs a bound employee with IsSender.
                if (!user.IsSender)
                {
                    sb.Append("没有划菜权限，请吧台划菜!");
                    return sb.ToString(); ;
                }

                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);
                // The table number is followed by 4 dropped bytes and then the 5-byte dish number.
                string strTableId = GetRequestStr(ref requestByteLines, 4, 8);

                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString(); ;
                }

                string strDishId = GetRequestStr(ref requestByteLines, 5, 5);
                int dishId = 0;
                if (!CheckMapId(strDishId, "Dish", out dishId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString(); ;
                }

                List<BillDish> billFoods;
                Bill bill;
                if (!CheckBillFoods(sb, tableId, out billFoods, out bill, "划菜"))
                {
                    return sb.ToString(); ;
                }
                // Only a bill in the Prepared state accepts this; other bills are refused with
                // their numeric state.
                if (bill.State != (int)BillState.Prepared)
                {
                    sb.AppendFormat("{0} {1}状态，不能划菜!", bill.TableName, bill.State);
                    return sb.ToString();
                }

                billFoods = billFoods.Where(f => f.DishId == dishId).ToList();
                if (!billFoods.Any())
                {
                    sb.AppendFormat("此桌台没有找到{0}菜品!", strDishId);
                    return sb.ToString();
                }


                List<BillDish> updateFoods = new List<BillDish>();


                StringBuilder tsb = new StringBuilder();
                foreach (BillDish food in billFoods)
                {
                    // Lines already in HasSent are skipped. Each remaining line is marked through
                    // its own OrderBeenOnBillDish call with the employee, and is listed in the
                    // reply.
                    if (food.State == (int)BillDishState.HasSent)
                    {
                        continue;
                    }
                    food.SendEmployeeId = user.Id;
                    food.State = (int)BillDishState.HasSent;
                    updateFoods.Add(food);
                    tsb.Append(string.Format("{0} {1}{2}", FileHelper.PadString(food.DishName, 8, true, ' '), FileHelper.PadString(food.Number.ToString(), 4, false, ' '), food.Unit));
                    tsb.Append(Environment.NewLine);
                    sb.Append("标记已上成功!");
                    tsb.Append(Environment.NewLine);
                    PosClient.PosService.OrderBeenOnBillDish(food.Id, user.Id, user.Name);
                }
                sb.AppendFormat("桌台{0}划菜成功!", bill.TableName);
                sb.Append(Environment.NewLine);
                sb.Append(tsb);
            }
            catch (Exception)
            {
                sb.Append("划单错误，请重试!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 点菜宝赠菜
        /// </summary>
        /// <param name="requestLines"></param>
        /// <returns></returns>
        public static string PdaZC(List<string> requestLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(requestLines[0]);
            sb.Append(Environment.NewLine);
            try
            {

                string tableLine = requestLines[0];
                Employee user = GetAssistantUser(tableLine);
                if (user == null)
                {
                    sb.Append("登录信息错误，请登录!");
                    return sb.ToString();
                }
                // Giving dishes away needs a bound employee with CanCRAuth.
                if (!user.CanCRAuth)
                {
                    sb.Append("没有赠菜权限，请吧台赠菜!");
                    return sb.ToString();
                }

                byte[] requestByteLines = Encoding.Default.GetBytes(requestLines[1]);

                // Second request line: 4-byte table number and 4 dropped bytes, 5-byte dish number
                // and 6 dropped, then the 4-byte quantity.
                string strTableId = GetRequestStr(ref requestByteLines, 4, 8);

                int tableId = 0;
                string msg = null;
                if (!CheckMapId(strTableId, "Table", out tableId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }

                string strDishId = GetRequestStr(ref requestByteLines, 5, 11);
                int dishId = 0;
                if (!CheckMapId(strDishId, "Dish", out dishId, out msg))
                {
                    sb.Append(msg);
                    return sb.ToString();
                }
                string strDishNum = GetRequestStr(ref requestByteLines, 4, 4);

                float dishNum = 0f;
                if (!float.TryParse(strDishNum, out dishNum))
                {
                    sb.Append("菜品数量解析错误!");
                    return sb.ToString();
                }
                if (dishNum <= 0)
                {
                    sb.Append("赠品数量小于0");
                    return sb.ToString();
                }

                List<BillDish> billFoods = null;
                Bill bill = null;
                if (!CheckBillFoods(sb, tableId, out billFoods, out bill, "赠菜"))
                {
                    return sb.ToString();
                }

                billFoods = billFoods.Where(f => f.DishId == dishId).ToList();
                if (!billFoods.Any())
                {
                    sb.AppendFormat("此桌台没有找到{0}菜品!", dishId);
                    return sb.ToString();
                }


                // Only lines with a non-zero price count toward what can be given. Example: lines
                // of 2 and 3 at full price plus 1 already given at price 0 allow up to 5.
                float count = billFoods.Where(f => f.Price != 0).Sum(f => f.Number);
                if (dishNum > count)
                {
                    sb.AppendFormat("赠品数量大于菜品数量{0}", count);
                    return sb.ToString();
                }

                string strDishName = null;
                const string dishApproach = "赠品";
                const float price = 0f;
                List<BillDish> tBillFoods = new List<BillDish>();
                // The given quantity is taken from priced lines in bill order. A line the
                // remaining quantity fully covers is given whole; the first line only partly
                // covered is given for the remainder, and the loop ends. Example: lines of 2 and 3
                // with 4 to give: the first is given as 2, the second as 2 of 3.
                foreach (BillDish billFood in billFoods)
                {
                    if (billFood.Price != 0f && dishNum > 0)
                    {
                        strDishName = billFood.DishName;
                        if (dishNum >= billFood.Number)
                        {
                            PosClient.PosService.OrderGivenBillDish(billFood, user.Id, billFood.Number, true);
                            billFood.Price = price;
                            billFood.Taste = dishApproach;
                            dishNum -= billFood.Number;
                        }
                        else
                        {
                            BillDish billFood2 = ConvertClass.ToObject<BillDish>(billFood);
                            billFood2.Number = dishNum;
                            billFood2.Price = price;
                            billFood2.Taste = dishApproach;
                            billFood.Number -= dishNum;
                            tBillFoods.Add(billFood2);
                            PosClient.PosService.OrderGivenBillDish(billFood, user.Id, dishNum, true);
                            break;
                        }
                    }

                }

                sb.AppendFormat("桌台：{0}", bill.TableName);
                sb.Append(Environment.NewLine);
                // The reply quotes the quantity text as sent and the name of the last line given
                // from.
                sb.AppendFormat("{0} 数量{1}赠品成功", strDishName, strDishNum);
            }
            catch (Exception)
            {
                sb.Append("赠菜错误，请重试!");
            }
            return sb.ToString();
        }
        #endregion
    }
}
