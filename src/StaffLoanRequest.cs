/*
 * Represents one staff loan request row of dbo.tbStaffLoanRequest, plus helpers that turn it into
 * text and SQL. Parent rows are loaded lazily: each navigation property queries its table through
 * DTO on first read and keeps the result in a private cache field. Child collections are fetched
 * through DataHelper on every call, filtered by this row's EntryID. The static members build the
 * column list and the exec strings for the StaffLoanRequests stored procedure, using the current
 * session's user and session values.
 */
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbStaffLoanRequest", Schema = "dbo")]
	public partial class StaffLoanRequest
	{
		/// <summary>
		/// Both names strip underscores from the class name, so each yields "StaffLoanRequest", not
		/// the "tbStaffLoanRequest" given in the Table attribute.
		/// </summary>
		public string _ModelName => nameof(StaffLoanRequest).Replace("_","");
		public string _TableName => nameof(StaffLoanRequest).Replace("_","");
		/// <summary>
		/// Instance access to the static SelectSQL, so callers holding an object can read the
		/// column list.
		/// </summary>
		public string _SelectSQL => SelectSQL;
		/// <summary>
		/// Renders without parents, turns each "&lt;br/&gt;" into "%0A" (an encoded newline) and
		/// drops the "&amp;?" separators. For example, EntryID 7 and Amount 500 give
		/// "%0AEntryID=7Amount=500…".
		/// </summary>
		public override string ToString() => ToStringUrlParameters().Replace("<br/>", "%0A").Replace("<br/>", "%0A").Replace("&?", "");
		/// <summary>
		/// Unlike ToString, this defaults to withParents true and also replaces the HTML-escaped
		/// "&amp;lt;br/&amp;gt;". The &lt;strong&gt; and &lt;hr/&gt; markup around parent blocks is
		/// left in place.
		/// </summary>
		public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("<br/>", "%0A").Replace("<br/>", "%0A").Replace("&lt;br/&gt;", "%0A").Replace("&lt;br/&gt;", "%0A").Replace("&?", "");

		/// <summary>
		/// Each field adds "Name=value&amp;?" or nothing. Nullable keys are skipped when null.
		/// LoanPurposeFK and RepmtFrequencyFK are skipped below 1, EntryID is skipped below 1 and
		/// Amount is skipped at zero. With withParents, a key is replaced by its parent's own
		/// rendering, recursively, and each first access runs a query. If that lookup finds no row,
		/// the parent is null and the nested call throws. Some null cases emit placeholder text
		/// instead ("(Empty)", "&lt;mark&gt;(Empty)&lt;/mark&gt;", "0"), with no "&amp;?" after it.
		/// The Approved*, Requested*, Remarks and status fields are never rendered.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) => "<br/>" +
			(EntryID >= 1 ? "EntryID=" + (EntryID).ToString() + "&?" : "") +
			(EmployeeFK == null ? "" : (withParents ? (
				"<strong>Employee</strong><br/>" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "<hr/>"
			) : "EmployeeFK=" + (EmployeeFK).ToString() + "&?")) +
			(LoanPurposeFK < 1 ? "" : (withParents ? (
				"<strong>LoanPurpose</strong><br/>" + LoanPurposeLoanPurposeFK.ToStringUrlParameters(withParents) + "<hr/>"
			) : "LoanPurposeFK=" + (LoanPurposeFK).ToString() + "&?")) +
			(Amount == 0M ? "" : ("Amount=" + (Amount).ToString() + "&?")) +
			"LoanStartDate=" + (LoanStartDate).ToString() + "&?" +
			(CurrencyFK == null ? "" : (withParents ? (
				"<strong>Currency</strong><br/>" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "<hr/>"
			) : "CurrencyFK=" + (CurrencyFK).ToString() + "&?")) +
			(PeriodicRepmtAmount == null ? "" : ("PeriodicRepmtAmount=" + (PeriodicRepmtAmount).ToString() + "&?")) +
			(RepmtFrequencyFK < 1 ? "" : (withParents ? (
				"<strong>Frequency</strong><br/>" + FrequencyRepmtFrequencyFK.ToStringUrlParameters(withParents) + "<hr/>"
			) : "RepmtFrequencyFK=" + (RepmtFrequencyFK).ToString() + "&?")) +
			(string.IsNullOrEmpty(Notes) ? "" : ("Notes=" + (Notes) + "&?")) +
			(CreatedBy == null ? "(Empty)" : ("CreatedBy=" + (CreatedBy).ToString() + "&?")) +
			(CreatedOn == null ? "" : ("CreatedOn=" + (CreatedOn).ToString() + "&?")) +
			(UpdatedBy == null ? "" : ("UpdatedBy=" + (UpdatedBy).ToString() + "&?")) +
			(UpdatedOn == null ? "<mark>(Empty)</mark>" : ("UpdatedOn=" + (UpdatedOn).ToString() + "&?")) +
			"IsDeleted=" + (IsDeleted).ToString() + "&?" +
			"SysRowVersion=" + (SysRowVersion).ToString() + "&?" +
			(string.IsNullOrEmpty(SysRef) ? "<mark>(Empty)</mark>" : ("SysRef=" + (SysRef) + "&?")) +
			(LoanTenorMonths == null ? "" : ("LoanTenorMonths=" + (LoanTenorMonths).ToString() + "&?")) +
			"IsApproved=" + (IsApproved).ToString() + "&?" +
			"IsRepaidFully=" + (IsRepaidFully).ToString() + "&?" +
			"HasAgreedToBorrowerTermsAndConditions=" + (HasAgreedToBorrowerTermsAndConditions).ToString() + "&?" +
			(LoanProviderFK == null ? "" : (withParents ? (
				"<strong>LoanProvider</strong><br/>" + LoanProviderLoanProviderFK.ToStringUrlParameters(withParents) + "<hr/>"
			) : "LoanProviderFK=" + (LoanProviderFK).ToString() + "&?")) +
			"IsDeposit=" + (IsDeposit).ToString() + "&?" +
			(RejectedBy == null ? "" : (withParents ? (
				"<strong>Noncorporate</strong><br/>" + NoncorporateRejectedBy.ToStringUrlParameters(withParents) + "<hr/>"
			) : "RejectedBy=" + (RejectedBy).ToString() + "&?")) +
			(RejectedOn == null ? "" : ("RejectedOn=" + (RejectedOn).ToString() + "&?")) +
			(string.IsNullOrEmpty(RejectionNotes) ? "" : ("RejectionNotes=" + (RejectionNotes) + "&?")) +
			(NoncorporateFK == null ? "" : (withParents ? (
				"<strong>Noncorporate</strong><br/>" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "<hr/>"
			) : "NoncorporateFK=" + (NoncorporateFK).ToString() + "&?")) +
			(string.IsNullOrEmpty(ClientName) ? "" : ("ClientName=" + (ClientName) + "&?")) +
			(Eid == null ? "0" : ("Eid=" + (Eid).ToString() + "&?")) +
			(ArrearsFK == null ? "" : (withParents ? (
				"<strong>PayRollProcess</strong><br/>" + PayRollProcessArrearsFK.ToStringUrlParameters(withParents) + "<hr/>"
			) : "ArrearsFK=" + (ArrearsFK).ToString() + "&?")) +
			(CustomerFK == null ? "" : (withParents ? (
				"<strong>Customer</strong><br/>" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "<hr/>"
			) : "CustomerFK=" + (CustomerFK).ToString() + "&?")) +
			(RepmtCount == null ? "" : ("RepmtCount=" + (RepmtCount).ToString() + "&?")) +
			"<br/>";
		/// <summary>
		/// Removes "&lt;br/&gt;" and "&amp;?" entirely, so pairs run together, e.g.
		/// "EntryID=7LoanPurposeFK=2Amount=500…".
		/// </summary>
		public string ToStringUrl() => ToStringUrlParameters().Replace("<br/>", "").Replace("<br/>", "").Replace("&?", "");
// for caching 
		private Employee _EmployeeEmployeeFK;
		/// <summary>
		/// Each cache field holds the parent loaded by its navigation property. Null means it has
		/// not been loaded yet, or the last lookup found no row, in which case the next read
		/// queries again. Changing a key after loading does not refresh its cache.
		/// </summary>
		private LoanPurpose _LoanPurposeLoanPurposeFK;
		private Currency _CurrencyCurrencyFK;
		private Frequency _FrequencyRepmtFrequencyFK;
		private LoanProvider _LoanProviderLoanProviderFK;
		/// <summary>
		/// Kept apart from the NoncorporateFK cache because RejectedBy and NoncorporateFK can point
		/// at different tbNoncorporate rows.
		/// </summary>
		private Noncorporate _NoncorporateRejectedBy;
		private Noncorporate _NoncorporateNoncorporateFK;
		private PayRollProcess _PayRollProcessArrearsFK;
		private Customer _CustomerCustomerFK;
// for navigations linked to tables
		public virtual async Task<ICollection<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiaryStaffLoanRequestFKs(string sqlFilter = "") => await DataHelper.ObjectListAsync<PayItemDeductionBeneficiary>(null, "StaffLoanRequestFK", EntryID, sqlFilter);
		/// <summary>
		/// Same lookup pattern as the collection above, against StaffLoanDetail rows.
		/// </summary>
		public virtual async Task<ICollection<StaffLoanDetail>> StaffLoanDetailStaffLoanRequestFKs(string sqlFilter = "") => await DataHelper.ObjectListAsync<StaffLoanDetail>(null, "StaffLoanRequestFK", EntryID, sqlFilter);
		public virtual async Task<ICollection<StaffLoanRequestAttachment>> StaffLoanRequestAttachmentStaffLoanRequestFKs(string sqlFilter = "") => await DataHelper.ObjectListAsync<StaffLoanRequestAttachment>(null, "StaffLoanRequestFK", EntryID, sqlFilter);
		public virtual async Task<ICollection<StaffLoanRequestGuarantor>> StaffLoanRequestGuarantorStaffLoanRequestFKs(string sqlFilter = "") => await DataHelper.ObjectListAsync<StaffLoanRequestGuarantor>(null, "StaffLoanRequestFK", EntryID, sqlFilter);
		public virtual async Task<ICollection<StaffLoanRequestProcessing>> StaffLoanRequestProcessingStaffLoanRequestFKs(string sqlFilter = "") => await DataHelper.ObjectListAsync<StaffLoanRequestProcessing>(null, "StaffLoanRequestFK", EntryID, sqlFilter);
		public virtual async Task<ICollection<StaffLoanRequestProcessingException>> StaffLoanRequestProcessingExceptionStaffLoanRequestFKs(string sqlFilter = "") => await DataHelper.ObjectListAsync<StaffLoanRequestProcessingException>(null, "StaffLoanRequestFK", EntryID, sqlFilter);
// for navigations to tables
		[ForeignKey("EmployeeFK")]
		[InverseProperty("StaffLoanRequestEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK => EmployeeFK == null ? null : (
			_EmployeeEmployeeFK == null ? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK).FirstOrDefault()) : _EmployeeEmployeeFK
		);
		/// <summary>
		/// LoanPurposeFK is a non-nullable int, so 0 or below means no parent. Otherwise the id is
		/// appended to a SELECT, the first row from DTO.LoanPurpose_X is taken, and it is stored in
		/// the cache.
		/// </summary>
		[ForeignKey("LoanPurposeFK")]
		[InverseProperty("StaffLoanRequestLoanPurposeFKs")]
		public virtual LoanPurpose LoanPurposeLoanPurposeFK => LoanPurposeFK < 1 ? null : (
			_LoanPurposeLoanPurposeFK == null ? (_LoanPurposeLoanPurposeFK = DTO.LoanPurpose_X("SELECT * FROM tbLoanPurpose WHERE EntryID = " + LoanPurposeFK).FirstOrDefault()) : _LoanPurposeLoanPurposeFK
		);
		/// <summary>
		/// CurrencyFK is nullable, so null rather than a range check means no currency.
		/// </summary>
		[ForeignKey("CurrencyFK")]
		[InverseProperty("StaffLoanRequestCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : (
			_CurrencyCurrencyFK == null ? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault()) : _CurrencyCurrencyFK
		);
		/// <summary>
		/// Like LoanPurposeFK, RepmtFrequencyFK is non-nullable and treated as absent below 1.
		/// </summary>
		[ForeignKey("RepmtFrequencyFK")]
		[InverseProperty("StaffLoanRequestRepmtFrequencyFKs")]
		public virtual Frequency FrequencyRepmtFrequencyFK => RepmtFrequencyFK < 1 ? null : (
			_FrequencyRepmtFrequencyFK == null ? (_FrequencyRepmtFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + RepmtFrequencyFK).FirstOrDefault()) : _FrequencyRepmtFrequencyFK
		);
		/// <summary>
		/// Returns null without querying when LoanProviderFK is null.
		/// </summary>
		[ForeignKey("LoanProviderFK")]
		[InverseProperty("StaffLoanRequestLoanProviderFKs")]
		public virtual LoanProvider LoanProviderLoanProviderFK => LoanProviderFK == null ? null : (
			_LoanProviderLoanProviderFK == null ? (_LoanProviderLoanProviderFK = DTO.LoanProvider_X("SELECT * FROM tbLoanProvider WHERE EntryID = " + LoanProviderFK).FirstOrDefault()) : _LoanProviderLoanProviderFK
		);
		/// <summary>
		/// RejectedBy is resolved against tbNoncorporate, not against a user or employee table.
		/// </summary>
		[ForeignKey("RejectedBy")]
		[InverseProperty("StaffLoanRequestRejectedBys")]
		public virtual Noncorporate NoncorporateRejectedBy => RejectedBy == null ? null : (
			_NoncorporateRejectedBy == null ? (_NoncorporateRejectedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + RejectedBy).FirstOrDefault()) : _NoncorporateRejectedBy
		);
		/// <summary>
		/// Second tbNoncorporate lookup, with its own cache, keyed by NoncorporateFK.
		/// </summary>
		[ForeignKey("NoncorporateFK")]
		[InverseProperty("StaffLoanRequestNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK => NoncorporateFK == null ? null : (
			_NoncorporateNoncorporateFK == null ? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK).FirstOrDefault()) : _NoncorporateNoncorporateFK
		);
		/// <summary>
		/// ArrearsFK is resolved to a tbPayRollProcess row.
		/// </summary>
		[ForeignKey("ArrearsFK")]
		[InverseProperty("StaffLoanRequestArrearsFKs")]
		public virtual PayRollProcess PayRollProcessArrearsFK => ArrearsFK == null ? null : (
			_PayRollProcessArrearsFK == null ? (_PayRollProcessArrearsFK = DTO.PayRollProcess_X("SELECT * FROM tbPayRollProcess WHERE EntryID = " + ArrearsFK).FirstOrDefault()) : _PayRollProcessArrearsFK
		);
		/// <summary>
		/// Loaded with the same cache-then-query pattern as the other parents.
		/// </summary>
		[ForeignKey("CustomerFK")]
		[InverseProperty("StaffLoanRequestCustomerFKs")]
		public virtual Customer CustomerCustomerFK => CustomerFK == null ? null : (
			_CustomerCustomerFK == null ? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK).FirstOrDefault()) : _CustomerCustomerFK
		);
		/// <summary>
		/// A column list and FROM clause with no SELECT keyword. The "$CalculatedField$" token
		/// stays literal within this class. Only employee, loan purpose, currency and frequency are
		/// joined, so only those four yield display names; the other five _Name columns are always
		/// NULL. Left joins keep requests with no matching parent, leaving their names null.
		/// </summary>
		public static string SelectSQL = "tbStaffLoanRequest.*$CalculatedField$" +
			", vwEmp_Surname As EmployeeEmployeeFK_Name" +
			", [tbLoanPurpose].EntryID As [_LoanPurposeFK], Name As LoanPurposeLoanPurposeFK_Name" +
			", vwBas_Descr As CurrencyCurrencyFK_Name" +
			", Descr As FrequencyRepmtFrequencyFK_Name" +
			", NULL As LoanProviderLoanProviderFK_Name" +
			", NULL As NoncorporateRejectedBy_Name" +
			", NULL As NoncorporateNoncorporateFK_Name" +
			", NULL As PayRollProcessArrearsFK_Name" +
			", NULL As CustomerCustomerFK_Name" +
			" FROM [tbStaffLoanRequest] left join vwEmployee on vwEmployee.EntryID = tbStaffLoanRequest.EmployeeFK left join tbLoanPurpose on tbLoanPurpose.EntryID = tbStaffLoanRequest.LoanPurposeFK left join vwCurrency on vwCurrency.EntryID = tbStaffLoanRequest.CurrencyFK left join tbFrequency on tbFrequency.EntryID = tbStaffLoanRequest.RepmtFrequencyFK" +
			"";
		/// <summary>
		/// Static, so the session value (default "dbo.") is read once when the type initializes and
		/// is then shared by every later caller. It prefixes the procedure name.
		/// </summary>
		private static string SysDataSP = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.App, "dbo.");
		/// <summary>
		/// Doubles single quotes so the search stays inside its quoted literal, e.g. O'Neil becomes
		/// O''Neil. Null returns null, which interpolates as empty text.
		/// </summary>
		private static string SearchLiteral(string search) => search?.Replace("'", "''");
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"exec {SysDataSP}StaffLoanRequests @UserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}', " +
			$"@search='{SearchLiteral(search)}'" +
			$", @Page={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		public static string RowFirst(int id, string search = "") => $"exec {SysDataSP}StaffLoanRequests @UserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}', " +
			$"@search='{SearchLiteral(search)}'" +
			$", @first={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
			$"";
		public static string RowLast(int id, string search = "") => $"exec {SysDataSP}StaffLoanRequests @UserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}', " +
			$"@search='{SearchLiteral(search)}'" +
			$", @last={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
			$"";
		public static string RowPrevious(int id, string search = "") => $"exec {SysDataSP}StaffLoanRequests @UserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}', " +
			$"@search='{SearchLiteral(search)}'" +
			$", @previous={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
			$"";
		public static string RowNext(int id, string search = "") => $"exec {SysDataSP}StaffLoanRequests @UserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}', " +
			$"@search='{SearchLiteral(search)}'" +
			$", @next={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
			$"";
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal Amount { get; set; }
		/// <summary>
		/// None of the Approved* columns appear in the text renderings.
		/// </summary>
		public decimal? ApprovedAmount { get; set; }
		public decimal? ApprovedBalAmount { get; set; }
		public int? ApprovedCurrencyFK { get; set; }
		public decimal? ApprovedInterest { get; set; }
		public int? ApprovedRepmtFrequencyFK { get; set; }
		public int? ApprovedTenureMonths { get; set; }
		public int? ArrearsFK { get; set; }
		public string ClientName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CurrencyFK { get; set; }
		public int? CustomerFK { get; set; }
		public int? Eid { get; set; }
		public int? EmployeeFK { get; set; }
		public int? EndDepoRate { get; set; }
		/// <summary>
		/// Key used as the filter value for every child collection, and omitted from text
		/// renderings when below 1.
		/// </summary>
		public int EntryID { get; set; }
		public bool HasAgreedToBorrowerTermsAndConditions { get; set; }
		public bool IsApproved { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsDeposit { get; set; }
		public bool IsRepaidFully { get; set; }
		public int? LoanProviderFK { get; set; }
		/// <summary>
		/// Non-nullable, so an unset value is 0, which the navigation and rendering code treat as
		/// no purpose.
		/// </summary>
		public int LoanPurposeFK { get; set; }
		public int LoanRequestStatusFK { get; set; }
		/// <summary>
		/// Non-nullable and always rendered, so an unset value prints as DateTime.MinValue.
		/// </summary>
		public DateTime LoanStartDate { get; set; }
		public int? LoanTenorMonths { get; set; }
		public int? LoanTypeFK { get; set; }
		public int? NoncorporateFK { get; set; }
		public string Notes { get; set; }
		public decimal? PeriodicRepmtAmount { get; set; }
		public int? RejectedBy { get; set; }
		public DateTime? RejectedOn { get; set; }
		public string RejectionNotes { get; set; }
		public string Remarks { get; set; }
		public int? RepmtCount { get; set; }
		/// <summary>
		/// Like LoanPurposeFK, 0 here means no repayment frequency.
		/// </summary>
		public int RepmtFrequencyFK { get; set; }
		public decimal? RequestedAmount { get; set; }
		public int? RequestedTenureMonths { get; set; }
		public int? StartDepoRate { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always rendered, even when 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
