/*
 * Serves a point-of-sale WCF endpoint covering member cards, employee login and upkeep,
 * online-order polling and cloud data sync. Most member and cloud methods hand their arguments
 * straight to DALContext repositories and return the result unchanged. Sync works in two steps:
 * Cloud_GetUpdatedVersionControlList compares cloud version numbers with local VersionControl rows
 * and returns the types that differ, then Cloud_Download refreshes one type's local tables and
 * records the new number only when that refresh succeeds. NetBill_RefreshAll separately polls the
 * cloud with an MD5 of the stored message dictionary and reloads net bills or bookings whose keys
 * changed. Because one instance serves all concurrent calls, fields such as downloadState and
 * webClient are shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Text;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Services.Printer;

namespace Quavenor.Services
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class PosService : IPosService
    {
        private bool isWarning = false;
        /// <summary>
        /// 一共几桌
        /// </summary>
        public int tableCount = 0;
        /// <summary>
        /// 已开台几桌
        /// </summary>
        public int customerCount = 0;

        /// <summary>
        /// 根据id获取账单信息
        /// </summary>
        /// <param name="billId">账单Id</param>
        /// <returns></returns>
        public Quavenor.Contracts.ViewEntry.Card Member_GetCardByBill(int billId)
        {
            // Like the other Member_ wrappers, this adds no checks or exception handling, so a
            // repository exception travels back to the service caller.
            return DALContext.CloudRepository.GetCardByBill(billId);
        }


        /// <summary>
        /// 账单消费时 减余额
        /// </summary>
        /// <param name="cardList"></param>
        /// <param name="memo"></param>
        /// <param name="operatorId"></param>
        /// <param name="billId"></param>
        /// <param name="msg"></param>
        /// <param name="sCardRecordList"></param>
        /// <returns></returns>
        public bool Member_CardConsumeBatch(IList<Quavenor.Contracts.ViewEntry.ShortCard> cardList, string memo, int operatorId, int billId, out string msg, out  System.Collections.Generic.List<Quavenor.Contracts.ViewEntry.SCardRecord> sCardRecordList)
        {
            // Both out values are filled by CardConsumeBatch itself; this method only passes the
            // arguments through and returns its success flag.
            return DALContext.CloudRepository.CardConsumeBatch(cardList, memo, operatorId, billId, out msg, out sCardRecordList);
        }


        public System.Collections.Generic.IList<Quavenor.Contracts.ViewEntry.ShortCard> Member_GetShortCardList(string cardNo, out string msg)
        {
            // msg is whatever GetShortCardList writes; the list and the message both come from the
            // repository unchanged.
            return DALContext.CloudRepository.GetShortCardList(cardNo, out msg);
        }


        /// <summary>
        /// 获取会员卡列表
        /// </summary>
        /// <param name="cardNo">卡号</param>
        /// <param name="name">会员姓名</param>
        /// <param name="phone">会员电话</param>
        /// <param name="total">会员总数</param>
        /// <returns></returns>
        public IList<Quavenor.Contracts.ViewEntry.Card> Member_GetCardList(string cardNo, string name, string phone, int page, int rows, out int total)
        {
            // Paging is done by the repository from page and rows; total is its count of all
            // matches, not just the rows on this page.
            return DALContext.CloudRepository.GetCardList(cardNo, name, phone, page, rows, out total);
        }


        /// <summary>
        /// 根据卡号获取会员卡列表
        /// </summary>
        /// <param name="cardNumber"></param>
        /// <returns></returns>
        public IList<Quavenor.Contracts.ViewEntry.Card> Member_GetCardListByNumber(string cardNumber)
        {
            return DALContext.CloudRepository.GetCardListByNumber(cardNumber);
        }

        /// <summary>
        /// 开会员卡
        /// </summary>
        /// <param name="currentCard">会员卡信息</param>
        /// <param name="currentMember">会员信息</param>
        /// <param name="employeeId">操作员工id</param>
        /// <param name="msg">反馈信息</param>
        /// <returns></returns>
        public bool Member_OpenCard(Quavenor.Contracts.ViewEntry.Card currentCard, Quavenor.Contracts.ViewEntry.Member currentMember, int employeeId, out string msg)
        {
            return DALContext.CloudRepository.OpenMemberCard(currentCard, currentMember, employeeId, out msg);
        }

        /// <summary>
        /// 修改会员卡
        /// </summary>
        /// <param name="currentCard">会员卡信息</param>
        /// <param name="currentMember">会员信息</param>
        /// <param name="employeeId">操作员工id</param>
        /// <param name="msg">返回信息</param>
        /// <returns></returns>
        public bool Member_ModifyCard(Quavenor.Contracts.ViewEntry.Card currentCard, Quavenor.Contracts.ViewEntry.Member currentMember, int employeeId, out string msg)
        {
            return DALContext.CloudRepository.ModifyMemberCard(currentCard, currentMember, employeeId, out msg);
        }


        /// <summary>
        ///  会员卡充值（预付款）    
        /// </summary>
        /// <param name="card">会员卡信息</param>
        /// <param name="money">充值券面金额</param>
        /// <param name="faceMoney">充值显示金额</param>
        /// <param name="payStyle">付款方式</param>
        /// <param name="isDefaultStyle">是否默认付款方式</param>
        /// <param name="employeeId">操作员</param>
        /// <param name="msg">返回信息</param>
        /// <returns></returns>
        public bool Member_RechargeCard(Quavenor.Contracts.ViewEntry.Card card, float money, float faceMoney, string payStyle, bool isDefaultStyle, int employeeId, out string msg)
        {
            return DALContext.CloudRepository.RechargeCard(card, money, faceMoney, payStyle, isDefaultStyle, employeeId, out msg);
        }

        /// <summary>
        /// 转让会员卡户主
        /// </summary>
        /// <param name="card">会员卡信息</param>
        /// <param name="memberId">会员id</param>
        /// <param name="employeeId">操作员</param>
        /// <param name="msg">返回信息</param>
        /// <returns></returns>
        public bool Member_TransferOwner(Quavenor.Contracts.ViewEntry.Card card, int memberId, int employeeId, out string msg)
        {
            // The repository receives a Member holding only the target Id, so every other Member
            // field keeps its default value in this call.
            Quavenor.Contracts.ViewEntry.Member member = new Quavenor.Contracts.ViewEntry.Member { Id = memberId };
            return DALContext.CloudRepository.TransferMember(card, member, employeeId, out msg);
        }

        /// <summary>
        /// 修改会员卡密码
        /// </summary>
        /// <param name="card">会员卡信息</param>
        /// <param name="oldPsw">旧密码</param>
        /// <param name="newPsw">新密码</param>
        /// <param name="employeeId">操作员工</param>
        /// <param name="msg">返回信息</param>
        /// <returns></returns>
        public bool Member_ModifyCardPassword(Quavenor.Contracts.ViewEntry.Card card, string oldPsw, string newPsw, int employeeId, out string msg)
        {
            return DALContext.CloudRepository.ModifyCardPassword(card, oldPsw, newPsw, employeeId, out msg);

        }

        /// <summary>
        /// 修改会员信息
        /// </summary>
        /// <param name="currentMember">会员信息</param>
        /// <param name="msg">反馈信息</param>
        /// <returns></returns>
        public bool Member_ModifyMember(Quavenor.Contracts.ViewEntry.Member currentMember, out string msg)
        {
            return DALContext.CloudRepository.ModifyMember(currentMember, out msg);
        }

        /// <summary>
        /// 会员卡余额转账
        /// </summary>
        /// <param name="fromCard">被转卡号</param>
        /// <param name="toCard">转入卡号</param>
        /// <param name="transferMoney">转入金额</param>
        /// <param name="invoiceMoney">转入赠送金额</param>
        /// <param name="employeeId">操作员</param>
        /// <param name="msg">返回信息</param>
        /// <returns></returns>
        public bool Member_TransferAmount(Quavenor.Contracts.ViewEntry.Card fromCard, Quavenor.Contracts.ViewEntry.Card toCard, float transferMoney, float invoiceMoney, int employeeId, out string msg)
        {
            return DALContext.CloudRepository.TransferAmount(fromCard, toCard, transferMoney, invoiceMoney, employeeId, out msg);
        }

        /// <summary>
        /// 会员卡变状态 挂失、解挂
        /// </summary>
        /// <param name="card">会员卡</param>
        /// <param name="newState">新状态</param>
        /// <param name="employeeId">操作员</param>
        /// <param name="msg">返回信息</param>
        /// <returns></returns>
        public bool Member_ChangeCardState(Quavenor.Contracts.ViewEntry.Card card, int newState, int employeeId, out string msg)
        {
            return DALContext.CloudRepository.ChangeCardState(card, newState, employeeId, out msg);
        }

        /// <summary>
        /// 获取会员卡充值记录
        /// </summary>
        /// <param name="cardId">卡的id</param>
        /// <returns></returns>
        public IList<Quavenor.Contracts.ViewEntry.CardRecord> Member_GetCardRecordList(int cardId)
        {
            return DALContext.CloudRepository.GetCardRecordList(cardId);
        }

        /// <summary>
        /// 添加发票
        /// </summary>
        /// <param name="card">会员卡</param>
        /// <param name="invoiceNo">发票号</param>
        /// <param name="invoiceMoney">发票金额</param>
        /// <param name="employeeId">经办人员id</param>
        /// <param name="msg">返回信息</param>
        /// <returns></returns>
        public bool Member_AddInvoice(Quavenor.Contracts.ViewEntry.Card card, string invoiceNo, float invoiceMoney, int employeeId, out string msg)
        {
            return DALContext.CloudRepository.AddInvoice(card, invoiceNo, invoiceMoney, employeeId, out msg);

        }

        /// <summary>
        /// 执行积分兑现
        /// </summary>
        /// <param name="cardScoreList">要兑现的卡和积分列表</param>
        /// <param name="memo">备注</param>
        /// <param name="employeeId">操作人员</param>
        /// <param name="msg">反馈信息</param>
        /// <returns>是否执行成功</returns>
        public bool Member_ExchangeDish(List<Quavenor.Contracts.ViewEntry.CardScore> cardScoreList, string memo, int employeeId, out string msg)
        {
            msg = "";
            return DALContext.CloudRepository.ExchangeDish(cardScoreList, memo, employeeId, 0, out msg);
        }

        /// <summary>
        /// 获取会员信息
        /// </summary>
        /// <param name="name">姓名</param>
        /// <param name="phone">电话</param>
        /// <returns></returns>
        public Quavenor.Contracts.ViewEntry.Member Member_GetMember(string name, string phone)
        {
            return DALContext.CloudRepository.GetMember(name, phone);
        }


        /// <summary>
        /// 根据会员id获取会员信息
        /// </summary>
        /// <param name="memberId">会员id</param>
        /// <returns></returns>
        public Quavenor.Contracts.ViewEntry.Member Member_GetMemberID(int memberId)
        {
            return DALContext.CloudRepository.GetMemberID(memberId);
        }

        /// <summary>
        /// 根据电话获取会员列表
        /// </summary>
        /// <param name="phone">会员</param>
        /// <returns></returns>
        public List<Quavenor.Contracts.ViewEntry.Member> Member_GetMemberPhone(string phone)
        {
            return DALContext.CloudRepository.GetMemberPhone(phone);
        }

        /// <summary>
        /// 执行清除会员密码
        /// </summary>
        /// <param name="card">会员卡信息</param>
        /// <param name="employeeId">操作员id</param>
        /// <param name="msg">返回信息</param>
        /// <returns>是否成功</returns>
        public bool Member_ClearPassword(Quavenor.Contracts.ViewEntry.Card card, int employeeId, out string msg)
        {
            return DALContext.CloudRepository.ClearPassword(card, employeeId, out msg);
        }

        /// <summary>
        /// 会员卡类型根据卡ID查找
        /// </summary>
        /// <param name="id">卡类型ID</param>
        /// <returns></returns>
        public Quavenor.Contracts.ViewEntry.CardCategory Member_GetCardCategoryById(int id)
        {
            return DALContext.CloudRepository.GetCardCategoryById(id);
        }

        /// <summary>
        /// 获取支付方式
        /// </summary>
        /// <returns></returns>
        public List<string> Member_GetPaymentTypeForCombobox()
        {
            string msg = string.Empty;
            // The message PaymentType writes is kept in a local and discarded; the caller only
            // gets the list of payment type names.
            return DALContext.CloudRepository.PaymentType(out msg);
        }


        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public Contracts.Entry.Employee Login(string loginName, string password, out string msg, bool hasEncrypt = true)
        {
            // msg starts as the success text and is only replaced on the paths below that set
            // another message, so a caller receiving an employee normally reads this text.
            msg = "登陆成功";
            if (string.IsNullOrEmpty(loginName))
            {
                msg = "登录名称不能为空";
            }
            if (string.IsNullOrEmpty(password))
            {
                msg = "密码不能为空";
            }

            try
            {
                // With hasEncrypt true (the default) the plain password is encrypted before the
                // lookups, so the repositories compare encrypted values; a caller that already
                // holds the encrypted form passes false to avoid encrypting it twice.
                if (hasEncrypt)
                {
                    password = CryptUtil.Encrypt(password, "ENCRYPTION_KEY_PLACEHOLDER");
                }
                // Three lookups run in a fixed order and the first match wins: by name, then by
                // job number, then by login name. If loginName equals one employee's name and
                // another's job number, the name match is returned.
                Quavenor.Contracts.Entry.Employee employee = null;
                employee = DALContext.EmployeeRepository.GetByNameAndPassword(loginName, password);
                if (employee != null)
                {
                    return employee;
                }
                employee = DALContext.EmployeeRepository.GetByJobNumberAndPassword(loginName, password);
                if (employee != null)
                {
                    return employee;
                }
                employee = DALContext.EmployeeRepository.GetByLoginNameAndPassword(loginName, password);
                if (employee != null)
                {
                    return employee;
                }
                // Reached only when all three lookups returned null; the caller gets null with
                // this message.
                msg = "用户不存在,或密码错误";
                return null;
            }
            catch (Exception e)
            {
                // Any exception from encryption or a repository is logged and turned into null
                // with a general failure message, so callers tell it apart from bad credentials
                // only by msg.
                LogHelper.Error(e.Message);
                msg = "登录失败";
                return null;
            }
        }

        public Contracts.Entry.Employee GetEmployee(int employeeId)
        {
            // Every exception is swallowed here, so null can mean either no such employee or a
            // failed read.
            try
            {
                return DALContext.EmployeeRepository.Get(employeeId);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 获取员工信息
        /// </summary>
        /// <returns></returns>
        public List<Contracts.Entry.Employee> GetEmployeeList()
        {
            try
            {
                // ToList runs inside the try, so errors raised while the repository result is
                // enumerated are caught too and also become null.
                return DALContext.EmployeeRepository.GetAll().ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public Contracts.Entry.Employee InsertOrUpdateEmployee(Contracts.Entry.Employee employee)
        {
            // A null employee returns null without touching the repository.
            if (employee == null)
            {
                return null;
            }
            // An Id of zero or below marks a new employee and goes to Insert, whose return value
            // is handed back; a positive Id is updated in place and the same instance passed in is
            // returned. No try here, so repository exceptions reach the caller.
            if (employee.Id <= 0)
            {
                return DALContext.EmployeeRepository.Insert(employee);
            }
            else
            {
                DALContext.EmployeeRepository.Update(employee);
                return employee;
            }
        }

        public IList<Contracts.Entry.Employee> GetEmployeeListByNumber(string number)
        {
            try
            {
                // Exceptions become null, the same as in GetEmployee and GetEmployeeList.
                return DALContext.EmployeeRepository.GetEmployeeListByNumber(number);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a fingerprint of the message dictionary that NetBill_RefreshAll sends to the
        /// server for comparison.
        /// </summary>
        string CreateMessageMd5(Dictionary<string, object> dictMessage)
        {
            string str = "";
            // Sorting by key makes the hash independent of dictionary order, so the same keys and
            // values always give the same MD5.
            var dictSort = dictMessage.OrderBy(a => a.Key);
            foreach (var item in dictSort)
            {
                // Pairs are joined as key-value with nothing between pairs; for example
                // {"mbill":3,"book":5} sorts to book then mbill and becomes "book-5mbill-3" before
                // hashing. A null value formats as empty text.
                str += string.Format("{0}-{1}", item.Key, item.Value);
            }
            return MD5Helper.GetMD5(str);
        }


        /// <summary>
        /// Polls the cloud for changed online-order data and reloads net bills or bookings when
        /// their key in the reply differs from the stored one; all errors are logged and never
        /// thrown.
        /// </summary>
        public void NetBill_RefreshAll()
        {
            try
            {
                // Without a local branch row there is no token to poll with, so nothing happens.
                Quavenor.Contracts.Entry.Branch branch = GetBranch();
                if (branch == null)
                {
                    return;
                }

                try
                {
                    // The branch GUID serves as the token that identifies this store to the
                    // polling endpoint.
                    string branchGuid = branch.BranchGUID;
                    string ip = HostHelper.GetComputerIp();
                    string url = CloudHelper.GetNetRouteUrl();
                    string token = branchGuid;
                    // The stored dictionary is both hashed for the request and later merged with
                    // the reply, so the same instance is updated and saved at the end.
                    Dictionary<string, Object> dictMessage = DALContext.CloudRepository.GetCurrentMessage();
                    string messageMd5 = CreateMessageMd5(dictMessage);

                    // The base url is argument 3, giving a request of the form
                    // {url}/api/polling?token={guid}&ip={ip}&messageMd5={hash}.
                    string requestString = string.Format("{3}/api/polling?token={0}&ip={1}&messageMd5={2}", token, ip, messageMd5, url);

                    // One PosService serves every call (ServiceBehavior above) and WebClient takes one request at a time.
                    byte[] pageData;
                    lock (webClient)
                    {
                        pageData = webClient.DownloadData(requestString);
                    }
                    // The reply is decoded as UTF-8 text and parsed as a JSON object into a
                    // key-to-value dictionary.
                    Encoding enc = Encoding.GetEncoding("utf-8");
                    string s = enc.GetString(pageData);

                    Dictionary<string, Object> dictRes = Quavenor.Common.JSON.Parse<Dictionary<string, Object>>(s);
                    // An empty reply changes nothing: no reload runs and the stored dictionary is
                    // not saved.
                    if (dictRes.Count > 0)
                    {
                        foreach (var item in dictRes)
                        {
                            bool isChange = false;

                            // A key counts as changed when it is new or its value differs under
                            // object.Equals; for example, stored mbill=3 and reply mbill=4 updates
                            // the entry and triggers ReloadMBill, while mbill=3 in both leaves it
                            // alone.
                            if (dictMessage.ContainsKey(item.Key) && !object.Equals(dictMessage[item.Key], item.Value))
                            {
                                dictMessage[item.Key] = item.Value;
                                isChange = true;
                            }
                            else if (!dictMessage.ContainsKey(item.Key))
                            {
                                dictMessage.Add(item.Key, item.Value);
                                isChange = true;
                            }

                            if (isChange)
                            {
                                // Only mbill and book trigger reloads; any other changed key is
                                // just stored in the dictionary.
                                switch (item.Key)
                                {
                                    case "mbill":
                                        DALContext.CloudRepository.ReloadMBill();
                                        break;
                                    case "book":
                                        DALContext.CloudRepository.ReloadBook();
                                        break;
                                    default:
                                        break;
                                }
                            }

                        }

                        // Saved once after the loop so the next poll hashes the server's latest
                        // values; keys missing from the reply stay as they were.
                        DALContext.CloudRepository.UpdateCurrentMessage(dictMessage);
                    }
                }
                catch (WebException ex)
                {
                    // The error is logged only when a network is reported available, so a machine
                    // that is simply offline does not fill the log on every poll.
                    bool isConnnected = NetworkInterface.GetIsNetworkAvailable();
                    if (isConnnected)
                    {
                        LogHelper.Error(ex.Message);
                    }

                    // Since the poll could not say what changed, both stores are reloaded
                    // according to the branch's IsMBill and IsMBook flags.
                    if (branch.IsMBill)
                    {
                        DALContext.CloudRepository.ReloadMBill();
                    }

                    if (branch.IsMBook)
                    {
                        DALContext.CloudRepository.ReloadBook();
                    }
                }
            }
            catch (Exception e)
            {
                // Catches everything else, such as JSON parse or repository failures, including
                // ones raised inside the WebException handler.
                LogHelper.Error(e.Message);
            }
        }

        /// <summary>
        /// 获取网单等待数量
        /// </summary>
        /// <returns></returns>
        public int NetBill_GetWaitCount()
        {
            return DALContext.CloudRepository.GetWaitMBillCount();
        }

        /// <summary>
        /// 注册门店
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string Cloud_RegisterBranch(string key)
        {
            return DALContext.CloudRepository.RegisterBranch(key);
        }

        /// <summary>
        /// 通过手机号和密码获取列表
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="pwd"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public List<Contracts.ViewEntry.ViewGroup> Cloud_GetGroupList(string phone, string pwd, out string errMsg)
        {
            // Encrypted with the same CryptUtil call and key as Login, so the repository receives
            // the password in its encrypted form.
            pwd = CryptUtil.Encrypt(pwd, "ENCRYPTION_KEY_PLACEHOLDER");
            return DALContext.CloudRepository.GetGroupList(phone, pwd, out errMsg);
        }

        /// <summary>
        /// 注册用户
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool Cloud_RegisterUser(string loginName, string password)
        {
            return false;
        }

        /// <summary>
        /// 通过GUID获取门店信息
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public Quavenor.Contracts.Entry.Branch Cloud_GetBranchByGUID(string guid)
        {
            return DALContext.CloudRepository.GetBranchByGUID(guid);
        }

        /// <summary>
        /// 初始化云连接
        /// </summary>
        /// <param name="url"></param>
        public void Cloud_InitCloud(string url)
        {
            // The repository is given the url first and UploadSoftVersion is then called with
            // null.
            DALContext.CloudRepository.Init(url);
            UploadSoftVersion(null);
        }

        /// <summary>
        /// 更新云连接门店Id
        /// </summary>
        /// <param name="branchId"></param>
        public void Cloud_UpdateBranchId(int branchId)
        {
            DALContext.CloudRepository.UpdateBranchId(branchId);
        }

        /// <summary>
        /// 获取云连接状态
        /// </summary>
        /// <returns></returns>
        public bool Cloud_GetCloudState()
        {
            return DALContext.CloudRepository.IsCloudConnected();
        }

        /// <summary>
        /// 更新云连接状态
        /// </summary>
        public void Cloud_UpdateCloudState()
        {
            DALContext.CloudRepository.UpdateCloudState();
        }

        /// <summary>
        /// 更新下载状态
        /// </summary>
        /// <param name="state"></param>
        public void Cloud_UpdateDownloadState(bool state)
        {
            // downloadState is shared by every caller of the single service instance; while it is
            // true Cloud_NeedDownload reports that nothing needs downloading.
            downloadState = state;
        }

        /// <summary>
        /// 是否需要下载
        /// </summary>
        public bool Cloud_NeedDownload(out bool noGroupVersion)
        {
            noGroupVersion = false;
            // This early return skips the cloud check entirely and leaves noGroupVersion false.
            if (downloadState)
            {
                return false;
            }

            try
            {
                // True when at least one version type differs between cloud and local records.
                return Cloud_GetUpdatedVersionControlList(out noGroupVersion).Count > 0;
            }
            catch (Exception)
            {
                // Any exception reports no download needed and resets noGroupVersion to false,
                // whatever the inner call had set.
                noGroupVersion = false;
                return false;
            }

        }

        /// <summary>
        /// 执行下载
        /// </summary>
        /// <param name="versionType"></param>
        public string Cloud_Download(string versionType, int versionNumber)
        {
            // The local row must exist; Cloud_GetUpdatedVersionControlList inserts missing types
            // with version 0, so calling it first ensures this lookup succeeds. versionType must
            // not be null, since ToString here runs outside any try.
            var dbVersion = DALContext.VersionControlRepository.GetByVersionType(versionType.ToString());
            if (dbVersion == null)
            {
                return string.Format("版本信息有误:{0}在本地不存在", versionType.ToString());
            }
            // Each branch below sets rtn to a success text, a failure text or an exception
            // message. The new version number is written only after the download step returns
            // true, so a failed type keeps its old number and is listed again on the next check.
            string rtn = "";
            // Version types arrive as strings and are matched against the enum member names.
            if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.Practice.ToString())
            {
                try
                {
                    if (DownloadPracticeList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载做法完成";
                    }
                    else
                    {
                        rtn = "下载做法失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.Taste.ToString())
            {

                try
                {
                    if (DownloadTasteList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载口味完成";
                    }
                    else
                    {
                        rtn = "下载口味失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.Branch.ToString())
            {

                try
                {
                    if (DownloadBranch())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载门店信息完成";
                    }
                    else
                    {
                        rtn = "下载门店信息失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
                try
                {
                    // Runs whether or not DownloadBranch succeeded; when the group record exists
                    // the eight Update calls pass it to reset local bill-related ids, and an
                    // exception here replaces rtn with its own message.
                    var group = DALContext.CloudRepository.GetGroupTableId();//设置集团服务器表的最大ID
                    if (group != null)
                    {
                        UpdateBillId(group);//更新账单order id
                        UpdateBillDishId(group);//更新账单dish id
                        UpdateBillPaymentId(group);//更新账单payment id
                        UpdateBillReverseId(group);//更新账单reverse id
                        UpdateReversePaymentId(group);//更新冲账id
                        UpdateBillCooperationId(group);//更新签约单位账单id
                        UpdateBillFreeId(group);//更新免单账单id
                        UpdateBillPackageDishId(group);//更新套餐菜品id
                    }
                }
                catch (TimeoutException exp1)
                {
                    rtn = exp1.Message;
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.PosterIndex.ToString())
            {

                try
                {
                    // After a successful poster download the version is recorded first, then
                    // DownloadCookbook runs; its result does not change rtn.
                    if (DownloadPosterList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        DownloadCookbook();
                        rtn = "下载营销页完成";
                    }
                    else
                    {
                        rtn = "下载营销页失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.Dish.ToString())
            {
                try
                {
                    // The && chain short-circuits: if DownloadDishList fails the package lists are
                    // not fetched and the version is not updated, though any earlier step that
                    // succeeded has already replaced its local table.
                    if (DownloadDishCategoryList() && DownloadDishList() && DownloadPackageDishList() && DownloadPackageComponentList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        DownloadCookbook();
                        rtn = "下载菜品完成";
                    }
                    else
                    {
                        rtn = "下载菜品失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.RouteBook.ToString())
            {

                try
                {
                    if (DownloadCookbook())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载菜谱完成";
                    }
                    else
                    {
                        rtn = "下载菜谱失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.PromotionInfo.ToString())
            {

                try
                {
                    if (DownloadPromotionList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载活动信息完成";
                    }
                    else
                    {
                        rtn = "下载活动信息失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.Employee.ToString())
            {

                try
                {
                    if (DownloadEmployeeList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载员工信息成功";
                    }
                    else
                    {
                        rtn = "下载员工信息失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.TabletDeployment.ToString())
            {
                try
                {
                    // TabletDeployment and TabletDeployment97 each use their own skin download and
                    // version row.
                    if (DownloadPadSkin70())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载平板点餐皮肤成功";
                    }
                    else
                    {
                        rtn = "下载平板点餐皮肤失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.TabletDeployment97.ToString())
            {
                try
                {
                    if (DownloadPadSkin97())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载平板皮肤成功";
                    }
                    else
                    {
                        rtn = "下载平板点餐皮肤失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.Cooperation.ToString())
            {
                try
                {
                    if (DownloadCooperationList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载签约单位成功";
                    }
                    else
                    {
                        rtn = "下载签约单位失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.Customer.ToString())
            {
                try
                {
                    // Customer data needs both lists to succeed; a failure in the first skips the
                    // second.
                    if (DownloadCustomerList() && DownloadFreeCustomerList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载客户信息成功";
                    }
                    else
                    {
                        rtn = "下载客户信息失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.DiscountRule.ToString())
            {
                try
                {
                    if (DownloadDiscountRuleList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载折扣策略成功";
                    }
                    else
                    {
                        rtn = "下载折扣策略失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.BusinessHours.ToString())
            {
                try
                {
                    if (DownloadBusinessHoursList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载营业时段成功";
                    }
                    else
                    {
                        rtn = "下载营业时段失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.PaymentType.ToString())
            {
                try
                {
                    if (DownloadPaymentTypeList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载付款方式成功";
                    }
                    else
                    {
                        rtn = "下载付款方式失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else if (versionType == Quavenor.Contracts.QuavenorEnums.EnumVersionType.TableInfo.ToString())
            {
                try
                {
                    // Both table zone and table category downloads must succeed before the
                    // TableInfo version advances.
                    if (DownloadTableZoneList() && DownloadTableCategoryList())
                    {
                        DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                        rtn = "下载桌台信息成功";
                    }
                    else
                    {
                        rtn = "下载桌台信息失败";
                    }
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }
            else
            {
                // Any other known type has no download step, so only its version number is
                // recorded and rtn stays empty on success.
                try
                {
                    DALContext.VersionControlRepository.UpdateVersionNumber(dbVersion.Id, versionNumber);
                }
                catch (Exception e)
                {
                    rtn = e.Message;
                }
            }



            // An empty string therefore means a type with no download step whose version was
            // recorded.
            return rtn;
        }

        /// <summary>
        /// 获取最新云版本
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, int> Cloud_GetUpdatedVersionControlList(out bool noGroupVersion)
        {
            // Maps each version type needing a download to the cloud's version number, which the
            // caller passes back to Cloud_Download.
            Dictionary<string, int> dict = new Dictionary<string, int>();
            try
            {

                var cloudVersionList = DALContext.CloudRepository.DownloadVersionControlList();
                // A null or empty cloud list sets noGroupVersion true and returns an empty
                // dictionary.
                if (cloudVersionList != null && cloudVersionList.Count > 0)//从服务器获取版本信息
                {
                    noGroupVersion = false;
                    var dbVersionList = DALContext.VersionControlRepository.GetAll();
                    foreach (var cloudVersion in cloudVersionList)
                    {
                        // Local rows are matched to cloud rows by VersionType alone.
                        var dbVersion = dbVersionList.FirstOrDefault(lv => lv.VersionType == cloudVersion.VersionType);
                        if (dbVersion == null)//本地没有此版本信息
                        {

                            // A type known only to the cloud gets a local row at version 0 so
                            // Cloud_Download can find it; if Insert returns null the type is
                            // skipped, and otherwise it is always listed, even when the cloud
                            // number is 0.
                            Quavenor.Contracts.Entry.VersionControl vc = new Contracts.Entry.VersionControl()
                            {
                                VersionNumber = 0,
                                VersionType = cloudVersion.VersionType,
                                Memo = cloudVersion.Memo
                            };
                            if (DALContext.VersionControlRepository.Insert(vc) == null)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Only equality skips a type, so a cloud number lower than the local
                            // one is also listed; for example cloud Dish=7 against local Dish=5
                            // yields Dish→7, while 7 against 7 is skipped.
                            if (cloudVersion.VersionNumber == dbVersion.VersionNumber)
                            {
                                continue;
                            }
                        }

                        // If the cloud list repeats a type, the first occurrence's number is kept.
                        if (!dict.ContainsKey(cloudVersion.VersionType))
                        {
                            dict.Add(cloudVersion.VersionType, cloudVersion.VersionNumber);
                        }
                    }
                }
                else
                {
                    noGroupVersion = true;
                }
            }
            catch (Exception e)
            {
                // On failure noGroupVersion is set true and any types added before the exception
                // are still returned.
                noGroupVersion = true;
                LogHelper.Error(e.Message);
            }
            return dict;
        }


        /// <summary>
        /// 下载菜品图片
        /// </summary>
        /// <param name="imageName"></param>
        /// <returns></returns>
        public bool GetDishImage(string imageName)
        {
            try
            {
                // DownloadDishImage logs its own failures instead of throwing, so true here means
                // the call returned, not that a file was written.
                DownloadDishImage(imageName, null);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool DownloadPracticeList()
        {
            try
            {
                var array = DALContext.CloudRepository.DownloadPracticeList();
                // A null result leaves the local practice table untouched but still returns true,
                // so Cloud_Download advances the version number.
                if (array != null)
                {
                    // DeleteAndInsert replaces the whole local list with the downloaded one.
                    DALContext.PracticeRepository.DeleteAndInsert(array);
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Same pattern as DownloadPracticeList: null leaves the table as it is and still counts as
        /// success; an exception is logged and returns false.
        /// </summary>
        private bool DownloadTasteList()
        {
            try
            {
                var array = DALContext.CloudRepository.DownloadTasteList();
                if (array != null)
                {
                    DALContext.TasteRepository.DeleteAndInsert(array);
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
                return false;
            }
        }

        private bool DownloadBranch()
        {
            try
            {
                var ps = DALContext.CloudRepository.DownloadBranch();
                // When the cloud returns no branch, nothing is replaced and true is returned.
                if (ps != null)
                {
                    DALContext.BranchRepository.DeleteAndInsert(ps);
                    // GetBranch keeps the branch it read first (null before any download).
                    CacheHelper.Remove("CurrentBranch");
                    // The branch row carries the print template, so the printers kept in memory are reloaded from it.
                    PrinterDispatcherFactory.Instance = Printer_GetTemplate();
                    // Image failures are logged inside DownloadImage and do not change this
                    // method's result.
                    DownloadImage(ps.ImgUrl, GetImageFileList());
                    // GetImageFileList is called again so this check sees the folder after the
                    // first image was saved.
                    DownloadImage(ps.GroupImageUrl, GetImageFileList());//下载集团QQ群二维码
                }

                return true;
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
                return false;
            }
        }
        /// <summary>
        /// Fetches a cloud image by name and saves it under Images unless a file of that name is
        /// already listed; errors are logged and never thrown.
        /// </summary>
        private void DownloadImage(string path, IList<string> fileList)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            try
            {
                // Callers may pass null to have the current file list loaded here.
                if (fileList == null)
                {
                    fileList = GetImageFileList();
                }
                // IndexOf is an exact, case-sensitive match, so a name listed with different
                // letter case is downloaded again.
                if (fileList.IndexOf(path) == -1)
                {
                    byte[] bytes = DALContext.CloudRepository.GetImage(path);
                    // A null or empty reply is not written, so no empty file is created.
                    if (bytes != null && bytes.Count() != 0)
                    {
                        SaveFile(bytes, path);
                    }
                }
            }
            catch (Exception e)
            {
                // All failures, including those from SaveFile's caller side or the repository, end
                // here and the method returns normally.
                LogHelper.Error(e.Message);
            }
        }
        /// <summary>
        /// Same steps as DownloadImage, except the bytes come from the repository's dish image
        /// call.
        /// </summary>
        private void DownloadDishImage(string path, IList<string> fileList)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            try
            {
                if (fileList == null)
                {
                    fileList = GetImageFileList();
                }
                if (fileList.IndexOf(path) == -1)
                {
                    byte[] bytes = DALContext.CloudRepository.GetDishImage(path);
                    if (bytes != null && bytes.Count() != 0)
                    {
                        SaveFile(bytes, path);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
        }


        /// <summary>
        /// Writes bytes to a file inside the Images folder under the current directory and returns
        /// false on a rejected name or any IO error.
        /// </summary>
        private bool SaveFile(byte[] b, string fileName)
        {
            try
            {
                string curPath = GetCurrentDirectory();
                // The folder is created on first use so the write below has a target.
                string path = curPath + "\\Images\\";

                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                // GetFullPath resolves parts such as .. before the check, so a name like ..\x.jpg
                // points outside Images and is rejected.
                string basePath = System.IO.Path.GetFullPath(path);
                string filePath = System.IO.Path.GetFullPath(path + fileName);
                // basePath keeps its trailing backslash, so a sibling folder such as ImagesX does
                // not pass the prefix test; the comparison ignores case as Windows paths do.
                if (!filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                {
                    LogHelper.Error(string.Format("图片文件名无效:{0}", fileName));
                    return false;
                }
                using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                {
                    fs.Write(b, 0, b.Length);
                }
                return true;
            }
            catch (Exception e)
            {
                // IO errors such as a missing subfolder in fileName or a locked file are logged
                // and reported as false.
                LogHelper.Error(e.Message);
                return false;
            }
        }
    }
}
