/*
 * Maps one row of tbTaxAuditComplaints and, besides the same string and EXEC builders as the
 * complaint type, reaches its three parent rows through getters that query on first use and keep
 * the row they find. The parameter-string builder can embed each parent's own parameter string, so
 * rendering with parents may run up to three SELECT statements through the DTO reader calls. The
 * static row builders read the shared static SysDataSP when called, and the session user and
 * session id are read anew for every command.
 */
using System.Linq;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbTaxAuditComplaints", Schema = "dbo")]
	public partial class TaxAuditComplaints
	{
		#region Model
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _TaxAuditFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _TaxAuditComplaintTypeFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _ComplaintDate;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ComplaintTitle;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ComplaintDetails;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ResolvedDate;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AssignedToStaffFK;
		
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
		/// Static and settable through SysDataSP, so it is one value for the whole class.
		/// </summary>
		private static string _SysDataSP = "rp.rp_TaxAuditComplaints_SELECT";

		public string _ModelName => "TaxAuditComplaints";
		public string _TableName => "tbTaxAuditComplaints";
		/// <summary>
		/// Default command with every filter NULL, including the paired _1 and _2 bounds for
		/// EntryID, ComplaintDate and ResolvedDate; it does not read SysDataSP.
		/// </summary>
		public string _SelectSQL => 
		@"EXEC rp.[rp_TaxAuditComplaints_SELECT]
			@EntryID_1 = NULL
			, @EntryID_2 = NULL
			, @TaxAuditFK = NULL
			, @TaxAuditComplaintTypeFK = NULL
			, @ComplaintDate_1 = NULL
			, @ComplaintDate_2 = NULL
			, @ComplaintTitle = NULL
			, @ComplaintDetails = NULL
			, @ResolvedDate_1 = NULL
			, @ResolvedDate_2 = NULL
			, @AssignedToStaffFK = NULL
			, @ID = NULL
			, @UserID = NULL
			, @Search = ''
			, @IncludeDeleted = 0
			, @StartRowIndex = 0
			, @MaximumRows = 25";

		public override string ToString()
		{
			string s = this.ToStringUrlParameters();
			s = s.Replace("&", ", ").Replace("?", "dto.");
			s = s.Replace("&", "");
			return s;
		}

		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so unlike ToString this nests each present parent
			// and can trigger their database lookups before quotes are swapped.
			string s = this.ToStringUrlParameters(withParents);
			s = s.Replace("&", ", ").Replace("?", "dto.");
			s = s.Replace("'", "\"").Replace(", EntryID = 0", "").Replace("(EntryID=0)", "");
			return s;
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			string s = "?";
			s += (EntryID < 1) ? "" : $"EntryID={EntryID}&";
			// With parents, the key is replaced by the parent's whole string in brackets:
			// TaxAuditFK 7 gives TaxAudit=(?EntryID=7&...)) then &, the parent's own closing )
			// doubling the bracket, and ToString later turns that inner ? into dto. as well. The
			// referenced parent row must exist, since the getter's null result is dereferenced
			// here.
			s += (TaxAuditFK < 1) ? "" : withParents ? $"TaxAudit=({TaxAuditTaxAuditFK.ToStringUrlParameters(withParents)})&" : $"TaxAuditFK={TaxAuditFK}&";
			s += (TaxAuditComplaintTypeFK < 1) ? "" : withParents ? $"TaxAuditComplaintType=({TaxAuditComplaintTypeTaxAuditComplaintTypeFK.ToStringUrlParameters(withParents)})&" : $"TaxAuditComplaintTypeFK={TaxAuditComplaintTypeFK}&";
			// ComplaintDate is not nullable, so it is always written in quotes, in the current
			// culture's format, even when it holds DateTime's default value.
			s += $"ComplaintDate='{ComplaintDate}'&";
			s += (string.IsNullOrEmpty(ComplaintTitle)) ? "ComplaintTitle=NULL&" : $"ComplaintTitle='{ComplaintTitle}'&";
			s += (string.IsNullOrEmpty(ComplaintDetails)) ? "ComplaintDetails=NULL&" : $"ComplaintDetails='{ComplaintDetails}'&";
			s += (!ResolvedDate.HasValue) ? "ResolvedDate=NULL&" : $"ResolvedDate='{ResolvedDate}'&";
			// A null AssignedToStaffFK drops the pair altogether instead of writing NULL, unlike
			// CreatedBy and the audit fields below.
			s += (!AssignedToStaffFK.HasValue) ? "" : withParents ? $"EmployeeAssignedToStaff=({EmployeeAssignedToStaffFK.ToStringUrlParameters(withParents)})&" : $"AssignedToStaffFK={AssignedToStaffFK}&";
			s += (!CreatedBy.HasValue) ? "CreatedBy=NULL&" : $"CreatedBy={CreatedBy}&";
			s += (!CreatedOn.HasValue) ? "CreatedOn=NULL&" : $"CreatedOn='{CreatedOn}'&";
			s += (!UpdatedBy.HasValue) ? "UpdatedBy=NULL&" : $"UpdatedBy={UpdatedBy}&";
			s += (!UpdatedOn.HasValue) ? "UpdatedOn=NULL&" : $"UpdatedOn='{UpdatedOn}'&";
			s += "IsDeleted=";
			s += IsDeleted.ToString();
			s += "&";
			s += "SysRowVersion=";
			s += SysRowVersion.ToString();
			s += "&";
			// SysRef is the last pair before the closing bracket; null and empty both render as
			// NULL.
			s += (string.IsNullOrEmpty(SysRef)) ? "SysRef=NULL&" : $"SysRef='{SysRef}'&";
			s += ")";
			return s;
		}

		public string ToStringUrl()
		{
			string s = this.ToStringUrlParameters();
			// Same stripping as in the complaint type: ?, ( and & vanish, so nested parent strings
			// also lose their opening brackets and separators while every ) stays.
			s = s.Replace("?", "").Replace("(", "").Replace("&", "");
			return s;
		}
		#endregion

		// Parents
		private TaxAudit _TaxAuditTaxAuditFK;
		/// <summary>
		/// Caches for the parent getters below; each stays null until its getter finds a row.
		/// </summary>
		private TaxAuditComplaintType _TaxAuditComplaintTypeTaxAuditComplaintTypeFK;
		private Employee _EmployeeAssignedToStaffFK;
		// Children
		#region Children
		public virtual async Task<ICollection<Models.StaffReportIssues>> StaffReportIssuesTaxAuditComplaintsFKs(string sqlFilter = "")
		{
			return null;
		}

		public virtual async Task<ICollection<Models.TaxAuditComplaintNotes>> TaxAuditComplaintNotesTaxAuditComplaintsFKs(string sqlFilter = "")
		{
			return null;
		}
		#endregion

		// Foreign keys
		#region Foreign keys
		[ForeignKey("TaxAuditFK")]
		[InverseProperty("TaxAuditComplaintsTaxAuditFKs")]
		public virtual TaxAudit TaxAuditTaxAuditFK
		{
			get
			{
				if (TaxAuditFK >= 1)
				{
					// Queries only when the key is at least 1 and nothing is cached;
					// FirstOrDefault yields null when no row matches, and since null is not kept,
					// every later read repeats the SELECT until a row is found.
					return _TaxAuditTaxAuditFK ?? (_TaxAuditTaxAuditFK = DTO.TaxAudit_X($"SELECT * FROM tbTaxAudit WHERE EntryID = {TaxAuditFK}").FirstOrDefault());
				}
				return null;
			}
		}
		
		[ForeignKey("TaxAuditComplaintTypeFK")]
		[InverseProperty("TaxAuditComplaintsTaxAuditComplaintTypeFKs")]
		public virtual TaxAuditComplaintType TaxAuditComplaintTypeTaxAuditComplaintTypeFK
		{
			get
			{
				if (TaxAuditComplaintTypeFK >= 1)
				{
					// Same pattern for the complaint type: a key below 1 returns null without
					// touching the database, and the first row found is reused on later reads.
					return _TaxAuditComplaintTypeTaxAuditComplaintTypeFK ?? (_TaxAuditComplaintTypeTaxAuditComplaintTypeFK = DTO.TaxAuditComplaintType_X($"SELECT * FROM tbTaxAuditComplaintType WHERE EntryID = {TaxAuditComplaintTypeFK}").FirstOrDefault());
				}
				return null;
			}
		}
		
		[ForeignKey("AssignedToStaffFK")]
		[InverseProperty("TaxAuditComplaintsAssignedToStaffFKs")]
		public virtual Employee EmployeeAssignedToStaffFK
		{
			get
			{
				// The nullable staff key is tested with HasValue rather than >= 1, so zero or a
				// negative value still runs the Employee lookup.
				if (AssignedToStaffFK.HasValue)
				{
					return _EmployeeAssignedToStaffFK ?? (_EmployeeAssignedToStaffFK = DTO.Employee_X($"SELECT * FROM tbEmployee WHERE EntryID = {AssignedToStaffFK}").FirstOrDefault());
				}
				return null;
			}
		}
		
		#endregion

		// Static functions
		#region Static Functions
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Builds the paged list command; pageNo and pageSize are written with the invariant
			// culture, and @EntryID_1 is always NULL, so no row anchor is sent.
			return $@"EXEC {SysDataSP}
				@UserID = {Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
				,@SessionID = {Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}
				,@Search = {Services.MyCode.Utils.valNull(search)}
				,@EntryID_1 = NULL 
				,@PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}
				,@PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowFirst(int id, string search = "")
		{
			// The only navigator that sends id as @EntryID_2 with @EntryID_1 NULL and sets
			// @HasRow; all four ask for one row on page 1.
			return $@"EXEC {SysDataSP}
				@UserID = {Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
				,@SessionID = {Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}
				,@Search = {Services.MyCode.Utils.valNull(search)}
				,@HasRow = 1
				,@PageNo = 1
				,@PageSize = 1

				,@EntryID_1 = NULL
				,@EntryID_2 = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowLast(int id, string search = "")
		{
			return $@"EXEC {SysDataSP}
				@UserID = {Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
				,@SessionID = {Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}
				,@Search = {Services.MyCode.Utils.valNull(search)}
				,@LastRow = 1
				,@PageNo = 1
				,@PageSize = 1

				,@EntryID_1 = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowPrevious(int id, string search = "")
		{
			// Same as RowLast and RowNext apart from the flag: @PreviousRow = 1 with id as
			// @EntryID_1.
			return $@"EXEC {SysDataSP}
				@UserID = {Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
				,@SessionID = {Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}
				,@Search = {Services.MyCode.Utils.valNull(search)}
				,@PreviousRow = 1
				,@PageNo = 1
				,@PageSize = 1

				,@EntryID_1 = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowNext(int id, string search = "")
		{
			return $@"EXEC {SysDataSP}
				@UserID = {Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
				,@SessionID = {Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}
				,@Search = {Services.MyCode.Utils.valNull(search)}
				,@NextRow = 1
				,@PageNo = 1
				,@PageSize = 1

				,@EntryID_1 = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? AssignedToStaffFK { get { return _AssignedToStaffFK; } set { _AssignedToStaffFK = value; } }
		public DateTime ComplaintDate { get { return _ComplaintDate; } set { _ComplaintDate = value; } }
		public string ComplaintDetails { get { return _ComplaintDetails; } set { _ComplaintDetails = value; } }
		public string ComplaintTitle { get { return _ComplaintTitle; } set { _ComplaintTitle = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public DateTime? ResolvedDate { get { return _ResolvedDate; } set { _ResolvedDate = value; } }
		/// <summary>
		/// Static, unlike every other property here: setting it changes the procedure for all later
		/// ALL and Row commands of the class.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		/// <summary>
		/// Values below 1 make the type getter return null and drop the pair from
		/// ToStringUrlParameters; TaxAuditFK below behaves the same way.
		/// </summary>
		public int TaxAuditComplaintTypeFK { get { return _TaxAuditComplaintTypeFK; } set { _TaxAuditComplaintTypeFK = value; } }
		public int TaxAuditFK { get { return _TaxAuditFK; } set { _TaxAuditFK = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
