/*
 * Drives PageMember's card operations through the service and checks each result by reading the
 * card again with CardOf. Most tests also try one refused case and compare the message returned in
 * the out parameter. Card slips go through PrintSlip, which sets up a loopback network printer for
 * this terminal. The test then waits until the fixture's captured print output contains the
 * expected line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.ViewEntry;
using Xunit;

namespace Quavenor.Tests
{
    /// <summary>
    /// Members, and the card payment: PageMember's calls through the running service to the
    /// head-office cloud stand-in (cards of stubs/CloudStandIn/cloud-data.xml; each test its own card, balances as deltas).
    /// </summary>
    [Collection(RunningService.Collection)]
    public class JobsMemberTests
    {
        private readonly RunningService host;
        private readonly IPosService pos;

        public JobsMemberTests(RunningService host)
        {
            this.host = host;
            pos = host.Pos();
        }

        private Card CardOf(string number)
        {
            // Single fails the test when a number matches no card or several cards.
            return pos.Member_GetCardListByNumber(number).Single();
        }

        [Fact]
        public void FindCardsByPhone_AndACardsHistory()
        {
            int total;
            IList<Card> cards = pos.Member_GetCardList("", "", "13900000001", 1, 10, out total);
            // Subset rather than equality, so further cards on the same phone do not break the
            // test.
            Assert.Subset(new HashSet<string>(cards.Select(c => c.CardNumber)), new HashSet<string> { "8001", "8002" });
            Assert.All(cards, c => Assert.Equal("13900000001", c.MemberPhone));
            Assert.Equal(cards.Count, total);
            IList<CardRecord> history = pos.Member_GetCardRecordList(cards.First(c => c.CardNumber == "8001").Id);
            Assert.Contains(history, r => r.Operation == "开卡" && r.CardNumber == "8001");

            // An unknown number gives an empty list and a total of 0, not null.
            Assert.Empty(pos.Member_GetCardList("no-such-card", "", "", 1, 10, out total));
            Assert.Equal(0, total);
        }

        [Fact]
        public void OpenIssuedCard_PrintItsSlip_SecondOpenRefused()
        {
            // Card 8003 must still be in the issued status 发卡 for opening it to be allowed.
            Card card = pos.Member_GetCardListByNumber("8003").Single(c => c.Status == "发卡");
            Assert.NotNull(pos.Member_GetCardCategoryById(card.CardCategoryId));
            Assert.Null(pos.Member_GetMember("钱七", "13900000007"));
            Member member = new Member { Name = "钱七", Phone = "13900000007" };
            // The card carries its password already encrypted with CryptUtil.
            card.Password = CryptUtil.Encrypt("123456", "ENCRYPTION_KEY_PLACEHOLDER");
            string msg;
            Assert.True(pos.Member_OpenCard(card, member, 1, out msg), msg);

            Card opened = CardOf("8003");
            Assert.Equal("正常", opened.Status);
            Assert.Equal("钱七", opened.MemberName);
            Assert.Equal(opened.MemberId, pos.Member_GetMember("钱七", "13900000007").Id);
            // A second opening of the same card is refused because its status is no longer the
            // issued one, and the message names the card number.
            Assert.False(pos.Member_OpenCard(opened, member, 1, out msg));
            Assert.Equal("卡号:8003不是发卡状态,不能开卡!", msg);

            PrintSlip(opened, null);
            Assert.True(RunningService.WaitFor(() => host.Printed().Contains("卡 号:8003")));
        }

        [Fact]
        public void EditMembersPhone_CardShowsIt_UnknownMemberRefused()
        {
            Card card = CardOf("8006");
            Member member = pos.Member_GetMemberID(card.MemberId);
            // For an 18-digit tick count this takes the last 8 digits, giving an 11-digit number
            // starting with 137 that must not yet belong to any member.
            string phone = "137" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            Assert.Empty(pos.Member_GetMemberPhone(phone));
            member.Phone = phone;
            string msg;
            Assert.True(pos.Member_ModifyMember(member, out msg), msg);
            // The card's MemberPhone follows the member's edit, so the card shows its holder's
            // current phone.
            Assert.Equal(phone, CardOf("8006").MemberPhone);
            Assert.Equal(member.Id, Assert.Single(pos.Member_GetMemberPhone(phone)).Id);

            // Id 999999 is used as an id that matches no member.
            Assert.False(pos.Member_ModifyMember(new Member { Id = 999999, Name = "无", Phone = phone }, out msg));
            Assert.Equal("修改失败!", msg);
        }

        [Fact]
        public void Recharge_PrintSlip_Invoice_BelowMinimumRefused()
        {
            Card card = CardOf("8002");
            Assert.Contains("现金", pos.Member_GetPaymentTypeForCombobox());
            string msg;
            // Paying 100 credits 120. RechargeAmount rises by the 100 paid, ExtraAmount by the 20
            // difference, and the invoiceable total by 100.
            Assert.True(pos.Member_RechargeCard(card, 100, 120, "现金", true, 1, out msg), msg);
            Card after = CardOf("8002");
            Assert.Equal(card.RechargeAmount + 100, after.RechargeAmount);
            Assert.Equal(card.ExtraAmount + 20, after.ExtraAmount);
            Assert.Equal(card.InvoiceToal + 100, after.InvoiceToal);
            PrintSlip(after, "当前操作：充值\n充值方式：现金\n");
            // The slip must print the card's recharge balance after the top-up.
            Assert.True(RunningService.WaitFor(() => host.Printed().Contains("充值余额:" + after.RechargeAmount)));
            // a card's rate on the 100 scale prints as tenths: 85 is 8.5折
            after.DiscountRate = 85;
            PrintSlip(after, "");
            Assert.True(RunningService.WaitFor(() => host.Printed().Contains("折 扣:8.5折")));

            // Issuing an invoice for 100 lowers the invoiceable total by 100.
            Assert.True(pos.Member_AddInvoice(after, "", 100, 1, out msg), msg);
            Assert.Equal(after.InvoiceToal - 100, CardOf("8002").InvoiceToal);

            // 50 is below this card's minimum recharge amount.
            Assert.False(pos.Member_RechargeCard(after, 50, 50, "现金", true, 1, out msg));
            Assert.Equal("小于此卡最低充值金额!", msg);
        }

        [Fact]
        public void Password_ChangeAndReset_CardStates_WrongOldPasswordRefused()
        {
            Card card = CardOf("8004");
            string secret = CryptUtil.Encrypt("654321", "ENCRYPTION_KEY_PLACEHOLDER"), msg;
            // The old password passed is the stored encrypted text as read, which is what the
            // check compares against.
            Assert.True(pos.Member_ModifyCardPassword(card, card.Password, secret, 0, out msg), msg);
            Assert.Equal(secret, CardOf("8004").Password);
            Assert.False(pos.Member_ModifyCardPassword(card, "wrong", secret, 0, out msg));
            Assert.Equal("原密码不正确!", msg);
            Assert.True(pos.Member_ClearPassword(card, 0, out msg), msg);
            // A cleared password may come back as null or as empty, so both count as cleared.
            Assert.Equal("", CardOf("8004").Password ?? "");

            // the page's order of EnumCardState: freeze, unfreeze, report lost, clear the report, cancel
            foreach (var step in new[] { Tuple.Create(0, "冻结"), Tuple.Create(1, "正常"), Tuple.Create(2, "挂失"), Tuple.Create(3, "正常"), Tuple.Create(4, "注销") })
            {
                // Each step passes a state number and expects the Status text the card then shows.
                // The order matters, because each state is entered from the previous one.
                Assert.True(pos.Member_ChangeCardState(card, step.Item1, 1, out msg), msg);
                Assert.Equal(step.Item2, CardOf("8004").Status);
            }
            // After cancellation, unfreezing is refused.
            Assert.False(pos.Member_ChangeCardState(card, 1, 1, out msg));
            Assert.Equal("卡号:8004解冻失败!", msg);
        }

        [Fact]
        public void MoveBalance_ChangeHolder_SameCardRefused()
        {
            Card from = CardOf("8005"), to = CardOf("8006");
            string msg;
            // The target needs only Id and CardNumber. 50 moves from one recharge balance to the
            // other, and 30 comes off the source's invoiceable total.
            Assert.True(pos.Member_TransferAmount(from, new Card { Id = to.Id, CardNumber = to.CardNumber }, 50, 30, 1, out msg), msg);
            Assert.Equal(from.RechargeAmount - 50, CardOf("8005").RechargeAmount);
            Assert.Equal(to.RechargeAmount + 50, CardOf("8006").RechargeAmount);
            Assert.Equal(from.InvoiceToal - 30, CardOf("8005").InvoiceToal);
            // Using the same card as both source and target is refused.
            Assert.False(pos.Member_TransferAmount(from, from, 10, 0, 1, out msg));
            Assert.Equal("卡号:8005转出账户不能相同!", msg);

            Member holder = pos.Member_GetMember("赵六", CardOf("8006").MemberPhone);
            // The holder is found by the name and phone that card 8006 shows, and then becomes the
            // owner of 8005.
            Assert.True(pos.Member_TransferOwner(from, holder.Id, 1, out msg), msg);
            Assert.Equal(holder.Id, CardOf("8005").MemberId);
            Assert.Equal("赵六", CardOf("8005").MemberName);
        }

        [Fact]
        public void RedeemPointsForTwoDishes_ScoreGoesDownOnce_TooManyRefused()
        {
            // The exchange needs the cloud state up, so the test waits for it first.
            Assert.True(RunningService.WaitFor(() => pos.Cloud_GetCloudState()));
            Card card = CardOf("8001");
            // as DialogScoreExchange: one line per dish, each carrying the card with the exchange's whole score
            ShortCard drawee = new ShortCard { Id = card.Id, CardNumber = card.CardNumber, Password = card.Password, Score = card.Score, PayScore = 30 };
            List<CardScore> lines = new[] { 101, 102 }.Select(dish => new CardScore
            {
                SCard = drawee,
                ExchangeDetail = new CardScoreExchangeDetail { GoodId = dish, GoodNumber = 1, GoodScore = 15, GoodTitle = "菜" + dish, StartTime = DateTime.Now, EndTime = DateTime.Now }
            }).ToList();
            string msg;
            Assert.True(pos.Member_ExchangeDish(lines, "", 1, out msg), msg);
            // The score drops by 30 once, not by 30 for each line.
            Assert.Equal(card.Score - 30, CardOf("8001").Score);

            // Changing the shared object raises the score asked for on both lines at once.
            drawee.PayScore = 1000000;
            Assert.False(pos.Member_ExchangeDish(lines, "", 1, out msg));
            Assert.Equal("会员卡积分不足，不能消费!", msg);
        }

        [Fact]
        public void Step7_ShortCardThenConsume_BalanceGoesDownByTheAmount()
        {
            string msg;
            ShortCard card = Assert.Single(pos.Member_GetShortCardList("8001", out msg));
            Card before = CardOf("8001");
            card.PayMoney = 12;
            List<SCardRecord> records;
            // Ticks modulo 100000000 fits in an int and gives a bill id that differs between runs.
            int billId = (int)(DateTime.Now.Ticks % 100000000);
            Assert.True(pos.Member_CardConsumeBatch(new List<ShortCard> { card }, "", 1, billId, out msg, out records), msg);
            Card after = CardOf("8001");
            // The check sums both balances, so it holds whichever of them the 12 is taken from.
            Assert.Equal(before.RechargeAmount + before.ExtraAmount - 12, after.RechargeAmount + after.ExtraAmount);
            Assert.Equal(12, Assert.Single(records).OperateConsume);

            // Unlike Member_GetCardList, an unknown number gives null here, with the message set.
            Assert.Null(pos.Member_GetShortCardList("no-such-card", out msg));
            Assert.Equal("此卡不存在！", msg);
        }

        /// <summary>
        /// PageMember.Print: the counter printer of this terminal (a network printer on 127.0.0.1 added to the print
        /// template and chosen for the terminal, as the till's settings save them) gets the card's slip.
        /// </summary>
        private void PrintSlip(Card card, string tips)
        {
            // the print template is kept on the branch: registered and downloaded as the till's first start does
            if (pos.GetBranch() == null)
            {
                // Registration and the Branch download run only when no branch is saved yet, so
                // later PrintSlip calls reuse the saved branch.
                bool noGroupVersion;
                int version;
                Assert.NotEqual("", pos.Cloud_RegisterBranch("KEY1"));
                if (pos.Cloud_GetUpdatedVersionControlList(out noGroupVersion).TryGetValue("Branch", out version))
                    pos.Cloud_Download("Branch", version);
            }
            string ip = HostHelper.GetComputerIp(), title = "会员前台";
            PrinterDispatcher pd = pos.Printer_GetTemplate();
            // Removing any printer with this title first keeps repeated PrintSlip calls from
            // adding duplicates to the template.
            pd.PhysicalPrinters.RemoveAll(p => p.Title == title);
            pd.PhysicalPrinters.Add(new PhysicalPrinter { Title = title, Ip = "127.0.0.1", Model = 1, FontSize = 8, IsEnabled = true, LeftPad = 0, TopPad = 0, LineHeight = 20, LineMaxStringLength = 32, ComputerIp = ip });
            Assert.True(pos.Printer_SaveTemplate(pd));
            Assert.True(pos.Printer_SaveTransferPrintSetting("PrintSettingCounter", ip, title));
            // Every Card property becomes a field keyed by its name, with null turned into an
            // empty string.
            Dictionary<string, string> fields = typeof(Card).GetProperties().ToDictionary(p => p.Name, p => (p.GetValue(card, null) ?? "").ToString());
            string printer = pos.Printer_GetTransferPrintSetting("PrintSettingCounter", ip);
            // The counter setting saved just above must name this printer.
            Assert.Equal(title, printer);
            pos.Printer_PrintCardInformation(printer, true, fields, pos.GetBranch(), tips, ip);
        }
    }
}
