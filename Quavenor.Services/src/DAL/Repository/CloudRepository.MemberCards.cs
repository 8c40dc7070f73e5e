/*
 * Sends local bill-reversal and member-card data to a group-level SOAP service reached through
 * SoapClient, and maps the service's results back into the local contract types. Most service
 * calls carry the token from GetWebServiceToken. Outgoing objects are built either by hand-written
 * property copies (reversals, reversal payments, short cards) or by ConvertClass.ToObject (cards,
 * members, categories, records), and replies are mapped back the same two ways. The member-card
 * operations turn the service's integer result code into a boolean plus a user-facing message in
 * an out parameter, and turn exceptions into a network-failure message. The upload methods rethrow
 * exceptions, and several lookups have no catch at all, so their failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Contracts.Entry;
using Quavenor.Services.WSCloud;
using Quavenor.Contracts;
using System.Web;
using System.Security.Cryptography;
using ShortCard = Quavenor.Contracts.ViewEntry.ShortCard;
using ShortMember = Quavenor.Contracts.ViewEntry.ShortMember;
using ShortCardCategory = Quavenor.Contracts.ViewEntry.ShortCardCategory;
using SCardRecord = Quavenor.Contracts.ViewEntry.SCardRecord;
using CardCategory = Quavenor.Contracts.ViewEntry.CardCategory;

namespace Quavenor.Services.DAL.Repository
{
    public partial class CloudRepository
    {
        /// <summary>
        /// 上传账单退单列表
        /// </summary>
        /// <param name="billReverseList"></param>
        /// <param name="bid">门店id</param>
        /// <param name="branchName">门店名</param>
        /// <returns></returns>
        public bool UploadReverseBill(IList<BillRe> billReverseList, int bid, string branchName)
        {
            // Any exception from the local payment lookup, from a conversion or from either SOAP
            // call is rethrown, so the caller sees the failure instead of a false result.
            try
            {
                // Two batches are built in one pass over the input: one header per reversal, and
                // the payments of every reversal flattened into a single list.
                List<SyncBillReverse> billReverseWsList = new List<SyncBillReverse>();
                List<SyncReversePayment> billReversePaymenttWsList = new List<SyncReversePayment>();

                foreach (var item in billReverseList)
                {
                    // Each reversal is converted before its payments are fetched, and the branch
                    // id and name passed in are stamped onto every header.
                    billReverseWsList.Add(ConvertTopBillReverse(item, bid, branchName));
                    // Payments are read from the local repository by the reversal's Id, so this
                    // makes one repository call per reversal in the input list.
                    var reversePaylist = DALContext.BillRePaymentRepository.GetList(item.Id);
                    // This check only skips the inner loop. An empty payment list adds nothing to
                    // the batch either way.
                    if (reversePaylist.Any())
                    {
                        foreach (var reversePayment in reversePaylist)
                        {
                            billReversePaymenttWsList.Add(ConvertTopReversePayment(reversePayment, bid, branchName));
                        }
                    }
                }
                // The out code from both service calls is written but never read. Only the boolean
                // results decide what this method returns.
                int code;
                // Example: two reversals with three payments between them produce one call
                // carrying two headers, then one call carrying three payments.
                bool flag = SoapClient.SyncBillReverseToGroup(this.GetWebServiceToken(),
                         billReverseWsList.ToArray(), out code);
                // Payments are sent only after the header call returned true. If the header call
                // returns false, the payment call is skipped. If the headers succeed but the
                // payment call returns false, the method still returns false.
                if (flag)
                {
                    flag = SoapClient.SyncReversePaymentToGroup(this.GetWebServiceToken(),
                        billReversePaymenttWsList.ToArray(), out code);
                }
                return flag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 转换为webservice中的账单退单对象
        /// </summary>
        /// <param name="reverse"></param>
        /// <param name="bid"></param>
        /// <param name="branchName"></param>
        /// <returns></returns>
        private SyncBillReverse ConvertTopBillReverse(BillRe reverse, int bid, string branchName)
        {
            // Null input gives null instead of an exception. CreateTime is taken from the local
            // clock at the moment of conversion, not copied from the reversal.
            if (reverse == null) return null;

            // The two models name some fields differently: ReverseEmployeeId becomes ReverseUser,
            // and TableId and TableName become SpaceId and SpaceTitle. DepartmentId and
            // DepartmentName come from the caller's branch arguments, not from the reversal.
            SyncBillReverse entity = new SyncBillReverse
            {
                BillId = reverse.BillId,
                ConnectBill = reverse.ConnectBill,
                CreateTime = DateTime.Now,
                CustomerNumber = reverse.CustomerNumber,
                DepartmentId = bid,
                DepartmentName = branchName,
                DiscountPayment = reverse.DiscountPayment,
                EmployeeTitle = reverse.EmployeeTitle,
                EndTime = reverse.EndTime,
                Id = reverse.Id,
                InvoiceAmount = reverse.InvoiceAmount,
                InvoiceNumber = reverse.InvoiceNumber,
                Memo = reverse.Memo,
                ReverseTime = reverse.ReverseTime,
                Payment = reverse.Payment,
                PaymentMemo = reverse.PaymentMemo,
                ReverseUser = reverse.ReverseEmployeeId,
                ShouldPayment = reverse.ShouldPayment,
                SpaceId = reverse.TableId,
                SpaceTitle = reverse.TableName,
                StartTime = reverse.StartTime
            };

            return entity;
        }

        /// <summary>
        /// 支付记录上传
        /// </summary>
        /// <param name="billReversePayList"></param>
        /// <param name="bid">门店id</param>
        /// <param name="branchName">门店名</param>
        /// <returns></returns>
        public bool UploadReversePayment(IList<BillRePayment> billReversePayList, int bid, string branchName)
        {
          
            // Unlike UploadReverseBill, this sends the given payments as one batch without reading
            // anything from the local repository, and it rethrows any exception.
            try
            {
                List<SyncReversePayment> billPaymenttWsList = new List<SyncReversePayment>();


                foreach (var item in billReversePayList)
                {
                    // Each payment is stamped with the same branch id and name. A null item
                    // becomes a null entry in the array, because the converter returns null for
                    // null input.
                    billPaymenttWsList.Add(ConvertTopReversePayment(item, bid, branchName));
                }
                int code;
                // The out code is ignored, and the boolean from the service is returned as the
                // result.
                bool flag = SoapClient.SyncReversePaymentToGroup(this.GetWebServiceToken(),
                    billPaymenttWsList.ToArray(), out code);
                return flag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 转换为webservice中的退单支付对象
        /// </summary>
        /// <param name="reversePayment"></param>
        /// <param name="bId"></param>
        /// <param name="branchName"></param>
        /// <returns></returns>
        public SyncReversePayment ConvertTopReversePayment(BillRePayment reversePayment, int bId, string branchName)
        {
            // Null input gives null. CreateTime is the local time of conversion, and
            // PaymentTypeName is sent as PaymentStyle.
            if (reversePayment == null) return null;

            SyncReversePayment entity = new SyncReversePayment
            {
                Id = reversePayment.Id,
                BillId = reversePayment.BillId,
                CreateTime = DateTime.Now,
                DepartmentId = bId,
                DepartmentName = branchName,
                Payment = reversePayment.Payment,
                PaymentMemo = reversePayment.PaymentMemo,
                PaymentStyle = reversePayment.PaymentTypeName
            };
            return entity;
        }

        /// <summary>
        /// 上传转塔打印记录
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        private bool UploadTransferPrintRecordList(List<TransferPrintRecord> records)
        {
            return false;
        }
     

        /// <summary>
        ///  检查是否有软件更新
        /// </summary>
        /// <param name="softVersion"></param>
        /// <returns></returns>
        public bool UploadSoftVersion(string softVersion)
        {
            // The version sent to the service is AssemblyInfo.ServerVersion. The service's boolean
            // is returned directly, and exceptions are rethrown.
            try
            {
                int code = 0;
                return this.SoapClient.SyncSoftVersion(this.GetWebServiceToken(),
                    AssemblyInfo.ServerVersion, out code);
            }
            catch (System.Exception e)
            {

                throw e;
            }
        }
 

        /// <summary>
        /// Returns the cloud server's clock. It has no try/catch, so connection failures reach
        /// the caller.
        /// </summary>
        public DateTime GetGroupDateTime()
        {
          return  SoapClient.GetAppServerDateTime();
        }


        #region Card

        public Card GetCardByBill(int billId)
        {
            try
            {
                // The out code starts at -10 and is never read afterwards. Only the returned card
                // object is used.
                int code = -10;
                GroupCard gCard = SoapClient.GetCardByBill(GetWebServiceToken(), billId, out code);
                // A card that is found is converted with ConvertClass.ToObject into the local Card
                // type. A null reply gives null.
                if (gCard != null)
                    return Contracts.ViewEntry.ConvertClass.ToObject<Card>(gCard);
                else
                    return null;
            }
            catch (Exception ex)
            {
                // Exceptions also yield null, so a caller cannot tell a missing card from a failed
                // call.
                return null;
            }
        }

        /// <summary>
        /// 会员卡批量消费
        /// </summary>
        /// <param name="cardList"></param>
        /// <returns></returns>
        public bool CardConsumeBatch(IList<ShortCard> cardList, string memo, int operatorId, int billId, out string msg, out List<SCardRecord> sCardRecordList)
        {
            // Both out parameters get values before anything can fail, so every early return
            // leaves them defined: msg is empty or a message, and sCardRecordList is null unless
            // records were converted.
            int code = -10;
            msg = string.Empty;
            Quavenor.Services.WSCloud.SCardRecord[] sCardRecords = null;
            sCardRecordList = null;

            try
            {
                // A null card list makes no service call. It returns false with a message saying
                // the card must not be empty.
                if (cardList != null)
                {
                    List<Quavenor.Services.WSCloud.ShortCard> webCardList = new List<Quavenor.Services.WSCloud.ShortCard>();
                    // Mapping errors are caught here, separately from the outer catch, so they
                    // report a data-processing message instead of the generic swipe failure. For
                    // example, a null entry in cardList makes card.Member throw and lands here.
                    try
                    {
                        foreach (var card in cardList)
                        {
                            // Scalar fields are copied by hand. The nested member and category are
                            // converted with ConvertClass only when they are present, and are
                            // otherwise left null on the service object.
                            Quavenor.Services.WSCloud.ShortCard wsCard = MapLocalWsShortCard(card);
                            if (card.Member != null)
                            {
                                wsCard.Member = ConvertClass.ToObject<Quavenor.Services.WSCloud.ShortMember>(card.Member);
                            }
                            if (card.CardCategory != null)
                            {
                                wsCard.CardCategory = ConvertClass.ToObject<Quavenor.Services.WSCloud.ShortCardCategory>(card.CardCategory);

                            }
                            webCardList.Add(wsCard);
                        }
                    }
                    catch (Exception ex)
                    {
                        msg = "处理会员卡数据失败！";
                        return false;
                    }
                    // The whole batch goes out in one call, with a fixed card-type label plus the
                    // caller's memo, operator and bill id. Consumption records come back through
                    // sCardRecords, and the method's result code comes back as rCode.
                    int rCode = this.SoapClient.CardConsume2(this.GetWebServiceToken(),
                         webCardList.ToArray(), "会员卡", memo, operatorId, billId, out code, out sCardRecords);
                    // Known result codes are checked before the catch-all non-zero test, each with
                    // its own message. Example: rCode 22 gives the insufficient-balance message
                    // and false; rCode 7 matches none of them and gives the generic swipe-failure
                    // message.
                    if (rCode == 49)
                    {
                        msg = "此卡无此门店权限！";
                        return false;
                    }
                    if (rCode == 22)
                    {
                        msg = "会员卡余额不足，不能消费！";
                        return false;
                    }
                    if (rCode == 50)
                    {
                        msg = "会员卡积分不足，不能消费！";
                        return false;
                    }
                    if (rCode == 45)
                    {
                        msg = "消费金额低于卡类型最低限额！";
                        return false;
                    }
                    if (rCode != 0)
                    {
                        msg = "刷卡失败！";
                        return false;
                    }
                    // After the service has accepted the consumption, errors while converting the
                    // returned records are swallowed and true is still returned. In that case
                    // sCardRecordList holds the records converted before the error.
                    try
                    {
                        // If the service returned no record array, sCardRecordList stays null even
                        // though the consumption succeeded.
                        if (sCardRecords != null)
                        {
                            sCardRecordList = new List<SCardRecord>();
                            foreach (var wsScr in sCardRecords)
                            {
                                sCardRecordList.Add(ConvertClass.ToObject<SCardRecord>(wsScr));
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    return true;
                }
                else
                {
                    msg = "会员卡不能空！";
                    return false;
                }
            }
            catch (Exception)
            {
                // Failures of the token call or the service call end here with the generic
                // swipe-failure message, and the record list stays null.
                msg = "刷卡失败！";
                return false;
            }

        }

        /// <summary>
        /// 根据卡号获取短卡
        /// </summary>
        /// <param name="cardNo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public IList<ShortCard> GetShortCardList(string cardNo, out string msg)
        {
            // errorCode is not read after the call. shortCode is the value that tells the two
            // not-found messages apart.
            int errorCode = -10;
            int shortCode = -1;
            msg = string.Empty;
            try
            {
                Quavenor.Services.WSCloud.ShortCard[] wsShorts = SoapClient.GetShortCardByNumber(GetWebServiceToken(), cardNo, out errorCode, out shortCode);
                // A null or empty reply returns null. msg says the card is not usable at this
                // branch when shortCode is 49, and says the card does not exist for any other
                // shortCode.
                if (wsShorts == null || wsShorts.Count() == 0)
                {
                    if (shortCode == 49)
                    {
                        msg = "此卡在本门店不可用!";
                    }
                    else
                    {
                        msg = "此卡不存在！";
                    }

                    return null;
                }
                List<ShortCard> localShorts = new List<ShortCard>();

                // Order follows the service's array. Each entry is copied by MapLocalShortCard,
                // then its nested member and category are converted only when present.
                foreach (var short1 in wsShorts)
                {
                    ShortCard short2 = this.MapLocalShortCard(short1);
                    if (short1.Member != null)
                    {
                        ShortMember shortMember2 = ConvertClass.ToObject<ShortMember>(short1.Member);
                        short2.Member = shortMember2;
                    }
                    if (short1.CardCategory != null)
                    {
                        ShortCardCategory shortCardCategory2 = ConvertClass.ToObject<ShortCardCategory>(short1.CardCategory);
                        short2.CardCategory = shortCardCategory2;
                    }
                    localShorts.Add(short2);
                }
                return localShorts;
            }
            catch (Exception ex)
            {
                // Any exception, including a conversion failure partway through the list, discards
                // the partial list and returns null with a network message.
                msg = "获取会员卡失败，请检查网络!";
                return null;
            }
        }


        /// <summary>
        /// Copies the twelve scalar fields one to one from the service type to the local type, and
        /// returns null for null input. Member and CardCategory are not copied here, so callers
        /// fill them in themselves.
        /// </summary>
        private ShortCard MapLocalShortCard(Quavenor.Services.WSCloud.ShortCard wsCard)
        {
            if (wsCard == null) return null;
            return new ShortCard
            {
                Id = wsCard.Id,
                BranchId = wsCard.BranchId,
                CardNumber = wsCard.CardNumber,
                ExtraAmount = wsCard.ExtraAmount,
                GroupId = wsCard.GroupId,
                Password = wsCard.Password,
                PayMoney = wsCard.PayMoney,
                PayScore = wsCard.PayScore,
                RechargeAmount = wsCard.RechargeAmount,
                Score = wsCard.Score,
                ScoreMoney = wsCard.ScoreMoney,
                Status = wsCard.Status
            };

        }

        /// <summary>
        /// The reverse of MapLocalShortCard over the same twelve fields. A field added to ShortCard
        /// has to be added here, in MapLocalShortCard and in ConvertToGroupSCard to keep the three
        /// copies in step.
        /// </summary>
        private Quavenor.Services.WSCloud.ShortCard MapLocalWsShortCard(ShortCard localCard)
        {
            if (localCard == null) return null;
            return new Quavenor.Services.WSCloud.ShortCard
            {
                Id = localCard.Id,
                BranchId = localCard.BranchId,
                CardNumber = localCard.CardNumber,
                ExtraAmount = localCard.ExtraAmount,
                GroupId = localCard.GroupId,
                Password = localCard.Password,
                PayMoney = localCard.PayMoney,
                PayScore = localCard.PayScore,
                RechargeAmount = localCard.RechargeAmount,
                Score = localCard.Score,
                ScoreMoney = localCard.ScoreMoney,
                Status = localCard.Status
            };

        }

        #endregion

        #region 会员

        /// <summary>
        /// 根据卡号获取会员
        /// </summary>
        /// <param name="cardNo"></param>
        /// <param name="name"></param>
        /// <param name="phone"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public IList<Card> GetCardList(string cardNo, string name, string phone, int page, int rows, out int total)
        {
            // The two codes are output only and are not read. Null name and phone are turned into
            // empty strings before the call, but cardNo is sent as given. The fixed -1 and
            // empty-string arguments are the same for every query.
            int errorCode = -10;
            int categoryId = -10;
            name = name ?? "";
            phone = phone ?? "";
            // total comes straight from the service for paging. There is no try/catch here, so
            // network and conversion failures reach the caller.
            GroupCard[] wsCard = SoapClient.GetCardByPage(GetWebServiceToken(), cardNo, name, phone, -1, "", page, rows, out total, out errorCode, out categoryId);

            List<Card> localCards = new List<Card>();
            // Each GroupCard is converted with ConvertClass.ToObject, and the service's order is
            // kept in the returned list.
            foreach (var card in wsCard)
            {
                Card sCard = Contracts.ViewEntry.ConvertClass.ToObject<Card>(card);
                localCards.Add(sCard);
            }
            return localCards;
        }


        /// <summary>
        /// 根据卡号获取会员
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        public IList<Card> GetCardListByNumber(string cardNo)
        {
            // This is the same lookup as GetCardList, by card number only and without paging. It
            // has no try/catch, and both out codes are ignored.
            int errorCode = -10;
            int categoryId = -10;
            GroupCard[] wsCard = SoapClient.GetCardByNumber(GetWebServiceToken(), cardNo, out errorCode, out categoryId);

            List<Card> localCards = new List<Card>();

            foreach (var card in wsCard)
            {
                Card sCard = Contracts.ViewEntry.ConvertClass.ToObject<Card>(card);
                localCards.Add(sCard);
            }
            return localCards;
        }

        /// <summary>
        /// 开卡
        /// </summary>
        /// <param name="currentCard"></param>
        /// <param name="currentMember"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool OpenMemberCard(Card currentCard, Member currentMember, int employeeId, out string msg)
        {
            // msg starts as OK and is replaced only on failure, so a successful call hands back
            // OK.
            int code = -10;
            bool flag = true;
            msg = "OK";
            try
            {
                // Card and member are each converted whole with ConvertClass.ToObject. A
                // conversion exception is caught below and reported as a network failure.
                GroupCard wsCard = ConvertClass.ToObject<GroupCard>(currentCard);
                GroupMember wsMember = ConvertClass.ToObject<GroupMember>(currentMember);
                int rCode = SoapClient.OpenMemberCard(GetWebServiceToken(), wsCard, wsMember, employeeId, out code);
                // Result 0 is success. Result 9 has its own message that the card is not in the
                // issued state, including the card number. Any other code gets the generic
                // open-card failure message for that card number.
                switch (rCode)
                {
                    case 0:
                        break;
                    case 9:
                        msg = string.Format("卡号:{0}不是发卡状态,不能开卡!", wsCard.CardNumber);
                        flag = false;
                        break;
                    default:
                        msg = string.Format("卡号:{0}{1}失败!", wsCard.CardNumber, "开卡");
                        flag = false;
                        break;
                }
                return flag;
            }
            catch (Exception ex)
            {
                flag = false;
                msg = "开卡失败，请检查网络!";
                return flag;
            }

        }
        /// <summary>
        /// 编辑开卡信息
        /// </summary>
        /// <param name="currentCard"></param>
        /// <param name="currentMember"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool ModifyMemberCard(Card currentCard, Member currentMember, int employeeId, out string msg)
        {
            // Unlike OpenMemberCard, msg starts empty, so a successful call hands back an empty
            // message.
            int code = -10;
            bool flag = true;
            msg = "";
            try
            {
                GroupCard wsCard = ConvertClass.ToObject<GroupCard>(currentCard);
                GroupMember wsMember = ConvertClass.ToObject<GroupMember>(currentMember);
                int rCode = SoapClient.ModifyMemberCard(GetWebServiceToken(), wsCard, wsMember, employeeId, out code);
                // Every non-zero result code is treated alike: false, with a failure message that
                // carries the converted card's number.
                if (rCode != 0)
                {
                    msg = string.Format("卡号:{0}{1}失败!", wsCard.CardNumber, "修改");
                    flag = false;
                }
                return flag;
            }
            catch (Exception ex)
            {
                flag = false;
                msg = "开卡失败，请检查网络!";
                return flag;
            }
        }
        /// <summary>
        /// 会员卡充值
        /// </summary>
        /// <param name="card"></param>
        /// <param name="money"></param>
        /// <param name="faceMoney"></param>
        /// <param name="payStyle"></param>
        /// <param name="isDefaultStyle"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool RechargeCard(Card card, float money, float faceMoney, string payStyle, bool isDefaultStyle, int employeeId, out string msg)
        {
            // money and faceMoney are passed to the service unchanged as separate amounts,
            // together with the pay style text and the default-style flag.
            int code = -10;
            msg = "OK";
            bool flag = true;
            try
            {
                GroupCard wsCard = ConvertClass.ToObject<GroupCard>(card);
                int rCode = SoapClient.RechargeGroupCard(GetWebServiceToken(), wsCard,
                     money, faceMoney, payStyle, isDefaultStyle,
                     employeeId, out code);
                // Four codes have their own messages: below the minimum top-up, above the maximum,
                // expired card, and a card type that does not allow top-ups. Example: rCode 3
                // gives the above-maximum message and false. Unlisted codes use the generic top-up
                // failure text with card.CardNumber taken from the local card.
                switch (rCode)
                {
                    case 1:
                        msg = "小于此卡最低充值金额!";
                        flag = false;
                        break;
                    case 3:
                        msg = "已超出最高充值金额，不可继续充值!";
                        flag = false;
                        break;
                    case 4:
                        msg = string.Format("卡号:{0}已过期!", card.CardNumber);
                        flag = false;
                        break;
                    case 38:
                        msg = string.Format("此卡类型不允许充值!");
                        flag = false;
                        break;
                    case 0:
                        break;
                    default:
                        msg = string.Format("卡号:{0}{1}失败!", card.CardNumber, "充值");
                        flag = false;
                        break;
                }
                return flag;
            }
            catch (Exception ex)
            {
                msg = "充值失败，请检查网络!";
                flag = false;
                return flag;
            }
        }
        /// <summary>
        /// 会员卡转会员
        /// </summary>
        /// <param name="card"></param>
        /// <param name="newMember"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool TransferMember(Card card, Member newMember, int employeeId, out string msg)
        {
            // Both the card and the new member are converted with ConvertClass.ToObject before the
            // call. The result code alone decides the outcome.
            int code = -10;
            msg = "OK";
            bool flag = true;
            try
            {
                GroupCard wsCard = ConvertClass.ToObject<GroupCard>(card);
                GroupMember wsMember = ConvertClass.ToObject<GroupMember>(newMember);
                int rCode = SoapClient.TransferMember(GetWebServiceToken(), wsCard, wsMember,
                     employeeId, out code);
                // Code 25 gets the message that a card cannot be transferred to its own holder.
                // Any other non-zero code gets the generic transfer failure for the card number.
                switch (rCode)
                {
                    case 25:
                        msg = string.Format("卡号:{0}不能过户给自己!", card.CardNumber);
                        flag = false;
                        break;
                    case 0:
                        break;
                    default:
                        msg = string.Format("卡号:{0}{1}失败!", card.CardNumber, "过户");
                        flag = false;
                        break;
                }
                return flag;
            }
            catch (Exception ex)
            {
                msg = "过户失败，请检查网络!";
                flag = false;
                return flag;
            }
        }
        /// <summary>
        /// 更改会员卡密码
        /// </summary>
        /// <param name="card"></param>
        /// <param name="oldPsw"></param>
        /// <param name="newPsw"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool ModifyCardPassword(Card card, string oldPsw, string newPsw, int employeeId, out string msg)
        {
            // Both passwords are sent as given, with no local comparison. Checking the old
            // password is left to the service, which reports a mismatch as code 31.
            int code = -10;
            msg = "OK";
            bool flag = true;
            try
            {
                GroupCard wsCard = ConvertClass.ToObject<GroupCard>(card);
                int rCode = SoapClient.ChangePassword(GetWebServiceToken(), wsCard, oldPsw, newPsw,
                     employeeId, out code);
                // Code 4 reports that the card is not on the server, code 31 reports a wrong old
                // password, 0 is success, and other codes get the generic password failure text.
                switch (rCode)
                {
                    case 4:
                        msg = "此卡不在服务器，不可修改密码!";
                        flag = false;
                        break;
                    case 31:
                        msg = "原密码不正确!";
                        flag = false;
                        break;
                    case 0:
                        break;
                    default:
                        msg = string.Format("卡号:{0}{1}失败!", card.CardNumber, "修改密码");
                        flag = false;
                        break;
                }
                return flag;
            }
            catch (Exception ex)
            {
                msg = "密码修改失败，请检查网络!";
                flag = false;
                return flag;
            }

        }

        /// <summary>
        /// 会员信息修改
        /// </summary>
        /// <param name="currentMember"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool ModifyMember(Member currentMember, out string msg)
        {
            // Unlike the other operations, this takes only a member, with no card and no employee
            // id.
            int code = -10;
            msg = "OK";
            bool flag = true;
            try
            {
                GroupMember wsMember = ConvertClass.ToObject<GroupMember>(currentMember);
                int rCode = SoapClient.UpdateMember(GetWebServiceToken(), wsMember,
                     out code);
                // Only -1 counts as failure here. Code 0 keeps OK, and any other code sets a
                // success message with true, so every code except -1 returns true.
                switch (rCode)
                {
                    case -1:
                        msg = "修改失败!";
                        flag = false;
                        break;
                    case 0:
                        break;
                    default:
                        msg = "修改成功!";
                        flag = true;
                        break;

                }
                return flag;
            }
            catch (Exception ex)
            {
                msg = "修改失败，请检查网络!";
                flag = false;
                return flag;
            }

        }

        /// <summary>
        /// 会员卡转账
        /// </summary>
        /// <param name="fromCard"></param>
        /// <param name="toCard"></param>
        /// <param name="rechargeMoney"></param>
        /// <param name="invoiceMoney"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool TransferAmount(Card fromCard, Card toCard, float rechargeMoney, float invoiceMoney, int employeeId, out string msg)
        {
            // Both cards are converted and sent together with the two amounts, and the service
            // decides whether the transfer is allowed.
            int code = -10;
            msg = "OK";
            bool flag = true;
            try
            {
                GroupCard fCard = ConvertClass.ToObject<GroupCard>(fromCard);
                GroupCard tCard = ConvertClass.ToObject<GroupCard>(toCard);
                int rCode = SoapClient.TransferAccount(GetWebServiceToken(), fCard, tCard,
                    rechargeMoney, invoiceMoney, employeeId, out code);
                // Code 32 gets a message that the two accounts cannot be the same, using
                // fromCard's number. Any other non-zero code gets the generic transfer failure for
                // fromCard.
                switch (rCode)
                {
                    case 32:
                        msg = string.Format("卡号:{0}{1}不能相同!", fromCard.CardNumber, "转出账户");
                        flag = false;
                        break;
                    case 0:
                        break;
                    default:
                        msg = string.Format("卡号:{0}{1}失败!", fromCard.CardNumber, "转账");
                        flag = false;
                        break;
                }
                return flag;
            }
            catch (Exception ex)
            {
                msg = "转账失败，请检查网络!";
                flag = false;
                return flag;
            }

        }

        /// <summary>
        ///  卡操作：冻结／解冻／报失／补办／销户
        /// </summary>
        /// <param name="card"></param>
        /// <param name="newState"> 0=冻结 1=解冻 2=报失 3=补办 4=销户</param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool ChangeCardState(Card card, int newState, int employeeId, out string msg)
        {
            // rCode starts at -1 and is set only inside a matched branch. It is not used once the
            // switch ends.
            int code = -10;
            msg = "OK";
            bool flag = true;
            int rCode = -1;
            try
            {
                GroupCard wsCard = ConvertClass.ToObject<GroupCard>(card);
                // newState is matched against the integer values of the EnumCardStatus members,
                // and each member goes to its own SOAP call. A value that matches none of them
                // makes no service call and returns false with a no-branch message.
                switch (newState)
                {
                    case (int)EnumCardStatus.Freezed:
                        rCode = SoapClient.FreezeMemberCard(GetWebServiceToken(), wsCard, employeeId, out code);
                        if (rCode != 0)
                        {
                            // The failure text joins the card number with the GetDescription text
                            // of the matched status, so the message names the attempted operation.
                            msg = string.Format("卡号:{0}{1}失败!", wsCard.CardNumber, EnumCardStatus.Freezed.GetDescription());
                            flag = false;
                            break;
                        }
                        break;
                    case (int)EnumCardStatus.UnFree:
                        rCode = SoapClient.UnFreezeMemberCard(GetWebServiceToken(), wsCard, employeeId, out code);
                        if (rCode != 0)
                        {
                            msg = string.Format("卡号:{0}{1}失败!", wsCard.CardNumber, EnumCardStatus.UnFree.GetDescription());
                            flag = false;
                            break;
                        }
                        break;
                    case (int)EnumCardStatus.ReportLost:
                        rCode = SoapClient.ReportLostMemberCard(GetWebServiceToken(), wsCard, employeeId, out code);
                        if (rCode != 0)
                        {
                            msg = string.Format("卡号:{0}{1}失败!", wsCard.CardNumber, EnumCardStatus.ReportLost.GetDescription());
                            flag = false;
                            break;
                        }
                        break;
                    case (int)EnumCardStatus.ReuseLost:
                        rCode = SoapClient.ReuseLostMemberCard(GetWebServiceToken(), wsCard, employeeId, out code);
                        if (rCode != 0)
                        {
                            msg = string.Format("卡号:{0}{1}失败!", wsCard.CardNumber, EnumCardStatus.ReuseLost.GetDescription());
                            flag = false;
                            break;
                        }
                        break;
                    case (int)EnumCardStatus.Unsubscribe:
                        rCode = SoapClient.UnsubscribeMemberCard(GetWebServiceToken(), wsCard, employeeId, out code);
                        if (rCode != 0)
                        {
                            msg = string.Format("卡号:{0}{1}失败!", wsCard.CardNumber, EnumCardStatus.Unsubscribe.GetDescription());
                            flag = false;
                            break;
                        }
                        break;
                    default:
                        msg = "没有对应的处理分支!";
                        flag = false;
                        break;
                }

                return flag;
            }
            catch (Exception ex)
            {
                msg = "操作失败，请检查网络!";
                flag = false;
                return flag;
            }
        }
        /// <summary>
        /// 根据卡号获取卡操作记录
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public IList<CardRecord> GetCardRecordList(int cardId)
        {
            // There is no paging argument here; the service call takes only the card id and fills
            // the out code, which is not read.
            int code = -10;
            try
            {
                List<CardRecord> retRecordList = new List<CardRecord>();
                GroupCardRecord[] records = this.SoapClient.GetMemberCardRecordByPage(this.GetWebServiceToken(),
                            cardId, out code);
                // A null array from the service makes the foreach throw. That exception is caught
                // below like any other.
                foreach (var record in records)
                {
                    var retRecord = ConvertClass.ToObject<CardRecord>(record);
                    retRecordList.Add(retRecord);
                }
                return retRecordList;
            }
            catch (Exception ex)
            {
                // Every exception, including a conversion failure partway through, gives null.
                // Callers have to handle null as well as an empty list.
                return null;
            }
        }

        /// <summary>
        /// 添加发票
        /// </summary>
        /// <param name="card"></param>
        /// <param name="invoiceNo"></param>
        /// <param name="invoiceMoney"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool AddInvoice(Card card, string invoiceNo, float invoiceMoney, int employeeId, out string msg)
        {
            int code = -10;
            msg = "OK";
            bool flag = true;
            try
            {
                // Only the card, the amount and the employee id are passed to the service call.
                GroupCard wsCard = ConvertClass.ToObject<GroupCard>(card);
                int rCode = SoapClient.MakeUpInvoice(GetWebServiceToken(), wsCard, invoiceMoney, employeeId, out code);
                // Code 39 gets the message that invoices are not allowed for the card. Any other
                // non-zero code gets the generic invoice failure for the card number.
                switch (rCode)
                {
                    case 39:
                        msg = string.Format("会员卡{0}不允许开发票!", wsCard.CardNumber);
                        flag = false;
                        break;
                    case 0:
                        break;
                    default:
                        msg = string.Format("卡号:{0}{1}失败!", card.CardNumber, "开票");
                        flag = false;
                        break;
                }
                return flag;
            }
            catch (Exception ex)
            {
                msg = "开票失败，请检查网络!";
                flag = false;
                return flag;
            }
        }

        #endregion

        /// <summary>
        /// 会员信息查询
        /// </summary>
        /// <param name="name"></param>
        /// <param name="phone"></param>
        /// <returns></returns>
        public Member GetMember(string name, string phone)
        {
            // There is no try/catch, so service failures reach the caller, and the out code is
            // ignored.
            int code = 0;
            var m = SoapClient.GetByNameAndPhone(GetWebServiceToken(), name, phone, out code);
            Member member = new Member();
            if (m == null)
            {
                return null;
            }
            // A match counts only when it is unique. Example: two members sharing the name and
            // phone give null, just as no match does.
            if (m.ToList().Count != 1)
            {
                return null;
            }
            member = ConvertClass.ToObject<Member>(m[0]);
            return member;
        }
        /// <summary>
        /// 会员信息查询
        /// </summary>
        /// <param name="memberID"></param>
        /// <returns></returns>
        public Member GetMemberID(int memberID)
        {
            int code = 0;
            // The service is looked up by id. A null reply gives null, and exceptions are not
            // caught.
            var m = SoapClient.GetMemberById(GetWebServiceToken(), memberID, out  code);
            Member member = new Member();
            if (m == null)
            {
                return null;
            }

            member = ConvertClass.ToObject<Member>(m);
            return member;
        }

        /// <summary>
        /// 根据手机号查询会员
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public List<Member> GetMemberPhone(string phone)
        {
            int code = 0;
            // There is no try/catch. A null reply returns null, while an empty array returns an
            // empty list, so callers see two different "no match" results.
            var m = SoapClient.CheckMemberByPhone(GetWebServiceToken(), phone, out code);
            List<Member> member = new List<Member>();
            if (m == null)
            {
                return null;
            }

            // Every member the service returns is converted and kept in the service's order, so
            // more than one match is possible here.
            foreach(var a in m)
            {
                var m1 = ConvertClass.ToObject<Member>(a);
                member.Add(m1);
            }
            return member;
        }

        /// <summary>
        /// 清除会员卡密码
        /// </summary>
        /// <param name="card"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool ClearPassword(Card card, int employeeId, out string msg)
        {
            int code = -1;
            msg = string.Empty;
            bool flag = true;
            try
            {
                // This follows the same pattern as the other card operations: convert, call, then
                // map the result code to a message.
                GroupCard wsCard = ConvertClass.ToObject<GroupCard>(card);
                int rCode = SoapClient.ClearPassword(GetWebServiceToken(), wsCard, employeeId, out code);
                // Code 39 gets the message that the card is not in its service period. Any other
                // non-zero code gets the generic reset failure for the card number.
                switch (rCode)
                {
                    case 39:
                        msg = string.Format("会员卡{0}不在服务期，不可操作!!", wsCard.CardNumber);
                        flag = false;
                        break;
                    case 0:
                        break;
                    default:
                        msg = string.Format("卡号:{0}{1}失败!", card.CardNumber, "重置密码");
                        flag = false;
                        break;
                }
                return flag;
            }
            catch (Exception ex)
            {
                msg = "重置密码失败，请检查网络!";
                flag = false;
                return flag;
            }

        }

        #region cloud payment related
        public CardCategory GetCardCategoryById(int id)
        {
            // The out code is not read. The category is converted with ConvertClass.ToObject, and
            // any exception gives null.
            int code = -1;
            try
            {
                GroupCardCategory wsCategory = SoapClient.GetGroupCardCategoryById(GetWebServiceToken(), id, out code);
                CardCategory category = Contracts.ViewEntry.ConvertClass.ToObject<CardCategory>(wsCategory);
                return category;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        #endregion
        /// <summary>
        /// 获取支付方式
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public List<string> PaymentType(out string msg)
        {
            // msg is set to empty and never changed. There is no catch, so a failure of the
            // service call reaches the caller.
            int code = -1;
            msg = string.Empty;

            // The service's string array is copied into a new list in the same order.
            List<string> paymentType = SoapClient.GetPaymentType(GetWebServiceToken(), out code).ToList();
            return paymentType;
        }
        /// <summary>
        /// 获取当前门店权限
        /// </summary>
        /// <returns></returns>
        public string GetBranchAuth()
        {
            // When the cloud is not connected, null is returned without calling the service.
            // Otherwise the service's string is returned as is.
            if (!IsCloudConnected()) return null;
            int code = -10;
            string result = soapClient.GetBranchAuth(GetWebServiceToken(), out code);
            return result;
        }

        /// <summary>
        /// 转换为webservice中的短卡对象
        /// </summary>
        /// <param name="sc"></param>
        /// <returns></returns>
        private Quavenor.Services.WSCloud.ShortCard ConvertToGroupSCard(ShortCard sc)
        {
            // Unlike MapLocalWsShortCard, null input gives an empty service object with default
            // field values instead of null.
            if (sc == null) return new Quavenor.Services.WSCloud.ShortCard();
            return new Quavenor.Services.WSCloud.ShortCard
            {
                Id = sc.Id,
                BranchId = sc.BranchId,
                CardNumber = sc.CardNumber,
                ExtraAmount = sc.ExtraAmount,
                GroupId = sc.GroupId,
                Password = sc.Password,
                PayMoney = sc.PayMoney,
                PayScore = sc.PayScore,
                RechargeAmount = sc.RechargeAmount,
                Score = sc.Score,
                ScoreMoney = sc.ScoreMoney,
                Status = sc.Status
            };
        }
    }
}
