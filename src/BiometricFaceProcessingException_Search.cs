/*
 * Holds search-form criteria for biometric face processing exception records and turns them into
 * command text that executes a stored procedure. Each filterable column has a _1 and a _2
 * property. For numbers and dates these act as an inclusive start and end bound, and validation
 * attributes require numeric input, cap notes at 800 characters and compare end against start.
 * Search reads the user entry ID and session ID through Utils.GetSessionValue and places them as
 * the procedure's two arguments. It then appends an AND clause for each non-null criterion, using
 * the procedure name held in sysDataSP.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excludes SysDataSP from MVC model binding, so posted form data cannot set the procedure
    /// name; only server code assigning the property changes it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricFaceProcessingException_Search
    {
        /// <summary>
        /// Default procedure name that Search uses unless SysDataSP is assigned first.
        /// </summary>
        private string sysDataSP = "SP_NAME_PLACEHOLDER";
        public BiometricFaceProcessingException_Search() { }

        #region SingleValue

        /// <summary>
        /// In this region the _1 properties are start values. Numbers and dates become "&gt;="
        /// filters in Search, and note texts become "like '%...%'" contains-filters.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BiometricFaceFK")]
        public int? BiometricFaceFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { get; set; }

        /// <summary>
        /// Shows and edits the date as two-digit day, abbreviated month name and four-digit year,
        /// joined by hyphens.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved_1 { get; set; }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }

        #endregion SingleValue

        #region FromTo

        /// <summary>
        /// The _2 properties are end values that Search renders as "&lt;=" filters. GenericCompare
        /// compares each one with its _1 partner using GreaterThanOrEqual, and reports the
        /// end-value message for a failing pair such as EntryID_1 = 10 with EntryID_2 = 9.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BiometricFaceFK")]
        [GenericCompare(CompareToPropertyName = "BiometricFaceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BiometricFaceFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExceptionTypeFK_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2 { get; set; }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }
        #endregion FromTo

        /// <summary>
        /// Callers can replace the procedure name, but the getter is private, so only Search reads
        /// it.
        /// </summary>
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        /// <summary>
        /// Returns the command text only; nothing is executed here.
        /// </summary>
        public string Search()
        {
            // Each criterion is tested against null on its own, so the clauses combine with AND in
            // this fixed order, and an all-null model yields just the EXEC prefix with its two
            // session arguments. For example, with EntryID_1 = 5, DateRaised_2 set and everything
            // else null, the result is the prefix, then " AND am.EntryId >= " plus Utils.valNull
            // of "5", then " AND am.DateRaised <= " plus Utils.valNull of Utils.ToDateString of
            // that date. Note texts pass through Utils.ReplaceQuote before being wrapped in
            // '%...%'.
            return (" EXEC " + this.SysDataSP + " @" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @" + Utils.GetSessionValue(Sessions.SessionID, "")
                         + "" + (this.EntryID_1 == null ? "" : " AND am.EntryId >= " + Utils.valNull(this.EntryID_1.ToString(), true))
                         + "" + (this.EntryID_2 == null ? "" : " AND am.EntryId <= " + Utils.valNull(this.EntryID_2.ToString(), true))
                         + "" + (this.BiometricFaceFK_1 == null ? "" : " AND am.BiometricFaceFK >= " + Utils.valNull(this.BiometricFaceFK_1.ToString(), true))
                         + "" + (this.BiometricFaceFK_2 == null ? "" : " AND am.BiometricFaceFK <= " + Utils.valNull(this.BiometricFaceFK_2.ToString(), true))
                         + "" + (this.ExceptionTypeFK_1 == null ? "" : " AND am.ExceptionTypeFK >= " + Utils.valNull(this.ExceptionTypeFK_1.ToString(), true))
                         + "" + (this.ExceptionTypeFK_2 == null ? "" : " AND am.ExceptionTypeFK <= " + Utils.valNull(this.ExceptionTypeFK_2.ToString(), true))
                         + "" + (this.DateRaised_1 == null ? "" : " AND am.DateRaised >= " + Utils.valNull(Utils.ToDateString(DateRaised_1)))
                         + "" + (this.DateRaised_2 == null ? "" : " AND am.DateRaised <= " + Utils.valNull(Utils.ToDateString(DateRaised_2)))
                         + "" + (this.DateResolved_1 == null ? "" : " AND am.DateResolved >= " + Utils.valNull(Utils.ToDateString(DateResolved_1)))
                         + "" + (this.DateResolved_2 == null ? "" : " AND am.DateResolved <= " + Utils.valNull(Utils.ToDateString(DateResolved_2)))
                         + "" + (this.ExceptionNotes_1 == null ? "" : " AND am.ExceptionNotes like '%" + Utils.ReplaceQuote(this.ExceptionNotes_1) + "%'")
                         + "" + (this.ResolutionNotes_1 == null ? "" : " AND am.ResolutionNotes like '%" + Utils.ReplaceQuote(this.ResolutionNotes_1) + "%'")
                         );
        }
    }
}
