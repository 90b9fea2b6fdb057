using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{ 
public partial class StaffIssueAppraisal_Search
{string _SysDataSP = global::A.OTWB.B(1094311);
#if REPEAT // built in Interface.StaffIssueAppraisal.cs
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
int? _EntryID_1;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
int? _StaffIssueAssignmentFK_1;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
DateTime? _DateCompleted_1;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
bool? _CompletedOnTime_1;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
byte? _PercentPerformanceRating_1;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
string _Notes_1;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
int? _EntryID_2;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
int? _StaffIssueAssignmentFK_2;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
DateTime? _DateCompleted_2;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
bool? _CompletedOnTime_2;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
byte? _PercentPerformanceRating_2;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
string _Notes_2;
#endif
public StaffIssueAppraisal_Search()
{
}

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "EntryID")]
public int? EntryID_1
{
get { return _EntryID_1; }
set { _EntryID_1 = value; }
}

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "StaffIssueAssignmentFK")]
public int? StaffIssueAssignmentFK_1
{
get { return _StaffIssueAssignmentFK_1; }
set { _StaffIssueAssignmentFK_1 = value; }
}

[Display(Name = "DateCompleted")]
[DataType(DataType.DateTime)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
public DateTime? DateCompleted_1
{
get { return _DateCompleted_1; }
set { _DateCompleted_1 = value; }
}

[Display(Name = "CompletedOnTime")]
public bool? CompletedOnTime_1
{
get { return _CompletedOnTime_1; }
set { _CompletedOnTime_1 = value; }
}

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "PercentPerformanceRating")]
public byte? PercentPerformanceRating_1
{
get { return _PercentPerformanceRating_1; }
set { _PercentPerformanceRating_1 = value; }
}

[MaxLength(800)]
[Display(Name = "Notes")]
public string Notes_1
{
get { return _Notes_1; }
set { _Notes_1 = value; }
}

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "EntryID")]
[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public int? EntryID_2
{
get { return _EntryID_2; }
set { _EntryID_2 = value; }
}

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "StaffIssueAssignmentFK")]
[GenericCompare(CompareToPropertyName = "StaffIssueAssignmentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public int? StaffIssueAssignmentFK_2
{
get { return _StaffIssueAssignmentFK_2; }
set { _StaffIssueAssignmentFK_2 = value; }
}

[Display(Name = "DateCompleted")]
[DataType(DataType.DateTime)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public DateTime? DateCompleted_2
{
get { return _DateCompleted_2; }
set { _DateCompleted_2 = value; }
}

[Display(Name = "CompletedOnTime")]
public bool? CompletedOnTime_2
{
get { return _CompletedOnTime_2; }
set { _CompletedOnTime_2 = value; }
}

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "PercentPerformanceRating")]
[GenericCompare(CompareToPropertyName = "PercentPerformanceRating_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public byte? PercentPerformanceRating_2
{
get { return _PercentPerformanceRating_2; }
set { _PercentPerformanceRating_2 = value; }
}

[MaxLength(800)]
[Display(Name = "Notes")]
public string Notes_2
{
get { return _Notes_2; }
set { _Notes_2 = value; }
}

#if REPEAT // built in Interface.StaffIssueAppraisal.cs
public string SysDataSP
{
private get	{ return _SysDataSP; }
set	{ _SysDataSP = value; }
}
#endif

#if REPEAT // built in Interface.StaffIssueAppraisal.cs
public string Search()
{
string strSearch = global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))  + (EntryID_1!=null?global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true):"") + (EntryID_2!=null?global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true):"") + (StaffIssueAssignmentFK_1!=null?global::A.OTWB.B(268321) + Utils.valNull(StaffIssueAssignmentFK_1.ToString(), true):"") + (StaffIssueAssignmentFK_2!=null?global::A.OTWB.B(268382) + Utils.valNull(StaffIssueAssignmentFK_2.ToString(), true):"") + (DateCompleted_1!=null?global::A.OTWB.B(192288) + Utils.valNull(Utils.ToDateString(DateCompleted_1)):"") + (DateCompleted_2!=null?global::A.OTWB.B(192331) + Utils.valNull(Utils.ToDateString(DateCompleted_2)):"") + (CompletedOnTime_1!=null?global::A.OTWB.B(1094362) + Utils.valNull(CompletedOnTime_1.ToString(), true):"") + (PercentPerformanceRating_1!=null?global::A.OTWB.B(1094409) + Utils.valNull(PercentPerformanceRating_1.ToString(), true):"") + (PercentPerformanceRating_2!=null?global::A.OTWB.B(1094474) + Utils.valNull(PercentPerformanceRating_2.ToString(), true):"") + (Notes_1!=null?global::A.OTWB.B(17503) + Utils.valNull(Notes_1, false):"");



return strSearch;
}
#endif
}
}
