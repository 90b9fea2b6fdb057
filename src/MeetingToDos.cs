using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models {
	#if REPEAT // built in MeetingToDos.Mapped.cs
	[Table("tbMeetingToDos", Schema="dbo")]
	#endif
	public partial class MeetingToDos {
	
		#if REPEAT // built in MeetingToDos.Mapped.cs
		public string _ModelName    { get { return "MeetingToDos"; } }
		public string _TableName    { get { return "tbMeetingToDos"; } }		
		public string _SelectSQL    { get { return "SELECT * FROM dbo.tbMeetingToDos "; } }
		#endif

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MeetingFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EmployeeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _Deadline;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ToDo;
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
		static string constr = "fubar0";

		#if REPEAT // built in MeetingToDos.Mapped.cs
		public override string ToString () {
			return "" + this.ToStringUrlParameters(false).Replace("&","?").Replace("fubar0","").Replace(";",""); 
		}
		#endif

		#if REPEAT // built in MeetingToDos.Mapped.cs
		public string ToStringJson (bool withParents = true) {
			return "" + this.ToStringUrlParameters(withParents).Replace("&","?").Replace("fubar0","").Replace(" ","%20").Replace(",",",").Replace("'","\"") + ""; 
		}
		#endif

		#if REPEAT // built in MeetingToDos.Mapped.cs
		public string ToStringUrlParameters (bool withParents = false) {
			return "fubar0"
					+ ((EntryID < 1) ? "" : "EntryID=" + EntryID.ToString() +";")
					+ ((MeetingFK < 1) ? "" : (withParents) ? "MeetingMeetingFK=" + MeetingMeetingFK.ToStringUrlParameters(withParents)+"&" : "MeetingFK=" + MeetingFK.ToString() +";")
					+ ((EmployeeFK < 1) ? "" : (withParents) ? "EmployeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents)+"&" : "EmployeeFK=" + EmployeeFK.ToString() +";")
					+ "Deadline=" + Deadline.ToString() +";"
					+ ((String.IsNullOrEmpty(ToDo))    ? "" : "ToDo=" + ToDo + ";")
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
		#endif


		#if REPEAT // built in MeetingToDos.Mapped.cs
		public string ToStringUrl () {
			return "" + this.ToStringUrlParameters(false).Replace("fubar0","").Replace(";",""); 
		}		
		#endif

		#region Parent Records											
		#if REPEAT // built in MeetingToDos.Mapped.cs
		[ForeignKey("MeetingFK")]
		[InverseProperty("MeetingToDosMeetingFKs")]
		public virtual Meeting MeetingMeetingFK {
			get {
				return (MeetingFK >= 1) ? _MeetingMeetingFK ?? (_MeetingMeetingFK = DTO.Meeting_X("SELECT TOP 1 * FROM tbMeetings WHERE EntryID = " + MeetingFK.ToString()).FirstOrDefault()) : null;
			}
		}
		#endif

		#if REPEAT // built in MeetingToDos.Mapped.cs
		[ForeignKey("EmployeeFK")]
		[InverseProperty("MeetingToDosEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK {
			get {
				return (EmployeeFK >= 1) ? _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT TOP 1 * FROM tbEmployees WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault()) : null;
			}
		}
		#endif
		#endregion

		#region SQL Functions																																		
					
		#if REPEAT // built in MeetingToDos.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP
					+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
					+ ",@Search = " + Utils.valNull(search)
					+ ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
					+ ",@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in MeetingToDos.Mapped.cs
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP
					+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
					+ ",@Search = " + Utils.valNull(search)
					+ ",@EntryIDFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in MeetingToDos.Mapped.cs
		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP
					+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
					+ ",@Search = " + Utils.valNull(search)
					+ ",@EntryIDLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in MeetingToDos.Mapped.cs
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP
					+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
					+ ",@Search = " + Utils.valNull(search)
					+ ",@EntryIDPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in MeetingToDos.Mapped.cs
		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP
					+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
					+ ",@Search = " + Utils.valNull(search)
					+ ",@EntryIDNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		#endregion

	}
} 
