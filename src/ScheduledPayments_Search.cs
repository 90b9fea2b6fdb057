/*
 * Holds the optional filters of a scheduled-payment search form and turns them into one text
 * command that calls a stored procedure. Each filter has a start or single value (suffix _1) and,
 * for ranges, an end value (suffix _2), and data annotations check them during MVC binding.
 * Search() starts from the procedure name in SysDataSP and adds a row limit plus the current user
 * and session from session state. It then adds one named argument for each filter that has a
 * value. SysDataSP is left out of model binding, so a posted form cannot replace the procedure
 * name.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	//------------------
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ScheduledPayments_Search
	{
		//Searchable fields
		//Single Value Fields
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// A null value means the filter is left out of the command, so an empty form field
		/// searches across all values.
		/// </summary>
		[Display(Name = "AccountChartFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AccountChartFK_1 { get; set; }
		/// <summary>
		/// The two-decimal format applies in edit mode too, so 12.5 is shown in the input as 12.50.
		/// </summary>
		[Display(Name = "Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? Amount_1 { get; set; }
		/// <summary>
		/// Shown and edited as two-digit day, abbreviated month name and four-digit year.
		/// </summary>
		[Display(Name = "StartDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? StartDate_1 { get; set; }
		[Display(Name = "ReminderFrequencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ReminderFrequencyFK_1 { get; set; }
		/// <summary>
		/// The nullable bool gives three states: unset (no filter), true or false.
		/// </summary>
		[Display(Name = "IsActive")]
		public bool? IsActive_1 { get; set; }
		[Display(Name = "PostingChartFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_1 { get; set; }
		/// <summary>
		/// Notes is a string, so Search() checks it for null instead of HasValue.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_1 { get; set; }
		//Between Fields
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// GenericCompare rejects a range whose end is below its start; for example
		/// AccountChartFK_1 = 10 with AccountChartFK_2 = 5 fails validation.
		/// </summary>
		[Display(Name = "AccountChartFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AccountChartFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AccountChartFK_2 { get; set; }
		[Display(Name = "Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? Amount_2 { get; set; }
		/// <summary>
		/// The end date of the StartDate range is compared against StartDate_1 in the same way as
		/// the numeric ranges.
		/// </summary>
		[Display(Name = "StartDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? StartDate_2 { get; set; }
		[Display(Name = "ReminderFrequencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ReminderFrequencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ReminderFrequencyFK_2 { get; set; }
		[Display(Name = "IsActive")]
		public bool? IsActive_2 { get; set; }
		[Display(Name = "PostingChartFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PostingChartFK_2 { get; set; }
		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_2 { get; set; }

		//------------------
		public string SysDataSP { private get; set; } = SQLs.SP_ScheduledPayments_List;
		//------------------
		public string Search()
		{

			// Arguments are passed by name, so their order after the procedure name does not
			// matter to the procedure. Amounts use the invariant culture, so 1234.5 is written
			// with a dot whatever the server culture is. Dates go through Utils.ToDateString
			// before valNull, without the second argument the numeric filters pass. With only
			// EntryID_1 = 7 set, the text ends after the session argument with ", @EntryID_1="
			// followed by valNull's output for "7".
			string SQL = SysDataSP +
				" @Top = 50" +
				", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			//Single Value Fields
			(EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
			//Between Fields
			(EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
			//Single Value Fields
			(AccountChartFK_1.HasValue ? ", @AccountChartFK_1=" + Utils.valNull(AccountChartFK_1.ToString(), true) : "") +
			//Between Fields
			(AccountChartFK_2.HasValue ? ", @AccountChartFK_2=" + Utils.valNull(AccountChartFK_2.ToString(), true) : "") +
			//Single Value Fields
			(Amount_1.HasValue ? ", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
			//Between Fields
			(Amount_2.HasValue ? ", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
			//Single Value Fields
			(StartDate_1.HasValue ? ", @StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1)) : "") +
			//Between Fields
			(StartDate_2.HasValue ? ", @StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2)) : "") +
			//Single Value Fields
			(ReminderFrequencyFK_1.HasValue ? ", @ReminderFrequencyFK_1=" + Utils.valNull(ReminderFrequencyFK_1.ToString(), true) : "") +
			//Between Fields
			(ReminderFrequencyFK_2.HasValue ? ", @ReminderFrequencyFK_2=" + Utils.valNull(ReminderFrequencyFK_2.ToString(), true) : "") +
			//Single Value Fields
			(IsActive_1.HasValue ? ", @IsActive_1=" + Utils.valNull(IsActive_1.ToString(), true) : "") +
			//Single Value Fields
			(PostingChartFK_1.HasValue ? ", @PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true) : "") +
			//Between Fields
			(PostingChartFK_2.HasValue ? ", @PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true) : "") +
			//Single Value Fields
			(Notes_1 != null ? ", @Notes_1=" + Utils.valNull(Notes_1, false) : "") +
			"";
			// The command is only built here and not run; the caller executes the returned text.
			return SQL;
		}
	}
}
