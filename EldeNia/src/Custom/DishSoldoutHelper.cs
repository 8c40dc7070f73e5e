/*
 * Tracks how much of each stock-limited dish the client has reserved or returned locally, and
 * checks new order quantities against the remaining stock. PosClient.DishSoldoutList holds each
 * limited dish with its server RemainNumber. A static dictionary keyed by dish id holds local
 * deltas, positive when stock is reserved and negative when it is returned, and the available
 * amount is RemainNumber minus that delta. SetDishSoldout is the main entry: increases are
 * verified and then recorded in the cache, decreases go through ReSetDishSoldout, and set meals
 * also check or return each member dish scaled by its per-meal amount. RefershSoldOutDishThread
 * pushes a collected change dictionary to the server on a background thread and then asks the
 * client to refresh.
 */
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using static Quavenor.Contracts.QuavenorEnums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace EldeNia.UIL.Custom
{
    /// <summary>
    /// 菜品估清类
    /// </summary>
    public class DishSoldoutHelper
    {
        #region 变量
        //缓存上一个修改估清值
        private static Dictionary<int, float> currentSoldoutDict = new Dictionary<int, float>();

        /// <summary>
        /// Returns the live static dictionary itself, so a caller that changes it changes the cache
        /// that every check reads.
        /// </summary>
        public static Dictionary<int, float> CurrentSoldoutDict
        {
            get { return currentSoldoutDict; }
        }

        private static object contextLocker = new object();
        private static DishSoldoutHelper context = null;

        /// <summary>
        /// Lazily creates one shared instance with double-checked locking. The second null test
        /// inside the lock stops two threads that both passed the first test from each creating an
        /// instance. The instance holds no state of its own, because the cache is static.
        /// </summary>
        public static DishSoldoutHelper Context()
        {
            if (context == null)
            {
                lock (contextLocker)
                {
                    if (context == null)
                    {
                        context = new DishSoldoutHelper();
                    }
                }
            }

            return context;
        }

        /// <summary>
        /// Drops every pending local delta, so later remaining amounts come straight from the
        /// server list's RemainNumber.
        /// </summary>
        public void ClearSoldout()
        {
            currentSoldoutDict.Clear();
        }
        #endregion

        #region 估清数据变化

        /// <summary>
        /// Adds a delta to the shared cache and ignores a zero dish id or a zero delta. An entry
        /// whose total falls within 0.001 of zero is removed, so float rounding leaves no stale
        /// entries; for example, a cached 2 plus -2 removes the dish.
        /// </summary>
        private void AddSoldout(int key, float value)
        {
            if (key == 0 || value == 0)
            {
                return;
            }
            if (currentSoldoutDict.ContainsKey(key))
            {
                currentSoldoutDict[key] += value;
                if (Math.Abs(currentSoldoutDict[key] - 0) < 0.001)
                {
                    currentSoldoutDict.Remove(key);
                }
            }
            else
            {
                currentSoldoutDict.Add(key, value);
            }
        }

        /// <summary>
        /// Accumulates the same way into a caller-supplied dictionary, but without the zero-id and
        /// zero-value filter, so a zero delta for a new key is stored as a 0 entry. A null
        /// dictionary is ignored.
        /// </summary>
        public void AddSoldout(ref Dictionary<int, float> refershSoldoutDict, int key, float value)
        {
            if (refershSoldoutDict == null)
            {
                return;
            }

            if (refershSoldoutDict.ContainsKey(key))
            {
                refershSoldoutDict[key] += value;
                if (Math.Abs(refershSoldoutDict[key] - 0) < 0.001)
                {
                    refershSoldoutDict.Remove(key);
                }
            }
            else
            {
                refershSoldoutDict.Add(key, value);
            }
        }

        /// <summary>
        /// Commits a whole batch of deltas into the shared cache one entry at a time, with the same
        /// zero filtering and removal as the single-entry overload.
        /// </summary>
        private void AddSoldout(Dictionary<int, float> itemDict)
        {
            if (itemDict == null || !itemDict.Any())
            {
                return;
            }

            foreach (var item in itemDict)
            {
                this.AddSoldout(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Merges addDict into refershDict by summing per key; unlike AddSoldout, it keeps entries
        /// that sum to zero. A null argument makes it do nothing, so callers can pass the null
        /// dictionary that ReSetSoldoutDish returns in cache mode.
        /// </summary>
        public void SetSoldoutCache(ref Dictionary<int, float> refershDict, Dictionary<int, float> addDict)
        {
            if (addDict == null || refershDict == null)
            {
                return;
            }

            foreach (var item in addDict)
            {
                if (refershDict.ContainsKey(item.Key))
                {
                    refershDict[item.Key] += item.Value;
                }
                else
                {
                    refershDict.Add(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// Returns the pending local delta for a dish, or 0 when none is cached.
        /// </summary>
        public float GetSoldoutCacheNumber(int dishId)
        {
            float soldoutCacheNumber = 0;
            if (currentSoldoutDict.ContainsKey(dishId))
            {
                soldoutCacheNumber = currentSoldoutDict[dishId];
            }
            return soldoutCacheNumber;
        }

        #endregion

        #region 估清实现

        /// <summary>
        /// Soldout checks apply only while the server list exists and holds at least one dish;
        /// otherwise every lookup below reports the dish as untracked.
        /// </summary>
        public bool IsSoldoutEnvironment()
        {
            return PosClient.DishSoldoutList != null && PosClient.DishSoldoutList.Any();
        }

        public Dish GetSoldoutDish(int dishId)
        {
            bool isExistedSoldout = this.IsSoldoutEnvironment();
            if (!isExistedSoldout)
            {
                return null;
            }

            // A dish absent from the list has no stock limit and yields null.
            Dish item = PosClient.DishSoldoutList.FirstOrDefault(c => c.Id == dishId);
            return item;
        }

        /// <summary>
        /// Runs the same query as GetDishSoldout but discards the matched dish.
        /// </summary>
        public bool? GetDishSoldoutNumber(int dishId, out float? remainNumber)
        {
            Dish soldoutDish = null;

            return this.GetDishSoldout(dishId, out remainNumber, out soldoutDish);
        }

        /// <summary>
        /// Returns null when the dish has no stock limit. Otherwise it returns true with
        /// remainNumber set to the server RemainNumber minus the cached delta; for example,
        /// RemainNumber 10 with 3 cached gives 7.
        /// </summary>
        public bool? GetDishSoldout(int dishId, out float? remainNumber, out Dish soldoutDish)
        {
            remainNumber = null;
            soldoutDish = this.GetSoldoutDish(dishId);
            if (soldoutDish == null)
            {
                return null;
            }

            remainNumber = soldoutDish.RemainNumber;
            float soldoutCacheNumber = this.GetSoldoutCacheNumber(dishId);
            remainNumber = remainNumber - soldoutCacheNumber;

            return true;
        }

        /// <summary>
        /// Checks a quantity change without touching the cache. Null means the dish has no limit,
        /// false means the change is refused, and true means it is allowed, possibly with
        /// backSetNumber lowered.
        /// </summary>
        public bool? CheckDishSoldout(int dishId, float needNumber, float originalNumber, out string message, out float backSetNumber, bool ifUseLastNumber = true)
        {
            float backAffectSoldoutNumber;
            return this.VerifySoldoutDish(dishId, needNumber, originalNumber, out message, out backSetNumber, out backAffectSoldoutNumber, ifUseLastNumber);
        }
       
        /// <summary>
        /// Decides whether a line can move from originalNumber to needSetNumber.
        /// backAffectSoldoutNumber is the delta to add to the cache if the change is accepted, and
        /// it starts as the plain difference. Exceptions become false, with the exception text as
        /// the message.
        /// </summary>
        private bool? VerifySoldoutDish(int dishId, float needSetNumber, float originalNumber, out string message, out float backSetNumber, out float backAffectSoldoutNumber, bool ifUseLastNumber = true)
        {
            message = null;
            backSetNumber = needSetNumber;
            backAffectSoldoutNumber = needSetNumber - originalNumber;
            try
            {
                float? remainNumber = null;
                Dish soldoutDish = null;
                bool? isExistedSoldout = this.GetDishSoldout(dishId, out remainNumber, out soldoutDish);
                if (isExistedSoldout == null)
                {
                    return null;
                }

                // The cached delta already includes this line's original quantity, so adding that
                // quantity back gives what the line itself may use. For example, remain 2 and
                // original 1 give 3 available.
                float currentRemainNumber = (remainNumber.GetValueOrDefault(0) + originalNumber);     
                if (currentRemainNumber <= 0)
                {
                    message = string.Format("{0}已售完", soldoutDish.Name);
                    return false;
                }

                // Continuing the example, a request of 5 exceeds 3. Without ifUseLastNumber the
                // check fails; otherwise the quantity is cut to 3 and the cache delta becomes the
                // remaining 2, which equals 3 minus the original 1.
                if (currentRemainNumber < needSetNumber)
                {
                    message = string.Format("{0}仅剩 {1}{2}", soldoutDish.Name, currentRemainNumber, soldoutDish.Unit);
                    if (!ifUseLastNumber)
                    {
                        return false;
                    }
                    backSetNumber = currentRemainNumber;
                    message = string.Format("{0}仅剩 {1}{2},已调整到剩余的数量", soldoutDish.Name, backSetNumber, soldoutDish.Unit);
                    backAffectSoldoutNumber = remainNumber.GetValueOrDefault(0);
                }

                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Verifies the change and records the accepted delta in the shared cache only when the
        /// result is true; null and false leave the cache unchanged.
        /// </summary>
        private bool? SetSoldoutDish(int dishId, float needNumber, float originalNumber, out string message, out float backSetNumber, bool ifUseLastNumber = true)
        {
            float backAffectSoldoutNumber;

            bool? isCanBuy = this.VerifySoldoutDish(dishId, needNumber, originalNumber, out message, out backSetNumber, out backAffectSoldoutNumber, ifUseLastNumber);
            if (isCanBuy.GetValueOrDefault() && isCanBuy.HasValue == true)
            {
                this.AddSoldout(dishId, backAffectSoldoutNumber);
            }

            return isCanBuy;
        }

        /// <summary>
        /// Applies a delta, usually negative, for one dish without any stock check. With isCache it
        /// goes into the shared cache and backSoldoutDict stays null. Otherwise a one-entry
        /// dictionary is handed back for the caller to send, and the cache is untouched. An
        /// untracked dish returns null and changes nothing.
        /// </summary>
        private bool? ReSetSoldoutDish(int dishId, float needBackNumber, out Dictionary<int, float> backSoldoutDict, bool isCache = true)
        {
            try
            {
                backSoldoutDict = null;

                Dish soldoutDish = this.GetSoldoutDish(dishId);
                if (soldoutDish == null)
                {
                    return null;
                }

                if (isCache)
                {
                    this.AddSoldout(dishId, needBackNumber);
                }
                else
                {
                    backSoldoutDict = new Dictionary<int, float>() { { dishId, needBackNumber } };
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns stock for a set meal and for each dish in it, scaled by the per-meal amounts.
        /// With isCache false the amounts are only gathered into backSoldoutDict for sending. The
        /// item list comes from the server when none is passed. The result is the last non-null
        /// item result, or the meal's own result.
        /// </summary>
        private bool? ReSetSoldoutPackageDish(int packageId, string copyCode, float needBackNumber, int billId, IList<BillPackageDish> packageDishList, out Dictionary<int, float> backSoldoutDict, bool isCache = true)
        {
           
            bool? isSetSoup = null;
            try
            {
                backSoldoutDict = new Dictionary<int, float>();

                IList<BillPackageDish> localPackageDishList = packageDishList;
                // When the caller passes no member list, it is loaded for this bill and meal from
                // the server.
                if (packageDishList == null)
                {
                    localPackageDishList = PosClient.PosService.GetBillPackageDishList(billId, packageId, copyCode);
                }

                Dictionary<int, float> dictBackSoldoutList = null;
                // The set meal itself is also a stock-limited item, and it is returned before its
                // members.
                isSetSoup = this.ReSetSoldoutDish(packageId, needBackNumber, out dictBackSoldoutList, isCache);

                this.SetSoldoutCache(ref backSoldoutDict, dictBackSoldoutList);

                foreach (var dish in localPackageDishList)
                {
                    // Member quantities scale with the meal count; for example, returning -2 meals
                    // of a member with Amount 3 returns -6.
                    float backameount = dish.Amount * needBackNumber;
                    int copyDishId = dish.DishId;

                    Dictionary<int, float> dictBackSoldoutItem = null;

                    bool? isSetDishSoup = this.ReSetSoldoutDish(copyDishId, backameount, out dictBackSoldoutItem, isCache);
                    if (isSetDishSoup != null)
                    {
                        isSetSoup = isSetDishSoup;
                    }
                    if (dictBackSoldoutItem != null)
                    {
                        SetSoldoutCache(ref backSoldoutDict, dictBackSoldoutItem);
                    }
                }

                return isSetSoup;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region 估清/百分比数值写入及回写
        /// <summary>
        /// Public entry for giving stock back. Set meals take the member-scaling path, and single
        /// dishes go straight to ReSetSoldoutDish.
        /// </summary>
        public bool? ReSetDishSoldout(out Dictionary<int, float> backSoldoutRealTime, int dishId, float difftNumber, bool isPackage, int billId = 0, string copyCode = null, IList<BillPackageDish> billpackageDishList = null, bool isCache = true)
        {
            if (isPackage)
            {
                return this.ReSetSoldoutPackageDish(dishId, copyCode, difftNumber, billId, billpackageDishList, out backSoldoutRealTime, isCache);
            }

            return this.ReSetSoldoutDish(dishId, difftNumber, out backSoldoutRealTime, isCache);
        }

        /// <summary>
        /// Changes a line from originalNumber to setNumber and keeps the cache in step; on success,
        /// setNumber may come back lowered to what is left. It returns null when no involved dish
        /// is stock-limited, false when the change is refused and true when it is accepted.
        /// </summary>
        public bool? SetDishSoldout(out string message, int dishId, ref float setNumber, float originalNumber, bool isPackage, int billId = 0, string copyCode = null, IList<BillPackageDish> billpackageDishList = null, bool ifUseLastNumber = true)
        {
            bool? result = null;
            message = null;     

            float disNumber = setNumber - originalNumber;
            // A decrease needs no stock check, so it is returned straight to the cache; for
            // example, going from 5 to 3 adds -2.
            if (disNumber < 0)
            {
                Dictionary<int, float> backSoldoutDict = null;
                bool isCache = true;
                return this.ReSetDishSoldout(out backSoldoutDict, dishId, disNumber, isPackage, billId, copyCode, billpackageDishList, isCache);
            }

            float backSetNumber;
            // For a set meal this reserves the meal itself first. A null result (the meal has no
            // limit) leaves setNumber as given.
            bool? result1 = this.SetSoldoutDish(dishId, setNumber, originalNumber, out message, out backSetNumber, ifUseLastNumber);
            if (result1 != null)
            {
                if (result1.GetValueOrDefault() == false && result1 != null)
                {
                    return false;
                }
                else
                {
                    setNumber = backSetNumber;
                }
            }

            if (isPackage)
            {
                // Without a member list the meal cannot be checked, so any reservation just made
                // is undone and the change is refused. The undo amount, originalNumber -
                // setNumber, is the negative of the recorded delta, because setNumber already
                // holds the possibly lowered value.
                if (billpackageDishList == null)
                {
                    if (result1.GetValueOrDefault() == true && result1.HasValue == true)
                    {
                        Dictionary<int, float> backMealDict = null;
                        this.ReSetSoldoutDish(dishId, originalNumber - setNumber, out backMealDict, true);
                    }
                    return false;
                }

                bool isDishSoldout = true;
                Dictionary<int, float> dictSoldoutList = new Dictionary<int, float>();
                foreach (var item in billpackageDishList)
                {
                    // Members are checked at Amount times the meal counts, with no lowering
                    // allowed. For example, Amount 2 and meals going from 1 to 3 need 6 against an
                    // original 2 and add 4.
                    float dishNumber = item.Amount * setNumber;
                    float originalNumberPackage = item.Amount * originalNumber;

                    int copyDishId = item.DishId;

                    float next = 0;
                    bool? result2 = this.VerifySoldoutDish(copyDishId, dishNumber, originalNumberPackage, out message, out backSetNumber, out next, false);
                    // A null result means this member has no stock limit, so it is skipped.
                    if (result2 != null)
                    {
                        result = result2;
                        if (result2.GetValueOrDefault() == true && result != null && result.HasValue == true)
                        {
                            // Member deltas are gathered locally and committed only after every
                            // member passes, so a refusal leaves no partial member reservations in
                            // the cache.
                            this.AddSoldout(ref dictSoldoutList, item.DishId, next);
                        }
                        else
                        {
                            message = "套餐中 " + message;
                            isDishSoldout = false;
                            break;
                        }
                    }
                }
                if (isDishSoldout)
                {
                    this.AddSoldout(dictSoldoutList);
                }
                else
                {
                    // Undoes the meal's own reservation from the first step before refusing the
                    // change.
                    if (result1.GetValueOrDefault() == true && result1.HasValue == true)
                    {
                        Dictionary<int, float> backSoldoutDict = null;
                        this.ReSetSoldoutDish(dishId, originalNumber - setNumber, out backSoldoutDict, true);
                    }

                    return false;
                }
            }
            // The last checked member's result wins; when no member is limited, the meal's own
            // result is returned.
            if (result == null)
            {
                result = result1;
            }

            return result;
        }

        /// <summary>
        /// Sends the collected change dictionary to the server on a background thread and returns
        /// at once. A null or empty dictionary sends nothing.
        /// </summary>
        public void RefershSoldOutDishThread(Dictionary<int, float> dictUpdateSoldOutNumber)
        {
            if (dictUpdateSoldOutNumber != null && dictUpdateSoldOutNumber.Any())
            {
                try
                {
                    ThreadStart threadStart = delegate()
                    {
                        try
                        {
                            PosClient.PosService.UpdateSoldOutList(dictUpdateSoldOutNumber);
                            PosClient.PosService.UpdateVersion(EnumVersionType.SoldOut.ToString());
                            // The caller's dictionary is cleared on the worker thread, and only
                            // after both server calls succeed. Any exception inside the thread is
                            // discarded, which leaves the dictionary uncleared.
                            dictUpdateSoldOutNumber.Clear();
                            PosClient.NoticeRefreshDishSoldOut();
                        }
                        catch (Exception)
                        {
                        }
                    };

                    System.Threading.Thread thread = new System.Threading.Thread(threadStart);
                    thread.IsBackground = true;
                    thread.Name = "PosClient(UpdateSoldOutNumber)";
                    thread.Start();
                }
                catch (Exception ex)
                {
                    // Only failures in creating or starting the thread reach this log.
                    Quavenor.Common.LogHelper.Error("菜品估清更新线程错误" + ex.ToString());
                }
            }
        }
        #endregion
    }
}
