/*
 * Builds the text lines of a shift-handover report and also exposes thin data-access wrappers for
 * customers, posters, version counters, assistants and bookings. Each Fill method queries a
 * repository for a time window and cashier, then turns the rows into tab-separated lines ending in
 * newlines; callers join these lists into one printout. FillTableCount stores its counts in the
 * tableCount and customerCount fields, so a later call that gets no rows prints the earlier
 * values. Most wrappers catch exceptions and return a fixed fallback value instead of throwing.
 */
using Newtonsoft.Json;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Quavenor.Services
{
public partial class PosService : IPosService
{
/// <summary>
/// Returns an empty list when the sale-detail setting is blank, so this section is then left out of
/// the report altogether. The bill-detail switch picks one of two layouts: detailed, with
/// per-category headers and one line per dish, or summary, with one shared header and one total
/// line per category.
/// </summary>
List<string> FillBillDishContent(DateTime startTime, DateTime endTime, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
{
	List<string> result;
	{
		result = new List<string>();
		string saleDetailSetting = Printer_GetPrintSetting("PrintSettingPrintSaleDetial");
		// The setting is a comma-separated list of category ids, and its entries are compared to
		// Id.ToString() exactly as written. For example, "3,7" selects ids 3 and 7, while an entry
		// " 7" with a leading space matches no id.
		List<string> selectPrintCategory = (string.IsNullOrWhiteSpace(saleDetailSetting) ? new List<string>() : saleDetailSetting.Split(new char[]
		{
			','
		}).ToList<string>());
		if (selectPrintCategory.Any<string>())
		{
			string billDetailSetting = Printer_GetPrintSetting("PrintSettingIsPrintBillDetial");
			bool switchValue = TemplateGroup.GetSwitchValue(billDetailSetting);

			if (!switchValue)
			{
				result.Add(GetSeparator());
				result.Add("分类名称\t数量\t小计\n");
			}
			List<DishCategory> printCategoryList = GetDishCategoryList().ToList();
			List<DishCategory> selectedCategoryList = (from s in printCategoryList
			where selectPrintCategory.Contains<string>(s.Id.ToString())
			select s).ToList<DishCategory>();
			List<DishCategory> regularCategoryList = (from c in selectedCategoryList
			where !c.Name.Equals("临时品项") && !c.Name.Equals("临时套餐")
			select c).ToList<DishCategory>();


			// Regular categories go in one query, and each of the two temporary categories gets
			// its own query after them. This keeps the temporary items after all regular ones,
			// however the ids are ordered.
			result.AddRange(this.FillBillDishByCategory(null, regularCategoryList, startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime, switchValue));
			if (selectedCategoryList.Any((DishCategory c) => c.Name.Equals("临时品项")))
			{
				// The list is taken from every category, not just the selected ones, so each
				// category with this name is included once any one of them is selected.
				List<DishCategory> printTmpDishCategoryList = (from c in printCategoryList
				where c.Name.Equals("临时品项")
				select c).ToList<DishCategory>();

				result.AddRange(this.FillBillDishByCategory(null, printTmpDishCategoryList, startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime, switchValue));
			}
			if (selectedCategoryList.Any((DishCategory c) => c.Name.Equals("临时套餐")))
			{
				List<DishCategory> printTmpMealCategoryList = (from c in printCategoryList
				where c.Name.Equals("临时套餐")
				select c).ToList<DishCategory>();

				result.AddRange(this.FillBillDishByCategory(null, printTmpMealCategoryList, startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime, switchValue));
			}
		}
	}
	return result;
}

/// <summary>
/// Builds the lines from rows of name, price, quantity and category id. A section break happens
/// only when the category id changes from the previous row, so the rows are expected to be grouped
/// by category. print_id starts at 0, so rows with category id 0 never open a section. The category
/// parameter is not read here.
/// </summary>
List<string> FillBillDishByCategory(DishCategory category, List<DishCategory> printCategoryList, DateTime startTime, DateTime endTime, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime, bool containBillDetail)
{
	List<string> lines = new List<string>();
	string categoryIds = string.Join<int>(",", from c in printCategoryList
	select c.Id);
	List<List<object>> rows = DALContext.TransferRepository.GetFormatedDishCategory(categoryIds, startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime);
	if (rows != null && rows.Count > 0)
	{
		int print_id = 0;
		float categoryQuantity = 0f;
		float categoryAmount = 0f;
		string title = "未知分类";
		foreach (List<object> row in rows)
		{
			string dishName = row[0].ToString();
			float price = Convert.ToSingle(row[1]);
			float quantity = Convert.ToSingle(row[2]);
			int categoryId = Convert.ToInt32(row[3]);
			string categoryName = "未知分类";
			// When the category changes in summary mode, the previous category's total is written
			// and the running sums are reset. For example, rows (cat 5, 3 at 12.5), (cat 5, 2 at
			// 8), (cat 7, 1 at 10) give "cat5 5 53.5" when cat 7 starts, then "cat7 1 10" after
			// the loop.
			if (!print_id.Equals(categoryId))
			{
				DishCategory dishCategory = printCategoryList.FirstOrDefault((DishCategory c) => c.Id.Equals(categoryId));
				if (dishCategory != null)
				{
					categoryName = dishCategory.Name;
				}
				// Once the summary title has become one of the two temporary category names, later
				// category changes neither write a line nor reset the sums. Any further categories
				// are folded into that one total. In detailed mode title stays at its initial
				// value, so this test always passes.
				if ((!title.Equals("临时套餐") && !title.Equals("临时品项")) || print_id.Equals(0))
				{
					if (containBillDetail)
					{
						lines.Add(this.GetSeparator());
						lines.Add(this.GetFormatedDishCategory(categoryName));
						lines.Add("菜品名称\t价格\t数量\t小计\n");
					}
					else
					{
						if (!print_id.Equals(0))
						{
							lines.Add(this.GetFormatedBillCategory(title, categoryQuantity, categoryAmount));
						}
						title = categoryName;
					}
					categoryQuantity = 0f;
					categoryAmount = 0f;
				}
				print_id = categoryId;
			}
			categoryQuantity += quantity;
			// categoryQuantity accumulates quantity and categoryAmount accumulates price × quantity. For example, 3 at
			// 12.5 and 2 at 8 give 5 and 53.5.
			categoryAmount += quantity * price;
			if (containBillDetail)
			{
				lines.Add(this.GetFormatedBillDish(dishName, price, quantity, price * quantity));
			}
		}
		// The loop writes a total only when the category changes, so the last category's total is
		// written here.
		if (!containBillDetail)
		{
			lines.Add(this.GetFormatedBillCategory(title, categoryQuantity, categoryAmount));
		}
	}
	return lines;
}

string GetFormatedDishCategory(string categoryTitle)
{
	return string.Format("{0}:\n", categoryTitle);
}

/// <summary>
/// Joins ids with commas by putting a comma before each one and then removing the first character.
/// A null or empty list gives "".
/// </summary>
string GetFoodCategoryIdsString(List<DishCategory> checkedCategorys)
{
	StringBuilder stringBuilder = new StringBuilder();
	if (checkedCategorys != null)
	{
		foreach (DishCategory dishCategory in checkedCategorys)
		{
			stringBuilder.Append(",").Append(dishCategory.Id.ToString());
		}
	}
	string ids = stringBuilder.ToString();
	return ids.Length > 0 ? ids.Substring(1) : ids;
}

string GetFormatedBillDish(string title, float price, float number, float total)
{
	return string.Format("{0}\t{1}\t{2}\t{3}\n", new object[]
	{
		this.GetPaddingTitle(title),
		price,
		number,
		total
	});
}

string GetFormatedBillCategory(string title, float number, float total)
{
	return string.Format("{0}\t{1}\t{2}\n", this.GetPaddingTitle(title), number, total);
}

/// <summary>
/// Pads a name so the tab-separated price column lines up. The thresholds count bytes under
/// Encoding.Default, which depends on the platform, but PadRight counts characters. With
/// single-byte text, "Tea" (3 bytes) is padded to 8 characters, a 10-byte name is left as it is,
/// and a name of 16 or more bytes is followed by a newline and 15 spaces, so its numbers print on
/// the next line.
/// </summary>
string GetPaddingTitle(string foodTitle)
{
	string result = "";
	if (foodTitle == null)
	{
		// A null title becomes 16 spaces, so the row keeps its columns.
		result = "".PadRight(16, ' ');
	}
	else
	{
		int byteCount = Encoding.Default.GetBytes(foodTitle).Length;
		if (byteCount > 4)
		{
			if (byteCount < 16)
			{
				if (byteCount < 8)
				{
					result = foodTitle.PadRight(8, ' ');
				}
				else
				{
					result = foodTitle;
				}
			}
			else
			{
				result = foodTitle + "\n" + "".PadRight(15, ' ');
			}
		}
		else
		{
			result = foodTitle.PadRight(8, ' ');
		}
	}
	return result;
}

/// <summary>
/// The header lines are added before the query, so if the query fails, the caller still gets a
/// header with no subtotals. The catch logs the error and returns whatever lines were built so far.
/// </summary>
List<string> FillPresentDish(DateTime startTime, DateTime endTime, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
{
	List<string> lines = new List<string>();
	try
	{
		lines.Add("赠品:\n");
		lines.Add("菜品名称\t价格\t数量\t小计\n");
		float presentAmount = 0f;
		float presentQuantity = 0f;
		string showOriginalPriceSetting = this.Printer_GetPrintSetting("PrintSettingIsShowOriginalPriceForPresent");
		// The show-original-price switch goes to the repository, which decides which price each
		// row carries. Amounts here are always that price times quantity.
		List<List<object>> transferPresent = DALContext.TransferRepository.GetTransferPresent(startTime, endTime, cashierId, TemplateGroup.GetSwitchValue(showOriginalPriceSetting), isOnlyCurrent, canCalcBillingViaEndTime);

		if (transferPresent != null && transferPresent.Count > 0)
		{
			foreach (List<object> row in transferPresent)
			{
				string dishName = string.Empty;
				float price = 0f;
				float quantity = 0f;
				float amount = 0f;
				dishName = row[0].ToString();
				price = Convert.ToSingle(row[1]);
				quantity = Convert.ToSingle(row[2]);
				amount = price * quantity;
				presentAmount += amount;
				presentQuantity += quantity;
				lines.Add(this.GetFormatedBillDish(dishName, price, quantity, amount));
			}
		}
		lines.Add(string.Format("赠品金额小计:{0}\n", presentAmount));
		lines.Add(string.Format("赠品数量小计:{0}\n", presentQuantity));
	}
	catch (Exception ex)
	{
		LogHelper.Error("计算赠品统计失败！" + ex.ToString());
	}
	return lines;
}

List<string> FillTableCount(DateTime startTime, DateTime endTime, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
{
	List<string> list = new List<string>();
	try
	{
		List<List<object>> formatedTableCount = DALContext.TransferRepository.GetFormatedTableCount(startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime);
		if (formatedTableCount != null && formatedTableCount.Count > 0)
		{
			// The query returns one row of table count and customer count, and DBNull is treated
			// as 0. Without rows, the fields keep their previous values, and those are what get
			// printed.
			this.tableCount = ((formatedTableCount[0][0] == DBNull.Value) ? 0 : Convert.ToInt32(formatedTableCount[0][0]));
			this.customerCount = ((formatedTableCount[0][1] == DBNull.Value) ? 0 : Convert.ToInt32(formatedTableCount[0][1]));
		}
		list.Add("桌台统计:\n");
		list.Add("台数\t人数\n");
		list.Add(string.Format("{0}\t{1}\n", this.tableCount, this.customerCount));
	}
	catch (Exception ex)
	{
		LogHelper.Error("计算桌台统计失败！" + ex.ToString());
	}
	return list;
}

/// <summary>
/// Unlike the other sections, this one is not filtered by cashier. The column header is written
/// only when there are recharge records, but the subtotal line is always written, showing 0 for no
/// records.
/// </summary>
List<string> FillCardRecharge(DateTime startTime, DateTime endTime)
{
	List<string> list = new List<string>();
	try
	{
		double num = 0.0;
		list.Add("会员卡充值统计:\n");
		IList<CardRecordReport> cardRechargeList = DALContext.CloudRepository.GetCardRechargeList(startTime, endTime);
		if (cardRechargeList != null && cardRechargeList.Any<CardRecordReport>())
		{
			list.Add("卡号\t姓名\t金额\n");
			foreach (CardRecordReport cardRecordReport in cardRechargeList)
			{
				list.Add(string.Format("{0}\t{1}\t{2}\n", cardRecordReport.CardNumber, cardRecordReport.MemberName, cardRecordReport.OperateRechargeMoney));
				num += (double)cardRecordReport.OperateRechargeMoney;
			}
		}
		list.Add(string.Format("充值小计:{0}\n", num));
	}
	catch (Exception ex)
	{
		LogHelper.Error("计算会员卡充值统计失败！" + ex.ToString());
	}
	return list;
}

List<string> FillBillPament(DateTime startTime, DateTime endTime, int cashierId, bool canCalcBillingViaEndTime, bool isOnlyCurrent, string loginedEmployeeName)
{
	List<string> list = new List<string>();
	list.AddRange(this.FillBillPaymentContent(startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime));
	list.AddRange(this.FillBillTail(isOnlyCurrent, loginedEmployeeName));
	return list;
}

/// <summary>
/// The first three lines are written unconditionally, so the later Insert calls at indices 2 to 5
/// can rely on them. The final order is total, after-discount, discount, marketing, round-off, free
/// bill, paid total, other payment types, cash and deposit.
/// </summary>
List<string> FillBillPaymentContent(DateTime startTime, DateTime endTime, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
{
	List<string> lines = new List<string>();
	List<List<object>> formatedBill = DALContext.TransferRepository.GetFormatedBill(startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime);
	Bill bill = new Bill();
	if (formatedBill != null && formatedBill.Count > 0)
	{
		// A null cell becomes "0" before conversion. Each value is rounded to two places through
		// GetRoundValue and then stored as decimal.
		bill.ShouldPayment = Convert.ToDecimal(PosService.GetRoundValue(Convert.ToSingle((formatedBill[0][0] == null) ? "0" : formatedBill[0][0].ToString())));
		bill.DiscountPayment = Convert.ToDecimal(PosService.GetRoundValue(Convert.ToSingle((formatedBill[0][1] == null) ? "0" : formatedBill[0][1].ToString())));
		bill.Payment = Convert.ToDecimal(PosService.GetRoundValue(Convert.ToSingle((formatedBill[0][2] == null) ? "0" : formatedBill[0][2].ToString())));
	}
	lines.Add(this.GetFormatedDishTotalPrice(new float?((float)bill.ShouldPayment)));
	lines.Add(this.GetFormatedDishDiscountPrice(new float?((float)bill.Payment)));
	lines.Add(this.GetFormatedDishPaymentPrice(new float?((float)bill.Payment)));
	formatedBill = DALContext.TransferRepository.GetFormatedBillPayment(startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime);
	float roundOff = 0f;
	float change = 0f;
	float cash = 0f;
	float marketingDiscount = 0f;
	float freeBill = 0f;
	float bookingDeposit = 0f;
	// Bookings in states 3 and 4 are excluded. The deposit sum covers the whole booking list and
	// is not filtered by the report window or cashier.
	int instateNumber = 3;
	int finishedNumber = 4;
	bookingDeposit = DALContext.CloudRepository.GetViewBookList().Where((ViewBook o) => o.State != instateNumber && o.State != finishedNumber).Sum((ViewBook o) => float.Parse(o.AntecedentMoney.ToString()));
	if (formatedBill != null && formatedBill.Count > 0)
	{
		foreach (List<object> row in formatedBill)
		{
			if (row != null && row.Count > 0)
			{
				// These five payment types are held back and written in fixed positions later. The
				// deposit and discount rows are skipped, and every other type is written straight
				// away in query order.
				if ("抹零" == row[0].ToString())
				{
					roundOff = PosService.GetRoundValue(Convert.ToSingle(row[1].ToString()));
				}
				else if ("找零" == row[0].ToString())
				{
					change = PosService.GetRoundValue(Convert.ToSingle(row[1].ToString()));
				}
				else if ("现金" == row[0].ToString())
				{
					cash = PosService.GetRoundValue(Convert.ToSingle(row[1].ToString()));
				}
				else if ("免单" == row[0].ToString())
				{
					freeBill = PosService.GetRoundValue(Convert.ToSingle(row[1].ToString()));
				}
				else if ("营销优惠" == row[0].ToString())
				{
					marketingDiscount = PosService.GetRoundValue(Convert.ToSingle(row[1].ToString()));
				}
				else if (!("预定押金" == row[0].ToString()) && !("折扣" == row[0].ToString()))
				{
					lines.Add(this.GetFormatedBillPayment(row[0].ToString(), PosService.GetRoundValue(Convert.ToSingle(row[1])).ToString()));
				}
			}
		}
	}
	// The discount is the amount due minus the amount paid, round-off and free bill. For example,
	// 100 due, 80 paid, 0.5 round-off and 10 free gives 9.5. The Insert lands after the
	// after-discount line and pushes the paid-total line down.
	lines.Insert(2, this.GetFormatedBillDiscountPrice(new float?(PosService.GetRoundValue((float)bill.ShouldPayment - (float)bill.Payment - roundOff - freeBill))));
	lines.Insert(3, this.GetFormatedBillPayment("营销优惠", marketingDiscount.ToString()));
	lines.Insert(4, this.GetFormatedBillPayment("抹零", roundOff.ToString()));
	lines.Insert(5, this.GetFormatedBillPayment("免单", freeBill.ToString()));
	// Change handed back is taken off cash received. For example, 200 cash with 35.5 change prints
	// 164.5.
	lines.Add(this.GetFormatedBillPayment("现金", PosService.GetRoundValue(cash - change).ToString()));
	lines.Add(string.Format("{0}:{1}元\n", "预定押金", bookingDeposit));
	return lines;
}

/// <summary>
/// Only the current-shift report fills in the handover name; otherwise a blank line is left to
/// write it in by hand.
/// </summary>
List<string> FillBillTail(bool isOnlyCurrent, string loginedEmployeeName)
{
	if (isOnlyCurrent)
	{
		return new List<string>
		{
			string.Format("上次结余：___________元\n本次结余：___________元\n交班人：{0}\n", loginedEmployeeName)
		};
	}
	return new List<string>
	{
		"上次结余：___________元\n本次结余：___________元\n交班人：___________\n"
	};
}

string GetFormatedDishTotalPrice(float? totalPrice)
{
	return string.Format("菜品总价:{0}\n", totalPrice.HasValue ? totalPrice.ToString() : "0");
}

string GetFormatedDishDiscountPrice(float? discountPrice)
{
	return string.Format("优惠后总额:{0}\n", discountPrice.HasValue ? discountPrice.ToString() : "0");
}

string GetFormatedDishPaymentPrice(float? billPayment)
{
	return string.Format("实收总额:{0}\n", billPayment.HasValue ? billPayment.ToString() : "0");
}

string GetFormatedBillPayment(string paymentStyle, string payment)
{
	return string.Format("  {0}:{1}\n", paymentStyle, payment);
}

string GetFormatedBillDiscountPrice(float? discount)
{
	return this.GetFormatedBillPayment("折扣优惠", discount.ToString());
}

public static float GetRoundValue(float value)
{
	return PosService.GetRoundValue(value, 2);
}

/// <summary>
/// The float is widened to double before rounding, and Math.Round rounds exact midpoints to even.
/// For example, 0.125 rounded to 2 places gives 0.12.
/// </summary>
public static float GetRoundValue(float value, int digits)
{
	return (float)Math.Round((double)value, digits);
}

/// <summary>
/// GetTransferDetail supplies the seven money fields, printed in a fixed order. If anything throws,
/// the error is logged, and only the lines added so far are returned, without the tail.
/// </summary>
List<string> FillCollectMoney(DateTime startTime, DateTime endTime, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime, string loginedEmployeeName)
{
	List<string> list = new List<string>();
	try
	{
		ViewTransfer transferDetail = this.GetTransferDetail(cashierId, startTime, endTime, isOnlyCurrent, canCalcBillingViaEndTime);
		list.Add("交接班信息:\n");
		list.Add(string.Format("现金收入:{0}\n银行卡:{1}\n会员卡:{2}\n会员充值:{3}\n总营业额:{4}\n现金总额:{5}\n其他:{6}\n", new object[]
		{
			transferDetail.CashMoney,
			transferDetail.BandCardMoney,
			transferDetail.RechargeCardMoney,
			transferDetail.MemberRechargeMoney,
			transferDetail.TotalMoney,
			transferDetail.TotalCashMoney,
			transferDetail.OtherMoney
		}));
		list.AddRange(this.FillBillTail(isOnlyCurrent, loginedEmployeeName));
	}
	catch (Exception ex)
	{
		LogHelper.Error("计算交接班汇总明细失败！" + ex.ToString());
	}
	return list;
}

/// <summary>
/// Returns null, not an empty list, when the repository throws, so callers must check for null.
/// </summary>
public List<Customer> GetAllCustomer()
{
	List<Customer> result;
	try
	{
		result = DALContext.CustomerRepository.GetAll().ToList<Customer>();
	}
	catch (Exception)
	{
		result = null;
	}
	return result;
}

public List<Customer> GetFreeCustomerList(string name)
{
	List<Customer> result;
	try
	{
		result = DALContext.FreeCustomerRepository.GetList(name).ToList<Customer>();
	}
	catch (Exception)
	{
		result = null;
	}
	return result;
}

public List<Poster> GetAllPoster()
{
	List<Poster> result;
	try
	{
		result = DALContext.PosterRepository.GetAll().ToList<Poster>();
	}
	catch (Exception ex)
	{
		LogHelper.Error("获取所有营销页信息错误。" + ex.ToString());
		result = null;
	}
	return result;
}

/// <summary>
/// Creates the counter at 1 the first time a version type is seen and adds 1 on later calls.
/// Returns false only if a repository call throws.
/// </summary>
public bool UpdateVersion(string versionType)
{
	bool result;
	try
	{
		VersionControl byVersionType = DALContext.VersionControlRepository.GetByVersionType(versionType);
		if (byVersionType == null)
		{
			byVersionType = new VersionControl
			{
				VersionNumber = 1,
				VersionType = versionType
			};
			DALContext.VersionControlRepository.Insert(byVersionType);
		}
		else
		{
			byVersionType.VersionNumber++;
			DALContext.VersionControlRepository.UpdateVersionNumber(byVersionType.Id, byVersionType.VersionNumber);
		}
		result = true;
	}
	catch (Exception ex)
	{
		LogHelper.Error("更新资源版本失败！" + ex.ToString());
		result = false;
	}
	return result;
}

/// <summary>
/// Returns true when there is no record to delete. Otherwise it returns the repository's delete
/// result, or false on an exception.
/// </summary>
public bool DeleteVersion(string versionType)
{
	bool result;
	try
	{
		VersionControl byVersionType = DALContext.VersionControlRepository.GetByVersionType(versionType);
		if (byVersionType != null)
		{
			result = DALContext.VersionControlRepository.Delete(byVersionType);
		}
		else
		{
			result = true;
		}
	}
	catch (Exception)
	{
		result = false;
	}
	return result;
}

public string GetServerVersion()
{
	return AssemblyInfo.ServerVersion;
}

public IList<AssistantGroup> GetAllAssistantGroup()
{
	return DALContext.AssistantGroupRepository.GetAll();
}

public AssistantGroup InsertAssistantGroup(AssistantGroup assistantGroup)
{
	return DALContext.AssistantGroupRepository.Insert(assistantGroup);
}

public bool UpdateAssistantGroup(AssistantGroup assistantGroup)
{
	return DALContext.AssistantGroupRepository.Update(assistantGroup);
}

/// <summary>
/// A failed lookup returns false, so the name then counts as unused.
/// </summary>
public bool ExistsAssistantGroupName(string name)
{
	bool result;
	try
	{
		IList<AssistantGroup> listByName = DALContext.AssistantGroupRepository.GetListByName(name);
		if (listByName.Any<AssistantGroup>())
		{
			result = true;
		}
		else
		{
			result = false;
		}
	}
	catch (Exception)
	{
		result = false;
	}
	return result;
}

public IList<AssistantGroup> GetAssistantGroupByComType(string comType)
{
	return DALContext.AssistantGroupRepository.GetListByComType(comType);
}

public bool DeleteAssistantGroup(int id)
{
	return DALContext.AssistantGroupRepository.Delete(id);
}

public IList<Assistant> GetAllAssistant()
{
	return DALContext.AssistantRepository.GetAll();
}

/// <summary>
/// Returns true for a blank serial, a serial already in use, or a lookup that throws. Only a
/// successful lookup with no match returns false.
/// </summary>
public bool CheckAssistantBySn(string sn)
{
	if (string.IsNullOrWhiteSpace(sn))
	{
		return true;
	}
	bool result;
	try
	{
		IList<Assistant> listBySn = DALContext.AssistantRepository.GetListBySn(sn);
		if (listBySn.Any<Assistant>())
		{
			result = true;
		}
		else
		{
			result = false;
		}
	}
	catch (Exception)
	{
		result = true;
	}
	return result;
}

public Assistant InsertAssistant(Assistant assistant)
{
	return DALContext.AssistantRepository.Insert(assistant);
}

public bool UpdateAssistant(Assistant assistant)
{
	return DALContext.AssistantRepository.Update(assistant);
}

public bool InsertAssistantMapList(List<AssistantMap> assistantMaps)
{
	bool result;
	try
	{
		DALContext.AssistantMapRepository.Insert(assistantMaps);
		result = true;
	}
	catch (Exception)
	{
		result = false;
	}
	return result;
}

public bool UpdateAssistantMapList(List<AssistantMap> assistantMaps)
{
	bool result;
	try
	{
		result = DALContext.AssistantMapRepository.Update(assistantMaps);
	}
	catch (Exception)
	{
		result = false;
	}
	return result;
}

public bool DeleteAssistant(int id)
{
	return DALContext.AssistantRepository.Delete(id);
}

/// <summary>
/// Returns 0 when the lookup throws, so a failure looks the same as having no maps.
/// </summary>
public int GetAssistantMapsMaxId(string mapType)
{
	int result;
	try
	{
		result = DALContext.AssistantMapRepository.GetAssistantMapsMaxId(mapType);
	}
	catch (Exception)
	{
		result = 0;
	}
	return result;
}

public int GetTotalAssistantMaps(string mapType)
{
	int result;
	try
	{
		result = DALContext.AssistantMapRepository.GetTotalAssistantMaps(mapType);
	}
	catch (Exception)
	{
		result = 0;
	}
	return result;
}

public IList<AssistantMap> GetAllAssistantMap()
{
	return DALContext.AssistantMapRepository.GetAll();
}

public IList<Assistant> GetAssistantByType(int type)
{
	IList<Assistant> result;
	try
	{
		result = DALContext.AssistantRepository.GetByType(type);
	}
	catch (Exception)
	{
		result = null;
	}
	return result;
}

public void ReloadBook()
{
	DALContext.CloudRepository.ReloadBook();
}

public int GetBookCount()
{
	return DALContext.CloudRepository.GetWaitBookCount();
}

public List<Book> GetBookList()
{
	return DALContext.CloudRepository.GetBookList();
}

public List<ViewBook> GetViewBookList()
{
	return DALContext.CloudRepository.GetViewBookList();
}

/// <summary>
/// Keeps bookings in state 1 or 5 that are dated today and belong to the current business-hours
/// period, then flattens their tables into one list. The current period is looked up again for
/// every booking the filter checks.
/// </summary>
public List<ViewBookTable> GetViewBookTableList()
{
	List<ViewBook> viewBookList = DALContext.CloudRepository.GetViewBookList();
	viewBookList = (from c in viewBookList
	where (c.State == 1 || c.State == 5) && c.BookDate.Date.Equals(DateTime.Now.Date) && c.BusinessHoursId == DALContext.BusinessHoursRepository.GetCurrentTimeBusinessHours().Id
	select c).ToList<ViewBook>();
	List<ViewBookTable> list = new List<ViewBookTable>();
	foreach (ViewBook viewBook in viewBookList)
	{
		list.AddRange(viewBook.BookTableList);
	}
	return list;
}

public ViewBook GetViewBook(int id)
{
	return (from c in DALContext.CloudRepository.GetViewBookList()
	where c.Id == id
	select c).FirstOrDefault<ViewBook>();
}

/// <summary>
/// State 1 uses the Predicate overload that takes no state; every other state is passed through to
/// the four-argument overload.
/// </summary>
public List<ViewBook> GetViewBookByFilter(DateTime bookDate, int businessHourId, int state, int tableId = 0)
{
	List<ViewBook> viewBookList = DALContext.CloudRepository.GetViewBookList();
	if (state == 1)
	{
		return viewBookList.Where(Predicate(bookDate, businessHourId, tableId)).ToList<ViewBook>();
	}
	return viewBookList.Where(Predicate(bookDate, businessHourId, state, tableId)).ToList<ViewBook>();
}
}
}
