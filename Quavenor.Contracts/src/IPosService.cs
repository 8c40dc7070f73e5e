using System;
using System.Collections.Generic;
using System.ServiceModel;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using static Quavenor.Contracts.QuavenorEnums;

namespace Quavenor.Contracts
{
    /// <summary>
    /// 前端服务接口类
    /// </summary>
    [ServiceContract]
    public interface IPosService
    {
        /// <summary>
        /// 检查更新缓存
        /// </summary>
        /// <param name="dictCacheFingerprint">缓存指纹集</param>
        /// <returns></returns>
        [OperationContract]
        List<EnumCache> GetUpdatedCacheKey(Dictionary<EnumCache, string> dictCacheFingerprint);

        /// <summary>
        /// 门店后台注册
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [OperationContract]
        string Cloud_RegisterBranch(string key);

        /// <summary>
        /// 根据账户密码查询自己所隶属的组
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="pwd"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        [OperationContract]
        List<ViewGroup> Cloud_GetGroupList(string phone, string pwd, out string errMsg);

        /// <summary>
        /// 用户注册
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        [OperationContract]
        bool Cloud_RegisterUser(string loginName, string password);

        /// <summary>
        /// 门店后台初始化
        /// </summary>
        /// <param name="url"></param>
        [OperationContract]
        void Cloud_InitCloud(string url);

        /// <summary>
        /// 获取门店信息
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        [OperationContract]
        Branch Cloud_GetBranchByGUID(string guid);

        /// <summary>
        /// 更新门店ID
        /// </summary>
        /// <param name="branchId"></param>
        [OperationContract]
        void Cloud_UpdateBranchId(int branchId);

        /// <summary>
        /// 获取连锁状态
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool Cloud_GetCloudState();

        /// <summary>
        /// 连锁状态取反
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        void Cloud_UpdateCloudState();

        /// <summary>
        /// 检查门店是否需要更新
        /// </summary>
        /// <param name="noGroupVersion"></param>
        /// <returns></returns>
        [OperationContract]
        bool Cloud_NeedDownload(out bool noGroupVersion);

        /// <summary>
        /// 下载数据包
        /// </summary>
        /// <param name="versionType"></param>
        /// <param name="versionNumber"></param>
        /// <returns></returns>
        [OperationContract]
        string Cloud_Download(String versionType, int versionNumber);

        /// <summary>
        /// 检查版本控制数据状态
        /// </summary>
        /// <param name="noGroupVersion"></param>
        /// <returns></returns>
        [OperationContract]
        Dictionary<string, int> Cloud_GetUpdatedVersionControlList(out bool noGroupVersion);

        /// <summary>
        /// 更新门店下载数据包状态
        /// </summary>
        /// <param name="state"></param>
        [OperationContract]
        void Cloud_UpdateDownloadState(bool state);

        /// <summary>
        /// 下载服务器图片
        /// </summary>
        /// <param name="imageName"></param>
        /// <returns></returns>
        [OperationContract]
        bool GetDishImage(string imageName);

        /// <summary>
        /// 上传器
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool Cloud_Upload();

        #region "进销存"

        #region 物料资料

        /// <summary>
        /// 物料基本信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        List<Material> Inventory_GetMaterialBaseInfo(string key, out string message);

        /// <summary>
        /// 获取物料基本信息作为销售退货选项
        /// </summary>
        /// <param name="key"></param>
        /// <param name="branchId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        List<Material> Inventory_GetMaterialForSaleReturn(string key,int branchId,out string message);

        /// <summary>
        /// 获取全部物料
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="message"></param>
        /// <param name="isPur"></param>
        /// <returns></returns>
        [OperationContract]
        List<Material> Inventory_GetAllMaterial(int categoryId, out string message, bool isPur=false);

        /// <summary>
        /// 获取物料以供调整
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        List<Material> Inventory_GetAllAdjustMaterial(int categoryId, out string message);

        /// <summary>
        /// 获取物料类型
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        List<MaterialCategory> Inventory_GetAllMaterialCategory(out string message);

        #endregion

        #region 仓库

        /// <summary>
        /// 根据门店获取仓库
        /// </summary>
        /// <param name="branchId"></param>
        /// <returns></returns>
        [OperationContract]
        List<Warehouse> Inventory_GetWarehouseByBranchId(int branchId, out string message);

        #endregion

        #region 供应商

        /// <summary>
        /// 获取供应商列表
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        List<Vendor> Inventory_GetVendorList(out string message);

        #endregion

        #region 采购申请

        /// <summary>
        /// 查询采购申请单头表
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        PurchaseRequisitionHeader Inventory_GetPurchaseRequisition(int headerId, out string message);

        /// <summary>
        /// 查询采购申请单
        /// </summary>
        /// <param name="requestDate"></param>
        /// <param name="requestDateTo"></param>
        /// <param name="message"></param>
        /// <param name="totalCount"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="branchId"></param>
        /// <param name="approveState"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        [OperationContract]
        List<PurchaseRequisitionHeader> Inventory_GetPurchaseRequisitionList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, string number = "");

        /// <summary>
        /// 查询有效采购单
        /// </summary>
        /// <param name="reqDate"></param>
        /// <param name="top"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        List<PurchaseRequisitionHeader> Inventory_GetValidPurchaseRequisitionList(DateTime reqDate, int top, out string message);

        /// <summary>
        /// 查询采购申请单明细
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        List<PurchaseRequisitionLine> Inventory_GetPurchaseRequisitionLineByHeaderId(int headerId, out string message);

        /// <summary>
        /// 新增采购申请单
        /// </summary>
        /// <param name="pr"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_AddPurchaseRequisition(PurchaseRequisitionHeader pr, out string message);

        /// <summary>
        /// 编辑采购申请
        /// </summary>
        /// <param name="pr"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_EditPurchaseRequisition(PurchaseRequisitionHeader pr, out string message);

        /// <summary>
        /// 删除采购申请
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_DeletePurchaseRequisition(int headerId, int userId, DateTime time, out string message);

        #endregion

        #region 调拨入库

        /// <summary>
        /// 查询调拨入库单头表
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        InventoryTicketHeader Inventory_GetDistributionIn(int headerId, out string message);

        /// <summary>
        /// 查询调拨入库单头表集合
        /// </summary>
        /// <param name="requestDate"></param>
        /// <param name="requestDateTo"></param>
        /// <param name="message"></param>
        /// <param name="totalCount"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="branchId"></param>
        /// <param name="approveState"></param>
        /// <param name="vendorId"></param>
        /// <param name="warehouseId"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        [OperationContract]
        List<InventoryTicketHeader> Inventory_GetDistributionInList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "");


        /// <summary>
        /// 查询调拨入库来源单据
        /// </summary>
        /// <param name="reqDate"></param>
        /// <param name="top"></param>
        /// <param name="message"></param>
        /// <param name="canPur"></param>
        /// <returns></returns>
        [OperationContract]
        List<InventoryTicketHeader> Inventory_GetSourceTicketForDistributionIn(DateTime reqDate, int top, out string message, bool canPur = false);

        /// <summary>
        /// 查询调拨入库单明细
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        List<PurchaseRequisitionLine> Inventory_GetSaleOrderLineByHeaderId(int headerId, out string message);

        /// <summary>
        /// 新增调拨入库单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_AddDistributionIn(InventoryTicketHeader header, out string message);

        /// <summary>
        /// 编辑调拨入库单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_EditDistributionIn(InventoryTicketHeader header, out string message);

        /// <summary>
        /// 删除调拨入库单
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_DeleteDistributionIn(int headerId, int userId, DateTime time, out string message);

        /// <summary>
        /// 调拨入库审核
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_ApproveDistributionIn(int headerId, int userId, DateTime time, out string message);

        /// <summary>
        /// 反审
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_ReverseDistributionIn(int headerId, int userId, DateTime time, out string message);
        #endregion

        #region 调拨出库

        /// <summary>
        /// 查询调拨出库单头表
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        InventoryTicketHeader Inventory_GetDistributionReturn(int headerId, out string message);

        /// <summary>
        /// 查询调拨出库单头表集合
        /// </summary>
        /// <param name="requestDate"></param>
        /// <param name="requestDateTo"></param>
        /// <param name="message"></param>
        /// <param name="totalCount"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="branchId"></param>
        /// <param name="approveState"></param>
        /// <param name="vendorId"></param>
        /// <param name="warehouseId"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        [OperationContract]
        List<InventoryTicketHeader> Inventory_GetDistributionReturnList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "");

        /// <summary>
        /// 新增调拨出库单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_AddDistributionReturn(InventoryTicketHeader header, out string message);

        /// <summary>
        /// 编辑调拨出库单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_EditDistributionReturn(InventoryTicketHeader header, out string message);

        /// <summary>
        /// 删除调拨出库
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_DeleteDistributionReturn(int headerId, int userId, DateTime time, out string message);

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_ApproveDistributionReturn(int headerId, int userId, DateTime time, out string message);

        /// <summary>
        /// 调拨出库反审核
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_ReverseDistributionReturn(int headerId, int userId, DateTime time, out string message);

        #endregion

        #region 变价调整

        /// <summary>
        /// 查询变价单
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        InventoryTicketHeader Inventory_GetAdjustment(int headerId, out string message);

        /// <summary>
        /// 获取变价单头表集合
        /// </summary>
        /// <param name="requestDate"></param>
        /// <param name="requestDateTo"></param>
        /// <param name="message"></param>
        /// <param name="totalCount"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="branchId"></param>
        /// <param name="approveState"></param>
        /// <param name="vendorId"></param>
        /// <param name="warehouseId"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        [OperationContract]
        List<InventoryTicketHeader> Inventory_GetAdjustmentList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "", bool? isSpill = null);

        /// <summary>
        /// 新增变价调整单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_AddAdjustment(InventoryTicketHeader header, out string message);

        /// <summary>
        /// 编辑变价调整单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_EditAdjustment(InventoryTicketHeader header, out string message);

        /// <summary>
        /// 删除变价
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_DeleteAdjustment(int headerId, int userId, DateTime time, out string message);

        /// <summary>
        /// 审核变价单
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_ApproveAdjustment(int headerId, int userId, DateTime time, out string message);

        /// <summary>
        /// 变价反审
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_ReverseAdjustment(int headerId, int userId, DateTime time, out string message);

        #endregion

        #region 库存信息

        /// <summary>
        /// 物料查询
        /// </summary>
        /// <param name="warehouseId"></param>
        /// <param name="categoryId"></param>
        /// <param name="materialName"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="message"></param>
        /// <param name="totalCount"></param>
        /// <returns></returns>
        [OperationContract]
        List<BranchInventory> Inventory_GetMaterialStock(int warehouseId,int categoryId,string materialName,int page,int pageSize, out string message, out int totalCount);

        #endregion

        #region 采购单

        /// <summary>
        /// 查询采购单头表
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        PurchaseOrderHeader Inventory_GePurchaseOrder(int headerId, out string message);

        /// <summary>
        /// 查询采购单
        /// </summary>
        /// <param name="requestDate"></param>
        /// <param name="requestDateTo"></param>
        /// <param name="message"></param>
        /// <param name="totalCount"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="branchId"></param>
        /// <param name="approveState"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        [OperationContract]
        List<PurchaseOrderHeader> Inventory_GetPurchaseOrderList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, string number = "");

        /// <summary>
        /// 查询有效采购单
        /// </summary>
        /// <param name="reqDate"></param>
        /// <param name="top"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        List<PurchaseOrderHeader> Inventory_GetValidPurchaseOrderList(DateTime reqDate, int top, out string message);

        /// <summary>
        /// 查询采购单明细
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        List<PurchaseOrderLine> Inventory_GetPurchaseOrderLineByHeaderId(int headerId, out string message);

        /// <summary>
        /// 新增采购申请单
        /// </summary>
        /// <param name="pr"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_AddPurchase(PurchaseOrderHeader pr, out string message);

        /// <summary>
        /// 编辑采购单
        /// </summary>
        /// <param name="pr"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_EditPurchaseOrder(PurchaseOrderHeader pr, out string message);

        /// <summary>
        /// 删除采购单
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_DeletePurchaseOrder(int headerId, int userId, DateTime time, out string message);

        #endregion

        #region 采购入库

        /// <summary>
        /// 查询库单头表
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        InventoryTicketHeader Inventory_GetPurchaseIn(int headerId, out string message);

        /// <summary>
        /// 查询库单列表
        /// </summary>
        /// <param name="requestDate"></param>
        /// <param name="requestDateTo"></param>
        /// <param name="message"></param>
        /// <param name="totalCount"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="branchId"></param>
        /// <param name="approveState"></param>
        /// <param name="vendorId"></param>
        /// <param name="warehouseId"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        [OperationContract]
        List<InventoryTicketHeader> Inventory_GetPurchaseInList
            (DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20,
             int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "");

        /// <summary>
        /// 查询采购入库来源单据
        /// </summary>
        /// <param name="reqDate"></param>
        /// <param name="top"></param>
        /// <param name="message"></param>
        /// <param name="canPur"></param>
        /// <returns></returns>
        [OperationContract]
        List<InventoryTicketHeader> Inventory_GetSourceTicketForPurchaseIn(DateTime reqDate, int top, out string message, bool canPur = false);

        /// <summary>
        /// /新增采购入库单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_AddPurchaseIn(InventoryTicketHeader header, out string message);

        /// <summary>
        /// 编辑采购入库单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_EditPurchaseIn(InventoryTicketHeader header, out string message);

        /// <summary>
        /// /删除采购入库单
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_DeletePurchaseIn(int headerId, int userId, DateTime time, out string message);

        /// <summary>
        /// 采购入库审核
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_ApprovePurchaseIn(int headerId, int userId, DateTime time, out string message);

        /// <summary>
        /// 采购入库反审核
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_ReversePurchaseIn(int headerId, int userId, DateTime time, out string message);
        #endregion

        #region 采购退货

        /// <summary>
        /// 查询进销存退货单头表
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        InventoryTicketHeader Inventory_GetReturnGoods(int headerId, out string message);

        /// <summary>
        /// 查询进销存退货单
        /// </summary>
        /// <param name="requestDate"></param>
        /// <param name="requestDateTo"></param>
        /// <param name="message"></param>
        /// <param name="totalCount"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="branchId"></param>
        /// <param name="approveState"></param>
        /// <param name="vendorId"></param>
        /// <param name="warehouseId"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        [OperationContract]
        List<InventoryTicketHeader> Inventory_GetReturnGoodsList
            (DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20,
             int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "");

        /// <summary>
        /// /新增调拨入库单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_AddPurchaseReturn(InventoryTicketHeader header, out string message);

        /// <summary>
        /// 编辑调拨入库单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_EditPurchaseReturn(InventoryTicketHeader header, out string message);

        /// <summary>
        /// 删除调拨入库单
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_DeletePurchaseReturn(int headerId, int userId, DateTime time, out string message);

        /// <summary>
        /// 调拨入库审核
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_ApprovePurchaseReturn(int headerId, int userId, DateTime time, out string message);

        /// <summary>
        /// 调拨入库反审核
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        bool Inventory_ReverseReturnGoods(int headerId, int userId, DateTime time, out string message);
        #endregion

        #endregion

        /// <summary>
        /// 查询服务单(商家服务)
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="application"></param>
        /// <param name="state"></param>
        /// <param name="group"></param>
        /// <param name="total"></param>
        /// <param name="msg"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        [OperationContract]
        List<ServiceOrder> Cloud_GetServiceOrderList(DateTime startTime, DateTime endTime, String application, int state, int group, out int total, out string msg, int page = 1, int rows = 10);

        /// <summary>
        /// 服务单评估
        /// </summary>
        /// <param name="serviceId"></param>
        /// <param name="evaluate"></param>
        /// <param name="groupId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool EvaluateService(int serviceId, int evaluate, int groupId, out string msg);
        #region 通知

        /// <summary>
        /// 更新通知为已读
        /// </summary>
        /// <param name="noticeId">通知ID</param>
        /// <returns></returns>
        [OperationContract]
        bool Cloud_UpdateNoticeRead(int noticeId);

        /// <summary>
        /// 获取所有未读通知
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<Notice> Cloud_GetNoticeUnRead();

        /// <summary>
        /// 获取所有通知
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<Notice> Cloud_GetNoticeAll(bool isOnlyUnRead);

        /// <summary>
        /// 获取未读通知数
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        int Cloud_GetNoticeUnReadCount();

        /// <summary>
        /// 刷新通知缓存
        /// </summary>
        [OperationContract]
        bool Cloud_FreshNoticeCache();

        [OperationContract]
        List<Notice> Cloud_GetNoticeListByPage(bool? isOnlyUnRead, DateTime startTime, DateTime endTime,int page, int rows,int from, out int total);
        #endregion

        #region Member 会员卡管理

        /// <summary>
        /// 直接返回帐单绑定的会员信息
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        [OperationContract]
        Card Member_GetCardByBill(int billId);

        /// <summary>
        /// 会员卡消费
        /// </summary>
        /// <param name="cardList"></param>
        /// <param name="memo"></param>
        /// <param name="operatorId"></param>
        /// <param name="billId"></param>
        /// <param name="msg"></param>
        /// <param name="sCardRecordList"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_CardConsumeBatch(IList<ShortCard> cardList, string memo, int operatorId,int billId, out string msg, out List<SCardRecord> sCardRecordList);

        /// <summary>
        /// 根据卡号获取会员信息
        /// </summary>
        /// <param name="cardNo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ShortCard> Member_GetShortCardList(string cardNo, out string msg);

        /// <summary>
        /// 获取会员卡集合
        /// </summary>
        /// <param name="cardNo"></param>
        /// <param name="name"></param>
        /// <param name="phone"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        [OperationContract]
        IList<Card> Member_GetCardList(string cardNo, string name, string phone, int page, int rows , out int total);

        /// <summary>
        /// 通过卡号获取会员
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        [OperationContract]
        IList<Card> Member_GetCardListByNumber(string cardNo);

        /// <summary>
        /// 开卡
        /// </summary>
        /// <param name="currentCard"></param>
        /// <param name="currentMember"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_OpenCard(Card currentCard, Member currentMember, int employeeId, out string msg);

        /// <summary>
        /// 修改会员卡
        /// </summary>
        /// <param name="currentCard"></param>
        /// <param name="currentMember"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_ModifyCard(Card currentCard, Member currentMember, int employeeId, out string msg);

        /// <summary>
        /// 充值
        /// </summary>
        /// <param name="card"></param>
        /// <param name="money"></param>
        /// <param name="faceMoney"></param>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_RechargeCard(Card card, float money,float faceMoney,string payStyle,bool isDefaultStyle, int employeeId, out string msg);

        /// <summary>
        /// 转移持卡人
        /// </summary>
        /// <param name="card"></param>
        /// <param name="memberId"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_TransferOwner(Card card, int memberId, int employeeId, out string msg);

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="card"></param>
        /// <param name="oldPsw"></param>
        /// <param name="newPsw"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_ModifyCardPassword(Card card, string oldPsw, string newPsw, int employeeId, out string msg);

        /// <summary>
        /// 余额调整
        /// </summary>
        /// <param name="fromCard"></param>
        /// <param name="toCard"></param>
        /// <param name="transferMoney"></param>
        /// <param name="invoiceMoney"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_TransferAmount(Card fromCard, Card toCard, float transferMoney, float invoiceMoney, int employeeId, out string msg);

        /// <summary>
        /// 修改会员卡状态
        /// </summary>
        /// <param name="card"></param>
        /// <param name="newState"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_ChangeCardState(Card card,int newState, int employeeId, out string msg);

        /// <summary>
        /// 会员卡流水查询
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<CardRecord> Member_GetCardRecordList(int cardId);

        /// <summary>
        /// 录入发票
        /// </summary>
        /// <param name="card"></param>
        /// <param name="invoiceNo"></param>
        /// <param name="invoiceMoney"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_AddInvoice(Card card, string invoiceNo, float invoiceMoney, int employeeId, out string msg);

        /// <summary>
        /// 兑换赠菜
        /// </summary>
        /// <param name="cardScoreList"></param>
        /// <param name="memo"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_ExchangeDish(List<CardScore> cardScoreList, string memo, int employeeId, out string msg);

        /// <summary>
        /// 会员信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="phone"></param>
        /// <returns></returns>
        [OperationContract]
        Member Member_GetMember(string name, string phone);

        /// <summary>
        /// 会员信息ByID
        /// </summary>
        /// <param name="memberId"></param>
        /// <returns></returns>
        [OperationContract]
        Member Member_GetMemberID(int memberId);

        /// <summary>
        /// 会员信息By手机号
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        [OperationContract]
        List<Member> Member_GetMemberPhone(string phone);

        /// <summary>
        /// 修改人员信息
        /// </summary>
        /// <param name="currentMember"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_ModifyMember(Member currentMember, out string msg);

        #region 扩展
        /// <summary>
        /// 清除密码
        /// </summary>
        /// <param name="card"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool Member_ClearPassword(Card card, int employeeId, out string msg);

        /// <summary>
        /// 通过Id获取会员卡种类
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        CardCategory Member_GetCardCategoryById(int id);

        /// <summary>
        /// 会员卡面值下拉选项表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<string> Member_GetPaymentTypeForCombobox();

        #endregion
        #endregion

        #region Bill 账单管理

        #region 点餐
        /// <summary>
        /// 获取帐单菜品
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<BillDish> GetBillDishListByBillId(int billId);

        /// <summary>
        /// 根据套餐ID获取帐单套餐菜品
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="packageId"></param>
        /// <param name="copyCode"></param>
        /// <returns></returns>
        [OperationContract]
        IList<BillPackageDish> GetBillPackageDishList(int billId, int packageId, string copyCode);

        /// <summary>
        /// 根据Id获取总帐帐单菜品物料（份量）
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<BillDishMaterial> GetBillDishMaterialList(int billId, int billDishId=0);

        /// <summary>
        /// 菜品点菜
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="printTicket"></param>
        /// <returns></returns>
        [OperationContract]
        bool OrderBillDish(int billId, int employeeId, string employeeName, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, IList<BillDishMaterial> billDishMaterialList, bool printTicket = true);

        /// <summary>
        /// 菜品点菜,不打印
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPackageDishList"></param>
        /// <returns></returns>
        [OperationContract]
        bool OrderBillDishNoPrint(int billId, int employeeId, string employeeName, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, IList<BillDishMaterial> billDishMaterialList);

        /// <summary>
        /// 反打印(1.重新打印切单、2.重新打印预结单)
        /// </summary>
        /// <param name="bill"></param>
        /// <returns></returns>
        [OperationContract]
        bool PrintSwitch(Bill bill, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, bool needChecked = false);

        /// <summary>
        /// 点菜时加入临时菜品
        /// </summary>
        /// <param name="dishName"></param>
        /// <param name="dishUnit"></param>
        /// <param name="dishPrice"></param>
        /// <param name="dishCategoryId"></param>
        /// <param name="isPackageDish"></param>
        /// <param name="dishList"></param>
        /// <returns></returns>
        [OperationContract]
        Dish OrderAddTempDish(string dishName, string dishUnit, float dishPrice, int dishCategoryId, bool isPackageDish, IList<Dish> dishList);

        /// <summary>
        /// 退菜
        /// </summary>
        /// <param name="billDish"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <param name="returnCount"></param>
        /// <param name="returnMemo"></param>
        /// <param name="print"></param>
        /// <returns></returns>
        [OperationContract]
        BillDish OrderReturnBillDish(BillDish billDish, int employeeId, string employeeName, float returnCount, string returnMemo, bool print);

        /// <summary>
        /// 赠送/取消赠送
        /// </summary>
        /// <param name="billDish"></param>
        /// <param name="employeeId"></param>
        /// <param name="givenCount"></param>
        /// <param name="isGiven"></param>
        /// <returns></returns>
        [OperationContract]
        IList<BillDish> OrderGivenBillDish(BillDish billDish, int employeeId, float givenCount, bool isGiven = true);

        /// <summary>
        /// 转台转菜
        /// </summary>
        /// <param name="tranferBillDishList"></param>
        /// <param name="billId"></param>
        /// <param name="tableId"></param>
        /// <param name="employeeId"></param>
        /// <param name="customerNumber"></param>
        /// <param name="memo"></param>
        /// <param name="tranferBillId"></param>
        /// <returns></returns>
        [OperationContract]
        Bill OrderTranferBillDish(IList<BillDish> tranferBillDishList, int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, int tranferBillId = 0);
 
        /// <summary>
        /// 售完/取消售完
        /// </summary>
        /// <param name="billDishId"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <returns></returns>
        [OperationContract]
        BillDish OrderBeenOnBillDish(int billDishId, int employeeId, string employeeName);

        /// <summary>
        /// 修改菜品数量
        /// </summary>
        /// <param name="billDishId"></param>
        /// <param name="employeeId"></param>
        /// <param name="dishNumber"></param>
        /// <returns></returns>
        [OperationContract]
        BillDish OrderModifyBillDishNumber(int billDishId, int employeeId, float dishNumber);

        /// <summary>
        /// 获取已经退or已售空的菜品集合
        /// </summary>
        /// <param name="dishList"></param>
        /// <param name="filterGreaterThanZero"></param>
        /// <returns></returns>
        [OperationContract]
        List<BillDish> DistantBillDishList(IList<BillDish> dishList, bool filterGreaterThanZero = false);

        #endregion

        #region 帐单

        /// <summary>
        /// 开台
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableName"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeTitle"></param>
        /// <param name="customerNumber"></param>
        /// <param name="memo"></param>
        /// <returns></returns>
        [OperationContract]
        Bill TableOpen(int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo,int source,int payState = 0,string paySource = "", decimal payAmount = 0);

        /// <summary>
        /// POS开台时同步云端数据
        /// </summary>
        /// <param name="posBill"></param>
        /// <param name="state"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="billDishMaterialList"></param>
        /// <returns></returns>
        [OperationContract]
        Bill TablePosOpen(Bill posBill, int state, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, IList<BillDishMaterial> billDishMaterialList);

        /// <summary>
        /// 添新单
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableName"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeTitle"></param>
        /// <param name="customerNumber"></param>
        /// <param name="memo"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        [OperationContract]
        Bill TableAddNewBill(int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source);

        /// <summary>
        /// 拆单
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="tableId"></param>
        /// <param name="tableName"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeTitle"></param>
        /// <param name="customerNumber"></param>
        /// <param name="memo"></param>
        /// <param name="source"></param>
        /// <param name="breakDishList"></param>
        /// <param name="breakBillId"></param>
        /// <returns></returns>
        [OperationContract]
        Bill TableBreakNewBill(int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, IList<BillDish> breakDishList, int breakBillId = 0);

        /// <summary>
        /// 并台
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="tableId"></param>
        /// <param name="tableName"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeTitle"></param>
        /// <param name="customerNumber"></param>
        /// <param name="memo"></param>
        /// <param name="source"></param>
        /// <param name="isCopyOriginalBillDishList"></param>
        /// <returns></returns>
        [OperationContract]
        Bill TableConnectNewBill(int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source,bool isCopyOriginalBillDishList, out string message);

         /// <summary>
        /// 撤销并台单
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="deleteBillId"></param>
        /// <returns></returns>
        [OperationContract]
        Bill TableDelConnectBill(int billId, int deleteBillId);

        /// <summary>
        /// 修改客人信息
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="customerNumber"></param>
        /// <param name="customMemo"></param>
        /// <returns></returns>
        [OperationContract]
        bool TableModifyCustomInfo(int billId, int customerNumber, string customMemo);

        /// <summary>
        /// 修改台位信息
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="tableId"></param>
        /// <param name="customerNumber"></param>
        /// <param name="customMemo"></param>
        /// <returns></returns>
        [OperationContract]
        bool TableModifyBillInfo(int billId, int tableId, string tableName, int customerNumber, string customMemo);

        /// <summary>
        /// 预下单
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        [OperationContract]
        Bill TablePrepare(int billId);

        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="printTicket"></param>
        /// <returns></returns>
        [OperationContract]
        Bill TableRequire(int billId, bool printTicket = true);

        /// <summary>
        /// 转台
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="tableId"></param>
        /// <returns></returns>
        [OperationContract]
        Bill TableTransfer(int billId, int tableId, string tableName, bool isAllowOtherBill = false);

        /// <summary>
        /// 清台
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        [OperationContract]
        Bill TableClear(int billId);
        #endregion

        #region 账单打印

        /// <summary>
        /// 增加自定义账单打印记录
        /// </summary>
        /// <param name="bill"></param>
        /// <returns></returns>
        [OperationContract]
        CustomBillPrintRecord TableAddCustomBillPrintRecord(Bill bill);

        #endregion

        #region 帐单查询

        /// <summary>
        /// 获取未完结帐单列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<Bill> GetUnFinishedBillList();

        /// <summary>
        /// 更新帐单信息
        /// </summary>
        /// <param name="bill"></param>
        /// <returns></returns>
        [OperationContract]
        Bill UpdateBillInformation(Bill bill);

        /// <summary>
        /// 检验帐单是否允许结账
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        [OperationContract]
        bool CheckAllowedPay(int billId, out string message);

        /// <summary>
        /// 更新帐单状态
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract]
        bool UpdateBillState(int billId, int state);

        /// <summary>
        /// 更新多个帐单状态
        /// </summary>
        /// <param name="billIdList"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract]
        bool UpdateBillsState(List<int> billIdList, int state);

        /// <summary>
        /// 更新帐单状态集合
        /// </summary>
        /// <param name="billStateDict"></param>
        /// <returns></returns>
        [OperationContract]
        bool UpdateBillStateDict(Dictionary<int, int> billStateDict);

        /// <summary>
        /// 更新备用金备注
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool UpdateBackState();

        /// <summary>
        /// 通过ID获取帐单实例
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        [OperationContract]
        Bill GetBillById(int billId);

        /// <summary>
        /// 通过台位ID获取关联帐单集合
        /// </summary>
        /// <param name="tableId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<Bill> GetBillListByTableId(int tableId);
        #endregion

        #region 收银
        /// <summary>
        /// 菜品打折
        /// </summary>
        /// <param name="billDish"></param>
        /// <param name="discountNumber"></param>
        /// <param name="employeeId"></param>
        /// <param name="discount"></param>
        /// <param name="isDiscountRate"></param>
        /// <returns></returns>
        [OperationContract]
        IList<BillDish> OrderDiscountBillDish(BillDish billDish, float discountNumber, int employeeId, float discount, bool isDiscountRate);

        /// <summary>
        /// 获取当前帐单台位服务费/最低消费
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="billCBTFee"></param>
        /// <param name="billMinimumConsumption"></param>
        /// <returns></returns>
        [OperationContract]
        bool GetTableServiceChargePrice(int billId, out float billCBTFee, out float billMinimumConsumption);

        /// <summary>
        /// 获取其它定制付款方式价格
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="viewBillDishCategoryList"></param>
        /// <param name="payment"></param>
        /// <returns></returns>
        [OperationContract]
        float GetCustomPaymentPrice(int billId, IList<ViewBillDishCategory> viewBillDishCategoryList, PaymentType payment);

        /// <summary>
        /// 结帐操作
        /// </summary>
        /// <param name="billList"></param>
        /// <param name="currentBillId"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <param name="shouldPayment"></param>
        /// <param name="payment"></param>
        /// <param name="paymentMemo"></param>
        /// <param name="invoiceAmount"></param>
        /// <param name="invoiceNumber"></param>
        /// <param name="cbtFee"></param>
        /// <param name="minimumConsumption"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPaymentList"></param>
        /// <returns></returns>
        [OperationContract]
        bool FinishedBill(IList<Bill> billList, int currentBillId, int employeeId, string employeeName, decimal shouldPayment, decimal discountPayment, decimal payment, string paymentMemo, decimal invoiceAmount, string invoiceNumber, decimal cbtFee, decimal minimumConsumption, IList<BillDish> billDishList, IList<BillPayment> billPaymentList, int cooperationId, string cooperationName, int customerId, string customerName);

        /// <summary>
        /// 结账上传服务器操作
        /// </summary>
        /// <param name="billList"></param>
        /// <param name="currentBillId"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <param name="shouldPayment"></param>
        /// <param name="payment"></param>
        /// <param name="paymentMemo"></param>
        /// <param name="invoiceAmount"></param>
        /// <param name="invoiceNumber"></param>
        /// <param name="cbtFee"></param>
        /// <param name="minimumConsumption"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPaymentList"></param>
        /// <param name="cooperationId"></param>
        /// <param name="cooperationName"></param>
        /// <param name="customerId"></param>
        /// <param name="customerName"></param>
        /// <param name="isComplete"></param>
        /// <returns></returns>
        [OperationContract]
        bool FinishingBill(IList<Bill> billList, int currentBillId, int employeeId, string employeeName, decimal shouldPayment, decimal discountPayment, decimal payment, string paymentMemo, decimal invoiceAmount, string invoiceNumber, decimal cbtFee, decimal minimumConsumption, IList<BillDish> billDishList, IList<BillPayment> billPaymentList, int cooperationId, string cooperationName, int customerId, string customerName,bool isComplete);

        /// <summary>
        /// 获取当前适用的促销优惠方案列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<Promotion> GetMarketingList(IList<BillDish> billDishes, Bill bill);

        /// <summary>
        /// 反结账
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [OperationContract]
        bool BillRevert(int billId, int employeeId, string employeeName, out string msg);

        /// <summary>
        /// 多单反结账
        /// </summary>
        /// <param name="bills"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <returns></returns>
        [OperationContract]
        bool BillsRevert(List<Bill> bills, int employeeId, string employeeName, out string msg);

        /// <summary>
        /// 获取帐套时间
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        DateTime GetGroupDateTime();

        /// <summary>
        /// 添加账单发票信息
        /// </summary>
        /// <param name="bill"></param>
        /// <returns></returns>
        [OperationContract]
        bool AddBillInvoice(Bill bill, out string msg);
        #endregion

        #region 账单实体操作

        /// <summary>
        /// 挂账 账单、菜品同时修改
        /// </summary>
        /// <param name="bills"></param>
        /// <param name="billFoods"></param>
        /// <returns></returns>
        [OperationContract]
        bool CustomBills(IList<Bill> bills, IList<BillDish> billFoods);

        /// <summary>
        /// 取消挂账 账单、菜品同时修改
        /// </summary>
        /// <param name="bills"></param>
        /// <returns></returns>
        [OperationContract]
        bool CancelCustomBills(IList<Bill> bills);
        #endregion

        #endregion

        #region Printer 云打印机
        /// <summary>
        /// 账单打印
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPaymentList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="branch"></param>
        /// <param name="computerIp"></param>
        [OperationContract]
        void Printer_PrintBill(Bill bill, List<BillDish> billDishList, List<BillPayment> billPaymentList, List<BillPackageDish> billPackageDishList, Branch branch, String computerIp);

        /// <summary>
        /// 预结单打印
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishLIst"></param>
        /// <param name="billPaymentList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="branch"></param>
        /// <param name="computerIp"></param>
        [OperationContract]
        void Printer_PrintPreBill(Bill bill, List<BillDish> billDishLIst, List<BillPayment> billPaymentList, List<BillPackageDish> billPackageDishList, Branch branch, String computerIp);

        /// <summary>
        /// 调台打印
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="transferTable"></param>
        /// <param name="computerIp"></param>
        [OperationContract]
        void Printer_PrintTransferTableNotify(Bill bill, List<BillDish> billDishList, List<BillPackageDish> billPackageDishList, String transferTable, String computerIp);

        /// <summary>
        /// 打印切单（预下单）
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishLIst"></param>
        /// <param name="billPaymentList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="branch"></param>
        /// <param name="computerIp"></param>
        [OperationContract]
        void Printer_PrintKitchenTicketForPrepare(Bill bill, List<BillDish> billDishLIst, List<BillPayment> billPaymentList, List<BillPackageDish> billPackageDishList,Branch branch, String computerIp);

        /// <summary>
        /// 打印催菜单
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishLIst"></param>
        /// <param name="billPaymentList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="branch"></param>
        /// <param name="computerIp"></param>
        [OperationContract]
        void Printer_PrintKitchenTicketForReminder(Bill bill, List<BillDish> billDishLIst, List<BillPayment> billPaymentList, List<BillPackageDish> billPackageDishList, Branch branch, String computerIp);

        /// <summary>
        /// 开卡
        /// </summary>
        /// <param name="printerTitle"></param>
        /// <param name="hasTitle"></param>
        /// <param name="parseObject"></param>
        /// <param name="branch"></param>
        /// <param name="tips"></param>
        /// <param name="computerIp"></param>
        [OperationContract]
        void Printer_PrintCardInformation(string printerTitle, bool hasTitle,Dictionary<string, string> parseObject,Branch branch,string tips, String computerIp);

        /// <summary>
        /// 充值（换卡）
        /// </summary>
        /// <param name="printerTitle"></param>
        /// <param name="hasTitle"></param>
        /// <param name="parseObject"></param>
        /// <param name="branch"></param>
        /// <param name="tips"></param>
        /// <param name="computerIp"></param>
        [OperationContract]
        void Printer_PrintCardReCharge(string printerTitle, bool hasTitle, Dictionary<string, string> parseObject, Branch branch, string tips, String computerIp);

        /// <summary>
        /// 打印可视卡
        /// </summary>
        /// <param name="hasTitle"></param>
        /// <param name="dicObject"></param>
        /// <param name="branch"></param>
        /// <param name="computerIp"></param>
        [OperationContract]
        void Printer_PrintVisualCard(bool hasTitle, Dictionary<string, string> dicObject, Branch branch, String computerIp);

        /// <summary>
        /// 交班单打印
        /// </summary>
        /// <param name="printerTitle"></param>
        /// <param name="printContent"></param>
        /// <param name="computerIp"></param>
        [OperationContract]
        void Printer_PrintTranfer(string printerTitle, string printContent, String computerIp);
        #endregion

        #region 项目代码

        /// <summary>
        /// 返回打印日志集合
        /// </summary>
        /// <param name="date"></param>
        /// <param name="tableName"></param>
        /// <param name="billId"></param>
        /// <param name="employeeName"></param>
        /// <returns></returns>
        [OperationContract]
        IList<PrinterLog> Printer_GetPrinterLogList(DateTime date,String tableName,Int32 billId,String employeeName);

        /// <summary>
        /// 返回打印日志详细信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [OperationContract]
        PrinterLog Printer_GetPrinterLog(int id);
        
        /// <summary>
        /// 放弃打印，如果打印列表无任何条目，则放弃打印所有打印任务
        /// </summary>
        /// <param name="printerQueueId"></param>
        /// <returns></returns>
        [OperationContract]
        bool Printer_GiveUpPrint(Int32 printerQueueId);

        /// <summary>
        /// 重新加入打印队列
        /// </summary>
        /// <param name="printerQueueId"></param>
        /// <returns></returns>
        [OperationContract]
        bool Printer_ReJoinPrintQueue(Int32 printerQueueId);

        /// <summary>
        /// 返回满足条件的打印日志集合
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract]
        IList<PrinterLog> Printer_GetPrinterLogListByState(Int32 state);

        /// <summary>
        /// 返回打印失败情况,无任何打印失败任务则返回false
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        Boolean Printer_IsPrintError();

        /// <summary>
        /// 删除在一段时间内的打印日志，时间参数为打印日期
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        [OperationContract]
        Boolean Printer_DeletePrinterLog(DateTime from, DateTime to);

        /// <summary>
        /// 增加一条打印日志，成功后返回该对象为了获得打印日志ID
        /// </summary>
        /// <param name="pl"></param>
        /// <returns></returns>
        [OperationContract]
        PrinterLog Printer_AddPrinterLog(PrinterLog pl);

        /// <summary>
        /// 修改打印日志状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract]
        Boolean Printer_UpdatePrinterLogState(int id, int state);
        [OperationContract]
        Boolean Printer_UpdatePrinterLogStateByQueueId(int printerQueueId, int state);

        /// <summary>
        /// 返回打印队列集合
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<PrinterQueue> Printer_GetPrinterQueueList();
        
        /// <summary>
        /// 通过ID删除打印队列
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [OperationContract]
        Boolean Printer_DeletePrinterQueue(int id);

        /// <summary>
        /// 通过主键返回打印队列
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [OperationContract]
        PrinterQueue Printer_GetPrinterQueue(int id);

        /// <summary>
        /// 返回
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        PrinterDispatcher Printer_GetTemplate();
        
        [OperationContract]
        bool Printer_SaveTemplate(PrinterDispatcher pd);
        /// <summary>
        /// 清空设置
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        [OperationContract]
        bool Printer_ClearTemplateSetting(PrinterDispatcher pd);
        /// <summary>
        /// 上传打印模板
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool Printer_Upload();

        /// <summary>
        /// 上传打印配置
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool Printer_UploadPrintSetting();

        /// <summary>
        /// 下载打印模板
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        [OperationContract]
        string Printer_Download(string content);
        
        [OperationContract]
        bool Printer_SavePrintSetting(string settingName, string settingValue);
        [OperationContract]
        bool Printer_SaveTransferPrintSetting(string settingName, string ip, string printer);
        [OperationContract]
        string Printer_GetPrintSetting(string settingName);
        [OperationContract]
        string Printer_GetTransferPrintSetting(string settingName, string ip);
        /// <summary>
        /// POS端打印通知单，以字符串集合方式返回
        /// </summary>
        /// <param name="notice"></param>
        /// <returns></returns>
        [OperationContract]
        List<String> GetNoticePrintString(Notice notice);

        #region Restaurant 餐厅服务

        #region 桌台

        /// <summary>
        /// 获取台位
        /// </summary>
        /// <param name="tableId"></param>
        /// <returns></returns>
        [OperationContract]
        Table GetTable(int tableId);

        /// <summary>
        /// 获取台位列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<Table> GetTableList();

        /// <summary>
        /// 获取台位类型列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<TableCategory> GetTableCategoryList();

        /// <summary>
        /// 获取台位区域列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<TableZone> GetTableZoneList();

        /// <summary>
        /// 获取台位区域
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [OperationContract]
        TableZone GetTableZone(int id);

        #endregion

        #region 菜品

        /// <summary>
        /// 未结账单已付款金额
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        float GetPaidMoney();

        /// <summary>
        /// 根据菜品id返回菜品实体
        /// </summary>
        /// <param name="dishId"></param>
        /// <returns></returns>
        [OperationContract]
        Dish GetDish(int dishId);

        /// <summary>
        /// 返回该菜菜类下所有菜品
        /// </summary>
        /// <param name="dishCategoryId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<Dish> GetDishList(int dishCategoryId);

        /// <summary>
        /// 返回该套菜菜类下所有菜品
        /// </summary>
        /// <param name="dishCategoryId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<Dish> GetPackageList(int dishCategoryId);

        /// <summary>
        /// 查询可兑换菜品
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        [OperationContract]
        IList<Dish> GetCanExchangeDishList(string name);

        /// <summary>
        /// 获取套菜细目
        /// </summary>
        /// <param name="packageId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<PackageComponent> GetPackageComponentList(int packageId);

        /// <summary>
        /// 获取套菜细目
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<PackageComponent> GetAllPackageComponent();

        /// <summary>
        /// 根据套菜Id获取套菜菜品
        /// </summary>
        /// <param name="packageId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<PackageDish> GetPackageDishList(int packageId);

        /// <summary>
        /// 根据套菜细目Id获取套菜菜品
        /// </summary>
        /// <param name="packageComponentId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<PackageDish> GetPackageComponentDishList(int packageComponentId);

        /// <summary>
        /// 获取售完菜品名单
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<Dish> GetDishSoldList();

        /// <summary>
        /// 设置售完
        /// </summary>
        /// <param name="soldOutDishList"></param>
        /// <returns></returns>
        [OperationContract]
        bool SetSoldOut(IList<Dish> soldOutDishList);

        /// <summary>
        /// 后退（重置被修改过售完数量的菜品剩余售卖数爲原始數量）
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool BackOriginalSoldOut();

        /// <summary>
        /// 批量更新售完菜品的数量
        /// </summary>
        /// <param name="dictupdateRemainNumber"></param>
        /// <returns></returns>
        [OperationContract]
        bool UpdateSoldOutList(Dictionary<int, float> dictupdateRemainNumber);

        /// <summary>
        /// 实时菜品价格
        /// </summary>
        /// <param name="dictupdateRealTimePrice"></param>
        /// <returns></returns>
        [OperationContract]
        bool UpdateRealTimePrice(Dictionary<int, float> dictupdateRealTimePrice);

        /// <summary>
        /// 更新版本
        /// </summary>
        /// <param name="versionType"></param>
        /// <returns></returns>
        [OperationContract]
        bool UpdateVersion(string versionType);

        /// <summary>
        /// 删除版本
        /// </summary>
        /// <param name="versionType"></param>
        /// <returns></returns>
        [OperationContract]
        bool DeleteVersion(string versionType);
        #endregion

        #region 菜品类别

        /// <summary>
        /// 获取菜品类别集合
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<DishCategory> GetDishCategoryList();

        /// <summary>
        /// 获取套餐类别集合
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<DishCategory> GetPackageCategoryList();

        [OperationContract]
        IList<TreeCategory> GetDishCategoryListWithLevelOneTempCategory();

        #endregion

        #region 口味
        /// <summary>
        /// 获取菜品口味集合
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<Taste> GetTasteList();

        /// <summary>
        /// 获取菜品做法集合
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<Practice> GetPracticeList();
        #endregion

        /// <summary>
        /// 获取菜品所有的 参料 集合
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<Dish> GetDishMaterialList();

        /// <summary>
        /// 获取售完菜品集合
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<DishSoldoutRecord> GetDishSoldOutList();

        #region 价格方案
        

        /// <summary>
        /// 取得所有折扣方案
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<DiscountRule> GetAllDiscountRuleList();

        /// <summary>
        /// 取得折扣分类
        /// </summary>
        /// <param name="ruleId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<DiscountItem> GetDiscountItemListByRuleId(int ruleId);

        /// <summary>
        /// 取得会员卡折扣方案
        /// </summary>
        /// <param name="cardCategoryId"></param>
        /// <returns></returns>
        [OperationContract]
        DiscountRule GetDiscountRuleByCardCategoryId(int cardCategoryId);
        #endregion

        /// <summary>
        /// 返回所有的支付方式
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<PaymentType> GetAllPaymentTypelist();

        /// <summary>
        /// 返回所有账单付款信息
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<BillPayment> GetBillPaymentList(Int32 billId);

        /// <summary>
        /// 返回门店基础类
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        Branch GetBranch();

        /// <summary>
        /// 返回门店权限设置
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        string GetBranchAuth();

        /// <summary>
        /// 删除门店信息 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [OperationContract]
        bool DeleteBranch(int id);
        #endregion

        #region 营业时段

        /// <summary>
        /// 获取门店所有营业时段
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<BusinessHours> GetAllBusinessHours();

        /// <summary>
        /// 获取当前时间营业时段
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessHours GetCurrentTimeBusinessHours();

        #endregion

        [OperationContract]
        List<Cooperation> GetAllCooperation();

        [OperationContract]
        List<Cooperation> GetCooperationByName(string name);

        [OperationContract]
        List<CooperationCustomer> GetCooperationCustomerByCooperationId(Int32 cooperationId);
        #region Transfer 交班管理

        /// <summary>
        /// 根据备用金收银员，开始结束时间查询基础交班信息
        /// </summary>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="cashierId">交班人</param>
        /// <returns></returns>
        [OperationContract]
        bool GetTransferDate(int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime, out DateTime startDate, out DateTime endDate, out string msg);

        /// <summary>
        /// 根据备用金收银员，开始结束时间查询交班详细信息
        /// </summary>
        /// <param name="startTime">开始日期</param>
        /// <param name="endTime">结束日期</param>
        /// <param name="cashierId">交班人</param>
        /// <returns></returns>
        [OperationContract]
        ViewTransfer GetTransferDetail(int cashierId, DateTime startTime, DateTime endTime, bool isOnlyCurrent, bool canCalcBillingViaEndTime);

        /// <summary>
        /// 查询考核时间内不符合条件的帐单
        /// state=3 查询未结账单
        /// state=4 查询存在未出菜的账单
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool GetTransferBillAny(DateTime startTime, DateTime endTime, int cashierId, int state, bool canCalcBillingViaEndTime);

        /// <summary>
        /// 添加交班记录
        /// </summary>
        /// <param name="transfer"></param>
        /// <returns></returns>
        [OperationContract]
        Transfer AddTransfer(Transfer transfer, out string msg);

        /// <summary>
        /// 获取交班列表
        /// </summary>
        /// <param name="isOnlyCurrent"></param>
        /// <returns></returns>
        [OperationContract]
        List<ViewTransfer> GetTransferList(int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime);

        /// <summary>
        /// 交班打印
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="currentBranch"></param>
        /// <param name="cashierId"></param>
        /// <param name="isOnlyCurrent"></param>
        /// <param name="loginedEmployeeName"></param>
        /// <returns></returns>
        [OperationContract]
        List<string> GetTransferPrintString(DateTime startTime, DateTime endTime, Branch currentBranch, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime, string loginedEmployeeName);
        #endregion

        #region Customer 客户管理

        /// <summary>
        /// 获取所有客户
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<Customer> GetAllCustomer();

        /// <summary>
        /// 获取非合作客户
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        [OperationContract]
        List<Customer> GetFreeCustomerList(String name);

        #endregion

        #region Poster 广告管理

        /// <summary>
        /// 获取所有广告列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<Poster> GetAllPoster();

        #endregion

        #region WMS 综合能力

        /// <summary>
        /// 依靠网络接口获得服务器IP
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        string GetServerIp();

        bool UpdateVersion(VersionControl version);

        VersionControl GetVersion(string type);

        [OperationContract]
        int GetAutoSerialNumber();

        [OperationContract]
        bool ReLoadSerialNumber();

        #endregion

        #region 员工管理

        /// <summary>
        /// 员工登录
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="password"></param>
        /// <param name="msg"></param>
        /// <param name="hasEncrypt"></param>
        /// <returns></returns>
        [OperationContract]
        Employee Login(string loginName, string password, out string msg, bool hasEncrypt = true);

        /// <summary>
        /// 获取指定员工信息
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        [OperationContract]
        Employee GetEmployee(int employeeId);

        /// <summary>
        /// 获取员工列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<Employee> GetEmployeeList();

        /// <summary>
        /// 添加或修改员工信息
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        [OperationContract]
        Employee InsertOrUpdateEmployee(Employee employee);

        /// <summary>
        /// 获取指定工号员工列表
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [OperationContract]
        IList<Employee> GetEmployeeListByNumber(string number);

        #endregion
        #region 运行时数据

        Dictionary<string, string> GetUpdatedRuntimeDataFingerprint(Dictionary<string, string> cmpDataFingerprint);

        #endregion

        List<List<object>> GetObjectListBySql(string sql);

        #endregion

        #region Report 报表管理

        #region 会员卡

        /// <summary>
        /// 消费明细表报表数据
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        [OperationContract]
        List<CardRecordReport> Report_GetCardConsumeReport(DateTime startTime, DateTime endTime);

        /// <summary>
        /// 充值明细表报表数据
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        [OperationContract]
        List<CardRecordReport> Report_GetCardRechargeReport(DateTime startTime, DateTime endTime);

        #endregion

        /// <summary>
        /// 帐单流水报表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="numberType"></param>
        /// <param name="number"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="totalPage"></param>
        /// <returns></returns>
        [OperationContract]
        List<Bill> GetBillFlowReport(DateTime startTime, DateTime endTime, int numberType, string number, int pageSize, int pageIndex, out int totalPage, bool canCalcBillingViaEndTime = false);

        /// <summary>
        /// 帐单打印时使用菜品报表(切单)
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        [OperationContract]
        List<BillDish> GetBillDishReport(int billId);

        /// <summary>
        /// 门店营业概要
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract]
        List<BusinessReportItemPayment> GetPaymentList(DateTime startTime, DateTime endTime, int state, bool canCalcBillingViaEndTime = false);

        /// <summary>
        /// 当前日期门店营业概要(各分类营业概要)
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract]
        List<BusinessReportItemPayment> GetPaymentListByCategory(DateTime startTime, DateTime endTime, int state, int complexDish, bool canCalcBillingViaEndTime = false);

        /// <summary>
        /// 门店营业概要(帐单总人数、来客总数、实际来客总数、人均消费、台位重排)
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract]
        List<BusinessReportBill> GetPaymentTotal(DateTime startTime, DateTime endTime, int state, bool canCalcBillingViaEndTime = false);

        /// <summary>
        /// 单项统计报表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract]
        List<BusinessReportItemPayment> GetPaymentListBySign(DateTime startTime, DateTime endTime, int state, bool canCalcBillingViaEndTime = false);

        #region 客户消费历史

        /// <summary>
        /// 客户消费历史
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        [OperationContract]
        List<Book> GetBooksByDate(DateTime startTime, DateTime endTime,Int32 businessHoursId,Int32 state);

        /// <summary>
        /// 获取历史开台台位和人数
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="state"></param>
        /// <param name="canCalcBillingViaEndTime"></param>
        /// <returns></returns>
        [OperationContract]
        List<List<object>> GetBillCustomerOrTable(DateTime startTime, DateTime endTime, Int32 state,bool canCalcBillingViaEndTime = false);
        #endregion

        /// <summary>
        /// 菜品消费报表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<ViewBillDishReport> GetBillDishsReport(DateTime startTime, DateTime endTime,bool canCalcBillingViaEndTime = false);

        #endregion

        #region NetBill 网络版帐单(先反后接)

        /// <summary>
        /// 云端轮询刷新网络单集合
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        void NetBill_RefreshAll();

        /// <summary>
        /// 获取网络点餐关联情况
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        int NetBill_GetWaitCount();

        #endregion

        #region MBill 闪送点餐

        /// <summary>
        /// 获取待点餐闪送总人数
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        int MBill_GetWaitMBillCount();

        /// <summary>
        /// 获取MBill
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<Mbill> MBill_GetMBillList();

        /// <summary>
        /// 获取Mbill
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [OperationContract]
        Mbill MBill_GetMBill(Int32 id);

        /// <summary>
        /// 查询MBill
        /// </summary>
        [OperationContract]
        void MBill_ReloadMBill();

        /// <summary>
        /// 下帐单
        /// </summary>
        /// <param name="mbill"></param>
        /// <param name="billId"></param>
        /// <param name="customerCount"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract]
        bool MBill_OrderMBill(Mbill mbill, int employeeId, out Int32 billId, Int32 customerCount = 0, EnumBillState state = EnumBillState.Required);

        /// <summary>
        /// 更新MBill状态
        /// </summary>
        /// <param name="mbill"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        Boolean MBill_UpdateMBillState(Mbill mbill, out string message);

        /// <summary>
        /// 打印Mbill通知单
        /// </summary>
        /// <param name="mbill"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [OperationContract]
        Boolean MBill_PrintMBillNotiry(Mbill mbill, List<BillPayment> billPayments, Branch branchInfo, string transferName, string computerIp, out string message);

        #endregion

        #region Book 预订管理

        /// <summary>
        /// 重新加载预订列表，从数据库最新刷新
        /// </summary>
        [OperationContract]
        void ReloadBook();

        /// <summary>
        /// 获取预订单的数量
        /// </summary>
        /// <returns>返回数值类型数量</returns>
        [OperationContract]
        int GetBookCount();

        /// <summary>
        /// 获取全部预订列表
        /// </summary>
        /// <returns>IList<Book></returns>
        [OperationContract]
        List<Book> GetBookList();

        /// <summary>
        /// 获取全部预定列表，用于网格显示
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<ViewBook> GetViewBookList();

        /// <summary>
        /// 获取全部预定列表，用于预定台位图
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<ViewBookTable> GetViewBookTableList();

        /// <summary>
        /// 获取ViewBook
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [OperationContract]
        ViewBook GetViewBook(int id);

        /// <summary>
        /// 根据条件查询单条预定记录
        /// </summary>
        /// <param name="bookDate"></param>
        /// <param name="businessHourId"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract]
        List<ViewBook> GetViewBookByFilter(DateTime bookDate, int businessHourId, int state, int tableId);

        /// <summary>
        /// 根据ViewBook对象修改Book
        /// </summary>
        /// <param name="book"></param>
        /// <returns></returns>
        [OperationContract]
        bool ModifyBook(ViewBook book);

        /// <summary>
        /// 根据台位视图对预点单状态进行修改
        /// </summary>
        /// <param name="bookId">预点单id</param>
        /// <param name="state">预点单状态</param>
        /// <returns>返回更新状态</returns>
        [OperationContract]
        bool ExchangedState(int bookId, int state);

        /// <summary>
        /// 由预订转帐单
        /// </summary>
        /// <param name="bookId"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <param name="memo"></param>
        /// <returns></returns>
        [OperationContract]
        bool OrderBook(int bookId, int backTableId, int employeeId, string employeeName, string memo, int customer, out Bill backBill);

        #endregion

        #region LogRecord 日志管理

        /// <summary>
        /// 上传日志
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [OperationContract]
        bool Log_Upload(List<LogRecord> list);

        /// <summary>
        /// 下载日志
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [OperationContract]
        bool Log_AddToUpload(List<string> list);

        #endregion

        #region 其它方法

        /// <summary>
        /// 返回服务器版本
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        String GetServerVersion();
        #endregion

        /// <summary>
        /// 获取所有服务员组
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<AssistantGroup> GetAllAssistantGroup();

        /// <summary>
        /// 添加服务员组
        /// </summary>
        /// <param name="assistant"></param>
        /// <returns></returns>
        [OperationContract]
        AssistantGroup InsertAssistantGroup(AssistantGroup assistant);

        /// <summary>
        /// 更新服务员组
        /// </summary>
        /// <param name="assistant"></param>
        /// <returns></returns>
        [OperationContract]
        bool UpdateAssistantGroup(AssistantGroup assistant);

        /// <summary>
        /// 验证服务员组名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        [OperationContract]
        bool ExistsAssistantGroupName(string name);

        /// <summary>
        /// 根据Comtype返回服务员组
        /// </summary>
        /// <param name="comType"></param>
        /// <returns></returns>
        [OperationContract]
        IList<AssistantGroup> GetAssistantGroupByComType(string comType);

        /// <summary>
        /// 删除服务员组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [OperationContract]
        bool DeleteAssistantGroup(Int32 id);

        /// <summary>
        /// 获取所有服务员
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<Assistant> GetAllAssistant();

        /// <summary>
        /// 添加按钮验证工号
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        [OperationContract]
        bool CheckAssistantBySn(string sn);

        /// <summary>
        /// 添加服务员
        /// </summary>
        /// <param name="assistant"></param>
        /// <returns></returns>
        [OperationContract]
        Assistant InsertAssistant(Assistant assistant);

        /// <summary>
        /// 更新服务员
        /// </summary>
        /// <param name="assistant"></param>
        /// <returns></returns>
        [OperationContract]
        bool UpdateAssistant(Assistant assistant);

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [OperationContract]
        bool DeleteAssistant(Int32 id);

        /// <summary>
        /// 批量新增绑定多餐台或多组
        /// </summary>
        /// <param name="assistantMaps"></param>
        /// <returns></returns>
        [OperationContract]
        bool InsertAssistantMapList(List<AssistantMap> assistantMaps);

        /// <summary>
        /// 更新或新增绑定桌台或组
        /// </summary>
        /// <param name="assistantMaps"></param>
        /// <returns></returns>
        [OperationContract]
        bool UpdateAssistantMapList(List<AssistantMap> assistantMaps);

        /// <summary>
        /// 绑定服务员对桌台或台位进行赋值
        /// </summary>
        /// <param name="mapType"></param>
        /// <returns></returns>
        [OperationContract]
        int GetAssistantMapsMaxId(string mapType);

        /// <summary>
        /// 根据查询条件查询绑定服务员对桌台或台位的个数
        /// </summary>
        /// <param name="mapType"></param>
        /// <returns></returns>
        [OperationContract]
        int GetTotalAssistantMaps(string mapType);

        /// <summary>
        /// 获取所有服务员绑定桌台或组
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<AssistantMap> GetAllAssistantMap();

        /// <summary>
        /// 根据类型查询服务员
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        [OperationContract]
        IList<Assistant> GetAssistantByType(int type);
    }
}
