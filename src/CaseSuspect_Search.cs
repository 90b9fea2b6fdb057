/*
 * Holds lower and upper bounds (the _1 and _2 properties) for filtering case-suspect records,
 * checked by data annotations when a form binds to it. Search turns the bounds into command text
 * that executes the stored procedure named in SysDataSP. The command passes the current user's
 * entry id and session id from session state, then any bounds that have values. SysDataSP is
 * excluded from binding and has a private getter, so server code must set it before calling
 * Search.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP keeps posted form fields from choosing the procedure that Search
	/// executes.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class CaseSuspect_Search
	{
	    public CaseSuspect_Search()
	    {
		}

		/// <summary>
		/// The pattern checks the posted text, while the int? type also rejects non-integer input
		/// during binding.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "JudicialCaseFK")]
		public int? JudicialCaseFK_1 { get; set; }

		[Display(Name = "SuspectFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SuspectFK_1 { get; set; }

		/// <summary>
		/// ApplyFormatInEditMode makes edit fields show the same day-month-year format as read-only
		/// displays.
		/// </summary>
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
		public DateTime? DateStarted_1 { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
		public DateTime? DateStopped_1 { get; set; }

		/// <summary>
		/// Validation fails if the text is longer than 2000 characters.
		/// </summary>
		[MaxLength(2000)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }

		/// <summary>
		/// The upper bound must be greater than or equal to EntryID_1; for example, 3 and 5 passes,
		/// while 5 and 3 raises the message.
		/// </summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "JudicialCaseFK")]
		[GenericCompare(CompareToPropertyName = "JudicialCaseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? JudicialCaseFK_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "SuspectFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "SuspectFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SuspectFK_2 { get; set; }

        /// <summary>
        /// The same greater-than-or-equal check applies to dates, against DateStarted_1.
        /// </summary>
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[Display(Name = "DateStarted")]
		public DateTime? DateStarted_2 { get; set; }

		[Display(Name = "DateStopped")]
		[GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
		public DateTime? DateStopped_2 { get; set; }

		[MaxLength(2000)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }

		/// <summary>
		/// Starts empty, and Search places it straight after EXECUTE, so it must be assigned before
		/// Search runs.
		/// </summary>
		private string _sysDataSP = "";
		public string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}

		/// <summary>
		/// Builds and returns the command text without running it. Bounds are appended in a fixed
		/// order: EntryID, JudicialCaseFK, SuspectFK, DateStarted, then DateStopped, lower before
		/// upper. A bound without a value adds nothing. Integers pass through valNull with true,
		/// while dates are first converted by ToDateString.
		/// </summary>
		public string Search()
		{
			return @"
				EXECUTE " + SysDataSP + @" 
					 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"
					,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ (!EntryID_1.HasValue ? "" : "" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : "" + Utils.valNull(EntryID_2.ToString(), true))
				+ (!JudicialCaseFK_1.HasValue ? "" : "" + Utils.valNull(JudicialCaseFK_1.ToString(), true))
				+ (!JudicialCaseFK_2.HasValue ? "" : "" + Utils.valNull(JudicialCaseFK_2.ToString(), true))
				+ (!SuspectFK_1.HasValue ? "" : "" + Utils.valNull(SuspectFK_1.ToString(), true))
				+ (!SuspectFK_2.HasValue ? "" : "" + Utils.valNull(SuspectFK_2.ToString(), true))
				+ (!DateStarted_1.HasValue ? "" : "" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
				+ (!DateStarted_2.HasValue ? "" : "" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
				+ (!DateStopped_1.HasValue ? "" : "" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
				+ (!DateStopped_2.HasValue ? "" : "" + Utils.valNull(Utils.ToDateString(DateStopped_2)));
		}
	}
}
