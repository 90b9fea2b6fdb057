/*
 * Maps one row of tbLeaveScheduleProcessingAction to an object and builds the SQL text used to
 * read it. Column properties are plain values, while the parent properties run a query by foreign
 * key on first access and cache the row on the instance. Child lists are fetched through
 * DataHelper on each call. The static SysDataSP is shared by every instance and is quoted into
 * _SelectSQL and every spRecord_* exec string, so it must be set before those strings are built.
 * ToStringUrlParameters is the base text that ToString, ToStringJson and ToStringUrl reshape by
 * string replacement.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
[Table("tbLeaveScheduleProcessingAction", Schema="dbo")]
public partial class LeaveScheduleProcessingAction
{
public string _ModelName { get { return "LeaveScheduleProcessingAction"; } }
public string _TableName { get { return "tbLeaveScheduleProcessingAction"; } }
/// <summary>
/// Selects the 15 table columns plus two constant columns: SysDataSP with each quote doubled, so it
/// stays one SQL literal, and an empty literal.
/// </summary>
public string _SelectSQL
{
get
{
return
"SELECT " +
"tbLeaveScheduleProcessingAction.[EntryID] " +
",tbLeaveScheduleProcessingAction.[ProcessingActionFK] " +
",tbLeaveScheduleProcessingAction.[ParentFK] " +
",tbLeaveScheduleProcessingAction.[ActionBy] " +
",tbLeaveScheduleProcessingAction.[ActionRequired] " +
",tbLeaveScheduleProcessingAction.[ExpectedDuration] " +
",tbLeaveScheduleProcessingAction.[DurationUnit] " +
",tbLeaveScheduleProcessingAction.[SortOrder] " +
",tbLeaveScheduleProcessingAction.[IsRequired] " +
",tbLeaveScheduleProcessingAction.[CreatedBy] " +
",tbLeaveScheduleProcessingAction.[CreatedOn] " +
",tbLeaveScheduleProcessingAction.[UpdatedBy] " +
",tbLeaveScheduleProcessingAction.[UpdatedOn] " +
",tbLeaveScheduleProcessingAction.[IsDeleted] " +
",tbLeaveScheduleProcessingAction.[SysRowVersion] " +
", '" + SysDataSP?.Replace("'", "''") + "'  " +
", '' " +
"FROM dbo.tbLeaveScheduleProcessingAction ";
}
}

public int EntryID { get; set; }
public int ProcessingActionFK { get; set; }
public int? ParentFK { get; set; }
public int ActionBy { get; set; }
public string ActionRequired { get; set; }
public int ExpectedDuration { get; set; }
public int DurationUnit { get; set; }
public string SortOrder { get; set; }
public bool IsRequired { get; set; }
public int? CreatedBy { get; set; }
public DateTime? CreatedOn { get; set; }
public int? UpdatedBy { get; set; }
public DateTime? UpdatedOn { get; set; }
public bool IsDeleted { get; set; }
public long SysRowVersion { get; set; }
public string SysRef { get; set; }
/// <summary>
/// Static, so one value is shared across all instances and requests in the process, not set per
/// row.
/// </summary>
public static string SysDataSP { get; set; }

public override string ToString()
{
// Strips "?" and "&row=", then every "&", so fields run together; with EntryID 5 and other values
// at default this gives "EntryID=5IsRequired=FalseIsDeleted=FalseSysRowVersion=0".
return ToStringUrlParameters().Replace("?", "").Replace("&row=", "").Replace("&", "");
}

public string ToStringJson(bool withParents = true)
{
// Defaults withParents to true, so each set foreign key loads its parent row. The output joins key
// and value with ":" and fields with "," and leaves keys and values unquoted, so it is not strict
// JSON: "EntryID:5,IsRequired:False,...".
return ToStringUrlParameters(withParents).Replace("?", "").Replace("&row=", "").Replace("=", ":").Replace("&row" , "{:").Replace("&" , ",");
}

/// <summary>
/// Skips ints below 1, nulls and empty strings, but always writes IsRequired, IsDeleted and
/// SysRowVersion. With withParents, each foreign key value is replaced by the parent's own
/// parameter string, which loads the parent. For ParentFK this repeats up the chain until a row
/// with null ParentFK is reached.
/// </summary>
public string ToStringUrlParameters(bool withParents = false)
{
return
"?"
+ ((EntryID >= 1 ) ? "EntryID=" + EntryID.ToString() + "&" : "")
+ ((ProcessingActionFK < 1) ? "" : (withParents) ? "ProcessingActionFK=" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "" : "ProcessingActionFK=" + ProcessingActionFK.ToString() + "&")
+ (ParentFK == null ? "" : (withParents) ? "ParentFK=" + LeaveScheduleProcessingActionParentFK.ToStringUrlParameters(withParents) + "" : "ParentFK=" + ParentFK + "&")
+ ((ActionBy < 1) ? "" : (withParents) ? "ActionBy=" + DepartmentActionBy.ToStringUrlParameters(withParents) + "" : "ActionBy=" + ActionBy.ToString() + "&")
+ ((string.IsNullOrEmpty(ActionRequired)) ? "" : "ActionRequired=" + ActionRequired + "&")
+ ((ExpectedDuration < 1) ? "" : "ExpectedDuration=" + ExpectedDuration.ToString() + "&")
+ ((DurationUnit < 1) ? "" : (withParents) ? "DurationUnit=" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "" : "DurationUnit=" + DurationUnit.ToString() + "&")
+ ((string.IsNullOrEmpty(SortOrder)) ? "" : "SortOrder=" + SortOrder + "&")
+ "IsRequired=" + IsRequired + "&"
+ ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy + "&")
+ ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn + "&")
+ ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy + "&")
+ ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn + "&")
+ "IsDeleted=" + IsDeleted + "&"
+ "SysRowVersion=" + SysRowVersion + "&"
+ ((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&")
+ "row=";
}

public string ToStringUrl()
{
// Gives the same joined text as ToString, except that it removes every "row=", including any
// inside values such as ActionRequired or SortOrder.
return ToStringUrlParameters().Replace("?", "").Replace("row=", "").Replace("&", "");
}

// Start - Retrieve Children Records 

public virtual async Task<ICollection<LeaveScheduleProcessing>> LeaveScheduleProcessingLeaveScheduleProcessingActionFKs(string sqlFilter = "")
{
ErpWeb.Services.MyCode.Filters f = new ErpWeb.Services.MyCode.Filters(sqlFilter);
// Loads the LeaveScheduleProcessing rows whose LeaveScheduleProcessingActionFK equals this
// EntryID, passing sqlFilter through. Task.Run moves the call onto a thread-pool thread.
var t = Task.Run(()  =>  DataHelper.ObjectListAsync<LeaveScheduleProcessing>(null, "LeaveScheduleProcessingActionFK", EntryID, sqlFilter));
return await t;
}

// End - Retrieve Children Records 

// Start - Retrieve Children Records 

public virtual async Task<ICollection<LeaveScheduleProcessingAction>> LeaveScheduleProcessingActionParentFKs(string sqlFilter = "")
{
ErpWeb.Services.MyCode.Filters f = new ErpWeb.Services.MyCode.Filters(sqlFilter);
// Returns the actions whose ParentFK is this EntryID, which are only the direct children one level
// down.
var t = Task.Run(()  =>  DataHelper.ObjectListAsync<LeaveScheduleProcessingAction>(null, "ParentFK", EntryID, sqlFilter));
return await t;
}

// End - Retrieve Children Records 

// Start - Retrieve Parent Records

private ProcessingAction processingActionProcessingActionFK;
[ForeignKey("ProcessingActionFK")]
[InverseProperty("LeaveScheduleProcessingActionProcessingActionFKs")]
public virtual ProcessingAction ProcessingActionProcessingActionFK
{
get
{
// Ids below 1 mean no parent, so the getter returns null without querying.
if (ProcessingActionFK < 1) { return null; }
// Caches only a found row; when no row matches, the field stays null and the query runs again on
// every access.
if (processingActionProcessingActionFK == null) { processingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID=" + ProcessingActionFK.ToString()).FirstOrDefault(); }
return processingActionProcessingActionFK;
}
}

/// <summary>
/// The cache is never cleared, so changing ParentFK after the first read still returns the
/// previously loaded parent.
/// </summary>
private LeaveScheduleProcessingAction leaveScheduleProcessingActionParentFK;
[ForeignKey("ParentFK")]
[InverseProperty("LeaveScheduleProcessingActionParentFKs")]
public virtual LeaveScheduleProcessingAction LeaveScheduleProcessingActionParentFK
{
get
{
// A null ParentFK marks a top-level action, and no query runs.
if (ParentFK == null) { return null; }
if (leaveScheduleProcessingActionParentFK == null) { leaveScheduleProcessingActionParentFK = DTO.LeaveScheduleProcessingAction_X("SELECT * FROM tbLeaveScheduleProcessingAction WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault(); }
return leaveScheduleProcessingActionParentFK;
}
}

private Department departmentActionBy;
[ForeignKey("ActionBy")]
[InverseProperty("LeaveScheduleProcessingActionActionBys")]
public virtual Department DepartmentActionBy
{
get
{
if (ActionBy < 1) { return null; }
// Loads the department that performs this action from tbDepartment by the ActionBy id.
if (departmentActionBy == null) { departmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault(); }
return departmentActionBy;
}
}

private Frequency frequencyDurationUnit;
[ForeignKey("DurationUnit")]
[InverseProperty("LeaveScheduleProcessingActionDurationUnits")]
public virtual Frequency FrequencyDurationUnit
{
get
{
if (DurationUnit < 1) { return null; }
// DurationUnit is a tbFrequency id that qualifies ExpectedDuration.
if (frequencyDurationUnit == null) { frequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + DurationUnit.ToString()).FirstOrDefault(); }
return frequencyDurationUnit;
}
}

// End - Retrieve Parent Records

public static string ALL(string search = "",int pageNo = 1,int pageSize = 25)
{
// The argument order is table name, SysDataSP, user id, session id, search, page number and page
// size. The numbers use the invariant culture, so no group separators appear.
return "exec spRecord_All 'LeaveScheduleProcessingAction', '" + SysDataSP?.Replace("'", "''")  + "',"
 + "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
 + "'" + Utils.GetSessionValue(Sessions.SessionID) + "'," 
 + Utils.valNull(search)  + ","
 + pageNo.ToString(CultureInfo.InvariantCulture) + ","
 + pageSize.ToString(CultureInfo.InvariantCulture);
}

public static string RowFirst(int id,string search = "")
{
// Shares ALL's first five arguments and ends with the current row id, which the procedure uses as
// the starting point.
return "exec spRecord_First 'LeaveScheduleProcessingAction', '" + SysDataSP?.Replace("'", "''") + "'," 
+ "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
+ "'" + Utils.GetSessionValue(Sessions.SessionID) + "'," 
+ Utils.valNull(search)  + ","
+ id.ToString(CultureInfo.InvariantCulture);
}

public static string RowLast(int id,string search = "")
{
// Same argument layout as RowFirst; only the procedure name differs.
return "exec spRecord_Last 'LeaveScheduleProcessingAction', '" + SysDataSP?.Replace("'", "''") + "'," 
+ "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
+ "'" + Utils.GetSessionValue(Sessions.SessionID) + "'," 
+ Utils.valNull(search)  + ","
+ id.ToString(CultureInfo.InvariantCulture);
}

public static string RowPrevious(int id,string search = "")
{
// Same argument layout as RowFirst; id is the row the previous row is found from.
return "exec spRecord_Previous 'LeaveScheduleProcessingAction', '" + SysDataSP?.Replace("'", "''") + "'," 
+ "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
+ "'" + Utils.GetSessionValue(Sessions.SessionID) + "'," 
+ Utils.valNull(search)  + ","
+ id.ToString(CultureInfo.InvariantCulture);
}

public static string RowNext(int id,string search = "")
{
// Same argument layout as RowFirst; id is the row the next row is found from.
return "exec spRecord_Next 'LeaveScheduleProcessingAction', '" + SysDataSP?.Replace("'", "''") + "'," 
+ "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
+ "'" + Utils.GetSessionValue(Sessions.SessionID) + "'," 
+ Utils.valNull(search)  + ","
+ id.ToString(CultureInfo.InvariantCulture);
}



} // class

} // namespace
