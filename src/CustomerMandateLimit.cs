/*
 * Holds one row of tbCustomerMandateLimit: the per-transaction, daily, weekly, monthly and yearly
 * amount limits of a customer mandate, with a start and optional end date and approval and audit
 * columns. The parent mandate and the approving employee are loaded lazily through DTO queries on
 * first access and then cached in private fields. ToStringUrlParameters builds a query-string
 * style text from the set fields, and ToString, ToStringJson and ToStringUrl reshape that text by
 * string replacement. Static helpers build execute statements for the stored procedure named in
 * SysDataSP, passing the session user and session id read through Utils.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbCustomerMandateLimit", Schema = "dbo")]
	public class CustomerMandateLimit
	{
		// Column names that the DTO readers look up (rdr[CustomerMandateLimit.keyX]).
		public const string keyApprovedBy = "ApprovedBy";
		public const string keyApprovedOn = "ApprovedOn";
		public const string keyCreatedBy = "CreatedBy";
		public const string keyCreatedOn = "CreatedOn";
		public const string keyCustomerMandateFK = "CustomerMandateFK";
		public const string keyEndDate = "EndDate";
		public const string keyEntryID = "EntryID";
		public const string keyIsDeleted = "IsDeleted";
		public const string keyLimitPerDay = "LimitPerDay";
		public const string keyLimitPerMonth = "LimitPerMonth";
		public const string keyLimitPerTransaction = "LimitPerTransaction";
		public const string keyLimitPerWeek = "LimitPerWeek";
		public const string keyLimitPerYear = "LimitPerYear";
		public const string keyStartDate = "StartDate";
		public const string keySysRef = "SysRef";
		public const string keySysRowVersion = "SysRowVersion";
		public const string keyUpdatedBy = "UpdatedBy";
		public const string keyUpdatedOn = "UpdatedOn";
		/// <summary>
		/// Entity Framework creates entities through a parameterless constructor, so this one must
		/// stay available.
		/// </summary>
		public CustomerMandateLimit() { }

		//! TABLE FIELDS---------------

		#region ModelName
		
		public string _ModelName { get { return "Model"; } }
		/// <summary>
		/// Matches the Table attribute above, while _SelectSQL reads from the view
		/// vwCustomerMandateLimit under the alias T, so any clause added to it has to refer to T.
		/// </summary>
		public string _TableName { get { return "tbCustomerMandateLimit"; } }
		public string _SelectSQL { get { return $"SELECT * FROM [dbo].[vwCustomerMandateLimit] as T"; } }

		#endregion ModelName

		#region EntryID

		// EntryID int(10), Primary Key 
		[Required()]
		[Key()]
		public int EntryID { get; set; }


		#endregion EntryID

		#region CustomerMandateFK

		// CustomerMandateFK int(10), ForeignKey (CustomerMandate) 
		[Required()]
		public int CustomerMandateFK { get; set; }


		#endregion CustomerMandateFK

		#region StartDate

		// StartDate datetime(8), not null 
		[Required()]
		public DateTime StartDate { get; set; }


		#endregion StartDate

		#region EndDate

		// EndDate datetime(8), null allowed 
		public DateTime? EndDate { get; set; }


		#endregion EndDate

		#region LimitPerTransaction

		// LimitPerTransaction decimal(5), not null 
		[Required()]
		public decimal LimitPerTransaction { get; set; }


		#endregion LimitPerTransaction

		#region LimitPerDay

		// LimitPerDay decimal(5), not null 
		[Required()]
		public decimal LimitPerDay { get; set; }


		#endregion LimitPerDay

		#region LimitPerWeek

		// LimitPerWeek decimal(5), not null 
		[Required()]
		public decimal LimitPerWeek { get; set; }


		#endregion LimitPerWeek

		#region LimitPerMonth

		// LimitPerMonth decimal(5), not null 
		[Required()]
		public decimal LimitPerMonth { get; set; }


		#endregion LimitPerMonth

		#region LimitPerYear

		// LimitPerYear decimal(5), not null 
		[Required()]
		public decimal LimitPerYear { get; set; }


		#endregion LimitPerYear

		#region ApprovedBy

		// ApprovedBy int(10), null allowed, ForeignKey (Employee) 
		public int? ApprovedBy { get; set; }


		#endregion ApprovedBy

		#region ApprovedOn

		// ApprovedOn datetime(8), null allowed 
		public DateTime? ApprovedOn { get; set; }


		#endregion ApprovedOn

		#region CreatedBy

		// CreatedBy int(10), null allowed 
		public int? CreatedBy { get; set; }


		#endregion CreatedBy

		#region CreatedOn

		// CreatedOn datetime(8), null allowed 
		public DateTime? CreatedOn { get; set; }


		#endregion CreatedOn

		#region UpdatedBy

		// UpdatedBy int(10), null allowed 
		public int? UpdatedBy { get; set; }


		#endregion UpdatedBy

		#region UpdatedOn

		// UpdatedOn datetime(8), null allowed 
		public DateTime? UpdatedOn { get; set; }


		#endregion UpdatedOn

		#region IsDeleted

		// IsDeleted bit(1), not null 
		[Required()]
		public bool IsDeleted { get; set; }


		#endregion IsDeleted

		#region SysRecordVersion

		// SysRecordVersion bigint(8), null allowed 
		public long SysRowVersion { get; set; }


		#endregion SysRecordVersion

		#region SysRef

		// SysRef varchar(32), null allowed 
		public string SysRef { get; set; }


		#endregion SysRef



		//! EOF TABLE FIELDS---------------


		private CustomerMandate _CustomerMandateCustomerMandateFK;
		/// <summary>
		/// Stays null until EmployeeApprovedBy is first read with ApprovedBy set; once filled it is
		/// returned as is, even if ApprovedBy changes later.
		/// </summary>
		private Employee _EmployeeApprovedBy;

		/// <summary>
		/// Returns null when CustomerMandateFK is below 1; otherwise queries tbCustomerMandate by
		/// EntryID. If no row matches, FirstOrDefault yields null, the cache stays empty and the
		/// next read queries again.
		/// </summary>
		[InverseProperty("CustomerMandateLimitCustomerMandateFKs")]
		[ForeignKey("CustomerMandateFK")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK { get { return (CustomerMandateFK >= 1 ? _CustomerMandateCustomerMandateFK ?? (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE [EntryID] = " + CustomerMandateFK).FirstOrDefault()) : null); } }

		/// <summary>
		/// Same caching as the mandate property, but the guard is ApprovedBy being non-null, so an
		/// ApprovedBy of 0 still runs a query.
		/// </summary>
		[InverseProperty("CustomerMandateLimitApprovedBys")]
		[ForeignKey("ApprovedBy")]
		public virtual Employee EmployeeApprovedBy { get { return (ApprovedBy != null ? _EmployeeApprovedBy ?? (_EmployeeApprovedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE [EntryID] = " + ApprovedBy).FirstOrDefault()) : null); } }



		public override string ToString()
		{
			// Drops every "&", the prefix and every "=", so a pair such as "EntryID=5&" ends up as
			// "EntryID5" run together with the next field.
			return ToStringUrlParameters(false).Replace("&", "").Replace("CustomerMandateLimit?", "").Replace("=", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Steps run in order: "&" removed, prefix removed, "=" turned into ":", then any
			// remaining "CustomerMandateLimit" becomes "."; "EntryID=5&" thus becomes "EntryID:5".
			// withParents defaults to true here, so parent rows are loaded and embedded.
			return ToStringUrlParameters(withParents).Replace("&", "").Replace("CustomerMandateLimit?", "").Replace("=", ":").Replace("CustomerMandateLimit", ".");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each field adds "Name=value&". It is skipped when the id is below 1, a nullable is
			// null, a limit is 0 or SysRef is empty; StartDate, IsDeleted and SysRowVersion are
			// always written. With withParents, a foreign key is replaced by the parent's own
			// text, which triggers the lazy query. Dates and decimals use the current culture's
			// default format.
			return "CustomerMandateLimit?"
			+ (EntryID >= 1 ? "EntryID" + "=" + EntryID + "&" : "")
			+ (CustomerMandateFK >= 1 ? (withParents ? CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "&" : "CustomerMandateFK" + "=" + CustomerMandateFK + "&") : "")
			+ "StartDate" + "=" + StartDate + "&"
			+ (EndDate != null ? "EndDate" + "=" + EndDate + "&" : "")
			+ (LimitPerTransaction != 0 ? "LimitPerTransaction" + "=" + LimitPerTransaction + "&" : "")
			+ (LimitPerDay != 0 ? "LimitPerDay" + "=" + LimitPerDay + "&" : "")
			+ (LimitPerWeek != 0 ? "LimitPerWeek" + "=" + LimitPerWeek + "&" : "")
			+ (LimitPerMonth != 0 ? "LimitPerMonth" + "=" + LimitPerMonth + "&" : "")
			+ (LimitPerYear != 0 ? "LimitPerYear" + "=" + LimitPerYear + "&" : "")
			+ (ApprovedBy != null ? (withParents ? EmployeeApprovedBy.ToStringUrlParameters(withParents) + "&" : "ApprovedBy" + "=" + ApprovedBy + "&") : "")
			+ (ApprovedOn != null ? "ApprovedOn" + "=" + ApprovedOn + "&" : "")
			+ (CreatedBy != null ? "CreatedBy" + "=" + CreatedBy + "&" : "")
			+ (CreatedOn != null ? "CreatedOn" + "=" + CreatedOn + "&" : "")
			+ (UpdatedBy != null ? "UpdatedBy" + "=" + UpdatedBy + "&" : "")
			+ (UpdatedOn != null ? "UpdatedOn" + "=" + UpdatedOn + "&" : "")
			+ "IsDeleted" + "=" + IsDeleted + "&"
			+ "SysRowVersion" + "=" + SysRowVersion + "&"
			+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef" + "=" + SysRef + "&")
			+ "";
		}

		public string ToStringUrl()
		{
			// Keeps the "=" signs but removes the prefix and the "&" separators, so
			// "EntryID=5&IsDeleted=False&" becomes "EntryID=5IsDeleted=False".
			return ToStringUrlParameters(false).Replace("CustomerMandateLimit?", "").Replace("&", "");
		}

		#region -- Stored Procedures --

		/// <summary>
		/// Static, so one value is shared by every instance and every request in the process.
		/// </summary>
		private static string _SysDataSP = "CustomerMandateLimit_Sys";

		/// <summary>
		/// Setting it changes the procedure for all later statements built by this class; only this
		/// class can read it.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Arguments in order: action 'ALL', session user id, session id passed through
			// SingleQuotesExceptNull, search through valNull, then page number and page size. The
			// two numbers use the invariant culture, so the page size defaults to "25" in any
			// locale.
			return "execute " + SysDataSP + "'ALL', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// Same leading arguments as ALL, but the row id goes last in place of the paging pair.
			return "execute " + SysDataSP + "'ROW_FIRST', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			// Differs from RowFirst only in the action code 'ROW_LAST'.
			return "execute " + SysDataSP + "'ROW_LAST', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			// Action code 'ROW_PREVIOUS', with the given id as the last argument.
			return "execute " + SysDataSP + "'ROW_PREVIOUS', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			// Action code 'ROW_NEXT', with the given id as the last argument.
			return "execute " + SysDataSP + "'ROW_NEXT', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion -- Stored Procedures --
		/// <summary>
		/// Has no key constant and is not written by ToStringUrlParameters, so none of the ToString
		/// forms include it.
		/// </summary>
		public DateTime? DateCreated { get; set; }
	}
}
