/*
 * Maps one row of tbEnvironmentalNuisanceComplaint onto an object, serialises it into flat text
 * forms and builds the query strings that read it, its child rows and its referenced rows.
 * ToStringUrlParameters is the single serialiser: ToString, ToStringJson and ToStringUrl only
 * rewrite its separators. The parent navigation properties load their row on first read and then
 * keep it, while the child collection methods query again on every call. The static paging and
 * row-navigation methods build a call to a procedure whose name ends with the shared SysDataSP,
 * passing the session user and session state.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbEnvironmentalNuisanceComplaint", Schema = "dbo")]
	public partial class EnvironmentalNuisanceComplaint
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _NuisanceBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _NuisanceTypeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _ViolationDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BookedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ReportedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _AmountDue;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DueDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		/// <summary>
		/// Static, so one value is shared by every instance.
		/// </summary>
		private static string OrderBy = "";

		/// <summary>
		/// Fixed text that identifies the model and is the same for every instance.
		/// </summary>
		public string _ModelName { get { return "0.9.0.EnvironmentalNuisanceComplaint"; } }
		public string _TableName { get { return @"tbEnvironmentalNuisanceComplaint"; } }
		/// <summary>
		/// Lists only the sixteen columns that have private backing fields, in field order, so the
		/// auto-properties further down are never filled from this query.
		/// </summary>
		public string _SelectSQL { get { return "SELECT tbEnvironmentalNuisanceComplaint.[EntryID], tbEnvironmentalNuisanceComplaint.[NuisanceBy], tbEnvironmentalNuisanceComplaint.[NuisanceTypeFK], tbEnvironmentalNuisanceComplaint.[ViolationDate], tbEnvironmentalNuisanceComplaint.[BookedBy], tbEnvironmentalNuisanceComplaint.[ReportedBy], tbEnvironmentalNuisanceComplaint.[AmountDue], tbEnvironmentalNuisanceComplaint.[DueDate], tbEnvironmentalNuisanceComplaint.[BillDetailsFK], tbEnvironmentalNuisanceComplaint.[CreatedBy], tbEnvironmentalNuisanceComplaint.[CreatedOn], tbEnvironmentalNuisanceComplaint.[UpdatedBy], tbEnvironmentalNuisanceComplaint.[UpdatedOn], tbEnvironmentalNuisanceComplaint.[IsDeleted], tbEnvironmentalNuisanceComplaint.[SysRowVersion], tbEnvironmentalNuisanceComplaint.[SysRef] FROM tbEnvironmentalNuisanceComplaint"; } } 
		public override string ToString()
		{
			// Each "&" becomes a line break and the "?" and quote characters are removed, so each
			// field ends up on its own line as name=value.
			return ToStringUrlParameters(false).Replace("&", "\r\n").Replace("?", "").Replace("'", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// The order of the replacements matters: "?" and "=" add quote characters first, and
			// the later quote escape also rewrites those, while "#" runs last so its quote stays
			// unescaped.
			return ToStringUrlParameters(withParents).Replace("&", "\",\r\n\"").Replace("?", "'{\"").Replace("=", "\":'").Replace("'", "\\'").Replace("#", "\"}'");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// The text always starts with "?" and ends with "#", and the other serialisers depend
			// on those markers. With withParents, a parent's own "?...#" text is nested in place
			// of its key and followed by "?&". For example, EntryID 0 gives "EntryID=-1&", and a
			// null BookedBy is left out while a null AmountDue gives "AmountDue=null&".
			return "?"
				+ (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=-1&")
				+ (NuisanceBy < 1 ? "" : (withParents ? "NuisanceBy=" + CustomerNuisanceBy.ToStringUrlParameters(withParents) + "?&" : "NuisanceBy=" + NuisanceBy.ToString() + "&"))
				+ (NuisanceTypeFK < 1 ? "" : (withParents ? "NuisanceTypeFK=" + NuisanceTypeNuisanceTypeFK.ToStringUrlParameters(withParents) + "?&" : "NuisanceTypeFK=" + NuisanceTypeFK.ToString() + "&"))
				+ "ViolationDate=" + ViolationDate.ToString() + "&"
				+ (!BookedBy.HasValue ? "" : (withParents ? "BookedBy=" + EmployeeBookedBy.ToStringUrlParameters(withParents) + "?&" : "BookedBy=" + BookedBy.ToString() + "&"))
				+ (!ReportedBy.HasValue ? "" : (withParents ? "ReportedBy=" + CustomerReportedBy.ToStringUrlParameters(withParents) + "?&" : "ReportedBy=" + ReportedBy.ToString() + "&"))
				+ (!AmountDue.HasValue ? "AmountDue=null&" : "AmountDue=" + AmountDue.ToString() + "&")
				+ (!DueDate.HasValue ? "DueDate=null&" : "DueDate=" + DueDate.ToString() + "&")
				+ (!BillDetailsFK.HasValue ? "" : (withParents ? "BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "?&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&"))
				+ (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&")
				+ "#";
		}
		public string ToStringUrl()
		{
			// Removing every separator joins the pairs end to end, so EntryID 5 and NuisanceBy 3
			// come out as "EntryID=5NuisanceBy=3...".
			return ToStringUrlParameters(false).Replace("?", "").Replace("#", "").Replace("&", "");
		}
		public virtual async Task<ICollection<EnvironmentalNuisanceComplaintAttachment>>
			EnvironmentalNuisanceComplaintAttachmentEnvironmentalNuisanceComplaintFKs(string sqlFilter = "")
		{
			// Nothing is cached, so every call runs a new query. sqlFilter is appended after the
			// closing bracket, so it has to be a valid continuation of the WHERE clause, such as
			// an AND condition or an ORDER BY.
			var jc = await DTO.EnvironmentalNuisanceComplaintAttachment("SELECT * FROM tbEnvironmentalNuisanceComplaintAttachment WHERE (EnvironmentalNuisanceComplaintFK = " + EntryID.ToString() + ") " + sqlFilter);
            return jc;
		}
		public virtual async Task<ICollection<StaffReportIssues>>
			StaffReportIssuesEnvironmentalNuisanceComplaintFKs(string sqlFilter = "")
		{
			// Uses the child's own _SelectSQL column list rather than SELECT *, so the child is
			// only filled from the columns that list names.
			var jc = await DTO.StaffReportIssues(new StaffReportIssues()._SelectSQL + " WHERE (EnvironmentalNuisanceComplaintFK = " + EntryID.ToString() + ") " + sqlFilter);
            return jc;
		}

		private Customer _CustomerNuisanceBy;
		[ForeignKey("NuisanceBy")]
        [InverseProperty("EnvironmentalNuisanceComplaintNuisanceBys")]
		public virtual Customer CustomerNuisanceBy {
			get { 
				// A key below 1 gives null with no query. Otherwise the first read runs the query
				// and stores the result. If no row matches, FirstOrDefault returns null, nothing
				// is stored, and the next read queries again. Once a customer is stored, it is
				// returned even if NuisanceBy changes later.
				return NuisanceBy >= 1 ? _CustomerNuisanceBy ?? (_CustomerNuisanceBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID = " + NuisanceBy.ToString()).FirstOrDefault()) : null;
			}
		}
		private NuisanceType _NuisanceTypeNuisanceTypeFK;
		[ForeignKey("NuisanceTypeFK")]
        [InverseProperty("EnvironmentalNuisanceComplaintNuisanceTypeFKs")]
		public virtual NuisanceType NuisanceTypeNuisanceTypeFK {
			get { 
				// Follows the same rules as CustomerNuisanceBy: no query when the key is below 1,
				// and a query on every read until a row is found.
				return NuisanceTypeFK >= 1 ? _NuisanceTypeNuisanceTypeFK ??
					(_NuisanceTypeNuisanceTypeFK = DTO.NuisanceType_X("SELECT * FROM tbNuisanceType WHERE tbNuisanceType.EntryID = " + NuisanceTypeFK.ToString()).FirstOrDefault()) : null;
			}
		}
		private Employee _EmployeeBookedBy;
		[ForeignKey("BookedBy")]
        [InverseProperty("EnvironmentalNuisanceComplaintBookedBys")]
		public virtual Employee EmployeeBookedBy {
			get { 
				// A null BookedBy gives null. The value 0 still runs a query, unlike the rule for
				// a key below 1 used by the non-nullable keys.
				return BookedBy.HasValue ? _EmployeeBookedBy ?? (_EmployeeBookedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE tbEmployee.EntryID = " + BookedBy.ToString()).FirstOrDefault()) : null;
			}
		}
		private Customer _CustomerReportedBy;
		[ForeignKey("ReportedBy")]
        [InverseProperty("EnvironmentalNuisanceComplaintReportedBys")]
		public virtual Customer CustomerReportedBy {
			get { 
				// Uses the same customer lookup as CustomerNuisanceBy but keeps its own cache, so
				// both keys can point at the same customer and each will still load it separately.
				return ReportedBy.HasValue ? _CustomerReportedBy ?? (_CustomerReportedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID = " + ReportedBy.ToString()).FirstOrDefault()) : null;
			}
		}
		private BillDetails _BillDetailsBillDetailsFK;
		[ForeignKey("BillDetailsFK")]
        [InverseProperty("EnvironmentalNuisanceComplaintBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK {
			get { 
				// Follows the same HasValue-based caching as EmployeeBookedBy.
				return BillDetailsFK.HasValue ? _BillDetailsBillDetailsFK ??
					(_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE tbBillDetails.EntryID = " + BillDetailsFK.ToString()).FirstOrDefault()) : null;
			}
		}

		/// <summary>
		/// pageNo and pageSize are written with the invariant culture, so the procedure receives
		/// plain digits whatever the thread culture is. If SysDataSP has never been set, the
		/// concatenation treats it as empty and the command becomes just "Search".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Search" + SysDataSP + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @pSessionStateID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @pSearch=" + Utils.valNull(search) + ", @pPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			// Uses the same prefix as ALL, but instead of paging parameters it passes the row id
			// as @pFirstRow.
			return "Search" + SysDataSP + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @pSessionStateID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @pSearch=" + Utils.valNull(search) + ", @pFirstRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			// Identical to RowFirst except that the id is passed as @pLastRow.
			return "Search" + SysDataSP + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @pSessionStateID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @pSearch=" + Utils.valNull(search) + ", @pLastRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			// Identical to RowFirst except that the id is passed as @pPreviousRow.
			return "Search" + SysDataSP + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @pSessionStateID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @pSearch=" + Utils.valNull(search) + ", @pPreviousRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			// Identical to RowFirst except that the id is passed as @pNextRow.
			return "Search" + SysDataSP + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @pSessionStateID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @pSearch=" + Utils.valNull(search) + ", @pNextRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// This property and the other auto-properties have no backing field, so _SelectSQL and
		/// ToStringUrlParameters do not include them.
		/// </summary>
		public bool AEC { get; set; }
		public decimal? AmountDue { get { return _AmountDue; } set { _AmountDue = value; } }
		public DateTime? AuditDate { get; set; }
		public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
		public int? BookedBy { get { return _BookedBy; } set { _BookedBy = value; } }
		public bool COApproved { get; set; }
		public bool CompTrackingRep { get; set; }
		public string ComplainantContactName { get; set; }
		public string ComplainantEmailAddress { get; set; }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public DateTime? DueDate { get { return _DueDate; } set { _DueDate = value; } }
		/// <summary>
		/// A value below 1 is serialised as -1 and makes the parent loaders return null.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public int EnvironmentalNuisanceComplaintID { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string Location { get; set; }
		public DateTime? MeetingDate { get; set; }
		public bool NRCommunication { get; set; }
		/// <summary>
		/// Non-nullable, so the value 0 stands for no customer: it is left out of serialisation and
		/// skips the lookup.
		/// </summary>
		public int NuisanceBy { get { return _NuisanceBy; } set { _NuisanceBy = value; } }
		public int NuisanceTypeFK { get { return _NuisanceTypeFK; } set { _NuisanceTypeFK = value; } }
		public int? ReportedBy { get { return _ReportedBy; } set { _ReportedBy = value; } }
		public DateTime? ResponseDate { get; set; }
		/// <summary>
		/// Static and shared by every instance. It is concatenated directly after "Search" to form
		/// the procedure name.
		/// </summary>
		public static string SysDataSP { get; set; }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		/// <summary>
		/// Non-nullable, so it is always serialised, and the default DateTime value is written when
		/// it has not been set.
		/// </summary>
		public DateTime ViolationDate { get { return _ViolationDate; } set { _ViolationDate = value; } }
		public int? ComplainantContactNo { get; set; }
	}
}
