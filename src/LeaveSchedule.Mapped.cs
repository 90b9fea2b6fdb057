using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{



[Table("tbLeaveSchedule", Schema = "dbo")]
public partial class LeaveSchedule
{
	public LeaveSchedule() { }

	private static string _SysDataSP = "EXEC spSysData_Generic @TableName = 'tbLeaveSchedule', @SessionID = '";


#region 1/2 Properties

	[Display(Name = "Id")]
	[Key]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int EntryID { get; set; }

	[Required]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Employee")]
	[ForeignKey("EmployeeEmployeeFK")]
	public int EmployeeFK { get; set; }

	[Required]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Leave Type")]
	public int LeaveTypeFK { get; set; }

	[Required]
	[DataType(DataType.Date)]
	[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
	[Display(Name = "Scheduled Date")]
	public DateTime ScheduledDate { get; set; }

	[Required]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Related Year")]
	public short RelatedYear { get; set; }

	[Required]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Leave Days")]
	public byte LeaveDays { get; set; }

	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Proposed Relief Staff")]
	public int? ProposedReliefStaff { get; set; }

	[Required]
	[MaxLength(150)]
	[Display(Name = "Notes")]
	public string Notes { get; set; }

	[Required]
	[Display(Name = "Approval Complete?")]
	public bool IsApprovalComplete { get; set; }

	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Created By")]
	public int? CreatedBy { get; set; }

	[DataType(DataType.Date)]
	[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
	[Display(Name = "Created On")]
	public DateTime? CreatedOn { get; set; }

	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Updated By")]
	public int? UpdatedBy { get; set; }

	[DataType(DataType.Date)]
	[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
	[Display(Name = "Updated On")]
	public DateTime? UpdatedOn { get; set; }

	[Required]
	[Display(Name = "Deleted?")]
	public bool IsDeleted { get; set; }

	[HiddenInput]
	[Display(Name = "Sys Row Version")]
	public long SysRowVersion { get; set; }

	[MaxLength(150)]
	[Display(Name = "Sys Ref")]
	public string SysRef { get; set; }
		

	public override string ToString()
	{
		return ToStringUrlParameters().Replace("ï", "%C3%AF").Replace("î", "%C3%AE").Replace("&", "");
	}

		
	public string ToStringJson(bool withParents = true)
	{
		return ToStringUrlParameters(withParents).Replace("ï", "%C3%AF").Replace("î", "%C3%AE").Replace("{", "%7B").Replace("}", "%7D").Replace("[", "%5B");
	}


	public string ToStringUrlParameters(bool withParents = false)
	{
		string s = "{";
		s += "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&";
		s += (EmployeeFK < 1 ? "" : "EmployeeFK=" + (withParents ? "%7B" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "%7D" : EmployeeFK.ToString()) + "&");
		s += (LeaveTypeFK < 1 ? "" : "LeaveTypeFK=" + (withParents ? "%7B" + LeaveTypeLeaveTypeFK.ToStringUrlParameters(withParents) + "%7D" : LeaveTypeFK.ToString()) + "&");
		s += "ScheduledDate=" + ScheduledDate + "&";
		s += "RelatedYear=" + (RelatedYear < 1 ? "" : RelatedYear.ToString()) + "&";
		s += "LeaveDays=" + (LeaveDays < 1 ? "" : LeaveDays.ToString()) + "&";
		s += (ProposedReliefStaff == null ? "" : "ProposedReliefStaff=" + (withParents ? "%7B" + EmployeeProposedReliefStaff.ToStringUrlParameters(withParents) + "%7D" : ProposedReliefStaff.ToString()) + "&");
		s += "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes.ToString()) + "&";
		s += "IsApprovalComplete=" + IsApprovalComplete + "&";
		s += "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&";
		s += "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&";
		s += "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&";
		s += "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&";
		s += "IsDeleted=" + IsDeleted + "&";
		s += "SysRowVersion=" + SysRowVersion + "&";
		s += "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef.ToString()) + "&";
		s += "}";
		return s;
	}


	public string ToStringUrl()
	{
		return ToStringUrlParameters().Replace("&", "").Replace("{", "").Replace("}", "");
	}


	public string _ModelName { get { return "LeaveSchedule"; } }
	public string _TableName { get { return "tbLeaveSchedule"; } }
	public string _SelectSQL { get { return SysData.SelectSQL("Q", "tbLeaveSchedule", ""); } }
	
#endregion


#region 3/3 Methods


#region sys_drill_down
#if REPEAT // built in LeaveSchedule.cs
[InverseProperty("LeaveScheduleEmployeeFKs")]
[ForeignKey("EmployeeFK")]
public virtual Employee EmployeeEmployeeFK
{
	get
	{
		return (EmployeeFK < 1 ? null : _Employee ?? (_Employee = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK).FirstOrDefault()));
	}
}
#endif
	[NonSerialized]
	private Employee _Employee;

		
public virtual async Task<ICollection<LeaveScheduleAttachment>> LeaveScheduleAttachmentLeaveScheduleFKs(string sqlFilter = "")
{
    if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
	if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
	{
		sqlFilter = " AND " + sqlFilter;
	}

	return await DTO.LeaveScheduleAttachment("SELECT * FROM LeaveScheduleAttachment WHERE LeaveScheduleFK = " + EntryID + sqlFilter);
}


public virtual async Task<ICollection<LeaveScheduleProcessing>> LeaveScheduleProcessingLeaveScheduleFKs(string sqlFilter = "")
{
    if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
	if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
	{
		sqlFilter = " AND " + sqlFilter;
	}

	return await DTO.LeaveScheduleProcessing("SELECT * FROM LeaveScheduleProcessing WHERE LeaveScheduleFK = " + EntryID + sqlFilter);
}


public virtual async Task<ICollection<LeaveScheduleProcessingException>> LeaveScheduleProcessingExceptionLeaveScheduleFKs(string sqlFilter = "")
{
    if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
	if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
	{
		sqlFilter = " AND " + sqlFilter;
	}

	return await DTO.LeaveScheduleProcessingException("SELECT * FROM tbLeaveScheduleProcessingException WHERE LeaveScheduleFK = " + EntryID + sqlFilter);
}


public virtual async Task<ICollection<LeaveUtilization>> LeaveUtilizationLeaveScheduleFKs(string sqlFilter = "")
{
    if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
	if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
	{
		sqlFilter = " AND " + sqlFilter;
	}

	return await DTO.LeaveUtilization("SELECT * FROM tbLeaveUtilization WHERE LeaveScheduleFK = " + EntryID + sqlFilter);
}


#if REPEAT // built in LeaveSchedule.cs
[ForeignKey("LeaveTypeFK")]
[InverseProperty("LeaveScheduleLeaveTypeFKs")]
public virtual LeaveType LeaveTypeLeaveTypeFK
{
	get
	{
		return (LeaveTypeFK < 1 ? null : _LeaveType ?? (_LeaveType = DTO.LeaveType_X("SELECT * FROM tbLeaveType WHERE EntryID = " + LeaveTypeFK).FirstOrDefault()));
	}
}
#endif
	[NonSerialized]
	private LeaveType _LeaveType;

			
#if REPEAT // built in LeaveSchedule.cs
[InverseProperty("LeaveScheduleProposedReliefStaffs")]
[ForeignKey("ProposedReliefStaff")]
public virtual Employee EmployeeProposedReliefStaff
{
	get
	{
		return (!ProposedReliefStaff.HasValue ? null : _Employee2 ?? (_Employee2 = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + ProposedReliefStaff).FirstOrDefault()));
	}
}
#endif
	[NonSerialized]
	private Employee _Employee2;

		#endregion

#region SysData

static public string SysDataSP
{
	private get { return _SysDataSP; }
	set { _SysDataSP = value; }
}

#if REPEAT // built in LeaveSchedule.cs
static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
	return SysDataSP + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
}
#endif

#if REPEAT // built in LeaveSchedule.cs
static public string RowFirst(int id, string search = "")
{
	return SysDataSP + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
}
#endif

#if REPEAT // built in LeaveSchedule.cs
static public string RowLast(int id, string search = "")
{
	return SysDataSP + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
}
#endif

#if REPEAT // built in LeaveSchedule.cs
static public string RowPrevious(int id, string search = "")
{
	return SysDataSP + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
}
#endif

#if REPEAT // built in LeaveSchedule.cs
static public string RowNext(int id, string search = "")
{
	return SysDataSP + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
}
#endif
#endregion
#endregion

}

} // ErpWeb.Services.Models
