/*
 * Maps one bail request row to an MVC model, renders it as key=value text, and builds the SQL that
 * loads its related rows. The CaseSuspectFK and RequestingCounsel ids drive two parent lookups
 * that are loaded on first read and cached per instance. ToStringUrlParameters builds the
 * key=value string and can inline those parents; ToString, ToStringJson and ToStringUrl reshape
 * its output. The child-collection methods query by EntryID on every call. The static builders
 * only return exec strings for the stored procedure named in SysDataSP, filling user and session
 * ids from session values.
 */
namespace ErpWeb.Services.Models {
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Diagnostics;
	using System.Threading.Tasks;
	using ErpWeb.Services.Models;
	using ErpWeb.Services.MyCode;
	using System.Web.Mvc;

	/// <summary>
	/// Binds the class to dbo.tbBailRequest; reads go through the vBailRequests view given in
	/// _SelectSQL instead.
	/// </summary>
	[Table("tbBailRequest", Schema="dbo")]
	public class BailRequest {

		public BailRequest() {
		}

		/// <summary>
		/// Identity key assigned by the database, so a new unsaved instance holds 0, which
		/// ToStringUrlParameters leaves out.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[Key]
		public int EntryID {
			get { return _entryID; }
			set { _entryID = value; }
		}
		/// <summary>
		/// Each backing field is hidden from the debugger, so only the property appears when
		/// inspecting an instance.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _entryID;

		/// <summary>
		/// Required id of the parent suspect; the ForeignKey names the navigation property that
		/// loads it, and values below 1 make that property return null.
		/// </summary>
		[ForeignKey("CaseSuspectCaseSuspectFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Case Suspect")]
		public int CaseSuspectFK {
			get { return _caseSuspectFK; }
			set { _caseSuspectFK = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _caseSuspectFK;

		/// <summary>
		/// Shown and edited as day, abbreviated month and four-digit year; always emitted by
		/// ToStringUrlParameters because it is not nullable.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Requested Date")]
		[Required]
		public DateTime RequestedDate {
			get { return _requestedDate; }
			set { _requestedDate = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _requestedDate;

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Date Granted")]
		public DateTime? DateGranted {
			get { return _dateGranted; }
			set { _dateGranted = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _dateGranted;

		/// <summary>
		/// Optional id of a LicensedCustomer; when null, LicensedCustomerRequestingCounsel returns
		/// null and the key is omitted from the parameter string.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Requesting Counsel")]
		public int? RequestingCounsel {
			get { return _requestingCounsel; }
			set { _requestingCounsel = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _requestingCounsel;

		/// <summary>
		/// AllowHtml lets posted markup through MVC request validation for this field only; length
		/// is capped at 2000 characters.
		/// </summary>
		[AllowHtml]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Notes")]
		[MaxLength(2000)]
		public string Notes {
			get { return _notes; }
			set { _notes = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _notes;

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy {
			get { return _createdBy; }
			set { _createdBy = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _createdBy;

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn {
			get { return _createdOn; }
			set { _createdOn = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _createdOn;

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy {
			get { return _updatedBy; }
			set { _updatedBy = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _updatedBy;

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn {
			get { return _updatedOn; }
			set { _updatedOn = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _updatedOn;

		/// <summary>
		/// Required flag, written as True or False in the parameter string.
		/// </summary>
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted {
			get { return _isDeleted; }
			set { _isDeleted = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isDeleted;

		/// <summary>
		/// Rendered as a hidden form field so the value posts back unchanged with an edit.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion {
			get { return _sysRowVersion; }
			set { _sysRowVersion = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _sysRowVersion;

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef {
			get { return _sysRef; }
			set { _sysRef = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _sysRef;

		public string _ModelName => "BailRequest";

		public string _TableName => "tbBailRequest";

		/// <summary>
		/// Reads from the view vBailRequests, while _TableName names the base table.
		/// </summary>
		public string _SelectSQL => "select * from vBailRequests";

		/// <summary>
		/// Every &amp; becomes ?, so EntryID 5 and CaseSuspectFK 3 give text beginning
		/// ?EntryID=5?CaseSuspectFK=3?RequestedDate=.
		/// </summary>
		public override string ToString() {
			return ToStringUrlParameters(false).Replace("&", "?").Replace("=&", "=").Replace("=&", "");
		}

		/// <summary>
		/// Backslashes are doubled before quotes are escaped; in the reverse order the backslashes
		/// added for quotes would be doubled too. Parents are inlined by default, unlike ToString.
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("&", "?").Replace("=&", "=").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\'");
		}

		/// <summary>
		/// Starts with &amp; and ends every pair with &amp;. Null optional values and ids below 1
		/// are skipped, but Notes and SysRef always emit their key, empty or not. With withParents,
		/// each parent id is replaced by the parent's own parameter string, which calls the lazy
		/// navigation properties and may query the database.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return $@"&" +
			(EntryID < 1 ? $"" : $@"EntryID={EntryID}" + $@"&") +
			(CaseSuspectFK < 1 ? "" : !withParents ? $@"CaseSuspectFK={CaseSuspectFK}" + $@"&" : CaseSuspectCaseSuspectFK.ToStringUrlParameters(withParents) + $@"&") +
			$@"RequestedDate=" + RequestedDate +
			$@"&" +
			(!DateGranted.HasValue ? $"" : $@"DateGranted=" + DateGranted + $@"&") +
			(RequestingCounsel == null ? "" : !withParents ? $@"RequestingCounsel={RequestingCounsel}" + $@"&" : LicensedCustomerRequestingCounsel.ToStringUrlParameters(withParents) + $@"&") +
			(string.IsNullOrEmpty(Notes) ? $@"Notes=" + $@"&" : $@"Notes=" + Notes + $@"&") +
			(!CreatedBy.HasValue ? $"" : $@"CreatedBy=" + CreatedBy + $@"&") +
			(!CreatedOn.HasValue ? $"" : $@"CreatedOn=" + CreatedOn + $@"&") +
			(!UpdatedBy.HasValue ? $"" : $@"UpdatedBy=" + UpdatedBy + $@"&") +
			(!UpdatedOn.HasValue ? $"" : $@"UpdatedOn=" + UpdatedOn + $@"&") +
			$@"IsDeleted=" + IsDeleted +
			$@"&" +
			$@"SysRowVersion=" + SysRowVersion +
			$@"&" +
			(string.IsNullOrEmpty(SysRef) ? $@"SysRef=" + $@"&" : $@"SysRef=" + SysRef + $@"&") +
			$"";
		}

		/// <summary>
		/// Removes every &amp; so the pairs run together with no separator.
		/// </summary>
		public string ToStringUrl() {
			return ToStringUrlParameters(false).Replace("&", "").Replace("&", "").Replace("&", "");
		}

		[ForeignKey("CaseSuspectFK")]
		[InverseProperty("BailRequestCaseSuspectFKs")]
		public virtual CaseSuspect CaseSuspectCaseSuspectFK {
			// Queries tbCaseSuspect by id only on the first read with CaseSuspectFK at least 1;
			// later reads return the cached object without querying again.
			get {
				return CaseSuspectFK >= 1 ? _caseSuspect ?? (_caseSuspect = DTO.CaseSuspect_X("SELECT * FROM tbCaseSuspect WHERE EntryID=" + CaseSuspectFK).FirstOrDefault()) : null;
			}
		}
		private CaseSuspect _caseSuspect;

		[ForeignKey("RequestingCounsel")]
		[InverseProperty("BailRequestRequestingCounsels")]
		public virtual LicensedCustomer LicensedCustomerRequestingCounsel {
			// Same lazy pattern as the suspect lookup, keyed on RequestingCounsel having a value
			// and cached in _requestingCounselCustomer.
			get {
				return RequestingCounsel.HasValue ? _requestingCounselCustomer ?? (_requestingCounselCustomer = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID=" + RequestingCounsel).FirstOrDefault()) : null;
			}
		}
		private LicensedCustomer _requestingCounselCustomer;

		/// <summary>
		/// Throws when CRUD.IsFilterCondition rejects the filter; otherwise EntryID 7 and filter
		/// IsDeleted=0 give SELECT * FROM tbBailConditions WHERE BailRequestFK=7 AND IsDeleted=0.
		/// An empty filter adds no AND clause. The four methods below follow the same pattern for
		/// their own tables.
		/// </summary>
		public virtual async Task<ICollection<BailConditions>> BailConditionsBailRequestFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return DTO.BailConditions_X("SELECT * FROM tbBailConditions WHERE " + "BailRequestFK" + "=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}

		public virtual async Task<ICollection<BailRequestAttachment>> BailRequestAttachmentBailRequestFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return DTO.BailRequestAttachment_X("SELECT * FROM tbBailRequestAttachment WHERE " + "BailRequestFK" + "=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}

		public virtual async Task<ICollection<BailRequestProcessing>> BailRequestProcessingBailRequestFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return DTO.BailRequestProcessing_X("SELECT * FROM tbBailRequestProcessing WHERE " + "BailRequestFK" + "=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}

		public virtual async Task<ICollection<BailRequestProcessingException>> BailRequestProcessingExceptionBailRequestFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return DTO.BailRequestProcessingException_X("SELECT * FROM tbBailRequestProcessingException WHERE " + "BailRequestFK" + "=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}

		public virtual async Task<ICollection<BailSurety>> BailSuretyBailRequestFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return DTO.BailSurety_X("SELECT * FROM tbBailSurety WHERE " + "BailRequestFK" + "=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}

		/// <summary>
		/// Static and shared by every instance; the getter is private, so outside code can redirect
		/// the builders below but cannot read the name.
		/// </summary>
		public static string SysDataSP { private get; set; } = "dbo.spBailRequests";

		/// <summary>
		/// Returns the exec text without running it; UserFK falls back to 0 when the session has no
		/// user id, and PageNo and PageSize default to 1 and 25.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return $"exec " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + "@SearchArg=" + Utils.valNull(search) + ", " + "@PageNo=" + pageNo + ", " + "@PageSize=" + pageSize + "";
		} 

		public static string RowFirst(int id, string search = "") {
			return $"exec " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + "@SearchArg=" + Utils.valNull(search) + ", " + "@EntryID=" + id + "";
		}

		public static string RowLast(int id, string search = "") {
			return $"exec " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + "@SearchArg=" + Utils.valNull(search) + ", " + "@EntryID_Last=" + id + "";
		}

		public static string RowPrevious(int id, string search = "") {
			return $"exec " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + "@SearchArg=" + Utils.valNull(search) + ", " + "@EntryID_Previous=" + id + "";
		}

		public static string RowNext(int id, string search = "") {
			return $"exec " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + "@SearchArg=" + Utils.valNull(search) + ", " + "@EntryID_Next=" + id + "";
		}
	
	}
}
