/*
 * Maps one row of tbTaxAuditComplaintType to fields and builds text from them: a query-string
 * style dump that ToString, ToStringJson and ToStringUrl each rewrite into their own form, and
 * EXEC commands for the rp_TaxAuditComplaintType_SELECT procedure. The static command builders
 * share one piece of state, the SysDataSP procedure name, and read it each time they run, so
 * assigning it redirects every later command from the class. The user and session values are read
 * anew whenever a command string is built.
 */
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
	[Table("tbTaxAuditComplaintType", Schema = "dbo")]
	public partial class TaxAuditComplaintType
	{
		#region Model
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ComplaintTypeName;
		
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

		/// <summary>
		/// Static, so every instance and caller shares one procedure name, and the SysDataSP
		/// property lets any code replace it.
		/// </summary>
		private static string _SysDataSP = "rp.rp_TaxAuditComplaintType_SELECT";

		public string _ModelName => "TaxAuditComplaintType";
		public string _TableName => "tbTaxAuditComplaintType";
		/// <summary>
		/// Fixed default command with every filter NULL, start row 0 and 25 rows; it names the
		/// procedure itself rather than reading SysDataSP.
		/// </summary>
		public string _SelectSQL => 
		@"EXEC rp.[rp_TaxAuditComplaintType_SELECT]
			@EntryID_1 = NULL
			, @EntryID_2 = NULL
			, @ComplaintTypeName = NULL
			, @ID = NULL
			, @UserID = NULL
			, @Search = ''
			, @IncludeDeleted = 0
			, @StartRowIndex = 0
			, @MaximumRows = 25";

		public override string ToString()
		{
			// For EntryID 5, name Fee, SysRowVersion 3 and everything else unset, the result is
			// dto.EntryID=5, ComplaintTypeName='Fee', CreatedBy=NULL, CreatedOn=NULL,
			// UpdatedBy=NULL, UpdatedOn=NULL, IsDeleted=False, SysRowVersion=3).
			string s = this.ToStringUrlParameters();
			s = s.Replace("&", ", ").Replace("?", "dto.");
			s = s.Replace("&", "");
			return s;
		}

		public string ToStringJson(bool withParents = true)
		{
			string s = this.ToStringUrlParameters(withParents);
			s = s.Replace("&", ", ").Replace("?", "dto.");
			// Single quotes become double quotes, so the ToString example would read
			// ComplaintTypeName="Fee" here.
			s = s.Replace("'", "\"").Replace(", EntryID = 0", "").Replace("(EntryID=0)", "");
			return s;
		}

		/// <summary>
		/// Base rendering for the other three methods: a leading ?, name=value pairs each ended by
		/// &amp;, and a closing ) with no opening one, which is what lets TaxAuditComplaints wrap
		/// this text as TaxAuditComplaintType=(...).
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string s = "?";
			// An EntryID below 1, such as the default 0, leaves out the pair instead of writing
			// EntryID=0.
			s += (EntryID < 1) ? "" : $"EntryID={EntryID}&";
			// Null and empty names both print a bare NULL; any other name goes in single quotes
			// exactly as stored.
			s += (string.IsNullOrEmpty(ComplaintTypeName)) ? "ComplaintTypeName=NULL&" : $"ComplaintTypeName='{ComplaintTypeName}'&";
			s += (!CreatedBy.HasValue) ? "CreatedBy=NULL&" : $"CreatedBy={CreatedBy}&";
			// Dates are interpolated with the current culture's format, so this text differs
			// between cultures.
			s += (!CreatedOn.HasValue) ? "CreatedOn=NULL&" : $"CreatedOn='{CreatedOn}'&";
			s += (!UpdatedBy.HasValue) ? "UpdatedBy=NULL&" : $"UpdatedBy={UpdatedBy}&";
			s += (!UpdatedOn.HasValue) ? "UpdatedOn=NULL&" : $"UpdatedOn='{UpdatedOn}'&";
			s += "IsDeleted=";
			s += IsDeleted.ToString();
			s += "&";
			s += "SysRowVersion=";
			s += SysRowVersion.ToString();
			s += ")";
			return s;
		}

		public string ToStringUrl()
		{
			string s = this.ToStringUrlParameters();
			// Drops ?, ( and & without putting anything in their place, so the pairs run together
			// as EntryID=5ComplaintTypeName='Fee'CreatedBy=NULL and so on, with the final ) kept.
			s = s.Replace("?", "").Replace("(", "").Replace("&", "");
			return s;
		}
		#endregion

		// Children
		#region Children
		public virtual async Task<ICollection<Models.TaxAuditComplaints>> TaxAuditComplaintsTaxAuditComplaintTypeFKs(string sqlFilter = "")
		{
			return null;
		}
		#endregion

		// Static functions
		#region Static Functions
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// pageNo and pageSize are written with the invariant culture; search passes through
			// valNull and the session id through SingleQuotesExceptNull before landing in the
			// text.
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
			// Puts id in @EntryID_2 with @EntryID_1 NULL and sets @HasRow, whereas the other three
			// navigators pass id as @EntryID_1 with their own flag; all four ask for one row on
			// page 1.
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
		public string ComplaintTypeName { get { return _ComplaintTypeName; } set { _ComplaintTypeName = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		/// <summary>
		/// Setting this changes the static field, so every later ALL and Row command of the class
		/// uses the new procedure.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
