/*
 * Runs the start-up data load on a background thread. PosClient's refresh calls run in a fixed
 * sequence, and each group is announced through UpdateMsg before it loads. The first call that
 * throws stops the rest: the full exception is logged, its message is shown, and Result is false.
 * Finished is reached on success and on failure, so the caller hears the outcome in both cases.
 */
using System;
using System.Threading;
using Quavenor.Common;

namespace EldeNia.Progress
{
    /// <summary>
    /// Loads the data the till keeps in PosClient (branch, tables, dishes, bills, ...) from the
    /// service on a background thread before the login, reporting each set through UpdateMsg.
    /// </summary>
    class InitDataProgress : BaseProgress
    {
        public override void Start()
        {
            // IsBackground lets the process exit without waiting for a load that hangs on the
            // service.
            new Thread(() =>
            {
                try
                {
                    UpdateMsg("正在加载门店信息");
                    PosClient.UpdateBranch();
                    UpdateMsg("正在加载餐台");
                    PosClient.UpdateTableZoneList();
                    PosClient.UpdateTableCategoryList();
                    PosClient.UpdateTableList();
                    UpdateMsg("正在加载菜品类别");
                    PosClient.UpdateDishCategoryList();
                    UpdateMsg("正在加载菜品");
                    PosClient.UpdateDishList();
                    PosClient.UpdateDishSoldOutList();
                    UpdateMsg("正在加载做法和口味");
                    PosClient.UpdatePracticeList();
                    PosClient.UpdateTasteList();
                    UpdateMsg("正在加载营业时段");
                    PosClient.UpdateBusinessHoursList();
                    UpdateMsg("正在加载未结账单");
                    PosClient.UpdateUnFinishedBillList();
                    UpdateMsg("正在加载预订");
                    PosClient.UpdateCurrentBookList();
                    UpdateMsg("加载完成");
                    // Result turns true only after every call above has returned without throwing.
                    Result = true;
                }
                catch (Exception e)
                {
                    LogHelper.Error("加载数据失败！" + e.ToString());
                    // Only the message reaches the screen; the stack trace goes to the log above.
                    UpdateMsg(e.Message);
                    Result = false;
                }
                Finished();
            })
            { IsBackground = true }.Start();
        }
    }
}
