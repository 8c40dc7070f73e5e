/*
 * Declares the REST surface the tablet clients call over WCF WebHttp: GET operations return menu,
 * table, bill, staff, survey and session data as JSON, POST operations change bills or accept
 * uploads, and two operations stream raw files. Each UriTemplate is the public route, so renaming
 * a method or template changes what clients must request. Path variables are all strings, as WCF
 * requires for path segments, while ints travel in the query string. Operations taking a Stream
 * receive the raw request body, so their form fields are decoded by the implementation, not by
 * WCF.
 */
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using Quavenor.Contracts.ViewEntry;

namespace Quavenor.Contracts
{
    /// <summary>
    /// 平板服务接口（REST，JSON）：字符串参数走路径，数字参数走查询串，表单数据以流的形式提交
    /// </summary>
    [ServiceContract]
    public interface IMobileService
    {
        [OperationContract]
        [WebGet(UriTemplate = "GetAllDish", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedDish> GetAllDish();

        [OperationContract]
        [WebGet(UriTemplate = "GetAllDishPage", ResponseFormat = WebMessageFormat.Json)]
        List<MenuPage> GetAllDishPage();

        [OperationContract]
        [WebGet(UriTemplate = "GetAllDishCategory", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedDishCategory> GetAllDishCategory();

        /// <summary>
        /// A tableId missing from the query string is bound as 0 rather than rejected.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "GetBillsInTable?tableId={tableId}", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedBill> GetBillsInTable(int tableId);

        [OperationContract]
        [WebGet(UriTemplate = "GetTableState?tableId={tableId}", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedBillState> GetTableState(int tableId);

        /// <summary>
        /// Differs from GetAllPackageDishRelation only by the trailing s and returns
        /// FormatedRelation items; both routes exist side by side and clients pick one by exact
        /// spelling.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "GetAllPackageDishRelations", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedRelation> GetAllPackageDishRelations();

        [OperationContract]
        [WebGet(UriTemplate = "GetRealTimeDish", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedRealTimeDish> GetRealTimeDish();

        /// <summary>
        /// WCF binds template variables by name, not position, so packageCopyCode comes from the
        /// path segment and billId and packageId from the query even though the method lists them
        /// in another order.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "GetPackageDishByPick/{packageCopyCode}?billId={billId}&packageId={packageId}", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedPackageDishPick> GetPackageDishByPick(int billId, int packageId, string packageCopyCode);

        [OperationContract]
        [WebGet(UriTemplate = "GetAllTables", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedTable> GetAllTables();

        /// <summary>
        /// The route keeps the spelling Categroy, and GetBranchBusniessHour below keeps Busniess;
        /// clients must request them exactly as written.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "GetAllTableCategroy", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedTableCategory> GetAllTableCategroy();

        [OperationContract]
        [WebGet(UriTemplate = "GetTableStates", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedTableState> GetTableStates();

        [OperationContract]
        [WebGet(UriTemplate = "GetAllPackageDishCategory", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedPackageComponent> GetAllPackageDishCategory();

        [OperationContract]
        [WebGet(UriTemplate = "GetAllPackageDishRelation", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedPackageDishRelation> GetAllPackageDishRelation();

        /// <summary>
        /// 下单：表单 bill=&lt;json&gt;&amp;uid=&lt;会话号&gt;
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "CreateBill", ResponseFormat = WebMessageFormat.Json)]
        CreateBillError CreateBill(Stream data);

        /// <summary>
        /// Bill, food and count values arrive as path strings, so the implementation parses billId,
        /// id and number itself; memo and authorityCode also ride in path segments, so a slash or
        /// similar character must be percent-encoded by the client. Only employeeId is an int,
        /// taken from the query.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "RemoveFood/{billId}/{id}/{number}/{memo}/{authorityCode}/{uid}?employeeId={employeeId}", ResponseFormat = WebMessageFormat.Json)]
        int RemoveFood(string billId, string id, string number, string memo, string authorityCode, string uid, int employeeId);

        /// <summary>
        /// Like RequireBill and ExchangeBillTable, a POST whose inputs are all in the path; no
        /// request body is read.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "PrepareBill/{id}/{uid}", ResponseFormat = WebMessageFormat.Json)]
        int PrepareBill(string id, string uid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "RequireBill/{id}/{uid}", ResponseFormat = WebMessageFormat.Json)]
        int RequireBill(string id, string uid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "ExchangeBillTable/{billId}/{tableId}", ResponseFormat = WebMessageFormat.Json)]
        int ExchangeBillTable(string billId, string tableId);

        [OperationContract]
        [WebGet(UriTemplate = "GetBranchInfo", ResponseFormat = WebMessageFormat.Json)]
        BranchInfo GetBranchInfo();

        [OperationContract]
        [WebGet(UriTemplate = "GetBranchBusniessHour", ResponseFormat = WebMessageFormat.Json)]
        IList<FormateBusinessHour> GetBranchBusniessHour();

        /// <summary>
        /// With no ResponseFormat and a Stream result, the body is sent as raw bytes rather than
        /// JSON; skinApkName is a single path segment.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "DownloadAndroidSkin/{skinApkName}")]
        Stream DownloadAndroidSkin(string skinApkName);

        [OperationContract]
        [WebGet(UriTemplate = "GetAllSurvey", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedSurvey> GetAllSurvey();

        /// <summary>
        /// 问卷结果：表单 surveyResult=&lt;json&gt;
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "CreateSurveyResult", ResponseFormat = WebMessageFormat.Json)]
        int CreateSurveyResult(Stream data);

        [OperationContract]
        [WebGet(UriTemplate = "GetAllEmployees", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedEmployee> GetAllEmployees();

        [OperationContract]
        [WebGet(UriTemplate = "GetTableZoneInfo", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedTableZone> GetTableZoneInfo();

        /// <summary>
        /// page and size are plain query ints; how they map to rows is up to the implementation,
        /// and absent values arrive as 0.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "GetMBillList?tableZoneId={tableZoneId}&page={page}&size={size}", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedMBill> GetMBillList(int tableZoneId, int page, int size);

        [OperationContract]
        [WebGet(UriTemplate = "GetMBillListByState?tableZoneId={tableZoneId}&state={state}&page={page}&size={size}", ResponseFormat = WebMessageFormat.Json)]
        IList<FormatedMBill> GetMBillListByState(int tableZoneId, int state, int page, int size);

        [OperationContract]
        [WebGet(UriTemplate = "GetMBill?id={id}", ResponseFormat = WebMessageFormat.Json)]
        FormatedMBill GetMBill(int id);

        /// <summary>
        /// A POST whose arguments sit in the query string, so the request carries no body;
        /// PrintMBill below works the same way.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "OrderMBill?id={id}&employeeId={employeeId}", ResponseFormat = WebMessageFormat.Json)]
        FormatedResult OrderMBill(int id, int employeeId);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "PrintMBill?id={id}", ResponseFormat = WebMessageFormat.Json)]
        FormatedResult PrintMBill(int id);

        [OperationContract]
        [WebGet(UriTemplate = "GetUpdateVersion", ResponseFormat = WebMessageFormat.Json)]
        UpdateVersion GetUpdateVersion();

        /// <summary>
        /// Returns the file content as a raw stream like DownloadAndroidSkin; fileName is one path
        /// segment.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "GetImage/{fileName}")]
        Stream GetImage(string fileName);

        [OperationContract]
        [WebGet(UriTemplate = "GetSessionId", ResponseFormat = WebMessageFormat.Json)]
        int GetSessionId();

        [OperationContract]
        [WebGet(UriTemplate = "GetSession?sessionId={sessionId}", ResponseFormat = WebMessageFormat.Json)]
        FormatedSession GetSession(int sessionId);

        [OperationContract]
        [WebGet(UriTemplate = "GetRealTimeDishVersion", ResponseFormat = WebMessageFormat.Json)]
        int GetRealTimeDishVersion();

        /// <summary>
        /// 平板日志：表单 log=&lt;文本&gt;
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "WriteLogBatch", ResponseFormat = WebMessageFormat.Json)]
        bool WriteLogBatch(Stream log);
    }
}
