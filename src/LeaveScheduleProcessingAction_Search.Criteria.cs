/*
 * Holds range criteria for searching processing actions and turns them into one EXEC statement for
 * a stored procedure. Each criterion is a pair of _1 (start) and _2 (end) properties, and the
 * numeric _2 properties carry a GenericCompare rule so that validation rejects an end value below
 * its start. Search reads the current user and session from the session state, then adds a named
 * parameter for each criterion that has a value. Because SysDataSP is excluded from MVC model
 * binding, request data does not set the procedure name.
 */
using DataAnnotations = System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LeaveScheduleProcessingAction_Search
    {
#pragma warning disable 1591
/// <summary>
/// These are the start values of each range. The digit-only pattern is checked against the number's
/// text, so a negative value such as -3 fails validation.
/// </summary>
[DataAnnotations.Display(Name = "EntryID"), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? EntryID_1
{ get; set; }
[DataAnnotations.Display(Name = "ProcessingActionFK"), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? ProcessingActionFK_1
{ get; set; }
[DataAnnotations.Display(Name = "ParentFK"), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? ParentFK_1
{ get; set; }
[DataAnnotations.Display(Name = "ActionBy"), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? ActionBy_1
{ get; set; }
/// <summary>
/// Text criteria are limited by length rather than by a pattern, so any characters up to 500 are
/// accepted here.
/// </summary>
[DataAnnotations.Display(Name = "ActionRequired"), DataAnnotations.MaxLength(500)]
public string ActionRequired_1
{ get; set; }
[DataAnnotations.Display(Name = "ExpectedDuration"), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? ExpectedDuration_1
{ get; set; }
[DataAnnotations.Display(Name = "DurationUnit"), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? DurationUnit_1
{ get; set; }
/// <summary>
/// SortOrder is searched as text of at most 10 characters, not as a number.
/// </summary>
[DataAnnotations.Display(Name = "SortOrder"), DataAnnotations.MaxLength(10)]
public string SortOrder_1
{ get; set; }
/// <summary>
/// As a nullable bool this has three states: true, false, or null, and null leaves the criterion
/// out of the search.
/// </summary>
[DataAnnotations.Display(Name = "IsRequired")]
public bool? IsRequired_1
{ get; set; }
#pragma warning restore 1591
#pragma warning disable 1591
/// <summary>
/// These are the end values. GenericCompare compares each one with its _1 partner, so EntryID_1 =
/// 10 with EntryID_2 = 4 fails with the "End value must be greater than or equal to start value"
/// message.
/// </summary>
[DataAnnotations.Display(Name = "EntryID"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? EntryID_2
{ get; set; }
[DataAnnotations.Display(Name = "ProcessingActionFK"), GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? ProcessingActionFK_2
{ get; set; }
[DataAnnotations.Display(Name = "ParentFK"), GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? ParentFK_2
{ get; set; }
[DataAnnotations.Display(Name = "ActionBy"), GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? ActionBy_2
{ get; set; }
/// <summary>
/// This end value for text has only the length limit and no GenericCompare rule, unlike the numeric
/// pairs.
/// </summary>
[DataAnnotations.Display(Name = "ActionRequired"), DataAnnotations.MaxLength(500)]
public string ActionRequired_2
{ get; set; }
[DataAnnotations.Display(Name = "ExpectedDuration"), GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? ExpectedDuration_2
{ get; set; }
[DataAnnotations.Display(Name = "DurationUnit"), GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? DurationUnit_2
{ get; set; }
[DataAnnotations.Display(Name = "SortOrder"), DataAnnotations.MaxLength(10)]
public string SortOrder_2
{ get; set; }
[DataAnnotations.Display(Name = "IsRequired")]
public bool? IsRequired_2
{ get; set; }
#pragma warning restore 1591


		#pragma warning disable 1591
		/// <summary>
		/// The getter is private, so only Search reads the procedure name. Callers can replace the
		/// default through the public setter.
		/// </summary>
		public string SysDataSP { private get ; set ; } = "SearchLeaveScheduleProcessingAction";
		#pragma warning restore 1591
		/// <summary>
		/// Search builds the statement text and returns it without running it.
		/// </summary>
		public string Search()
		{
			// The user id and session id are always sent, with "NULL" passed as the fallback
			// argument when the session has no value. After them, a criterion is appended only
			// when it is not null. For example, with only EntryID_1 = 5 set, the text ends with
			// ",@EntryID_1 = " followed by valNull("5", true).
			return "EXEC " + SysDataSP + " "+ 
			  " @LogInEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
			  + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
			  + (EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) )
			  + (EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) )
			  + (ProcessingActionFK_1 == null ? "" : ",@ProcessingActionFK_1 = " + Utils.valNull(ProcessingActionFK_1.ToString(), true) )
			  + (ProcessingActionFK_2 == null ? "" : ",@ProcessingActionFK_2 = " + Utils.valNull(ProcessingActionFK_2.ToString(), true) )
			  + (ParentFK_1 == null ? "" : ",@ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true) )
			  + (ParentFK_2 == null ? "" : ",@ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true) )
			  + (ActionBy_1 == null ? "" : ",@ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true) )
			  + (ActionBy_2 == null ? "" : ",@ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true) )
			  + (ActionRequired_1 == null ? "" : ",@ActionRequired_1 = " + Utils.valNull(ActionRequired_1, false) )
			  + (ExpectedDuration_1 == null ? "" : ",@ExpectedDuration_1 = " + Utils.valNull(ExpectedDuration_1.ToString(), true) )
			  + (ExpectedDuration_2 == null ? "" : ",@ExpectedDuration_2 = " + Utils.valNull(ExpectedDuration_2.ToString(), true) )
			  + (DurationUnit_1 == null ? "" : ",@DurationUnit_1 = " + Utils.valNull(DurationUnit_1.ToString(), true) )
			  + (DurationUnit_2 == null ? "" : ",@DurationUnit_2 = " + Utils.valNull(DurationUnit_2.ToString(), true) )
			  + (SortOrder_1 == null ? "" : ",@SortOrder_1 = " + Utils.valNull(SortOrder_1, false) )
			  + (IsRequired_1 == null ? "" : ",@IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true) )
			;
		}
    }

}
