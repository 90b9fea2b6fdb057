/*
 * Reads invoice header rows from IIH_InvoiceHeader as InvoiceDetails and creates InvoiceItem rows.
 * The reads send SQL, written out directly or built by InvoiceDetails.ALL, to Utils.V and map the
 * result with DTO.InvoiceDetails. Each await uses ConfigureAwait(false), so the mapping after it
 * does not resume on the captured context. CreateInvoiceItem validates the item, then adds each
 * field in turn to a column list, a value list and an assignment list, all kept in the same order.
 * It also builds a duplicate condition over InvoiceItemName, ParentFK and BelongsTo, and hands all
 * four to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		public static async Task<List<InvoiceDetails>> GetInvoiceDetails()
		{
			// Passes an empty column list with the default page number and page size, the same as
			// the parameterless reads elsewhere in CRUD.
			return DTO.InvoiceDetails(await ErpWeb.Services.MyCode.Utils.V(InvoiceDetails.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)).ConfigureAwait(continueOnCapturedContext: false));
		}

		public static async Task<List<InvoiceDetails>> GetInvoiceDetailsById(int idIIH_InvoiceHeader_PK)
		{
			// Selects a fixed column list and formats the id with the invariant culture, so 1500
			// becomes "1500" with no group separator.
			return DTO.InvoiceDetails(await ErpWeb.Services.MyCode.Utils.V("SELECT idIIH_InvoiceHeader_PK, hInvoiceNumber, hInvoiceRevision, hInvoiceCaption, hInvoiceNo, hInvoiceDate, hIsCashSalesBill, fEmployee_Seller_FK, fEmployee_Buyer_FK, hTotalDiscount, hAdditionalDiscount, hAdditionalTax, dtlTotalSpecificationJson, hInvoiceCreatedBy, hInvoiceCreatedOn FROM IIH_InvoiceHeader WHERE idIIH_InvoiceHeader_PK = " + idIIH_InvoiceHeader_PK.ToString(CultureInfo.InvariantCulture)).ConfigureAwait(continueOnCapturedContext: false));
		}

		/// <summary>
		/// Each argument is either the word null, in any letter case, meaning IS NULL, or integer
		/// text compared with =. All five conditions must hold together.
		/// </summary>
		public static async Task<List<InvoiceDetails>> GetInvoiceDetailsByValues(string hIsCashSalesBill, string fEmployee_Seller_FK, string fEmployee_Buyer_FK, string hTotalDiscount, string hAdditionalDiscount)
		{
			// outValue2 only receives the parsed value and is never read; the checks care only
			// whether parsing succeeds.
			int outValue2;
			// int.TryParse rejects fractions and non-numeric text, so "12" passes while "1.5" and
			// "abc" throw.
			if (hIsCashSalesBill.ToLower() != "null" && !int.TryParse(hIsCashSalesBill, out outValue2))
			{
				throw new Exception("Invalid input for hIsCashSalesBill");
			}
			if (fEmployee_Seller_FK.ToLower() != "null" && !int.TryParse(fEmployee_Seller_FK, out outValue2))
			{
				throw new Exception("Invalid input for fEmployee_Seller_FK");
			}
			if (fEmployee_Buyer_FK.ToLower() != "null" && !int.TryParse(fEmployee_Buyer_FK, out outValue2))
			{
				throw new Exception("Invalid input for fEmployee_Buyer_FK");
			}
			// The two discount filters also accept only whole numbers, even though they are
			// discount amounts.
			if (hTotalDiscount.ToLower() != "null" && !int.TryParse(hTotalDiscount, out outValue2))
			{
				throw new Exception("Invalid input for hTotalDiscount");
			}
			if (hAdditionalDiscount.ToLower() != "null" && !int.TryParse(hAdditionalDiscount, out outValue2))
			{
				throw new Exception("Invalid input for hAdditionalDiscount");
			}

			// The checked text is inserted as written. ("null","5","null","0","null") gives
			// "hIsCashSalesBill IS NULL AND fEmployee_Seller_FK = 5 AND fEmployee_Buyer_FK IS NULL
			// AND hTotalDiscount = 0 AND hAdditionalDiscount IS NULL".
			return DTO.InvoiceDetails(await ErpWeb.Services.MyCode.Utils.V("SELECT idIIH_InvoiceHeader_PK, hInvoiceNumber, hInvoiceRevision, hInvoiceCaption, hInvoiceNo, hInvoiceDate, hIsCashSalesBill, fEmployee_Seller_FK, fEmployee_Buyer_FK, hTotalDiscount, hAdditionalDiscount, hAdditionalTax, dtlTotalSpecificationJson, hInvoiceCreatedBy, hInvoiceCreatedOn FROM IIH_InvoiceHeader WHERE hIsCashSalesBill" + (hIsCashSalesBill.ToLower() == "null" ? " IS NULL" : " = " + hIsCashSalesBill) + " AND fEmployee_Seller_FK" + (fEmployee_Seller_FK.ToLower() == "null" ? " IS NULL" : " = " + fEmployee_Seller_FK) + " AND fEmployee_Buyer_FK" + (fEmployee_Buyer_FK.ToLower() == "null" ? " IS NULL" : " = " + fEmployee_Buyer_FK) + " AND hTotalDiscount" + (hTotalDiscount.ToLower() == "null" ? " IS NULL" : " = " + hTotalDiscount) + " AND hAdditionalDiscount" + (hAdditionalDiscount.ToLower() == "null" ? " IS NULL" : " = " + hAdditionalDiscount) + "").ConfigureAwait(continueOnCapturedContext: false));
		}

		public static async Task<List<InvoiceDetails>> GetInvoiceDetailsBySection(string hInvoiceDate, int unitID, int sectionID)
		{
			// The three arguments go to InvoiceDetails.ALL in the positions GetInvoiceDetails uses
			// for column text, page number and page size.
			return DTO.InvoiceDetails(await ErpWeb.Services.MyCode.Utils.V(InvoiceDetails.ALL(hInvoiceDate, unitID, sectionID)).ConfigureAwait(continueOnCapturedContext: false));
		}

		public static async Task<List<InvoiceDetails>> GetInvoiceDetailsByDate(string hIsCashSalesBill, string hInvoiceDate, int hInvoiceDateValue, int unitID, int sectionID)
		{
			// The date text is placed as written, so it must already be a valid SQL expression
			// such as a quoted literal. Rows must satisfy both the >= and the = comparison.
			return DTO.InvoiceDetails(await ErpWeb.Services.MyCode.Utils.V(InvoiceDetails.ALL(hIsCashSalesBill, unitID, sectionID) + " and /* Codes for dynamic where conditions should be inserted after this */ hInvoiceDate >= " + hInvoiceDate + " and hInvoiceDate = " + hInvoiceDateValue.ToString(CultureInfo.InvariantCulture)).ConfigureAwait(continueOnCapturedContext: false));
		}

		public static async Task<List<InvoiceDetails>> GetInvoiceDetailsWithCondition(string hInvoiceDate, int unitID, int sectionID, string condition)
		{
			// condition must pass IsFilterCondition and is then appended directly to the ALL text.
			if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
			return DTO.InvoiceDetails(await ErpWeb.Services.MyCode.Utils.V(InvoiceDetails.ALL(hInvoiceDate, unitID, sectionID) + condition).ConfigureAwait(continueOnCapturedContext: false));
		}

		/// <summary>
		/// Returns the rows mapped from Utils.I after ValidateBeforePost accepts the item for
		/// creation.
		/// </summary>
		public static async Task<List<InvoiceItem>> CreateInvoiceItem(InvoiceItem invoiceItem)
		{
			await BusinessLogic.ValidateBeforePost(invoiceItem, ErpWeb.Services.MyCode.Utils.CrudAction.Create).ConfigureAwait(continueOnCapturedContext: false);

			// columns, values and updates grow in step, one entry per field in the same order.
			// duplicateCheck gets an " AND column = value" entry only for the duplicate-key
			// fields.
			string columns = "";
			string duplicateCheck = "";
			string value = "";
			string values = "";
			string updates = "";

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.InvoiceItemName);
			// InvoiceItemName is the first of the three fields in the duplicate check.
			duplicateCheck = duplicateCheck + " AND InvoiceItemName = " + value;
			values = values + ", " + value;
			columns += ", InvoiceItemName";
			updates = updates + ", InvoiceItemName = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.DetailSpecification);
			values = values + ", " + value;
			columns += ", DetailSpecification";
			updates = updates + ", DetailSpecification = " + value;

			// Numeric and key fields use valNull with true; text and dates use it without.
			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.RevenueFK.ToString(), true);
			values = values + ", " + value;
			columns += ", RevenueFK";
			updates = updates + ", RevenueFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.ReOrderQuantity.ToString(), true);
			values = values + ", " + value;
			columns += ", ReOrderQuantity";
			updates = updates + ", ReOrderQuantity = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.UnitsOfMeasureFK.ToString(), true);
			values = values + ", " + value;
			columns += ", UnitsOfMeasureFK";
			updates = updates + ", UnitsOfMeasureFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.InvoiceItemCategoryFK.ToString(), true);
			values = values + ", " + value;
			columns += ", InvoiceItemCategoryFK";
			updates = updates + ", InvoiceItemCategoryFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.CreatedBy.ToString(), true);
			values = values + ", " + value;
			columns += ", CreatedBy";
			updates = updates + ", CreatedBy = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(invoiceItem.CreatedOn));
			values = values + ", " + value;
			columns += ", CreatedOn";
			updates = updates + ", CreatedOn = " + value;

			// A new item always starts with UpdatedBy and UpdatedOn as null and IsDeleted as 0.
			value = "null";
			values = values + ", " + value;
			columns += ", UpdatedBy";
			updates = updates + ", UpdatedBy = " + value;

			value = "null";
			values = values + ", " + value;
			columns += ", UpdatedOn";
			updates = updates + ", UpdatedOn = " + value;

			value = "0";
			values = values + ", " + value;
			columns += ", IsDeleted";
			updates = updates + ", IsDeleted = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.IsDeduction.ToString(CultureInfo.InvariantCulture), true);
			values = values + ", " + value;
			columns += ", IsDeduction";
			updates = updates + ", IsDeduction = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.PostingChartFK.ToString(), true);
			values = values + ", " + value;
			columns += ", PostingChartFK";
			updates = updates + ", PostingChartFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.ParentFK.ToString(), true);
			// ParentFK is the second duplicate-key field.
			duplicateCheck = duplicateCheck + " AND ParentFK = " + value;
			values = values + ", " + value;
			columns += ", ParentFK";
			updates = updates + ", ParentFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.DueDays.ToString(), true);
			values = values + ", " + value;
			columns += ", DueDays";
			updates = updates + ", DueDays = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.DepartmentFK.ToString(), true);
			values = values + ", " + value;
			columns += ", DepartmentFK";
			updates = updates + ", DepartmentFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.BelongsTo.ToString(), true);
			// BelongsTo completes the duplicate key, so a new item is checked for an existing row
			// with the same name, parent and owner.
			duplicateCheck = duplicateCheck + " AND BelongsTo = " + value;
			values = values + ", " + value;
			columns += ", BelongsTo";
			updates = updates + ", BelongsTo = " + value;

			// A null ParentDiscountRate becomes an empty string before valNull. A set value is
			// formatted with the invariant culture, so 2.5 is written with a dot.
			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.ParentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			values = values + ", " + value;
			columns += ", ParentDiscountRate";
			updates = updates + ", ParentDiscountRate = " + value;

			// MinDiscountAmount follows the same null-to-empty rule and uses the invariant
			// culture.
			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.MinDiscountAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			values = values + ", " + value;
			columns += ", MinDiscountAmount";
			updates = updates + ", MinDiscountAmount = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(invoiceItem.MinDiscountQuantity.ToString(), true);
			values = values + ", " + value;
			columns += ", MinDiscountQuantity";
			updates = updates + ", MinDiscountQuantity = " + value;

			// Substring(2) drops the leading ", " from the three lists, and Substring(5) drops "
			// AND " from duplicateCheck. Replacing "= null" with "is null" makes a null ParentFK
			// match, since SQL "= null" never matches; "ParentFK = null" becomes "ParentFK is
			// null".
			return DTO.InvoiceItem(await ErpWeb.Services.MyCode.Utils.I("InvoiceItem", columns.Substring(2), values.Substring(2), updates.Substring(2), duplicateCheck.Substring(5).Replace("= null", "is null")).ConfigureAwait(continueOnCapturedContext: false));
		}
	}
}
