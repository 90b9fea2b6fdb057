/*
 * Holds the filters of an overtime processing-action search and turns them into one command string
 * that names a stored procedure. Most filters come in pairs: the _1 property is the start of a
 * range and the _2 property is its end, and each numeric end is checked against its start. Search
 * reads the user and session IDs from session state and appends only the filters that were set, so
 * an empty form yields a call carrying just those two IDs.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class OverTimeProcessingAction_Search
	{
		/// <summary>
		/// The regex is matched against the number's string form, so a negative value such as -5
		/// fails while null passes, which leaves the filter out.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "ProcessingActionFK")]
		public int? ProcessingActionFK_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
		public int? ParentFK_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
		public int? ActionBy_1 { get; set; }
		/// <summary>
		/// A start text longer than 500 characters fails validation.
		/// </summary>
		[MaxLength(500)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "ActionRequired")]
		public string ActionRequired_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDuration")]
		public int? ExpectedDuration_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "DurationUnit")]
		public int? DurationUnit_1 { get; set; }
		/// <summary>
		/// Kept as a string of at most 10 characters, so it is passed as text rather than as a
		/// number.
		/// </summary>
		[MaxLength(10)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
		public string SortOrder_1 { get; set; }
		/// <summary>
		/// Null means no filter; a set value is written as "True" or "False" by bool.ToString.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]
		public bool? IsRequired_1 { get; set; }
		/// <summary>
		/// The end of the EntryID range is declared to compare GreaterThanOrEqual against
		/// EntryID_1. For example, a start of 10 and an end of 4 is reported with the message
		/// below.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "ProcessingActionFK")]
		public int? ProcessingActionFK_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
		public int? ParentFK_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
		public int? ActionBy_2 { get; set; }
		/// <summary>
		/// This text end is capped at 500 characters like its start but has no comparison against
		/// it.
		/// </summary>
		[MaxLength(500)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "ActionRequired")]
		public string ActionRequired_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ExpectedDuration_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDuration")]
		public int? ExpectedDuration_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DurationUnit_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "DurationUnit")]
		public int? DurationUnit_2 { get; set; }
		[MaxLength(10)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
		public string SortOrder_2 { get; set; }
		/// <summary>
		/// End counterpart of IsRequired_1, with no comparison attribute.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]
		public bool? IsRequired_2 { get; set; }
		/// <summary>
		/// Default procedure name. The class-level Bind attribute excludes SysDataSP, so request
		/// data cannot change which procedure is called.
		/// </summary>
		private string _SysDataSP = "sysdata.SP_timelog_OverTimeProcessingAction_Search";
		/// <summary>
		/// Gets or sets the name of the table or query used when calling the 'search' method of this object.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		/// <summary>
		/// Produces text only and does not run anything. Numeric and boolean values go through
		/// valNull with true and strings with false. The string is built in a fixed order:
		/// procedure name, user, session, then each filter that is set.
		/// </summary>
		public string Search()
		{
			// When a session value is absent the "null" default is used. The session ID is wrapped
			// in quotes unless it is that default. For example, with only EntryID_1 = 5 set, the
			// result is the procedure name, then " @UserID = …", ",@SessionID = …" and finally
			// ",@EntryID_1 = " followed by valNull("5", true). Nullable numbers are appended only
			// when HasValue is true and strings only when they are not null, so an empty string
			// still adds its parameter.
			return SysDataSP
				+ " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") 
				+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
				+ (EntryID_1.HasValue ? ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2.HasValue ? ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (ProcessingActionFK_1.HasValue ? ",@ProcessingActionFK_1 = " + Utils.valNull(ProcessingActionFK_1.ToString(), true) : "")
				+ (ProcessingActionFK_2.HasValue ? ",@ProcessingActionFK_2 = " + Utils.valNull(ProcessingActionFK_2.ToString(), true) : "")
				+ (ParentFK_1.HasValue ? ",@ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true) : "")
				+ (ParentFK_2.HasValue ? ",@ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true) : "")
				+ (ActionBy_1.HasValue ? ",@ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true) : "")
				+ (ActionBy_2.HasValue ? ",@ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true) : "")
				+ (ActionRequired_1 != null ? ",@ActionRequired_1 = " + Utils.valNull(ActionRequired_1, false) : "")
				+ (ExpectedDuration_1.HasValue ? ",@ExpectedDuration_1 = " + Utils.valNull(ExpectedDuration_1.ToString(), true) : "")
				+ (ExpectedDuration_2.HasValue ? ",@ExpectedDuration_2 = " + Utils.valNull(ExpectedDuration_2.ToString(), true) : "")
				+ (DurationUnit_1.HasValue ? ",@DurationUnit_1 = " + Utils.valNull(DurationUnit_1.ToString(), true) : "")
				+ (DurationUnit_2.HasValue ? ",@DurationUnit_2 = " + Utils.valNull(DurationUnit_2.ToString(), true) : "")
				+ (SortOrder_1 != null ? ",@SortOrder_1 = " + Utils.valNull(SortOrder_1, false) : "")
				+ (IsRequired_1.HasValue ? ",@IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true) : "");
		}
	}
}
