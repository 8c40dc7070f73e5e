namespace EldeNia.WCFPosService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PosServiceClient : System.ServiceModel.ClientBase<IPosService>, IPosService {

        public PosServiceClient() {
        }
        
        public PosServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PosServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PosServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PosServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Book> GetBooksByDate(System.DateTime startTime, System.DateTime endTime, int businessHoursId, int state) {
            return base.Channel.GetBooksByDate(startTime, endTime, businessHoursId, state);
        }
        
        public System.Collections.Generic.List<System.Collections.Generic.List<object>> GetBillCustomerOrTable(System.DateTime startTime, System.DateTime endTime, int state, bool canCalcBillingViaEndTime) {
            return base.Channel.GetBillCustomerOrTable(startTime, endTime, state, canCalcBillingViaEndTime);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBillDishReport> GetBillDishsReport(System.DateTime startTime, System.DateTime endTime, bool canCalcBillingViaEndTime) {
            return base.Channel.GetBillDishsReport(startTime, endTime, canCalcBillingViaEndTime);
        }
        
        public void NetBill_RefreshAll() {
            base.Channel.NetBill_RefreshAll();
        }
        
        public int NetBill_GetWaitCount() {
            return base.Channel.NetBill_GetWaitCount();
        }
        
        public int MBill_GetWaitMBillCount() {
            return base.Channel.MBill_GetWaitMBillCount();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Mbill> MBill_GetMBillList() {
            return base.Channel.MBill_GetMBillList();
        }

        public Quavenor.Contracts.ViewEntry.Mbill MBill_GetMBill(int id) {
            return base.Channel.MBill_GetMBill(id);
        }
        
        public void MBill_ReloadMBill() {
            base.Channel.MBill_ReloadMBill();
        }
        
        public bool MBill_OrderMBill(out int billId, Quavenor.Contracts.ViewEntry.Mbill mbill, int employeeId, int customerCount, Quavenor.Contracts.QuavenorEnums.EnumBillState state) {
            return base.Channel.MBill_OrderMBill(out billId, mbill, employeeId, customerCount, state);
        }
        
        public bool MBill_UpdateMBillState(out string message, Quavenor.Contracts.ViewEntry.Mbill mbill) {
            return base.Channel.MBill_UpdateMBillState(out message, mbill);
        }
        
        public bool MBill_PrintMBillNotiry(out string message, Quavenor.Contracts.ViewEntry.Mbill mbill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPayments, Quavenor.Contracts.Entry.Branch branchInfo, string transferName, string computerIp) {
            return base.Channel.MBill_PrintMBillNotiry(out message, mbill, billPayments, branchInfo, transferName, computerIp);
        }
        
        public void ReloadBook() {
            base.Channel.ReloadBook();
        }
        
        public int GetBookCount() {
            return base.Channel.GetBookCount();
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Book> GetBookList() {
            return base.Channel.GetBookList();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBook> GetViewBookList() {
            return base.Channel.GetViewBookList();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBookTable> GetViewBookTableList() {
            return base.Channel.GetViewBookTableList();
        }
        
        public Quavenor.Contracts.ViewEntry.ViewBook GetViewBook(int id) {
            return base.Channel.GetViewBook(id);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBook> GetViewBookByFilter(System.DateTime bookDate, int businessHourId, int state, int tableId) {
            return base.Channel.GetViewBookByFilter(bookDate, businessHourId, state, tableId);
        }
        
        public bool ModifyBook(Quavenor.Contracts.ViewEntry.ViewBook book) {
            return base.Channel.ModifyBook(book);
        }
        
        public bool ExchangedState(int bookId, int state) {
            return base.Channel.ExchangedState(bookId, state);
        }
        
        public bool OrderBook(out Quavenor.Contracts.Entry.Bill backBill, int bookId, int backTableId, int employeeId, string employeeName, string memo, int customer) {
            return base.Channel.OrderBook(out backBill, bookId, backTableId, employeeId, employeeName, memo, customer);
        }
        
        public bool Log_Upload(System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.LogRecord> list) {
            return base.Channel.Log_Upload(list);
        }
        
        public bool Log_AddToUpload(System.Collections.Generic.List<string> list) {
            return base.Channel.Log_AddToUpload(list);
        }
        
        public string GetServerVersion() {
            return base.Channel.GetServerVersion();
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantGroup> GetAllAssistantGroup() {
            return base.Channel.GetAllAssistantGroup();
        }
        
        public Quavenor.Contracts.Entry.AssistantGroup InsertAssistantGroup(Quavenor.Contracts.Entry.AssistantGroup assistant) {
            return base.Channel.InsertAssistantGroup(assistant);
        }
        
        public bool UpdateAssistantGroup(Quavenor.Contracts.Entry.AssistantGroup assistant) {
            return base.Channel.UpdateAssistantGroup(assistant);
        }
        
        public bool ExistsAssistantGroupName(string name) {
            return base.Channel.ExistsAssistantGroupName(name);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantGroup> GetAssistantGroupByComType(string comType) {
            return base.Channel.GetAssistantGroupByComType(comType);
        }
        
        public bool DeleteAssistantGroup(int id) {
            return base.Channel.DeleteAssistantGroup(id);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Assistant> GetAllAssistant() {
            return base.Channel.GetAllAssistant();
        }
        
        public bool CheckAssistantBySn(string sn) {
            return base.Channel.CheckAssistantBySn(sn);
        }

        public Quavenor.Contracts.Entry.Assistant InsertAssistant(Quavenor.Contracts.Entry.Assistant assistant) {
            return base.Channel.InsertAssistant(assistant);
        }
        
        public bool UpdateAssistant(Quavenor.Contracts.Entry.Assistant assistant) {
            return base.Channel.UpdateAssistant(assistant);
        }
        
        public bool DeleteAssistant(int id) {
            return base.Channel.DeleteAssistant(id);
        }
        
        public bool InsertAssistantMapList(System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantMap> assistantMaps) {
            return base.Channel.InsertAssistantMapList(assistantMaps);
        }
        
        public bool UpdateAssistantMapList(System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantMap> assistantMaps) {
            return base.Channel.UpdateAssistantMapList(assistantMaps);
        }
        
        public int GetAssistantMapsMaxId(string mapType) {
            return base.Channel.GetAssistantMapsMaxId(mapType);
        }
        
        public int GetTotalAssistantMaps(string mapType) {
            return base.Channel.GetTotalAssistantMaps(mapType);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.AssistantMap> GetAllAssistantMap() {
            return base.Channel.GetAllAssistantMap();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Assistant> GetAssistantByType(int type) {
            return base.Channel.GetAssistantByType(type);
        }

        public bool Printer_UpdatePrinterLogStateByQueueId(int printerQueueId, int state) {
            return base.Channel.Printer_UpdatePrinterLogStateByQueueId(printerQueueId, state);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.PrinterQueue> Printer_GetPrinterQueueList() {
            return base.Channel.Printer_GetPrinterQueueList();
        }
        
        public bool Printer_DeletePrinterQueue(int id) {
            return base.Channel.Printer_DeletePrinterQueue(id);
        }
        
        public Quavenor.Contracts.Entry.PrinterQueue Printer_GetPrinterQueue(int id) {
            return base.Channel.Printer_GetPrinterQueue(id);
        }
        
        public Quavenor.Contracts.ViewEntry.PrinterDispatcher Printer_GetTemplate() {
            return base.Channel.Printer_GetTemplate();
        }
        
        public bool Printer_SaveTemplate(Quavenor.Contracts.ViewEntry.PrinterDispatcher pd) {
            return base.Channel.Printer_SaveTemplate(pd);
        }
        
        public bool Printer_ClearTemplateSetting(Quavenor.Contracts.ViewEntry.PrinterDispatcher pd) {
            return base.Channel.Printer_ClearTemplateSetting(pd);
        }
        
        public bool Printer_Upload() {
            return base.Channel.Printer_Upload();
        }
        
        public bool Printer_UploadPrintSetting() {
            return base.Channel.Printer_UploadPrintSetting();
        }
        
        public string Printer_Download(string content) {
            return base.Channel.Printer_Download(content);
        }

        public bool Printer_SavePrintSetting(string settingName, string settingValue) {
            return base.Channel.Printer_SavePrintSetting(settingName, settingValue);
        }
        
        public bool Printer_SaveTransferPrintSetting(string settingName, string ip, string printer) {
            return base.Channel.Printer_SaveTransferPrintSetting(settingName, ip, printer);
        }
        
        public string Printer_GetPrintSetting(string settingName) {
            return base.Channel.Printer_GetPrintSetting(settingName);
        }
        
        public string Printer_GetTransferPrintSetting(string settingName, string ip) {
            return base.Channel.Printer_GetTransferPrintSetting(settingName, ip);
        }

        public System.Collections.Generic.List<string> GetNoticePrintString(Quavenor.Contracts.ViewEntry.Notice notice) {
            return base.Channel.GetNoticePrintString(notice);
        }

        public Quavenor.Contracts.Entry.Table GetTable(int tableId) {
            return base.Channel.GetTable(tableId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Table> GetTableList() {
            return base.Channel.GetTableList();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.TableCategory> GetTableCategoryList() {
            return base.Channel.GetTableCategoryList();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.TableZone> GetTableZoneList() {
            return base.Channel.GetTableZoneList();
        }

        public Quavenor.Contracts.Entry.TableZone GetTableZone(int id) {
            return base.Channel.GetTableZone(id);
        }

        public float GetPaidMoney() {
            return base.Channel.GetPaidMoney();
        }

        public Quavenor.Contracts.Entry.Dish GetDish(int dishId) {
            return base.Channel.GetDish(dishId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> GetDishList(int dishCategoryId) {
            return base.Channel.GetDishList(dishCategoryId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> GetPackageList(int dishCategoryId) {
            return base.Channel.GetPackageList(dishCategoryId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> GetCanExchangeDishList(string name) {
            return base.Channel.GetCanExchangeDishList(name);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageComponent> GetPackageComponentList(int packageId) {
            return base.Channel.GetPackageComponentList(packageId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageComponent> GetAllPackageComponent() {
            return base.Channel.GetAllPackageComponent();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageDish> GetPackageDishList(int packageId) {
            return base.Channel.GetPackageDishList(packageId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.PackageDish> GetPackageComponentDishList(int packageComponentId) {
            return base.Channel.GetPackageComponentDishList(packageComponentId);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> GetDishSoldList() {
            return base.Channel.GetDishSoldList();
        }
        
        public bool SetSoldOut(System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> soldOutDishList) {
            return base.Channel.SetSoldOut(soldOutDishList);
        }
        
        public bool BackOriginalSoldOut() {
            return base.Channel.BackOriginalSoldOut();
        }
        
        public bool UpdateSoldOutList(System.Collections.Generic.Dictionary<int, float> dictupdateRemainNumber) {
            return base.Channel.UpdateSoldOutList(dictupdateRemainNumber);
        }
        
        public bool UpdateRealTimePrice(System.Collections.Generic.Dictionary<int, float> dictupdateRealTimePrice) {
            return base.Channel.UpdateRealTimePrice(dictupdateRealTimePrice);
        }
        
        public bool UpdateVersion(string versionType) {
            return base.Channel.UpdateVersion(versionType);
        }
        
        public bool DeleteVersion(string versionType) {
            return base.Channel.DeleteVersion(versionType);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.DishCategory> GetDishCategoryList() {
            return base.Channel.GetDishCategoryList();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.DishCategory> GetPackageCategoryList() {
            return base.Channel.GetPackageCategoryList();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.TreeCategory> GetDishCategoryListWithLevelOneTempCategory() {
            return base.Channel.GetDishCategoryListWithLevelOneTempCategory();
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Taste> GetTasteList() {
            return base.Channel.GetTasteList();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Practice> GetPracticeList() {
            return base.Channel.GetPracticeList();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> GetDishMaterialList() {
            return base.Channel.GetDishMaterialList();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.DishSoldoutRecord> GetDishSoldOutList() {
            return base.Channel.GetDishSoldOutList();
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.DiscountRule> GetAllDiscountRuleList() {
            return base.Channel.GetAllDiscountRuleList();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.DiscountItem> GetDiscountItemListByRuleId(int ruleId) {
            return base.Channel.GetDiscountItemListByRuleId(ruleId);
        }
        
        public Quavenor.Contracts.Entry.DiscountRule GetDiscountRuleByCardCategoryId(int cardCategoryId) {
            return base.Channel.GetDiscountRuleByCardCategoryId(cardCategoryId);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.PaymentType> GetAllPaymentTypelist() {
            return base.Channel.GetAllPaymentTypelist();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> GetBillPaymentList(int billId) {
            return base.Channel.GetBillPaymentList(billId);
        }

        public Quavenor.Contracts.Entry.Branch GetBranch() {
            return base.Channel.GetBranch();
        }
        
        public string GetBranchAuth() {
            return base.Channel.GetBranchAuth();
        }
        
        public bool DeleteBranch(int id) {
            return base.Channel.DeleteBranch(id);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.BusinessHours> GetAllBusinessHours() {
            return base.Channel.GetAllBusinessHours();
        }
        
        public Quavenor.Contracts.Entry.BusinessHours GetCurrentTimeBusinessHours() {
            return base.Channel.GetCurrentTimeBusinessHours();
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Cooperation> GetAllCooperation() {
            return base.Channel.GetAllCooperation();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Cooperation> GetCooperationByName(string name) {
            return base.Channel.GetCooperationByName(name);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.CooperationCustomer> GetCooperationCustomerByCooperationId(int cooperationId) {
            return base.Channel.GetCooperationCustomerByCooperationId(cooperationId);
        }

        public bool GetTransferDate(out System.DateTime startDate, out System.DateTime endDate, out string msg, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime) {
            return base.Channel.GetTransferDate(out startDate, out endDate, out msg, cashierId, isOnlyCurrent, canCalcBillingViaEndTime);
        }
        
        public Quavenor.Contracts.ViewEntry.ViewTransfer GetTransferDetail(int cashierId, System.DateTime startTime, System.DateTime endTime, bool isOnlyCurrent, bool canCalcBillingViaEndTime) {
            return base.Channel.GetTransferDetail(cashierId, startTime, endTime, isOnlyCurrent, canCalcBillingViaEndTime);
        }
        
        public bool GetTransferBillAny(System.DateTime startTime, System.DateTime endTime, int cashierId, int state, bool canCalcBillingViaEndTime) {
            return base.Channel.GetTransferBillAny(startTime, endTime, cashierId, state, canCalcBillingViaEndTime);
        }
        
        public Quavenor.Contracts.Entry.Transfer AddTransfer(out string msg, Quavenor.Contracts.Entry.Transfer transfer) {
            return base.Channel.AddTransfer(out msg, transfer);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewTransfer> GetTransferList(int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime) {
            return base.Channel.GetTransferList(cashierId, isOnlyCurrent, canCalcBillingViaEndTime);
        }
        
        public System.Collections.Generic.List<string> GetTransferPrintString(System.DateTime startTime, System.DateTime endTime, Quavenor.Contracts.Entry.Branch currentBranch, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime, string loginedEmployeeName) {
            return base.Channel.GetTransferPrintString(startTime, endTime, currentBranch, cashierId, isOnlyCurrent, canCalcBillingViaEndTime, loginedEmployeeName);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Customer> GetAllCustomer() {
            return base.Channel.GetAllCustomer();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Customer> GetFreeCustomerList(string name) {
            return base.Channel.GetFreeCustomerList(name);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Poster> GetAllPoster() {
            return base.Channel.GetAllPoster();
        }
        
        public string GetServerIp() {
            return base.Channel.GetServerIp();
        }
        
        public int GetAutoSerialNumber() {
            return base.Channel.GetAutoSerialNumber();
        }
        
        public bool ReLoadSerialNumber() {
            return base.Channel.ReLoadSerialNumber();
        }

        public Quavenor.Contracts.Entry.Employee Login(out string msg, string loginName, string password, bool hasEncrypt) {
            return base.Channel.Login(out msg, loginName, password, hasEncrypt);
        }
        
        public Quavenor.Contracts.Entry.Employee GetEmployee(int employeeId) {
            return base.Channel.GetEmployee(employeeId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Employee> GetEmployeeList() {
            return base.Channel.GetEmployeeList();
        }
        
        public Quavenor.Contracts.Entry.Employee InsertOrUpdateEmployee(Quavenor.Contracts.Entry.Employee employee) {
            return base.Channel.InsertOrUpdateEmployee(employee);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Employee> GetEmployeeListByNumber(string number) {
            return base.Channel.GetEmployeeListByNumber(number);
        }
        
        public System.Collections.Generic.List<System.Collections.Generic.List<object>> GetObjectListBySql(string sql) {
            return base.Channel.GetObjectListBySql(sql);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardRecordReport> Report_GetCardConsumeReport(System.DateTime startTime, System.DateTime endTime) {
            return base.Channel.Report_GetCardConsumeReport(startTime, endTime);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardRecordReport> Report_GetCardRechargeReport(System.DateTime startTime, System.DateTime endTime) {
            return base.Channel.Report_GetCardRechargeReport(startTime, endTime);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> GetBillFlowReport(out int totalPage, System.DateTime startTime, System.DateTime endTime, int numberType, string number, int pageSize, int pageIndex, bool canCalcBillingViaEndTime) {
            return base.Channel.GetBillFlowReport(out totalPage, startTime, endTime, numberType, number, pageSize, pageIndex, canCalcBillingViaEndTime);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> GetBillDishReport(int billId) {
            return base.Channel.GetBillDishReport(billId);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportItemPayment> GetPaymentList(System.DateTime startTime, System.DateTime endTime, int state, bool canCalcBillingViaEndTime) {
            return base.Channel.GetPaymentList(startTime, endTime, state, canCalcBillingViaEndTime);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportItemPayment> GetPaymentListByCategory(System.DateTime startTime, System.DateTime endTime, int state, int complexDish, bool canCalcBillingViaEndTime) {
            return base.Channel.GetPaymentListByCategory(startTime, endTime, state, complexDish, canCalcBillingViaEndTime);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportBill> GetPaymentTotal(System.DateTime startTime, System.DateTime endTime, int state, bool canCalcBillingViaEndTime) {
            return base.Channel.GetPaymentTotal(startTime, endTime, state, canCalcBillingViaEndTime);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BusinessReportItemPayment> GetPaymentListBySign(System.DateTime startTime, System.DateTime endTime, int state, bool canCalcBillingViaEndTime) {
            return base.Channel.GetPaymentListBySign(startTime, endTime, state, canCalcBillingViaEndTime);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ShortCard> Member_GetShortCardList(out string msg, string cardNo) {
            return base.Channel.Member_GetShortCardList(out msg, cardNo);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Card> Member_GetCardList(out int total, string cardNo, string name, string phone, int page, int rows) {
            return base.Channel.Member_GetCardList(out total, cardNo, name, phone, page, rows);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Card> Member_GetCardListByNumber(string cardNo) {
            return base.Channel.Member_GetCardListByNumber(cardNo);
        }
        
        public bool Member_OpenCard(out string msg, Quavenor.Contracts.ViewEntry.Card currentCard, Quavenor.Contracts.ViewEntry.Member currentMember, int employeeId) {
            return base.Channel.Member_OpenCard(out msg, currentCard, currentMember, employeeId);
        }
        
        public bool Member_ModifyCard(out string msg, Quavenor.Contracts.ViewEntry.Card currentCard, Quavenor.Contracts.ViewEntry.Member currentMember, int employeeId) {
            return base.Channel.Member_ModifyCard(out msg, currentCard, currentMember, employeeId);
        }
        
        public bool Member_RechargeCard(out string msg, Quavenor.Contracts.ViewEntry.Card card, float money, float faceMoney, string payStyle, bool isDefaultStyle, int employeeId) {
            return base.Channel.Member_RechargeCard(out msg, card, money, faceMoney, payStyle, isDefaultStyle, employeeId);
        }
        
        public bool Member_TransferOwner(out string msg, Quavenor.Contracts.ViewEntry.Card card, int memberId, int employeeId) {
            return base.Channel.Member_TransferOwner(out msg, card, memberId, employeeId);
        }
        
        public bool Member_ModifyCardPassword(out string msg, Quavenor.Contracts.ViewEntry.Card card, string oldPsw, string newPsw, int employeeId) {
            return base.Channel.Member_ModifyCardPassword(out msg, card, oldPsw, newPsw, employeeId);
        }
        
        public bool Member_TransferAmount(out string msg, Quavenor.Contracts.ViewEntry.Card fromCard, Quavenor.Contracts.ViewEntry.Card toCard, float transferMoney, float invoiceMoney, int employeeId) {
            return base.Channel.Member_TransferAmount(out msg, fromCard, toCard, transferMoney, invoiceMoney, employeeId);
        }
        
        public bool Member_ChangeCardState(out string msg, Quavenor.Contracts.ViewEntry.Card card, int newState, int employeeId) {
            return base.Channel.Member_ChangeCardState(out msg, card, newState, employeeId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardRecord> Member_GetCardRecordList(int cardId) {
            return base.Channel.Member_GetCardRecordList(cardId);
        }
        
        public bool Member_AddInvoice(out string msg, Quavenor.Contracts.ViewEntry.Card card, string invoiceNo, float invoiceMoney, int employeeId) {
            return base.Channel.Member_AddInvoice(out msg, card, invoiceNo, invoiceMoney, employeeId);
        }
        
        public bool Member_ExchangeDish(out string msg, System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.CardScore> cardScoreList, string memo, int employeeId) {
            return base.Channel.Member_ExchangeDish(out msg, cardScoreList, memo, employeeId);
        }
        
        public Quavenor.Contracts.ViewEntry.Member Member_GetMember(string name, string phone) {
            return base.Channel.Member_GetMember(name, phone);
        }
        
        public Quavenor.Contracts.ViewEntry.Member Member_GetMemberID(int memberId) {
            return base.Channel.Member_GetMemberID(memberId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Member> Member_GetMemberPhone(string phone) {
            return base.Channel.Member_GetMemberPhone(phone);
        }
        
        public bool Member_ModifyMember(out string msg, Quavenor.Contracts.ViewEntry.Member currentMember) {
            return base.Channel.Member_ModifyMember(out msg, currentMember);
        }
        
        public bool Member_ClearPassword(out string msg, Quavenor.Contracts.ViewEntry.Card card, int employeeId) {
            return base.Channel.Member_ClearPassword(out msg, card, employeeId);
        }
        
        public Quavenor.Contracts.ViewEntry.CardCategory Member_GetCardCategoryById(int id) {
            return base.Channel.Member_GetCardCategoryById(id);
        }
        
        public System.Collections.Generic.List<string> Member_GetPaymentTypeForCombobox() {
            return base.Channel.Member_GetPaymentTypeForCombobox();
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> GetBillDishListByBillId(int billId) {
            return base.Channel.GetBillDishListByBillId(billId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> GetBillPackageDishList(int billId, int packageId, string copyCode) {
            return base.Channel.GetBillPackageDishList(billId, packageId, copyCode);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDishMaterial> GetBillDishMaterialList(int billId, int billDishId) {
            return base.Channel.GetBillDishMaterialList(billId, billDishId);
        }
        
        public bool OrderBillDish(int billId, int employeeId, string employeeName, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDishMaterial> billDishMaterialList, bool printTicket) {
            return base.Channel.OrderBillDish(billId, employeeId, employeeName, billDishList, billPackageDishList, billDishMaterialList, printTicket);
        }
        
        public bool OrderBillDishNoPrint(int billId, int employeeId, string employeeName, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDishMaterial> billDishMaterialList) {
            return base.Channel.OrderBillDishNoPrint(billId, employeeId, employeeName, billDishList, billPackageDishList, billDishMaterialList);
        }
        
        public bool PrintSwitch(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, bool needChecked) {
            return base.Channel.PrintSwitch(bill, billDishList, billPackageDishList, needChecked);
        }
        
        public Quavenor.Contracts.Entry.Dish OrderAddTempDish(string dishName, string dishUnit, float dishPrice, int dishCategoryId, bool isPackageDish, System.Collections.Generic.List<Quavenor.Contracts.Entry.Dish> dishList) {
            return base.Channel.OrderAddTempDish(dishName, dishUnit, dishPrice, dishCategoryId, isPackageDish, dishList);
        }
        
        public Quavenor.Contracts.Entry.BillDish OrderReturnBillDish(Quavenor.Contracts.Entry.BillDish billDish, int employeeId, string employeeName, float returnCount, string returnMemo, bool print) {
            return base.Channel.OrderReturnBillDish(billDish, employeeId, employeeName, returnCount, returnMemo, print);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> OrderGivenBillDish(Quavenor.Contracts.Entry.BillDish billDish, int employeeId, float givenCount, bool isGiven) {
            return base.Channel.OrderGivenBillDish(billDish, employeeId, givenCount, isGiven);
        }
        
        public Quavenor.Contracts.Entry.Bill OrderTranferBillDish(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> tranferBillDishList, int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, int tranferBillId) {
            return base.Channel.OrderTranferBillDish(tranferBillDishList, billId, tableId, tableName, employeeId, employeeTitle, customerNumber, memo, source, tranferBillId);
        }
        
        public Quavenor.Contracts.Entry.BillDish OrderBeenOnBillDish(int billDishId, int employeeId, string employeeName) {
            return base.Channel.OrderBeenOnBillDish(billDishId, employeeId, employeeName);
        }
        
        public Quavenor.Contracts.Entry.BillDish OrderModifyBillDishNumber(int billDishId, int employeeId, float dishNumber) {
            return base.Channel.OrderModifyBillDishNumber(billDishId, employeeId, dishNumber);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> DistantBillDishList(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> dishList, bool filterGreaterThanZero) {
            return base.Channel.DistantBillDishList(dishList, filterGreaterThanZero);
        }

        public Quavenor.Contracts.Entry.Bill TableOpen(int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, int payState, string paySource, decimal payAmount) {
            return base.Channel.TableOpen(tableId, tableName, employeeId, employeeTitle, customerNumber, memo, source, payState, paySource, payAmount);
        }
        
        public Quavenor.Contracts.Entry.Bill TablePosOpen(Quavenor.Contracts.Entry.Bill posBill, int state, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDishMaterial> billDishMaterialList) {
            return base.Channel.TablePosOpen(posBill, state, billDishList, billPackageDishList, billDishMaterialList);
        }
        
        public Quavenor.Contracts.Entry.Bill TableAddNewBill(int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source) {
            return base.Channel.TableAddNewBill(tableId, tableName, employeeId, employeeTitle, customerNumber, memo, source);
        }
        
        public Quavenor.Contracts.Entry.Bill TableBreakNewBill(int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> breakDishList, int breakBillId) {
            return base.Channel.TableBreakNewBill(billId, tableId, tableName, employeeId, employeeTitle, customerNumber, memo, source, breakDishList, breakBillId);
        }
        
        public Quavenor.Contracts.Entry.Bill TableConnectNewBill(out string message, int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, bool isCopyOriginalBillDishList) {
            return base.Channel.TableConnectNewBill(out message, billId, tableId, tableName, employeeId, employeeTitle, customerNumber, memo, source, isCopyOriginalBillDishList);
        }
        
        public Quavenor.Contracts.Entry.Bill TableDelConnectBill(int billId, int deleteBillId) {
            return base.Channel.TableDelConnectBill(billId, deleteBillId);
        }
        
        public bool TableModifyCustomInfo(int billId, int customerNumber, string customMemo) {
            return base.Channel.TableModifyCustomInfo(billId, customerNumber, customMemo);
        }
        
        public bool TableModifyBillInfo(int billId, int tableId, string tableName, int customerNumber, string customMemo) {
            return base.Channel.TableModifyBillInfo(billId, tableId, tableName, customerNumber, customMemo);
        }
        
        public Quavenor.Contracts.Entry.Bill TablePrepare(int billId) {
            return base.Channel.TablePrepare(billId);
        }
        
        public Quavenor.Contracts.Entry.Bill TableRequire(int billId, bool printTicket) {
            return base.Channel.TableRequire(billId, printTicket);
        }
        
        public Quavenor.Contracts.Entry.Bill TableTransfer(int billId, int tableId, string tableName, bool isAllowOtherBill) {
            return base.Channel.TableTransfer(billId, tableId, tableName, isAllowOtherBill);
        }
        
        public Quavenor.Contracts.Entry.Bill TableClear(int billId) {
            return base.Channel.TableClear(billId);
        }
        
        public Quavenor.Contracts.Entry.CustomBillPrintRecord TableAddCustomBillPrintRecord(Quavenor.Contracts.Entry.Bill bill) {
            return base.Channel.TableAddCustomBillPrintRecord(bill);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> GetUnFinishedBillList() {
            return base.Channel.GetUnFinishedBillList();
        }
        
        public Quavenor.Contracts.Entry.Bill UpdateBillInformation(Quavenor.Contracts.Entry.Bill bill) {
            return base.Channel.UpdateBillInformation(bill);
        }
        
        public bool CheckAllowedPay(out string message, int billId) {
            return base.Channel.CheckAllowedPay(out message, billId);
        }
        
        public bool UpdateBillState(int billId, int state) {
            return base.Channel.UpdateBillState(billId, state);
        }
        
        public bool UpdateBillsState(System.Collections.Generic.List<int> billIdList, int state) {
            return base.Channel.UpdateBillsState(billIdList, state);
        }
        
        public bool UpdateBillStateDict(System.Collections.Generic.Dictionary<int, int> billStateDict) {
            return base.Channel.UpdateBillStateDict(billStateDict);
        }
        
        public bool UpdateBackState() {
            return base.Channel.UpdateBackState();
        }
        
        public Quavenor.Contracts.Entry.Bill GetBillById(int billId) {
            return base.Channel.GetBillById(billId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> GetBillListByTableId(int tableId) {
            return base.Channel.GetBillListByTableId(tableId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> OrderDiscountBillDish(Quavenor.Contracts.Entry.BillDish billDish, float discountNumber, int employeeId, float discount, bool isDiscountRate) {
            return base.Channel.OrderDiscountBillDish(billDish, discountNumber, employeeId, discount, isDiscountRate);
        }
        
        public bool GetTableServiceChargePrice(out float billCBTFee, out float billMinimumConsumption, int billId) {
            return base.Channel.GetTableServiceChargePrice(out billCBTFee, out billMinimumConsumption, billId);
        }
        
        public float GetCustomPaymentPrice(int billId, System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewBillDishCategory> viewBillDishCategoryList, Quavenor.Contracts.Entry.PaymentType payment) {
            return base.Channel.GetCustomPaymentPrice(billId, viewBillDishCategoryList, payment);
        }
        
        public bool FinishedBill(System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> billList, int currentBillId, int employeeId, string employeeName, decimal shouldPayment, decimal discountPayment, decimal payment, string paymentMemo, decimal invoiceAmount, string invoiceNumber, decimal cbtFee, decimal minimumConsumption, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, int cooperationId, string cooperationName, int customerId, string customerName) {
            return base.Channel.FinishedBill(billList, currentBillId, employeeId, employeeName, shouldPayment, discountPayment, payment, paymentMemo, invoiceAmount, invoiceNumber, cbtFee, minimumConsumption, billDishList, billPaymentList, cooperationId, cooperationName, customerId, customerName);
        }
        
        public bool FinishingBill(System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> billList, int currentBillId, int employeeId, string employeeName, decimal shouldPayment, decimal discountPayment, decimal payment, string paymentMemo, decimal invoiceAmount, string invoiceNumber, decimal cbtFee, decimal minimumConsumption, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, int cooperationId, string cooperationName, int customerId, string customerName, bool isComplete) {
            return base.Channel.FinishingBill(billList, currentBillId, employeeId, employeeName, shouldPayment, discountPayment, payment, paymentMemo, invoiceAmount, invoiceNumber, cbtFee, minimumConsumption, billDishList, billPaymentList, cooperationId, cooperationName, customerId, customerName, isComplete);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.Promotion> GetMarketingList(System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishes, Quavenor.Contracts.Entry.Bill bill) {
            return base.Channel.GetMarketingList(billDishes, bill);
        }
        
        public bool BillRevert(out string msg, int billId, int employeeId, string employeeName) {
            return base.Channel.BillRevert(out msg, billId, employeeId, employeeName);
        }
        
        public bool BillsRevert(out string msg, System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> bills, int employeeId, string employeeName) {
            return base.Channel.BillsRevert(out msg, bills, employeeId, employeeName);
        }

        public System.DateTime GetGroupDateTime() {
            return base.Channel.GetGroupDateTime();
        }
        
        public bool AddBillInvoice(out string msg, Quavenor.Contracts.Entry.Bill bill) {
            return base.Channel.AddBillInvoice(out msg, bill);
        }
        
        public bool CustomBills(System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> bills, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billFoods) {
            return base.Channel.CustomBills(bills, billFoods);
        }
        
        public bool CancelCustomBills(System.Collections.Generic.List<Quavenor.Contracts.Entry.Bill> bills) {
            return base.Channel.CancelCustomBills(bills);
        }

        public void Printer_PrintBill(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, Quavenor.Contracts.Entry.Branch branch, string computerIp) {
            base.Channel.Printer_PrintBill(bill, billDishList, billPaymentList, billPackageDishList, branch, computerIp);
        }
        
        public void Printer_PrintPreBill(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishLIst, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, Quavenor.Contracts.Entry.Branch branch, string computerIp) {
            base.Channel.Printer_PrintPreBill(bill, billDishLIst, billPaymentList, billPackageDishList, branch, computerIp);
        }
        
        public void Printer_PrintTransferTableNotify(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, string transferTable, string computerIp) {
            base.Channel.Printer_PrintTransferTableNotify(bill, billDishList, billPackageDishList, transferTable, computerIp);
        }
        
        public void Printer_PrintKitchenTicketForPrepare(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishLIst, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, Quavenor.Contracts.Entry.Branch branch, string computerIp) {
            base.Channel.Printer_PrintKitchenTicketForPrepare(bill, billDishLIst, billPaymentList, billPackageDishList, branch, computerIp);
        }
        
        public void Printer_PrintKitchenTicketForReminder(Quavenor.Contracts.Entry.Bill bill, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillDish> billDishLIst, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPayment> billPaymentList, System.Collections.Generic.List<Quavenor.Contracts.Entry.BillPackageDish> billPackageDishList, Quavenor.Contracts.Entry.Branch branch, string computerIp) {
            base.Channel.Printer_PrintKitchenTicketForReminder(bill, billDishLIst, billPaymentList, billPackageDishList, branch, computerIp);
        }
        
        public void Printer_PrintCardInformation(string printerTitle, bool hasTitle, System.Collections.Generic.Dictionary<string, string> parseObject, Quavenor.Contracts.Entry.Branch branch, string tips, string computerIp) {
            base.Channel.Printer_PrintCardInformation(printerTitle, hasTitle, parseObject, branch, tips, computerIp);
        }
        
        public void Printer_PrintCardReCharge(string printerTitle, bool hasTitle, System.Collections.Generic.Dictionary<string, string> parseObject, Quavenor.Contracts.Entry.Branch branch, string tips, string computerIp) {
            base.Channel.Printer_PrintCardReCharge(printerTitle, hasTitle, parseObject, branch, tips, computerIp);
        }
        
        public void Printer_PrintVisualCard(bool hasTitle, System.Collections.Generic.Dictionary<string, string> dicObject, Quavenor.Contracts.Entry.Branch branch, string computerIp) {
            base.Channel.Printer_PrintVisualCard(hasTitle, dicObject, branch, computerIp);
        }
        
        public void Printer_PrintTranfer(string printerTitle, string printContent, string computerIp) {
            base.Channel.Printer_PrintTranfer(printerTitle, printContent, computerIp);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.PrinterLog> Printer_GetPrinterLogList(System.DateTime date, string tableName, int billId, string employeeName) {
            return base.Channel.Printer_GetPrinterLogList(date, tableName, billId, employeeName);
        }
        
        public Quavenor.Contracts.Entry.PrinterLog Printer_GetPrinterLog(int id) {
            return base.Channel.Printer_GetPrinterLog(id);
        }
        
        public bool Printer_GiveUpPrint(int printerQueueId) {
            return base.Channel.Printer_GiveUpPrint(printerQueueId);
        }
        
        public bool Printer_ReJoinPrintQueue(int printerQueueId) {
            return base.Channel.Printer_ReJoinPrintQueue(printerQueueId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.Entry.PrinterLog> Printer_GetPrinterLogListByState(int state) {
            return base.Channel.Printer_GetPrinterLogListByState(state);
        }
        
        public bool Printer_IsPrintError() {
            return base.Channel.Printer_IsPrintError();
        }
        
        public bool Printer_DeletePrinterLog(System.DateTime from, System.DateTime to) {
            return base.Channel.Printer_DeletePrinterLog(from, to);
        }
        
        public Quavenor.Contracts.Entry.PrinterLog Printer_AddPrinterLog(Quavenor.Contracts.Entry.PrinterLog pl) {
            return base.Channel.Printer_AddPrinterLog(pl);
        }
        
        public bool Printer_UpdatePrinterLogState(int id, int state) {
            return base.Channel.Printer_UpdatePrinterLogState(id, state);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.QuavenorEnums.EnumCache> GetUpdatedCacheKey(System.Collections.Generic.Dictionary<Quavenor.Contracts.QuavenorEnums.EnumCache, string> dictCacheFingerprint) {
            return base.Channel.GetUpdatedCacheKey(dictCacheFingerprint);
        }
        
        public string Cloud_RegisterBranch(string key) {
            return base.Channel.Cloud_RegisterBranch(key);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ViewGroup> Cloud_GetGroupList(out string errMsg, string phone, string pwd) {
            return base.Channel.Cloud_GetGroupList(out errMsg, phone, pwd);
        }
        
        public bool Cloud_RegisterUser(string loginName, string password) {
            return base.Channel.Cloud_RegisterUser(loginName, password);
        }
        
        public void Cloud_InitCloud(string url) {
            base.Channel.Cloud_InitCloud(url);
        }
        
        public Quavenor.Contracts.Entry.Branch Cloud_GetBranchByGUID(string guid) {
            return base.Channel.Cloud_GetBranchByGUID(guid);
        }
        
        public void Cloud_UpdateBranchId(int branchId) {
            base.Channel.Cloud_UpdateBranchId(branchId);
        }
        
        public bool Cloud_GetCloudState() {
            return base.Channel.Cloud_GetCloudState();
        }
        
        public void Cloud_UpdateCloudState() {
            base.Channel.Cloud_UpdateCloudState();
        }
        
        public bool Cloud_NeedDownload(out bool noGroupVersion) {
            return base.Channel.Cloud_NeedDownload(out noGroupVersion);
        }
        
        public string Cloud_Download(string versionType, int versionNumber) {
            return base.Channel.Cloud_Download(versionType, versionNumber);
        }
        
        public System.Collections.Generic.Dictionary<string, int> Cloud_GetUpdatedVersionControlList(out bool noGroupVersion) {
            return base.Channel.Cloud_GetUpdatedVersionControlList(out noGroupVersion);
        }
        
        public void Cloud_UpdateDownloadState(bool state) {
            base.Channel.Cloud_UpdateDownloadState(state);
        }
        
        public bool GetDishImage(string imageName) {
            return base.Channel.GetDishImage(imageName);
        }
        
        public bool Cloud_Upload() {
            return base.Channel.Cloud_Upload();
        }

        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Material> Inventory_GetMaterialBaseInfo(out string message, string key) {
            return base.Channel.Inventory_GetMaterialBaseInfo(out message, key);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Material> Inventory_GetMaterialForSaleReturn(out string message, string key, int branchId) {
            return base.Channel.Inventory_GetMaterialForSaleReturn(out message, key, branchId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Material> Inventory_GetAllMaterial(out string message, int categoryId, bool isPur) {
            return base.Channel.Inventory_GetAllMaterial(out message, categoryId, isPur);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Material> Inventory_GetAllAdjustMaterial(out string message, int categoryId) {
            return base.Channel.Inventory_GetAllAdjustMaterial(out message, categoryId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.MaterialCategory> Inventory_GetAllMaterialCategory(out string message) {
            return base.Channel.Inventory_GetAllMaterialCategory(out message);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Warehouse> Inventory_GetWarehouseByBranchId(out string message, int branchId) {
            return base.Channel.Inventory_GetWarehouseByBranchId(out message, branchId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Vendor> Inventory_GetVendorList(out string message) {
            return base.Channel.Inventory_GetVendorList(out message);
        }

        public Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader Inventory_GetPurchaseRequisition(out string message, int headerId) {
            return base.Channel.Inventory_GetPurchaseRequisition(out message, headerId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader> Inventory_GetPurchaseRequisitionList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, string number) {
            return base.Channel.Inventory_GetPurchaseRequisitionList(out message, out totalCount, requestDate, requestDateTo, page, rows, branchId, approveState, number);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader> Inventory_GetValidPurchaseRequisitionList(out string message, System.DateTime reqDate, int top) {
            return base.Channel.Inventory_GetValidPurchaseRequisitionList(out message, reqDate, top);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionLine> Inventory_GetPurchaseRequisitionLineByHeaderId(out string message, int headerId) {
            return base.Channel.Inventory_GetPurchaseRequisitionLineByHeaderId(out message, headerId);
        }
        
        public bool Inventory_AddPurchaseRequisition(out string message, Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader pr) {
            return base.Channel.Inventory_AddPurchaseRequisition(out message, pr);
        }
        
        public bool Inventory_EditPurchaseRequisition(out string message, Quavenor.Contracts.ViewEntry.PurchaseRequisitionHeader pr) {
            return base.Channel.Inventory_EditPurchaseRequisition(out message, pr);
        }
        
        public bool Inventory_DeletePurchaseRequisition(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_DeletePurchaseRequisition(out message, headerId, userId, time);
        }

        public Quavenor.Contracts.ViewEntry.InventoryTicketHeader Inventory_GetDistributionIn(out string message, int headerId) {
            return base.Channel.Inventory_GetDistributionIn(out message, headerId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetDistributionInList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, int vendorId, int warehouseId, string number) {
            return base.Channel.Inventory_GetDistributionInList(out message, out totalCount, requestDate, requestDateTo, page, rows, branchId, approveState, vendorId, warehouseId, number);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetSourceTicketForDistributionIn(out string message, System.DateTime reqDate, int top, bool canPur) {
            return base.Channel.Inventory_GetSourceTicketForDistributionIn(out message, reqDate, top, canPur);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseRequisitionLine> Inventory_GetSaleOrderLineByHeaderId(out string message, int headerId) {
            return base.Channel.Inventory_GetSaleOrderLineByHeaderId(out message, headerId);
        }
        
        public bool Inventory_AddDistributionIn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header) {
            return base.Channel.Inventory_AddDistributionIn(out message, header);
        }
        
        public bool Inventory_EditDistributionIn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header) {
            return base.Channel.Inventory_EditDistributionIn(out message, header);
        }
        
        public bool Inventory_DeleteDistributionIn(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_DeleteDistributionIn(out message, headerId, userId, time);
        }
        
        public bool Inventory_ApproveDistributionIn(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_ApproveDistributionIn(out message, headerId, userId, time);
        }
        
        public bool Inventory_ReverseDistributionIn(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_ReverseDistributionIn(out message, headerId, userId, time);
        }

        public Quavenor.Contracts.ViewEntry.InventoryTicketHeader Inventory_GetDistributionReturn(out string message, int headerId) {
            return base.Channel.Inventory_GetDistributionReturn(out message, headerId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetDistributionReturnList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, int vendorId, int warehouseId, string number) {
            return base.Channel.Inventory_GetDistributionReturnList(out message, out totalCount, requestDate, requestDateTo, page, rows, branchId, approveState, vendorId, warehouseId, number);
        }
        
        public bool Inventory_AddDistributionReturn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header) {
            return base.Channel.Inventory_AddDistributionReturn(out message, header);
        }
        
        public bool Inventory_EditDistributionReturn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header) {
            return base.Channel.Inventory_EditDistributionReturn(out message, header);
        }
        
        public bool Inventory_DeleteDistributionReturn(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_DeleteDistributionReturn(out message, headerId, userId, time);
        }
        
        public bool Inventory_ApproveDistributionReturn(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_ApproveDistributionReturn(out message, headerId, userId, time);
        }
        
        public bool Inventory_ReverseDistributionReturn(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_ReverseDistributionReturn(out message, headerId, userId, time);
        }

        public Quavenor.Contracts.ViewEntry.InventoryTicketHeader Inventory_GetAdjustment(out string message, int headerId) {
            return base.Channel.Inventory_GetAdjustment(out message, headerId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetAdjustmentList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, int vendorId, int warehouseId, string number, System.Nullable<bool> isSpill) {
            return base.Channel.Inventory_GetAdjustmentList(out message, out totalCount, requestDate, requestDateTo, page, rows, branchId, approveState, vendorId, warehouseId, number, isSpill);
        }
        
        public bool Inventory_AddAdjustment(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header) {
            return base.Channel.Inventory_AddAdjustment(out message, header);
        }
        
        public bool Inventory_EditAdjustment(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header) {
            return base.Channel.Inventory_EditAdjustment(out message, header);
        }
        
        public bool Inventory_DeleteAdjustment(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_DeleteAdjustment(out message, headerId, userId, time);
        }
        
        public bool Inventory_ApproveAdjustment(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_ApproveAdjustment(out message, headerId, userId, time);
        }
        
        public bool Inventory_ReverseAdjustment(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_ReverseAdjustment(out message, headerId, userId, time);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.BranchInventory> Inventory_GetMaterialStock(out string message, out int totalCount, int warehouseId, int categoryId, string materialName, int page, int pageSize) {
            return base.Channel.Inventory_GetMaterialStock(out message, out totalCount, warehouseId, categoryId, materialName, page, pageSize);
        }

        public Quavenor.Contracts.ViewEntry.PurchaseOrderHeader Inventory_GePurchaseOrder(out string message, int headerId) {
            return base.Channel.Inventory_GePurchaseOrder(out message, headerId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseOrderHeader> Inventory_GetPurchaseOrderList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, string number) {
            return base.Channel.Inventory_GetPurchaseOrderList(out message, out totalCount, requestDate, requestDateTo, page, rows, branchId, approveState, number);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseOrderHeader> Inventory_GetValidPurchaseOrderList(out string message, System.DateTime reqDate, int top) {
            return base.Channel.Inventory_GetValidPurchaseOrderList(out message, reqDate, top);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.PurchaseOrderLine> Inventory_GetPurchaseOrderLineByHeaderId(out string message, int headerId) {
            return base.Channel.Inventory_GetPurchaseOrderLineByHeaderId(out message, headerId);
        }
        
        public bool Inventory_AddPurchase(out string message, Quavenor.Contracts.ViewEntry.PurchaseOrderHeader pr) {
            return base.Channel.Inventory_AddPurchase(out message, pr);
        }
        
        public bool Inventory_EditPurchaseOrder(out string message, Quavenor.Contracts.ViewEntry.PurchaseOrderHeader pr) {
            return base.Channel.Inventory_EditPurchaseOrder(out message, pr);
        }
        
        public bool Inventory_DeletePurchaseOrder(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_DeletePurchaseOrder(out message, headerId, userId, time);
        }
        
        public Quavenor.Contracts.ViewEntry.InventoryTicketHeader Inventory_GetPurchaseIn(out string message, int headerId) {
            return base.Channel.Inventory_GetPurchaseIn(out message, headerId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetPurchaseInList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, int vendorId, int warehouseId, string number) {
            return base.Channel.Inventory_GetPurchaseInList(out message, out totalCount, requestDate, requestDateTo, page, rows, branchId, approveState, vendorId, warehouseId, number);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetSourceTicketForPurchaseIn(out string message, System.DateTime reqDate, int top, bool canPur) {
            return base.Channel.Inventory_GetSourceTicketForPurchaseIn(out message, reqDate, top, canPur);
        }
        
        public bool Inventory_AddPurchaseIn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header) {
            return base.Channel.Inventory_AddPurchaseIn(out message, header);
        }
        
        public bool Inventory_EditPurchaseIn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header) {
            return base.Channel.Inventory_EditPurchaseIn(out message, header);
        }
        
        public bool Inventory_DeletePurchaseIn(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_DeletePurchaseIn(out message, headerId, userId, time);
        }
        
        public bool Inventory_ApprovePurchaseIn(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_ApprovePurchaseIn(out message, headerId, userId, time);
        }
        
        public bool Inventory_ReversePurchaseIn(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_ReversePurchaseIn(out message, headerId, userId, time);
        }

        public Quavenor.Contracts.ViewEntry.InventoryTicketHeader Inventory_GetReturnGoods(out string message, int headerId) {
            return base.Channel.Inventory_GetReturnGoods(out message, headerId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.InventoryTicketHeader> Inventory_GetReturnGoodsList(out string message, out int totalCount, System.Nullable<System.DateTime> requestDate, System.Nullable<System.DateTime> requestDateTo, int page, int rows, int branchId, int approveState, int vendorId, int warehouseId, string number) {
            return base.Channel.Inventory_GetReturnGoodsList(out message, out totalCount, requestDate, requestDateTo, page, rows, branchId, approveState, vendorId, warehouseId, number);
        }
        
        public bool Inventory_AddPurchaseReturn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header) {
            return base.Channel.Inventory_AddPurchaseReturn(out message, header);
        }
        
        public bool Inventory_EditPurchaseReturn(out string message, Quavenor.Contracts.ViewEntry.InventoryTicketHeader header) {
            return base.Channel.Inventory_EditPurchaseReturn(out message, header);
        }
        
        public bool Inventory_DeletePurchaseReturn(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_DeletePurchaseReturn(out message, headerId, userId, time);
        }
        
        public bool Inventory_ApprovePurchaseReturn(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_ApprovePurchaseReturn(out message, headerId, userId, time);
        }
        
        public bool Inventory_ReverseReturnGoods(out string message, int headerId, int userId, System.DateTime time) {
            return base.Channel.Inventory_ReverseReturnGoods(out message, headerId, userId, time);
        }

        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ServiceOrder> Cloud_GetServiceOrderList(out int total, out string msg, System.DateTime startTime, System.DateTime endTime, string application, int state, int group, int page, int rows) {
            return base.Channel.Cloud_GetServiceOrderList(out total, out msg, startTime, endTime, application, state, group, page, rows);
        }

        public bool EvaluateService(out string msg, int serviceId, int evaluate, int groupId) {
            return base.Channel.EvaluateService(out msg, serviceId, evaluate, groupId);
        }
        
        public bool Cloud_UpdateNoticeRead(int noticeId) {
            return base.Channel.Cloud_UpdateNoticeRead(noticeId);
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Notice> Cloud_GetNoticeUnRead() {
            return base.Channel.Cloud_GetNoticeUnRead();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Notice> Cloud_GetNoticeAll(bool isOnlyUnRead) {
            return base.Channel.Cloud_GetNoticeAll(isOnlyUnRead);
        }
        
        public int Cloud_GetNoticeUnReadCount() {
            return base.Channel.Cloud_GetNoticeUnReadCount();
        }
        
        public bool Cloud_FreshNoticeCache() {
            return base.Channel.Cloud_FreshNoticeCache();
        }
        
        public System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.Notice> Cloud_GetNoticeListByPage(out int total, System.Nullable<bool> isOnlyUnRead, System.DateTime startTime, System.DateTime endTime, int page, int rows, int from) {
            return base.Channel.Cloud_GetNoticeListByPage(out total, isOnlyUnRead, startTime, endTime, page, rows, from);
        }
        
        public Quavenor.Contracts.ViewEntry.Card Member_GetCardByBill(int billId) {
            return base.Channel.Member_GetCardByBill(billId);
        }
        
        public bool Member_CardConsumeBatch(out string msg, out System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.SCardRecord> sCardRecordList, System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.ShortCard> cardList, string memo, int operatorId, int billId) {
            return base.Channel.Member_CardConsumeBatch(out msg, out sCardRecordList, cardList, memo, operatorId, billId);
        }
    }
}
