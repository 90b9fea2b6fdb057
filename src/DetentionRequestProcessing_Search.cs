/*
 * Collects the filter values of a detention-request-processing search and turns them into one
 * query string. Search joins fixed text fragments from A.OTWB.B with SysDataSP, the current user
 * and session identifiers read from session state, and one fragment for each filter property that
 * is set. Most filters come in _1/_2 pairs, and validation attributes require each _2 value to be
 * greater than or equal to its _1 value. SysDataSP is kept out of model binding, so it holds its
 * initial value unless code assigns it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC binding means request data posted under that name is ignored,
    /// so the fragment Search puts at the front of the query cannot be set from a form.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DetentionRequestProcessing_Search
    {
        /// <summary>
        /// The setter is public but the getter is private, so only Search reads this value, placing
        /// it right after the first fixed fragment.
        /// </summary>
        public string SysDataSP { private get; set; } = global::A.OTWB.B(846956);
        public string Search()
        {
            // Each optional filter adds its fragment only when the property is non-null; otherwise
            // it adds an empty string. For example, with only EntryID_1 = 5 set, the result ends
            // with the session parts, then B(16669) and valNull("5", true). Numeric filters pass
            // true to valNull, dates go through ToDateString first and use valNull's default, and
            // Notes_1 passes false.
            string query = global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
              + (EntryID_1         != null ? global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
              + (EntryID_2         != null ? global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
              + (DetentionRequestFK_1        != null ? global::A.OTWB.B(844694) + ErpWeb.Services.MyCode.Utils.valNull(DetentionRequestFK_1.ToString(), true) : "")
              + (DetentionRequestFK_2        != null ? global::A.OTWB.B(844747) + ErpWeb.Services.MyCode.Utils.valNull(DetentionRequestFK_2.ToString(), true) : "")
              + (DetentionRequestProcessingActionFK_1        != null ? global::A.OTWB.B(847021) + ErpWeb.Services.MyCode.Utils.valNull(DetentionRequestProcessingActionFK_1.ToString(), true) : "")
              + (DetentionRequestProcessingActionFK_2        != null ? global::A.OTWB.B(847106) + ErpWeb.Services.MyCode.Utils.valNull(DetentionRequestProcessingActionFK_2.ToString(), true) : "")
              + (ActionBy_1        != null ? global::A.OTWB.B(210667) + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true) : "")
              + (ActionBy_2        != null ? global::A.OTWB.B(210700) + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true) : "")
              + (DateStarted_1             != null ? global::A.OTWB.B(178282) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) : "")
              + (DateStarted_2             != null ? global::A.OTWB.B(178321) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) : "")
              + (DateCompleted_1         != null ? global::A.OTWB.B(192288) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1)) : "")
              + (DateCompleted_2         != null ? global::A.OTWB.B(192331) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2)) : "")
              + (Notes_1     != null ? global::A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "")
            ;
            // The string is only returned, not run; every call rebuilds it from the current
            // property values and session state.
            return query;
        }
		/// <summary>
		/// The pattern checks the bound value's text form, so non-digit input such as a minus sign
		/// fails with the numbers-only message.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "DetentionRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DetentionRequestFK_1 { get; set; }

		[Display(Name = "DetentionRequestProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DetentionRequestProcessingActionFK_1 { get; set; }

		[Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ActionBy_1 { get; set; }

		/// <summary>
		/// ApplyFormatInEditMode makes editors show the date in the dd-MMM-yyyy form as well, not
		/// only read-only displays.
		/// </summary>
		[Display(Name = "DateStarted")]
    		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[DataType(DataType.Date)]
		public DateTime? DateStarted_1 { get; set; }

		[Display(Name = "DateCompleted")]
    		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[DataType(DataType.Date)]
		public DateTime? DateCompleted_1 { get; set; }

		/// <summary>
		/// Limits the text filter to 150 characters, checked during validation before Search uses
		/// it.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 { get; set; }

        // ==== Second-value inputs (EntryID_2, DetentionRequestFK_2, etc.)

		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="EntryID_1", OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

        /// <summary>
        /// GenericCompare compares this value with DetentionRequestFK_1 using GreaterThanOrEqual. A
        /// pair of 10 and 4 fails with the end-value message, while 4 and 10, or two equal values,
        /// pass.
        /// </summary>
        [Display(Name = "DetentionRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="DetentionRequestFK_1", OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DetentionRequestFK_2 { get; set; }

        [Display(Name = "DetentionRequestProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="DetentionRequestProcessingActionFK_1", OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DetentionRequestProcessingActionFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="ActionBy_1", OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ActionBy_2 { get; set; }

        /// <summary>
        /// The same range rule applies to dates: an end date earlier than DateStarted_1 fails
        /// validation, and this value keeps the start field's display format.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName ="DateStarted_1", OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName ="DateCompleted_1", OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateCompleted_2 { get; set; }

		/// <summary>
		/// Has the same 150-character limit as Notes_1 but no GenericCompare check, since it is
		/// text and not part of a numeric or date range.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2 { get; set; }
    }
}
