/*
 * Holds the search criteria for detention request processing exceptions and turns them into a SQL
 * command text that executes a stored procedure. Each searchable column has a start property
 * (suffix _1) and an end property (suffix _2), so a filter can cover a range of values. The
 * attributes drive MVC display and validation of the search form. Search reads the current
 * session's user entry ID and session ID and puts them ahead of the criteria values in a fixed
 * positional order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so a posted form value cannot replace the stored
    /// procedure name; only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DetentionRequestProcessingException_Search
    {
        public DetentionRequestProcessingException_Search()
        {

        }

        #region Fields
        /// <summary>
        /// Backing fields for the start values, hidden from debugger variable windows; the matching
        /// _1 properties read and write them with no extra logic.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Nullable<Int32> _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Nullable<Int32> _DetentionRequestFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Nullable<Int32> _ExceptionTypeFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Nullable<System.DateTime> _DateRaised;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Nullable<System.DateTime> _DateResolved;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _ExceptionNotes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _ResolutionNotes;

        #endregion Fields

        #region Properties

        #region Start End Fields

        /// <summary>
        /// The validator matches the value's string form, so a negative number such as -5 fails
        /// "^\d+$". A null value is treated as valid, which lets the field be left blank.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<Int32> EntryID_1
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        [Display(Name = "DetentionRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<Int32> DetentionRequestFK_1
        {
            get { return _DetentionRequestFK; }
            set { _DetentionRequestFK = value; }
        }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<Int32> ExceptionTypeFK_1
        {
            get { return _ExceptionTypeFK; }
            set { _ExceptionTypeFK = value; }
        }

        /// <summary>
        /// Dates show and edit as a two-digit day, abbreviated month name and four-digit year, for
        /// example 07-Jan-2023. The day is always padded to two digits.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> DateRaised_1
        {
            get { return _DateRaised; }
            set { _DateRaised = value; }
        }

        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> DateResolved_1
        {
            get { return _DateResolved; }
            set { _DateResolved = value; }
        }

        /// <summary>
        /// Start-side text filters are limited to 800 characters; the end-side text properties
        /// carry the same limit.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1
        {
            get { return _ExceptionNotes; }
            set { _ExceptionNotes = value; }
        }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1
        {
            get { return _ResolutionNotes; }
            set { _ResolutionNotes = value; }
        }

        /// <summary>
        /// End values are auto-properties with no backing field. GenericCompare names the matching
        /// start property and a GreaterThanOrEqual operator, so an end value below its start value
        /// is reported with the given message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<Int32> EntryID_2 { get; set; }

        [Display(Name = "DetentionRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DetentionRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<Int32> DetentionRequestFK_2 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<Int32> ExceptionTypeFK_2 { get; set; }
        /// <summary>
        /// Date end bounds use the same display format and the same start/end comparison as the
        /// numeric end bounds.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<System.DateTime> DateRaised_2 { get; set; }

        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<System.DateTime> DateResolved_2 { get; set; }

        /// <summary>
        /// The end-side text properties have no comparison attribute, unlike the numeric and date
        /// end bounds.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }

        #endregion Start End Fields

        /// <summary>
        /// Default procedure name, used unless code assigns another through the setter.
        /// </summary>
        string _SysDataSP = "sp_DetentionRequestProcessingException_Search";
        public string SysDataSP
        {
            // The getter is private, so only Search reads the name; outside code can only assign
            // it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion Properties

        /// <summary>
        /// Returns the command text and does not run it. The arguments are positional, so their
        /// order must match the procedure's parameter list.
        /// </summary>
        public string Search()
        {
            // The order is: user entry ID, quoted session ID, start/end pairs for the three
            // numeric columns, start/end pairs for the two dates, then the two start-side notes.
            // For numbers, ?. turns an empty bound into null before it reaches Utils.valNull.
            // Numeric values are passed with the flag true, and the notes with false.
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" + ", " + Utils.valNull(EntryID_1?.ToString(), true) + ", " + Utils.valNull(EntryID_2?.ToString(), true) + ", " + Utils.valNull(DetentionRequestFK_1?.ToString(), true) + ", " + Utils.valNull(DetentionRequestFK_2?.ToString(), true) + ", " + Utils.valNull(ExceptionTypeFK_1?.ToString(), true) + ", " + Utils.valNull(ExceptionTypeFK_2?.ToString(), true) + ", " + Utils.valNull(Utils.ToDateString(DateRaised_1)) + ", " + Utils.valNull(Utils.ToDateString(DateRaised_2)) + ", " + Utils.valNull(Utils.ToDateString(DateResolved_1)) + ", " + Utils.valNull(Utils.ToDateString(DateResolved_2)) + ", " + Utils.valNull(ExceptionNotes_1, false) + ", " + Utils.valNull(ResolutionNotes_1, false);
        }
    }
}
