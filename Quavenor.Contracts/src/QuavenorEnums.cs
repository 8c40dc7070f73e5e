/*
 * Holds the enum types shared across the contracts as nested members of one class, plus static
 * reflection helpers that translate between enum members, their int values and the text of their
 * DescriptionAttribute labels. Many enums give one value several names, mostly with the same
 * label, and several enums borrow their numbers from other enums here or in ViewEntry, so a number
 * means the same thing under each name. GetDescription and GetDescriptionDict turn values into
 * labels, GetValueByEnumDescription and GetEnumByEnumDescription go back from a label,
 * GetEnumDescription reads a label by member name, and GetNextEnum steps through numeric values.
 * Every helper catches its own exceptions and returns a fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;

namespace Quavenor.Contracts
{
    public class QuavenorEnums
    {
        /// <summary>
        /// Values run from 0 to 9 with no gaps, so GetNextEnum steps from Kitchen to Label one at a
        /// time and stays on the same member at either end.
        /// </summary>
        public enum EnumTemplateGroup
        {
            [Description("后厨")]
            Kitchen = 0,
            [Description("传菜")]
            Deliver = 1,
            [Description("起菜通知")]
            RequiredNotify = 2,
            [Description("转台通知")]
            TranferTableNotify = 3,
            [Description("催单")]
            Reminder = 4,
            [Description("前台")]
            Bar = 5,
            [Description("排队")]
            Queue = 6,
            [Description("手机点餐")]
            MobileBill = 7,
            [Description("外卖")]
            TakeOut = 8,
            [Description("标签")]
            Label = 9,
        }

        /// <summary>
        /// Values start at 1, so default(EnumBillSource), which is 0, is not a member:
        /// GetDescription on it returns "0", and GetNextEnum from CloudOrder with step 1 returns
        /// CloudOrder.
        /// </summary>
        public enum EnumBillSource
        {
            [Description("收银机")]
            CashRegister = 1,
            [Description("手机")]
            Mobile = 2,
            [Description("平板")]
            Pad = 3,
            [Description("点菜宝")]
            PDA = 4,
            [Description("云端订单")]
            CloudOrder = 5,
        }

        /// <summary>
        /// There are nine distinct values, 0 to 8, and every later name is an alias of one of them.
        /// A switch on this type may list each number only once, and Enum.GetName or ToString on an
        /// aliased value can give any of its names, so compare values, not names.
        /// </summary>
        public enum EnumBillState
        {
            [Description("空闲")]
            Free = 0,
            [Description("开台")]
            Opened = 1,
            [Description("备菜")]
            Prepared = 2,
            [Description("起菜")]
            Required = 3,
            [Description("预订")]
            Booked = 4,
            [Description("废弃")]
            Aborted = 5,
            [Description("结账")]
            Finished = 6,
            [Description("正在结账")]
            Finishing = 7,
            [Description("排队")]
            Queue = 8,

            // Other names callers give the same states; each carries its state's label, so a
            // lookup by value or by label gives the same answer whichever name it lands on.
            [Description("空闲")]
            清台 = Free,
            [Description("开台")]
            开台 = Opened,
            [Description("开台")]
            Use = Opened,
            [Description("开台")]
            UnPrepare = Opened,
            [Description("开台")]
            Xiadan = Opened,
            [Description("备菜")]
            Prepare = Prepared,
            [Description("备菜")]
            已点菜 = Prepared,
            [Description("备菜")]
            Served = Prepared,
            [Description("备菜")]
            EnumCompleted = Prepared,
            [Description("起菜")]
            Require = Required,
            [Description("起菜")]
            Requir = Required,
            [Description("起菜")]
            RequireDish = Required,
            [Description("起菜")]
            UnKnown = Required,
            [Description("起菜")]
            Ordered = Required,
            [Description("起菜")]
            EnumWaiting = Required,
            [Description("预订")]
            预订 = Booked,
            [Description("预订")]
            Presure = Booked,
            [Description("废弃")]
            取消 = Aborted,
            [Description("废弃")]
            Delete = Aborted,
            [Description("结账")]
            完成 = Finished,
            [Description("结账")]
            Paid = Finished,
            [Description("结账")]
            Settled = Finished,
            [Description("正在结账")]
            Checkout = Finishing,
            [Description("正在结账")]
            Discount = Finishing,
            [Description("正在结账")]
            Select = Finishing,
            /// <summary>
            /// Finish and FinishUn are the states of a service order (ServiceOrder.State):
            /// 2 done and waiting for its rating, 3 rated.
            /// </summary>
            [Description("备菜")]
            FinishUn = 2,
            [Description("起菜")]
            Finish = 3,
        }

        public enum EnumBillType
        {
            [Description("普通单")]
            Normal = 0,
            [Description("宴会单")]
            Feast = 1,
            [Description("外卖单")]
            Takeout = 2,
        }

        /// <summary>
        /// Values are 1 to 5 and then 10. GetNextEnum from Confirmed with step 1 computes 6, which
        /// is undefined, so it returns Confirmed and never reaches Expire.
        /// </summary>
        public enum EnumBookState
        {
            [Description("预定")]
            Normal = 1,
            [Description("已到")]
            Come = 2,
            [Description("取消预订")]
            Cancel = 3,
            [Description("未到")]
            Notcome = 4,
            [Description("已电话确认")]
            Confirmed = 5,
            [Description("过期")]
            Expire = 10,
        }

        /// <summary>
        /// Queue shares 1 and its label with Wait. EXPIRE is 10, so, as in EnumBookState, a step of
        /// 1 from Cancel stays on Cancel.
        /// </summary>
        public enum EnumQueueState
        {
            [Description("等待")]
            Wait = 1,
            [Description("电话")]
            Call = 2,
            [Description("结束")]
            Finish = 3,
            [Description("取消")]
            Cancel = 4,
            [Description("过期")]
            EXPIRE = 10,
            [Description("等待")]
            Queue = Wait,
        }

        /// <summary>
        /// The last three names are aliases that share the values 0, 1 and 2 and the labels of the
        /// first three.
        /// </summary>
        public enum EnumExtraType
        { 
            [Description("自由赠送")]
            ExtraNormal = 0,
            [Description("比率赠送")]
            ExtraRate = 1,
            [Description("金额赠送")]
            ExtraMoney= 2,
            [Description("自由赠送")]
            AmountRegex = ExtraNormal,
            [Description("比率赠送")]
            PercentRegex = ExtraRate,
            [Description("金额赠送")]
            Combo = ExtraMoney,
        }

        /// <summary>
        /// Of the enums here, only this one has a Description on the type itself. Passing isTop or
        /// hasTop true for it yields 菜品折扣方式, which GetDescriptionDict stores under the key -999.
        /// </summary>
        [Description("菜品折扣方式")]
        public enum EnumDiscountType
        {
            [Description("无折扣")]
            NullDiscount =0,
            [Description("单品折扣")]
            SignleDiscount =1,
            [Description("单品指定价格")]
            SignleAppointPrice =2,
            [Description("自由折扣")]
            AutoDiscount =3,
            [Description("会员卡折扣")]
            MemberDiscount = 4,
            [Description("策略折扣")]
            StrategyDicount=5,
        }

        /// <summary>
        /// Returns the label of an enum value, or with isTop the label on its type; for example,
        /// EnumBillType.Feast gives 宴会单. A null gives an empty string. For a non-enum object
        /// Enum.GetName throws and the catch returns obj.ToString(). An undefined value such as
        /// (EnumBillType)7 has no name, GetField(null) throws and the result is "7". A member
        /// without a label returns its own name.
        /// </summary>
        public static string GetDescription(object obj, bool isTop = false)
        {
            if (obj == null)
                return string.Empty;
            try
            {

                Type _t = obj.GetType();
                DescriptionAttribute da = null;
                // With isTop the value itself is ignored and only the type's attribute is read; a
                // type without one falls through to obj.ToString().
                if (isTop)
                {
                    da = (DescriptionAttribute)Attribute.GetCustomAttribute(_t, typeof(DescriptionAttribute));
                }
                else
                {
                    // For a value with several names, Enum.GetName returns one of them.
                    // EnumBarCodePositoins.Head and Default share 0 but have different labels, so
                    // the text for 0 depends on the name picked.
                    FieldInfo fi = _t.GetField(Enum.GetName(_t, obj));
                    if (fi == null)
                        return obj.ToString();
                    da = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));

                }

                // An empty label counts as no label, so the value's text is returned instead.
                if (da != null && !string.IsNullOrEmpty(da.Description))
                    return da.Description;

            }
            catch (Exception)
            {

            }
            return obj.ToString();
        }

        /// <summary>
        /// Runs the same lookup from a type and an int, so a caller holding a stored number needs
        /// no cast: GetDescription(typeof(EnumBillType), 2) gives 外卖单. Unlike the object overload,
        /// it returns null, not an empty string, for a null or non-enum type. An undefined number
        /// such as 9 comes back as "9", and with isTop a type without its own label gives the
        /// number's text, for example "0".
        /// </summary>
        public static string GetDescription(Type enumType, int enumVaule, bool isTop = false)
        {
            if (enumType == null || !enumType.IsEnum)
                return null;
            try
            {
                DescriptionAttribute da = null;
                if (isTop)
                {
                    da = (DescriptionAttribute)Attribute.GetCustomAttribute(enumType, typeof(DescriptionAttribute));
                }
                else
                {
                    // Enum.GetName accepts the int because every enum here has int as its
                    // underlying type. A number with no member gives a null name, so
                    // GetField(null) throws and the catch returns the number's text.
                    FieldInfo fi = enumType.GetField(Enum.GetName(enumType, enumVaule));
                    if (fi == null)
                        return enumVaule.ToString();
                    da = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
                }

                if (da != null && !string.IsNullOrEmpty(da.Description))
                    return da.Description;
            }
            catch (Exception)
            {

            }
            return enumVaule.ToString();
        }

        /// <summary>
        /// Builds value-to-label pairs for a whole enum; for EnumBillType it gives 0 普通单, 1 宴会单 and
        /// 2 外卖单. Members without a Description are left out, so an enum with no labels, such as
        /// EnumPrinterModel, yields an empty dictionary. A null or non-enum type also gives an
        /// empty dictionary rather than null.
        /// </summary>
        public static Dictionary<int, string> GetDescriptionDict(Type enumType, bool hasTop = false)
        {
            Dictionary<int, string> dict = new Dictionary<int, string>();
            if (enumType == null || !enumType.IsEnum)
                return dict;

            try
            {
                DescriptionAttribute da = null;
                if (hasTop)
                {
                    da = (DescriptionAttribute)Attribute.GetCustomAttribute(enumType, typeof(DescriptionAttribute));
                    // The key -999 holds the type's own label; it is added only when the type
                    // carries one, and before any member entries.
                    if (da != null)
                        dict.Add(-999, da.Description);
                }

                foreach (string name in enumType.GetEnumNames())
                {
                    FieldInfo fi = enumType.GetField(name);
                    if (fi == null)
                        continue;
                    da = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
                    if (da != null)
                    {
                        // In EnumBarCodePositoins both Head and Default are 0; the first label
                        // for a value is kept and later members with the same value are skipped.
                        var enumVaule = Convert.ToInt32(fi.GetRawConstantValue());
                        // Testing ContainsKey before Add stops a second member with the same value
                        // from throwing, which would end the loop through the catch and return a
                        // half-built dictionary.
                        if (!dict.ContainsKey(enumVaule))
                            dict.Add(enumVaule, da.Description);
                    }
                }

            }
            catch (Exception)
            {

            }
            return dict;
        }

        /// <summary>
        /// Walks the names and returns the int of the first member whose label equals
        /// enumDescription exactly, using string.Equals, which is ordinal and case-sensitive. It
        /// returns -1 when nothing matches or the type is null or not an enum. For example, 宴会单 on
        /// EnumBillType gives 1, and 开台 on EnumBillState gives 1 whichever alias matches. For
        /// EunmBillDishState, 已退 also gives -1, the same number as a miss.
        /// </summary>
        public static int GetValueByEnumDescription(Type enumType, string enumDescription)
        {
            if (enumType == null || !enumType.IsEnum)
                return -1;
            try
            {
                int enumValue = -1;
                DescriptionAttribute da = null;
                foreach (string name in enumType.GetEnumNames())
                {
                    FieldInfo fi = enumType.GetField(name);
                    if (fi == null)
                        return -1;
                    da = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
                    if (da.Description.Equals(enumDescription))
                    {
                        enumValue = Convert.ToInt32(fi.GetRawConstantValue());
                        break;
                    }
                }
                return enumValue;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads the label of a member given by its exact, case-sensitive name: "Paid" on
        /// EnumBillState gives 结账, and "已发送备菜" on EnumBillDishState gives 已备. A null or non-enum
        /// type, a blank name or an unknown name returns null, and a member without a Description
        /// also ends in null, through the catch.
        /// </summary>
        public static string GetEnumDescription(Type enumType, string enumName)
        {
            if (enumType == null || !enumType.IsEnum || string.IsNullOrWhiteSpace(enumName))
                return null;

            try
            {
                DescriptionAttribute da = null;
                FieldInfo fi = enumType.GetField(enumName);
                if (fi == null)
                    return null;
                da = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
                return da.Description;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Returns a boxed member of enumType whose label equals enumDescription, or null when
        /// nothing matches, the type is not an enum, or enumDescription is null. It reads attribute
        /// data instead of creating attribute instances, and takes the first constructor argument
        /// as the label. For example, 结账 on EnumBillState gives the value 6; every alias of 6 boxes
        /// to the same value, so it does not matter which field matched.
        /// </summary>
        public static object GetEnumByEnumDescription(Type enumType, string enumDescription)
        {
            if (enumType == null || !enumType.IsEnum)
                return null;

            try
            {
                object _enumObj = null;

                // Only static fields are requested: enum members are public static fields, and the
                // instance field that stores an enum's value is left out.
                FieldInfo[] fieldsInfo = enumType.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
                if (fieldsInfo.Count() < 0)
                    return null;
                foreach (var fInfo in fieldsInfo)
                {
                    // The attribute is matched by its full type name with an ordinal comparison,
                    // so another attribute class that shares the short name Description but sits
                    // in a different namespace is not picked up.
                    var desData = fInfo.GetCustomAttributesData().FirstOrDefault(data => data.Constructor.ReflectedType.FullName.Equals("System.ComponentModel.DescriptionAttribute", StringComparison.Ordinal));
                    if (desData == null)
                        continue;

                    var desString = desData.ConstructorArguments[0].Value as string;
                    if (desString == null)
                        continue;

                    if (desString.Equals(enumDescription))
                    {
                        // The raw constant is passed as is, so negative members such as
                        // "已退" = -1 are also returned.
                        var enumValue = fInfo.GetRawConstantValue();
                        // Enum.ToObject turns the raw constant into a typed, boxed enum value, so
                        // callers can cast the result straight to enumType.
                        _enumObj = Enum.ToObject(enumType, enumValue);
                        break;
                    }
                }

                return _enumObj;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取下一个枚举声明 step正增长 负减少
        /// </summary>
        /// <param name="enumObj"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public static object GetNextEnum(object enumObj, int step = 1)
        {
            if (enumObj == null)
                return null;
            try
            {

                Type eType = enumObj.GetType();
                // This unboxing cast works only for an enum whose underlying type is int, or for a
                // boxed int. A boxed int then fails in Enum.ToObject, and any other type throws
                // here; both cases return null.
                int _next = (int)enumObj;
                _next += step;
                var _nextEnum = Enum.ToObject(eType, _next);
                // Steps by number, not by declaration. If the current value plus step is not a
                // defined value, the input is returned unchanged, with no wrap-around. For
                // example, EnumBillType.Feast with step 1 gives Takeout (2); Takeout with step 1
                // computes 3 and stays Takeout; Normal with step -1 stays Normal.
                return Enum.IsDefined(eType, _nextEnum) ? _nextEnum : enumObj;

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// No member has a Description, and the values start at 1, so default(EnumPrinterModel) is
        /// not a member and GetDescription on it returns "0".
        /// </summary>
        public enum EnumPrinterModel
        {
            爱普生指令 = 1,
            TSC标签打印机 = 2
        }

        /// <summary>
        /// There are four values, 0 to 3. Initialize and 新增 are aliases of Add, and Modify and 编辑
        /// are aliases of Edit, each carrying the label of the value it aliases.
        /// </summary>
        public enum ActionEnum
        {
            [Description("添加")]
            Add = 0,
            [Description("编辑")]
            Edit = 1,
            [Description("删除")]
            Delete = 2,
            [Description("详细")]
            View = 3,
            [Description("添加")]
            Initialize = Add,
            [Description("添加")]
            新增 = Add,
            [Description("编辑")]
            Modify = Edit,
            [Description("编辑")]
            编辑 = Edit,
        }

        /// <summary>
        /// On is declared first, but Off is 0, so default(EnumSettingSwitch), the value of any
        /// unset field of this type, is Off.
        /// </summary>
        public enum EnumSettingSwitch
        {
            [Description("开")]
            On = 1,
            [Description("关")]
            Off = 0
        }

        /// <summary>
        /// Values are 8 to 11 rather than starting at 0, so default(EnumNetPrinterFontSzie) is not
        /// a member and describes as "0"; GetNextEnum moves only within 8 to 11.
        /// </summary>
        public enum EnumNetPrinterFontSzie
        {
            [Description("普通")]
            Normal = 8,
            [Description("倍宽")]
            DoubleWidth = 9,
            [Description("倍高")]
            DoubleHeight = 10,
            [Description("倍高宽")]
            DoubleHeightWidth = 11
        }

        public enum EnumBillDetailPrintType
        {
            [Description("按点菜时间先后")]
            OrderTime = 1,
            [Description("按菜品类型打印顺序")]
            PrintSeq = 2
        }

        /// <summary>
        /// Default shares 0 with Head but has its own label, so GetValueByEnumDescription with 默认位置
        /// 头部 gives 0, while turning 0 back into text can give either label.
        /// </summary>
        public enum EnumBarCodePositoins
        {
            [Description("头部")]
            Head = 0,
            [Description("尾部")]
            Tail = 1,
            [Description("默认位置 头部")]
            Default = 0
        }

        /// <summary>
        /// Labels such as 菜品* include the asterisk, and every helper compares labels character for
        /// character, so a lookup for 菜品 does not find Dish.
        /// </summary>
        public enum EnumCache
        {
            [Description("桌台")]
            Table = 1,
            [Description("桌台类型")]
            TableCategoryList = 2,
            [Description("桌台区域")]
            TableZone = 3,
            [Description("未结账订单")]
            Bill = 4,
            [Description("口味")]
            Taste = 5,
            [Description("做法")]
            Practice = 6,
            [Description("菜品分类*")]
            DishCategory = 7,
            [Description("菜品*")]
            Dish = 8,
            [Description("估清")]
            DishSoldOut = 9,
            [Description("最近时段的预定信息")]
            Book = 10,
            [Description("门店信息")]
            Branch = 11,
            [Description("营业时段")]
            BusinessHours = 12,
            [Description("未结账订单列表")]
            UnFinishedBillList = 13,
            [Description("菜品列表")]
            DishList = 14,
            [Description("历史订单")]
            HistoryOrder = 15,
            [Description("付款方式")]
            Payment = 16,
            [Description("流水号")]
            SerialNumber = 17
        }

        /// <summary>
        /// Values run from -1 to 5. EnumBillDishState reuses -1, 0, 3, 4 and 5 under other names,
        /// so the two types agree on each number they share.
        /// </summary>
        public enum EunmBillDishState
        {
            [Description("已退")]
            Returned = -1,
            [Description("默认")]
            Default = 0,
            [Description("已点")]
            Ordered = 1,
            [Description("已订")]
            Booked = 2,
            [Description("已备")]
            Prepared = 3,
            [Description("已起")]
            Required = 4,
            [Description("已上")]
            Sended = 5
        }

        /// <summary>
        /// With no Description attributes, GetDescription returns the member names, and
        /// GetDescriptionDict returns an empty dictionary.
        /// </summary>
        public enum EnumCardPrintType
        {
            Card = 0,
            CardReCharge = 1,
            VisualCard = 2
        }

        /// <summary>
        /// MemberStrategy has no explicit value, so it takes 1, the value after Strategy.
        /// </summary>
        public enum EnumDiscountRuleType
        {
            [Description("默认策略")]
            Strategy=0,
            /// <summary>
            /// 会员卡策略
            /// </summary>
            [Description("会员卡策略")]
            MemberStrategy
        }

        /// <summary>
        /// There are seven values, 0 to 6. The Chinese names are aliases, and 启用, 生效 and ok all map
        /// to Normal (6) with the label 正常.
        /// </summary>
        public enum EnumCardState
        {
            [Description("冻结")]
            Freeze = 0,
            [Description("解冻")]
            UnFreeze = 1,
            [Description("挂失")]
            ReportLost = 2,
            [Description("解除挂失")]
            ResueLost = 3,
            [Description("注销")]
            Unsubscribe = 4,
            [Description("充值")]
            Recharge = 5,
            [Description("正常")]
            Normal=6,
            [Description("冻结")]
            冻结 = Freeze,
            [Description("解冻")]
            解冻 = UnFreeze,
            [Description("挂失")]
            挂失 = ReportLost,
            [Description("解除挂失")]
            解除挂失 = ResueLost,
            [Description("注销")]
            注销 = Unsubscribe,
            [Description("充值")]
            充值 = Recharge,
            [Description("正常")]
            启用 = Normal,
            [Description("正常")]
            生效 = Normal,
            [Description("正常")]
            ok = Normal,
        }

        /// <summary>
        /// 营业流水查询模式
        /// </summary>
        public enum EnumBusinessFlowSearchType
        {
            [Description("账单号")]
            Bill = 1,
            [Description("桌台号")]
            Table = 2,
            [Description("收银员")]
            Cashier = 3,
            [Description("流水号")]
            SerialNumber = 4
        }

        /// <summary>
        /// Printed's label is the English word Printed, so a lookup by label must pass exactly that
        /// text.
        /// </summary>
        public enum EnumPrintTaskStatus
        {
            [Description("打印出错(网络或打印机硬件故障)")]
            Error = 0,
            [Description("等待打印")]
            Waiting = 1,

            [Description("打印中")]
            Printing = 2,
            [Description("Printed")]
            Printed = 3,
            [Description("驱动打印不知异常")]
            Null = 4,
            [Description("打印出错(打印机上盖开或缺纸)")]
            PrinterStatusError = 5,
            [Description("等待尝试重新打印")]
            Try = 6,
            [Description("尝试重新打印")]
            Trying = 7,
            [Description("免处理")]
            Ignore = 8,

            
        }

        /// <summary>
        /// SoldOut (26) and Soldout (27) are separate values with the same label, 沽清.
        /// GetDescriptionDict gives both keys that text, and GetValueByEnumDescription, which meets
        /// 26 first, never returns 27 for that label.
        /// </summary>
        public enum EnumVersionType
        {
            [Description("门店信息")]
            Branch = 0,
            [Description("桌台信息")]
            Space = 1,
            [Description("员工信息")]
            Employee = 2,
            [Description("菜品信息")]
            Dish = 3,
            [Description("菜品分类信息")]
            DishCategoryInfo = 4,
            [Description("菜谱信息")]
            MenuList = 5,
            [Description("实时菜品信息")]
            RealTimeDish = 6,
            [Description("营销信息")]
            PosterIndex = 7,
            [Description("Android皮肤7.0版本信息")]
            AndroidSkin70 = 8,
            [Description("Android皮肤9.7版本信息")]
            AndroidSkin97 = 9,
            [Description("签约单位信息")]
            Cooperation = 10,
            [Description("客户信息")]
            Customer = 11,
            [Description("会员卡类型折扣信息版本")]
            CardCategoryDiscount = 12,
            [Description("营业时段")]
            BusinessHours = 13,
            [Description("付款方式")]
            PaymentType = 14,
            [Description("营销优惠")]
            PromotionInfo = 15,
            [Description("做法")]
            Practice = 16,
            [Description("口味")]
            Taste = 17,
            [Description("账单会话")]
            ServerSessionId=18,
            [Description("桌台信息")]
            TableInfo = 19,
            [Description("路线菜谱")]
            RouteBook = 20,
            [Description("平板部署")]
            TabletDeployment = 21,
            [Description("平板9.7部署")]
            TabletDeployment97 = 22,
            [Description("折扣策略")]
            DiscountRule = 23,
            [Description("推荐菜品")]
            RecommandedDish = 24,
            [Description("套餐")]
            Package = 25,
            [Description("沽清")]
            SoldOut = 26,
            [Description("沽清")]
            Soldout = 27,
            [Description("菜品沽清")]
            DishSoldOut = 28,
            [Description("商品")]
            Product = 29,
            [Description("数据同步更新")]
            数据同步更新 = 30
        }
        /// <summary>
        /// 打包展示模式
        /// </summary>
        public enum EnumPackagePrintStyle
        {
            [Description("拆分")]
            Split = 1,
            [Description("合并")]
            Merger = 2
        }
        /// <summary>
        /// 退单类型
        /// </summary>
        public enum EnumWxDataRetreat
        {
            顾客取消 = 1,
            估清 =2,
            点菜错误 = 3,
            菜品质量 =4,
            速度太慢= 5,
                    
        }
        /// <summary>
        /// 个性化点单类型
        /// </summary>
        public enum EnumWxDataCustomise
        {
            不要辣=1,
            微辣 =2,
            中辣 =3,
            超辣 =4,
            少糖 =5,
            重糖 =6,
            不要香菜 =7,
            不要葱 =8,
            少油 =9,
        }

        /// <summary>
        /// 助手状态
        /// </summary>
        public enum AssistantState
        {
            [Description("正常")] Normal = 1,
            [Description("维护")] Fix = 2,
            [Description("正常")] Available = Normal,
            [Description("正常")] Use = Normal,
            [Description("维护")] Deactivate = Fix,
            [Description("维护")] Invalid = Fix,
        }

        /// <summary>
        /// 助手类型
        /// </summary>
        public enum AssistantType
        {
            [Description("平板")] Pad = 1,
            [Description("手机")]Phone = 2,
            [Description("点菜宝")]OrderPro = 3,
            [Description("平板")] KitchenPos = Pad,
            [Description("手机")] PosSvr = Phone,
            [Description("点菜宝")] PosSvrOnline = OrderPro,
            [Description("平板")] General = Pad,
            [Description("手机")] Middle = Phone,
            [Description("点菜宝")] Higher = OrderPro,
        }


        /// <summary>
        /// There are eleven values, 1 to 11, and the later names are aliases. For example, 权限变更
        /// takes both the number 8 and the label 赠品操作 from CanPresent.
        /// </summary>
        public enum EnumAuthorization
        { 
            [Description("单品折扣操作")]
            CanDiscount = 1,
            [Description("退菜操作")]
            CanRetreatDish = 2,
            [Description("宴会单操作")]
            CanCustomBill = 3,
            [Description("反结账操作")]
            CanCancelBill = 4,
            [Description("更改充值方式操作")]
            CanCRAuth = 5,
            [Description("修改套餐菜品操作")]
            CanChangeFood = 6,
            [Description("会员卡操作")]
            CanMemberDo = 7,
            [Description("赠品操作")]
            CanPresent = 8,
            [Description("系统设置操作")]
            CanSystemSettings = 9,
            [Description("营业查询操作")]
            CanQueryRevenues = 10,
            [Description("交接班操作")]
            CanTranfer = 11,
            [Description("单品折扣操作")]
            菜品折扣授权 = CanDiscount,
            [Description("退菜操作")]
            退菜授权 = CanRetreatDish,
            [Description("宴会单操作")]
            宴会单权限 = CanCustomBill,
            [Description("反结账操作")]
            反结账授权 = CanCancelBill,
            [Description("修改套餐菜品操作")]
            ChangeDish = CanChangeFood,
            [Description("修改套餐菜品操作")]
            EnumExchangeDish = CanChangeFood,
            [Description("赠品操作")]
            权限变更 = CanPresent,
        }

        /// <summary>
        /// Response codes returned to the tablet and phone clients (CreateBillError.responseCode and
        /// the int results of MobileService); -1 stands for an unexpected error.
        /// </summary>
        public enum EnumResultCode
        {
            [Description("操作成功")]
            OK = 0,
            [Description("服务器错误")]
            ServerError = 1,
            [Description("数据不存在")]
            BillNotExist = 2,
            [Description("请换一张桌子")]
            TableSame = 3,
            BillHasPaid = 4,
            [Description("操作失败")]
            NotOperate = 5,
            BillHasDelete = 6,
            [Description("数据格式有误")]
            SyntaxError = 7,
            TableNotPreseduce = 8,
            BillDishSoldOut = 9,
            [Description("桌台不空闲")]
            TableNotFree = 10,
            [Description("桌台不空闲")]
            BillNotUseing = 10,
            BillDishError = 11,
            AuthorityCodeError = 12,
        }

        /// <summary>
        /// t_bill_dish.State under the names the till uses; the numbers are those of
        /// EunmBillDishState. Settled and Discounted follow the bill's Settled and Discount states.
        /// </summary>
        public enum EnumBillDishState
        {
            [Description("已退")]
            退菜 = EunmBillDishState.Returned,
            [Description("默认")]
            需要点菜 = EunmBillDishState.Default,
            [Description("已备")]
            已发送备菜 = EunmBillDishState.Prepared,
            [Description("已起")]
            已发送起菜 = EunmBillDishState.Required,
            [Description("已上")]
            已完成 = EunmBillDishState.Sended,
            /// <summary>
            /// Settled (6) and Discounted (7) lie above the highest dish number (5), so they never
            /// collide with the EunmBillDishState values.
            /// </summary>
            [Description("已结账")]
            Settled = EnumBillState.Finished,
            [Description("已打折")]
            Discounted = EnumBillState.Finishing,
        }

        /// <summary>
        /// 进行中 is the state a new bill opens in, 已上桌 the state of a served dish.
        /// </summary>
        public enum EnumServiceProcessing
        {
            [Description("开台")]
            进行中 = EnumBillState.Opened,
            [Description("已上")]
            已上桌 = EunmBillDishState.Sended,
        }

        /// <summary>
        /// Bill states as the cloud-order and pre-pay code names them: an open bill may still be
        /// sent to preparing or cooking, a prepared bill only to cooking.
        /// </summary>
        public enum EnumTableState
        {
            [Description("开台")]
            Required = EnumBillState.Opened,
            [Description("开台")]
            PreOrdering = EnumBillState.Opened,
            [Description("备菜")]
            UnReserve = EnumBillState.Prepared,
            [Description("备菜")]
            Ordering = EnumBillState.Prepared,
        }

        /// <summary>
        /// Bill.BillType under the till's names.
        /// </summary>
        public enum EnumBillSalesOrderType
        {
            [Description("普通单")]
            正常 = EnumBillType.Normal,
            [Description("宴会单")]
            宴会 = EnumBillType.Feast,
        }

        /// <summary>
        /// Book.State of a live booking.
        /// </summary>
        public enum EnumViewBookState
        {
            [Description("预定")]
            Presure = EnumBookState.Normal,
        }

        /// <summary>
        /// Bill.PayState of a bill not yet paid online (ViewEntry.EnumMBillPayState).
        /// </summary>
        public enum PayBillState
        {
            NotPaid = ViewEntry.EnumMBillPayState.NotPaid,
        }

        /// <summary>
        /// Bill.PayState of a bill paid at the till when it is opened (ViewEntry.EnumMBillPayState).
        /// </summary>
        public enum EnumPayStatus
        {
            Paying = ViewEntry.EnumMBillPayState.Paid,
        }

        /// <summary>
        /// PrinterLog.State of a ticket handed to the printer (EnumPrintTaskStatus).
        /// </summary>
        public enum EnumPrinterState
        {
            [Description("等待打印")]
            Send = EnumPrintTaskStatus.Waiting,
        }

        /// <summary>
        /// PrinterQueue/PrinterLog.State of a ticket waiting to be printed (EnumPrintTaskStatus).
        /// </summary>
        public enum PrintStatus
        {
            [Description("等待打印")]
            等待打印 = EnumPrintTaskStatus.Waiting,
        }

        /// <summary>
        /// BillDish.Source of a dish ordered from a tablet (EnumBillSource).
        /// </summary>
        public enum EnumBillDishSource
        {
            [Description("平板")]
            Tablet = EnumBillSource.Pad,
        }

        /// <summary>
        /// The source a bill is opened from; anything else counts as the cash register.
        /// </summary>
        public enum EnumOrderFrom
        {
            [Description("手机")]
            FromMobile = EnumBillSource.Mobile,
            [Description("平板")]
            FromPad = EnumBillSource.Pad,
            [Description("点菜宝")]
            FromPDA = EnumBillSource.PDA,
        }

        /// <summary>
        /// Source of dishes and bills entered from the ordering handset (EnumBillSource).
        /// </summary>
        public enum DishSource
        {
            [Description("点菜宝")]
            LoadDish = EnumBillSource.PDA,
        }

        /// <summary>
        /// Source of bills opened by a WeChat order (EnumBillSource).
        /// </summary>
        public enum PosWorkMode
        {
            [Description("手机")]
            WxOrderDish = EnumBillSource.Mobile,
        }

        /// <summary>
        /// Which bill a state change of linked (connected) bills applies to: the bill selected, the
        /// bills linked to it, or none printed.
        /// </summary>
        public enum BillPrinterState
        {
            NoPrint = 0,
            SelectBill = 1,
            CynosureBill = 2,
        }

        /// <summary>
        /// t_bill_dish.DiscountRateType values whose price is not rebuilt from its discount rate
        /// when a bill is reversed (EnumDiscountType).
        /// </summary>
        public enum EnumBillDishDiscountType
        {
            [Description("单品折扣")]
            Rate = EnumDiscountType.SignleDiscount,
            [Description("单品指定价格")]
            Forgive = EnumDiscountType.SignleAppointPrice,
        }

        /// <summary>
        /// Mbill.State of an online order (ViewEntry.EnumMBillState).
        /// </summary>
        public enum IMBillState
        {
            Ordered = ViewEntry.EnumMBillState.Order,
            Give_up = ViewEntry.EnumMBillState.Discard,
        }

        /// <summary>
        /// USB打印连接枚举
        /// </summary>
        public enum ComConstType { USB = 0 }
    }
}
