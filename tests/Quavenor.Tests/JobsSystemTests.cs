/*
 * Covers start-up, login, authorisation, branch registration, master-data download, upload and the
 * version check, through the WCF client of the shared running service. Most tests first register
 * with KEY1 and download every changed version type, so the branch, employees and dishes exist
 * locally before they are used. The upload test sets up settled, comp, on-account and reversed
 * bills plus a print record. It then only polls repositories until the host's own background
 * upload has taken them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Services;
using Xunit;

namespace Quavenor.Tests
{
    /// <summary>
    /// Start-up, login, authorisation and the link with head office, called as the till calls
    /// them: a WCF client of the running service, with the cloud stand-in seeded from cloud-data.xml.
    /// </summary>
    [Collection(RunningService.Collection)]
    public class JobsSystemTests
    {
        private readonly RunningService host;
        private readonly IPosService pos;

        public JobsSystemTests(RunningService host)
        {
            // The host gives access to the shared service; the client created from it is kept for
            // every call in this class.
            this.host = host;
            pos = host.Pos();
            // an upload waits 30 s after each batch the cloud takes
            ((IContextChannel)pos).OperationTimeout = TimeSpan.FromMinutes(5);
        }

        /// <summary>As WindowRegister and DialogInit: register with key KEY1, then download what changed.</summary>
        private void RegisterAndDownload()
        {
            // Registration must give back a non-empty value before the version list can be asked
            // for.
            Assert.NotEqual("", pos.Cloud_RegisterBranch("KEY1"));
            bool noGroupVersion;
            // Downloads each version type the cloud reports as newer, and no download may report
            // 失败.
            foreach (KeyValuePair<string, int> version in pos.Cloud_GetUpdatedVersionControlList(out noGroupVersion))
            {
                Assert.DoesNotContain("失败", pos.Cloud_Download(version.Key, version.Value));
            }
        }

        [Fact]
        public void StartTerminal_ServerAndCloudState()
        {
            // the till's CheckServerConnected asks for the cloud state; the host checks the cloud every 2 s
            Assert.True(RunningService.WaitFor(() => pos.Cloud_GetCloudState()));
        }

        [Fact]
        public void SwitchUser_QuitOffersHandOverToCashierOnly()
        {
            RegisterAndDownload();
            string msg;
            // Both logins pass true as the last argument. The message output is not checked; only
            // the returned employees are.
            Employee ann = pos.Login("ann", "1234", out msg, true);
            Employee bob = pos.Login("bob", "5678", out msg, true);
            Assert.Equal("Ann", ann.Name);
            Assert.Equal("Bob", bob.Name);
            // DialogPrepareQuit enables the hand-over button on CanTranfer
            Assert.True(ann.CanTranfer);
            Assert.False(bob.CanTranfer);
        }

        [Fact]
        public void Authorisation_SupervisorFlagsAndBranchCode()
        {
            RegisterAndDownload();
            string msg;
            // The retreat-dish right is on for the first login and off for the second.
            Assert.True(pos.Login("ann", "1234", out msg, true).CanRetreatDish);
            Assert.False(pos.Login("bob", "5678", out msg, true).CanRetreatDish);
            Assert.True(RunningService.WaitFor(() => pos.Cloud_GetCloudState()));
            // The branch code is read only once the cloud state is up.
            Assert.Equal("BRANCH-AUTH-1", pos.GetBranchAuth());
        }

        [Fact]
        public void RegisterBranch_ChooseGroupAndBranch()
        {
            string err;
            // The cloud account must list exactly one group with exactly one branch.
            Contracts.ViewEntry.ViewGroup group = Assert.Single(pos.Cloud_GetGroupList("13800000000", "123456", out err));
            Contracts.ViewEntry.ViewBranch branch = Assert.Single(group.BranchList);
            string guid = pos.Cloud_RegisterBranch(branch.RegistKey);
            Assert.NotEqual("", guid);
            // Registering the same key again gives back the same value.
            Assert.Equal(guid, pos.Cloud_RegisterBranch(branch.RegistKey));
            Assert.Equal(branch.Name, pos.Cloud_GetBranchByGUID(guid).Name);
            // A wrong password gives null plus a message rather than a fault.
            Assert.Null(pos.Cloud_GetGroupList("13800000000", "bad", out err));
            Assert.Equal("手机号或密码错误", err);
            // An unknown key gives an empty string.
            Assert.Equal("", pos.Cloud_RegisterBranch("NO-SUCH-KEY"));
        }

        [Fact]
        public void DownloadMasterData_FirstTimeAndOnUpdate()
        {
            RegisterAndDownload();
            bool noGroupVersion;
            Assert.False(pos.Cloud_NeedDownload(out noGroupVersion));
            Assert.Contains(pos.GetTableList(), t => t.Name == "A1");

            // head office moved the dishes on: only they are fetched again
            VersionControl dish = DALContext.VersionControlRepository.GetByVersionType("Dish");
            // Setting the local Dish version one lower makes it stale, so Dish becomes the only
            // changed type.
            DALContext.VersionControlRepository.UpdateVersionNumber(dish.Id, dish.VersionNumber - 1);
            Assert.True(pos.Cloud_NeedDownload(out noGroupVersion));
            KeyValuePair<string, int> changed = Assert.Single(pos.Cloud_GetUpdatedVersionControlList(out noGroupVersion));
            Assert.Equal("Dish", changed.Key);
            Assert.Equal("下载菜品完成", pos.Cloud_Download(changed.Key, changed.Value));
            Assert.False(pos.Cloud_NeedDownload(out noGroupVersion));
            Assert.Contains(pos.GetDishList(0), d => d.Id == 102 && d.Name == "宫保鸡丁");
            // then the till fetches each dish's image
            string image = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", "101.png");
            // The image is deleted first so the check below proves GetDishImage fetched it again.
            File.Delete(image);
            Assert.True(pos.GetDishImage(pos.GetDishList(0).Single(d => d.Id == 101).ImageName));
            Assert.True(File.Exists(image));
            // An unknown version type is answered with a message, not a fault.
            Assert.Equal("版本信息有误:Nothing在本地不存在", pos.Cloud_Download("Nothing", 1));
        }

        [Fact]
        public void Upload_BillsCompsAccountsBanquetRecordsReversals()
        {
            // the host uploads by itself, batch after batch (30 s apart): the test only waits
            RegisterAndDownload();
            Table table = DALContext.TableRepository.Insert(new Table { Name = "Upload" });
            // Each call opens a bill on the Upload table, orders one 2 rice, settles it in cash,
            // and returns the bill id. The cooperation and customer arguments decide whether the
            // bill is on account, comp or neither.
            Func<int, string, int, string, int> settle = (cooperationId, cooperationName, customerId, customerName) =>
            {
                Bill bill = pos.TableAddNewBill(table.Id, "Upload", 1, "Ann", 2, "", 1);
                Assert.True(pos.OrderBillDish(bill.Id, 1, "Ann", new List<BillDish> { new BillDish { BillId = bill.Id, DishId = 101, DishName = "米饭", Number = 1, Price = 2, OriginalPrice = 2 } },
                    new List<BillPackageDish>(), new List<BillDishMaterial>(), false));
                Assert.True(pos.FinishedBill(new List<Bill> { pos.GetBillById(bill.Id) }, bill.Id, 1, "Ann", 2, 0, 2, "", 0, "", 0, 0, pos.GetBillDishListByBillId(bill.Id),
                    new List<BillPayment> { new BillPayment { BillId = bill.Id, PaymentTypeName = "现金", Payment = 2 } }, cooperationId, cooperationName, customerId, customerName));
                return bill.Id;
            };
            // The three calls make a plain bill, a comp bill (customer 9) and an on-account bill
            // (cooperation 5, customer 7).
            int paid = settle(0, "", 0, ""), comp = settle(0, "", 9, "Bob"), account = settle(5, "ACME", 7, "Bob");
            string msg;
            // Reversing the plain bill gives a reversal row that must also be uploaded.
            Assert.True(pos.BillRevert(paid, 1, "Ann", out msg), msg);
            CustomBillPrintRecord banquet = DALContext.CustomBillPrintRecordRepository.Insert(new CustomBillPrintRecord { BillId = comp, TableName = "Upload", PrintContent = "Upload", CreateTime = DateTime.Now });

            // Waits (with 120 passed to WaitFor) until both bills are marked Sync, their comp,
            // account and reversal rows are no longer listed by GetList(false, ...), and the
            // stored print-upload time has reached the record's creation time minus 1 s.
            Assert.True(RunningService.WaitFor(() => DALContext.BillRepository.Get(comp).Sync && DALContext.BillRepository.Get(account).Sync
                && !DALContext.BillFreeRepository.GetList(false, int.MaxValue).Any(f => f.BillId == comp)
                && !DALContext.BillCooperationRepository.GetList(false, int.MaxValue).Any(c => c.BillId == account)
                && !DALContext.BillReRepository.GetList(false, int.MaxValue).Any(r => r.BillId == paid)
                && Convert.ToDateTime(DALContext.DictionaryRepository.GetByDictKey("UploadCustomPrintBill").DictValue) >= banquet.CreateTime.AddSeconds(-1), 120));
            // head office's own dishes are not sent back as temporary ones (which would give them new ids)
            Assert.Contains(pos.GetDishList(0), d => d.Id == 101);
        }

        [Fact]
        public void UpgradeCheck_ServerVersionAndShiftGate()
        {
            // the till compares its version with the service's; an upgrade that replaces the database waits for the hand-over
            Assert.Equal(new Quavenor.Common.AssemblyInfoHelper("Quavenor.Services").Version, pos.GetServerVersion());
            // A hand-over query over the last 5 days must give back a result, even when empty.
            Assert.NotNull(pos.GetTransferDetail(0, DateTime.Now.AddDays(-5), DateTime.Now, false, false));
        }
    }
}
