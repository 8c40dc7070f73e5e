namespace EldeNia.WCFPosService
{
    using System;
    using Quavenor.Contracts.Entry;
    using Quavenor.Contracts.ViewEntry;
    using static Quavenor.Contracts.QuavenorEnums;
    using System.Collections.Generic;

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WCFPosService.IPosService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IPosService
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBooksByDate", ReplyAction="http://tempuri.org/IPosService/GetBooksByDateResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Book> GetBooksByDate(System.DateTime startTime, System.DateTime endTime, int businessHoursId, int state);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBillCustomerOrTable", ReplyAction="http://tempuri.org/IPosService/GetBillCustomerOrTableResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBranch>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Bill))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.AssistantGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Assistant>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Assistant))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantMap>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.AssistantMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.PrinterQueue>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.PrinterQueue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Table))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Table>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.TableCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.TableCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.TableZone>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.TableZone))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Dish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageComponent>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.PackageComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageDish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.PackageDish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.DishCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.DishCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Taste>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Taste))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Practice>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Practice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.DishSoldoutRecord>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.DishSoldoutRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.DiscountRule>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.DiscountRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Branch))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.DiscountItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.PaymentType>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.PaymentType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.BusinessHours>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.BusinessHours))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Cooperation>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Cooperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.CooperationCustomer>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.CooperationCustomer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Transfer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Customer>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Customer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Poster>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Poster))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Employee))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Employee>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.BillDish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.BillPackageDish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDishMaterial>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.BillDishMaterial))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.CustomBillPrintRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Promotion>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Promotion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.PrinterLog>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.PrinterLog))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.List<object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<int, float>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<int, int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<Quavenor.Contracts.QuavenorEnums.EnumCache, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBillDishReport>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBillDishReport))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Mbill>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Mbill))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.MBillDish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.MBillDish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.MBillPackageComponent>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.MBillPackageComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.MBillPackageDish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.MBillPackageDish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBook>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBook))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBookTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBookTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.LogRecord>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.LogRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PrinterDispatcher))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PhysicalPrinter>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PhysicalPrinter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Template>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Template))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PrinterLinker>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PrinterLinker))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Filter>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Filter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Notice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.TreeCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.TreeCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewTransfer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewTransfer>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardRecordReport>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.CardRecordReport))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportItemPayment>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.BusinessReportItemPayment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportBill>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.BusinessReportBill))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ShortCard>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ShortCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ShortCardCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ShortMember))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Card>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Card))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Member))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardRecord>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.CardRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardScore>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.CardScore))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.CardScoreExchangeDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Member>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.CardCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBillDishCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBillDishCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewGroup>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Material>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Material))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.MaterialCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.MaterialCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Warehouse>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Warehouse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Vendor>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Vendor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionLine>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PurchaseRequisitionLine))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.InventoryTicketHeader))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketLine>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.InventoryTicketLine))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BranchInventory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.BranchInventory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PurchaseOrderHeader))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseOrderLine>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PurchaseOrderLine))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseOrderHeader>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ServiceOrder>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ServiceOrder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Notice>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.SCardRecord>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.SCardRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.QuavenorEnums.EnumBillState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.QuavenorEnums.EnumCache))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.QuavenorEnums.EnumCache>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.DiscountItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantGroup>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Book>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Book))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.BillPayment))]
        System.Collections.Generic.List<System.Collections.Generic.List<object>> GetBillCustomerOrTable(System.DateTime startTime, System.DateTime endTime, int state, bool canCalcBillingViaEndTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBillDishsReport", ReplyAction="http://tempuri.org/IPosService/GetBillDishsReportResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBillDishReport> GetBillDishsReport(System.DateTime startTime, System.DateTime endTime, bool canCalcBillingViaEndTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/NetBill_RefreshAll", ReplyAction="http://tempuri.org/IPosService/NetBill_RefreshAllResponse")]
        void NetBill_RefreshAll();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/NetBill_GetWaitCount", ReplyAction="http://tempuri.org/IPosService/NetBill_GetWaitCountResponse")]
        int NetBill_GetWaitCount();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/MBill_GetWaitMBillCount", ReplyAction="http://tempuri.org/IPosService/MBill_GetWaitMBillCountResponse")]
        int MBill_GetWaitMBillCount();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/MBill_GetMBillList", ReplyAction="http://tempuri.org/IPosService/MBill_GetMBillListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Mbill> MBill_GetMBillList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/MBill_GetMBill", ReplyAction="http://tempuri.org/IPosService/MBill_GetMBillResponse")]
        Quavenor.Contracts.ViewEntry.Mbill MBill_GetMBill(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/MBill_ReloadMBill", ReplyAction="http://tempuri.org/IPosService/MBill_ReloadMBillResponse")]
        void MBill_ReloadMBill();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/MBill_OrderMBill", ReplyAction="http://tempuri.org/IPosService/MBill_OrderMBillResponse")]
        bool MBill_OrderMBill(out int billId, Quavenor.Contracts.ViewEntry.Mbill mbill, int employeeId, int customerCount, Quavenor.Contracts.QuavenorEnums.EnumBillState state);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/MBill_UpdateMBillState", ReplyAction="http://tempuri.org/IPosService/MBill_UpdateMBillStateResponse")]
        bool MBill_UpdateMBillState(out string message, Quavenor.Contracts.ViewEntry.Mbill mbill);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/MBill_PrintMBillNotiry", ReplyAction = "http://tempuri.org/IPosService/MBill_PrintMBillNotiryResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        bool MBill_PrintMBillNotiry(out string message, Quavenor.Contracts.ViewEntry.Mbill mbill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPayments, Quavenor.Contracts.Entry.Branch branchInfo, string transferName, string computerIp);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/ReloadBook", ReplyAction="http://tempuri.org/IPosService/ReloadBookResponse")]
        void ReloadBook();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBookCount", ReplyAction="http://tempuri.org/IPosService/GetBookCountResponse")]
        int GetBookCount();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBookList", ReplyAction="http://tempuri.org/IPosService/GetBookListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Book> GetBookList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetViewBookList", ReplyAction="http://tempuri.org/IPosService/GetViewBookListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBook> GetViewBookList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetViewBookTableList", ReplyAction="http://tempuri.org/IPosService/GetViewBookTableListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBookTable> GetViewBookTableList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetViewBook", ReplyAction="http://tempuri.org/IPosService/GetViewBookResponse")]
        Quavenor.Contracts.ViewEntry.ViewBook GetViewBook(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetViewBookByFilter", ReplyAction="http://tempuri.org/IPosService/GetViewBookByFilterResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBook> GetViewBookByFilter(System.DateTime bookDate, int businessHourId, int state, int tableId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/ModifyBook", ReplyAction="http://tempuri.org/IPosService/ModifyBookResponse")]
        bool ModifyBook(Quavenor.Contracts.ViewEntry.ViewBook book);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/ExchangedState", ReplyAction="http://tempuri.org/IPosService/ExchangedStateResponse")]
        bool ExchangedState(int bookId, int state);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/OrderBook", ReplyAction="http://tempuri.org/IPosService/OrderBookResponse")]
        bool OrderBook(out Quavenor.Contracts.Entry.Bill backBill, int bookId, int backTableId, int employeeId, string employeeName, string memo, int customer);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Log_Upload", ReplyAction="http://tempuri.org/IPosService/Log_UploadResponse")]
        bool Log_Upload(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.LogRecord> list);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Log_AddToUpload", ReplyAction="http://tempuri.org/IPosService/Log_AddToUploadResponse")]
        bool Log_AddToUpload(System.Collections.Generic.List<string> list);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetServerVersion", ReplyAction="http://tempuri.org/IPosService/GetServerVersionResponse")]
        string GetServerVersion();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAllAssistantGroup", ReplyAction="http://tempuri.org/IPosService/GetAllAssistantGroupResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantGroup> GetAllAssistantGroup();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/InsertAssistantGroup", ReplyAction="http://tempuri.org/IPosService/InsertAssistantGroupResponse")]
        Quavenor.Contracts.Entry.AssistantGroup InsertAssistantGroup(Quavenor.Contracts.Entry.AssistantGroup assistant);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/UpdateAssistantGroup", ReplyAction="http://tempuri.org/IPosService/UpdateAssistantGroupResponse")]
        bool UpdateAssistantGroup(Quavenor.Contracts.Entry.AssistantGroup assistant);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/ExistsAssistantGroupName", ReplyAction="http://tempuri.org/IPosService/ExistsAssistantGroupNameResponse")]
        bool ExistsAssistantGroupName(string name);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAssistantGroupByComType", ReplyAction="http://tempuri.org/IPosService/GetAssistantGroupByComTypeResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantGroup> GetAssistantGroupByComType(string comType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/DeleteAssistantGroup", ReplyAction="http://tempuri.org/IPosService/DeleteAssistantGroupResponse")]
        bool DeleteAssistantGroup(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAllAssistant", ReplyAction="http://tempuri.org/IPosService/GetAllAssistantResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Assistant> GetAllAssistant();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/CheckAssistantBySn", ReplyAction="http://tempuri.org/IPosService/CheckAssistantBySnResponse")]
        bool CheckAssistantBySn(string sn);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/InsertAssistant", ReplyAction="http://tempuri.org/IPosService/InsertAssistantResponse")]
        Quavenor.Contracts.Entry.Assistant InsertAssistant(Quavenor.Contracts.Entry.Assistant assistant);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/UpdateAssistant", ReplyAction="http://tempuri.org/IPosService/UpdateAssistantResponse")]
        bool UpdateAssistant(Quavenor.Contracts.Entry.Assistant assistant);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/DeleteAssistant", ReplyAction="http://tempuri.org/IPosService/DeleteAssistantResponse")]
        bool DeleteAssistant(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/InsertAssistantMapList", ReplyAction="http://tempuri.org/IPosService/InsertAssistantMapListResponse")]
        bool InsertAssistantMapList(System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantMap> assistantMaps);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/UpdateAssistantMapList", ReplyAction="http://tempuri.org/IPosService/UpdateAssistantMapListResponse")]
        bool UpdateAssistantMapList(System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantMap> assistantMaps);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAssistantMapsMaxId", ReplyAction="http://tempuri.org/IPosService/GetAssistantMapsMaxIdResponse")]
        int GetAssistantMapsMaxId(string mapType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTotalAssistantMaps", ReplyAction="http://tempuri.org/IPosService/GetTotalAssistantMapsResponse")]
        int GetTotalAssistantMaps(string mapType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAllAssistantMap", ReplyAction="http://tempuri.org/IPosService/GetAllAssistantMapResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantMap> GetAllAssistantMap();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAssistantByType", ReplyAction="http://tempuri.org/IPosService/GetAssistantByTypeResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Assistant> GetAssistantByType(int type);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_UpdatePrinterLogStateByQueueId", ReplyAction="http://tempuri.org/IPosService/Printer_UpdatePrinterLogStateByQueueIdResponse")]
        bool Printer_UpdatePrinterLogStateByQueueId(int printerQueueId, int state);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_GetPrinterQueueList", ReplyAction="http://tempuri.org/IPosService/Printer_GetPrinterQueueListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.PrinterQueue> Printer_GetPrinterQueueList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_DeletePrinterQueue", ReplyAction="http://tempuri.org/IPosService/Printer_DeletePrinterQueueResponse")]
        bool Printer_DeletePrinterQueue(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_GetPrinterQueue", ReplyAction="http://tempuri.org/IPosService/Printer_GetPrinterQueueResponse")]
        Quavenor.Contracts.Entry.PrinterQueue Printer_GetPrinterQueue(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_GetTemplate", ReplyAction="http://tempuri.org/IPosService/Printer_GetTemplateResponse")]
        Quavenor.Contracts.ViewEntry.PrinterDispatcher Printer_GetTemplate();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_SaveTemplate", ReplyAction="http://tempuri.org/IPosService/Printer_SaveTemplateResponse")]
        bool Printer_SaveTemplate(Quavenor.Contracts.ViewEntry.PrinterDispatcher pd);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_ClearTemplateSetting", ReplyAction="http://tempuri.org/IPosService/Printer_ClearTemplateSettingResponse")]
        bool Printer_ClearTemplateSetting(Quavenor.Contracts.ViewEntry.PrinterDispatcher pd);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_Upload", ReplyAction="http://tempuri.org/IPosService/Printer_UploadResponse")]
        bool Printer_Upload();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_UploadPrintSetting", ReplyAction="http://tempuri.org/IPosService/Printer_UploadPrintSettingResponse")]
        bool Printer_UploadPrintSetting();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_Download", ReplyAction="http://tempuri.org/IPosService/Printer_DownloadResponse")]
        string Printer_Download(string content);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_SavePrintSetting", ReplyAction="http://tempuri.org/IPosService/Printer_SavePrintSettingResponse")]
        bool Printer_SavePrintSetting(string settingName, string settingValue);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_SaveTransferPrintSetting", ReplyAction="http://tempuri.org/IPosService/Printer_SaveTransferPrintSettingResponse")]
        bool Printer_SaveTransferPrintSetting(string settingName, string ip, string printer);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_GetPrintSetting", ReplyAction="http://tempuri.org/IPosService/Printer_GetPrintSettingResponse")]
        string Printer_GetPrintSetting(string settingName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_GetTransferPrintSetting", ReplyAction="http://tempuri.org/IPosService/Printer_GetTransferPrintSettingResponse")]
        string Printer_GetTransferPrintSetting(string settingName, string ip);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetNoticePrintString", ReplyAction="http://tempuri.org/IPosService/GetNoticePrintStringResponse")]
        System.Collections.Generic.List<string> GetNoticePrintString(Quavenor.Contracts.ViewEntry.Notice notice);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTable", ReplyAction="http://tempuri.org/IPosService/GetTableResponse")]
        Quavenor.Contracts.Entry.Table GetTable(int tableId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTableList", ReplyAction="http://tempuri.org/IPosService/GetTableListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Table> GetTableList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTableCategoryList", ReplyAction="http://tempuri.org/IPosService/GetTableCategoryListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.TableCategory> GetTableCategoryList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTableZoneList", ReplyAction="http://tempuri.org/IPosService/GetTableZoneListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.TableZone> GetTableZoneList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTableZone", ReplyAction="http://tempuri.org/IPosService/GetTableZoneResponse")]
        Quavenor.Contracts.Entry.TableZone GetTableZone(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetPaidMoney", ReplyAction="http://tempuri.org/IPosService/GetPaidMoneyResponse")]
        float GetPaidMoney();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetDish", ReplyAction="http://tempuri.org/IPosService/GetDishResponse")]
        Quavenor.Contracts.Entry.Dish GetDish(int dishId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetDishList", ReplyAction="http://tempuri.org/IPosService/GetDishListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> GetDishList(int dishCategoryId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetPackageList", ReplyAction="http://tempuri.org/IPosService/GetPackageListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> GetPackageList(int dishCategoryId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetCanExchangeDishList", ReplyAction="http://tempuri.org/IPosService/GetCanExchangeDishListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> GetCanExchangeDishList(string name);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetPackageComponentList", ReplyAction="http://tempuri.org/IPosService/GetPackageComponentListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageComponent> GetPackageComponentList(int packageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAllPackageComponent", ReplyAction="http://tempuri.org/IPosService/GetAllPackageComponentResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageComponent> GetAllPackageComponent();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetPackageDishList", ReplyAction="http://tempuri.org/IPosService/GetPackageDishListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageDish> GetPackageDishList(int packageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetPackageComponentDishList", ReplyAction="http://tempuri.org/IPosService/GetPackageComponentDishListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageDish> GetPackageComponentDishList(int packageComponentId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetDishSoldList", ReplyAction="http://tempuri.org/IPosService/GetDishSoldListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> GetDishSoldList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/SetSoldOut", ReplyAction="http://tempuri.org/IPosService/SetSoldOutResponse")]
        bool SetSoldOut(System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> soldOutDishList);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/BackOriginalSoldOut", ReplyAction="http://tempuri.org/IPosService/BackOriginalSoldOutResponse")]
        bool BackOriginalSoldOut();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/UpdateSoldOutList", ReplyAction="http://tempuri.org/IPosService/UpdateSoldOutListResponse")]
        bool UpdateSoldOutList(System.Collections.Generic.Dictionary<int, float> dictupdateRemainNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/UpdateRealTimePrice", ReplyAction="http://tempuri.org/IPosService/UpdateRealTimePriceResponse")]
        bool UpdateRealTimePrice(System.Collections.Generic.Dictionary<int, float> dictupdateRealTimePrice);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/UpdateVersion", ReplyAction="http://tempuri.org/IPosService/UpdateVersionResponse")]
        bool UpdateVersion(string versionType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/DeleteVersion", ReplyAction="http://tempuri.org/IPosService/DeleteVersionResponse")]
        bool DeleteVersion(string versionType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetDishCategoryList", ReplyAction="http://tempuri.org/IPosService/GetDishCategoryListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.DishCategory> GetDishCategoryList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetPackageCategoryList", ReplyAction="http://tempuri.org/IPosService/GetPackageCategoryListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.DishCategory> GetPackageCategoryList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetDishCategoryListWithLevelOneTempCategory", ReplyAction="http://tempuri.org/IPosService/GetDishCategoryListWithLevelOneTempCategoryResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.TreeCategory> GetDishCategoryListWithLevelOneTempCategory();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTasteList", ReplyAction="http://tempuri.org/IPosService/GetTasteListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Taste> GetTasteList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetPracticeList", ReplyAction="http://tempuri.org/IPosService/GetPracticeListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Practice> GetPracticeList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetDishMaterialList", ReplyAction="http://tempuri.org/IPosService/GetDishMaterialListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> GetDishMaterialList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetDishSoldOutList", ReplyAction="http://tempuri.org/IPosService/GetDishSoldOutListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.DishSoldoutRecord> GetDishSoldOutList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAllDiscountRuleList", ReplyAction="http://tempuri.org/IPosService/GetAllDiscountRuleListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.DiscountRule> GetAllDiscountRuleList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetDiscountItemListByRuleId", ReplyAction="http://tempuri.org/IPosService/GetDiscountItemListByRuleIdResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.DiscountItem> GetDiscountItemListByRuleId(int ruleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetDiscountRuleByCardCategoryId", ReplyAction="http://tempuri.org/IPosService/GetDiscountRuleByCardCategoryIdResponse")]
        Quavenor.Contracts.Entry.DiscountRule GetDiscountRuleByCardCategoryId(int cardCategoryId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAllPaymentTypelist", ReplyAction="http://tempuri.org/IPosService/GetAllPaymentTypelistResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.PaymentType> GetAllPaymentTypelist();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBillPaymentList", ReplyAction="http://tempuri.org/IPosService/GetBillPaymentListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> GetBillPaymentList(int billId);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/GetBranch", ReplyAction = "http://tempuri.org/IPosService/GetBranchResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        Quavenor.Contracts.Entry.Branch GetBranch();
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/GetBranchAuth", ReplyAction = "http://tempuri.org/IPosService/GetBranchAuthResponse")]
        string GetBranchAuth();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/DeleteBranch", ReplyAction="http://tempuri.org/IPosService/DeleteBranchResponse")]
        bool DeleteBranch(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAllBusinessHours", ReplyAction="http://tempuri.org/IPosService/GetAllBusinessHoursResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.BusinessHours> GetAllBusinessHours();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetCurrentTimeBusinessHours", ReplyAction="http://tempuri.org/IPosService/GetCurrentTimeBusinessHoursResponse")]
        Quavenor.Contracts.Entry.BusinessHours GetCurrentTimeBusinessHours();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAllCooperation", ReplyAction="http://tempuri.org/IPosService/GetAllCooperationResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Cooperation> GetAllCooperation();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetCooperationByName", ReplyAction="http://tempuri.org/IPosService/GetCooperationByNameResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Cooperation> GetCooperationByName(string name);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetCooperationCustomerByCooperationId", ReplyAction="http://tempuri.org/IPosService/GetCooperationCustomerByCooperationIdResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.CooperationCustomer> GetCooperationCustomerByCooperationId(int cooperationId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTransferDate", ReplyAction="http://tempuri.org/IPosService/GetTransferDateResponse")]
        bool GetTransferDate(out System.DateTime startDate, out System.DateTime endDate, out string msg, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTransferDetail", ReplyAction="http://tempuri.org/IPosService/GetTransferDetailResponse")]
        Quavenor.Contracts.ViewEntry.ViewTransfer GetTransferDetail(int cashierId, System.DateTime startTime, System.DateTime endTime, bool isOnlyCurrent, bool canCalcBillingViaEndTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTransferBillAny", ReplyAction="http://tempuri.org/IPosService/GetTransferBillAnyResponse")]
        bool GetTransferBillAny(System.DateTime startTime, System.DateTime endTime, int cashierId, int state, bool canCalcBillingViaEndTime);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/AddTransfer", ReplyAction = "http://tempuri.org/IPosService/AddTransferResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewTransfer))]
        Quavenor.Contracts.Entry.Transfer AddTransfer(out string msg, Quavenor.Contracts.Entry.Transfer transfer);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTransferList", ReplyAction="http://tempuri.org/IPosService/GetTransferListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewTransfer> GetTransferList(int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/GetTransferPrintString", ReplyAction = "http://tempuri.org/IPosService/GetTransferPrintStringResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        System.Collections.Generic.List<string> GetTransferPrintString(System.DateTime startTime, System.DateTime endTime, Quavenor.Contracts.Entry.Branch currentBranch, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime, string loginedEmployeeName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAllCustomer", ReplyAction="http://tempuri.org/IPosService/GetAllCustomerResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Customer> GetAllCustomer();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetFreeCustomerList", ReplyAction="http://tempuri.org/IPosService/GetFreeCustomerListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Customer> GetFreeCustomerList(string name);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAllPoster", ReplyAction="http://tempuri.org/IPosService/GetAllPosterResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Poster> GetAllPoster();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetServerIp", ReplyAction="http://tempuri.org/IPosService/GetServerIpResponse")]
        string GetServerIp();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetAutoSerialNumber", ReplyAction="http://tempuri.org/IPosService/GetAutoSerialNumberResponse")]
        int GetAutoSerialNumber();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/ReLoadSerialNumber", ReplyAction="http://tempuri.org/IPosService/ReLoadSerialNumberResponse")]
        bool ReLoadSerialNumber();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Login", ReplyAction="http://tempuri.org/IPosService/LoginResponse")]
        Quavenor.Contracts.Entry.Employee Login(out string msg, string loginName, string password, bool hasEncrypt);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetEmployee", ReplyAction="http://tempuri.org/IPosService/GetEmployeeResponse")]
        Quavenor.Contracts.Entry.Employee GetEmployee(int employeeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetEmployeeList", ReplyAction="http://tempuri.org/IPosService/GetEmployeeListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Employee> GetEmployeeList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/InsertOrUpdateEmployee", ReplyAction="http://tempuri.org/IPosService/InsertOrUpdateEmployeeResponse")]
        Quavenor.Contracts.Entry.Employee InsertOrUpdateEmployee(Quavenor.Contracts.Entry.Employee employee);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetEmployeeListByNumber", ReplyAction="http://tempuri.org/IPosService/GetEmployeeListByNumberResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Employee> GetEmployeeListByNumber(string number);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/GetObjectListBySql", ReplyAction = "http://tempuri.org/IPosService/GetObjectListBySqlResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Book>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Book))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.BillPayment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.BusinessReportItemPayment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Bill))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.AssistantGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Assistant>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Assistant))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantMap>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.AssistantMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.PrinterQueue>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.PrinterQueue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Table))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Table>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.TableCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.TableCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.TableZone>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.TableZone))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Dish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageComponent>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.PackageComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageDish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.PackageDish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.DishCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.DishCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Taste>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Taste))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Practice>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Practice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.DishSoldoutRecord>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.DishSoldoutRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.DiscountRule>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.DiscountRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.DiscountItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.DiscountItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.PaymentType>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.PaymentType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.BusinessHours>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.BusinessHours))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Cooperation>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Cooperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.CooperationCustomer>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.CooperationCustomer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Transfer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Customer>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Customer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Poster>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Poster))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Employee))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Employee>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.BillDish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.BillPackageDish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDishMaterial>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.BillDishMaterial))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.CustomBillPrintRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.Promotion>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Promotion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.PrinterLog>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.PrinterLog))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.List<object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.Entry.Branch))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<int, float>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<int, int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<Quavenor.Contracts.QuavenorEnums.EnumCache, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBillDishReport>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBillDishReport))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Mbill>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Mbill))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.MBillDish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.MBillDish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.MBillPackageComponent>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.MBillPackageComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.MBillPackageDish>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.MBillPackageDish))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBook>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBook))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBookTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBookTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.LogRecord>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.LogRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PrinterDispatcher))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PhysicalPrinter>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PhysicalPrinter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Template>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Template))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PrinterLinker>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PrinterLinker))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Filter>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Filter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Notice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.TreeCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.TreeCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewTransfer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewTransfer>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardRecordReport>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.CardRecordReport))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportItemPayment>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportBill>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.BusinessReportBill))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ShortCard>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ShortCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ShortCardCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ShortMember))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Card>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Card))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Member))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardRecord>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.CardRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardScore>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.CardScore))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.CardScoreExchangeDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Member>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.CardCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBillDishCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBillDishCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewGroup>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBranch>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Material>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Material))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.MaterialCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.MaterialCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Warehouse>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Warehouse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Vendor>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.Vendor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionLine>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PurchaseRequisitionLine))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.InventoryTicketHeader))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketLine>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.InventoryTicketLine))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BranchInventory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.BranchInventory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PurchaseOrderHeader))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseOrderLine>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.PurchaseOrderLine))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseOrderHeader>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ServiceOrder>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ServiceOrder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Notice>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.SCardRecord>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.SCardRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.QuavenorEnums.EnumBillState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.QuavenorEnums.EnumCache))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.QuavenorEnums.EnumCache>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantGroup>))]
        System.Collections.Generic.List<System.Collections.Generic.List<object>> GetObjectListBySql(string sql);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Report_GetCardConsumeReport", ReplyAction="http://tempuri.org/IPosService/Report_GetCardConsumeReportResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardRecordReport> Report_GetCardConsumeReport(System.DateTime startTime, System.DateTime endTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Report_GetCardRechargeReport", ReplyAction="http://tempuri.org/IPosService/Report_GetCardRechargeReportResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardRecordReport> Report_GetCardRechargeReport(System.DateTime startTime, System.DateTime endTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBillFlowReport", ReplyAction="http://tempuri.org/IPosService/GetBillFlowReportResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> GetBillFlowReport(out int totalPage, System.DateTime startTime, System.DateTime endTime, int numberType, string number, int pageSize, int pageIndex, bool canCalcBillingViaEndTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBillDishReport", ReplyAction="http://tempuri.org/IPosService/GetBillDishReportResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> GetBillDishReport(int billId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetPaymentList", ReplyAction="http://tempuri.org/IPosService/GetPaymentListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportItemPayment> GetPaymentList(System.DateTime startTime, System.DateTime endTime, int state, bool canCalcBillingViaEndTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetPaymentListByCategory", ReplyAction="http://tempuri.org/IPosService/GetPaymentListByCategoryResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportItemPayment> GetPaymentListByCategory(System.DateTime startTime, System.DateTime endTime, int state, int complexDish, bool canCalcBillingViaEndTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetPaymentTotal", ReplyAction="http://tempuri.org/IPosService/GetPaymentTotalResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportBill> GetPaymentTotal(System.DateTime startTime, System.DateTime endTime, int state, bool canCalcBillingViaEndTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetPaymentListBySign", ReplyAction="http://tempuri.org/IPosService/GetPaymentListBySignResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportItemPayment> GetPaymentListBySign(System.DateTime startTime, System.DateTime endTime, int state, bool canCalcBillingViaEndTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_GetShortCardList", ReplyAction="http://tempuri.org/IPosService/Member_GetShortCardListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ShortCard> Member_GetShortCardList(out string msg, string cardNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_GetCardList", ReplyAction="http://tempuri.org/IPosService/Member_GetCardListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Card> Member_GetCardList(out int total, string cardNo, string name, string phone, int page, int rows);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_GetCardListByNumber", ReplyAction="http://tempuri.org/IPosService/Member_GetCardListByNumberResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Card> Member_GetCardListByNumber(string cardNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_OpenCard", ReplyAction="http://tempuri.org/IPosService/Member_OpenCardResponse")]
        bool Member_OpenCard(out string msg, Quavenor.Contracts.ViewEntry.Card currentCard, Quavenor.Contracts.ViewEntry.Member currentMember, int employeeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_ModifyCard", ReplyAction="http://tempuri.org/IPosService/Member_ModifyCardResponse")]
        bool Member_ModifyCard(out string msg, Quavenor.Contracts.ViewEntry.Card currentCard, Quavenor.Contracts.ViewEntry.Member currentMember, int employeeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_RechargeCard", ReplyAction="http://tempuri.org/IPosService/Member_RechargeCardResponse")]
        bool Member_RechargeCard(out string msg, Quavenor.Contracts.ViewEntry.Card card, float money, float faceMoney, string payStyle, bool isDefaultStyle, int employeeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_TransferOwner", ReplyAction="http://tempuri.org/IPosService/Member_TransferOwnerResponse")]
        bool Member_TransferOwner(out string msg, Quavenor.Contracts.ViewEntry.Card card, int memberId, int employeeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_ModifyCardPassword", ReplyAction="http://tempuri.org/IPosService/Member_ModifyCardPasswordResponse")]
        bool Member_ModifyCardPassword(out string msg, Quavenor.Contracts.ViewEntry.Card card, string oldPsw, string newPsw, int employeeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_TransferAmount", ReplyAction="http://tempuri.org/IPosService/Member_TransferAmountResponse")]
        bool Member_TransferAmount(out string msg, Quavenor.Contracts.ViewEntry.Card fromCard, Quavenor.Contracts.ViewEntry.Card toCard, float transferMoney, float invoiceMoney, int employeeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_ChangeCardState", ReplyAction="http://tempuri.org/IPosService/Member_ChangeCardStateResponse")]
        bool Member_ChangeCardState(out string msg, Quavenor.Contracts.ViewEntry.Card card, int newState, int employeeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_GetCardRecordList", ReplyAction="http://tempuri.org/IPosService/Member_GetCardRecordListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardRecord> Member_GetCardRecordList(int cardId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_AddInvoice", ReplyAction="http://tempuri.org/IPosService/Member_AddInvoiceResponse")]
        bool Member_AddInvoice(out string msg, Quavenor.Contracts.ViewEntry.Card card, string invoiceNo, float invoiceMoney, int employeeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_ExchangeDish", ReplyAction="http://tempuri.org/IPosService/Member_ExchangeDishResponse")]
        bool Member_ExchangeDish(out string msg, System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardScore> cardScoreList, string memo, int employeeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_GetMember", ReplyAction="http://tempuri.org/IPosService/Member_GetMemberResponse")]
        Quavenor.Contracts.ViewEntry.Member Member_GetMember(string name, string phone);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_GetMemberID", ReplyAction="http://tempuri.org/IPosService/Member_GetMemberIDResponse")]
        Quavenor.Contracts.ViewEntry.Member Member_GetMemberID(int memberId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_GetMemberPhone", ReplyAction="http://tempuri.org/IPosService/Member_GetMemberPhoneResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Member> Member_GetMemberPhone(string phone);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_ModifyMember", ReplyAction="http://tempuri.org/IPosService/Member_ModifyMemberResponse")]
        bool Member_ModifyMember(out string msg, Quavenor.Contracts.ViewEntry.Member currentMember);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_ClearPassword", ReplyAction="http://tempuri.org/IPosService/Member_ClearPasswordResponse")]
        bool Member_ClearPassword(out string msg, Quavenor.Contracts.ViewEntry.Card card, int employeeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_GetCardCategoryById", ReplyAction="http://tempuri.org/IPosService/Member_GetCardCategoryByIdResponse")]
        Quavenor.Contracts.ViewEntry.CardCategory Member_GetCardCategoryById(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_GetPaymentTypeForCombobox", ReplyAction="http://tempuri.org/IPosService/Member_GetPaymentTypeForComboboxResponse")]
        System.Collections.Generic.List<string> Member_GetPaymentTypeForCombobox();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBillDishListByBillId", ReplyAction="http://tempuri.org/IPosService/GetBillDishListByBillIdResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> GetBillDishListByBillId(int billId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBillPackageDishList", ReplyAction="http://tempuri.org/IPosService/GetBillPackageDishListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> GetBillPackageDishList(int billId, int packageId, string copyCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBillDishMaterialList", ReplyAction="http://tempuri.org/IPosService/GetBillDishMaterialListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDishMaterial> GetBillDishMaterialList(int billId, int billDishId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/OrderBillDish", ReplyAction="http://tempuri.org/IPosService/OrderBillDishResponse")]
        bool OrderBillDish(int billId, int employeeId, string employeeName, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDishMaterial> billDishMaterialList, bool printTicket);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/OrderBillDishNoPrint", ReplyAction="http://tempuri.org/IPosService/OrderBillDishNoPrintResponse")]
        bool OrderBillDishNoPrint(int billId, int employeeId, string employeeName, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDishMaterial> billDishMaterialList);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/PrintSwitch", ReplyAction="http://tempuri.org/IPosService/PrintSwitchResponse")]
        bool PrintSwitch(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, bool needChecked);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/OrderAddTempDish", ReplyAction="http://tempuri.org/IPosService/OrderAddTempDishResponse")]
        Quavenor.Contracts.Entry.Dish OrderAddTempDish(string dishName, string dishUnit, float dishPrice, int dishCategoryId, bool isPackageDish, System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> dishList);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/OrderReturnBillDish", ReplyAction="http://tempuri.org/IPosService/OrderReturnBillDishResponse")]
        Quavenor.Contracts.Entry.BillDish OrderReturnBillDish(Quavenor.Contracts.Entry.BillDish billDish, int employeeId, string employeeName, float returnCount, string returnMemo, bool print);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/OrderGivenBillDish", ReplyAction="http://tempuri.org/IPosService/OrderGivenBillDishResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> OrderGivenBillDish(Quavenor.Contracts.Entry.BillDish billDish, int employeeId, float givenCount, bool isGiven);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/OrderTranferBillDish", ReplyAction="http://tempuri.org/IPosService/OrderTranferBillDishResponse")]
        Quavenor.Contracts.Entry.Bill OrderTranferBillDish(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> tranferBillDishList, int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, int tranferBillId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/OrderBeenOnBillDish", ReplyAction="http://tempuri.org/IPosService/OrderBeenOnBillDishResponse")]
        Quavenor.Contracts.Entry.BillDish OrderBeenOnBillDish(int billDishId, int employeeId, string employeeName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/OrderModifyBillDishNumber", ReplyAction="http://tempuri.org/IPosService/OrderModifyBillDishNumberResponse")]
        Quavenor.Contracts.Entry.BillDish OrderModifyBillDishNumber(int billDishId, int employeeId, float dishNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/DistantBillDishList", ReplyAction="http://tempuri.org/IPosService/DistantBillDishListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> DistantBillDishList(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> dishList, bool filterGreaterThanZero);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TableOpen", ReplyAction="http://tempuri.org/IPosService/TableOpenResponse")]
        Quavenor.Contracts.Entry.Bill TableOpen(int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, int payState, string paySource, decimal payAmount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TablePosOpen", ReplyAction="http://tempuri.org/IPosService/TablePosOpenResponse")]
        Quavenor.Contracts.Entry.Bill TablePosOpen(Quavenor.Contracts.Entry.Bill posBill, int state, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDishMaterial> billDishMaterialList);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TableAddNewBill", ReplyAction="http://tempuri.org/IPosService/TableAddNewBillResponse")]
        Quavenor.Contracts.Entry.Bill TableAddNewBill(int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TableBreakNewBill", ReplyAction="http://tempuri.org/IPosService/TableBreakNewBillResponse")]
        Quavenor.Contracts.Entry.Bill TableBreakNewBill(int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> breakDishList, int breakBillId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TableConnectNewBill", ReplyAction="http://tempuri.org/IPosService/TableConnectNewBillResponse")]
        Quavenor.Contracts.Entry.Bill TableConnectNewBill(out string message, int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, bool isCopyOriginalBillDishList);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TableDelConnectBill", ReplyAction="http://tempuri.org/IPosService/TableDelConnectBillResponse")]
        Quavenor.Contracts.Entry.Bill TableDelConnectBill(int billId, int deleteBillId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TableModifyCustomInfo", ReplyAction="http://tempuri.org/IPosService/TableModifyCustomInfoResponse")]
        bool TableModifyCustomInfo(int billId, int customerNumber, string customMemo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TableModifyBillInfo", ReplyAction="http://tempuri.org/IPosService/TableModifyBillInfoResponse")]
        bool TableModifyBillInfo(int billId, int tableId, string tableName, int customerNumber, string customMemo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TablePrepare", ReplyAction="http://tempuri.org/IPosService/TablePrepareResponse")]
        Quavenor.Contracts.Entry.Bill TablePrepare(int billId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TableRequire", ReplyAction="http://tempuri.org/IPosService/TableRequireResponse")]
        Quavenor.Contracts.Entry.Bill TableRequire(int billId, bool printTicket);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TableTransfer", ReplyAction="http://tempuri.org/IPosService/TableTransferResponse")]
        Quavenor.Contracts.Entry.Bill TableTransfer(int billId, int tableId, string tableName, bool isAllowOtherBill);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TableClear", ReplyAction="http://tempuri.org/IPosService/TableClearResponse")]
        Quavenor.Contracts.Entry.Bill TableClear(int billId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/TableAddCustomBillPrintRecord", ReplyAction="http://tempuri.org/IPosService/TableAddCustomBillPrintRecordResponse")]
        Quavenor.Contracts.Entry.CustomBillPrintRecord TableAddCustomBillPrintRecord(Quavenor.Contracts.Entry.Bill bill);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetUnFinishedBillList", ReplyAction="http://tempuri.org/IPosService/GetUnFinishedBillListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> GetUnFinishedBillList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/UpdateBillInformation", ReplyAction="http://tempuri.org/IPosService/UpdateBillInformationResponse")]
        Quavenor.Contracts.Entry.Bill UpdateBillInformation(Quavenor.Contracts.Entry.Bill bill);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/CheckAllowedPay", ReplyAction="http://tempuri.org/IPosService/CheckAllowedPayResponse")]
        bool CheckAllowedPay(out string message, int billId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/UpdateBillState", ReplyAction="http://tempuri.org/IPosService/UpdateBillStateResponse")]
        bool UpdateBillState(int billId, int state);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/UpdateBillsState", ReplyAction="http://tempuri.org/IPosService/UpdateBillsStateResponse")]
        bool UpdateBillsState(System.Collections.Generic.List<int> billIdList, int state);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/UpdateBillStateDict", ReplyAction="http://tempuri.org/IPosService/UpdateBillStateDictResponse")]
        bool UpdateBillStateDict(System.Collections.Generic.Dictionary<int, int> billStateDict);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/UpdateBackState", ReplyAction="http://tempuri.org/IPosService/UpdateBackStateResponse")]
        bool UpdateBackState();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBillById", ReplyAction="http://tempuri.org/IPosService/GetBillByIdResponse")]
        Quavenor.Contracts.Entry.Bill GetBillById(int billId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetBillListByTableId", ReplyAction="http://tempuri.org/IPosService/GetBillListByTableIdResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> GetBillListByTableId(int tableId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/OrderDiscountBillDish", ReplyAction="http://tempuri.org/IPosService/OrderDiscountBillDishResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> OrderDiscountBillDish(Quavenor.Contracts.Entry.BillDish billDish, float discountNumber, int employeeId, float discount, bool isDiscountRate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetTableServiceChargePrice", ReplyAction="http://tempuri.org/IPosService/GetTableServiceChargePriceResponse")]
        bool GetTableServiceChargePrice(out float billCBTFee, out float billMinimumConsumption, int billId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetCustomPaymentPrice", ReplyAction="http://tempuri.org/IPosService/GetCustomPaymentPriceResponse")]
        float GetCustomPaymentPrice(int billId, System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBillDishCategory> viewBillDishCategoryList, Quavenor.Contracts.Entry.PaymentType payment);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/FinishedBill", ReplyAction="http://tempuri.org/IPosService/FinishedBillResponse")]
        bool FinishedBill(System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> billList, int currentBillId, int employeeId, string employeeName, decimal shouldPayment, decimal discountPayment, decimal payment, string paymentMemo, decimal invoiceAmount, string invoiceNumber, decimal cbtFee, decimal minimumConsumption, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, int cooperationId, string cooperationName, int customerId, string customerName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/FinishingBill", ReplyAction="http://tempuri.org/IPosService/FinishingBillResponse")]
        bool FinishingBill(System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> billList, int currentBillId, int employeeId, string employeeName, decimal shouldPayment, decimal discountPayment, decimal payment, string paymentMemo, decimal invoiceAmount, string invoiceNumber, decimal cbtFee, decimal minimumConsumption, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, int cooperationId, string cooperationName, int customerId, string customerName, bool isComplete);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetMarketingList", ReplyAction="http://tempuri.org/IPosService/GetMarketingListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.Promotion> GetMarketingList(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishes, Quavenor.Contracts.Entry.Bill bill);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/BillRevert", ReplyAction="http://tempuri.org/IPosService/BillRevertResponse")]
        bool BillRevert(out string msg, int billId, int employeeId, string employeeName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/BillsRevert", ReplyAction="http://tempuri.org/IPosService/BillsRevertResponse")]
        bool BillsRevert(out string msg, System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> bills, int employeeId, string employeeName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetGroupDateTime", ReplyAction="http://tempuri.org/IPosService/GetGroupDateTimeResponse")]
        System.DateTime GetGroupDateTime();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/AddBillInvoice", ReplyAction="http://tempuri.org/IPosService/AddBillInvoiceResponse")]
        bool AddBillInvoice(out string msg, Quavenor.Contracts.Entry.Bill bill);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/CustomBills", ReplyAction="http://tempuri.org/IPosService/CustomBillsResponse")]
        bool CustomBills(System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> bills, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billFoods);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/CancelCustomBills", ReplyAction="http://tempuri.org/IPosService/CancelCustomBillsResponse")]
        bool CancelCustomBills(System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> bills);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/Printer_PrintBill", ReplyAction = "http://tempuri.org/IPosService/Printer_PrintBillResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        void Printer_PrintBill(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, Quavenor.Contracts.Entry.Branch branch, string computerIp);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/Printer_PrintPreBill", ReplyAction = "http://tempuri.org/IPosService/Printer_PrintPreBillResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        void Printer_PrintPreBill(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishLIst, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, Quavenor.Contracts.Entry.Branch branch, string computerIp);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_PrintTransferTableNotify", ReplyAction="http://tempuri.org/IPosService/Printer_PrintTransferTableNotifyResponse")]
        void Printer_PrintTransferTableNotify(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, string transferTable, string computerIp);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/Printer_PrintKitchenTicketForPrepare", ReplyAction = "http://tempuri.org/IPosService/Printer_PrintKitchenTicketForPrepareResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        void Printer_PrintKitchenTicketForPrepare(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishLIst, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, Quavenor.Contracts.Entry.Branch branch, string computerIp);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/Printer_PrintKitchenTicketForReminder", ReplyAction = "http://tempuri.org/IPosService/Printer_PrintKitchenTicketForReminderResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        void Printer_PrintKitchenTicketForReminder(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishLIst, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, Quavenor.Contracts.Entry.Branch branch, string computerIp);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/Printer_PrintCardInformation", ReplyAction = "http://tempuri.org/IPosService/Printer_PrintCardInformationResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        void Printer_PrintCardInformation(string printerTitle, bool hasTitle, System.Collections.Generic.Dictionary<string, string> parseObject, Quavenor.Contracts.Entry.Branch branch, string tips, string computerIp);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/Printer_PrintCardReCharge", ReplyAction = "http://tempuri.org/IPosService/Printer_PrintCardReChargeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        void Printer_PrintCardReCharge(string printerTitle, bool hasTitle, System.Collections.Generic.Dictionary<string, string> parseObject, Quavenor.Contracts.Entry.Branch branch, string tips, string computerIp);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/Printer_PrintVisualCard", ReplyAction = "http://tempuri.org/IPosService/Printer_PrintVisualCardResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        void Printer_PrintVisualCard(bool hasTitle, System.Collections.Generic.Dictionary<string, string> dicObject, Quavenor.Contracts.Entry.Branch branch, string computerIp);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_PrintTranfer", ReplyAction="http://tempuri.org/IPosService/Printer_PrintTranferResponse")]
        void Printer_PrintTranfer(string printerTitle, string printContent, string computerIp);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_GetPrinterLogList", ReplyAction="http://tempuri.org/IPosService/Printer_GetPrinterLogListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.PrinterLog> Printer_GetPrinterLogList(System.DateTime date, string tableName, int billId, string employeeName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_GetPrinterLog", ReplyAction="http://tempuri.org/IPosService/Printer_GetPrinterLogResponse")]
        Quavenor.Contracts.Entry.PrinterLog Printer_GetPrinterLog(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_GiveUpPrint", ReplyAction="http://tempuri.org/IPosService/Printer_GiveUpPrintResponse")]
        bool Printer_GiveUpPrint(int printerQueueId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_ReJoinPrintQueue", ReplyAction="http://tempuri.org/IPosService/Printer_ReJoinPrintQueueResponse")]
        bool Printer_ReJoinPrintQueue(int printerQueueId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_GetPrinterLogListByState", ReplyAction="http://tempuri.org/IPosService/Printer_GetPrinterLogListByStateResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.Entry.PrinterLog> Printer_GetPrinterLogListByState(int state);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_IsPrintError", ReplyAction="http://tempuri.org/IPosService/Printer_IsPrintErrorResponse")]
        bool Printer_IsPrintError();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_DeletePrinterLog", ReplyAction="http://tempuri.org/IPosService/Printer_DeletePrinterLogResponse")]
        bool Printer_DeletePrinterLog(System.DateTime from, System.DateTime to);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_AddPrinterLog", ReplyAction="http://tempuri.org/IPosService/Printer_AddPrinterLogResponse")]
        Quavenor.Contracts.Entry.PrinterLog Printer_AddPrinterLog(Quavenor.Contracts.Entry.PrinterLog pl);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Printer_UpdatePrinterLogState", ReplyAction="http://tempuri.org/IPosService/Printer_UpdatePrinterLogStateResponse")]
        bool Printer_UpdatePrinterLogState(int id, int state);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetUpdatedCacheKey", ReplyAction="http://tempuri.org/IPosService/GetUpdatedCacheKeyResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.QuavenorEnums.EnumCache> GetUpdatedCacheKey(System.Collections.Generic.Dictionary<Quavenor.Contracts.QuavenorEnums.EnumCache, string> dictCacheFingerprint);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_RegisterBranch", ReplyAction="http://tempuri.org/IPosService/Cloud_RegisterBranchResponse")]
        string Cloud_RegisterBranch(string key);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_GetGroupList", ReplyAction="http://tempuri.org/IPosService/Cloud_GetGroupListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewGroup> Cloud_GetGroupList(out string errMsg, string phone, string pwd);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_RegisterUser", ReplyAction="http://tempuri.org/IPosService/Cloud_RegisterUserResponse")]
        bool Cloud_RegisterUser(string loginName, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_InitCloud", ReplyAction="http://tempuri.org/IPosService/Cloud_InitCloudResponse")]
        void Cloud_InitCloud(string url);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/Cloud_GetBranchByGUID", ReplyAction = "http://tempuri.org/IPosService/Cloud_GetBranchByGUIDResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quavenor.Contracts.ViewEntry.ViewBranch))]
        Quavenor.Contracts.Entry.Branch Cloud_GetBranchByGUID(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_UpdateBranchId", ReplyAction="http://tempuri.org/IPosService/Cloud_UpdateBranchIdResponse")]
        void Cloud_UpdateBranchId(int branchId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_GetCloudState", ReplyAction="http://tempuri.org/IPosService/Cloud_GetCloudStateResponse")]
        bool Cloud_GetCloudState();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_UpdateCloudState", ReplyAction="http://tempuri.org/IPosService/Cloud_UpdateCloudStateResponse")]
        void Cloud_UpdateCloudState();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_NeedDownload", ReplyAction="http://tempuri.org/IPosService/Cloud_NeedDownloadResponse")]
        bool Cloud_NeedDownload(out bool noGroupVersion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_Download", ReplyAction="http://tempuri.org/IPosService/Cloud_DownloadResponse")]
        string Cloud_Download(string versionType, int versionNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_GetUpdatedVersionControlList", ReplyAction="http://tempuri.org/IPosService/Cloud_GetUpdatedVersionControlListResponse")]
        System.Collections.Generic.Dictionary<string, int> Cloud_GetUpdatedVersionControlList(out bool noGroupVersion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_UpdateDownloadState", ReplyAction="http://tempuri.org/IPosService/Cloud_UpdateDownloadStateResponse")]
        void Cloud_UpdateDownloadState(bool state);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/GetDishImage", ReplyAction="http://tempuri.org/IPosService/GetDishImageResponse")]
        bool GetDishImage(string imageName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_Upload", ReplyAction="http://tempuri.org/IPosService/Cloud_UploadResponse")]
        bool Cloud_Upload();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetMaterialBaseInfo", ReplyAction="http://tempuri.org/IPosService/Inventory_GetMaterialBaseInfoResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Material> Inventory_GetMaterialBaseInfo(out string message, string key);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetMaterialForSaleReturn", ReplyAction="http://tempuri.org/IPosService/Inventory_GetMaterialForSaleReturnResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Material> Inventory_GetMaterialForSaleReturn(out string message, string key, int branchId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetAllMaterial", ReplyAction="http://tempuri.org/IPosService/Inventory_GetAllMaterialResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Material> Inventory_GetAllMaterial(out string message, int categoryId, bool isPur);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetAllAdjustMaterial", ReplyAction="http://tempuri.org/IPosService/Inventory_GetAllAdjustMaterialResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Material> Inventory_GetAllAdjustMaterial(out string message, int categoryId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetAllMaterialCategory", ReplyAction="http://tempuri.org/IPosService/Inventory_GetAllMaterialCategoryResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.MaterialCategory> Inventory_GetAllMaterialCategory(out string message);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetWarehouseByBranchId", ReplyAction="http://tempuri.org/IPosService/Inventory_GetWarehouseByBranchIdResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Warehouse> Inventory_GetWarehouseByBranchId(out string message, int branchId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetVendorList", ReplyAction="http://tempuri.org/IPosService/Inventory_GetVendorListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Vendor> Inventory_GetVendorList(out string message);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetPurchaseRequisition", ReplyAction="http://tempuri.org/IPosService/Inventory_GetPurchaseRequisitionResponse")]
        Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader Inventory_GetPurchaseRequisition(out string message, int headerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetPurchaseRequisitionList", ReplyAction="http://tempuri.org/IPosService/Inventory_GetPurchaseRequisitionListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader> Inventory_GetPurchaseRequisitionList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, string number);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetValidPurchaseRequisitionList", ReplyAction="http://tempuri.org/IPosService/Inventory_GetValidPurchaseRequisitionListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader> Inventory_GetValidPurchaseRequisitionList(out string message, System.DateTime reqDate, int top);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetPurchaseRequisitionLineByHeaderId", ReplyAction="http://tempuri.org/IPosService/Inventory_GetPurchaseRequisitionLineByHeaderIdResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionLine> Inventory_GetPurchaseRequisitionLineByHeaderId(out string message, int headerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_AddPurchaseRequisition", ReplyAction="http://tempuri.org/IPosService/Inventory_AddPurchaseRequisitionResponse")]
        bool Inventory_AddPurchaseRequisition(out string message, Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader pr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_EditPurchaseRequisition", ReplyAction="http://tempuri.org/IPosService/Inventory_EditPurchaseRequisitionResponse")]
        bool Inventory_EditPurchaseRequisition(out string message, Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader pr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_DeletePurchaseRequisition", ReplyAction="http://tempuri.org/IPosService/Inventory_DeletePurchaseRequisitionResponse")]
        bool Inventory_DeletePurchaseRequisition(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetDistributionIn", ReplyAction="http://tempuri.org/IPosService/Inventory_GetDistributionInResponse")]
        Quavenor.Contracts.ViewEntry.InventoryTicketHeader Inventory_GetDistributionIn(out string message, int headerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetDistributionInList", ReplyAction="http://tempuri.org/IPosService/Inventory_GetDistributionInListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetDistributionInList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, int vendorId, int warehouseId, string number);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetSourceTicketForDistributionIn", ReplyAction="http://tempuri.org/IPosService/Inventory_GetSourceTicketForDistributionInResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetSourceTicketForDistributionIn(out string message, System.DateTime reqDate, int top, bool canPur);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetSaleOrderLineByHeaderId", ReplyAction="http://tempuri.org/IPosService/Inventory_GetSaleOrderLineByHeaderIdResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionLine> Inventory_GetSaleOrderLineByHeaderId(out string message, int headerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_AddDistributionIn", ReplyAction="http://tempuri.org/IPosService/Inventory_AddDistributionInResponse")]
        bool Inventory_AddDistributionIn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_EditDistributionIn", ReplyAction="http://tempuri.org/IPosService/Inventory_EditDistributionInResponse")]
        bool Inventory_EditDistributionIn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_DeleteDistributionIn", ReplyAction="http://tempuri.org/IPosService/Inventory_DeleteDistributionInResponse")]
        bool Inventory_DeleteDistributionIn(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_ApproveDistributionIn", ReplyAction="http://tempuri.org/IPosService/Inventory_ApproveDistributionInResponse")]
        bool Inventory_ApproveDistributionIn(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_ReverseDistributionIn", ReplyAction="http://tempuri.org/IPosService/Inventory_ReverseDistributionInResponse")]
        bool Inventory_ReverseDistributionIn(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetDistributionReturn", ReplyAction="http://tempuri.org/IPosService/Inventory_GetDistributionReturnResponse")]
        Quavenor.Contracts.ViewEntry.InventoryTicketHeader Inventory_GetDistributionReturn(out string message, int headerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetDistributionReturnList", ReplyAction="http://tempuri.org/IPosService/Inventory_GetDistributionReturnListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetDistributionReturnList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, int vendorId, int warehouseId, string number);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_AddDistributionReturn", ReplyAction="http://tempuri.org/IPosService/Inventory_AddDistributionReturnResponse")]
        bool Inventory_AddDistributionReturn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_EditDistributionReturn", ReplyAction="http://tempuri.org/IPosService/Inventory_EditDistributionReturnResponse")]
        bool Inventory_EditDistributionReturn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_DeleteDistributionReturn", ReplyAction="http://tempuri.org/IPosService/Inventory_DeleteDistributionReturnResponse")]
        bool Inventory_DeleteDistributionReturn(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_ApproveDistributionReturn", ReplyAction="http://tempuri.org/IPosService/Inventory_ApproveDistributionReturnResponse")]
        bool Inventory_ApproveDistributionReturn(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_ReverseDistributionReturn", ReplyAction="http://tempuri.org/IPosService/Inventory_ReverseDistributionReturnResponse")]
        bool Inventory_ReverseDistributionReturn(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetAdjustment", ReplyAction="http://tempuri.org/IPosService/Inventory_GetAdjustmentResponse")]
        Quavenor.Contracts.ViewEntry.InventoryTicketHeader Inventory_GetAdjustment(out string message, int headerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetAdjustmentList", ReplyAction="http://tempuri.org/IPosService/Inventory_GetAdjustmentListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetAdjustmentList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, int vendorId, int warehouseId, string number, System.Nullable<bool> isSpill);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_AddAdjustment", ReplyAction="http://tempuri.org/IPosService/Inventory_AddAdjustmentResponse")]
        bool Inventory_AddAdjustment(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_EditAdjustment", ReplyAction="http://tempuri.org/IPosService/Inventory_EditAdjustmentResponse")]
        bool Inventory_EditAdjustment(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_DeleteAdjustment", ReplyAction="http://tempuri.org/IPosService/Inventory_DeleteAdjustmentResponse")]
        bool Inventory_DeleteAdjustment(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_ApproveAdjustment", ReplyAction="http://tempuri.org/IPosService/Inventory_ApproveAdjustmentResponse")]
        bool Inventory_ApproveAdjustment(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_ReverseAdjustment", ReplyAction="http://tempuri.org/IPosService/Inventory_ReverseAdjustmentResponse")]
        bool Inventory_ReverseAdjustment(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetMaterialStock", ReplyAction="http://tempuri.org/IPosService/Inventory_GetMaterialStockResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BranchInventory> Inventory_GetMaterialStock(out string message, out int totalCount, int warehouseId, int categoryId, string materialName, int page, int pageSize);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GePurchaseOrder", ReplyAction="http://tempuri.org/IPosService/Inventory_GePurchaseOrderResponse")]
        Quavenor.Contracts.ViewEntry.PurchaseOrderHeader Inventory_GePurchaseOrder(out string message, int headerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetPurchaseOrderList", ReplyAction="http://tempuri.org/IPosService/Inventory_GetPurchaseOrderListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseOrderHeader> Inventory_GetPurchaseOrderList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, string number);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetValidPurchaseOrderList", ReplyAction="http://tempuri.org/IPosService/Inventory_GetValidPurchaseOrderListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseOrderHeader> Inventory_GetValidPurchaseOrderList(out string message, System.DateTime reqDate, int top);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetPurchaseOrderLineByHeaderId", ReplyAction="http://tempuri.org/IPosService/Inventory_GetPurchaseOrderLineByHeaderIdResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseOrderLine> Inventory_GetPurchaseOrderLineByHeaderId(out string message, int headerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_AddPurchase", ReplyAction="http://tempuri.org/IPosService/Inventory_AddPurchaseResponse")]
        bool Inventory_AddPurchase(out string message, Quavenor.Contracts.ViewEntry.PurchaseOrderHeader pr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_EditPurchaseOrder", ReplyAction="http://tempuri.org/IPosService/Inventory_EditPurchaseOrderResponse")]
        bool Inventory_EditPurchaseOrder(out string message, Quavenor.Contracts.ViewEntry.PurchaseOrderHeader pr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_DeletePurchaseOrder", ReplyAction="http://tempuri.org/IPosService/Inventory_DeletePurchaseOrderResponse")]
        bool Inventory_DeletePurchaseOrder(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetPurchaseIn", ReplyAction="http://tempuri.org/IPosService/Inventory_GetPurchaseInResponse")]
        Quavenor.Contracts.ViewEntry.InventoryTicketHeader Inventory_GetPurchaseIn(out string message, int headerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetPurchaseInList", ReplyAction="http://tempuri.org/IPosService/Inventory_GetPurchaseInListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetPurchaseInList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, int vendorId, int warehouseId, string number);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetSourceTicketForPurchaseIn", ReplyAction="http://tempuri.org/IPosService/Inventory_GetSourceTicketForPurchaseInResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetSourceTicketForPurchaseIn(out string message, System.DateTime reqDate, int top, bool canPur);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_AddPurchaseIn", ReplyAction="http://tempuri.org/IPosService/Inventory_AddPurchaseInResponse")]
        bool Inventory_AddPurchaseIn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_EditPurchaseIn", ReplyAction="http://tempuri.org/IPosService/Inventory_EditPurchaseInResponse")]
        bool Inventory_EditPurchaseIn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_DeletePurchaseIn", ReplyAction="http://tempuri.org/IPosService/Inventory_DeletePurchaseInResponse")]
        bool Inventory_DeletePurchaseIn(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_ApprovePurchaseIn", ReplyAction="http://tempuri.org/IPosService/Inventory_ApprovePurchaseInResponse")]
        bool Inventory_ApprovePurchaseIn(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_ReversePurchaseIn", ReplyAction="http://tempuri.org/IPosService/Inventory_ReversePurchaseInResponse")]
        bool Inventory_ReversePurchaseIn(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetReturnGoods", ReplyAction="http://tempuri.org/IPosService/Inventory_GetReturnGoodsResponse")]
        Quavenor.Contracts.ViewEntry.InventoryTicketHeader Inventory_GetReturnGoods(out string message, int headerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_GetReturnGoodsList", ReplyAction="http://tempuri.org/IPosService/Inventory_GetReturnGoodsListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetReturnGoodsList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, int vendorId, int warehouseId, string number);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_AddPurchaseReturn", ReplyAction="http://tempuri.org/IPosService/Inventory_AddPurchaseReturnResponse")]
        bool Inventory_AddPurchaseReturn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_EditPurchaseReturn", ReplyAction="http://tempuri.org/IPosService/Inventory_EditPurchaseReturnResponse")]
        bool Inventory_EditPurchaseReturn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_DeletePurchaseReturn", ReplyAction="http://tempuri.org/IPosService/Inventory_DeletePurchaseReturnResponse")]
        bool Inventory_DeletePurchaseReturn(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_ApprovePurchaseReturn", ReplyAction="http://tempuri.org/IPosService/Inventory_ApprovePurchaseReturnResponse")]
        bool Inventory_ApprovePurchaseReturn(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Inventory_ReverseReturnGoods", ReplyAction="http://tempuri.org/IPosService/Inventory_ReverseReturnGoodsResponse")]
        bool Inventory_ReverseReturnGoods(out string message, int headerId, int userId, System.DateTime time);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_GetServiceOrderList", ReplyAction="http://tempuri.org/IPosService/Cloud_GetServiceOrderListResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ServiceOrder> Cloud_GetServiceOrderList(out int total, out string msg, System.DateTime startTime, System.DateTime endTime, string application, int state, int group, int page, int rows);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/EvaluateService", ReplyAction = "http://tempuri.org/IPosService/EvaluateServiceResponse")]
        bool EvaluateService(out string msg, int serviceId, int evaluate, int groupId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_UpdateNoticeRead", ReplyAction="http://tempuri.org/IPosService/Cloud_UpdateNoticeReadResponse")]
        bool Cloud_UpdateNoticeRead(int noticeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_GetNoticeUnRead", ReplyAction="http://tempuri.org/IPosService/Cloud_GetNoticeUnReadResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Notice> Cloud_GetNoticeUnRead();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_GetNoticeAll", ReplyAction="http://tempuri.org/IPosService/Cloud_GetNoticeAllResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Notice> Cloud_GetNoticeAll(bool isOnlyUnRead);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_GetNoticeUnReadCount", ReplyAction="http://tempuri.org/IPosService/Cloud_GetNoticeUnReadCountResponse")]
        int Cloud_GetNoticeUnReadCount();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_FreshNoticeCache", ReplyAction="http://tempuri.org/IPosService/Cloud_FreshNoticeCacheResponse")]
        bool Cloud_FreshNoticeCache();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Cloud_GetNoticeListByPage", ReplyAction="http://tempuri.org/IPosService/Cloud_GetNoticeListByPageResponse")]
        System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Notice> Cloud_GetNoticeListByPage(out int total, System.Nullable<bool> isOnlyUnRead, System.DateTime startTime, System.DateTime endTime, int page, int rows, int from);
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPosService/Member_GetCardByBill", ReplyAction = "http://tempuri.org/IPosService/Member_GetCardByBillResponse")]
        Quavenor.Contracts.ViewEntry.Card Member_GetCardByBill(int billId);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPosService/Member_CardConsumeBatch", ReplyAction="http://tempuri.org/IPosService/Member_CardConsumeBatchResponse")]
        bool Member_CardConsumeBatch(out string msg, out System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.SCardRecord> sCardRecordList, System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ShortCard> cardList, string memo, int operatorId, int billId);
    }
}
