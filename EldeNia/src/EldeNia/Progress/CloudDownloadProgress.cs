/*
 * Downloads updated cloud data on a background thread, reports progress through UpdateMsg and then
 * calls Finished. Start gets a map of version keys from the service and marks the download state
 * active. It downloads each key and refreshes the matching client cache through
 * UpdatePosClientCacheData. It then clears the state and, when the branch allows it, rebuilds the
 * mobile data map. A failure on one key is shown and the loop moves on; a failure outside the loop
 * is logged, shown, and ends with Result false.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Controls;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Dialog;
using Quavenor.Contracts;

namespace EldeNia.Progress
{
    class CloudDownloadProgress : BaseProgress
    {
        private string clearMsg = null;

        public override void Start()
        {
            bool hasData = false;

            new Thread(() =>
            {
                try
                {
                    UpdateMsg("开始更新数据");
                    var dicData = PosClient.PosService.Cloud_GetUpdatedVersionControlList(out hasData);
                    // A null map and a true hasData flag both take the nothing-to-download path,
                    // and that path still ends with Result true.
                    if (dicData == null ||hasData==true)
                    {
                        UpdateMsg("没有需要下载的数据");
                    }
                    else
                    {
                        string dataset = "";
                        // The per-item catches keep each exception inside the loop, so the state
                        // set active here is switched off after the loop even when some keys fail.
                        PosClient.PosService.Cloud_UpdateDownloadState(true);
                        foreach (var item in dicData)
                        {
                            try
                            {
                                GetStartMessage(item.Key);
                                // A non-empty return is treated as error text and shown. The cache
                                // refresh on the next line runs whatever text comes back.
                                dataset = PosClient.PosService.Cloud_Download(item.Key, item.Value);
                                UpdatePosClientCacheData(item.Key);
                                if (dataset == "") continue;
                                //显示错误
                                UpdateMsg(dataset);
                            }
                            catch (Exception ex)
                            {
                                dataset = ex.Message;
                                UpdateMsg(dataset);
                            }
                        }
                        PosClient.PosService.Cloud_UpdateDownloadState(false);
                        if (PosClient.CurrentBranch.CanWxProcess)
                        {
                            //同步移动数据映射关系
                            UpdateMsg("更新移动映射");
                            UIL.Custom.WxProcessHelper.CreateDataMap(dicData, PosClient.CurrentBranch.CanWxProcess);
                            UpdateMsg("更新移动映射完成");
                        }
                    }
                    Result = true;
                    UpdateMsg("数据更新完成");
                    Finished();
                }
                catch (Exception e)
                {
                    Quavenor.Common.LogHelper.Error("更新数据数据失败！" + e.ToString());
                    UpdateMsg(e.Message);
                    Result = false;
                    Finished();
                }

            })
            { IsBackground = true }.Start();

        }

        /// <summary>
        /// Shows a waiting line built from the description of the EnumVersionType member named by
        /// the key. Lookup errors are swallowed so they cannot stop the download loop, and an empty
        /// description shows nothing.
        /// </summary>
        private void GetStartMessage(string versionName)
        {
            try
            {
                var temp = Quavenor.Contracts.QuavenorEnums.GetEnumDescription(typeof(Quavenor.Contracts.QuavenorEnums.EnumVersionType), versionName);
                if (!string.IsNullOrWhiteSpace(temp))
                {
                    UpdateMsg(string.Format("--正在等待更新{0} ....", temp));
                }
            }
            catch (Exception)
            {

            }
   
        }

        /// <summary>
        /// 更新菜品图片列表
        /// </summary>
        private void UpdateDishImageList()
        {
            try
            {
                UpdateMsg("更新进度：0%");
                var dishList = PosClient.PosService.GetDishList(0);
                // Kept as a float so that progres / dishCount does not truncate. With 12 dishes, a
                // line appears at dish 5 (41.67, shown as 42%) and at dish 10 (83%), then 100%
                // after the loop. With no dishes, only 0% and 100% appear.
                float dishCount = dishList.Count();//分母
                int progres = 0;
                foreach (var item in dishList)
                {
                    //更新进度
                    progres += 1;
                    float temp1 = (progres / dishCount) * 100;
                    //下载图片
                    var name = item.ImageName;
                    if ((progres % 5).Equals(0))
                    {
                        // clearMsg is never assigned, so null is passed to UpdateMsg before each
                        // progress line.
                        UpdateMsg(clearMsg);
                        UpdateMsg(string.Format("更新进度：{0}%", Convert.ToInt32(temp1)));
                    }
                    // Dishes without an image name still count toward progress, but nothing is
                    // fetched for them.
                    if (!string.IsNullOrWhiteSpace(name))
                        PosClient.PosService.GetDishImage(name);
                }
                UpdateMsg(clearMsg);
                UpdateMsg("更新进度：100%");
            }
            catch (Exception e)
            {
                UpdateMsg("--失败--更新菜品图片失败");
                Quavenor.Common.LogHelper.Error("--失败--更新菜品图片失败" + e.ToString());
            }

        }

        /// <summary>
        /// 更新菜品客户端数据
        /// </summary>
        private void UpdatePosClientCacheData(string key)
        {
            // Maps each downloaded version key to the matching client-cache refresh. Keys not
            // listed are ignored, and exceptions are logged rather than rethrown, so the download
            // loop goes on.
            try
            {
                UpdateMsg(clearMsg);
                switch (key)
                {
                    case "Branch":
                        PosClient.UpdateBranch();
                        break;
                    case "Employee":
                        RefreshLoginedEmployee();
                        break;
                    case "TableInfo":
                        PosClient.NoticeUpdateTable();
                        break;
                    // The sold-out list is emptied before the dish list reloads, and then every
                    // dish image is fetched.
                    case "Dish":
                        //清除所有沾清的菜品
                        PosClient.DishSoldoutList.Clear();
                        PosClient.UpdateDishList();
                        //更新图片
                        this.UpdateDishImageList();
                        break;
                    case "DishCategoryInfo":
                        PosClient.UpdateDishCategoryList();
                        PosClient.NoticeUpdatePractice();
                        break;
                    case "BusinessHours":
                        PosClient.UpdateBusinessHoursList();
                        break;
                    case "Practice":
                        PosClient.UpdatePracticeList();
                        break;
                    case "Taste":
                        PosClient.UpdateTasteList();
                        break;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Quavenor.Common.LogHelper.Error("更新数据时，刷新客户端缓存数据失败：" + e.ToString());
            }
        }


        /// <summary>
        /// Replaces the logged-in employee with a fresh copy fetched by the same Id. If this
        /// throws, the caller's catch logs it.
        /// </summary>
        private void RefreshLoginedEmployee()
        {
            PosClient.LoginedEmployee = PosClient.PosService.GetEmployee(PosClient.LoginedEmployee.Id);
        }

    }

}
