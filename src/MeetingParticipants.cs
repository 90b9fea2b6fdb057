/*
 * Maps one row of dbo.tbMeetingParticipants to an object and turns it into text.
 * ToStringUrlParameters builds a marker-prefixed key=value string, which ToString, ToStringUrl and
 * ToStringJson reshape. The parent Meeting, Employee and Customer getters load their records on
 * first use through DTO queries and cache them. The static builders return EXEC command strings,
 * without running them, for the procedure named in the static SysDataSP, so that property must be
 * set before they are called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models {
	[Table("tbMeetingParticipants", Schema="dbo")]
	public partial class MeetingParticipants {
	
		/// <summary>
		/// Fixed names of the model, its table and a SELECT over all columns; the SELECT ends in a
		/// space so a clause can be appended directly.
		/// </summary>
		public string _ModelName    { get { return "MeetingParticipants"; } }
		public string _TableName    { get { return "tbMeetingParticipants"; } }		
		public string _SelectSQL    { get { return "SELECT * FROM dbo.tbMeetingParticipants "; } }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MeetingFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EmployeeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ParticipantName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsPresent;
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
		private Int64 _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		// Foreign Keys
		Meeting _MeetingMeetingFK;
		Employee _EmployeeEmployeeFK;
		Customer _CustomerCustomerFK;
		static string constr = "fubar0";

		/// <summary>
		/// Uses the flat form without parents, drops the marker and every semicolon, so EntryID 5,
		/// MeetingFK 3 and nothing else set gives
		/// EntryID=5MeetingFK=3IsPresent=FalseIsDeleted=FalseSysRowVersion=0=.
		/// </summary>
		public override string ToString () {
			return "" + this.ToStringUrlParameters(false).Replace("&","?").Replace("fubar0","").Replace(";",""); 
		}

		/// <summary>
		/// Parents are included by default, and each nested parent string ends in an ampersand that
		/// becomes a question mark. Spaces become %20 and single quotes become double quotes, and
		/// the marker is removed at every nesting level because Replace covers the whole string.
		/// </summary>
		public string ToStringJson (bool withParents = true) {
			return "" + this.ToStringUrlParameters(withParents).Replace("&","?").Replace("fubar0","").Replace(" ","%20").Replace(",",",").Replace("'","\"") + ""; 
		}

		/// <summary>
		/// Emits the marker, then key=value; for each column holding a value, then a closing equals
		/// sign. EntryID and MeetingFK are skipped below 1 and nullable columns when null, while
		/// IsPresent, IsDeleted and SysRowVersion always appear. With withParents true, a set
		/// foreign key is replaced by the parent's own string plus an ampersand, which loads that
		/// parent and recurses through its parents.
		/// </summary>
		public string ToStringUrlParameters (bool withParents = false) {
			return "fubar0"
					+ ((EntryID < 1) ? "" : "EntryID=" + EntryID.ToString() +";")
					+ ((MeetingFK < 1) ? "" : (withParents) ? "MeetingMeetingFK=" + MeetingMeetingFK.ToStringUrlParameters(withParents)+"&" : "MeetingFK=" + MeetingFK.ToString() +";")
					+ ((EmployeeFK == null) ? "" : (withParents) ? "EmployeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents)+"&" : "EmployeeFK=" + EmployeeFK.ToString() +";")
					+ ((CustomerFK == null) ? "" : (withParents) ? "CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents)+"&" : "CustomerFK=" + CustomerFK.ToString() +";")
					+ ((String.IsNullOrEmpty(ParticipantName))    ? "" : "ParticipantName=" + ParticipantName + ";")
					+ "IsPresent=" + IsPresent.ToString() +";"
					+ ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy.ToString() +";")
					+ ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn.ToString() +";")
					+ ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy.ToString() +";")
					+ ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn.ToString() +";")
					+ "IsDeleted=" + IsDeleted.ToString() +";"
					+ "SysRowVersion=" + SysRowVersion.ToString() +";"
					+ ((String.IsNullOrEmpty(SysRef))    ? "" : "SysRef=" + SysRef + ";")
					+ "="
				;
		}


		/// <summary>
		/// Keeps ampersands, unlike ToString; with withParents false none are generated, so the two
		/// differ only when ParticipantName or SysRef contains one.
		/// </summary>
		public string ToStringUrl () {
			return "" + this.ToStringUrlParameters(false).Replace("fubar0","").Replace(";",""); 
		}		

		#region Parent Records											
		[ForeignKey("MeetingFK")]
		[InverseProperty("MeetingParticipantsMeetingFKs")]
		public virtual Meeting MeetingMeetingFK {
			get {
				// Returns null when MeetingFK is below 1; otherwise the first call queries
				// tbMeetings by that ID and caches the record. A missing row leaves the cache
				// null, so each later access queries again, and a cached record is kept even if
				// MeetingFK changes, since its setter does not clear it.
				return (MeetingFK >= 1) ? _MeetingMeetingFK ?? (_MeetingMeetingFK = DTO.Meeting_X("SELECT TOP 1 * FROM tbMeetings WHERE EntryID = " + MeetingFK.ToString()).FirstOrDefault()) : null;
			}
		}

		[ForeignKey("EmployeeFK")]
		[InverseProperty("MeetingParticipantsEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK {
			get {
				// Same lazy load as the meeting parent, but the guard is a non-null EmployeeFK, so
				// an ID of 0 still runs a query.
				return (EmployeeFK != null) ? _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT TOP 1 * FROM tbEmployees WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault()) : null;
			}
		}

		[ForeignKey("CustomerFK")]
		[InverseProperty("MeetingParticipantsCustomerFKs")]
		public virtual Customer CustomerCustomerFK {
			get {
				// Customer counterpart of the employee getter, guarded by CustomerFK being
				// non-null.
				return (CustomerFK != null) ? _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT TOP 1 * FROM tbCustomers WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault()) : null;
			}
		}
		#endregion

		#region SQL Functions																																		
					
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP
					+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
					+ ",@Search = " + Utils.valNull(search)
					+ ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
					+ ",@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP
					+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
					+ ",@Search = " + Utils.valNull(search)
					+ ",@EntryIDFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP
					+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
					+ ",@Search = " + Utils.valNull(search)
					+ ",@EntryIDLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP
					+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
					+ ",@Search = " + Utils.valNull(search)
					+ ",@EntryIDPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP
					+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
					+ ",@Search = " + Utils.valNull(search)
					+ ",@EntryIDNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
		public int? EmployeeFK { get { return _EmployeeFK; } set { _EmployeeFK = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsPresent { get { return _IsPresent; } set { _IsPresent = value; } }
		public int MeetingFK { get { return _MeetingFK; } set { _MeetingFK = value; } }
		public string ParticipantName { get { return _ParticipantName; } set { _ParticipantName = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
} 
