/*
 * Holds the criteria of a search form for biometric iris processing records and turns them into
 * one stored procedure call. Most criteria come as a pair: the _1 property is the lower bound and
 * the _2 property is the upper bound. Attributes require digits or dates and reject an upper bound
 * below its lower bound. Search reads the session's user and session IDs, then appends a named
 * parameter for each bound that has a value, so unset fields stay out of the call.
 */
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form cannot change which procedure Search runs;
    /// only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricIrisProcessing_Search
    {

        public  BiometricIrisProcessing_Search()
        {

        }

        /// <summary>
        /// The pattern admits only unsigned digits, so a negative number such as -5 fails
        /// validation.
        /// </summary>
        [Display(Name = "EntryID")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BiometricIrisFK")]
        public int? BiometricIrisFK_1 { get; set; }

        [Display(Name = "BiometricIrisProcessingActionFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BiometricIrisProcessingActionFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_1 { get; set; }

        /// <summary>
        /// Dates show and edit as a two-digit day, abbreviated month and four-digit year, and
        /// DataType.Date marks the field as a date without a time for rendering.
        /// </summary>
        [Display(Name = "DateStarted"),
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),
        DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateCompleted"),
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),
        DataType(DataType.Date)]
        public DateTime? DateCompleted_1 { get; set; }

        /// <summary>
        /// Notes_1 carries the text filter and is capped at 150 characters.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare checks this upper bound against EntryID_1, so a range from 10 to 5 is
        /// rejected with the end-value message; each later _2 property with this attribute applies
        /// the same rule to its own pair.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

	[Display(Name = "BiometricIrisFK")]
	[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BiometricIrisFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BiometricIrisFK_2 { get; set; }

        [Display(Name = "BiometricIrisProcessingActionFK")]
	[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BiometricIrisProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BiometricIrisProcessingActionFK_2 { get; set; }

	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
	[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get; set; }

        [Display(Name = "DateStarted"),
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),
        DataType(DataType.Date),
	GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateCompleted"),
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),
        DataType(DataType.Date),
	GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

	/// <summary>
	/// Name of the stored procedure that Search executes, brackets included, dropped into the
	/// command text as it stands.
	/// </summary>
	private string sysdataSP = "[SP_BiometricIrisProcessing_Q]";
	/// <summary>
	/// The getter is private, so outside code can replace the procedure name but cannot read it
	/// back.
	/// </summary>
	public string SysDataSP { 
		private get { return sysdataSP; } 
		set {sysdataSP = value; } 
	}

	/// <summary>
	/// Returns the command as text and does not run it.
	/// </summary>
	public string Search()
        {
		// The user and session IDs always come first; each later parenthesised term adds ",
		// @Name=value" only when its property is not null. For example, with only EntryID_1 set to
		// 7, the result ends with "@SessionID=" plus the session value, then ", @EntryID_1=" plus
		// Utils.valNull applied to "7". Numbers pass through ToString and dates through
		// Utils.ToDateString before valNull.
		return 
            "Exec " + SysDataSP + " @UserID="+ Utils.GetSessionValue (Sessions.UserEntryID) + ", @SessionID="+ Utils.GetSessionValue (Sessions.SessionID) + ""
			+ (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true))
			+ (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true))
			+ (BiometricIrisFK_1 == null ? "" : ", @BiometricIrisFK_1=" + Utils.valNull(BiometricIrisFK_1.ToString(),true))
			+ (BiometricIrisFK_2 == null ? "" : ", @BiometricIrisFK_2=" + Utils.valNull(BiometricIrisFK_2.ToString(),true))
			+ (BiometricIrisProcessingActionFK_1 == null ? "" : ", @BiometricIrisProcessingActionFK_1=" + Utils.valNull(BiometricIrisProcessingActionFK_1.ToString(),true))
			+ (BiometricIrisProcessingActionFK_2 == null ? "" : ", @BiometricIrisProcessingActionFK_2=" + Utils.valNull(BiometricIrisProcessingActionFK_2.ToString(),true))
			+ (ActionBy_1 == null ? "" : ", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(),true))
			+ (ActionBy_2 == null ? "" : ", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(),true))
			+ (DateStarted_1 == null ? "" : ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString (DateStarted_1)))
			+ (DateStarted_2 == null ? "" : ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString (DateStarted_2)))
			+ (DateCompleted_1 == null ? "" : ", @DateCompleted_1=" + Utils.valNull(Utils.ToDateString (DateCompleted_1)))
			+ (DateCompleted_2 == null ? "" : ", @DateCompleted_2=" + Utils.valNull(Utils.ToDateString (DateCompleted_2)))
			+ (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1))
            ;
    }
    }
}
