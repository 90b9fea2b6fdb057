/*
 * Maps rows of dbo.tbLoanProvider for Entity Framework and MVC forms, and carries its own
 * serialization, relation loading and stored-procedure call text. ToStringUrlParameters builds a
 * query-string form of the fields, and ToString, ToStringJson and ToStringUrl each rework that
 * string. Parent rows load lazily through DTO queries against views and are cached per instance,
 * while child loan requests are fetched on each call with an optional caller filter. Static
 * members build exec strings for a swappable procedure name, passing the session's user and
 * session ids.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbLoanProvider", Schema = "dbo")]
	public class LoanProvider
	{
		public LoanProvider()
		{
		}
		/// <summary>
		/// Identity key. ToStringUrlParameters omits it when below 1, so an unsaved row with value
		/// 0 has no EntryID pair.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 
		public int EntryID {get; set;}
		/// <summary>
		/// The ForeignKey attribute names the navigation property below, and values below 1 make
		/// that property return null without querying.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Customer Bank Account")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerBankAccountCustomerBankAccountFK")]
		 
		public int CustomerBankAccountFK {get; set;}
		[System.ComponentModel.DataAnnotations.Display(Name = "Loan Purpose")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Required]
		 
		public int LoanPurposeFK {get; set;}
		[System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 
		public int? CreatedBy { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		 
		public DateTime? CreatedOn { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 
		public int? UpdatedBy { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		 
		public DateTime? UpdatedOn { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
		[System.ComponentModel.DataAnnotations.Required]
		 
		public bool IsDeleted {get; set;}
		/// <summary>
		/// Always written by ToStringUrlParameters, even when 0. HiddenInput carries it through
		/// edit forms as a hidden field.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
		[HiddenInput]
		 
		public long SysRowVersion {get; set;}
		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		 
		public string SysRef {get; set;}
		/// <summary>
		/// The display format keeps four decimals, despite the Currency data type.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Interest Rate Per Month")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		 
		public decimal? InterestRatePerMonth {get; set;}
		[System.ComponentModel.DataAnnotations.Display(Name = "Interest Rate Per Annum")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		 
		public decimal? InterestRatePerAnnum {get; set;}
		public override string ToString()
		{
			// Removes every '?' (including any inside SysRef), adds a space after commas and turns
			// '/' into spaces. The '&' separators stay, so a date formatted with slashes by the
			// current culture reads as spaced parts.
			return ToStringUrlParameters().Replace("?", "").Replace(",", ", ").Replace("/", " ");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Splits the query string on '&', dropping the empty entries left by the trailing
			// "&&", then splits each piece on its first '=' only. A key with no '=' gets an empty
			// value. Example: "?EntryID=5&IsDeleted=False&SysRowVersion=1&&" becomes
			// {"EntryID":"5","IsDeleted":"False","SysRowVersion":"1"}. The default withParents is
			// true here, so the parent getters run and may query the database.
			var pairs = ToStringUrlParameters(withParents).Replace("?", "").Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(p => p.Split(new[] { '=' }, 2))
				.Select(kv => "\"" + System.Web.HttpUtility.JavaScriptStringEncode(kv[0]) + "\":\"" + (kv.Length > 1 ? System.Web.HttpUtility.JavaScriptStringEncode(kv[1]) : "") + "\"");
			return "{" + string.Join(",", pairs) + "}";
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each optional pair carries its own trailing '&', and IsDeleted and SysRowVersion are
			// always present. The SysRef segment always starts with '&', so the result ends in at
			// least "&&". With withParents, a foreign key's value is the parent's own query
			// string, which loads that parent through its getter.
			return "?"
				+ $"{(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")}"
				+ $"{(CustomerBankAccountFK < 1 ? "" : ( withParents ? "CustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&"))}"
				+ $"{(LoanPurposeFK < 1 ? "" : ( withParents ? "LoanPurposeFK=" + LoanPurposeLoanPurposeFK.ToStringUrlParameters(withParents) + "&" : "LoanPurposeFK=" + LoanPurposeFK.ToString() + "&"))}"
				+ $"{(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")}"
				+ $"{(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")}"
				+ $"{(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}"
				+ $"{(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}"
				+ "IsDeleted=" + IsDeleted
				+ $"&SysRowVersion=" + SysRowVersion
				+ $"&{(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")}"
				+ $"{(!InterestRatePerMonth.HasValue ? "" : "InterestRatePerMonth=" + InterestRatePerMonth.ToString() + "&")}"
				+ $"{(!InterestRatePerAnnum.HasValue ? "" : "InterestRatePerAnnum=" + InterestRatePerAnnum.ToString() + "&")}"
				+ "&";
		}
		public string ToStringUrl()
		{
			// Strips '?', '&' and '/' with no separator, so pairs run together, e.g.
			// "EntryID=5IsDeleted=FalseSysRowVersion=1".
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("/", "");
		}
		public string _ModelName { get { return "LoanProvider"; } }
		public string _TableName { get { return "tbLoanProvider"; } }
		/// <summary>
		/// The column list follows the property order of this class.
		/// </summary>
		public string _SelectSQL { get { return "EntryID,CustomerBankAccountFK,LoanPurposeFK,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef,InterestRatePerMonth,InterestRatePerAnnum"; } }
		 ///<summary>Looked up using: LenderFK</summary>
		public virtual async Task<ICollection<DirectLoanRequest>> DirectLoanRequestLenderFKs(string sqlFilter = "")
		{
			// Throws when CRUD.IsFilterCondition rejects the filter, before any SQL is built.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// The checks use the trimmed text, but the filter is appended untrimmed. A filter
			// starting with "join" or "order " is appended as is; any other gets " and " so it
			// extends the where clause. Example: "Amount > 0" gives "where LenderFK = 7 and Amount
			// > 0".
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("join") && !sqlFilter.Trim().ToLower().StartsWith("order ")) { sqlFilter = " and " + sqlFilter; }
			// Children link to this row through the LenderFK column, not a column named after this
			// class.
			return await DTO.DirectLoanRequest($"select * from vDirectLoanRequest where LenderFK = {EntryID}{sqlFilter}");
		}
		 ///<summary>Looked up using: LoanProviderFK</summary>
		public virtual async Task<ICollection<StaffLoanRequest>> StaffLoanRequestLoanProviderFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// Same filter handling as DirectLoanRequestLenderFKs.
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("join") && !sqlFilter.Trim().ToLower().StartsWith("order ")) { sqlFilter = " and " + sqlFilter; }
			return await DTO.StaffLoanRequest($"select * from vStaffLoanRequest where LoanProviderFK = {EntryID}{sqlFilter}");
		}
		/// <summary>
		/// Per-instance cache for the getter below. It is not cleared if CustomerBankAccountFK
		/// changes later, and a lookup that finds no row leaves it null, so the next access queries
		/// again.
		/// </summary>
		private CustomerBankAccount _customerBankAccount;
		[ForeignKey("CustomerBankAccountFK")]
		[InverseProperty("LoanProviderCustomerBankAccountFKs")]
		 ///<summary>Looked up using: CustomerBankAccountFK (Could be null if CustomerBankAccountFK value is less than 1)</summary>
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				// Queries vCustomerBankAccount_X synchronously on first access and keeps the first
				// match.
				return CustomerBankAccountFK >= 1
					? _customerBankAccount ?? (_customerBankAccount = DTO.CustomerBankAccount_X("select * from vCustomerBankAccount_X where EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault())
					: null;
			}
		}
		/// <summary>
		/// Same caching rules as _customerBankAccount, keyed on LoanPurposeFK.
		/// </summary>
		private LoanPurpose _loanPurpose;
		[ForeignKey("LoanPurposeFK")]
		[InverseProperty("LoanProviderLoanPurposeFKs")]
		 ///<summary>Looked up using: LoanPurposeFK (Could be null if LoanPurposeFK value is less than 1)</summary>
		public virtual LoanPurpose LoanPurposeLoanPurposeFK
		{
			get
			{
				return LoanPurposeFK >= 1
					? _loanPurpose ?? (_loanPurpose = DTO.LoanPurpose_X("select * from vLoanPurpose_X where EntryID = " + LoanPurposeFK.ToString()).FirstOrDefault())
					: null;
			}
		}
		/// <summary>
		/// Static, so a value assigned through SysDataSP changes the procedure for every instance
		/// and every later call. The getter is private, so only this class reads it.
		/// </summary>
		private static string _sysDataSP = "spLoanProvider_Upd";
		public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Argument order is action name, session user id, session id, search passed through
			// Utils.valNull, then page number and page size. The numbers are formatted with the
			// invariant culture so the SQL text does not depend on locale.
			return $"exec { SysDataSP } 'ALL', {ErpWeb.Services.MyCode.Utils.GetSessionValue<int>(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.GetSessionValue<int>(Sessions.SessionID)}, {Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "")
		{
			// Same leading arguments as ALL, but the last argument is the row id used as the
			// navigation anchor instead of paging values.
			return $"exec { SysDataSP } 'RowFirst', {ErpWeb.Services.MyCode.Utils.GetSessionValue<int>(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.GetSessionValue<int>(Sessions.SessionID)}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "")
		{
			// Differs from RowFirst only in the action name.
			return $"exec { SysDataSP } 'RowLast', {ErpWeb.Services.MyCode.Utils.GetSessionValue<int>(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.GetSessionValue<int>(Sessions.SessionID)}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "")
		{
			// Differs from RowFirst only in the action name.
			return $"exec { SysDataSP } 'RowPrevious', {ErpWeb.Services.MyCode.Utils.GetSessionValue<int>(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.GetSessionValue<int>(Sessions.SessionID)}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "")
		{
			// Differs from RowFirst only in the action name.
			return $"exec { SysDataSP } 'RowNext', {ErpWeb.Services.MyCode.Utils.GetSessionValue<int>(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.GetSessionValue<int>(Sessions.SessionID)}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
	}
}
