using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Maps to dbo.tbLeaveSchedule; one row is a block of leave one employee has scheduled.
	/// </summary>
	#if REPEAT // built in LeaveSchedule.Mapped.cs
	[Table("tbLeaveSchedule", Schema="dbo")]
	#endif
	public partial class LeaveSchedule
	{
		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public int EntryID { get; set; }
		public int EmployeeFK { get; set; }
		public int LeaveTypeFK { get; set; }
		public DateTime ScheduledDate { get; set; }
		public short RelatedYear { get; set; }
		#endif
		/// <summary>
		/// A byte, so one schedule entry can cover at most 255 leave days.
		/// </summary>
		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public byte LeaveDays { get; set; }
		#endif
		/// <summary>
		/// Optional; when null no relief staff is loaded and nothing is written for it in the
		/// parameter string.
		/// </summary>
		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public int? ProposedReliefStaff { get; set; }
		public string Notes { get; set; }
		public bool IsApprovalComplete { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		#endif

		// Parents
		private Employee _EmployeeEmployeeFK = null;
		private LeaveType _LeaveTypeLeaveTypeFK = null;
		private Employee _EmployeeProposedReliefStaff = null;

		/// <summary>
		/// Static, so changing SysDataSP redirects every LeaveSchedule query in the process.
		/// </summary>
		#if REPEAT // built in LeaveSchedule.Mapped.cs
		private static string _SysDataSP = "spLeaveSchedule";
		#endif

		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public static string SysDataSP
		{
			get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public string _ModelName { get { return @"LeaveSchedule"; } }
		public string _TableName { get { return @"tbLeaveSchedule"; } }
		public string _SelectSQL { get { return @"SELECT tbLeaveSchedule.* FROM tbLeaveSchedule"; } }
		#endif
		

		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public override string ToString() 
		{ 
			return ToStringUrlParameters().Replace("\r", "").Replace("\n", "").Replace("&", ""); 
		}
		#endif

		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("\r", "").Replace("\n", "").Replace("&amp;", "").Replace("&", "<br>").Replace("\"", "'");
		}
		#endif

		/// <summary>
		/// Same layout as the entitlement model: unset fields add "Name=&amp;".
		/// ScheduledDate and IsApprovalComplete are always written with their separator.
		/// </summary>
		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "&"
				+ (this.EntryID < 1 ? "EntryID=&" : ("EntryID=" + EntryID.ToString()) + "&")
				+ (this.EmployeeFK < 1 ? "" : withParents ? ("&Employee=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&") : ("EmployeeFK=" + EmployeeFK.ToString()) + "&")
				+ (this.LeaveTypeFK < 1 ? "" : withParents ? ("&LeaveType=" + LeaveTypeLeaveTypeFK.ToStringUrlParameters(withParents) + "&") : ("LeaveTypeFK=" + LeaveTypeFK.ToString()) + "&")
				+ "ScheduledDate=" + (ScheduledDate.ToString() + "&")
				+ (this.RelatedYear < 1 ? "RelatedYear=&" : ("RelatedYear=" + RelatedYear.ToString()) + "&")
				+ (this.LeaveDays < 1 ? "LeaveDays=&" : ("LeaveDays=" + LeaveDays.ToString()) + "&")
				+ (this.ProposedReliefStaff == null ? "" : withParents ? ("&Employee=" + EmployeeProposedReliefStaff.ToStringUrlParameters(withParents) + "&") : ("ProposedReliefStaff=" + ProposedReliefStaff.ToString()) + "&")
				+ (string.IsNullOrEmpty(Notes) ? "Notes=&" : ("Notes=" + Notes) + "&")
				+ "IsApprovalComplete=" + (IsApprovalComplete.ToString() + "&")
				+ (this.CreatedBy == null ? "CreatedBy=&" : ("CreatedBy=" + CreatedBy.ToString()) + "&")
				+ (this.CreatedOn == null ? "CreatedOn=&" : ("CreatedOn=" + CreatedOn.ToString()) + "&")
				+ (this.UpdatedBy == null ? "UpdatedBy=&" : ("UpdatedBy=" + UpdatedBy.ToString()) + "&")
				+ (this.UpdatedOn == null ? "UpdatedOn=&" : ("UpdatedOn=" + UpdatedOn.ToString()) + "&")
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : ("SysRef=" + SysRef) + "&")
				+ "";
		}
		#endif

		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("&", "").Replace("&", "");
		}
		#endif

		/// <summary>
		/// These four child loaders ignore sqlFilter and always give a null collection, so callers
		/// must check for null before use.
		/// </summary>
		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public virtual async Task<ICollection<LeaveScheduleAttachment>> LeaveScheduleAttachmentLeaveScheduleFKs(string sqlFilter = "")
		{
			return null;
		}
		#endif

		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public virtual async Task<ICollection<LeaveScheduleProcessing>> LeaveScheduleProcessingLeaveScheduleFKs(string sqlFilter = "")
		{
			return null;
		}
		#endif

		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public virtual async Task<ICollection<LeaveScheduleProcessingException>> LeaveScheduleProcessingExceptionLeaveScheduleFKs(string sqlFilter = "")
		{
			return null;
		}
		#endif

		#if REPEAT // built in LeaveSchedule.Mapped.cs
		public virtual async Task<ICollection<LeaveUtilization>> LeaveUtilizationLeaveScheduleFKs(string sqlFilter = "")
		{
			return null;
		}
		#endif

		[ForeignKey("EmployeeFK")]
		[InverseProperty("LeaveScheduleEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK
		{
			get
			{
				// EmployeeFK is an int, so the null test never fires; only a key below 1 skips the
				// load.
				if (EmployeeFK == null || EmployeeFK < 1) return null;
				if (_EmployeeEmployeeFK == null)
				{
					// Loaded once and cached; later changes to EmployeeFK do not reload this
					// employee on the same object.
					_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault();
				}
				return _EmployeeEmployeeFK;
			}
		}

		[ForeignKey("LeaveTypeFK")]
		[InverseProperty("LeaveScheduleLeaveTypeFKs")]
		public virtual LeaveType LeaveTypeLeaveTypeFK
		{
			get
			{
				if (LeaveTypeFK == null || LeaveTypeFK < 1) return null;
				if (_LeaveTypeLeaveTypeFK == null)
				{
					_LeaveTypeLeaveTypeFK = DTO.LeaveType_X("SELECT * FROM tbLeaveType WHERE EntryID = " + LeaveTypeFK.ToString()).FirstOrDefault();
				}
				return _LeaveTypeLeaveTypeFK;
			}
		}

		[ForeignKey("ProposedReliefStaff")]
		[InverseProperty("LeaveScheduleProposedReliefStaffs")]
		public virtual Employee EmployeeProposedReliefStaff
		{
			get
			{
				// Any non-null value is looked up, including 0 or negatives, unlike the "< 1" test
				// on the other keys.
				if (ProposedReliefStaff == null) return null;
				if (_EmployeeProposedReliefStaff == null)
				{
					// Indexes [0] directly, so a relief staff id with no matching employee throws
					// here.
					_EmployeeProposedReliefStaff = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + ProposedReliefStaff.ToString()).FirstOrDefault();
				}
				return _EmployeeProposedReliefStaff;
			}
		}

		/// <summary>
		/// Defaults to page 1 of 25 rows with an empty search; numbers use the invariant culture so
		/// the query looks the same on any server locale.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
			+ "&PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
			+ "&PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The id sets the page size, so first-row navigation fetches id rows starting at page 1.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
			+ "&PageNumber=" + "1"
			+ "&PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// PageSize is 1 and SelectTopRows takes the id, so one row is returned from the top id
		/// rows.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
			+ "&PageSize=" + "1"
			+ "&SelectTopRows=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
			+ "&RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
			+ "&RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
