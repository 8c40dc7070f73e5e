/*
 * Keeps one shared client for the POS service, local caches of branch, table, dish, bill, booking
 * and related lists, and static events that tell UI code when those caches change. The static
 * constructor opens the service client and starts three background threads. One thread asks
 * GetUpdatedCacheKey every 2 seconds which caches to refresh and reloads each through its Notice
 * method. Another polls network, cloud, server, printer, online bill and notice state every 2
 * seconds, and the third uploads local logs every 5 minutes. Each cache's last fetched data is
 * fingerprinted by MD5 in dataFingerprint; cached getters fetch lazily while no fingerprint
 * exists, and view lists of tables and dishes are derived from the raw lists and patched in place.
 * The remaining methods check for upgrades, download packages with resume and copy new files into
 * the application folder.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using EldeNia.WCFPosService;
using Quavenor.Common;
using System.Net;
using System.Xml;
using System.Windows;
using EldeNia.UIL.Custom;
using System.Threading;

using System.Net.NetworkInformation;
using EldeNia.UIL;
using static Quavenor.Services.DALContext;

namespace EldeNia
{
    /// <summary>
    /// Static, so every window shares one service client, one set of caches and one set of polling
    /// threads; the static constructor runs before the first use of any member.
    /// </summary>
    public static class PosClient
    {
        /// <summary>
        /// Set in the static constructor; when creating or opening it fails the error is only
        /// logged, so later calls through it can throw, and most callers here catch and log that.
        /// </summary>
        private static PosServiceClient posService;
        #region 事件

        /// <summary>
        /// Raised by NoticeUpdateTable after tables, zones and categories are reloaded. Every event
        /// in this class is raised with a fresh object as sender and null arguments, so handlers
        /// must read the new state from the static properties.
        /// </summary>
        public static event EventHandler ResetTableMallEvent;

        /// <summary>
        /// Raised after unfinished bills or bookings are reloaded and the view tables have been
        /// patched with their states.
        /// </summary>
        public static event EventHandler RefreshTableMallEvent;

        /// <summary>
        /// Raised after the branch is reloaded through the CurrentBranch setter, which has by then
        /// re-initialized the guest display and the booking cache.
        /// </summary>
        public static event EventHandler UpdateBranchEvent;

        /// <summary>
        /// Raised after DishCategoryList is reloaded; UpdateData follows it with a dish reload, so
        /// UpdateDishEvent fires right after.
        /// </summary>
        public static event EventHandler UpdateDishCategoryEvent;

        /// <summary>
        /// Raised after dishes, view dishes and the material list are rebuilt.
        /// </summary>
        public static event EventHandler UpdateDishEvent;

        #region 通知服务器更新(本地系统状态更新)
        /// <summary>
        /// Shared by the cloud, server, online bill count and notice count notices, so a handler
        /// cannot tell which value changed and should re-read IsCloudConnected, IsServerConnected,
        /// IsPrintError, NetBillCount and NoticeCount.
        /// </summary>
        public static event EventHandler UpdateStateEvent;

        /// <summary>
        /// Raised on every assignment of LoginedEmployee, even when the same employee or null is
        /// assigned.
        /// </summary>
        public static event EventHandler SwitchLoginedEmployeeEvent;

        public static event EventHandler ClosePosEvent;

        /// <summary>
        /// Raised after the sold-out list is fetched and the view dishes' remaining counts and
        /// sold-out flags are refreshed.
        /// </summary>
        public static event EventHandler RefreshDishSoldOutEvent;

        #endregion

        /// <summary>
        /// Raised by ShowUpdateProgressText after showProgressText holds the new line, which
        /// handlers read from that field.
        /// </summary>
        public static event EventHandler ShowUpdateProgressEvent;

        public static event EventHandler ShowUpdateProgressClearLineEvent;

        /// <summary>
        /// Raised every 2-second round by the state thread for as long as the service reports a
        /// print error, not only when the error first appears.
        /// </summary>
        public static event EventHandler NoticePrintWarningEvent;
        #endregion
        /// <summary>
        /// UpdateData maps a change in any of the three table keys to this one method, so all three
        /// lists are refetched; UpdateTableList also rebuilds view tables. If a fetch throws, the
        /// event is not raised and the exception reaches UpdateData's catch.
        /// </summary>
        public static void NoticeUpdateTable()
        {
            UpdateTableList();
            UpdateTableZoneList();
            UpdateTableCategoryList();
            if (ResetTableMallEvent != null)
            {
                ResetTableMallEvent(new object(), null);
            }
        }
        /// <summary>
        /// Refetches bookings, which also patches the view table states, then asks the table map to
        /// redraw.
        /// </summary>
        public static void NoticeUpdateBook()
        {
            UpdateCurrentBookList();
            if (RefreshTableMallEvent != null)
            {
                RefreshTableMallEvent(new object(), null);
            }
        }
        /// <summary>
        /// View tables must be patched before the event is raised so handlers redraw with the new
        /// bill states.
        /// </summary>
        public static void NoticeUpdateCurrentBill()
        {
            UpdateUnFinishedBillList();
            if (RefreshTableMallEvent != null)
            {
                RefreshTableMallEvent(new object(), null);
            }
        }
        /// <summary>
        /// Practice, taste and business hour changes only refresh their caches; no event is raised,
        /// so screens see the new lists on their next read.
        /// </summary>
        public static void NoticeUpdatePractice()
        {
            UpdatePracticeList();
        }
        public static void NoticeUpdateTaste()
        {
            UpdateTasteList();

        }
        public static void NoticeUpdateBusinessHours()
        {
            UpdateBusinessHoursList();
        }
        /// <summary>
        /// UpdateBranch goes through the CurrentBranch setter, so the guest display is reloaded and
        /// the booking cache refetched or dropped before this event fires.
        /// </summary>
        public static void NoticeUpdateBranch()
        {
            UpdateBranch();
            if (UpdateBranchEvent != null)
            {
                UpdateBranchEvent(new object(), null);
            }
        }
        /// <summary>
        /// Only raises the event; the printer state itself is kept by the state polling thread.
        /// </summary>
        public static void NoticeUpdateErrorPrint()
        {
            if (NoticePrintWarningEvent != null)
            {
                NoticePrintWarningEvent(new object(), null);
            }
        }
        /// <summary>
        /// Only categories are refetched here; view dish category names change once the following
        /// dish reload runs.
        /// </summary>
        public static void NoticeUpdateDishCategory()
        {
            UpdateDishCategoryList();
            if (UpdateDishCategoryEvent != null)
            {
                UpdateDishCategoryEvent(new object(), null);
            }
        }
        public static void NoticeUpdateDish()
        {
            UpdateDishList();
            if (UpdateDishEvent != null)
            {
                UpdateDishEvent(new object(), null);
            }
        }
        /// <summary>
        /// The sold-out fetch also updates the view dishes in place before handlers are told.
        /// </summary>
        public static void NoticeRefreshDishSoldOut()
        {
            UpdateDishSoldOutList();
            if (RefreshDishSoldOutEvent != null)
            {
                RefreshDishSoldOutEvent(new object(), null);
            }
        }
        #region 编辑状态
        /// <summary>
        /// The four state notices below all raise UpdateStateEvent and do nothing else.
        /// </summary>
        public static void NoticeUpdateCloudState()
        {
            if (UpdateStateEvent != null)
            {
                UpdateStateEvent(new object(), null);
            }
        }
        public static void NoticeUpdateServerState()
        {
            if (UpdateStateEvent != null)
            {
                UpdateStateEvent(new object(), null);
            }
        }
        public static void NoticeUpdateNetBillCount()
        {
            if (UpdateStateEvent != null)
            {
                UpdateStateEvent(new object(), null);
            }
        }
        
        public static void NoticeUpdateNoticeCount()
        {
            if (UpdateStateEvent != null)
            {
                UpdateStateEvent(new object(), null);
            }
        }
        public static void NoticeSwitchLoginedEmployee()
        {
            if (SwitchLoginedEmployeeEvent != null)
            {
                SwitchLoginedEmployeeEvent(new object(), null);
            }
        }
        public static void NoticeClosePosEvent()
        {
            if (ClosePosEvent != null)
            {
                ClosePosEvent(new object(), null);
            }
        }
        /// <summary>
        /// Exposes the shared client so other code calls the service through the same endpoint and
        /// connection.
        /// </summary>
        public static PosServiceClient PosService
        {
            get
            {
                return PosClient.posService;
            }
        }
        /// <summary>
        /// Null until a login assigns it.
        /// </summary>
        private static Employee loginedEmployee;
        /// <summary>
        /// Never returns null: with no one logged in, each read builds a new empty Employee, so
        /// changes made to that object are lost and two reads return different objects.
        /// </summary>
        public static Employee LoginedEmployee//外面需要处理非空
        {
            get
            {
                if (PosClient.loginedEmployee == null)
                {
                    return new Employee();
                }
                else
                {
                    return PosClient.loginedEmployee;
                }
            }
            // The event is raised synchronously on the assigning thread, after the field is
            // stored, so handlers already see the new employee.
            set
            {
                PosClient.loginedEmployee = value;
                PosClient.NoticeSwitchLoginedEmployee();
            }
        }

        /// <summary>
        /// Written only by the state thread, so it can lag real connectivity by up to one 2-second
        /// round.
        /// </summary>
        private static bool isCloudConnected = false;
        public static bool IsCloudConnected//云端状态
        {
            get
            {
                return PosClient.isCloudConnected;
            }
        }
        /// <summary>
        /// Mirrors NetworkInterface.GetIsNetworkAvailable from the state thread; a value assigned
        /// through the setter lasts until the next round finds it differs from the real
        /// availability and overwrites it.
        /// </summary>
        private static bool isNetConnected = false;
        public static bool IsNetConnected//外网状态
        {
            get
            {
                return PosClient.isNetConnected;
            }
            set
            {
                isNetConnected = value;
            }
        }

        //服务器状态
        private static bool isServerConnected = false;
        /// <summary>
        /// Set by CheckServerConnected and by every round of the state thread.
        /// </summary>
        public static bool IsServerConnected
        {
            get
            {
                return PosClient.isServerConnected;
            }
        }
        /// <summary>
        /// Probes the server with the cloud state call and ignores its result: any reply counts as
        /// connected, any exception as disconnected, logged by message only. Unlike the state
        /// thread, it raises no event.
        /// </summary>
        public static bool CheckServerConnected()
        {
            try
            {
                posService.Cloud_GetCloudState();
                PosClient.isServerConnected = true;
                return true;
            }
            catch (Exception ex)
            {
                PosClient.isServerConnected = false;
                LogHelper.Error(ex.Message);
                return false;
            }
        }
        //打印机状态
        private static bool isPrintError = false;
        /// <summary>
        /// Updated by the state thread only when the printer state reported by the service differs
        /// from the previous round.
        /// </summary>
        public static bool IsPrintError
        {
            get
            {
                return PosClient.isPrintError;
            }
        }
        //网上预订提醒
        private static int netBillCount;
        /// <summary>
        /// Count of waiting online bills from NetBill_GetWaitCount, refreshed every 2 seconds by
        /// the state thread.
        /// </summary>
        public static int NetBillCount
        {
            get
            {
                return PosClient.netBillCount;
            }
        }
        private static int noticeCount;
        /// <summary>
        /// Unread notice count from Cloud_GetNoticeUnReadCount, refreshed the same way.
        /// </summary>
        public static int NoticeCount
        {
            get
            {
                return PosClient.noticeCount;
            }
        }
        private static string quavenorMode;
        public static string QuaveNorMode
        {
            get
            {
                return PosClient.quavenorMode;
            }
            set
            {
                PosClient.quavenorMode = value;
            }
        }
        /// <summary>
        /// True while no branch is loaded; otherwise only a GenerateSerialNumberWay of 1 means
        /// automatic numbering. It reads the field, not CurrentBranch, so it never triggers a
        /// branch fetch.
        /// </summary>
        public static bool IsAutoSerialNumber
        {
            get
            {
                if (PosClient.currentBranch == null)
                {
                    return true;
                }
                return PosClient.currentBranch.GenerateSerialNumberWay.Equals(1);
            }
        }

        /// <summary>
        /// Prefers the version of the EldeNia assembly; if reading it throws, it asks the server
        /// for its version, and if that fails too it returns a fixed placeholder text. CheckUpgrade
        /// splits this value on dots, so the placeholder yields a single part.
        /// </summary>
        public static string ClientVersion
        {
            get
            {
                try
                {
                    AssemblyInfoHelper helper = new AssemblyInfoHelper("EldeNia");
                    return helper.Version;
                }
                catch (Exception)
                {
                    try
                    {
                        return posService.GetServerVersion();
                    }
                    catch (Exception)
                    {
                    }
                    return "未获取";
                }
            }
        }
        #region 副显示屏
        /// <summary>
        /// Opens the guest display on the branch's port and rate; runs on every CurrentBranch
        /// assignment, so each branch reload re-initializes it. Errors are logged and swallowed so
        /// a display fault does not stop the branch assignment.
        /// </summary>
        private static void LoadGuestLCD(Branch setBranch)
        {
            try
            {
                if (setBranch == null || !setBranch.CanSecondDisplay)
                {
                    return;
                }

                GuestLCDHelper.InitGuestLCD(setBranch.SecondDisplayPort, setBranch.SecondDisplayRate);

            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
        }
        /// <summary>
        /// 副显示屏显示
        /// </summary>
        public static void GuestLCDDisplay(string data,GuestLCDHelper.EnumType enumGuestLcdDisplayType)
        {
            // Each call starts its own background thread so serial output does not block the
            // caller; two quick calls can therefore finish in either order. The thread reads the
            // currentBranch field, so it never triggers a branch fetch and does nothing until a
            // branch is loaded.
            Thread displayLCD = new Thread(() =>
            {
                try
                {
                    if (currentBranch == null || !currentBranch.CanSecondDisplay)
                    {
                        return;
                    }

                    // Blank or whitespace text switches the display to its welcome screen instead
                    // of showing data.
                    if (string.IsNullOrWhiteSpace(data))
                    {
                        GuestLCDHelper.DisplayWelcome();
                    }
                    else
                    {
                        GuestLCDHelper.Display(data, enumGuestLcdDisplayType);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex.ToString());
                }
            });
            displayLCD.Name = "PosClient(DisplayLCD)";
            // Background threads do not keep the process alive when the application exits.
            displayLCD.IsBackground = true;
            displayLCD.Start();
        }
        #endregion
        #endregion

        /// <summary>
        /// Runs once before the first use of any member. Start sits outside the try, so the polling
        /// threads run even when the client could not be opened; their service calls then fail each
        /// round and are logged.
        /// </summary>
        static PosClient()
        {
            try
            {
                WSHttpBinding wsHttpBinding = new System.ServiceModel.WSHttpBinding();
                wsHttpBinding.MaxReceivedMessageSize = 12000000L;
                wsHttpBinding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas()
                {
                    MaxStringContentLength = int.MaxValue
                };
                wsHttpBinding.Security.Mode = System.ServiceModel.SecurityMode.None;

                System.ServiceModel.EndpointAddress ea = new System.ServiceModel.EndpointAddress(string.Format("http://{0}:{1}/PosService", AppConfig.ServerIP, AppConfig.ServerPort));

                posService = new PosServiceClient();
                posService.Endpoint.Address = ea;
                posService.Open();
            }
            catch (Exception ex)
            {
                Quavenor.Common.LogHelper.Error(ex.Message);
            }
            Start();
        }

        /// <summary>
        /// Each call starts three new endless threads, so calling it again after the static
        /// constructor doubles all polling.
        /// </summary>
        public static void Start()
        {
            Interval_UpdateData();
            Interval_UpdateState();
            Interval_UploadLog();
        }
        
        #region 缓存

        /// <summary>
        /// Maps each cache key to the MD5 of its last fetched data. A present key means that cache
        /// was loaded at least once, which is what the lazy getters test; UpdateData sends a copy
        /// of the whole map to the service. Every access locks the dictionary itself because the
        /// polling threads and UI threads use it together.
        /// </summary>
        private static Dictionary<EnumCache, string> dataFingerprint=new Dictionary<EnumCache, string>();
        //餐台
        private static IList<Table> tableList = null;
        /// <summary>
        /// Fetches on first read, while no Table fingerprint exists; afterwards returns the cached
        /// list, which only the polling thread or explicit Update calls replace. A null fetch
        /// result becomes an empty list stored in the field, and a throwing fetch propagates out of
        /// the getter.
        /// </summary>
        public static IList<Table> TableList
        {
            get
            {
                if (!HasDataFingerprint(EnumCache.Table))
                {
                    UpdateTableList();
                }
                if (tableList == null)
                {
                    tableList = new List<Table>();
                }
                return tableList;
            }
        }
        //餐台类型
        private static IList<TableCategory> tableCategoryList = null;
        /// <summary>
        /// Same lazy pattern as TableList, keyed by TableCategoryList.
        /// </summary>
        public static IList<TableCategory> TableCategoryList
        {
            get
            {
                if (!HasDataFingerprint(EnumCache.TableCategoryList))
                {
                    UpdateTableCategoryList();
                }
                if (tableCategoryList == null)
                {
                    tableCategoryList = new List<TableCategory>();
                }
                return tableCategoryList;
            }
        }
        //口味
        private static IList<Taste> tasteList = null;
        /// <summary>
        /// Same lazy pattern, keyed by Taste.
        /// </summary>
        public static IList<Taste> TasteList
        {
            get
            {
                if (!HasDataFingerprint(EnumCache.Taste))
                {
                    UpdateTasteList();
                }
                if (tasteList == null)
                {
                    tasteList = new List<Taste>();
                }
                return tasteList;
            }
        }
        //做法
        private static IList<Practice> practiceList = null;
        //做法
        public static IList<Practice> PracticeList
        {
            get
            {
                if (!HasDataFingerprint(EnumCache.Practice))
                {
                    UpdatePracticeList();
                }
                if (practiceList == null)
                {
                    practiceList = new List<Practice>();
                }
                return practiceList;
            }

        }
        //餐台区域
        private static IList<TableZone> tableZoneList = null;

        /// <summary>
        /// Same lazy pattern, keyed by TableZone.
        /// </summary>
        public static IList<TableZone> TableZoneList
        {
            get
            {
                if (!HasDataFingerprint(EnumCache.TableZone))
                {
                    UpdateTableZoneList();
                }
                if (tableZoneList == null)
                {
                    tableZoneList = new List<TableZone>();
                }
                return tableZoneList;
            }

        }
        /// <summary>
        /// Created on the first read of ViewTableList; while it is null, both patch methods return
        /// without doing anything.
        /// </summary>
        private static List<ViewTable> viewTableList = null;
        /// <summary>
        /// Every read returns a new list sorted by CategoryId then Pos, so adding or removing items
        /// on the result leaves the cache alone, but property changes on its items reach the cached
        /// objects.
        /// </summary>
        public static List<ViewTable> ViewTableList
        {
            get
            {
                if (viewTableList == null)
                {
                    viewTableList = new List<ViewTable>();
                    // Fills the new empty list from TableList plus the current bill and booking
                    // states.
                    ResetViewTableList();//初始化视图餐台list
                }
                return viewTableList.OrderBy(t => t.CategoryId).ThenBy(t => t.Pos).ToList();
            }
        }
        /// <summary>
        /// Patches the states of existing view tables only and never adds or removes entries. It
        /// reads the tableList field directly, so tables must already be loaded, and it calls the
        /// service for booked tables on every run.
        /// </summary>
        private static void UpdateViewTableList()
        {
            if (viewTableList == null)
            {
                return;
            }

            Dictionary<int, Table> tabledict = new Dictionary<int, Table>();
            foreach (Table table in PosClient.tableList)
            {
                // Dictionary.Add throws on a repeated table Id, which aborts the whole patch.
                tabledict.Add(table.Id, table);//不会为空
            }
            var unFinishBills = PosClient.UnFinishedBillList;
            var unFinishBooks = posService.GetViewBookTableList();

            // Bills come before bookings in the concatenation; bookings get State 4 plus their
            // booking id, arrival time and customer name.
            var stateTableList = unFinishBills.Select(bt =>
                    new ViewTable() { Id = bt.TableId, State = bt.State, MaxSeats = bt.CustomerNumber, OpenTime = bt.StartTime })
                .Concat(unFinishBooks.Select(bt2 => new ViewTable() { Id = bt2.TableId, State = 4, MaxSeats = bt2.Number, OpenTime = null, BookId = bt2.BookId, BookArriveTime = bt2.ArriveTime, BookCustomName = bt2.CustomerName })).ToList();
            Dictionary<int, ViewTable> stateTableDict = new Dictionary<int, ViewTable>();
            foreach (var stateTable in stateTableList)
            {
                // Keeps the first entry per table, so an unfinished bill outweighs a booking on
                // the same table. Example: table 7 with a bill in State 2 and a booking ends with
                // State 2 and no booking fields copied.
                if (!stateTableDict.ContainsKey(stateTable.Id))
                {
                    stateTableDict.Add(stateTable.Id, stateTable);
                }
            }
            // Goes through the property, which returns a sorted copy holding the cached objects,
            // so the assignments below still change the cache.
            IList<ViewTable> list = ViewTableList;
            int tableId = 0;
            for (int i = 0; i < list.Count; i++)
            {
                tableId = list[i].Id;
                if (stateTableDict.ContainsKey(tableId))
                {
                    list[i].State = stateTableDict[tableId].State;
                    list[i].MaxSeats = stateTableDict[tableId].MaxSeats;
                    list[i].OpenTime = stateTableDict[tableId].OpenTime;
                    // Booking fields are copied only from booking entries; for bill entries the
                    // view table keeps whatever booking fields it had.
                    if (stateTableDict[tableId].State == 4)
                    {
                        list[i].BookId = stateTableDict[tableId].BookId;
                        list[i].BookCustomName = stateTableDict[tableId].BookCustomName;
                        list[i].BookArriveTime = stateTableDict[tableId].BookArriveTime;
                    }
                }
                else
                {
                    // Tables with neither a bill nor a booking fall back to the table's own seats
                    // and state, with no open time.
                    if (tabledict.ContainsKey(tableId))
                    {
                        list[i].MaxSeats = tabledict[tableId].MaxSeats;
                        list[i].State = tabledict[tableId].State;
                        list[i].OpenTime = null;
                    }
                }

            }
        }
        /// <summary>
        /// Syncs view tables with TableList: adds a view table for each new table and copies layout
        /// and pricing fields onto existing ones, then applies bill and booking states. Entries are
        /// only added or updated here.
        /// </summary>
        private static void ResetViewTableList()
        {
            if (viewTableList == null)
            {
                return;
            }
            //校验桌台列表
            foreach (Table table in TableList)
            {
                Table table1 = table;
                // A linear search per table, so the cost grows with the square of the table count.
                ViewTable viewTable = viewTableList.FirstOrDefault(vt => vt.Id.Equals(table1.Id));
                if (viewTable == null)
                {
                    viewTableList.Add(ViewTable.CopyToViewTable(table));
                    continue;
                }
                viewTable.CBTMinute = table.CBTMinute;
                viewTable.CBTOverMinute = table.CBTOverMinute;
                viewTable.CategoryId = table.CategoryId;
                viewTable.IsChargeByTime = table.IsChargeByTime;
                viewTable.MaxSeats = table.MaxSeats;
                viewTable.MinimumConsumption = table.MinimumConsumption;
                viewTable.MinimumType = table.MinimumType;
                viewTable.Name = table.Name;
                viewTable.Pos = table.Pos;
                viewTable.Seats = table.Seats;
                viewTable.TableZoneId = table.TableZoneId;
            }
            var currentBills = UnFinishedBillList;
            var currentBooks = posService.GetViewBookTableList();
            // Same bill-then-booking sequence as in UpdateViewTableList, with bookings again
            // marked State 4.
            var stateTableList = (currentBills.Select(bt =>
                    new ViewTable() { Id = bt.TableId, State = bt.State, MaxSeats = bt.CustomerNumber, OpenTime = bt.StartTime })
                .Concat(currentBooks.Select(bt2 => new ViewTable() { Id = bt2.TableId, State = 4, MaxSeats = bt2.Number, OpenTime = null, BookId = bt2.BookId, BookArriveTime = bt2.ArriveTime, BookCustomName = bt2.CustomerName }))).ToList();
            // Here each entry overwrites the one before, so for a table with both a bill and a
            // booking the later booking entry wins. Booking fields are copied from bill entries
            // too, where they hold the ViewTable defaults.
            foreach (var stateTable in stateTableList)
            {
                var stateTable1 = stateTable;
                var existedTable = viewTableList.FirstOrDefault(t => t.Id.Equals(stateTable1.Id));
                if (existedTable != null)
                {
                    existedTable.MaxSeats = stateTable.MaxSeats;
                    existedTable.State = stateTable.State;
                    existedTable.OpenTime = stateTable.OpenTime;
                    existedTable.BookId = stateTable.BookId;
                    existedTable.BookCustomName = stateTable.BookCustomName;
                    existedTable.BookArriveTime = stateTable.BookArriveTime;
                }
            }
        }


        private static IList<Bill> unFinishedBillList = null;
        /// <summary>
        /// Same lazy pattern; view table building reads it, and CheckUpgrade refuses a database
        /// upgrade while it holds any bill.
        /// </summary>
        public static IList<Bill> UnFinishedBillList
        {
            get
            {
                if (!HasDataFingerprint(EnumCache.UnFinishedBillList))
                {
                    UpdateUnFinishedBillList();
                }
                if (unFinishedBillList == null)
                {
                    unFinishedBillList = new List<Bill>();
                }
                return unFinishedBillList;
            }
        }

        //预订单
        private static IList<Book> currentBookList = null;//包括历史未消费的预订单
        /// <summary>
        /// Also filled by the CurrentBranch setter when the branch has IsMBook set; otherwise that
        /// setter removes the Book fingerprint, so the next read here fetches again.
        /// </summary>
        public static IList<Book> CurrentBookList
        {
            get
            {
                if (!HasDataFingerprint(EnumCache.Book))
                {
                    UpdateCurrentBookList();
                }
                if (currentBookList == null)
                {
                    currentBookList = new List<Book>();
                }
                return currentBookList;
            }
        }

        /// <summary>
        /// Sold-out dishes from GetDishSoldList; their Id, RemainNumber and IsSoldout feed the view
        /// dishes.
        /// </summary>
        private static IList<Dish> dishSoldoutList = null;
        //估清项
        public static IList<Dish> DishSoldoutList
        {
            get
            {
                if (!HasDataFingerprint(EnumCache.DishSoldOut))
                {
                    UpdateDishSoldOutList();
                }
                if (dishSoldoutList == null)
                {
                    dishSoldoutList = new List<Dish>();
                }
                return dishSoldoutList;
            }
        }

        /// <summary>
        /// Built from DishList on first read and again on every dish reload; it has no fingerprint
        /// of its own.
        /// </summary>
        private static IList<Dish> materialDishList = null;
        //原料
        public static IList<Dish> MaterialDishList
        {
            get
            {
                if (materialDishList == null)
                {
                    ResetMaterialDishList();
                }
                return materialDishList;
            }

        }
        //菜品分类
        private static IList<DishCategory> dishCategoryList = null;
        /// <summary>
        /// The setter replaces the cache without updating the fingerprint or the view dishes.
        /// </summary>
        public static IList<DishCategory> DishCategoryList
        {
            get
            {
                if (!HasDataFingerprint(EnumCache.DishCategory))
                {
                    UpdateDishCategoryList();
                }
                if (dishCategoryList == null)
                {
                    dishCategoryList = new List<DishCategory>();
                }
                return dishCategoryList;
            }
            set { dishCategoryList = value; }
        }
        //菜品
        private static IList<Dish> dishList = null;
        /// <summary>
        /// The setter stores the list only; the view dishes and material list are rebuilt by
        /// UpdateDishList, not here.
        /// </summary>
        public static IList<Dish> DishList
        {
            get
            {
                if (!HasDataFingerprint(EnumCache.Dish))
                {
                    UpdateDishList();
                }
                if (dishList == null)
                {
                    dishList = new List<Dish>();
                }
                return dishList;
            }
            set { dishList = value; }
        }
        //视图菜品
        private static IList<ViewDish> viewDishList = null;
        /// <summary>
        /// Never fetches by itself: it stays empty until UpdateDishList runs, for example through
        /// the first read of DishList.
        /// </summary>
        public static IList<ViewDish> ViewDishList
        {
            get
            {
                if (viewDishList == null)
                {
                    viewDishList = new List<ViewDish>();
                }
                return viewDishList;
            }
        }
        #region 营业时间 - 批量操作
        //单次查询，或云端查询策略
        //service:2.4+ 改为缓存
        private static List<BusinessHours> businessHoursList = null;
        /// <summary>
        /// Same lazy pattern, keyed by BusinessHours, filled from GetAllBusinessHours.
        /// </summary>
        public static List<BusinessHours> BusinessHoursList
        {
            get
            {
                if (!HasDataFingerprint(EnumCache.BusinessHours))
                {
                    UpdateBusinessHoursList();
                }
                if (businessHoursList == null)
                {
                    businessHoursList = new List<BusinessHours>();
                }
                return businessHoursList;
            }
        }
        #endregion
        /// <summary>
        /// After a fetch that returns no branch, the getter stores a placeholder here, so code
        /// reading the field sees a non-null branch from then on.
        /// </summary>
        private static Branch currentBranch = null;
        public static Branch CurrentBranch
        {
            // When the fetch returned null, stores and returns a placeholder Branch with Id 0 and
            // a fixed name. It is written to the field directly, so no display load or fingerprint
            // change follows.
            get
            {
                if (!HasDataFingerprint(EnumCache.Branch))
                {
                    UpdateBranch();
                }
                if (currentBranch == null)
                {
                    currentBranch = new Branch();
                    currentBranch.Name = "未注册";
                    currentBranch.Id = 0;
                }
                return currentBranch;
            }
            // The field is set first because LoadGuestLCD and the MD5 both read the new branch,
            // and the Branch fingerprint is stored before the booking cache is handled. A null
            // branch keeps its fingerprint but drops the Book one.
            set
            {
                currentBranch = value;
                //20170102 加载光显屏
                LoadGuestLCD(currentBranch);

                //给缓存赋值
                lock (dataFingerprint)
                {
                    if (!dataFingerprint.ContainsKey(EnumCache.Branch))
                    {
                        dataFingerprint.Add(EnumCache.Branch, MD5Helper.GetMD5(currentBranch));
                    }
                    else
                    {
                        dataFingerprint[EnumCache.Branch] = MD5Helper.GetMD5(currentBranch);
                    }
                }

                //如果是null,判断后续请求大多为null，不存在机会请求了，需删除掉。
                if (currentBranch == null)
                {
                    lock (dataFingerprint)
                    {
                        dataFingerprint.Remove(EnumCache.Book);
                    }
                    return;
                }
                // Branches with IsMBook preload bookings and record their fingerprint from
                // GetViewBookList; other branches drop the Book fingerprint so CurrentBookList
                // fetches on its next read.
                if (currentBranch.IsMBook == true)
                {
                    currentBookList = posService.GetBookList();
                    AddDataFingerprint(EnumCache.Book, MD5Helper.GetMD5(posService.GetViewBookList()));
                }
                else
                {
                    lock (dataFingerprint)
                    {
                        dataFingerprint.Remove(EnumCache.Book);
                    }
                }
            }
        }
        #endregion
        public static ObservableCollection<AssistantMap> CurrentAssistantMaps;
        public static ObservableCollection<Assistant> CurrentAssistants;
        #region 进度条
        /// <summary>
        /// Last progress line, prefixed with a local timestamp and a tab; ShowUpdateProgressEvent
        /// handlers read it from here.
        /// </summary>
        public static string showProgressText;
        /// <summary>
        /// Sleeps 100 ms on the calling thread after raising the event, so a run of N lines takes
        /// at least N × 100 ms.
        /// </summary>
        private static void ShowUpdateProgressText(String text)
        {
            showProgressText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + text;
            ShowUpdateProgress(new object(), new EventArgs());
            Thread.Sleep(100);
        }
        private static void ShowUpdateProgress(Object sender, EventArgs e)
        {
            if (ShowUpdateProgressEvent != null)
            {
                ShowUpdateProgressEvent(sender, e);
            }
        }
        private static void ShowUpdateProgressClearLine()
        {
            ShowUpdateProgressClearLine(new object(), new EventArgs());
        }
        private static void ShowUpdateProgressClearLine(Object sender, EventArgs e)
        {
            if (ShowUpdateProgressClearLineEvent != null)
            {
                ShowUpdateProgressClearLineEvent(sender, e);
            }
        }
        #endregion

        #region 数据更新(同步）
        /// <summary>
        /// Held for a whole UpdateData round, so two rounds never overlap; the public Update
        /// methods do not take it.
        /// </summary>
        private static Object lockUpdateData=new object();

        #region UpdateData

        /// <summary>
        /// The setter already records the Branch fingerprint; this stores the same MD5 again after
        /// the booking handling.
        /// </summary>
        public static void UpdateBranch()
        {
            CurrentBranch = posService.GetBranch();
            AddDataFingerprint(EnumCache.Branch, MD5Helper.GetMD5(currentBranch));
        }
        /// <summary>
        /// Inserts or replaces under the dictionary's lock, the same lock UpdateData takes while
        /// copying the map.
        /// </summary>
        private static void AddDataFingerprint(EnumCache key, String md5)
        {
            lock (dataFingerprint)
            {
                if (dataFingerprint.ContainsKey(key))
                {
                    dataFingerprint[key] = md5;
                }
                else
                {
                    dataFingerprint.Add(key, md5);
                }
            }
        }
        /// <summary>
        /// Only the presence of a key, not its value, decides whether a lazy getter fetches.
        /// </summary>
        private static bool HasDataFingerprint(EnumCache key)
        {
            lock (dataFingerprint)
            {
                return dataFingerprint.ContainsKey(key);
            }
        }
        /// <summary>
        /// The fingerprint is stored before ResetViewTableList reads TableList, which keeps that
        /// read from fetching the tables a second time.
        /// </summary>
        public static void UpdateTableList()
        {
            tableList = posService.GetTableList();
            AddDataFingerprint(EnumCache.Table, MD5Helper.GetMD5(tableList));
            ResetViewTableList();
            //tableList添加后，继续更新视图餐台列表
        }
        public static void UpdateTableCategoryList()
        {
            tableCategoryList = posService.GetTableCategoryList();
            AddDataFingerprint(EnumCache.TableCategoryList, MD5Helper.GetMD5(tableCategoryList));
        }
        public static void UpdateTasteList()
        {
            tasteList = posService.GetTasteList();
            AddDataFingerprint(EnumCache.Taste, MD5Helper.GetMD5(tasteList));
        }
        public static void UpdatePracticeList()
        {
            practiceList = posService.GetPracticeList();
            AddDataFingerprint(EnumCache.Practice, MD5Helper.GetMD5(practiceList));
        }
        public static void UpdateTableZoneList()
        {
            tableZoneList = posService.GetTableZoneList();
            AddDataFingerprint(EnumCache.TableZone, MD5Helper.GetMD5(tableZoneList));
        }
        /// <summary>
        /// After the fetch, patches view tables, which calls the service once more for booked
        /// tables.
        /// </summary>
        public static void UpdateUnFinishedBillList()
        {
            unFinishedBillList = posService.GetUnFinishedBillList();
            AddDataFingerprint(EnumCache.UnFinishedBillList, MD5Helper.GetMD5(unFinishedBillList));
            UpdateViewTableList();
        }
        /// <summary>
        /// Same flow as the bill refresh; the fingerprint here is the MD5 of the GetBookList result
        /// itself.
        /// </summary>
        public static void UpdateCurrentBookList()
        {
            List<Book> result = posService.GetBookList();
            currentBookList = result;
            AddDataFingerprint(EnumCache.Book, MD5Helper.GetMD5(result));
            UpdateViewTableList();
        }
        /// <summary>
        /// Refreshes the view dishes' remaining counts right after the fetch.
        /// </summary>
        public static void UpdateDishSoldOutList()
        {
            dishSoldoutList = posService.GetDishSoldList();
            AddDataFingerprint(EnumCache.DishSoldOut, MD5Helper.GetMD5(dishSoldoutList));
            UpdateViewDishList();
        }
        /// <summary>
        /// GetDishList is called with 0; view dishes and then the material list are derived from
        /// the new list in that order.
        /// </summary>
        public static void UpdateDishList()
        {
            dishList = posService.GetDishList(0);
            AddDataFingerprint(EnumCache.Dish, MD5Helper.GetMD5(dishList));
            ResetViewDishList();//更新视图菜品列表
            ResetMaterialDishList();
        }
        /// <summary>
        /// Merges DishList into the existing view dishes, so existing ViewDish objects are kept and
        /// changed in place; an empty or missing view list is built from scratch instead.
        /// </summary>
        private static void ResetViewDishList()
        {
            if (viewDishList == null||!viewDishList.Any())
            {
                InitViewDishList();
                return;
            }
            foreach (var dish in DishList)
            {
                #region 新建或修改
                // Matches by Id first; if the dish's category is not in DishCategoryList, the old
                // category name is kept.
                if (viewDishList.Any(v => v.Id.Equals(dish.Id)))
                {
                    //存在则修改
                    ViewDish viewDish = viewDishList.FirstOrDefault(v => v.Id.Equals(dish.Id));
                    string categoryName = null;
                    var dc = DishCategoryList.FirstOrDefault(c => c.Id.Equals(dish.CategoryId));
                    if (dc != null)
                    {
                        categoryName = dc.Name;
                    }
                    else
                    {
                        categoryName = viewDish.CategoryName;
                    }
                    viewDish.No = dish.No;
                    viewDish.DiscountRate = dish.DiscountRate;
                    viewDish.IsScore = dish.IsScore;
                    viewDish.IsDiscount = dish.IsDiscount;
                    viewDish.Approach = dish.Approach;
                    viewDish.IsPackage = dish.IsPackage;
                    viewDish.SearchPath = dish.SearchPath;
                    viewDish.IsNew = dish.IsNew;
                    viewDish.Pinyin = dish.Pinyin;
                    viewDish.Price = dish.Price;
                    viewDish.Name2 = dish.Name2;
                    viewDish.Name3 = dish.Name3;
                    viewDish.Name1 = dish.Name1;
                    viewDish.Name = dish.Name;
                    viewDish.ShowedMemberPrice = dish.ShowedMemberPrice;
                    viewDish.IsMaterial = dish.IsMaterial;
                    viewDish.ImageName = dish.ImageName;
                    viewDish.Memo = dish.Memo;
                    viewDish.IsRecommended = dish.IsRecommended;
                    viewDish.CategoryId = dish.CategoryId;
                    viewDish.Code = dish.Code;
                    viewDish.Weight = dish.Weight;
                    viewDish.Taste = dish.Taste;
                    viewDish.IsCustomPrice = dish.IsCustomPrice;
                    viewDish.Id = dish.Id;
                    viewDish.ScoreRate = dish.ScoreRate;
                    viewDish.IsMinimumConsumption = dish.IsMinimumConsumption;
                    viewDish.Unit = dish.Unit;
                    viewDish.CategoryName = categoryName;
                }
                #endregion
                else
                {
                    //ViewDish相同
                    ViewDish viewDish = viewDishList.FirstOrDefault(v => v.Name.Equals(dish.Name) && v.Price.Equals(dish.Price) && v.Unit.Equals(dish.Unit));
                    // Without an Id match, an entry with equal Name, Price and Unit is taken over,
                    // Id included, so a dish returning under a new Id reuses that view object;
                    // otherwise a new one is added. An unknown category gives a null name here.
                    string categoryName = null;
                    var dc = DishCategoryList.FirstOrDefault(c => c.Id.Equals(dish.CategoryId));
                    if (dc != null)
                    {
                        categoryName = dc.Name;
                    }
                    if (viewDish == null)
                    {
                        viewDish = ViewDish.CopyToViewDish(dish, categoryName);
                        viewDishList.Add(viewDish);
                    }
                    else
                    {
                        viewDish.No = dish.No;
                        viewDish.DiscountRate = dish.DiscountRate;
                        viewDish.IsScore = dish.IsScore;
                        viewDish.IsDiscount = dish.IsDiscount;
                        viewDish.Approach = dish.Approach;
                        viewDish.IsPackage = dish.IsPackage;
                        viewDish.SearchPath = dish.SearchPath;
                        viewDish.IsNew = dish.IsNew;
                        viewDish.Pinyin = dish.Pinyin;
                        viewDish.Price = dish.Price;
                        viewDish.Name2 = dish.Name2;
                        viewDish.Name3 = dish.Name3;
                        viewDish.Name1 = dish.Name1;
                        viewDish.Name = dish.Name;
                        viewDish.ShowedMemberPrice = dish.ShowedMemberPrice;
                        viewDish.IsMaterial = dish.IsMaterial;
                        viewDish.ImageName = dish.ImageName;
                        viewDish.Memo = dish.Memo;
                        viewDish.IsRecommended = dish.IsRecommended;
                        viewDish.CategoryId = dish.CategoryId;
                        viewDish.Code = dish.Code;
                        viewDish.Weight = dish.Weight;
                        viewDish.Taste = dish.Taste;
                        viewDish.IsCustomPrice = dish.IsCustomPrice;
                        viewDish.Id = dish.Id;
                        viewDish.ScoreRate = dish.ScoreRate;
                        viewDish.IsMinimumConsumption = dish.IsMinimumConsumption;
                        viewDish.Unit = dish.Unit;
                        viewDish.CategoryName = categoryName;
                    }
                }
            }
            #region 删除多余
            //复制一份出来，如果删除会报错。
            var list = new ViewDish[ViewDishList.Count];
            // Removal walks a copied array because removing from a List while foreach enumerates
            // it throws InvalidOperationException.
            ViewDishList.CopyTo(list, 0);
            foreach (var viewDish in list)
            {
                //不存在则删除
                if (!DishList.Any(v => v.Id.Equals(viewDish.Id)))
                {
                    // View dishes whose Id no longer appears in DishList are dropped; each check
                    // scans DishList, so cost grows with both counts.
                    ViewDishList.Remove(viewDish);
                }
            }
            #endregion
        }
        //更新ViewDishList
        private static void InitViewDishList()
        {
            // Dictionary.Add throws if the sold-out list repeats a dish Id, which aborts the
            // rebuild and leaves the old view list in place.
            Dictionary<int, Dish> dishSoldoutDict = new Dictionary<int, Dish>();
            foreach (Dish dish in DishSoldoutList)
            {
                dishSoldoutDict.Add(dish.Id, dish);
            }

            // Built in a local list and assigned at the end, so readers see either the old list or
            // the complete new one.
            List<ViewDish> list = new List<ViewDish>();
            foreach (Dish dish in DishList)
            {
                string categoryName = null;
                var dc = DishCategoryList.FirstOrDefault(c => c.Id.Equals(dish.CategoryId));
                if (dc != null)
                {
                    categoryName = dc.Name;
                }
                var viewDish = ViewDish.CopyToViewDish(dish, categoryName);
                if (dishSoldoutDict.ContainsKey(dish.Id))
                {
                    viewDish.RemainNumber = dishSoldoutDict[dish.Id].RemainNumber;
                    //到本地时会减去悦点估清以及整点推送估清
                    viewDish.IsSoldout = dishSoldoutDict[dish.Id].IsSoldout;
                }
                list.Add(viewDish);
            }
            viewDishList = list;
        }

        private static void ResetMaterialDishList()
        {
            // A snapshot of DishList filtered by IsMaterial; later changes to DishList show up
            // only after the next reset.
            List<Dish> newDishList = DishList.Where(d => d.IsMaterial == true).ToList();
            //20150107 原料列表去掉时间依赖
            materialDishList = newDishList;
        }
        /// <summary>
        /// Applies sold-out data to the existing view dishes in place; it neither adds nor removes
        /// entries.
        /// </summary>
        private static void UpdateViewDishList()
        {
            Dictionary<int, Dish> dishSoldoutDict = new Dictionary<int, Dish>();
            foreach (Dish dish in DishSoldoutList)
            {
                dishSoldoutDict.Add(dish.Id, dish);
            }
            //本地估清菜detail
            Dictionary<int, float> currentSoldoutDict = DishSoldoutHelper.CurrentSoldoutDict;
            int dishId = 0;
            IList<ViewDish> list = ViewDishList;
            for (int i = 0; i < list.Count; i++)
            {
                dishId = list[i].Id;
                if (dishSoldoutDict.ContainsKey(dishId))
                {
                    var remainNumber = dishSoldoutDict[dishId].RemainNumber;//后台估清减去点餐池等！
                    // Subtracts the local count for the dish, truncated to an int. Example: a
                    // server remainder of 10 and a local count of 2.5 give 10 − 2 = 8.
                    if (currentSoldoutDict.ContainsKey(dishId))
                    {
                        remainNumber -= (int)currentSoldoutDict[dishId];
                    }
                    list[i].RemainNumber = remainNumber;
                    //到本地时会减去悦点估清以及整点推送估清以及本地估清列表
                    list[i].IsSoldout = dishSoldoutDict[dishId].IsSoldout;
                }
                else
                {
                    // Dishes missing from the sold-out list are reset to 0 remaining and not sold
                    // out, which clears earlier marks.
                    list[i].RemainNumber = 0;
                    list[i].IsSoldout = false;
                }
            }
        }
        public static void UpdateDishCategoryList()
        {
            dishCategoryList = posService.GetDishCategoryList();
            AddDataFingerprint(EnumCache.DishCategory, MD5Helper.GetMD5(dishCategoryList));
        }
        public static void UpdateBusinessHoursList()
        {
            businessHoursList = posService.GetAllBusinessHours();
            AddDataFingerprint(EnumCache.BusinessHours, MD5Helper.GetMD5(businessHoursList));
        }
        #endregion
        /// <summary>
        /// Starts one background thread that polls every 2 seconds until the process ends. Each
        /// round checks, in order, network, cloud and server, printer error, waiting online bills
        /// and unread notices; an exception in a later check skips the rest of that round. All
        /// events here are raised on this thread.
        /// </summary>
        internal static void Interval_UpdateState()
        {
            try
            {
                Thread syncTask = new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            try
                            {
                                #region 检测内网连接
                                // A change in network availability raises UpdateStateEvent through
                                // NoticeUpdateCloudState.
                                bool isNetC = NetworkInterface.GetIsNetworkAvailable();
                                if (isNetC != isNetConnected)
                                {
                                    isNetConnected = isNetC;
                                    NoticeUpdateCloudState();
                                }
                                #endregion
                                #region 检测云端连接
                                bool cloudStateTemp;
                                try
                                {
                                    cloudStateTemp = true;
                                    // The cloud call doubles as the server probe: any reply marks
                                    // the server connected. With no network no call is made, cloud
                                    // becomes false and the server flag is still set true.
                                    if (isNetConnected)
                                    {
                                        cloudStateTemp = posService.Cloud_GetCloudState();
                                    }
                                    else
                                    {
                                        cloudStateTemp = false;
                                    }
                                    if (isCloudConnected != cloudStateTemp)
                                    {
                                        isCloudConnected = cloudStateTemp;
                                        NoticeUpdateCloudState();
                                    }
                                    isServerConnected = true;
                                }
                                catch (Exception ex)
                                {
                                    // Raises UpdateStateEvent on every failing round, not only
                                    // when the server flag changes.
                                    isServerConnected = false;
                                    NoticeUpdateServerState();
                                    LogHelper.Error(ex.Message);
                                }
                                #endregion
                                #region 打印机状态
                                // The print warning fires every round while the error lasts; the
                                // state event only when the flag changes.
                                bool printErrorTemp = posService.Printer_IsPrintError();
                                if (printErrorTemp)
                                {
                                    NoticeUpdateErrorPrint();
                                }
                                if (isPrintError != printErrorTemp)
                                {
                                    isPrintError = printErrorTemp;
                                    NoticeUpdateCloudState();
                                }
                                #endregion
                                #region 网上预定
                                int hostBookCountTemp = posService.NetBill_GetWaitCount();
                                // The event fires only when the count differs from the last round,
                                // so 0 followed by 3, 3, 3 raises it once.
                                if ((int)hostBookCountTemp != netBillCount)
                                {
                                    netBillCount = (int)hostBookCountTemp;
                                    NoticeUpdateNetBillCount();
                                }
                                #endregion
                                #region 通知公告
                                int cloudNoticeCountTemp = posService.Cloud_GetNoticeUnReadCount();
                                if ((int)cloudNoticeCountTemp != noticeCount)
                                {
                                    noticeCount = (int)cloudNoticeCountTemp;
                                    NoticeUpdateNoticeCount();
                                }
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error(ex.Message);
                            }
                            // The sleep sits outside the inner try, so a failed round still waits
                            // 2 seconds before the next.
                            Thread.Sleep(2 * 1000);//间隔2秒需更新云连接状态
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached only when something escapes the per-round catch, such as an
                        // interrupt during Thread.Sleep; the thread then ends and state polling
                        // stops.
                        LogHelper.Error(ex.Message);
                    }
                });
                syncTask.Name = "RuntimeData(IntervalUpdateCloudState)";
                syncTask.IsBackground = true;
                syncTask.Start();
            }
            catch (Exception)
            {

                // When called from the static constructor, an exception here surfaces as a
                // TypeInitializationException on every later use of PosClient.
                throw;
            }
        }
        /// <summary>
        /// Runs UpdateData every 2 seconds on a background thread; the finally keeps the pause even
        /// when a round throws, so a failing server is not polled in a tight loop.
        /// </summary>
        private static void Interval_UpdateData()
        {
            try
            {
                Thread syncTask = new Thread(() =>
                {
                    while (true)
                    {
                        try
                        {
                            try
                            {
                                UpdateData();
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error(ex.Message);
                            }
                        }
                        finally
                        {
                            Thread.Sleep(2 * 1000);//间隔2秒更新缓存
                        }
                    }
                });
                syncTask.Name = "RuntimeData(SyncUpdate)";
                syncTask.IsBackground = true;
                syncTask.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        /// <summary>
        /// One sync round: copies the fingerprints, asks GetUpdatedCacheKey which keys to refresh
        /// and runs the matching Notice method for each, which refetches and raises its event on
        /// this thread. A failing refresh ends the round, and later keys wait for the next round's
        /// answer.
        /// </summary>
        private static void UpdateData()
        {
            try
            {
                lock (lockUpdateData)
                {
                    Dictionary<EnumCache, string> fingerprintCopy;
                    // Copied under the dictionary lock and sent outside it, so the slow service
                    // call does not block the getters' fingerprint checks.
                    lock (dataFingerprint)
                    {
                        fingerprintCopy = new Dictionary<EnumCache, string>(PosClient.dataFingerprint);
                    }
                    List<EnumCache> resultList = posService.GetUpdatedCacheKey(fingerprintCopy);
                    foreach (var pairItem in resultList)
                    {
                        switch (pairItem)
                        {
                            case EnumCache.UnFinishedBillList:
                                PosClient.NoticeUpdateCurrentBill();
                                break;
                            // Each of these three keys reloads all table lists, so when two are
                            // returned in one round the tables are fetched twice.
                            case EnumCache.Table:
                            case EnumCache.TableCategoryList:
                            case EnumCache.TableZone:
                                PosClient.NoticeUpdateTable();
                                break;
                            case EnumCache.Book:
                                PosClient.NoticeUpdateBook();
                                break;
                            case EnumCache.Dish:
                                PosClient.NoticeUpdateDish();
                                break;
                            // Category changes also reload dishes so view dish category names are
                            // rebuilt from the new categories.
                            case EnumCache.DishCategory:
                                PosClient.NoticeUpdateDishCategory();
                                PosClient.NoticeUpdateDish();
                                break;
                            case EnumCache.DishSoldOut:
                                PosClient.NoticeRefreshDishSoldOut();
                                break;
                            case EnumCache.Practice:
                                PosClient.NoticeUpdatePractice();
                                break;
                            case EnumCache.Taste:
                                PosClient.NoticeUpdateTaste();
                                break;
                            case EnumCache.Branch:
                                PosClient.NoticeUpdateBranch();
                                break;
                            case EnumCache.BusinessHours:
                                PosClient.NoticeUpdateBusinessHours();
                                break;
                            // Keys with no case here are ignored.
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        #region 上传日志
        /// <summary>
        /// Uploads collected logs every 5 minutes on a background thread. When
        /// LogServerContext.ToServer() returns false, the break leaves the loop only after the
        /// finally's 5-minute sleep, and the thread then ends for the rest of the process.
        /// </summary>
        private static void Interval_UploadLog()
        {
            try
            {
                Thread syncTask = new Thread(() =>
                {
                    while (true)
                    {

                        try
                        {
                            try
                            {
                                if (!LogApiHelper.LogServerContext.ToServer())
                                {
                                    break;
                                }
                                List<string> uploadingLog = LogHelper.GetAllUploadingLog();
                                // Local log files are deleted only when the service reports
                                // success; otherwise they stay for the next round.
                                bool result = posService.Log_AddToUpload(uploadingLog);
                                if (result)
                                {
                                    LogHelper.DeleteUploadingLogFile();
                                }
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error("上传错误日志：" + ex.ToString());
                            }
                        }
                        finally
                        {
                            Thread.Sleep(5 * 60 * 1000);//间隔5分钟检查日志并上传             
                        }
                    }
                });
                syncTask.Name = "Interval_UploadLog";
                syncTask.IsBackground = true;
                syncTask.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        #endregion

        #endregion

        #region 检查更新
        /// <summary>
        /// 检查更新
        /// </summary>
        public static bool CheckUpgrade(out string message)
        {
            // Returns true when the upgrade may proceed, and false with a reason in message
            // otherwise; any exception, dialogs included, becomes false with a fixed network
            // message. The upgrade package is downloaded and copied into place before any check,
            // so those files change even when false is returned.
            message = string.Empty;
            try
            {
                #region 根据Match.xml取得升级包名称、服务器硬盘路径
                XmlDocument xmlDoc = new XmlDocument();
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                // The match document from AppConfig.MATCHURL must hold version, upgradename and a
                // filelist with a sourcepath attribute; a missing node throws
                // NullReferenceException into the catch.
                string stringContent = client.DownloadString(AppConfig.MATCHURL);
                xmlDoc.LoadXml(stringContent.Trim());
                XmlElement downLoadFiles = xmlDoc.DocumentElement;
                var clientVersion = ClientVersion;
                //20151021 version
                var version = downLoadFiles.SelectSingleNode("version").InnerText;
                var upgradeName = downLoadFiles.SelectSingleNode("upgradename").InnerText;
                var versionPart = version.Split('.');
                var clientVersionPart = clientVersion.Split('.');
                int count = 0;
                if (versionPart.Length > clientVersionPart.Length)
                {
                    count = clientVersionPart.Length;
                }
                else
                {
                    count = versionPart.Length;
                }
                XmlNode files = downLoadFiles.SelectSingleNode("filelist");
                //获得文件存放路径
                string sourcePath = files.Attributes["sourcepath"].Value;
                //下载升级包
                DownloadUpgrade(sourcePath, upgradeName);
                // Kills processes named ELDENIA.AUTOUPDATE before copying; ReplaceFile compares
                // upper-cased process names, so this argument must be upper case to match.
                ReplaceFile(new List<string>() { upgradeName }, closeProgram: "ELDENIA.AUTOUPDATE");
                // Non-server installs only compare their version string with the server's: equal
                // strings mean nothing to do, otherwise the update list is built and true
                // returned. The database and business checks below apply to the server only.
                if (!AppConfig.IsServer)
                {
                    //客户端
                    string serverVersion = posService.GetServerVersion();
                    if (ClientVersion == serverVersion)
                    {
                        message = "与服务端版本一致，无需更新!";
                        return false;
                    }
                    //+设置仅更新文件list
                    BuildUpdateList.BuildUpdateListXml();
                    return true;
                }
                bool hasDBFile = false;
                foreach (XmlNode file in files.ChildNodes)
                {
                    string fileNameTemp = file.Attributes["name"].Value;
                    // Only entries whose upper-cased name contains .DB count as database files.
                    if (fileNameTemp.ToUpper().Contains(".DB"))
                    {
                        // An entry without LastModifyVersion always counts as changed. Otherwise
                        // parts are compared up to count: the first greater part marks a change,
                        // the first smaller rules it out. Example: 2.5.0 against client 2.4.9
                        // differs at the second part, 5 > 4, so hasDBFile is set.
                        var lastModifyVersion = file.Attributes["LastModifyVersion"] == null ? "" : file.Attributes["LastModifyVersion"].Value;
                        if (lastModifyVersion.Length > 0)
                        {
                            var lastModifyVersionPart = lastModifyVersion.Split('.');
                            for (int i = 0; i < count; i++)
                            {
                                if (Convert.ToInt32(lastModifyVersionPart[i]) > Convert.ToInt32(clientVersionPart[i]))
                                {
                                    hasDBFile = true;
                                    break;
                                }
                                else if (Convert.ToInt32(lastModifyVersionPart[i]) < Convert.ToInt32(clientVersionPart[i]))
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            hasDBFile = true;
                            break;
                        }
                    }
                }
                //不包含数据库文件
                if (!hasDBFile)
                {
                    // Without database changes the upgrade proceeds with no bill or shift checks
                    // and without building the update list.
                    return true;
                }
                //包含数据库文件
                #region 判断是否结账结班
                if (UnFinishedBillList.Count > 0)
                {
                    // Any unfinished bill blocks a database upgrade.
                    message = "尚有桌台未结账，不可升级！";
                    return false;
                }
                //业绩-判断是否有未结束班次
                var od = posService.GetTransferDetail(0, DateTime.Now.AddDays(-5), DateTime.Now,
                    false, CurrentBranch != null && CurrentBranch.CanCalcBillingViaEndTime);
                // Any positive TotalMoney or MemberRechargeMoney over the last 5 days blocks the
                // upgrade; the last argument is the branch's CanCalcBillingViaEndTime, or false
                // without a branch.
                if (od.TotalMoney > 0 || od.MemberRechargeMoney > 0)
                {
                    message = "尚有营业员未交接班，不可升级！";
                    return false;
                }
                #endregion
                #region 上传数据库
                // The upload is triggered first, then local repositories are read to see what is
                // still pending; each pending kind asks the user through a confirm dialog.
                posService.Cloud_Upload();//同步上传数据至服务器端
                                          //上传服务器后，判断是否已上传至服务端
                var forceUpgrade = false;
                //判断结账单是否上传完成
                var billUpload = BillRepository.GetList(DateTime.Now.AddDays(-10), false, 6, 1);
                if (billUpload != null && billUpload.Count > 0)
                {
                    message = "尚有营业数据(结账单)未上传至云端，请等待！";
                    // Dispatcher.Invoke runs the dialog on the main window's thread and waits for
                    // it, so forceUpgrade is set before it is tested; confirming continues, any
                    // other result returns false with the message.
                    App.MainWindow.Dispatcher.Invoke(
                    new System.Action(() =>
                    {
                        var msgshow = new UIL.UI.Dialog.DialogConfirm("尚有营业数据(结账单)未上传至云端，请等待！", true);
                        msgshow.ShowDialog();
                        if (msgshow.DialogResult == true)
                        {
                            forceUpgrade = true;
                        }
                    }));
                    if (!forceUpgrade)
                    {
                        return false;
                    }
                }
                //判断反结账是否上传完成
                var billReUpload = BillReRepository.GetList(false, 1);
                if (billReUpload != null && billReUpload.Count > 0)
                {
                    message = "尚有营业数据(反结账账单)未上传至云端，请等待！";
                    App.MainWindow.Dispatcher.Invoke(
                    new System.Action(() =>
                    {
                        var msgshow = new UIL.UI.Dialog.DialogConfirm("尚有营业数据(反结账账单)未上传至云端，请等待！", true);
                        msgshow.ShowDialog();
                        if (msgshow.DialogResult == true)
                        {
                            forceUpgrade = true;
                        }
                    }));
                    if (!forceUpgrade)
                    {
                        return false;
                    }
                }
                //反结账付款方式
                List<BillRePayment> billRePayment = null;
                // Collects the payment rows of each bill returned by
                // BillReRepository.GetList(false, 10); any row counts as pending data.
                var billRes = BillReRepository.GetList(false, 10);
                if (billRes != null)
                {
                    billRePayment = new List<BillRePayment>();
                    foreach (var item in billRes)
                    {
                        billRePayment.AddRange(BillRePaymentRepository.GetList(item.BillId));
                    }
                }
                if (billRePayment != null && billRePayment.Count > 0)
                {
                    message = "尚有营业数据(反结账付款方式)未上传至云端，请等待！";
                    App.MainWindow.Dispatcher.Invoke(
                    new System.Action(() =>
                    {
                        var msgshow = new UIL.UI.Dialog.DialogConfirm("尚有营业数据(反结账付款方式)未上传至云端，请等待！", true);
                        msgshow.ShowDialog();
                        if (msgshow.DialogResult == true)
                        {
                            forceUpgrade = true;
                        }
                    }));
                    if (!forceUpgrade)
                    {
                        return false;
                    }
                }
                //判断免单是否上传完成
                var billFreeUpload = BillFreeRepository.GetList(false, 1);
                if (billFreeUpload != null && billFreeUpload.Count > 0)
                {
                    message = "尚有营业数据(免单记录)未上传至云端，请等待！";
                    App.MainWindow.Dispatcher.Invoke(
                    new System.Action(() =>
                    {
                        var msgshow = new UIL.UI.Dialog.DialogConfirm("尚有营业数据(免单记录)未上传至云端，请等待！", true);
                        msgshow.ShowDialog();
                        if (msgshow.DialogResult == true)
                        {
                            forceUpgrade = true;
                        }
                    }));
                    if (!forceUpgrade)
                    {
                        return false;
                    }
                }
                //判断签单是否上传完成
                var billCooperationUpload = BillCooperationRepository.GetList(false, 1);
                if (billCooperationUpload != null && billCooperationUpload.Count > 0)
                {
                    message = "尚有营业数据(签单记录)未上传至云端，请等待！";
                    App.MainWindow.Dispatcher.Invoke(
                    new System.Action(() =>
                    {
                        var msgshow = new UIL.UI.Dialog.DialogConfirm("尚有营业数据(签单记录)未上传至云端，请等待！", true);
                        msgshow.ShowDialog();
                        if (msgshow.DialogResult == true)
                        {
                            forceUpgrade = true;
                        }
                    }));
                    if (!forceUpgrade)
                    {
                        return false;
                    }
                }
                //判断宴会单是否上传完成
                DateTime beginDate;
                var keyBeginDate = DictionaryRepository.GetByDictKey("UploadCustomPrintBill");
                // Without the UploadCustomPrintBill entry the range starts now and covers almost
                // no time; a value Convert.ToDateTime cannot parse throws into the catch.
                if (keyBeginDate == null)
                {
                    beginDate = DateTime.Now;
                }
                else
                {
                    beginDate = Convert.ToDateTime(keyBeginDate.DictValue);
                }
                var endDate = DateTime.Now;
                var customPrintRecById = CustomBillPrintRecordRepository.GetListByCreateTime(beginDate, endDate);
                if (customPrintRecById != null && customPrintRecById.Count > 0)
                {
                    message = "尚有营业数据(宴会单记录)未上传至云端，请等待！";
                    App.MainWindow.Dispatcher.Invoke(
                    new System.Action(() =>
                    {
                        var msgshow = new UIL.UI.Dialog.DialogConfirm("尚有营业数据(宴会单记录)未上传至云端，请等待！", true);
                        msgshow.ShowDialog();
                        if (msgshow.DialogResult == true)
                        {
                            forceUpgrade = true;
                        }
                    }));
                    if (!forceUpgrade)
                    {
                        return false;
                    }
                }

                //服务端+设置仅更新文件list
                BuildUpdateList.BuildUpdateListXml();
                #endregion
                return true;
                #endregion
            }
            catch (Exception)
            {
                // Every exception, including file replacement and repository errors, ends here
                // with the same fixed message.
                message = "检查更新失败，请检查网络后再升级！";
                return false;
            }
        }

        /// <summary>
        /// 下载升级包
        /// </summary>
        /// <param name="_downLoadUrl">要下载的升级包地址</param>
        /// <param name="_upgradeName">要下载的升级包名称</param>
        private static void DownloadUpgrade(string _downLoadUrl, string _upgradeName)
        {
            //要下载到本地的完整文件名
            string upgradeFile = GetPathInFolder(AppDomain.CurrentDomain.BaseDirectory + "tempUpgrade\\", _upgradeName);
            //要下载的文件的url地址
            string upgradeUrl = _downLoadUrl + _upgradeName;
            //文件已下载完成的大小
            long hadDownloadSize = 0;
            // Resumes a partial download: an existing file's length becomes the start offset, and
            // for a new file its folder is created first.
            FileStream fs;
            if (File.Exists(upgradeFile))
            {
                //获取已经下载的大小
                fs = File.OpenWrite(upgradeFile);
                // OpenWrite starts at position 0, so seeking by the length from Current lands at
                // the end of the file.
                hadDownloadSize = fs.Length;
                //设置要接受的流的当前位置。(从已下载过的文件末尾处接收数据流)
                fs.Seek(hadDownloadSize, System.IO.SeekOrigin.Current);
            }
            else//创建文件夹
            {
                // Everything up to and including the last backslash is the folder.
                int endIndex = upgradeFile.LastIndexOf('\\');
                string fileDirectory = upgradeFile.Substring(0, endIndex + 1);
                if (!Directory.Exists(fileDirectory))
                {
                    Directory.CreateDirectory(fileDirectory);
                }
                fs = new FileStream(upgradeFile, FileMode.Create);
                hadDownloadSize = 0;
            }
            try
            {
                // The URL is the sourcepath text with the package name appended, so sourcepath
                // must end with a separator.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(upgradeUrl);
                // DefaultConnectionLimit is a process-wide setting, so this also applies to later
                // HTTP requests elsewhere in the process.
                System.Net.ServicePointManager.DefaultConnectionLimit = 100;  //客户端服务同时下载
                // Asks only for the bytes after what is already on disk, through a Range header.
                if (hadDownloadSize > 0)
                {
                    //获取要接收的流的范围（demo：我要从这个文件的大小是XXXX字节的 “具体位置”开始接收数据流）
                    httpWebRequest.AddRange((int)hadDownloadSize);
                }
                using (WebResponse webResponse = httpWebRequest.GetResponse())
                {
                    // ContentLength is -1 when the reply gives no length, making tempSize smaller
                    // than hadDownloadSize, so nothing is written. Example: 1000 bytes on disk and
                    // a 500-byte reply give 1500 > 1000, so the body is appended.
                    long tempSize = webResponse.ContentLength + hadDownloadSize;//文件总大小
                    if (tempSize > hadDownloadSize)
                    {
                        using (Stream stream = webResponse.GetResponseStream())
                        {
                            // Copies the body into the file 512 bytes at a time until Read returns
                            // 0.
                            byte[] buffer = new byte[512];//缓冲区，每次读取512字节放入读取的位置中
                            int leng = 0;
                            leng = stream.Read(buffer, 0, 512);
                            while (leng > 0)
                            {
                                fs.Write(buffer, 0, leng);
                                leng = stream.Read(buffer, 0, 512);
                            }
                        }
                    }
                }
                httpWebRequest.Abort();
                fs.Close();
                fs.Dispose();
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable)
            {
                //已下载完成
                fs.Close();
                // HTTP 416 means the requested range starts past the end, which happens when the
                // file on disk is already complete, so it is treated as success.
                fs.Dispose();
            }
            catch (Exception)
            {
                // Other failures close the partial file, leaving it for the next resume, and
                // rethrow to CheckUpgrade.
                fs.Close();
                fs.Dispose();
                throw;
            }
        }

        /// <summary>
        /// 取得目录下的完整文件路径，路径须位于该目录内
        /// </summary>
        private static string GetPathInFolder(string folder, string name)
        {
            // Combines folder and name and rejects any result outside the folder. The trailing
            // backslash is forced so a sibling such as tempUpgradeX cannot pass the prefix test.
            // Example: folder C:\App\tempUpgrade\ with name ..\a.dll resolves to C:\App\a.dll and
            // throws.
            string folderPath = Path.GetFullPath(folder);
            if (!folderPath.EndsWith("\\"))
            {
                folderPath += "\\";
            }
            string fullPath = Path.GetFullPath(folder + name);
            // Compared case-insensitively, as Windows paths are.
            if (!fullPath.StartsWith(folderPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("文件路径超出目录：" + name);
            }
            return fullPath;
        }

        /// <summary>
        /// 替换文件
        /// </summary>
        private static void ReplaceFile(List<string> upgradeNameList, string tempFolder = "tempUpgrade\\", string closeProgram = "ELDENIA.AUTOUPDATE")
        {
            //升级包目录
            string upgradeFolder = AppDomain.CurrentDomain.BaseDirectory + tempFolder;
            try
            {
                //识别并关闭指定程序
                Process[] _Processes = Process.GetProcesses();
                // An empty closeProgram kills nothing; otherwise every process whose upper-cased
                // name equals it is killed.
                if (!String.IsNullOrEmpty(closeProgram))
                {
                    foreach (Process currentProcess in _Processes)
                    {
                        if (currentProcess.ProcessName.ToUpper() == closeProgram)
                        {
                            currentProcess.Kill();
                        }
                    }
                }
                //20150417 退出前先退出悦读进程
                ExitWxProcess();

                // ExitWxProcess runs on every call, including the one from DownloadWX, which
                // starts the process again afterwards.
                Thread.Sleep(100);//100毫秒，关闭程序后停顿，确保程序关闭
                ////压缩包替换到程序所在目录
                foreach (string upgradeName in upgradeNameList)
                {
                    ////要下载的文件的url地址:如果文件在下载服务器文件夹中不直接在文件夹下则根据相对路径在程序下创建文件夹
                    string topath = GetPathInFolder(AppDomain.CurrentDomain.BaseDirectory, upgradeName);
                    //// 创建文件夹
                    string dir = topath.Substring(0, topath.LastIndexOf("\\") + 1);
                    // topath keeps the name's relative folders under the application folder, and
                    // missing folders are created.
                    if (!System.IO.Directory.Exists(dir))
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }
                    //把解压出的文件与文件夹复制到运行目录中
                    if (upgradeName.LastIndexOf("\\") != -1)
                    {
                        // The source is flat: only the part from the last backslash on is appended
                        // to the temp folder. Example: tempWX plus \x.dll gives tempWX\x.dll, the
                        // kept backslash supplying the separator.
                        File.Copy(upgradeFolder + upgradeName.Substring(upgradeName.LastIndexOf("\\")), topath, true);
                    }
                    else
                    {
                        // A plain name is appended as is, so the temp folder must end with a
                        // backslash here, as the default does.
                        File.Copy(upgradeFolder + upgradeName, topath, true);
                    }
                }
                // The whole temp folder goes after copying, including files not named in
                // upgradeNameList.
                Directory.Delete(upgradeFolder, true);
                Thread.Sleep(100);//100毫秒,启动exe前停顿，确保替换文件操作完成
            }
            catch (Exception ex)
            {
                Log.Error("替换更新组件失败！" + ex.ToString());
                // On failure the error is logged and the temp folder is deleted as well, so the
                // next attempt downloads from scratch.
                Directory.Delete(upgradeFolder, true);
            }
        }

        /// <summary>
        /// 启动微信营销进程
        /// </summary>
        private static void StartWxProcess()
        {
            var wxHelper = WxSettingHelper.GetWxContext();
            wxHelper.DoWxProcessInThread(null);
        }

        /// <summary>
        /// 重启微信营销进程
        /// </summary>
        private static void ReStartWxProcess(bool isStrone = false)
        {
            var wxHelper = WxSettingHelper.GetWxContext();
            wxHelper.ReWxProcess(isStrone);
        }

        /// <summary>
        /// 退出微信营销进程
        /// </summary>
        private static void ExitWxProcess()
        {
            var wxHelper = WxSettingHelper.GetWxContext();
            wxHelper.ExitWxProcess();
        }

        /// <summary>
        /// 检查并下载微信组件
        /// </summary>
        /// <param name="forceUpdate">强制性更新</param>
        public static void DownloadWX(bool forceUpdate = false)
        {
            // Reads wxfilelist from the same match document and downloads each listed file into
            // tempWX when its copy in the WX folder is missing or forceUpdate is set. It then
            // installs them without killing any process and starts the Wx process again. Errors
            // are only logged.
            try
            {
                #region 根据Match.xml取得升级包名称、服务器硬盘路径
                XmlDocument xmlDoc = new XmlDocument();
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                string stringContent = client.DownloadString(AppConfig.MATCHURL);
                xmlDoc.LoadXml(stringContent.Trim());
                XmlElement downLoadFiles = xmlDoc.DocumentElement;
                XmlNode files = downLoadFiles.SelectSingleNode("wxfilelist");
                //获得文件存放路径
                int fileCount = 0;
                string fileListCount = files.Attributes["count"].Value;
                string sourcePath = files.Attributes["sourcepath"].Value;
                // The larger of the count attribute and the child count is used, and an unparsable
                // count stays 0. Example: count 2 with 3 children gives 3.
                int.TryParse(fileListCount, out fileCount);
                if (fileCount < files.ChildNodes.Count)
                {
                    fileCount = files.ChildNodes.Count;
                }
                if (fileCount <= 0)
                {
                    //不做任何动作
                    return;
                }
                List<string> downLoadNameList = new List<string>();
                // The bounds check keeps a count above the child count from adding anything: count
                // 5 with 3 children lists 3 names.
                for (int i = 0; i < fileCount; i++)
                {
                    if (files.ChildNodes.Count > i)
                    {
                        XmlNode file = files.ChildNodes[i];
                        string fileNameTemp = file.Attributes["name"].Value;
                        downLoadNameList.Add(fileNameTemp);
                    }
                }
                //创建存放微信组件文件夹
                string wxDirectory = AppDomain.CurrentDomain.BaseDirectory + "tempWX\\";
                if (!System.IO.Directory.Exists(wxDirectory))
                {
                    System.IO.Directory.CreateDirectory(wxDirectory);
                }
                List<string> replaceNameList = new List<string>();
                for (int i = 0; i < downLoadNameList.Count; i++)
                {
                    //要下载到本地的完整文件名
                    string wxPath = GetPathInFolder(wxDirectory, downLoadNameList[i].Substring(downLoadNameList[i].LastIndexOf("\\")).Trim('\\'));
                    //实际使用时微信文件
                    string wxFile = AppDomain.CurrentDomain.BaseDirectory + "WX\\" + downLoadNameList[i].Substring(downLoadNameList[i].LastIndexOf("\\")).Trim('\\');
                    //要下载的文件的url地址
                    string wxUrl = sourcePath + downLoadNameList[i];
                    // Downloads go to tempWX by file name only, and the existence check looks in
                    // the WX folder by the same file name. A name is queued for replacement,
                    // trimmed of backslashes, before its download starts.
                    if (!File.Exists(wxFile) || forceUpdate)
                    {
                        replaceNameList.Add(downLoadNameList[i].Trim('\\'));
                        //文件已下载完成的大小
                        long hadDownloadSize = 0;
                        FileStream fs;
                        if (File.Exists(wxPath))
                        {
                            //获取已经下载的大小
                            fs = File.OpenWrite(wxPath);
                            hadDownloadSize = fs.Length;
                            //设置要接受的流的当前位置。(从已下载过的文件末尾处接收数据流)
                            fs.Seek(hadDownloadSize, System.IO.SeekOrigin.Current);
                        }
                        else//创建文件夹
                        {
                            int endIndex = wxPath.LastIndexOf('\\');
                            string fileDirectory = wxPath.Substring(0, endIndex + 1);
                            if (!Directory.Exists(fileDirectory))
                            {
                                Directory.CreateDirectory(fileDirectory);
                            }
                            fs = new FileStream(wxPath, FileMode.Create);
                            hadDownloadSize = 0;
                        }
                        try
                        {
                            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(wxUrl);
                            System.Net.ServicePointManager.DefaultConnectionLimit = 100;  //客户端服务同时下载
                            if (hadDownloadSize > 0)
                            {
                                //获取要接收的流的范围（demo：我要从这个文件的大小是XXXX字节的 “具体位置”开始接收数据流）
                                httpWebRequest.AddRange((int)hadDownloadSize);
                            }
                            using (WebResponse webResponse = httpWebRequest.GetResponse())
                            {
                                long tempSize = webResponse.ContentLength + hadDownloadSize;//文件总大小
                                // A reply with no further data skips this file, but its name stays
                                // queued for replacement.
                                if (tempSize <= hadDownloadSize)
                                {
                                    fs.Close();
                                    fs.Dispose();
                                    continue;
                                }
                                using (Stream stream = webResponse.GetResponseStream())
                                {

                                    byte[] buffer = new byte[512];//缓冲区，每次读取512字节放入读取的位置中
                                    int leng = 0;
                                    leng = stream.Read(buffer, 0, 512);
                                    while (leng > 0)
                                    {
                                        fs.Write(buffer, 0, leng);
                                        leng = stream.Read(buffer, 0, 512);
                                    }
                                }
                            }
                            httpWebRequest.Abort();
                            fs.Close();
                            fs.Dispose();
                        }
                        catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable)
                        {
                            //已下载完成
                            fs.Close();
                            fs.Dispose();
                        }
                        catch (Exception)
                        {
                            fs.Close();
                            fs.Dispose();
                            // Any other error stops the whole run without replacing or deleting
                            // tempWX, so partial files stay for the next resume.
                            return;
                        }
                    }
                }
                if (replaceNameList != null && replaceNameList.Count > 0)
                {
                    // No process is killed here; ReplaceFile still ends the Wx process, and
                    // StartWxProcess starts it again.
                    ReplaceFile(replaceNameList, tempFolder: "tempWX", closeProgram: "");
                    StartWxProcess();
                }
                //删除所下载的文件
                if (Directory.Exists(wxDirectory))
                {
                    // ReplaceFile already deletes the folder, so this mostly covers runs where
                    // nothing needed replacing.
                    Directory.Delete(wxDirectory, true);
                }

                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Error("更新组件错误：" + ex.ToString());
            }

        }
        #endregion
    }
}
