/*
 * Holds the search form for detention request processing actions and turns it into one SQL command
 * text. MVC model binding fills the nullable properties, and data annotations validate them.
 * Search() then appends an " AND psa.<column> >= / <= value" fragment for each filled field to an
 * EXEC of the procedure named in SysDataSP. The user and session values are read from the session
 * through Utils when Search() runs.
 */
using System.Web;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

using ErpWeb.Services.MyCode;
using System.Web.Security;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding skips SysDataSP, so posted request data cannot change which procedure Search()
	/// runs. Only server code can set it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class DetentionRequestProcessingAction_Search
	{
		/// <summary>
		/// The MVC default model binder needs a public parameterless constructor to create this
		/// model before it fills the properties.
		/// </summary>
		public DetentionRequestProcessingAction_Search() {}
		/// <summary>
		/// Each numeric column has a pair of properties: _1 is the lower bound and _2 is the upper
		/// bound. A null bound adds no condition.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// The _2 property is checked against EntryID_1 with the GreaterThanOrEqual operator, so an
		/// end value below the start value gives the shown error message. The same pattern repeats
		/// for the other numeric pairs.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="EntryID_1",ErrorMessage="End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		[Display(Name = "ProcessingActionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ProcessingActionFK_1 { get; set; }
		[Display(Name = "ProcessingActionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="ProcessingActionFK_1",ErrorMessage="End value must be greater than or equal to start value")]
		public int? ProcessingActionFK_2 { get; set; }
		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK_1 { get; set; }
		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="ParentFK_1",ErrorMessage="End value must be greater than or equal to start value")]
		public int? ParentFK_2 { get; set; }
		[Display(Name = "ActionBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ActionBy_1 { get; set; }
		[Display(Name = "ActionBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="ActionBy_1",ErrorMessage="End value must be greater than or equal to start value")]
		public int? ActionBy_2 { get; set; }
		/// <summary>
		/// Strings are limited to 500 characters by validation. Search() passes this value through
		/// valNull(false) rather than ToString(), unlike the numeric fields.
		/// </summary>
		[Display(Name = "ActionRequired")]
		[MaxLength(500)]
		public string ActionRequired_1 { get; set; }
		[Display(Name = "ActionRequired")]
		[MaxLength(500)]
		public string ActionRequired_2 { get; set; }
		[Display(Name = "ExpectedDuration")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ExpectedDuration_1 { get; set; }
		[Display(Name = "ExpectedDuration")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="ExpectedDuration_1",ErrorMessage="End value must be greater than or equal to start value")]
		public int? ExpectedDuration_2 { get; set; }
		[Display(Name = "DurationUnit")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DurationUnit_1 { get; set; }
		[Display(Name = "DurationUnit")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="DurationUnit_1",ErrorMessage="End value must be greater than or equal to start value")]
		public int? DurationUnit_2 { get; set; }
		[Display(Name = "SortOrder")]
		[MaxLength(10)]
		public string SortOrder_1 { get; set; }
		[Display(Name = "SortOrder")]
		[MaxLength(10)]
		public string SortOrder_2 { get; set; }
		/// <summary>
		/// The nullable bool lets the form leave this filter out. When it is set, Search() adds an
		/// equality test, not a range.
		/// </summary>
		[Display(Name = "IsRequired")]
		public bool? IsRequired_1 { get; set; }
		[Display(Name = "IsRequired")]
		public bool? IsRequired_2 { get; set; }
		/// <summary>
		/// This is the default procedure name, used unless server code assigns SysDataSP.
		/// </summary>
		private string _SysDataSP="psa_web_DetentionRequestProcessingAction_Search";
		public string SysDataSP 
		{ 
			// The getter is private, so only Search() reads the name. Other code can set it but
			// not read it back.
			private get { return _SysDataSP; } 
			set { _SysDataSP = value;} 
		}
		/// <summary>
		/// Builds the command text only and does not run it. The result depends on the current
		/// session values and on how the Utils and valNull helpers format each piece.
		/// </summary>
		public string Search() {
		// For example, with only EntryID_1 = 5 set, the text is the EXEC, the @UserEntryID and
		// @SessionID arguments, and then " AND psa.EntryID >= " followed by whatever valNull(true)
		// makes of "5". No upper-bound fragment is added.
		return ("EXEC " + SysDataSP
	+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
	+ ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
	+ (EntryID_1 == null ? "" : " AND psa.EntryID >= " + EntryID_1.ToString().valNull(true)) + (EntryID_2 == null ? "" : " AND psa.EntryID <= " + EntryID_2.ToString().valNull(true)) 
	+ (ProcessingActionFK_1 == null ? "" : " AND psa.ProcessingActionFK >= " + ProcessingActionFK_1.ToString().valNull(true)) + (ProcessingActionFK_2 == null ? "" : " AND psa.ProcessingActionFK <= " + ProcessingActionFK_2.ToString().valNull(true)) 
	+ (ParentFK_1 == null ? "" : " AND psa.ParentFK >= " + ParentFK_1.ToString().valNull(true)) + (ParentFK_2 == null ? "" : " AND psa.ParentFK <= " + ParentFK_2.ToString().valNull(true)) 
	+ (ActionBy_1 == null ? "" : " AND psa.ActionBy >= " + ActionBy_1.ToString().valNull(true)) + (ActionBy_2 == null ? "" : " AND psa.ActionBy <= " + ActionBy_2.ToString().valNull(true)) 
	+ (ActionRequired_1 == null ? "" : " AND psa.ActionRequired >= " + ActionRequired_1.valNull(false)) 
	+ (ExpectedDuration_1 == null ? "" : " AND psa.ExpectedDuration >= " + ExpectedDuration_1.ToString().valNull(true)) + (ExpectedDuration_2 == null ? "" : " AND psa.ExpectedDuration <= " + ExpectedDuration_2.ToString().valNull(true)) 
	+ (DurationUnit_1 == null ? "" : " AND psa.DurationUnit >= " + DurationUnit_1.ToString().valNull(true)) + (DurationUnit_2 == null ? "" : " AND psa.DurationUnit <= " + DurationUnit_2.ToString().valNull(true)) 
	+ (SortOrder_1 == null ? "" : " AND psa.SortOrder >= " + SortOrder_1.valNull(false)) 
	+ (IsRequired_1 == null ? "" : " AND psa.IsRequired = " + IsRequired_1.ToString().valNull(true)) 
	);
		}
	}
}
