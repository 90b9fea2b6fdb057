/*
 * Holds the search criteria for reversal request processing rows and builds the text of a
 * stored-procedure call from them. Numeric and date columns come as _1 start and _2 end pairs,
 * with the end checked against the start, while Notes has two text fields. Search joins the
 * procedure name, the current user and session values, and one fragment for each filled field.
 * Every literal piece of that text comes from an A.OTWB.B call with a numeric argument.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ReversalRequestProcessing_Search
	{
        #region Model Properties
        /// <summary>
        /// Nullable, so an empty input leaves the field null and Search skips its fragment.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 {get; set;}
        [Display(Name = "ReversalRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReversalRequestFK_1 {get; set;}
        [Display(Name = "ReversalRequestProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReversalRequestProcessingActionFK_1 {get; set;}
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 {get; set;}
        /// <summary>
        /// Date-only input is shown as dd-MMM-yyyy, meaning day, abbreviated month name and
        /// four-digit year, and the same format applies while editing.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 {get; set;}
        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1 {get; set;}
        /// <summary>
        /// Search tests this against null rather than HasValue, so any non-null value, even an
        /// empty string set in code, adds the Notes_1 fragment.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]		 
        public string Notes_1 {get; set;}
		/// <summary>
		/// GenericCompare ties this end bound to EntryID_1 with GreaterThanOrEqual, so a start of
		/// 10 with an end of 5 gets the end-value message.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 {get; set;}
		[Display(Name = "ReversalRequestFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ReversalRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? ReversalRequestFK_2 {get; set;}
		[Display(Name = "ReversalRequestProcessingActionFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ReversalRequestProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? ReversalRequestProcessingActionFK_2 {get; set;}
		[Display(Name = "ActionBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? ActionBy_2 {get; set;}
		/// <summary>
		/// Dates take the same start and end check as the numbers, comparing DateStarted_2 with
		/// DateStarted_1.
		/// </summary>
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStarted_2 {get; set;}
		[Display(Name = "DateCompleted")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateCompleted_2 {get; set;}
		[Display(Name = "Notes")]
		[MaxLength(150)]		 
		public string Notes_2 {get; set;}
        #endregion

        /// <summary>
        /// Bind Exclude stops model binding from setting this from a request, and the private
        /// getter leaves Search as its only reader. The default value comes from A.OTWB.B(710719).
        /// </summary>
        public string SysDataSP { private get; set; } = A.OTWB.B(710719);
        /// <summary>
        /// Fragments appear in a fixed order: EntryID, ReversalRequestFK,
        /// ReversalRequestProcessingActionFK, ActionBy, DateStarted, DateCompleted, then Notes_1,
        /// and each one is present only when its field is set. For example, with only ActionBy_1 =
        /// 3 set, the text is the prefix, the procedure name, the user and session values, then the
        /// A.OTWB.B(210667) piece followed by Utils.valNull("3", true).
        /// </summary>
        public string Search()
        {
            // Both session lookups share A.OTWB.B(1525) as the fallback for a missing value.
            // Integers go through valNull with true and Notes_1 with false. Dates are first
            // converted by Utils.ToDateString and then passed to the single-argument form of
            // valNull.
            return A.OTWB.B(5722) + 
            SysDataSP + 
            A.OTWB.B(16373) + 
            ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, A.OTWB.B(1525)) +
            (EntryID_1.HasValue ? "" + A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "" : "") +
            (EntryID_2.HasValue ? "" + A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "" : "") +
            (ReversalRequestFK_1.HasValue ? "" + A.OTWB.B(709589) + ErpWeb.Services.MyCode.Utils.valNull(ReversalRequestFK_1.ToString(), true) + "" : "") +
            (ReversalRequestFK_2.HasValue ? "" + A.OTWB.B(709640) + ErpWeb.Services.MyCode.Utils.valNull(ReversalRequestFK_2.ToString(), true) + "" : "") +
            (ReversalRequestProcessingActionFK_1.HasValue ? "" + A.OTWB.B(710782) + ErpWeb.Services.MyCode.Utils.valNull(ReversalRequestProcessingActionFK_1.ToString(), true) + "" : "") +
            (ReversalRequestProcessingActionFK_2.HasValue ? "" + A.OTWB.B(710865) + ErpWeb.Services.MyCode.Utils.valNull(ReversalRequestProcessingActionFK_2.ToString(), true) + "" : "") +
            (ActionBy_1.HasValue ? "" + A.OTWB.B(210667) + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true) + "" : "") +
            (ActionBy_2.HasValue ? "" + A.OTWB.B(210700) + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true) + "" : "") +
            (DateStarted_1.HasValue ? "" + A.OTWB.B(178282) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) + "" : "") +
            (DateStarted_2.HasValue ? "" + A.OTWB.B(178321) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) + "" : "") +
            (DateCompleted_1.HasValue ? "" + A.OTWB.B(192288) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1)) + "" : "") +
            (DateCompleted_2.HasValue ? "" + A.OTWB.B(192331) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2)) + "" : "") +
            (Notes_1 == null ? "" : "" + A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) + "");
        }
	}	
}
