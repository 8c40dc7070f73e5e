// STAND-IN for the head-office cloud (the SOAP service GroupService5_4_0Soap), which can't be had. Not part of the product.
// A SOAP 1.1 service on http://127.0.0.1:<port><path> that takes the SOAP actions and messages of GroupService5_4_0Soap
// (the message contracts of Quavenor.Services.WSCloud), so the generated client reaches it unchanged. It answers the
// operations CloudRepository calls; an operation the code never calls (and DownloadBill/DownloadBillWithTotal, reached only
// from dead code) gets a SOAP fault.
// Data is kept in memory, one list per WSCloud type, seeded from cloud-data.xml beside the program: each child of its root
// is one object, named by its type. Dates in the file are moved by (today - the root's Today) days at load. Images and pad
// skins are the files of the folder files/ beside the program (a missing file is answered with null).
// It also answers NetBill_RefreshAll's online-order polling, GET http://127.0.0.1:<port>/api/polling?token=&ip=&messageMd5=.
// Run: mono stubs/CloudStandIn/bin/Debug/net48/CloudStandIn.exe <port> [path]   (path defaults to /GroupService5_4_0.asmx;
// it runs until stopped)
// and point the service at it: appSettings CloudUrl=http://127.0.0.1:<port>, CloudWebService=<path>, NetRouteUrl=http://127.0.0.1:<port>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Quavenor.Common;
using Quavenor.Common.Base;
using Quavenor.Services.WSCloud;

namespace CloudStandIn
{
    [ServiceContract(Namespace = Program.Ns)]
    public interface IAnyOperation
    {
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message Handle(Message request);
    }

    [ServiceContract(Namespace = Program.Ns)]
    public interface IPolling
    {
        [OperationContract, WebGet(UriTemplate = "polling?token={token}&ip={ip}&messageMd5={messageMd5}")]
        Stream Polling(string token, string ip, string messageMd5);
    }

    /// <summary>One call: the request message object, the token from the SOAP header, and the out parameters to answer.</summary>
    public class Call
    {
        public object Request;
        public WebServiceToken Token;
        public Type ResultType;
        public Dictionary<string, object> Out = new Dictionary<string, object> { { "messageCode", (int)AppEnum.BackNo.操作成功 } };

        public dynamic this[string name]
        {
            get { return Request.GetType().GetField(name).GetValue(Request); }
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class Program : IAnyOperation, IPolling
    {
        public const string Ns = "http://tempuri.org/";
        private readonly Dictionary<Type, List<object>> data = new Dictionary<Type, List<object>>();
        private readonly Dictionary<string, Func<Call, object>> ops = new Dictionary<string, Func<Call, object>>();
        private readonly Dictionary<string, List<object>> documents = new Dictionary<string, List<object>>();
        private readonly string dir;
        private readonly XElement root;

        public static void Main(string[] args)
        {
            string url = "http://127.0.0.1:" + args[0] + (args.Length > 1 ? args[1] : "/GroupService5_4_0.asmx");
            Start(url, AppDomain.CurrentDomain.BaseDirectory);
            Console.WriteLine("Head-office cloud stand-in on {0}; it runs until stopped.", url);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        /// <summary>Serves the stand-in at url, seeded from dir's cloud-data.xml.</summary>
        public static ServiceHost Start(string url, string dir)
        {
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = 65536000, MaxBufferSize = 65536000 };
            binding.ReaderQuotas.MaxStringContentLength = 819200000;
            ServiceHost host = new ServiceHost(new Program(dir));
            host.AddServiceEndpoint(typeof(IAnyOperation), binding, url);
            host.AddServiceEndpoint(typeof(IPolling), new WebHttpBinding(), new Uri(new Uri(url), "/api")).Behaviors.Add(new WebHttpBehavior());
            host.Open();
            return host;
        }

        public Program(string dir)
        {
            this.dir = dir;
            root = XElement.Load(Path.Combine(dir, "cloud-data.xml"));
            int shift = (DateTime.Today - (DateTime)root.Attribute("Today")).Days;
            foreach (XElement e in root.Elements())
            {
                Type type = typeof(WebServiceToken).Assembly.GetType("Quavenor.Services.WSCloud." + e.Name.LocalName, true);
                object o = new XmlSerializer(type, new XmlRootAttribute(e.Name.LocalName) { Namespace = Ns }).Deserialize(e.CreateReader());
                foreach (PropertyInfo p in type.GetProperties().Where(p => p.PropertyType == typeof(DateTime) || p.PropertyType == typeof(DateTime?)))
                {
                    DateTime? d = (DateTime?)p.GetValue(o);
                    if (d.HasValue && d.Value.Year > 1) p.SetValue(o, d.Value.AddDays(shift));
                }
                Rows(type).Add(o);
            }
            Define();
        }

        public Message Handle(Message request)
        {
            string action = request.Headers.Action, op = action.Substring(Ns.Length);
            lock (this)
            {
                if (op == "GetAppServerDateTime")
                {
                    string body = "<GetAppServerDateTimeResponse xmlns='" + Ns + "'><GetAppServerDateTimeResult>"
                        + XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local) + "</GetAppServerDateTimeResult></GetAppServerDateTimeResponse>";
                    return Message.CreateMessage(request.Version, action + "Response", XmlReader.Create(new StringReader(body)));
                }
                MethodInfo contract = typeof(GroupService5_4_0Soap).GetMethod(op);
                if (contract == null || !ops.ContainsKey(op))
                {
                    throw new FaultException("The stand-in does not answer " + op);
                }
                Type respType = contract.ReturnType;
                XmlSerializerFormatAttribute format = new XmlSerializerFormatAttribute();
                Call c = new Call
                {
                    Request = TypedMessageConverter.Create(contract.GetParameters()[0].ParameterType, action, format).FromMessage(request),
                    Token = request.Headers.GetHeader<WebServiceToken>("WebServiceToken", Ns),
                    ResultType = respType.GetField(op + "Result")?.FieldType
                };
                object result = ops[op](c);
                object response = Activator.CreateInstance(respType);
                foreach (FieldInfo f in respType.GetFields())
                {
                    object v = f.Name == op + "Result" ? result : c.Out.ContainsKey(f.Name) ? c.Out[f.Name] : null;
                    if (v != null) f.SetValue(response, Fit(v, f.FieldType));
                }
                return TypedMessageConverter.Create(respType, action + "Response", format).ToMessage(response, request.Version);
            }
        }

        /// <summary>
        /// The change markers of the online orders and bookings (how many, and the newest change), for a registered branch's
        /// GUID; nothing when the till's digest of the markers it holds (PosService.CreateMessageMd5) is already theirs.
        /// </summary>
        public Stream Polling(string token, string ip, string messageMd5)
        {
            lock (this)
            {
                OutgoingWebResponseContext response = WebOperationContext.Current.OutgoingResponse;
                if (string.IsNullOrEmpty(token) || !Rows<SyncBranch>().Any(b => b.BranchGUID == token))
                {
                    response.StatusCode = HttpStatusCode.Unauthorized;
                    return new MemoryStream();
                }
                Dictionary<string, string> markers = new Dictionary<string, string>
                {
                    { "book", Rows<SyncBook>().Count() + "-" + Rows<SyncBook>().Select(b => b.ModifyTime).DefaultIfEmpty().Max().Ticks },
                    { "mbill", Rows<SyncMBill>().Count() + "-" + Rows<SyncMBill>().Select(m => m.ModifyTime).DefaultIfEmpty().Max().Ticks }
                };
                bool held = MD5Helper.GetMD5(string.Concat(markers.OrderBy(m => m.Key).Select(m => m.Key + "-" + m.Value))) == messageMd5;
                response.ContentType = "application/json; charset=utf-8";
                return new MemoryStream(Encoding.UTF8.GetBytes(JSON.Stringify(held ? new Dictionary<string, string>() : markers)));
            }
        }

        // ---- the in-memory store ----

        private List<object> Rows(Type type)
        {
            List<object> rows;
            if (!data.TryGetValue(type, out rows)) data[type] = rows = new List<object>();
            return rows;
        }

        private IEnumerable<T> Rows<T>()
        {
            return Rows(typeof(T)).Cast<T>();
        }

        /// <summary>Dishes and set meals share one range of ids, as they share the till's dish table.</summary>
        private int NextDishId()
        {
            return Rows(typeof(Simple)).Concat(Rows(typeof(Complex))).Concat(Rows(typeof(PackageFood))).Select(o => (int)((dynamic)o).Id).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>A list becomes the array the message declares, a single object stands for itself or the first of a list.</summary>
        private static object Fit(object value, Type type)
        {
            if (type.IsInstanceOfType(value)) return value;
            IEnumerable items = (IEnumerable)value;
            if (!type.IsArray) return items.Cast<object>().FirstOrDefault();
            object[] list = items.Cast<object>().ToArray();
            Array array = Array.CreateInstance(type.GetElementType(), list.Length);
            Array.Copy(list, array, list.Length);
            return array;
        }

        /// <summary>Copies the properties of the same name and type, as between the card and record shapes.</summary>
        private static T Copy<T>(object from) where T : new()
        {
            T to = new T();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                PropertyInfo q = from.GetType().GetProperty(p.Name);
                if (q != null && q.PropertyType == p.PropertyType) p.SetValue(to, q.GetValue(from));
            }
            return to;
        }

        private static IEnumerable<T> Page<T>(IEnumerable<T> rows, int page, int size, Call c, string totalName)
        {
            List<T> all = rows.ToList();
            c.Out[totalName] = all.Count;
            return size > 0 ? all.Skip(Math.Max(page - 1, 0) * size).Take(size) : all;
        }

        private byte[] FileOf(string name)
        {
            string path = Path.Combine(dir, "files", Path.GetFileName(name ?? ""));
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        private SyncBranch Branch(Call c)
        {
            return Rows<SyncBranch>().FirstOrDefault(b => b.Id == c.Token.BranchId);
        }

        private void On(string names, Func<Call, object> handler)
        {
            foreach (string name in names.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) ops[name] = handler;
        }

        // ---- the operations ----

        private void Define()
        {
            // Registration, login, version, master data
            On("GetGroupList", c =>
            {
                if (c["phone"] != (string)root.Attribute("Phone") || c["pwd"] != CryptUtil.Encrypt((string)root.Attribute("Password"), "ENCRYPTION_KEY_PLACEHOLDER"))
                {
                    c.Out["errMsg"] = "手机号或密码错误";
                    return null;
                }
                c.Out["errMsg"] = "";
                return Rows<SyncGroup>().Select(g => { g.SyncBranchList = Rows<SyncBranch>().Where(b => b.GroupId == g.GroupId).ToArray(); return g; });
            });
            On("RegistBranch", c =>
            {
                SyncBranch b = Rows<SyncBranch>().FirstOrDefault(x => x.RegistKey == c["key"]);
                if (b == null) return 0;
                if (string.IsNullOrEmpty(b.BranchGUID)) b.BranchGUID = Guid.NewGuid().ToString();
                return b.Id;
            });
            On("GetBranchInfo", c => Branch(c));
            On("GetBranchInfoByBranchGUID", c => Rows<SyncBranch>().FirstOrDefault(b => b.BranchGUID == c["branchGUID"]));
            On("CheckConnection", c => true);
            On("SyncSoftVersion", c => { root.SetAttributeValue("SoftVersion", c["version"]); return true; });
            On("GetBranchAuth", c => (string)root.Attribute("Auth"));
            On("GetVersion GetSyncPractice GetSyncTaste GetPostersByBranchId GetDishCategory GetBranchPackageCategory GetBranchDishes "
                + "GetBranchPackageDishes GetBranchPackageDish GetBranchPackageComponent GetCookbook GetPromotions GetBranchEmployeeList "
                + "GetSyncCooperationByBranch GetSyncCustomerByBranch GetSyncFreeCustomerByBranch GetCardDiscountRules GetBusinessHours "
                + "GetBaseBranchPaymentType GetTableZone GetTableCategory GetAllMaterialCategory GetVendorList GetWarehouseByBranchId",
                c => Rows(c.ResultType.IsArray ? c.ResultType.GetElementType() : c.ResultType));
            On("GetTable", c => Rows<SyncTable>().Where(t => t.CategoryId == c["tableCategoryId"]));
            On("GetTableIdByBranchId", c => new GroupBusiness
            {
                branchId = c.Token.BranchId,
                billId = Rows<SyncBill>().Select(b => b.Id).DefaultIfEmpty(0).Max(),
                bookId = Rows<SyncBook>().Select(b => b.Id).DefaultIfEmpty(0).Max()
            });
            On("GetImage GetDishImage", c => FileOf(c["imageName"]));
            On("DownloadPadSkin", c => FileOf(c["skinApkName"]));

            // Uploads: stored as sent; the answer names what was taken
            On("SyncBillFreeToGroup SyncBillCooperationToGroup SyncCustomPrintBills SyncBillReverseToGroup SyncReversePaymentToGroup", c =>
            {
                IEnumerable sent = (IEnumerable)c.Request.GetType().GetFields().Last().GetValue(c.Request);
                foreach (object o in sent ?? new object[0]) Rows(o.GetType()).Add(o);
                return true;
            });
            On("CopyRelationDataBillBatch", c =>
            {
                SyncBill[] bills = c["bills"] ?? new SyncBill[0];
                Rows(typeof(SyncBill)).AddRange(bills);
                return bills.Select(b => b.Id).ToArray();
            });
            On("SaveTempDish", c =>
            {
                foreach (Simple s in c["simpleList"])
                {
                    s.Id = NextDishId();
                    s.SYNC = true; // now a head-office dish: a download gives it as synced, not as one more to upload
                    SyncDishCategory category = Rows<SyncDishCategory>().FirstOrDefault(x => x.Id == s.CategoryId);
                    s.SearchPath = (category != null ? category.SearchPath : "") + s.Id + "/";
                    Rows(typeof(Simple)).Add(s);
                }
                return c["simpleList"];
            });
            On("SaveTempPackages", c =>
            {
                int componentId = Rows<PackageFood>().SelectMany(p => p.PackageComponents ?? new PackageComponent[0]).Select(x => x.Id).DefaultIfEmpty(0).Max();
                foreach (PackageFood p in c["packageFoods"])
                {
                    p.OldId = p.Id;
                    p.Id = NextDishId();
                    SyncPackageCategory category = Rows<SyncPackageCategory>().FirstOrDefault(x => x.Id == p.CategoryId);
                    p.SearchPath = (category != null ? category.SearchPath : "") + p.Id + "/";
                    foreach (PackageComponent pc in p.PackageComponents ?? new PackageComponent[0])
                    {
                        pc.OldId = pc.Id;
                        pc.Id = ++componentId;
                        pc.PackageId = p.Id;
                    }
                    Rows(typeof(PackageFood)).Add(p);
                }
                return c["packageFoods"];
            });
            On("UpdateByPrint", c => { Branch(c).PrintTemplate = c["print"]; return true; });
            On("DownLoadByPrint", c => Branch(c).PrintTemplate);
            On("UpdateBranchPrintSetting", c => { Branch(c).PrintSetting = c["printSetting"]; return true; });

            DefineCards();
            DefineFrontOfHouse();
            DefineInventory();
        }

        // Member cards: balances, scores, passwords and states; every change leaves a record (CardRecordReport, the fullest shape).
        // InvoiceToal is what is left to invoice (the slip's 发票余额): a recharge adds to it, an invoice or a transfer out takes from it.
        private void DefineCards()
        {
            Func<GroupCard, GroupCard> card = sent => sent == null ? null : Rows<GroupCard>().FirstOrDefault(x => x.Id == sent.Id || (sent.Id == 0 && x.CardNumber == sent.CardNumber));
            Action<GroupCard, Call, string, double, double, int> record = (g, c, operation, money, score, billId) =>
            {
                CardRecordReport r = Copy<CardRecordReport>(g);
                r.CardId = g.Id;
                r.Operation = operation;
                r.OperateTime = DateTime.Now;
                r.OperateConsume = operation == "消费" ? money : 0;
                r.OperateRechargeMoney = operation == "充值" || operation == "转入" ? money : 0;
                r.OperateScore = score;
                r.OperateBillId = billId;
                r.BranchId = c.Token.BranchId;
                r.CardStatus = g.Status;
                r.RemainTotal = g.RemainTotal = g.RechargeAmount + g.ExtraAmount;
                Rows(typeof(CardRecordReport)).Add(r);
            };
            Func<GroupCard, ShortCard> shortCard = g =>
            {
                ShortCard s = Copy<ShortCard>(g);
                GroupMember m = Rows<GroupMember>().FirstOrDefault(x => x.Id == g.MemberId);
                GroupCardCategory k = Rows<GroupCardCategory>().FirstOrDefault(x => x.Id == g.CardCategoryId);
                s.Member = m == null ? null : Copy<ShortMember>(m);
                s.CardCategory = k == null ? null : Copy<ShortCardCategory>(k);
                s.GroupId = Rows<SyncBranch>().Where(b => b.Id == g.BranchId).Select(b => b.GroupId).FirstOrDefault();
                return s;
            };

            On("GetShortCardByNumber", c => Rows<GroupCard>().Where(g => g.CardNumber == c["cardNumber"]).Select(shortCard));
            On("GetCardByNumber", c => Rows<GroupCard>().Where(g => g.CardNumber == c["cardNumber"]));
            On("GetCardByPage", c => Page(Rows<GroupCard>().Where(g => (g.CardNumber ?? "").Contains(c["cardNumber"] ?? "")
                && (g.MemberName ?? "").Contains(c["name"] ?? "") && (g.MemberPhone ?? "").Contains(c["phone"] ?? "")
                && (c["categoryId"] <= 0 || g.CardCategoryId == c["categoryId"]) && (string.IsNullOrEmpty(c["state"]) || g.Status == c["state"])),
                (int)c["page"], (int)c["rows"], c, "total"));
            On("GetCardByBill", c => Rows<CardRecordReport>().Where(r => r.OperateBillId == c["billId"] && r.Operation == "消费")
                .Select(r => Rows<GroupCard>().First(g => g.Id == r.CardId)).FirstOrDefault());
            On("GetMemberCardRecordByPage", c => Rows<CardRecordReport>().Where(r => r.CardId == c["cardId"]).Select(r => Copy<GroupCardRecord>(r)));
            On("GetCardConsumeReport GetCardRechargeReport", c => Rows<CardRecordReport>().Where(r => r.OperateTime >= c["startTime"] && r.OperateTime <= c["endTime"]
                && r.Operation == (c.Request is GetCardConsumeReportRequest ? "消费" : "充值")));
            On("GetGroupCardCategoryById", c => Rows<GroupCardCategory>().FirstOrDefault(k => k.Id == c["categoryId"]));
            On("GetPaymentType", c => Rows<SyncPaymentType>().Select(p => p.Name).ToArray());
            On("GetByNameAndPhone", c => Rows<GroupMember>().Where(m => (string.IsNullOrEmpty(c["name"]) || m.Name == c["name"]) && m.Phone == c["phone"]));
            On("GetMemberById", c => Rows<GroupMember>().FirstOrDefault(m => m.Id == c["memberId"]));
            On("CheckMemberByPhone", c => Rows<GroupMember>().Where(m => m.Phone == c["phoneNumber"]));
            On("UpdateMember", c =>
            {
                GroupMember sent = c["groupMember"];
                if (Rows(typeof(GroupMember)).RemoveAll(m => ((GroupMember)m).Id == sent.Id) == 0) return -1;
                Rows(typeof(GroupMember)).Add(sent);
                foreach (GroupCard g in Rows<GroupCard>().Where(g => g.MemberId == sent.Id)) { g.MemberName = sent.Name; g.MemberPhone = sent.Phone; }
                return 0;
            });

            On("CardConsume2", c =>
            {
                List<SCardRecord> done = new List<SCardRecord>();
                foreach (ShortCard s in c["cards"])
                {
                    GroupCard g = Rows<GroupCard>().FirstOrDefault(x => x.Id == s.Id);
                    GroupCardCategory k = g == null ? null : Rows<GroupCardCategory>().FirstOrDefault(x => x.Id == g.CardCategoryId);
                    if (g == null || g.Status != "正常") return 21;
                    if (!string.IsNullOrEmpty(g.Password) && g.Password != s.Password) return 31;
                    if (g.BranchId != 0 && g.BranchId != c.Token.BranchId) return 49;
                    if (g.RechargeAmount + g.ExtraAmount < s.PayMoney) return 22;
                    if (g.Score < s.PayScore) return 50;
                    if (k != null && s.PayMoney > 0 && s.PayMoney < k.MinConsume) return 45;
                }
                foreach (ShortCard s in c["cards"])
                {
                    GroupCard g = Rows<GroupCard>().First(x => x.Id == s.Id);
                    double fromRecharge = Math.Min(g.RechargeAmount, s.PayMoney);
                    g.RechargeAmount -= fromRecharge;
                    g.ExtraAmount -= s.PayMoney - fromRecharge;
                    g.PayMoney += s.PayMoney;
                    g.Score -= s.PayScore;
                    record(g, c, "消费", s.PayMoney, s.PayScore, c["operateBillId"]);
                    done.Add(Copy<SCardRecord>(Rows<CardRecordReport>().Last()));
                }
                c.Out["cardrecords"] = done;
                return 0;
            });
            On("CardConsumeCancel", c =>
            {
                foreach (CardRecordReport r in Rows<CardRecordReport>().Where(r => r.OperateBillId == c["operateBillId"] && r.Operation == "消费").ToList())
                {
                    GroupCard g = Rows<GroupCard>().First(x => x.Id == r.CardId);
                    if (g.Status != "正常") return 21;
                    g.RechargeAmount += r.OperateConsume;
                    g.PayMoney -= r.OperateConsume;
                    g.Score += r.OperateScore;
                    r.Operation = "消费(已撤销)";
                    record(g, c, "撤销消费", r.OperateConsume, r.OperateScore, r.OperateBillId);
                }
                return 0;
            });
            On("CardScoreConsume", c =>
            {
                // Each line of one exchange carries the same card with the exchange's whole PayScore: taken once per card.
                CardScore[] scores = ((CardScore[])c["cards"]).GroupBy(s => s.SCard.Id).Select(g => g.First()).ToArray();
                foreach (CardScore s in scores)
                {
                    GroupCard g = Rows<GroupCard>().FirstOrDefault(x => x.Id == s.SCard.Id);
                    if (g == null || g.Status != "正常") return 21;
                    if (g.Score < s.SCard.PayScore) return 50;
                }
                foreach (CardScore s in scores)
                {
                    GroupCard g = Rows<GroupCard>().First(x => x.Id == s.SCard.Id);
                    g.Score -= s.SCard.PayScore;
                    record(g, c, "积分兑换", 0, s.SCard.PayScore, 0);
                }
                return 0;
            });
            On("RechargeGroupCard", c =>
            {
                GroupCard g = card(c["memberCard"]);
                GroupCardCategory k = g == null ? null : Rows<GroupCardCategory>().FirstOrDefault(x => x.Id == g.CardCategoryId);
                if (g == null || g.Status != "正常") return 4;
                if (k != null && !k.IsRecharge) return 38;
                if (k != null && c["money"] < k.MinRecharge) return 1;
                if (k != null && k.MaxAmount > 0 && g.RechargeAmount + g.ExtraAmount + c["faceMoney"] > k.MaxAmount) return 3;
                g.RechargeAmount += c["money"];
                g.RechargeTotal += c["money"];
                g.InvoiceToal += c["money"];
                g.ExtraAmount += c["faceMoney"] - c["money"];
                g.ExtraTotal += c["faceMoney"] - c["money"];
                record(g, c, "充值", c["money"], 0, 0);
                return 0;
            });
            On("TransferAccount", c =>
            {
                GroupCard from = card(c["cardFrom"]), to = card(c["cardTo"]);
                if (from == null || to == null) return 4;
                if (from.Id == to.Id) return 32;
                if (from.RechargeAmount < c["amount"]) return 22;
                from.RechargeAmount -= c["amount"];
                to.RechargeAmount += c["amount"];
                from.InvoiceToal -= c["invoice"];
                to.InvoiceToal += c["invoice"];
                record(from, c, "转出", c["amount"], 0, 0);
                record(to, c, "转入", c["amount"], 0, 0);
                return 0;
            });
            On("ChangePassword", c =>
            {
                GroupCard g = card(c["card"]);
                if (g == null) return 4;
                if ((g.Password ?? "") != (c["oldPass"] ?? "")) return 31;
                g.Password = c["newPass"];
                return 0;
            });
            On("ClearPassword", c =>
            {
                GroupCard g = card(c["card"]);
                if (g == null) return 39;
                g.Password = "";
                return 0;
            });
            On("MakeUpInvoice", c =>
            {
                GroupCard g = card(c["memberCard"]);
                if (g == null) return 39;
                g.InvoiceToal -= c["amount"];
                record(g, c, "补开发票", c["amount"], 0, 0);
                return 0;
            });
            foreach (string[] change in new[] { new[] { "FreezeMemberCard", "正常", "冻结" }, new[] { "UnFreezeMemberCard", "冻结", "正常" },
                new[] { "ReportLostMemberCard", "正常", "挂失" }, new[] { "ReuseLostMemberCard", "挂失", "正常" }, new[] { "UnsubscribeMemberCard", "正常", "注销" } })
            {
                On(change[0], c =>
                {
                    GroupCard g = card(c["memberCard"]);
                    if (g == null || g.Status != change[1]) return 47;
                    g.Status = change[2];
                    record(g, c, change[0], 0, 0, 0);
                    return 0;
                });
            }
            On("OpenMemberCard", c =>
            {
                GroupCard sent = c["memberCard"], g = card(sent);
                GroupMember member = c["member"];
                if (g == null || g.Status != "发卡") return 9;
                if (member.Id == 0 || !Rows<GroupMember>().Any(m => m.Id == member.Id))
                {
                    member.Id = member.Id == 0 ? Rows<GroupMember>().Select(m => m.Id).DefaultIfEmpty(0).Max() + 1 : member.Id;
                    member.IsEnabled = true;
                    Rows(typeof(GroupMember)).Add(member);
                }
                g.MemberId = member.Id;
                g.MemberName = member.Name;
                g.MemberPhone = member.Phone;
                g.Password = sent.Password;
                g.CardCategoryId = sent.CardCategoryId != 0 ? sent.CardCategoryId : g.CardCategoryId;
                g.BranchId = c.Token.BranchId;
                g.Status = "正常";
                record(g, c, "开卡", 0, 0, 0);
                return 0;
            });
            On("ModifyMemberCard", c =>
            {
                GroupCard sent = c["memberCard"], g = card(sent);
                if (g == null) return 4;
                g.StartTime = sent.StartTime;
                g.EndTime = sent.EndTime;
                g.Remark = sent.Remark;
                return ops["UpdateMember"](new Call { Request = new UpdateMemberRequest(c.Token, c["member"]), Token = c.Token });
            });
            On("TransferMember", c =>
            {
                GroupCard g = card(c["memberCard"]);
                GroupMember m = Rows<GroupMember>().FirstOrDefault(x => x.Id == c["newMember"].Id);
                if (g == null || m == null) return 25;
                g.MemberId = m.Id;
                g.MemberName = m.Name;
                g.MemberPhone = m.Phone;
                return 0;
            });
        }

        // Online orders, bookings, notices and after-sale services
        private void DefineFrontOfHouse()
        {
            On("GetAllMBillByBranchIdAndMidifyTime", c => Rows<SyncMBill>().Where(m => m.ModifyTime >= c["lastModifyTime"]));
            On("UpdateMBillState", c =>
            {
                SyncMBill m = Rows<SyncMBill>().FirstOrDefault(x => x.Id == c["mbillId"]);
                if (m == null) return -1;
                m.State = c["state"];
                m.BillId = c["billId"];
                m.ModifyTime = DateTime.Now;
                return 0;
            });
            On("GetAllBookByBranchIdAndDate", c => Rows<SyncBook>().Where(b => b.BookDate.Date == c["date"].Date));
            On("GetAllBookByBranchIdAndModifyDate", c => Rows<SyncBook>().Where(b => b.ModifyTime >= c["lastDateTime"]));
            On("GetBooks", c => Rows<SyncBook>().Where(b => b.BookDate >= c["dayStart"] && b.BookDate <= c["dayTo"]));
            On("UpdateBookState", c =>
            {
                SyncBook b = Rows<SyncBook>().FirstOrDefault(x => x.Id == c["syncbook"].Id);
                if (b == null) return false;
                b.State = c["syncbook"].State;
                b.ModifyTime = DateTime.Now;
                return true;
            });
            On("GetNoticeListByBranchId", c => Rows<GroupNotice>().Where(n => !c["isOnlyUnRead"] || !n.IsRead));
            On("GetNoticeListByPage", c => Page(Rows<GroupNotice>().Where(n => (c["isOnlyUnRead"] != true || !n.IsRead)
                && n.CreateTime >= c["startTime"] && n.CreateTime <= c["endTime"]).OrderByDescending(n => n.CreateTime), (int)c["page"], (int)c["rows"], c, "total"));
            On("UpdateNoticeRead", c =>
            {
                // Its answer is the messageCode alone: 0 when the notice was marked read.
                GroupNotice n = Rows<GroupNotice>().FirstOrDefault(x => x.NoticeId == c["noticeId"]);
                if (n != null) n.IsRead = true;
                c.Out["messageCode"] = n == null ? -1 : 0;
                return null;
            });
            On("GetServiceListByBranchId", c => Page(Rows<SyncAfterSaleService>().Where(s => s.CreateTime >= c["startTime"] && s.CreateTime <= c["endTime"]
                && (c["state"] <= 0 || s.State == c["state"])), (int)c["page"], (int)c["rows"], c, "total"));
            On("EvaluateService", c =>
            {
                SyncAfterSaleService s = Rows<SyncAfterSaleService>().FirstOrDefault(x => x.Id == c["serviceId"]);
                if (s == null) return -1;
                s.Evaluate = c["evaluate"];
                return 0;
            });
        }

        // Inventory: documents of seven kinds, each a list of headers (with their lines) kept by id. The five kinds of ticket
        // (SyncInventoryTicketHeader, told apart by TicketTypeId) are one table with one range of ids, and a ticket is read
        // by its id whichever getter asks (the till reads a purchase-in or return through another kind's getter).
        private void DefineInventory()
        {
            string[] kinds = { "PurchaseIn", "PurchaseReturn", "DistributionIn", "DistributionReturn", "Adjustment", "PurchaseRequisition", "Purchase" };
            Func<string, List<object>> docs = kind => documents.ContainsKey(kind) ? documents[kind] : (documents[kind] = new List<object>());
            Func<IEnumerable<object>, int, dynamic> find = (list, id) => list.FirstOrDefault(d => ((dynamic)d).Id == id);
            Func<string, IEnumerable<object>> table = kind => kind == "PurchaseRequisition" || kind == "Purchase" ? docs(kind)
                : kinds.Where(x => x != "PurchaseRequisition" && x != "Purchase").SelectMany(docs);
            foreach (string kind in kinds)
            {
                string k = kind, list = kind == "PurchaseReturn" ? "ReturnGoods" : kind;
                bool ticket = k != "PurchaseRequisition" && k != "Purchase";
                On("Add" + k + " Edit" + k, c =>
                {
                    dynamic h = c.Request.GetType().GetFields()[1].GetValue(c.Request);
                    dynamic old = find(docs(k), h.Id);
                    if (old != null && old.IsApprove) { c.Out["messageCode"] = (int)AppEnum.BackNo.已审核; return false; }
                    if (old == null && c.Request.GetType().Name.StartsWith("Edit")) { c.Out["messageCode"] = (int)AppEnum.BackNo.已删除; return false; }
                    if (old == null) h.Id = table(k).Select(d => (int)((dynamic)d).Id).DefaultIfEmpty(0).Max() + 1;
                    docs(k).Remove(old);
                    int lineId = 0;
                    foreach (dynamic line in h.LineList ?? new object[0]) { line.HeaderId = h.Id; line.Id = ++lineId; }
                    Number(h, k);
                    docs(k).Add(h);
                    return true;
                });
                On("Delete" + k, c =>
                {
                    dynamic h = find(docs(k), c["headerId"]);
                    c.Out["messageCode"] = (int)(h == null ? AppEnum.BackNo.已删除 : h.IsApprove ? AppEnum.BackNo.已审核 : AppEnum.BackNo.操作成功);
                    return h != null && !h.IsApprove && docs(k).Remove(h);
                });
                On(ticket ? "Approve" + k : "", c =>
                {
                    dynamic h = find(docs(k), c["id"]);
                    c.Out["messageCode"] = (int)(h == null ? AppEnum.BackNo.已删除 : h.IsApprove ? AppEnum.BackNo.已审核 : AppEnum.BackNo.操作成功);
                    c.Out["err"] = h == null ? "单据不存在" : h.IsApprove ? "单据已审核" : "";
                    if (h == null || h.IsApprove) return false;
                    h.IsApprove = true;
                    h.ApproveUser = c["userId"];
                    h.ApproveDate = c["time"];
                    return true;
                });
                On(ticket ? "Reverse" + list : "", c =>
                {
                    dynamic h = find(docs(k), c["id"]);
                    c.Out["err"] = h == null ? "单据不存在" : !h.IsApprove ? "单据未审核" : "";
                    if (h == null || !h.IsApprove) return false;
                    h.IsApprove = false;
                    h.ReverseUser = c["userId"];
                    h.ReverseDate = c["time"];
                    return true;
                });
                On("Get" + list, c => find(table(k), c["headerId"]));
                On("Get" + list + "List", c =>
                {
                    DateTime? from = ticket ? c["TransactionDate"] : c["RequestDate"], to = ticket ? c["TransactionDateTo"] : c["RequestDateTo"];
                    int state = c["ApproveState"], branch = c["BranchId"];
                    IEnumerable<dynamic> rows = docs(k).Cast<dynamic>().Where(h =>
                        (from == null || Date(h) >= from) && (to == null || Date(h) <= to) && (state < 0 || h.IsApprove == (state == 1))
                        && (branch <= 0 || h.BranchId == branch)
                        && (!ticket || ((c["VendorId"] <= 0 || h.VendorId == c["VendorId"]) && (c["WarehouseId"] <= 0 || h.WarehouseId == c["WarehouseId"]))));
                    return Page(rows, (int)c["page"], (int)(ticket ? c["pageSize"] : c["rows"]), c, "totalCount").ToList();
                });
            }
            On("GetValidPurchaseRequisitionList", c => docs("PurchaseRequisition").Cast<SyncPurchaseRequisitionHeader>()
                .Where(h => h.IsApprove && h.RequirementDate.Date >= c["reqDate"].Date).Take((int)c["top"]));
            On("GetValidPurchaseOrderList", c => docs("Purchase").Cast<SyncPurchaseOrderHeader>()
                .Where(h => h.IsApprove && h.RequestDate.Date >= c["reqDate"].Date).Take((int)c["top"]));
            On("GetPurchaseRequisitionLineByHeaderId", c => ((SyncPurchaseRequisitionHeader)find(docs("PurchaseRequisition"), c["headerId"]))?.LineList);
            On("GetPurchaseOrderLineByHeaderId", c => ((SyncPurchaseOrderHeader)find(docs("Purchase"), c["headerId"]))?.LineList);
            // A purchase order is the source of a receipt from a vendor; an approved requisition that of a transfer in.
            On("GetSourceTicketForPurchaseIn", c => docs("Purchase").Cast<SyncPurchaseOrderHeader>().Where(h => h.IsApprove).Take((int)c["top"])
                .Select(h => { SyncInventoryTicketHeader t = Copy<SyncInventoryTicketHeader>(h); t.TicketNo = t.SourceTicketNo = h.PoNo; t.LineList = (h.LineList ?? new SyncPurchaseOrderLine[0]).Select(l => Copy<SyncInventoryTicketLine>(l)).ToArray(); return t; }));
            On("GetSourceTicketForDistributionIn", c => docs("PurchaseRequisition").Cast<SyncPurchaseRequisitionHeader>().Where(h => h.IsApprove).Take((int)c["top"])
                .Select(h => { SyncInventoryTicketHeader t = Copy<SyncInventoryTicketHeader>(h); t.TicketNo = t.SourceTicketNo = h.PrNo; return t; }));
            On("GetSaleOrderLineByHeaderId", c => (((SyncPurchaseRequisitionHeader)find(docs("PurchaseRequisition"), c["headerId"]))?.LineList ?? new SyncPurchaseRequisitionLine[0])
                .Select(l => Copy<SyncInventoryTicketLine>(l)));

            Func<Call, IEnumerable<SyncMaterial>> materials = c => Rows<SyncMaterial>().Where(m => c["categoryId"] <= 0 || m.CategoryId == c["categoryId"]);
            On("GetAllMaterial GetAllAdjustMaterial", materials);
            On("GetMaterialBaseInfo GetMaterialForSaleReturn", c => Rows<SyncMaterial>().Where(m => (m.Name + m.No + m.Code).Contains(c["key"] ?? "")));
            // Stock: the material's stock in the file plus the approved documents' lines of the warehouse (of all, for 0), each line by its
            // own warehouse, else its document's (a send-back names it on its lines only); an adjustment coded "O", a loss, takes its
            // positive quantities out.
            On("GetMaterialStock", c =>
            {
                SyncWarehouse w = Rows<SyncWarehouse>().FirstOrDefault(x => x.Id == c["warehouseId"]);
                Dictionary<string, int> sign = new Dictionary<string, int> { { "PurchaseIn", 1 }, { "PurchaseReturn", -1 }, { "DistributionIn", 1 }, { "DistributionReturn", -1 }, { "Adjustment", 1 } };
                List<Tuple<int, SyncInventoryTicketLine>> moves = sign.Keys.SelectMany(k => docs(k).Cast<SyncInventoryTicketHeader>().Where(h => h.IsApprove)
                    .SelectMany(h => (h.LineList ?? new SyncInventoryTicketLine[0]).Where(l => c["warehouseId"] <= 0 || (l.WarehouseId != 0 ? l.WarehouseId : h.WarehouseId) == c["warehouseId"])
                    .Select(l => Tuple.Create(k == "Adjustment" && h.TransactionCode == "O" ? -1 : sign[k], l)))).ToList();
                return Page(materials(c).Where(m => (m.Name ?? "").Contains(c["materialName"] ?? "")).Select(m => new SyncBranchInventory
                {
                    BranchId = c.Token.BranchId, WarehouseId = c["warehouseId"], WarehouseName = w?.Name, WarehouseNo = w?.No,
                    MaterialId = m.Id, MaterialName = m.Name, MaterialNo = m.No, Unit = m.StockUnit, CostPrice = m.CostPrice,
                    Quantity = m.StockQuantity + moves.Where(t => t.Item2.MaterialId == m.Id).Sum(t => t.Item1 * t.Item2.Quantity)
                }), (int)c["page"], (int)c["pageSize"], c, "totalCount");
            });
        }

        private static DateTime Date(dynamic h)
        {
            return h is SyncInventoryTicketHeader ? h.TransactionDate : h is SyncPurchaseOrderHeader ? h.RequestDate : h.RequirementDate;
        }

        private static void Number(dynamic h, string kind)
        {
            string no = kind + ((int)h.Id).ToString("D6");
            if (h is SyncPurchaseRequisitionHeader) h.PrNo = h.PrNo ?? no;
            else if (h is SyncPurchaseOrderHeader) h.PoNo = h.PoNo ?? no;
            else h.TicketNo = h.TicketNo ?? no;
        }
    }
}
