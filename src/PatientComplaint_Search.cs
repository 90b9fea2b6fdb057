/*
 * Holds the filters of a patient complaint search form and turns the filled-in ones into a stored
 * procedure call string. Each filter column has a _1 start field and a _2 end field, and data
 * annotations validate them. Search() builds the text only; the caller must run it. It puts the
 * session user and session IDs first, then adds one name-value argument for each filter that is
 * not null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Stops MVC model binding from setting SysDataSP from request data, so the procedure name
    /// comes only from code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PatientComplaint_Search
    {
        public PatientComplaint_Search() { }

        #region Columns of the Model

        /// <summary>
        /// The pattern allows digits only, so a minus sign or any other character fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "PatientFK")]
        public int? PatientFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "ComplaintTypeFK")]
        public int? ComplaintTypeFK_1 { get; set; }

        [MaxLength(800), Display(Name = "ComplaintDetails")]
        public string ComplaintDetails_1 { get; set; }

		/// <summary>
		/// The dd-MMM-yyyy format is used in edit mode too, so the input shows the same text the
		/// display does.
		/// </summary>
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateStarted")]
        public DateTime? DateStarted_1 { get; set; }

        
        /// <summary>
        /// GenericCompare checks this end value against EntryID_1 so that the range is not
        /// reversed.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "PatientFK"), GenericCompare(CompareToPropertyName = "PatientFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PatientFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "ComplaintTypeFK"), GenericCompare(CompareToPropertyName = "ComplaintTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ComplaintTypeFK_2 { get; set; }

        [MaxLength(800), Display(Name = "ComplaintDetails")]
        public string ComplaintDetails_2 { get; set; }

		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateStarted"), GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }

        #endregion

        #region Data Access Using The StoreProcedure
        /// <summary>
        /// The getter is private, so only Search() reads the name, and it defaults to spSysData.
        /// </summary>
        public string SysDataSP { private get; set; } = "spSysData";

        /// <summary>
        /// The returned string depends on session state read through Utils, so two calls in
        /// different sessions differ even with the same filters.
        /// </summary>
        public string Search()
        {
            // A null filter is left out entirely rather than sent as null. For example, with only
            // EntryID_1 = 5 the text ends after the quoted session ID with ", 'EntryID_1," and
            // then the result of valNull for "5". "-1" is given as the fallback to both session
            // reads.
            return "exec " + SysDataSP + " 'PatientComplaint_ASP', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                    (((this.EntryID_1 == null) ? "" : ", 'EntryID_1," + Utils.valNull(this.EntryID_1.ToString(), true))) +
                    (((this.EntryID_2 == null) ? "" : ", 'EntryID_2," + Utils.valNull(this.EntryID_2.ToString(), true))) +
                    (((this.PatientFK_1 == null) ? "" : ", 'PatientFK_1," + Utils.valNull(this.PatientFK_1.ToString(), true))) +
                    (((this.PatientFK_2 == null) ? "" : ", 'PatientFK_2," + Utils.valNull(this.PatientFK_2.ToString(), true))) +
                    (((this.ComplaintTypeFK_1 == null) ? "" : ", 'ComplaintTypeFK_1," + Utils.valNull(this.ComplaintTypeFK_1.ToString(), true))) +
                    (((this.ComplaintTypeFK_2 == null) ? "" : ", 'ComplaintTypeFK_2," + Utils.valNull(this.ComplaintTypeFK_2.ToString(), true))) +
                    ((this.ComplaintDetails_1 == null) ? "" : ", 'ComplaintDetails_1," + Utils.valNull(this.ComplaintDetails_1, false)) + 
                    (((this.DateStarted_1 == null) ? "" : ", 'DateStarted_1," + Utils.valNull(Utils.ToDateString(this.DateStarted_1)))) +
                    (((this.DateStarted_2 == null) ? "" : ", 'DateStarted_2," + Utils.valNull(Utils.ToDateString(this.DateStarted_2)))) +
                    "";
        }
        #endregion
    }
}
