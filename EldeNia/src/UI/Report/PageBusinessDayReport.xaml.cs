/*
 * Builds a multi-period business report for the chosen date range and shows it in a DataGrid. On
 * the first Loaded event, InitDayTime turns the configured business hours into text time windows
 * covering the whole range. QueryReport then fetches payment, deposit, dish category, package
 * category, bill and signing records from PosService using the full-day bounds. Later steps walk
 * each day of the range, re-derive that day's breakfast, lunch, dinner, night and full-day windows
 * with GetBusinessTime, filter the cached lists in memory, and append Item rows to one shared
 * list. Order matters: the payment-type pass fills shared g_ accumulators that the discount,
 * totals and average rows read. The finished list is tinted row by row through SubType and can be
 * exported to Excel.
 */
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.Custom;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.Report
{
    /// <summary>
    /// PageBusinessDayReport.xaml 的交互逻辑
    /// </summary>
    public partial class PageBusinessDayReport : Page
    {
        #region 成员变量 Members

        /// <summary>
        /// Table count set by CalcTotalTable. It is a float so the rate calculations in
        /// CalcAttendanceRate and CalcOpenTableRate divide in floating point rather than truncating
        /// as integers. Both calculations fall back to 0 when this is zero.
        /// </summary>
        private float totalTable = 0;   //截至到现在桌台数
        
        /// <summary>
        /// The caller must assign these before Loaded fires, because Convert.ToDateTime throws on
        /// the empty default. They are parsed with DateTime.Parse and also pasted verbatim into the
        /// period strings, so they should hold date-only text. Equal values put the report into
        /// single-day mode, both in the title and in CalcSummary.
        /// </summary>
        public string startDate = "";   //查询开始日期
        public string endDate = "";     //查询结束日期
        /// <summary>
        /// Range-wide bounds written by InitDayTime as text in the form "date time:seconds". The
        /// full-day pair bounds every service query. A meal pair stays empty when its
        /// business-hours entry is missing, and CalcOpenTableRate checks for that before parsing.
        /// </summary>
        public string startDateDay = "";//1天开始时间
        public string endDateDay = "";  //1天结束时间
        public string startDateAM = "";//开始时间
        public string endDateAM = "";//结束时间
        public string startDateNoon = "";//开始时间
        public string endDateNoon = "";//结束时间
        public string startDatePM = "";//开始时间
        public string endDatePM = "";//结束时间
        public string startDateMid = "";//开始时间
        public string endDateMid = "";//结束时间
        /// <summary>
        /// Inserted into the page title between the branch name and the word for report.
        /// </summary>
        public string reportType = "";      //报表类型

        /// <summary>
        /// Compared with BusinessHours.Name to find each period. A period only gets a real time
        /// window when a configured entry carries exactly this name.
        /// </summary>
        public const string FULL_DAY_NAME = "全天";
        public const string BREAKFAST_NAME = "早餐";
        public const string LUNCH_NAME = "中餐";
        public const string DINNER_NAME = "晚餐";
        public const string NIGHT_NAME = "夜宵";
        /// <summary>
        /// ItemName that GetItemDeposits gives to the deposit records it appends. Because of that,
        /// deposits show up as their own row in the payment-type pass.
        /// </summary>
        public const string DEPOSIT = "预定押金";

        /// <summary>
        /// Copied from the current branch in InitialWindowContent and passed unchanged into every
        /// PosService report query.
        /// </summary>
        private bool CanCalcBillingViaEndTime = false;//计算消费笔数时是否启用账单创建和结束时间段进行台账统计

        /// <summary>
        /// Per-period amounts and record counts for the 抹零 payment item. GetItemPaymentType adds to
        /// the amounts for each day and assigns the counts once after its day loop. CalcDiscount
        /// subtracts the amounts from the raw discount, and the totals block adds them back.
        /// </summary>
        private int g_BreakfastMolingCount = 0;//早餐折扣
        private float g_BreakfastMoling = 0;
        private int g_LunchMolingCount = 0;//中餐折扣
        private float g_LunchMoling = 0;
        private int g_DinnerMolingCount = 0;//晚餐折扣
        private float g_DinnerMoling = 0;
        private int g_NightMolingCount = 0;//夜宵折扣
        private float g_NightMoling = 0;
        private int g_DayMolingCount = 0;//每日折扣
        private float g_DayMoling = 0;

        /// <summary>
        /// Same pattern for the 免单 item. CalcDiscount also subtracts these counts from the counts
        /// of discounted bills.
        /// </summary>
        private int g_BreakfastFreeCount = 0;//早餐免单
        private float g_BreakfastFree = 0;
        private int g_LunchFreeCount = 0;//中餐免单
        private float g_LunchFree = 0;
        private int g_DinnerFreeCount = 0;//晚餐免单
        private float g_DinnerFree = 0;
        private int g_NightFreeCount = 0;//夜宵免单
        private float g_NightFree = 0;
        private int g_DayFreeCount = 0;//每日免单
        private float g_DayFree = 0;

        /// <summary>
        /// Same pattern for the 营销优惠 item. In CalcDiscount its count ends up added back to the
        /// discounted-bill count, because it sits inside the subtracted difference.
        /// </summary>
        private int g_BreakfastPromotionCount = 0;//早餐营销优惠
        private float g_BreakfastPromotion = 0;
        private int g_LunchPromotionCount = 0;//中餐营销优惠
        private float g_LunchPromotion = 0;
        private int g_DinnerPromotionCount = 0;//晚餐营销优惠
        private float g_DinnerPromotion = 0;
        private int g_NightPromotionCount = 0;//夜宵营销优惠
        private float g_NightPromotion = 0;
        private int g_DayPromotionCount = 0;//每日营销优惠
        private float g_DayPromotion = 0;

        /// <summary>
        /// Should-pay and paid sums per period. They are only accumulated inside CalcDiscount's day
        /// loop, from PaymentTotalList. They feed the before-discount and after-discount rows, the
        /// per-person average and the multi-day daily average. They stay zero whenever no
        /// payment-type records came back, because CalcDiscount is then never reached.
        /// </summary>
        private float g_payment_breakfast = 0;
        private float g_should_payment_breakfast = 0;
        private float g_payment_lunch = 0;
        private float g_should_payment_lunch = 0;
        private float g_payment_dinner = 0;
        private float g_should_payment_dinner = 0;
        private float g_payment_night = 0;
        private float g_should_payment_night = 0;
        private float g_payment_day = 0;
        private float g_should_payment_day = 0;

        /// <summary>
        /// Discount amounts, and the numbers of bills whose Payment differs from ShouldPayment, per
        /// period. CalcDiscount accumulates and then adjusts them.
        /// </summary>
        private float g_discount_breakfast = 0;
        private float g_discount_lunch = 0;
        private float g_discount_dinner = 0;
        private float g_discount_night = 0;
        private float g_discount_day = 0;
        private int g_discount_breakfast_cnt = 0;
        private int g_discount_lunch_cnt = 0;
        private int g_discount_dinner_cnt = 0;
        private int g_discount_night_cnt = 0;
        private int g_discount_day_cnt = 0;

        /// <summary>
        /// Bill counts per period, written through out parameters by BillReportCnt. They are the
        /// numerators of the attendance rate.
        /// </summary>
        private int _breakfastCount = 0;//早餐账单数    
        private int _lunchCount = 0;//中餐账单数    
        private int _dinnerCount = 0;//晚餐账单数    
        private int _nightCount = 0;//夜宵账单数  
        private int _dayCount = 0;//当前账单数 

        /// <summary>
        /// Sums of the customer column of the bill rows for each period. They are the divisors for
        /// per-person spending.
        /// </summary>
        private int _breakfastConstomCount = 0;//早餐客单数    
        private int _lunchCountConstomCount = 0;//中餐客单数    
        private int _dinnerCountConstomCount = 0;//晚餐客单数    
        private int _nightCountConstomCount = 0;//夜宵客单数  
        private int _dayCountConstomCount = 0;//当前客单数 


        /// <summary>
        /// Recreated on every ShowMessage call and invoked immediately.
        /// </summary>
        private UC.ControlHint.DelegateMessageTrigger messageTrigger;//消息提示框

        /// <summary>
        /// Ensures QueryReport runs only on the first load. The g_ amount accumulators are only
        /// ever added to, so a second run would add onto the first one's figures.
        /// </summary>
        private bool isFirstLoad = true;    //是否加载页面时候
        /// <summary>
        /// Rows bound to the grid and exported to Excel. They are appended in this order: payment
        /// types, signing units, the 抹零/营销优惠/免单 rows, the discount row, dish and package
        /// categories, the totals block, and the summary rates.
        /// </summary>
        List<Item> list = new List<Item>();
        /// <summary>
        /// Payment records for the whole range. GetItemPaymentByType replaces this list, and
        /// GetItemDeposits then appends deposit records to it, so the two calls must run in that
        /// order.
        /// </summary>
        private List<BusinessReportItemPayment> ItemPaymentByType = new List<BusinessReportItemPayment>();
        /// <summary>
        /// Category records. Dishes come from the query whose fourth argument is 0 and are matched
        /// by ItemName. Packages come from the query whose fourth argument is 1 and are matched by
        /// ItemId.
        /// </summary>
        private List<BusinessReportItemPayment> ItemPaymentByFood = new List<BusinessReportItemPayment>();
        private List<BusinessReportItemPayment> ItemPaymentByPackageFood = new List<BusinessReportItemPayment>();
        /// <summary>
        /// Bill records with StartTime, ShouldPayment and Payment, used by CalcDiscount.
        /// billInfoList is rebuilt from this list through a JSON round trip and is read only by
        /// CalcOpenTableRate.
        /// </summary>
        private List<BusinessReportBill> PaymentTotalList = new List<BusinessReportBill>();
        private List<BusinessReportBill> billInfoList = new List<BusinessReportBill>();
        /// <summary>
        /// Signing records. CalcSinging matches them by both ItemId and ItemName against the
        /// cooperation units.
        /// </summary>
        private List<BusinessReportItemPayment> ItemSigning = new List<BusinessReportItemPayment>();
        #endregion

        #region 构造函数 Methods
        /// <summary>
        /// startDate, endDate and reportType are public fields, so they must be assigned between
        /// construction and the Loaded event.
        /// </summary>
        public PageBusinessDayReport()
        {
            InitializeComponent();
        }

        #region BussinessLogic
        /// <summary>
        /// 页面加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageBusinessDayReport_Loaded(object sender, RoutedEventArgs e)
        {
            // The title shows one date when start and end are equal, and a "start - end" range
            // otherwise. The branch name falls back to empty text when there is no current branch.
            if (startDate.Equals(endDate))
            {
                reportTimeTitle.Text = Convert.ToDateTime(startDate).ToString("yyyy/MM/dd");
                reportTitle.Text = (PosClient.CurrentBranch == null ? "" : PosClient.CurrentBranch.Name) + " - " + reportType + "报表　";
            }
            else
            {
                reportTimeTitle.Text = Convert.ToDateTime(startDate).ToString("yyyy/MM/dd") + " - " + Convert.ToDateTime(endDate).ToString("yyyy/MM/dd");
                reportTitle.Text = (PosClient.CurrentBranch == null ? "" : PosClient.CurrentBranch.Name) + " - " + reportType + "报表　";
            }
            
            #region 初始化页面数据
            // Every fetch reads startDateDay and endDateDay, so the period strings must be built
            // before the query.
            InitialWindowContent();
            #endregion
            // Later Loaded events, such as the page being shown again, rebuild the titles and
            // period strings but skip QueryReport, so the existing rows stay as they are.
            isFirstLoad = false;
        }

        /// <summary>
        /// 初始化 数据
        /// </summary>
        private void InitialWindowContent()
        {
            // InitDayTime runs on every load and must come before QueryReport.
            // CanCalcBillingViaEndTime is also read before the fetches that pass it on.
            InitDayTime();
            CanCalcBillingViaEndTime = PosClient.CurrentBranch.CanCalcBillingViaEndTime;
            if (isFirstLoad)
            {
                QueryReport();
                
            }
        }

        /// <summary>
        /// 初始化时间段
        /// </summary>
        private void InitDayTime()
        {
            #region 设置日期
            // Each meal window runs from StartTime on startDate to EndTime on endDate shifted by
            // DaysAfter, so it spans the whole range. Example: StartTime 07:00, EndTime 10:30 and
            // DaysAfter 0 give "<startDate> 07:00:00" to "<endDate> 10:30:59". DaysAfter 1 moves
            // the end to the day after endDate. A missing entry leaves both strings as they were.
            var am = PosClient.BusinessHoursList.FirstOrDefault(n => n.Name == BREAKFAST_NAME);
            if (am!=null)
            {
                var end = DateTime.Parse(endDate);
                startDateAM = string.Format("{0} {1}:00", startDate, am.StartTime);
                endDateAM = string.Format("{0} {1}:59", end.AddDays(am.DaysAfter).ToString("yyyy-MM-dd"), am.EndTime);
            }

            var noon = PosClient.BusinessHoursList.FirstOrDefault(n => n.Name == LUNCH_NAME);
            if (noon != null)
            {
                var end = DateTime.Parse(endDate);
                startDateNoon = string.Format("{0} {1}:00", startDate, noon.StartTime);
                endDateNoon = string.Format("{0} {1}:59", end.AddDays(noon.DaysAfter).ToString("yyyy-MM-dd"), noon.EndTime);
            }

            var pm = PosClient.BusinessHoursList.FirstOrDefault(n => n.Name == DINNER_NAME);
            if (pm != null)
            {
                var end = DateTime.Parse(endDate);
                startDatePM = string.Format("{0} {1}:00", startDate, pm.StartTime);
                endDatePM = string.Format("{0} {1}:59", end.AddDays(pm.DaysAfter).ToString("yyyy-MM-dd"), pm.EndTime);
            }

            var mid = PosClient.BusinessHoursList.FirstOrDefault(n => n.Name == NIGHT_NAME);
            if (mid != null)
            {
                var end = DateTime.Parse(endDate);
                startDateMid = string.Format("{0} {1}:00", startDate, mid.StartTime);
                endDateMid = string.Format("{0} {1}:59", end.AddDays(mid.DaysAfter).ToString("yyyy-MM-dd"), mid.EndTime);
            }

            // Without a full-day entry, the window falls back to midnight of startDate through
            // 23:59:59 of endDate. With one, it follows the same StartTime/EndTime/DaysAfter rule
            // as the meals.
            var day = PosClient.BusinessHoursList.FirstOrDefault(n => n.Name == FULL_DAY_NAME);
            var endDay = DateTime.Parse(endDate);
            if (day == null)
            {
                startDateDay = string.Format("{0} 00:00:00", startDate);
                endDateDay = string.Format("{0} 23:59:59", endDay.AddDays(0).ToString("yyyy-MM-dd"));
                return;
            }

            startDateDay = string.Format("{0} {1}:00", startDate, day.StartTime);
            endDateDay = string.Format("{0} {1}:59", endDay.AddDays(day.DaysAfter).ToString("yyyy-MM-dd"), day.EndTime);
            if (null == startDateDay || null == endDateDay)
            {
                startDateDay = string.Format("{0} 00:00:00", startDate);
                endDateDay = string.Format("{0} 23:59:59", endDay.AddDays(day.DaysAfter).ToString("yyyy-MM-dd"));
            }
            #endregion
        }

        /// <summary>
        /// 在指定的业务时间段内计算业务开始和结束时间
        /// </summary>
        /// <param name="dayType"></param>
        /// <param name="day"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        private void GetBusinessTime(string dayType, DateTime day, out DateTime from, out DateTime to)
        {
            // Builds one day's window for the named period: it starts at StartTime on day and ends
            // at EndTime plus ":59" on day shifted by DaysAfter. Callers treat both bounds as
            // inclusive. Example: a night period from 22:00 to 02:00 with DaysAfter 1 on day D
            // gives D 22:00:00 to D+1 02:00:59.
            var time = PosClient.BusinessHoursList.FirstOrDefault(n => n.Name == dayType);
            if (time == null)
            {
                // With no configured period, both bounds become DateTime.MinValue. The callers'
                // range filters then match no ordinary record, and that period sums to zero.
                from = Convert.ToDateTime(null);
                to = Convert.ToDateTime(null);
                return;
            }
            var startDay = day;
            from = DateTime.Parse(String.Format("{0} {1}:00", day.ToString("yyyy-MM-dd"), time.StartTime));
            to = DateTime.Parse(String.Format("{0} {1}:59", startDay.AddDays(time.DaysAfter).ToString("yyyy-MM-dd"), time.EndTime));
        }

        /// <summary>
        /// 转换成营业时间的时间，比如14号7点早餐的结束时间应该是15号的11点59分
        /// </summary>
        /// <param name="businessHourses"></param>
        /// <param name="dateTime">14</param>
        /// <param name="businessType">早餐</param>
        /// <param name="isStartTime">是否开始时间</param>
        /// <returns></returns>
        private DateTime ConverToBusinessTime(List<BusinessHours> businessHourses, DateTime dateTime, string businessType, bool isStartTime)
        {
            // Maps a record's own timestamp to the window of the named period on that record's
            // calendar day. GetBillReportCnt calls it for both bounds of every row it checks. The
            // end bound here uses ":00" seconds, whereas GetBusinessTime uses ":59".
            DateTime dt;
            var temp = businessHourses.FirstOrDefault(c => c.Name.Equals(businessType));
            // Without a matching entry, both bounds default to 00:00 on the record's day, so only
            // a record stamped exactly at midnight falls inside the window.
            var time = "00:00";
            if (isStartTime)
            {
                if (temp != null)
                {
                    time = temp.StartTime;
                }

                dt = Convert.ToDateTime(string.Format("{0} {1}:00", dateTime.ToString("yyyy-MM-dd"), time));
            }
            else
            {
                // Example: a record at D 08:15 with breakfast from 07:00 to 10:30 and DaysAfter 0
                // gives the bounds D 07:00:00 and D 10:30:00, so the record counts as breakfast.
                var date = dateTime.ToString("yyyy-MM-dd");
                if (temp != null)
                {
                    time = temp.EndTime;
                    date = dateTime.AddDays(temp.DaysAfter).ToString("yyyy-MM-dd");
                }

                dt = Convert.ToDateTime(string.Format("{0} {1}:00", date, time));
            }

            return dt;
        }

        /// <summary>
        /// 查询报表
        /// </summary>
        private void QueryReport()
        {
            // myStep names the stage in progress so the catch block can log where the query
            // stopped. GetItemCategory and GetItemTotalReprot overwrite it through out parameters
            // with finer stage names.
            var myStep = string.Empty;
            try
            {
                myStep = "获取付款方式营业数据";
                // The fetches come first, and the compute steps after them only read the cached
                // lists. GetItemPaymentByType replaces the payment list, and GetItemDeposits must
                // follow it because it appends to that list.
                GetItemPaymentByType();

                myStep = "获取未消费预订金数据";
                GetItemDeposits();

                myStep = "获取菜品分类营业数据";
                GetItemPaymentByFoodCategory();

                myStep = "获取套餐分类营业数据";
                GetItemPaymentByPackageFoodCategory();

                myStep = "获取账单营业数据";
                GetPaymentTotal();

                myStep = "获取签单营业数据";
                GetItemPaymentSigning();

                myStep = "获取总桌台数";
                CalcTotalTable();

                myStep = "清空";
                // The row list starts empty before the compute steps append to it.
                list.Clear();

                //计算每种付款方式数据
                myStep = "计算每种付款方式数据";
                // Must run before the totals. It fills the 抹零/免单/营销优惠 accumulators and, through
                // CalcDiscount, the should-pay and paid sums that GetItemTotalReprot and
                // CalcSummary print.
                GetItemPaymentType();

                //计算每种分类数据
                myStep = "计算每种分类数据";
                GetItemCategory(out myStep);

                //计算总计
                myStep = "计算总计数据";
                GetItemTotalReprot(out myStep);
                myStep = "显示";
                // The grid is bound only after every row is in place. When an exception occurs,
                // the grid is not bound and a warning is shown instead.
                dgDayReport.ItemsSource = list;

            }
            catch (Exception e)
            {
                // An exception in any stage ends the whole query. The log line carries the stage
                // name followed by the exception message.
                LogHelper.Error("查询营业报表错误@" + myStep + e.Message);
                ShowMessage("查询报表错误，请重试。", true);
            }
        }

        /// <summary>
        /// 折扣统计
        /// 结算总额-支付总额=折扣总额
        /// </summary>
        /// <param name="list"></param>
        private void CalcDiscount(List<Item> list)
        {
            // Label for the discount row.
            const string sumName = "折扣";
            #region 计算应收总金额
            if (true)
            {
                // Walks each calendar day from startDate to endDate inclusive. For each day it
                // builds that day's windows and filters PaymentTotalList by bill StartTime.
                var start = DateTime.Parse(startDate);
                var end = DateTime.Parse(endDate);
                while (start <= end)
                {
                    DateTime _startDateDay = DateTime.Now;
                    DateTime _endDateDay = DateTime.Now;
                    DateTime _startDateAM = DateTime.Now;
                    DateTime _endDateAM = DateTime.Now;
                    DateTime _startDateNoon = DateTime.Now;
                    DateTime _endDateNoon = DateTime.Now;
                    DateTime _startDatePM = DateTime.Now;
                    DateTime _endDatePM = DateTime.Now;
                    DateTime _startDateMid = DateTime.Now;
                    DateTime _endDateMid = DateTime.Now;

                    GetBusinessTime(BREAKFAST_NAME, start, out _startDateAM, out _endDateAM);
                    GetBusinessTime(LUNCH_NAME, start, out _startDateNoon, out _endDateNoon);
                    GetBusinessTime(DINNER_NAME, start, out _startDatePM, out _endDatePM);
                    GetBusinessTime(NIGHT_NAME, start, out _startDateMid, out _endDateMid);
                    GetBusinessTime(FULL_DAY_NAME, start, out _startDateDay, out _endDateDay);

                    //计算应收折前金额
                    var d_should_payment_breakfast = PaymentTotalList.Where(t => t.StartTime >= _startDateAM && t.StartTime <= _endDateAM).Sum(s => s.ShouldPayment);
                    var d_payment_breakfast = PaymentTotalList.Where(t => t.StartTime >= _startDateAM && t.StartTime <= _endDateAM).Sum(s => s.Payment);
                    // A bill counts as discounted when its Payment differs from its ShouldPayment
                    // in either direction.
                    var breakFastCnt = PaymentTotalList.Count(t => t.StartTime >= _startDateAM && t.StartTime <= _endDateAM && t.Payment != t.ShouldPayment);
                    g_should_payment_breakfast += d_should_payment_breakfast;
                    g_payment_breakfast += d_payment_breakfast;

                    var d_should_payment_lunch = PaymentTotalList.Where(t => t.StartTime >= _startDateNoon && t.StartTime <= _endDateNoon).Sum(s => s.ShouldPayment);
                    var d_payment_lunch = PaymentTotalList.Where(t => t.StartTime >= _startDateNoon && t.StartTime <= _endDateNoon).Sum(s => s.Payment);
                    var lunchCnt = PaymentTotalList.Count(t => t.StartTime >= _startDateNoon && t.StartTime <= _endDateNoon && t.Payment != t.ShouldPayment);
                    g_should_payment_lunch += d_should_payment_lunch;
                    g_payment_lunch += d_payment_lunch;

                    var d_should_payment_dinner = PaymentTotalList.Where(t => t.StartTime >= _startDatePM && t.StartTime <= _endDatePM).Sum(s => s.ShouldPayment);
                    var d_payment_dinner = PaymentTotalList.Where(t => t.StartTime >= _startDatePM && t.StartTime <= _endDatePM).Sum(s => s.Payment);
                    var dinnerCnt = PaymentTotalList.Count(t => t.StartTime >= _startDatePM && t.StartTime <= _endDatePM && t.Payment != t.ShouldPayment);
                    g_should_payment_dinner += d_should_payment_dinner;
                    g_payment_dinner += d_payment_dinner;

                    var d_should_payment_night = PaymentTotalList.Where(t => t.StartTime >= _startDateMid && t.StartTime <= _endDateMid).Sum(s => s.ShouldPayment);
                    var d_payment_night = PaymentTotalList.Where(t => t.StartTime >= _startDateMid && t.StartTime <= _endDateMid).Sum(s => s.Payment);
                    var nightCnt = PaymentTotalList.Count(t => t.StartTime >= _startDateMid && t.StartTime <= _endDateMid && t.Payment != t.ShouldPayment);
                    g_should_payment_night += d_should_payment_night;
                    g_payment_night += d_payment_night;

                    var d_should_payment_day = PaymentTotalList.Where(t => t.StartTime >= _startDateDay && t.StartTime <= _endDateDay).Sum(s => s.ShouldPayment);
                    var d_payment_day = PaymentTotalList.Where(t => t.StartTime >= _startDateDay && t.StartTime <= _endDateDay).Sum(s => s.Payment);
                    var dayCnt = PaymentTotalList.Count(t => t.StartTime >= _startDateDay && t.StartTime <= _endDateDay && t.Payment != t.ShouldPayment);
                    g_should_payment_day += d_should_payment_day;
                    g_payment_day += d_payment_day;

                    //Linq折扣合计
                    g_discount_breakfast += d_should_payment_breakfast - d_payment_breakfast;
                    g_discount_lunch += d_should_payment_lunch - d_payment_lunch;
                    g_discount_dinner += d_should_payment_dinner - d_payment_dinner;
                    g_discount_night += d_should_payment_night - d_payment_night;
                    g_discount_day += d_should_payment_day - d_payment_day;

                    g_discount_breakfast_cnt += breakFastCnt;
                    g_discount_lunch_cnt += lunchCnt;
                    g_discount_dinner_cnt += dinnerCnt;
                    g_discount_night_cnt += nightCnt;
                    g_discount_day_cnt += dayCnt;

                    start = start.AddDays(1);
                }
            }
            #endregion

            //判断是否够抹零或者免单或者优惠数量
            g_discount_breakfast_cnt -= g_BreakfastFreeCount - g_BreakfastPromotionCount;
            g_discount_lunch_cnt -= g_LunchFreeCount - g_LunchPromotionCount;
            g_discount_dinner_cnt -= g_DinnerFreeCount - g_DinnerPromotionCount;
            g_discount_night_cnt -= g_NightFreeCount - g_NightPromotionCount;
            g_discount_day_cnt -= g_DayFreeCount - g_DayPromotionCount;
            //折扣处理
            g_discount_breakfast = g_discount_breakfast - g_BreakfastMoling - g_BreakfastFree- g_BreakfastPromotion;
            g_discount_lunch = g_discount_lunch - g_LunchMoling - g_LunchFree- g_LunchPromotion;
            g_discount_dinner = g_discount_dinner - g_DinnerMoling - g_DinnerFree- g_DinnerPromotion;
            g_discount_night = g_discount_night - g_NightMoling - g_NightFree- g_NightPromotion;
            g_discount_day = g_discount_day - g_DayMoling - g_DayFree- g_DayPromotion;

            // The row is added only when the full-day discount is positive. The meal columns are
            // written as computed, even when they are negative.
            if (g_discount_day > 0)
            {
                list.Add(new Item
                {
                    SumName = sumName,
                    BreakfastAmount = g_discount_breakfast,
                    BreakfastCount = g_discount_breakfast_cnt,
                    LunchAmount = g_discount_lunch,
                    LunchCount = g_discount_lunch_cnt,
                    DinnerAmount = g_discount_dinner,
                    DinnerCount = g_discount_dinner_cnt,
                    NightAmount = g_discount_night,
                    NightCount = g_discount_night_cnt,
                    DayAmount = g_discount_day,
                    DayCount = g_discount_day_cnt,
                    SubType = 1
                });
            }
        }

        /// <summary>
        /// 签单统计
        /// </summary>
        /// <param name="list"></param>
        private void CalcSinging(List<Item> list)
        {
            // Returns without adding rows when there are no payment-type records.
            if (ItemPaymentByType.Count <= 0)
            {
                return;
            }

            // Only cooperation units with at least one signing record that has the same Id and the
            // same Name are reported.
            var temp = PosClient.PosService.GetAllCooperation();
            var all = temp.Where(o => ItemSigning.Count(j => j.ItemId == o.Id && j.ItemName == o.Name) > 0).ToList();
            foreach (var c in all)
            {
                var sumName = c.Name;

                // For each day, the full-day sum is computed first. The meal windows are queried
                // only on days where that sum is nonzero.
                var start = DateTime.Parse(startDate);
                var end = DateTime.Parse(endDate);
                float brTotalAmount = 0;
                int brTotalCount = 0;

                float lunchAmount = 0;
                int lunchCount = 0;

                float dinnerAmount = 0;
                int dinnerCount = 0;

                float nightAmount = 0;
                int nightCount = 0;

                float dayAmount = 0;
                int dayCount = 0;
                while (start <= end)
                {
                    DateTime _startDateDay = DateTime.Now;
                    DateTime _endDateDay = DateTime.Now;
                    DateTime _startDateAM = DateTime.Now;
                    DateTime _endDateAM = DateTime.Now;
                    DateTime _startDateNoon = DateTime.Now;
                    DateTime _endDateNoon = DateTime.Now;
                    DateTime _startDatePM = DateTime.Now;
                    DateTime _endDatePM = DateTime.Now;
                    DateTime _startDateMid = DateTime.Now;
                    DateTime _endDateMid = DateTime.Now;

                    GetBusinessTime(BREAKFAST_NAME, start, out _startDateAM, out _endDateAM);
                    GetBusinessTime(LUNCH_NAME, start, out _startDateNoon, out _endDateNoon);
                    GetBusinessTime(DINNER_NAME, start, out _startDatePM, out _endDatePM);
                    GetBusinessTime(NIGHT_NAME, start, out _startDateMid, out _endDateMid);
                    GetBusinessTime(FULL_DAY_NAME, start, out _startDateDay, out _endDateDay);

                    var dayAmount_temp = 0f;
                    var dayCount_temp = 0;
                    GetPaymentSubTotalBySigning(c.Id, sumName, out dayAmount_temp, out dayCount_temp, _startDateDay, _endDateDay);

                    if (!dayAmount_temp.Equals(0))
                    {
                        var breakfastAmount_temp = 0f;
                        var breakfastCount_temp = 0;
                        GetPaymentSubTotalBySigning(c.Id, sumName, out breakfastAmount_temp, out breakfastCount_temp, _startDateAM, _endDateAM);

                        var lunchAmount_temp = 0f;
                        var lunchCount_temp = 0;
                        GetPaymentSubTotalBySigning(c.Id, sumName, out lunchAmount_temp, out lunchCount_temp, _startDateNoon, _endDateNoon);

                        var dinnerAmount_temp = 0f;
                        var dinnerCount_temp = 0;
                        GetPaymentSubTotalBySigning(c.Id, sumName, out dinnerAmount_temp, out dinnerCount_temp, _startDatePM, _endDatePM);

                        var nightAmount_temp = 0f;
                        var nightCount_temp = 0;
                        GetPaymentSubTotalBySigning(c.Id, sumName, out nightAmount_temp, out nightCount_temp, _startDateMid, _endDateMid);

                        brTotalAmount += breakfastAmount_temp;
                        brTotalCount += breakfastCount_temp;

                        lunchAmount += lunchAmount_temp;
                        lunchCount += lunchCount_temp;

                        dinnerAmount += dinnerAmount_temp;
                        dinnerCount += dinnerCount_temp;

                        nightAmount += nightAmount_temp;
                        nightCount += nightCount_temp;

                        dayAmount += dayAmount_temp;
                        dayCount += dayCount_temp;
                    }

                    start = start.AddDays(1);
                }

                // A unit gets a row only when its total over the whole range is nonzero.
                if (!dayAmount.Equals(0))
                {
                    list.Add(new Item
                    {
                        SumName = sumName,
                        LunchAmount = lunchAmount,
                        LunchCount = lunchCount,
                        DinnerAmount = dinnerAmount,
                        DinnerCount = dinnerCount,
                        NightAmount = nightAmount,
                        NightCount = nightCount,
                        DayAmount = dayAmount,
                        DayCount = dayCount,
                        SubType= 0
                    });
                }
            }
        }

        /// <summary>
        /// 获取付款方式营业额
        /// </summary>
        /// <returns></returns>
        private List<BusinessReportItemPayment> GetItemPaymentByType()
        {
            // Queries the whole range in one call using the full-day bounds, and per-day slicing
            // happens later in memory. A null or empty result keeps the previous list.
            var result = PosClient.PosService.GetPaymentList(Convert.ToDateTime(startDateDay), Convert.ToDateTime(endDateDay), (int)OrderFormListType.Business, CanCalcBillingViaEndTime);
            if (result != null && result.Count > 0)
            {
                ItemPaymentByType.Clear();
                ItemPaymentByType = result;    
            }

            return ItemPaymentByType;
        }

        /// <summary>
        /// 获取未消费预订金
        /// </summary>
        /// <returns></returns>
        private List<BusinessReportItemPayment> GetItemDeposits()
        {
            DateTime _startDateDay = DateTime.Now;
            DateTime _endDateDay = DateTime.Now;

            var startDate1 = DateTime.Parse(startDate);
            var endDate1 = DateTime.Parse(endDate);
            // The window comes from the full-day period on startDate alone. Without a full-day
            // entry, both bounds are DateTime.MinValue.
            GetBusinessTime(FULL_DAY_NAME, startDate1, out _startDateDay, out _endDateDay);

            var result = PosClient.PosService.GetBooksByDate(_startDateDay, _endDateDay, 0, 0);
            if (result != null)
            {
                // Reservations in states 2 and 3 are dropped. Each remaining deposit becomes a
                // payment record stamped with its creation time, with the amount converted through
                // its string form.
                result = result.Where(o => o.State != 2 && o.State != 3).ToList();
                foreach (var item in result)
                {
                    ItemPaymentByType.Add(new BusinessReportItemPayment
                    {
                        StartTime = item.CreateTime,
                        ItemName = DEPOSIT,
                        ItemValue = float.Parse(item.AntecedentMoney.ToString())
                    });
                }
               
            }

            return ItemPaymentByType;
        }

        /// <summary>
        /// 获取菜品类别营业额
        /// </summary>
        /// <returns></returns>
        private List<BusinessReportItemPayment> GetItemPaymentByFoodCategory()
        {
            // The fourth argument is 0 here and 1 in the package query below. A null or empty
            // result keeps the previous list.
            var result = PosClient.PosService.GetPaymentListByCategory(Convert.ToDateTime(startDateDay), Convert.ToDateTime(endDateDay), (int)OrderFormListType.Business, 0, CanCalcBillingViaEndTime);
            if (result != null && result.Count > 0)
            {
                ItemPaymentByFood.Clear();
                ItemPaymentByFood = result;
            }

            return ItemPaymentByFood;
        }

        /// <summary>
        /// 获取套餐类别营业额
        /// </summary>
        /// <returns></returns>
        private List<BusinessReportItemPayment> GetItemPaymentByPackageFoodCategory()
        {
            var result = PosClient.PosService.GetPaymentListByCategory(Convert.ToDateTime(startDateDay), Convert.ToDateTime(endDateDay), (int)OrderFormListType.Business, 1, CanCalcBillingViaEndTime);
            if (result != null && result.Count > 0)
            {
                ItemPaymentByPackageFood.Clear();
                ItemPaymentByPackageFood = result;
            }

            return ItemPaymentByPackageFood;
        }

        /// <summary>
        /// 获取账单营业额
        /// </summary>
        /// <returns></returns>
        private List<BusinessReportBill> GetPaymentTotal()
        {
            // A null or empty result keeps the previous bill list.
            var result = PosClient.PosService.GetPaymentTotal(Convert.ToDateTime(startDateDay), Convert.ToDateTime(endDateDay), (int)OrderFormListType.Business, CanCalcBillingViaEndTime);
            if (result != null && result.Count > 0)
            {
                PaymentTotalList.Clear();
                PaymentTotalList = result;
            }

            // billInfoList is rebuilt by serialising PaymentTotalList and parsing the text back.
            // If serialisation yields nothing, billInfoList keeps its previous value.
            var json = JSON.Stringify(PaymentTotalList);
            if (!string.IsNullOrEmpty(json))
            {
                billInfoList = JSON.Parse<List<BusinessReportBill>>(json);
            }

            return PaymentTotalList;
        }
        /// <summary>
        /// 获取这一天某个时段的付款营业额
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        private float GetPaymentTotal(string from, string to)
        {
            // Sums Payment over the bills in the window, or returns 0 when the service returns
            // null or nothing. Within this page, only CalcAvgDay calls it.
            var result = PosClient.PosService.GetPaymentTotal(Convert.ToDateTime(from), Convert.ToDateTime(to), (int)OrderFormListType.Business, CanCalcBillingViaEndTime);
            if (result != null && result.Count > 0)
            {
                var total = 0f;
                foreach (var item in result)
                {
                    total += item.Payment;
                }
                return total;
            }

            return 0f;
        }

        /// <summary>
        /// 获取单位签单营业额
        /// </summary>
        /// <returns></returns>
        private List<BusinessReportItemPayment> GetItemPaymentSigning()
        {

            // A null or empty result keeps the previous signing list.
            var result = PosClient.PosService.GetPaymentListBySign(Convert.ToDateTime(startDateDay), Convert.ToDateTime(endDateDay), (int)OrderFormListType.Business, CanCalcBillingViaEndTime);
            if (result != null && result.Count > 0)
            {
                ItemSigning.Clear();
                ItemSigning = result;
            }
      
            return ItemSigning;
        }

        /// <summary>
        /// 计算每种付款方式数据
        /// </summary>
        private void GetItemPaymentType()
        {
            // When no payment-type records exist, nothing is added here. That includes the
            // signing, 抹零, 营销优惠, 免单 and discount rows, which are all produced below.
            if (ItemPaymentByType.Count > 0)
            {
                // One pass over the whole range for each distinct payment item name.
                List<string> itemNameList = ItemPaymentByType.Select(t => t.ItemName).Distinct().ToList();
                //补回现金
                if (itemNameList.Contains("预付金") && !itemNameList.Contains("现金"))
                {
                    itemNameList.Add("现金");
                }
                foreach (var itemName in itemNameList)
                {
                    var step = DateTime.Parse(startDate);
                    var end = DateTime.Parse(endDate);
                    var brTotalAmount = 0F;
                    var brTotalCount = 0;
                    var _lunchAmount = 0F;
                    var _lunchCount = 0;
                    var _dinnerAmount = 0F;
                    var _dinnerCount = 0;
                    var _nightAmount = 0F;
                    var _nightCount = 0;
                    var _dayAmount = 0F;
                    var _dayCount = 0;
                    while (step <= end)
                    {
                        DateTime _startDateDay = DateTime.Now;
                        DateTime _endDateDay = DateTime.Now;
                        DateTime _startDateAM = DateTime.Now;
                        DateTime _endDateAM = DateTime.Now;
                        DateTime _startDateNoon = DateTime.Now;
                        DateTime _endDateNoon = DateTime.Now;
                        DateTime _startDatePM = DateTime.Now;
                        DateTime _endDatePM = DateTime.Now;
                        DateTime _startDateMid = DateTime.Now;
                        DateTime _endDateMid = DateTime.Now; 
                        //设置对应的营业期时间段
                        GetBusinessTime(BREAKFAST_NAME, step, out _startDateAM, out _endDateAM);
                        GetBusinessTime(LUNCH_NAME, step, out _startDateNoon, out _endDateNoon);
                        GetBusinessTime(DINNER_NAME, step, out _startDatePM, out _endDatePM);
                        GetBusinessTime(NIGHT_NAME, step, out _startDateMid, out _endDateMid);
                        GetBusinessTime(FULL_DAY_NAME, step, out _startDateDay, out _endDateDay);

                        var dynamicAmount_temp = 0F;
                        var dayCount_temp = 0;
                        //计算每日的付款方式小计（非折前）
                        GetPaymentSubTotalByType(itemName, out dynamicAmount_temp, out dayCount_temp, _startDateDay, _endDateDay);

                        //计算各营业期对应的付款方式小计（非折前）
                        var dynamicAmount = 0F; var dynamicCount = 0;
                        GetPaymentSubTotalByType(itemName, out dynamicAmount, out dynamicCount, _startDateAM, _endDateAM);

                        var lunchAmount = 0F; var lunchCount = 0;
                        GetPaymentSubTotalByType(itemName, out lunchAmount, out lunchCount, _startDateNoon, _endDateNoon);

                        var dinnerAmount = 0F; var dinnerCount = 0;
                        GetPaymentSubTotalByType(itemName, out dinnerAmount, out dinnerCount, _startDatePM, _endDatePM);

                        var nightAmount = 0F; var nightCount = 0;
                        GetPaymentSubTotalByType(itemName, out nightAmount, out nightCount, _startDateMid, _endDateMid);

                        // Each window's cash gains 预付金 minus 找零. Example: 100 in breakfast cash,
                        // 50 in 预付金 and 20 in 找零 give 130.
                        if (itemName == "现金")
                        {
                            //计算找零
                            var deposit1 = GetPaymentSubTotalByType("预付金", _startDateAM, _endDateAM);
                            var deposit2 = GetPaymentSubTotalByType("预付金", _startDateNoon, _endDateNoon);
                            var deposit3 = GetPaymentSubTotalByType("预付金", _startDatePM, _endDatePM);
                            var deposit4 = GetPaymentSubTotalByType("预付金", _startDateMid, _endDateMid);
                            var deposit = GetPaymentSubTotalByType("预付金", _startDateDay, _endDateDay);


                            var change1 = GetPaymentSubTotalByType("找零", _startDateAM, _endDateAM);
                            var change2 = GetPaymentSubTotalByType("找零", _startDateNoon, _endDateNoon);
                            var change3 = GetPaymentSubTotalByType("找零", _startDatePM, _endDatePM);
                            var change4 = GetPaymentSubTotalByType("找零", _startDateMid, _endDateMid);
                            var change = GetPaymentSubTotalByType("找零", _startDateDay, _endDateDay);

                            dynamicAmount += deposit1 - change1;
                            lunchAmount += deposit2 - change2;
                            dinnerAmount += deposit3 - change3;
                            nightAmount += deposit4 - change4;
                            dynamicAmount_temp += deposit - change;
                        }
                        else if (itemName == "抹零")
                        {
                            g_BreakfastMoling += dynamicAmount;
                            g_LunchMoling += lunchAmount;
                            g_DinnerMoling += dinnerAmount;
                            g_NightMoling += nightAmount;
                            g_DayMoling += dynamicAmount_temp;
                        }
                        else if (itemName == "免单")
                        {
                            g_BreakfastFree += dynamicAmount;
                            g_LunchFree += lunchAmount;
                            g_DinnerFree += dinnerAmount;
                            g_NightFree += nightAmount;
                            g_DayFree += dynamicAmount_temp;
                        }
                        //营销优惠
                        else if (itemName == "营销优惠")
                        {
                            g_BreakfastPromotion += dynamicAmount;
                            g_LunchPromotion += lunchAmount;
                            g_DinnerPromotion += dinnerAmount;
                            g_NightPromotion += nightAmount;
                            g_DayPromotion += dynamicAmount_temp;
                        }
                        else if (itemName == "签单" || itemName == "预付金" || itemName == "找零")
                        {
                            //上面统计过了
                            dynamicAmount_temp = 0f;
                            dayCount_temp = 0;
                        }

                        brTotalAmount += dynamicAmount;
                        brTotalCount += dynamicCount;

                        _lunchAmount += lunchAmount;
                        _lunchCount += lunchCount;

                        _dinnerAmount += dinnerAmount;
                        _dinnerCount += dinnerCount;

                        _nightAmount += nightAmount;
                        _nightCount += nightCount;

                        _dayAmount += dynamicAmount_temp;
                        _dayCount += dayCount_temp;

                        step = step.AddDays(1);
                    }//循环营业期
                    // Items whose range total is zero produce nothing, and their counts are not
                    // assigned either.
                    if (!_dayAmount.Equals(0))
                    {
                        // For the three special items, the counts are taken once from the range
                        // totals, and continue skips the ordinary row.
                        if (itemName.Equals("抹零"))
                        {
                            g_BreakfastMolingCount = brTotalCount;
                            g_LunchMolingCount = _lunchCount;
                            g_DinnerMolingCount = _dinnerCount;
                            g_NightMolingCount = _nightCount;
                            g_DayMolingCount = _dayCount;
                            continue;
                        }
                        if (itemName.Equals("免单"))
                        {
                            g_BreakfastFreeCount = brTotalCount;
                            g_LunchFreeCount = _lunchCount;
                            g_DinnerFreeCount = _dinnerCount;
                            g_NightFreeCount = _nightCount;
                            g_DayFreeCount = _dayCount;
                            continue;
                        }
                        if (itemName.Equals("营销优惠"))
                        {
                            g_BreakfastPromotionCount = brTotalCount;
                            g_LunchPromotionCount = _lunchCount;
                            g_DinnerPromotionCount = _dinnerCount;
                            g_NightPromotionCount = _nightCount;
                            g_DayPromotionCount = _dayCount;
                            continue;
                        }
                        list.Add(new Item
                        {
                            SumName = itemName,
                            BreakfastAmount = brTotalAmount,
                            BreakfastCount = brTotalCount,
                            LunchAmount = _lunchAmount,
                            LunchCount = _lunchCount,
                            DinnerAmount = _dinnerAmount,
                            DinnerCount = _dinnerCount,
                            NightAmount = _nightAmount,
                            NightCount = _nightCount,
                            DayAmount = _dayAmount,
                            DayCount = _dayCount,
                            SubType = 0
                        });
                    }
                }//循环付款方式
                // Signing rows follow the payment-type rows, and then come 抹零, 营销优惠, 免单 and the
                // discount row.
                CalcSinging(list);//签单统计
                // Each special row is added only when its full-day total over the range is
                // nonzero.
                if (!g_DayMoling.Equals(0))
                {
                    list.Add(new Item
                    {
                        SumName = "抹零",
                        BreakfastAmount = g_BreakfastMoling,
                        BreakfastCount = g_BreakfastMolingCount,
                        LunchAmount = g_LunchMoling,
                        LunchCount = g_LunchMolingCount,
                        DinnerAmount = g_DinnerMoling,
                        DinnerCount = g_DinnerMolingCount,
                        NightAmount = g_NightMoling,
                        NightCount = g_NightMolingCount,
                        DayAmount = g_DayMoling,
                        DayCount = g_DayMolingCount,
                        SubType = 1
                    });
                }       
                
                if (!g_DayPromotion.Equals(0))
                {
                    list.Add(new Item
                    {
                        SumName = "营销优惠",
                        BreakfastAmount = g_BreakfastPromotion,
                        BreakfastCount = g_BreakfastPromotionCount,
                        LunchAmount = g_LunchPromotion,
                        LunchCount = g_LunchPromotionCount,
                        DinnerAmount = g_DinnerPromotion,
                        DinnerCount = g_DinnerPromotionCount,
                        NightAmount = g_NightPromotion,
                        NightCount = g_NightPromotionCount,
                        DayAmount = g_DayPromotion,
                        DayCount = g_DayPromotionCount,
                        SubType = 1
                    });
                }         
                
                if (!g_DayFree.Equals(0))
                {
                    list.Add(new Item
                    {
                        SumName = "免单",
                        BreakfastAmount = g_BreakfastFree,
                        BreakfastCount = g_BreakfastFreeCount,
                        LunchAmount = g_LunchFree,
                        LunchCount = g_LunchFreeCount,
                        DinnerAmount = g_DinnerFree,
                        DinnerCount = g_DinnerFreeCount,
                        NightAmount = g_NightFree,
                        NightCount = g_NightFreeCount,
                        DayAmount = g_DayFree,
                        DayCount = g_DayFreeCount,
                        SubType = 1
                    });                  
                }
                CalcDiscount(list);//折扣统计
            }
        }

        /// <summary>
        /// 计算每种分类数据
        /// </summary>
        private void GetItemCategory(out string myStep)
        {

            //合计分类数量。 一定是先菜后套餐
            var dishCategory = PosClient.PosService.GetDishCategoryList();
            // The category list is fetched once and split by IsPackage. Dish categories are
            // processed before package categories.
            myStep = "计算每种菜品分类数据";
            if (ItemPaymentByFood.Count > 0)
            {
                //合计菜的数量
                var dish = dishCategory.Where(c => !c.IsPackage);


                if (dish != null && dish.Any())
                {
                    foreach (var d in dish)
                    {
                        var sumName = d.Name;
                        //小计各同名菜品数量并显示
                        if (list.Where(o => o.SumName.Equals(sumName)).Count() > 0)
                        {
                            continue;
                        }
                        var step = DateTime.Parse(startDate);
                        var end = DateTime.Parse(endDate);
                        var daily_day_breakfastAmount = 0f;//营业日早餐小计
                        var daily_day_lunchAmount = 0f;//营业日中餐小计
                        var daily_day_dinnerAmount = 0f;//营业日晚餐小计
                        var daily_day_nightAmount = 0f;//营业日夜宵小计
                        var daily_day_dayAmount = 0f;//营业日合计
                        while (step <= end)
                        {
                            DateTime _startDateDay = DateTime.Now;
                            DateTime _endDateDay = DateTime.Now;
                            DateTime _startDateAM = DateTime.Now;
                            DateTime _endDateAM = DateTime.Now;
                            DateTime _startDateNoon = DateTime.Now;
                            DateTime _endDateNoon = DateTime.Now;
                            DateTime _startDatePM = DateTime.Now;
                            DateTime _endDatePM = DateTime.Now;
                            DateTime _startDateMid = DateTime.Now;
                            DateTime _endDateMid = DateTime.Now; 

                            #region 设置对应的营业期时间段
                            GetBusinessTime(BREAKFAST_NAME, step, out _startDateAM, out _endDateAM);
                            GetBusinessTime(LUNCH_NAME, step, out _startDateNoon, out _endDateNoon);
                            GetBusinessTime(DINNER_NAME, step, out _startDatePM, out _endDatePM);
                            GetBusinessTime(NIGHT_NAME, step, out _startDateMid, out _endDateMid);
                            GetBusinessTime(FULL_DAY_NAME, step, out _startDateDay, out _endDateDay);
                            #endregion

                            #region 根据日期计算小计
                            var _day_breakfastAmount_temp = 0f;
                            // Despite its name, this variable holds the category's full-day
                            // subtotal for the day, and that value becomes the row's DayAmount.
                            _day_breakfastAmount_temp = GetPaymentSubTotalByFoodCategory(d.Name, _startDateDay, _endDateDay);
                            #endregion

                            // Days with no full-day sales skip the four meal queries.
                            if (_day_breakfastAmount_temp.Equals(0))
                            {
                                step = step.AddDays(1);
                                continue;
                            }
                            else
                            {
                                #region 根据时段计算小计
                                var _day_lunchAmount_temp = 0f;
                                var _day_dinnerAmount_temp = 0f;
                                var _day_nightAmount_temp = 0f;

                                var dayAmount_temp = 0f;

                                // The breakfast subtotal is added straight into the range
                                // accumulator.
                                daily_day_breakfastAmount += GetPaymentSubTotalByFoodCategory(d.Name, _startDateAM, _endDateAM);

                                _day_lunchAmount_temp = GetPaymentSubTotalByFoodCategory(d.Name, _startDateNoon, _endDateNoon);

                                _day_dinnerAmount_temp = GetPaymentSubTotalByFoodCategory(d.Name, _startDatePM, _endDatePM);

                                _day_nightAmount_temp = GetPaymentSubTotalByFoodCategory(d.Name, _startDateMid, _endDateMid);

                                dayAmount_temp = _day_breakfastAmount_temp;

                                daily_day_lunchAmount += _day_lunchAmount_temp;
                                daily_day_dinnerAmount += _day_dinnerAmount_temp;
                                daily_day_nightAmount += _day_nightAmount_temp;
                                daily_day_dayAmount += dayAmount_temp;
                                #endregion
                            }//循环营业期

                            step = step.AddDays(1);
                        }
                        // A row is added only for a nonzero range total. SubType 2 gives it the
                        // category tint.
                        if (!daily_day_dayAmount.Equals(0))
                        {
                            list.Add(new Item
                            {
                                SumName = sumName,
                                BreakfastAmount = daily_day_breakfastAmount,
                                LunchAmount = daily_day_lunchAmount,
                                DinnerAmount = daily_day_dinnerAmount,
                                NightAmount = daily_day_nightAmount,
                                DayAmount = daily_day_dayAmount,
                                SubType = 2
                            });
                        }
                    }
                }
            }//if菜品大于0

            //计算套餐分类数量
            myStep = "计算每种套餐分类数据";
            if (ItemPaymentByPackageFood.Count > 0)
            {
                //合计套餐的数量
                var packages = dishCategory.Where(c => c.IsPackage);
                // Package categories are matched by Id against ItemId. Unlike dishes, they are not
                // skipped when a row with the same name already exists.
                if (packages != null && packages.Any())
                {
                    foreach (var p in packages)
                    {
                        var sumName = p.Name;

                        var step = DateTime.Parse(startDate);
                        var end = DateTime.Parse(endDate);
                        var daily_day_breakfastAmount = 0f;//营业日早餐小计
                        var daily_day_lunchAmount = 0f;//营业日中餐小计
                        var daily_day_dinnerAmount = 0f;//营业日晚餐小计
                        var daily_day_nightAmount = 0f;//营业日夜宵小计
                        var daily_day_dayAmount = 0f;//营业日合计
                        while (step <= end)
                        {
                            DateTime _startDateDay = DateTime.Now;
                            DateTime _endDateDay = DateTime.Now;
                            DateTime _startDateAM = DateTime.Now;
                            DateTime _endDateAM = DateTime.Now;
                            DateTime _startDateNoon = DateTime.Now;
                            DateTime _endDateNoon = DateTime.Now;
                            DateTime _startDatePM = DateTime.Now;
                            DateTime _endDatePM = DateTime.Now;
                            DateTime _startDateMid = DateTime.Now;
                            DateTime _endDateMid = DateTime.Now; 

                            #region 设置对应的营业期时间段
                            GetBusinessTime(BREAKFAST_NAME, step, out _startDateAM, out _endDateAM);
                            GetBusinessTime(LUNCH_NAME, step, out _startDateNoon, out _endDateNoon);
                            GetBusinessTime(DINNER_NAME, step, out _startDatePM, out _endDatePM);
                            GetBusinessTime(NIGHT_NAME, step, out _startDateMid, out _endDateMid);
                            GetBusinessTime(FULL_DAY_NAME, step, out _startDateDay, out _endDateDay);
                            #endregion

                            #region 根据日期计算小计
                            var _day_breakfastAmount_temp = 0f;
                            _day_breakfastAmount_temp = GetPaymentSubTotalByPackageCategory(p.Id, _startDateDay, _endDateDay);
                            #endregion

                            if (_day_breakfastAmount_temp.Equals(0))
                            {
                                step = step.AddDays(1);
                                continue;
                            }
                            else
                            {
                                #region 根据时段计算小计
                                var _day_lunchAmount_temp = 0f;
                                var _day_dinnerAmount_temp = 0f;
                                var _day_nightAmount_temp = 0f;

                                var dayAmount_temp = 0f;

                                daily_day_breakfastAmount += GetPaymentSubTotalByPackageCategory(p.Id, _startDateAM, _endDateAM);

                                _day_lunchAmount_temp = GetPaymentSubTotalByPackageCategory(p.Id, _startDateNoon, _endDateNoon);

                                _day_dinnerAmount_temp = GetPaymentSubTotalByPackageCategory(p.Id, _startDatePM, _endDatePM);

                                _day_nightAmount_temp = GetPaymentSubTotalByPackageCategory(p.Id, _startDateMid, _endDateMid);

                                dayAmount_temp = _day_breakfastAmount_temp;

                                daily_day_lunchAmount += _day_lunchAmount_temp;
                                daily_day_dinnerAmount += _day_dinnerAmount_temp;
                                daily_day_nightAmount += _day_nightAmount_temp;
                                daily_day_dayAmount += dayAmount_temp;
                                #endregion
                            }//循环营业期

                            step = step.AddDays(1);
                        }
                        if (!daily_day_dayAmount.Equals(0))
                        {
                            list.Add(new Item
                            {
                                SumName = sumName,
                                BreakfastAmount = daily_day_breakfastAmount,
                                LunchAmount = daily_day_lunchAmount,
                                DinnerAmount = daily_day_dinnerAmount,
                                NightAmount = daily_day_nightAmount,
                                DayAmount = daily_day_dayAmount,
                                SubType = 2
                            });
                        }
                    }
                }
            }//if套餐大于0
        }
        /// <summary>
        /// 计算账单数合计
        /// </summary>
        private void GetItemTotalReprot(out string myStep)
        {

            myStep = "";
            // The whole totals block depends on bill data, so nothing below is added when there
            // are no bills.
            if (PaymentTotalList.Count > 0)
            {
                // Two blank rows separate the totals block from the rows above it.
                AddEmptyRow(2);

                list.Add(new Item
                {
                    SumName = "折前营业额",
                    BreakfastAmount = g_should_payment_breakfast,
                    LunchAmount = g_should_payment_lunch,
                    DinnerAmount = g_should_payment_dinner,
                    NightAmount = g_should_payment_night,
                    DayAmount = g_should_payment_day,
                    SubType = 1
                });

                // This discount is CalcDiscount's net discount with 抹零 and 免单 added back, but not
                // 营销优惠. Example: a net 45, 5 for 抹零 and 0 for 免单 show 50.
                list.Add(new Item
                {
                    SumName = "折扣优惠",
                    BreakfastAmount = g_discount_breakfast + g_BreakfastMoling + g_BreakfastFree,
                    LunchAmount = g_discount_lunch + g_LunchMoling + g_LunchFree,
                    DinnerAmount = g_discount_dinner + g_DinnerMoling + g_DinnerFree,
                    NightAmount = g_discount_night + g_NightMoling + g_NightFree,
                    DayAmount = g_discount_day + g_DayMoling + g_DayFree,
                    SubType = 1
                });

                //显示合计
                list.Add(new Item
                {
                    SumName = "折后营业额",
                    BreakfastAmount = g_payment_breakfast,
                    LunchAmount = g_payment_lunch,
                    DinnerAmount = g_payment_dinner,
                    NightAmount = g_payment_night,
                    DayAmount = g_payment_day,
                    SubType = 1
                });

                myStep = "计算账单数合计";
                // Fills the count fields that the next two rows and CalcSummary read.
                BillReportCnt();
                list.Add(new Item
                {
                    SumName = "账单数合计",
                    BreakfastCount = _breakfastCount,
                    LunchCount = _lunchCount,
                    DinnerCount = _dinnerCount,
                    NightCount = _nightCount,
                    DayCount = _dayCount,
                    SubType = 1
                });

                myStep = "计算客流量合计";
                list.Add(new Item
                {
                    SumName = "客流量合计",
                    BreakfastCount = _breakfastConstomCount,
                    LunchCount = _lunchCountConstomCount,
                    DinnerCount = _dinnerCountConstomCount,
                    NightCount = _nightCountConstomCount,
                    DayCount = _dayCountConstomCount,
                    SubType = 1
                });

                // Two more blank rows come before the summary rates.
                AddEmptyRow(2);

                myStep = "平均收入和上座率";

                //计算上座率
                CalcSummary();
            }
        }
        /// <summary>
        /// 付款方式、折扣数据
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="amount"></param>
        /// <param name="count"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        private void GetPaymentSubTotalByType(string itemName, out float amount, out int count, DateTime from, DateTime to)
        {
            try
            {
                // Matches records whose StartTime lies in the inclusive window and whose name is
                // exactly the same. The count is the number of matching records.
                amount = ItemPaymentByType.Where(t => t.StartTime >= from && t.StartTime <= to && t.ItemName == itemName).Sum(s => s.ItemValue);
                count = ItemPaymentByType.Count(t => t.StartTime >= from && t.StartTime <= to && t.ItemName == itemName);
            }
            catch (Exception e)
            {
                // On an exception, both outputs become zero, so callers simply add nothing. The
                // error is logged.
                amount = 0f;
                count = 0;
                LogHelper.Error("计算付款方式小计错误。" + e.Message);
            }
        }
        /// <summary>
        /// 计算签单分类数据
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="itemName"></param>
        /// <param name="amount"></param>
        /// <param name="count"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        private void GetPaymentSubTotalBySigning(int itemId, string itemName, out float amount, out int count, DateTime from, DateTime to)
        {
            try
            {
                // Matches on both the unit Id and the unit Name, within the inclusive window.
                amount = ItemSigning.Where(t => t.StartTime >= from && t.StartTime <= to && t.ItemName == itemName && t.ItemId == itemId).Sum(s => s.ItemValue);
                count = ItemSigning.Count(t => t.StartTime >= from && t.StartTime <= to && t.ItemName == itemName && t.ItemId == itemId);
            }
            catch (Exception e)
            {
                amount = 0f;
                count = 0;
                LogHelper.Error("计算付款方式签单错误。" + e.ToString());
            }
        }
        /// <summary>
        /// 计算付款方式小计数据
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        private float GetPaymentSubTotalByType(string itemName, DateTime from, DateTime to)
        {
            var amount = 0f;
            try
            {
                // Amount-only overload, used for 预付金 and 找零 in the cash adjustment.
                amount = ItemPaymentByType.Where(t => t.StartTime >= from && t.StartTime <= to && t.ItemName == itemName).Sum(s => s.ItemValue);
            }
            catch (Exception e)
            {
                amount = 0f;
                LogHelper.Error("计算付款方式小计错误。" + e.Message);
            }

            return amount;
        }

        /// <summary>
        /// 计算分类小计数据
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        private float GetPaymentSubTotalByFoodCategory(string itemName, DateTime from, DateTime to)
        {
            var amount = 0f;
            try
            {
                // Dish categories are matched by name. A record with a null ItemName throws here,
                // which makes the whole window 0 and logs the error.
                amount = ItemPaymentByFood.Where(t => t.StartTime >= from && t.StartTime <= to && t.ItemName.Equals(itemName)).Sum(s => s.ItemValue);
            }
            catch (Exception e)
            {
                amount = 0f;
                LogHelper.Error("计算类别小计错误。" + e.Message);
            }

            return amount;
        }
        /// <summary>
        /// 计算各套餐分类小计数据
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        private float GetPaymentSubTotalByPackageCategory(int itemId, DateTime from, DateTime to)
        {
            var amount = 0f;
            try
            {
                // Package categories are matched by ItemId.
                amount = ItemPaymentByPackageFood.Where(t => t.StartTime >= from && t.StartTime <= to && t.ItemId == itemId).Sum(s => s.ItemValue);
            }
            catch (Exception e)
            {
                amount = 0f;
                LogHelper.Error("计算类别小计错误。" + e.Message);
            }

            return amount;
        }

        #endregion

        #region Event Handler

        private void dgDayReport_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Blank separator rows are Items too, with SubType 0.
            var item = e.Row.DataContext as Item;
            if (item == null)
            {
                return;
            }

            // SubType 1 summary rows and SubType 2 category rows each get their own background
            // brush. All other rows keep the grid default.
            switch (item.SubType)
            {
                case 1:
                    e.Row.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fff5bb"));
                    return;
                case 2:
                    break;
                default:
                    return;
            }

            e.Row.Background = new SolidColorBrush(Color.FromRgb(255, 255, 224));
        }

        private void CalcSummary()
        {
            // Identical startDate and endDate text means a single-day report, which gets the three
            // rate rows. A longer range gets only the daily average.
            if (startDate.Equals(endDate))
            {
                CalcAttendanceRate();
                CalcAvgPerson();
                CalcOpenTableRate();
                return;
            }

            CalcAvgDay();
        }

        /// <summary>
        /// 日均收入
        /// </summary>
        private void CalcAvgDay()
        {
            var start = Convert.ToDateTime(startDate);

            var days = 1;
            var amount = 0f;

            if (startDate.Equals(endDate))
            {

                // The single-day branch averages from the first of the month. startDate inside
                // startDateDay is replaced with year-month-01, and the paid sum up to endDateDay
                // is divided by the day of the month. Example: day 15 with 4,500 paid gives 300.
                var from = startDateDay.Replace(startDate, string.Format("{0}-{1}-{2}", start.Year, start.Month > 9 ? start.Month.ToString() : "0" + start.Month.ToString(), "01"));
                var to = endDateDay;

                days = start.Day;
                amount = GetPaymentTotal(from, to);
            }
            else
            {
                // Days are counted inclusively. Example: a three-day range with 900 paid gives
                // 300.
                var end = Convert.ToDateTime(endDate);

                var ts = end - start;
                days = ts.Days + 1;

                amount = g_payment_day;
            }

            // The meal columns stay 0, and only the full-day average, rounded to two places, is
            // filled.
            list.Add(new Item
            {
                SumName = "日均营业额",
                BreakfastAmount = 0,
                LunchAmount = 0,
                DinnerAmount = 0,
                NightAmount = 0,
                DayAmount = Math.Round(amount / days, 2),
                SubType = 0
            });
        }

        /// <summary>
        /// 计算账单数和客单数
        /// </summary>
        private void BillReportCnt()
        {
            // The fields are passed as out arguments, so GetBillReportCnt writes straight into
            // them.
            GetBillReportCnt(out _breakfastCount, out _lunchCount, out _dinnerCount, out _nightCount, out _dayCount, out _breakfastConstomCount, out _lunchCountConstomCount, out _dinnerCountConstomCount, out _nightCountConstomCount, out _dayCountConstomCount);
        }

        /// <summary>
        /// 上座率
        /// </summary>
        private void CalcAttendanceRate()
        {
            // Bills per table as a percentage, rounded to two places. Example: 30 bills on 20
            // tables give 150. Zero tables give 0.
            list.Add(new Item
            {
                SumName = "上座率(%)",
                BreakfastAmount = totalTable > 0 ? Math.Round(_breakfastCount / totalTable * 100, 2) : 0,
                LunchAmount = totalTable > 0 ? Math.Round(_lunchCount / totalTable * 100, 2) : 0,
                DinnerAmount = totalTable > 0 ? Math.Round(_dinnerCount / totalTable * 100, 2) : 0,
                NightAmount = totalTable > 0 ? Math.Round(_nightCount / totalTable * 100, 2) : 0,
                DayAmount = totalTable > 0 ? Math.Round(_dayCount / totalTable * 100, 2) : 0,
                SubType = 0
            });
        }

        /// <summary>
        /// 人均消费
        /// </summary>
        private void CalcAvgPerson()
        {
            // Paid amount per customer, rounded to two places. Example: 1,200 paid by 40 customers
            // gives 30. Zero customers give 0.
            list.Add(new Item
            {
                SumName = "人均消费",
                BreakfastAmount = _breakfastConstomCount > 0 ? Math.Round(g_payment_breakfast / _breakfastConstomCount, 2) : 0,
                LunchAmount = _lunchCountConstomCount > 0 ? Math.Round(g_payment_lunch / _lunchCountConstomCount, 2) : 0,
                DinnerAmount = _dinnerCountConstomCount > 0 ? Math.Round(g_payment_dinner / _dinnerCountConstomCount, 2) : 0,
                NightAmount = _nightCountConstomCount > 0 ? Math.Round(g_payment_night / _nightCountConstomCount, 2) : 0,
                DayAmount = _dayCountConstomCount > 0 ? Math.Round(g_payment_day / _dayCountConstomCount, 2) : 0,
                SubType = 0
            });
        }

        /// <summary>
        /// 翻台率
        /// </summary>
        private void CalcOpenTableRate()
        {

            // Counts the bills in billInfoList that fall inside the range-wide period strings. An
            // empty string means the period is not configured, and its count is 0. The bounds are
            // parsed again for every bill.
            var breakfastCount = string.IsNullOrEmpty(startDateAM) || string.IsNullOrEmpty(endDateAM) ?
                0 : billInfoList.Count(t => t.StartTime >= DateTime.Parse(startDateAM) && t.StartTime <= DateTime.Parse(endDateAM));

            var lunchCount = string.IsNullOrEmpty(startDateNoon) || string.IsNullOrEmpty(endDateNoon) ?
                0 : billInfoList.Count(t => t.StartTime >= DateTime.Parse(startDateNoon) && t.StartTime <= DateTime.Parse(endDateNoon));

            var dinnerCount = string.IsNullOrEmpty(startDatePM) || string.IsNullOrEmpty(endDatePM) ?
                0 : billInfoList.Count(t => t.StartTime >= DateTime.Parse(startDatePM) && t.StartTime <= DateTime.Parse(endDatePM));

            var nightCount = string.IsNullOrEmpty(startDateMid) || string.IsNullOrEmpty(endDateMid) ?
                0 : billInfoList.Count(t => t.StartTime >= DateTime.Parse(startDateMid) && t.StartTime <= DateTime.Parse(endDateMid));

            var dayCount = billInfoList.Count(t => t.StartTime >= DateTime.Parse(startDateDay) && t.StartTime <= DateTime.Parse(endDateDay));

            //计算翻台率
            var item = new Item
            {
                SumName = "翻台率(%)",
                SubType = 0
            };

            // Only bills beyond one per table count. Example: 26 bills on 20 tables give (26 - 20)
            // / 20 * 100 = 30. With 20 or fewer bills the column stays 0.
            if (totalTable > 0 && breakfastCount > totalTable)
            {
                item.BreakfastAmount = Math.Round(((float)(breakfastCount - totalTable) / totalTable) * 100, 2);
            }

            if (totalTable > 0 && lunchCount > totalTable)
            {
                item.LunchAmount = Math.Round(((float)(lunchCount - totalTable) / totalTable) * 100, 2);
            }

            if (totalTable > 0 && dinnerCount > totalTable)
            {
                item.DinnerAmount = Math.Round(((float)(dinnerCount - totalTable) / totalTable) * 100, 2);
            }

            if (totalTable > 0 && nightCount > totalTable)
            {
                item.NightAmount = Math.Round(((float)(nightCount - totalTable) / totalTable) * 100, 2);
            }

            if (totalTable > 0 && dayCount > totalTable)
            {
                item.DayAmount = Math.Round(((float)(dayCount - totalTable) / totalTable) * 100, 2);
            }

            list.Add(item);
        }

        /// <summary>
        /// 计算总桌位数
        /// </summary>
        private void CalcTotalTable()
        {
            // Counts every entry in PosClient.TableList.
            var table = PosClient.TableList;
            totalTable = table.Count;
        }

        /// <summary>
        /// 添加空行
        /// </summary>
        /// <param name="row"></param>
        private void AddEmptyRow(int row)
        {
            // Blank rows have a null SumName, zero figures and SubType 0.
            for (int i = 0; i < row; i++)
            {
                list.Add(new Item());
            }
        }

        /// <summary>
        /// 统计各营业期的账单数和客流量
        /// </summary>
        private void GetBillReportCnt(out int _breakfastCount, out int _lunchCount, out int _dinnerCount, out int _nightCount, out int _dayCount, out int _breakfastConstomCount, out int _lunchCountConstomCount, out int _dinnerCountConstomCount, out int _nightCountConstomCount, out int _dayCountConstomCount)
        {
            // Every counter starts at zero. If an exception occurs later, the counters keep
            // whatever had been added up to that point.
            _breakfastCount = 0;
            _lunchCount = 0;
            _dinnerCount = 0;
            _nightCount = 0;
            _dayCount = 0;

            _breakfastConstomCount = 0;
            _lunchCountConstomCount = 0;
            _dinnerCountConstomCount = 0;
            _nightCountConstomCount = 0;
            _dayCountConstomCount = 0;

            try
            {
                //1、根据查询条件，查询判断 当前的分店编号，营业日期、时间段，执行数据库查询得到企业的基础信息
                var result = PosClient.PosService.GetBillCustomerOrTable(Convert.ToDateTime(startDateDay), Convert.ToDateTime(endDateDay), (int)OrderFormListType.Business,CanCalcBillingViaEndTime);
                if (result != null && result.Count > 0)
                {
                    var businessHours = PosClient.PosService.GetAllBusinessHours();
                    // Each meal filter compares a row's time with the window built for that row's
                    // own calendar day, using business hours freshly fetched from the service.
                    // ConverToBusinessTime is evaluated twice per row.
                    var breakData = result.Where(l => Convert.ToDateTime(l[1]) >= ConverToBusinessTime(businessHours, Convert.ToDateTime(l[1]), BREAKFAST_NAME, true) && Convert.ToDateTime(l[1]) <= ConverToBusinessTime(businessHours, Convert.ToDateTime(l[1]), BREAKFAST_NAME, false)).ToList();
                    // Grouping by column 2 and then adding up the group sizes gives the same
                    // totals as counting the rows. Customer sums go through UInt32, so a negative
                    // value throws.
                    var build = breakData.GroupBy(p => p[2]).Select(g => new { Id = g.Key, _breakfastCount = g.Count(), _breakfastConstomCount = g.Sum(d => Convert.ToUInt32(d[0])) });

                    var lunchData = result.Where(l => Convert.ToDateTime(l[1]) >= ConverToBusinessTime(businessHours, Convert.ToDateTime(l[1]), LUNCH_NAME, true) && Convert.ToDateTime(l[1]) <= ConverToBusinessTime(businessHours, Convert.ToDateTime(l[1]), LUNCH_NAME, false)).ToList();
                    var lunchBuild = lunchData.GroupBy(p => p[2]).Select(g => new { Id = g.Key, _lunchCount = g.Count(), _lunchCountConstomCount = g.Sum(d => Convert.ToUInt32(d[0])) });

                    var dinnerData = result.Where(l => Convert.ToDateTime(l[1]) >= ConverToBusinessTime(businessHours, Convert.ToDateTime(l[1]), DINNER_NAME, true) && Convert.ToDateTime(l[1]) <= ConverToBusinessTime(businessHours, Convert.ToDateTime(l[1]), DINNER_NAME, false)).ToList();
                    var dinnerBuild = dinnerData.GroupBy(p => p[2]).Select(g => new { Id = g.Key, _dinnerCount = g.Count(), _dinnerCountConstomCount = g.Sum(d => Convert.ToUInt32(d[0])) });

                    var nightData = result.Where(l => Convert.ToDateTime(l[1]) >= ConverToBusinessTime(businessHours, Convert.ToDateTime(l[1]), NIGHT_NAME, true) && Convert.ToDateTime(l[1]) <= ConverToBusinessTime(businessHours, Convert.ToDateTime(l[1]), NIGHT_NAME, false)).ToList();
                    var nightBuild = nightData.GroupBy(p => p[2]).Select(g => new { Id = g.Key, _nightCount = g.Count(), _nightCountConstomCount = g.Sum(d => Convert.ToUInt32(d[0])) });

                    // The full-day totals take every returned row, with no period filter.
                    var dayBuild = result.GroupBy(p => p[2]).Select(g => new { Id = g.Key, _dayCount = g.Count(), _dayCountConstomCount = g.Sum(d => Convert.ToUInt32(d[0])) });

                    //早餐
                    foreach (var d in build)
                    {
                        // The grouped queries are lazy and only run in these loops, so conversion
                        // errors surface here and are caught below.
                        _breakfastCount += d._breakfastCount;//户数
                        _breakfastConstomCount += Convert.ToInt32(d._breakfastConstomCount);//人数
                    }
                    //中餐
                    foreach (var d in lunchBuild)
                    {
                        _lunchCount += d._lunchCount;
                        _lunchCountConstomCount += Convert.ToInt32(d._lunchCountConstomCount);
                    }
                    //晚餐
                    foreach (var d in dinnerBuild)
                    {
                        _dinnerCount += d._dinnerCount;
                        _dinnerCountConstomCount += Convert.ToInt32(d._dinnerCountConstomCount);
                    }
                    //夜宵
                    foreach (var d in nightBuild)
                    {
                        _nightCount += d._nightCount;
                        _nightCountConstomCount += Convert.ToInt32(d._nightCountConstomCount);
                    }
                    //全天
                    foreach (var d in dayBuild)
                    {
                        _dayCount += d._dayCount;
                        _dayCountConstomCount += Convert.ToInt32(d._dayCountConstomCount);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("统计账单桌台数，消费人数错误:\n" + e.ToString());
            }
        }

        /// <summary>
        /// Customer-only variant. It sums column 0 within each range-wide period string, and bounds
        /// the full-day bucket by startDate and endDate at midnight. It has no try/catch, and
        /// Convert.ToDateTime throws on the empty string of an unconfigured period.
        /// </summary>
        private void GetCustNum(out int _breakfastCount, out int _lunchCount, out int _dinnerCount, out int _nightCount, out int _dayCount)
        {
            //1、根据查询条件，查询判断 当前的分店编号，营业日期、时间段，执行数据库查询得到企业的基础信息
            List<List<object>> result = PosClient.PosService.GetBillCustomerOrTable(Convert.ToDateTime(startDateDay), Convert.ToDateTime(endDateDay), (int)OrderFormListType.Business,CanCalcBillingViaEndTime);
            if (result != null && result.Count > 0)
            {
                List<List<object>> breakData = result.Where(l => Convert.ToDateTime(l[1]) >= Convert.ToDateTime(startDateAM) && Convert.ToDateTime(l[1]) <= Convert.ToDateTime(endDateAM)).ToList();
                List<List<object>> lunchData = result.Where(l => Convert.ToDateTime(l[1]) >= Convert.ToDateTime(startDateNoon) && Convert.ToDateTime(l[1]) <= Convert.ToDateTime(endDateNoon)).ToList();
                List<List<object>> dinnerData = result.Where(l => Convert.ToDateTime(l[1]) >= Convert.ToDateTime(startDatePM) && Convert.ToDateTime(l[1]) <= Convert.ToDateTime(endDatePM)).ToList();
                List<List<object>> nightData = result.Where(l => Convert.ToDateTime(l[1]) >= Convert.ToDateTime(startDateMid) && Convert.ToDateTime(l[1]) <= Convert.ToDateTime(endDateMid)).ToList();
                List<List<object>> dayData = result.Where(l => Convert.ToDateTime(l[1]) >= Convert.ToDateTime(startDate) && Convert.ToDateTime(l[1]) <= Convert.ToDateTime(endDate)).ToList();

                _breakfastCount = 0;
                foreach (var d in breakData)
                {
                    _breakfastCount += Convert.ToInt32(d[0]);//账单的用餐人数
                }
              
                _lunchCount = 0;
                foreach (var d in lunchData)
                {
                    _lunchCount += Convert.ToInt32(d[0]);
                }
               
                _dinnerCount = 0;
                foreach (var d in dinnerData)
                {
                    _dinnerCount += Convert.ToInt32(d[0]);
                }
               
                _nightCount = 0;
                foreach (var d in nightData)
                {
                    _nightCount += Convert.ToInt32(d[0]);
                }
               
                _dayCount = 0;
                foreach (var d in dayData)
                {
                    _dayCount += Convert.ToInt32(d[0]);
                }
            }
            else
            {
                // When no rows come back, every count is zero.
                _breakfastCount = 0;
                _lunchCount = 0;
                _dinnerCount = 0;
                _nightCount = 0;
                _dayCount = 0;
            }
        }

        #endregion
        /// <summary>
        /// 将提示信息推送出去
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageTrigger(string message)
        {
            // Story4Hint is looked up in the page resources. FindResource throws when the key is
            // missing. The as-cast yields null when the resource is not a Storyboard, and then
            // only the title changes.
            HintCenter.Title = message;
            var storyboard = FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }
        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isWarring"></param>
        private void ShowMessage(string message, bool isWarring = false)
        {
            // Informational messages use this background, and warnings switch to the second
            // colour.
            var bgColor = Color.FromArgb(255, 0x85, 0xC0, 0x3B);
            if (isWarring)
            {
                bgColor = Color.FromArgb(255, 0xE2, 0x4e, 0x30);
            }
            HintCenter.Background = new SolidColorBrush(bgColor);
            // The delegate simply forwards to OnMessageTrigger on the calling thread.
            messageTrigger = new UC.ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }
        #endregion

        /// <summary>
        /// 另存为excel文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            // The template path is relative, so it resolves against the current working directory.
            // Any ExcelBuilder failure shows that builder's Message.
            var eb = new ExcelBuilder();
            if (!eb.LoadTemplate(@"ExcelTemplate\营业报表.xls"))
            {
                ShowMessage(eb.Message);
                return;
            }

            // The sheet receives the date text and the title as a pair together with the current
            // rows, including the blank and summary rows.
            if (!eb.AddSheet("Sheet1", new KeyValuePair<string, string>(reportTimeTitle.Text, reportTitle.Text), list))
            {
                ShowMessage(eb.Message);
                return;
            }

            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.Filter = "ExceL|*.xls";
            // ShowDialog returns a nullable bool. Cancelling or closing the dialog yields false,
            // and nothing is saved.
            var result = saveFileDialog.ShowDialog();
            if (result.HasValue && result.Value)
            {
                if (!eb.Save(saveFileDialog.FileName))
                {
                    ShowMessage(eb.Message);
                }
                else
                {
                    ShowMessage("成功导出");
                }
            }
        }

        /// <summary>
        /// One grid row. Amounts are doubles so Math.Round results can be assigned directly, while
        /// counts stay ints. Blank rows are default instances.
        /// </summary>
        private class Item
        {
            public string SumName { get; set; }

            public double BreakfastAmount { get; set; }

            public int BreakfastCount { get; set; }

            public double LunchAmount { get; set; }

            public int LunchCount { get; set; }

            public double DinnerAmount { get; set; }

            public int DinnerCount { get; set; }

            public double NightAmount { get; set; }

            public int NightCount { get; set; }

            public double DayAmount { get; set; }  

            public int DayCount { get; set; }

            public int SubType { get; set; } //0表示付款方式类型，1表示总计类型，2表示分类小计
        }
    }
}
