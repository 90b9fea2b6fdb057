/*
 * Two table-mapped record classes, plus a search filter, turn their field values into query-string
 * text and into "exec" command strings for a stored procedure whose name is held in a settable
 * SysDataSP. ToStringUrlParameters is the core builder. ToString, ToStringJson and ToStringUrl
 * post-process its output, and when withParents is set it recurses into parent records that are
 * fetched on demand through the DTO helpers. Every exec builder starts with the same argument
 * prefix: a numeric mode, then the current session's user entry ID and session ID. It then appends
 * either search and paging values, a row ID, or the filter pairs.
 */
using System;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using System.Web.Configuration;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[Table("tbPayItemApproval", Schema = "dbo")]
	public partial class PayItemApproval
	{

		//###################################################################################

		public PayItemApproval() { }

		/// <summary>
		/// This field is static, so one procedure name is shared by every PayItemApproval and by
		/// all of the static exec builders; the static SysDataSP property (public setter, private
		/// getter) lets other code change it for all later calls.
		/// </summary>
		private static string _SysDataSP = "sysdatasp_Y";
		public string _ModelName { get { return "PayItemApproval"; } }
		public string _TableName { get { return "tbPayItemApproval"; } }
		public string _SelectSQL { get { return "select * FROM [vPayItemApproval]"; } }


		/// <summary>
		/// Flattens the parameter string built without parents: entryID becomes ID and every
		/// "&amp;" is removed, so EntryID 5, PayItemFK 3, pMonth 4 and SysRowVersion 1 give
		/// "?ID=5payItemFK=3pMonth=4isDeleted=FalsesysRowVersion=1".
		/// </summary>
		public override string ToString()
		{ return ToStringUrlParameters().Replace("entryID", "ID").Replace("?ID=0&", "?").Replace("&",""); }
		/// <summary>
		/// Defaults to including parents, so the nested parameter strings of the pay item and the
		/// employee appear after their keys; "&lt;", "=" and "+" are then escaped, which also turns
		/// every top-level "=" into "%3D".
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{ return ToStringUrlParameters(withParents).Replace("entryID", "ID").Replace("?ID=0&", "?").Replace("<", "&lt;").Replace("=", "%3D").Replace("+", "%2B"); }
		/// <summary>
		/// Each part is added only when its value passes its check (IDs, year and month at least 1,
		/// non-null audit fields, non-empty SysRef), and each part ends in "&amp;"; isDeleted and
		/// sysRowVersion are always present. With withParents true, a foreign key is replaced by
		/// the parent's own parameter string, which triggers the lazy loads below.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
				+ ((EntryID < 1) ? "" : "entryID=" + EntryID + "&")
				+ ((PayItemFK < 1) ? "" : (!withParents) ? "payItemFK=" + PayItemFK + "&" : "pay_Item=" + PayItemPayItemFK.ToStringUrlParameters(withParents) + "&")
				+ ((EmployeeFK < 1) ? "" : (withParents) ? "employeeRecord=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "employeeFK=" + EmployeeFK + "&")
				+ ((pYear < 1) ? "" : "pYear=" + pYear + "&")
				+ ((pMonth < 1) ? "" : "pMonth=" + pMonth + "&")
				+ (((CreatedBy == null)) ? "" : "createdBy=" + CreatedBy + "&")
				+ (((CreatedOn == null)) ? "" : "createdOn=" + CreatedOn + "&")
				+ (((UpdatedBy == null)) ? "" : "updatedBy=" + UpdatedBy + "&")
				+ (((UpdatedOn == null)) ? "" : "updatedOn=" + UpdatedOn + "&")
				+ "isDeleted=" + IsDeleted + "&"
				+ "sysRowVersion=" + SysRowVersion + "&"
				+ ((string.IsNullOrEmpty(SysRef)) ? "" : "sysRef=" + SysRef + "&")
				+ "";
		}
		/// <summary>
		/// Produces the same string with the leading "?" and all "&amp;" removed but with keys
		/// unchanged, e.g. "entryID=5payItemFK=3...".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&","");
		}

		//#####################
		//Relationship 1-*

		//payItemFK->pay_Item[entryID]{1..0}
		private PayItem _payItemPayItemFK;
		/// <summary>
		/// Loads the pay item only when PayItemFK is at least 1 and keeps it in the private field,
		/// so later reads return the cached object without checking PayItemFK again. If no row
		/// matches, FirstOrDefault gives null, nothing is cached, and the next read queries again.
		/// </summary>
		[ForeignKey("PayItemFK"), InverseProperty("PayItemApprovalPayItemFKs")]
		public virtual PayItem PayItemPayItemFK { get { return (PayItemFK >= 1) ? _payItemPayItemFK ?? (_payItemPayItemFK = DTO.PayItem_X("select * from vPay_Item where entryID=" + PayItemFK).FirstOrDefault()) : null; } }
		//employeeFK->employee[entryID]{1..0}
		private Employee _employeeEmployeeFK;
		/// <summary>
		/// Uses the same lazy, cached load for the employee, keyed on EmployeeFK being at least 1.
		/// </summary>
		[ForeignKey("EmployeeFK"), InverseProperty("PayItemApprovalEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK { get { return (EmployeeFK >= 1) ? _employeeEmployeeFK ?? (_employeeEmployeeFK = DTO.Employee_X("select * from vEmployee where entryID=" + EmployeeFK).FirstOrDefault()) : null; } }



		//Reports
		//###################################################################################

		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		//List-ALL
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Uses mode 6 with search text and paging; with pageNo 2 and pageSize 25 the command
			// ends ",2,25". The numbers are formatted with the invariant culture so they don't
			// follow the thread's culture.
			return "exec " + PayItemApproval.SysDataSP + " 6," + "0" +",0,NULL,'', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + 
				"," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		//GetFirst
		public static string RowFirst(int id, string search = "")
		{
			// The row-navigation builders differ from each other only in the mode number (1 to 4),
			// and each ends with the given id in place of paging values; their argument order must
			// match what the procedure expects.
			return "exec " + PayItemApproval.SysDataSP + " 1," + "0" + ",0,NULL,'', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) +
				"," + id.ToString(CultureInfo.InvariantCulture);
		}
		//GetLast
		public static string RowLast(int id, string search = "")
		{
			return "exec " + PayItemApproval.SysDataSP + " 2," + "0" + ",0,NULL,'', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) +
				"," + id.ToString(CultureInfo.InvariantCulture);
		}
		//GetPrevious
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + PayItemApproval.SysDataSP + " 3," + "0" + ",0,NULL,'', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) +
				"," + id.ToString(CultureInfo.InvariantCulture);
		}
		//GetNext
		public static string RowNext(int id, string search = "")
		{
			return "exec " + PayItemApproval.SysDataSP + " 4," + "0" + ",0,NULL,'', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) +
				"," + id.ToString(CultureInfo.InvariantCulture);
		}


		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EmployeeFK { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int? PayItemFK { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always written to the parameter strings, even when it is zero.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int pMonth { get; set; }
		public int pYear { get; set; }
	}


	/// <summary>
	/// The exclusion keeps MVC model binding from filling SysDataSP from request data, so the
	/// procedure name comes only from the field default or from code that sets it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class PayItemApproval_Search
	{

		//### Properties
		//#################################################################################################
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// Filter values come in _1/_2 pairs per column; Search passes them in declaration order,
		/// and a null value still goes through Utils.valNull so every position keeps its place.
		/// </summary>
		public int? EntryID_2 { get; set; }
		public int? PayItemFK_1 { get; set; }
		public int? PayItemFK_2 { get; set; }
		public int? EmployeeFK_1 { get; set; }
		public int? EmployeeFK_2 { get; set; }
		public int? pYear_1 { get; set; }
		public int? pYear_2 { get; set; }
		public int? pMonth_1 { get; set; }
		public int? pMonth_2 { get; set; }

		/// <summary>
		/// Per instance here, unlike the static field of the record classes, so changing it affects
		/// only this search object.
		/// </summary>
		private string _SysDataSP = "sysdatasp_Y";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		//### Methods
		//#################################################################################################
		//SEARCH
		public string Search()
		{
			// Uses mode 6 like ALL, but after the session values it sends the ten filter values
			// instead of search text and paging.
			return "exec " + SysDataSP + " 6,0,0,NULL,'', "
				+ Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ "," + Utils.valNull(EntryID_1?.ToString(),true) + "," + Utils.valNull(EntryID_2?.ToString(),true) + "," + Utils.valNull(PayItemFK_1?.ToString(),true) + "," + Utils.valNull(PayItemFK_2?.ToString(),true) + "," + Utils.valNull(EmployeeFK_1?.ToString(),true) + "," + Utils.valNull(EmployeeFK_2?.ToString(),true) + "," + Utils.valNull(pYear_1?.ToString(),true) + "," + Utils.valNull(pYear_2?.ToString(),true) + "," + Utils.valNull(pMonth_1?.ToString(),true) + "," + Utils.valNull(pMonth_2?.ToString(),true) 
				;
		}
	}


	[Table("tbCacCapitalAllotmentPayment", Schema = "dbo")]
	public partial class CacCapitalAllotmentPayment
	{

		//###################################################################################
		public CacCapitalAllotmentPayment() { }

		/// <summary>
		/// Static and shared in the same way as in PayItemApproval, but it is a separate field, so
		/// each class's procedure name is set independently.
		/// </summary>
		private static string _SysDataSP = "sysdatasp_Y";
		public string _ModelName { get { return "CacCapitalAllotmentPayment"; } }
		public string _TableName { get { return "tbCacCapitalAllotmentPayment"; } }
		public string _SelectSQL { get { return "select * FROM [vCacCapitalAllotmentPayment]"; } }


		public override string ToString()
		{ return ToStringUrlParameters().Replace("entryID", "ID").Replace("?ID=0&", "?").Replace("&",""); }
		public string ToStringJson(bool withParents = true)
		{ return ToStringUrlParameters(withParents).Replace("entryID", "ID").Replace("?ID=0&", "?").Replace("<", "&lt;").Replace("=", "%3D").Replace("+", "%2B"); }
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Unlike PayItemApproval, datePaid and isPaidInKind are always written, amountPaid is
			// skipped only when it is exactly zero, and DatePaid and AmountPaid use default
			// current-culture formatting. SourceOfCapital is checked for null rather than for
			// being below 1.
			return "?"
				+ ((EntryID < 1) ? "" : "entryID=" + EntryID + "&")
				+ ((CacCapitalAllotmentFK < 1) ? "" : (withParents) ? "cacCapitalAllotment=" + CacCapitalAllotmentCacCapitalAllotmentFK.ToStringUrlParameters(withParents) + "&" : "cacCapitalAllotmentFK=" + CacCapitalAllotmentFK + "&")
				+ "datePaid=" + DatePaid + "&"
				+ ((QuantityPaidFor < 1) ? "" : "quantityPaidFor=" + QuantityPaidFor + "&")
				+ ((AmountPaid == 0) ? "" : "amountPaid=" + AmountPaid + "&")
				+ ((string.IsNullOrEmpty(PaymentRef)) ? "" : "paymentRef=" + PaymentRef + "&")
				+ "isPaidInKind=" + IsPaidInKind + "&"
				+ ((string.IsNullOrEmpty(NotesOnConsideration)) ? "" : "notesOnConsideration=" + NotesOnConsideration + "&")
				+ ((SourceOfCapital == null) ? "" : (withParents) ? "addressCountry=" + AddressCountrySourceOfCapital.ToStringUrlParameters(withParents) + "&" : "sourceOfCapital=" + SourceOfCapital + "&")
				+ (((CreatedBy == null)) ? "" : "createdBy=" + CreatedBy + "&")
				+ (((CreatedOn == null)) ? "" : "createdOn=" + CreatedOn + "&")
				+ (((UpdatedBy == null)) ? "" : "updatedBy=" + UpdatedBy + "&")
				+ (((UpdatedOn == null)) ? "" : "updatedOn=" + UpdatedOn + "&")
				+ "isDeleted=" + IsDeleted + "&"
				+ "sysRowVersion=" + SysRowVersion + "&"
				+ ((string.IsNullOrEmpty(SysRef)) ? "" : "sysRef=" + SysRef + "&")
				+ "";
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&","");
		}

		//#####################
		//Relationship 1-*

		//cacCapitalAllotmentFK->cac_capital_allotment[entryID]{1..0}
		private CacCapitalAllotment _cacCapitalAllotmentCacCapitalAllotmentFK;
		/// <summary>
		/// Loads the allotment only when CacCapitalAllotmentFK is at least 1, and caches a found
		/// row as in the pay-item approval class.
		/// </summary>
		[ForeignKey("CacCapitalAllotmentFK"), InverseProperty("CacCapitalAllotmentPaymentCacCapitalAllotmentFKs")]
		public virtual CacCapitalAllotment CacCapitalAllotmentCacCapitalAllotmentFK { get { return (CacCapitalAllotmentFK >= 1) ? _cacCapitalAllotmentCacCapitalAllotmentFK ?? (_cacCapitalAllotmentCacCapitalAllotmentFK = DTO.CacCapitalAllotment_X("select * from vCac_Capital_Allotment where entryID=" + CacCapitalAllotmentFK).FirstOrDefault()) : null; } }
		//sourceOfCapital->address_country[entryID]{0..0}
		private AddressCountry _addressCountrySourceOfCapital;
		/// <summary>
		/// Loads whenever SourceOfCapital has any value, including zero or a negative number,
		/// because the test is for null rather than for at least 1; with parents, its parameter
		/// string appears under the key addressCountry.
		/// </summary>
		[ForeignKey("SourceOfCapital"), InverseProperty("CacCapitalAllotmentPaymentSourceOfCapitals")]
		public virtual AddressCountry AddressCountrySourceOfCapital { get { return (SourceOfCapital != null) ? _addressCountrySourceOfCapital ?? (_addressCountrySourceOfCapital = DTO.AddressCountry_X("select * from vAddress_Country where entryID=" + SourceOfCapital).FirstOrDefault()) : null; } }



		//Reports
		//###################################################################################

		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		//List-ALL
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Keeps the same command layout as PayItemApproval.ALL but reads this class's own
			// SysDataSP.
			return "exec " + CacCapitalAllotmentPayment.SysDataSP + " 6," + "0" +",0,NULL,'', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + 
				"," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		//GetFirst
		public static string RowFirst(int id, string search = "")
		{
			// Mirrors the mode 1 to 4 builders of PayItemApproval, ending with the given id.
			return "exec " + CacCapitalAllotmentPayment.SysDataSP + " 1," + "0" + ",0,NULL,'', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) +
				"," + id.ToString(CultureInfo.InvariantCulture);
		}
		//GetLast
		public static string RowLast(int id, string search = "")
		{
			return "exec " + CacCapitalAllotmentPayment.SysDataSP + " 2," + "0" + ",0,NULL,'', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) +
				"," + id.ToString(CultureInfo.InvariantCulture);
		}
		//GetPrevious
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + CacCapitalAllotmentPayment.SysDataSP + " 3," + "0" + ",0,NULL,'', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) +
				"," + id.ToString(CultureInfo.InvariantCulture);
		}
		//GetNext
		public static string RowNext(int id, string search = "")
		{
			return "exec " + CacCapitalAllotmentPayment.SysDataSP + " 4," + "0" + ",0,NULL,'', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) +
				"," + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// A value of exactly zero leaves amountPaid out of the parameter string.
		/// </summary>
		public decimal AmountPaid { get; set; }
		public int CacCapitalAllotmentFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Non-nullable, so datePaid is always written, even for a default DateTime.
		/// </summary>
		public DateTime DatePaid { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsPaidInKind { get; set; }
		public string NotesOnConsideration { get; set; }
		public string PaymentRef { get; set; }
		/// <summary>
		/// Values below 1 leave quantityPaidFor out of the parameter string.
		/// </summary>
		public int QuantityPaidFor { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// Nullable foreign key; null leaves both the key and the parent lookup out.
		/// </summary>
		public int? SourceOfCapital { get; set; }
	}
}
