using ErpWeb.Services.MyCode;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class OverTime_Search
{

	#if REPEAT // built in OverTime.cs
	private int? _EntryID_1;
	#endif
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "EntryID")]
	public int? EntryID_1
	{
		get { return _EntryID_1; }
		set { _EntryID_1 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private int? _EmployeeFK_1;
	#endif
	[Display(Name = "EmployeeFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EmployeeFK_1
	{
		get { return _EmployeeFK_1; }
		set { _EmployeeFK_1 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private DateTime? _AppliedDate_1;
	#endif
	[Display(Name = "AppliedDate")]
	[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
	[DataType(DataType.Date)]
	public DateTime? AppliedDate_1
	{
		get { return _AppliedDate_1; }
		set { _AppliedDate_1 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private byte? _HoursOT_1;
	#endif
	[Display(Name = "HoursOT")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public byte? HoursOT_1
	{
		get { return _HoursOT_1; }
		set { _HoursOT_1 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private string _Notes_1;
	#endif
	[Display(Name = "Notes")]
	[MaxLength(150)]
	public string Notes_1
	{
		get { return _Notes_1; }
		set { _Notes_1 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private bool? _IsWeekend_1;
	#endif
	[Display(Name = "IsWeekend")]
	public bool? IsWeekend_1
	{
		get { return _IsWeekend_1; }
		set { _IsWeekend_1 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private bool? _IsHoliday_1;
	#endif
	[Display(Name = "IsHoliday")]
	public bool? IsHoliday_1
	{
		get { return _IsHoliday_1; }
		set { _IsHoliday_1 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private bool? _IsApprovalComplete_1;
	#endif
	[Display(Name = "IsApprovalComplete")]
	public bool? IsApprovalComplete_1
	{
		get { return _IsApprovalComplete_1; }
		set { _IsApprovalComplete_1 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private int? _EntryID_2;
	#endif
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	[Display(Name = "EntryID")]
	public int? EntryID_2
	{
		get { return _EntryID_2; }
		set { _EntryID_2 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private int? _EmployeeFK_2;
	#endif
	[Display(Name = "EmployeeFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public int? EmployeeFK_2
	{
		get { return _EmployeeFK_2; }
		set { _EmployeeFK_2 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private DateTime? _AppliedDate_2;
	#endif
	[Display(Name = "AppliedDate")]
	[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
	[DataType(DataType.Date)]
	[GenericCompare(CompareToPropertyName = "AppliedDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public DateTime? AppliedDate_2
	{
		get { return _AppliedDate_2; }
		set { _AppliedDate_2 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private byte? _HoursOT_2;
	#endif
	[Display(Name = "HoursOT")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "HoursOT_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public byte? HoursOT_2
	{
		get { return _HoursOT_2; }
		set { _HoursOT_2 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private string _Notes_2;
	#endif
	[Display(Name = "Notes")]
	[MaxLength(150)]
	public string Notes_2
	{
		get { return _Notes_2; }
		set { _Notes_2 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private bool? _IsWeekend_2;
	#endif
	[Display(Name = "IsWeekend")]
	public bool? IsWeekend_2
	{
		get { return _IsWeekend_2; }
		set { _IsWeekend_2 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private bool? _IsHoliday_2;
	#endif
	[Display(Name = "IsHoliday")]
	public bool? IsHoliday_2
	{
		get { return _IsHoliday_2; }
		set { _IsHoliday_2 = value; }
	}

	#if REPEAT // built in OverTime.cs
	private bool? _IsApprovalComplete_2;
	#endif
	[Display(Name = "IsApprovalComplete")]
	public bool? IsApprovalComplete_2
	{
		get { return _IsApprovalComplete_2; }
		set { _IsApprovalComplete_2 = value; }
	}

	private string _SysDataSP = Sys_UserID.SearchDataFunctionName;
	public string SysDataSP
	{
		private get { return _SysDataSP; }
		set { _SysDataSP = value; }
	}

	#if REPEAT // built in OverTime.cs
	public string Search()
	{
		return "select * from " + SysDataSP + "("
		+ "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', "
		+ "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
		+ (EntryID_1.HasValue == false ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true))
		+ (EntryID_2.HasValue == false ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true))
		+ (EmployeeFK_1.HasValue == false ? "" : ",@EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(),true))
		+ (EmployeeFK_2.HasValue == false ? "" : ",@EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(),true))
		+ (AppliedDate_1.HasValue == false ? "" : ",@AppliedDate_1=" + Utils.valNull(Utils.ToDateString(AppliedDate_1) ))
		+ (AppliedDate_2.HasValue == false ? "" : ",@AppliedDate_2=" + Utils.valNull(Utils.ToDateString(AppliedDate_2) ))
		+ (HoursOT_1.HasValue == false ? "" : ",@HoursOT_1=" + Utils.valNull(HoursOT_1.ToString(),true))
		+ (HoursOT_2.HasValue == false ? "" : ",@HoursOT_2=" + Utils.valNull(HoursOT_2.ToString(),true))
		+ (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1,false))
		+ (IsWeekend_1.HasValue == false ? "" : ",@IsWeekend_1=" + Utils.valNull(IsWeekend_1.ToString(),true))
		+ (IsHoliday_1.HasValue == false ? "" : ",@IsHoliday_1=" + Utils.valNull(IsHoliday_1.ToString(),true))
		+ (IsApprovalComplete_1.HasValue == false ? "" : ",@IsApprovalComplete_1=" + Utils.valNull(IsApprovalComplete_1.ToString(),true)) + ")";
	}
	#endif
}
}
