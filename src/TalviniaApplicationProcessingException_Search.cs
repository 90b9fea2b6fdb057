/*
 * Holds the criteria of a search form for application processing exceptions and turns them into
 * the text of a SELECT against a table-valued function. Numeric and date criteria come in
 * start/end pairs named _1 and _2. Data annotations on each end value are set up to require it to
 * be no lower than its start. Search() writes the function name, the current user and session
 * taken from session state, and one named argument for each criterion that was filled in, leaving
 * unset ones out. SysDataSP is excluded from MVC model binding and has a private getter, so
 * request data cannot set it and only Search reads it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// For searching TALVINIA Application Processing Exceptions
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TalviniaApplicationProcessingException_Search
    {
        /// <summary>
        /// Start of the EntryID range. The digits-only pattern is checked against the value's text
        /// form, so a negative entry such as -3 fails with the message below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Start of the TalviniaApplicationFK range, with the same digits-only rule as EntryID_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TalviniaApplicationFK")]
        public int? TalviniaApplicationFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { get; set; }

        /// <summary>
        /// Start of the raised-date range. Because ApplyFormatInEditMode is set, editors show it as
        /// day, abbreviated month and four-digit year, not only read-only displays.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_1 { get; set; }

        /// <summary>
        /// Free-text criterion limited to 800 characters by validation.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_1 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare names EntryID_1 as the property to compare
        /// with, using GreaterThanOrEqual, so it is set up to reject a start of 5 with an end of 3
        /// and accept 5 with 5.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TalviniaApplicationFK")]
        [GenericCompare(CompareToPropertyName = "TalviniaApplicationFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TalviniaApplicationFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExceptionTypeFK_2 { get; set; }

        /// <summary>
        /// End of the raised-date range, tied to DateRaised_1 in the same way as the numeric range
        /// ends.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_2 { get; set; }

        /// <summary>
        /// Same 800-character limit and Display name as ExceptionNotes_1, so validation messages
        /// for the two read alike.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_2 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }

        /// <summary>
        /// Stored Procedure SQL Select Command text call
        /// </summary>
        private string _sysDataSP = @"SELECT * FROM dbo.fn_TalviniaApplicationProcessingExceptions";

        /// <summary>
        /// The Stored Procedure name call for the Model SQL Select Command
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }


        /// <summary>
        /// SQL Select Command where parameters are supply by this object's properties
        /// </summary>
        /// <returns>String Text to be used in the SQL Select command</returns>
        public string Search()
        {
            // Arguments are positional: the user entry ID comes first and the session ID second,
            // each passing "0" as the fallback to GetSessionValue. Each later criterion is
            // appended as ,@Name=value only when the nullable has a value or the string is
            // non-null. With only EntryID_1 = 5 set, the text after the session ID is just
            // ,@EntryID_1= followed by valNull of "5". Numbers go to valNull with true and notes
            // with false, while dates pass through ToDateString first.
            return @"" + (this.SysDataSP) + @"(" +
             @"" + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @"" +
             @"," + Utils.GetSessionValue(Sessions.SessionID, @"0") +

            (!this.EntryID_1.HasValue ? "" : @",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
            (!this.EntryID_2.HasValue ? "" : @",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
            (!this.TalviniaApplicationFK_1.HasValue ? "" : @",@TalviniaApplicationFK_1=" + Utils.valNull(this.TalviniaApplicationFK_1.ToString(), true)) +
            (!this.TalviniaApplicationFK_2.HasValue ? "" : @",@TalviniaApplicationFK_2=" + Utils.valNull(this.TalviniaApplicationFK_2.ToString(), true)) +
            (!this.ExceptionTypeFK_1.HasValue ? "" : @",@ExceptionTypeFK_1=" + Utils.valNull(this.ExceptionTypeFK_1.ToString(), true)) +
            (!this.ExceptionTypeFK_2.HasValue ? "" : @",@ExceptionTypeFK_2=" + Utils.valNull(this.ExceptionTypeFK_2.ToString(), true)) +
            (!this.DateRaised_1.HasValue ? "" : @",@DateRaised_1=" + Utils.valNull(Utils.ToDateString(this.DateRaised_1))) +
            (!this.DateRaised_2.HasValue ? "" : @",@DateRaised_2=" + Utils.valNull(Utils.ToDateString(this.DateRaised_2))) +
            (!this.DateResolved_1.HasValue ? "" : @",@DateResolved_1=" + Utils.valNull(Utils.ToDateString(this.DateResolved_1))) +
            (!this.DateResolved_2.HasValue ? "" : @",@DateResolved_2=" + Utils.valNull(Utils.ToDateString(this.DateResolved_2))) +
            (this.ExceptionNotes_1 == null ? "" : @",@ExceptionNotes_1=" + Utils.valNull(this.ExceptionNotes_1, false) + @"") +
            (this.ResolutionNotes_1 == null ? "" : @",@ResolutionNotes_1=" + Utils.valNull(this.ResolutionNotes_1, false) + @"")

            + ""
            ;
        }
    }
}
