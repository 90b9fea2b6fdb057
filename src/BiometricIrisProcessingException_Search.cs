/*
 * Holds range-style search criteria for biometric iris processing exceptions and turns them into
 * the text of a stored-procedure call. Each criterion has a "_1" (from) and a "_2" (to) property.
 * Validation attributes limit the numeric fields to digits and the notes to 800 characters, and
 * they require each numeric or date "_2" value to be at least its "_1" partner. Search reads
 * SysDataSP and two session values, then appends one space-separated argument for each non-null
 * criterion in a fixed order. The procedure name can be set from outside but read only inside the
 * class.
 */
using System;
using System.Linq;
using System.Web;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so request values cannot replace the procedure name that
    /// Search executes; it changes only when code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricIrisProcessingException_Search
    {
        /// <summary>
        /// Every criterion starts null, so Search on a new instance emits only the procedure name
        /// and the two session values.
        /// </summary>
        public BiometricIrisProcessingException_Search()
        {
        }

        //search from

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        /// <summary>
        /// Hides the backing field from debugger variable views, so only the property appears; the
        /// same attribute repeats on every backing field below.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;


        /// <summary>
        /// The digit-only pattern is checked against the value's text, so a negative such as -5
        /// fails while null passes and is then left out of Search.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BiometricIrisFK")]
        public int? BiometricIrisFK_1
        {
            get { return _BiometricIrisFK_1; }
            set { _BiometricIrisFK_1 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BiometricIrisFK_1;


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1
        {
            get { return _ExceptionTypeFK_1; }
            set { _ExceptionTypeFK_1 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ExceptionTypeFK_1;


        /// <summary>
        /// The date is shown and edited as a two-digit day, abbreviated month name and four-digit
        /// year; the end date below uses the same pattern, so both ends of the range look alike.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        public DateTime? DateRaised_1
        {
            get { return _DateRaised_1; }
            set { _DateRaised_1 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateRaised_1;

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_1
        {
            get { return _DateResolved_1; }
            set { _DateResolved_1 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateResolved_1;

        /// <summary>
        /// Caps the note at 800 characters; Search passes this value through valNull with false
        /// rather than the true used for the numeric fields.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_1
        {
            get { return _ExceptionNotes_1; }
            set { _ExceptionNotes_1 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ExceptionNotes_1;

        /// <summary>
        /// Same 800-character cap as ExceptionNotes_1; Search passes it as the last argument when
        /// it is not null.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_1
        {
            get { return _ResolutionNotes_1; }
            set { _ResolutionNotes_1 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ResolutionNotes_1;


        //search to

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            // The GenericCompare above checks this end value against EntryID_1 with
            // greater-or-equal, so entering 10 as the start and 5 as the end produces the "End
            // value must be greater" message.
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BiometricIrisFK")]
        [GenericCompare(CompareToPropertyName = "BiometricIrisFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BiometricIrisFK_2
        {
            // Paired with BiometricIrisFK_1 by the same greater-or-equal rule.
            get { return _BiometricIrisFK_2; }
            set { _BiometricIrisFK_2 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BiometricIrisFK_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExceptionTypeFK_2
        {
            get { return _ExceptionTypeFK_2; }
            set { _ExceptionTypeFK_2 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ExceptionTypeFK_2;


        /// <summary>
        /// The date end is compared with DateRaised_1 the same way, so an end day before the start
        /// day fails validation.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2
        {
            get { return _DateRaised_2; }
            set { _DateRaised_2 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateRaised_2;

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2
        {
            get { return _DateResolved_2; }
            set { _DateResolved_2 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateResolved_2;

        /// <summary>
        /// Has the same length cap as ExceptionNotes_1 but no GenericCompare pairing, and Search
        /// does not read it.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_2
        {
            get { return _ExceptionNotes_2; }
            set { _ExceptionNotes_2 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ExceptionNotes_2;

        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_2
        {
            get { return _ResolutionNotes_2; }
            set { _ResolutionNotes_2 = value; }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ResolutionNotes_2;

        /// <summary>
        /// This is the default procedure name that Search uses unless code assigns SysDataSP first.
        /// </summary>
        string _SysDataSP = "Get_BiometricIrisProcessingException_s";
        public string SysDataSP
        {
            // The getter is private, so other classes can replace the procedure name but cannot
            // read it back; only Search reads it here.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the call text by joining fragments. Each fragment is a placeholder token with a
        /// leading space, replaced by the formatted value. A null criterion contributes an empty
        /// string, so it is left out entirely.
        /// </summary>
        public string Search()
        {
            // The first slot reuses the token "[EntryID_1]" but is filled with the session's
            // UserEntryID, not the EntryID_1 property. The argument order is fixed: user id,
            // session id, then the criteria pairs as listed. For example, with only EntryID_1 = 3
            // and EntryID_2 = 9 set, the text is the procedure name, the user id, the session id,
            // then valNull's renderings of "3" and "9".
            string search = "exec " + SysDataSP +
            " [EntryID_1]".Replace("[EntryID_1]", Utils.GetSessionValue(Sessions.UserEntryID, "") ) +
            " [SessionID]".Replace("[SessionID]", Utils.GetSessionValue(Sessions.SessionID, ""))+
            (this.EntryID_1 == null ? "" : " [EntryID_1]".Replace("[EntryID_1]", Utils.valNull(this.EntryID_1.ToString(), true))) +
            (this.EntryID_2 == null ? "" : " [EntryID_2]".Replace("[EntryID_2]", Utils.valNull(this.EntryID_2.ToString(), true))) +
            (this.BiometricIrisFK_1 == null ? "" : " [BiometricIrisFK_1]".Replace("[BiometricIrisFK_1]", Utils.valNull(this.BiometricIrisFK_1.ToString(), true))) +
            (this.BiometricIrisFK_2 == null ? "" : " [BiometricIrisFK_2]".Replace("[BiometricIrisFK_2]", Utils.valNull(this.BiometricIrisFK_2.ToString(), true))) +
            (this.ExceptionTypeFK_1 == null ? "" : " [ExceptionTypeFK_1]".Replace("[ExceptionTypeFK_1]", Utils.valNull(this.ExceptionTypeFK_1.ToString(), true))) +
            (this.ExceptionTypeFK_2 == null ? "" : " [ExceptionTypeFK_2]".Replace("[ExceptionTypeFK_2]", Utils.valNull(this.ExceptionTypeFK_2.ToString(), true))) +
            (this.DateRaised_1 == null ? "" : " [DateRaised_1]".Replace("[DateRaised_1]", Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateRaised_1)))) +
            (this.DateRaised_2 == null ? "" : " [DateRaised_2]".Replace("[DateRaised_2]", Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateRaised_2)))) +
            (this.DateResolved_1 == null ? "" : " [DateResolved_1]".Replace("[DateResolved_1]", Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateResolved_1)))) +
            (this.DateResolved_2 == null ? "" : " [DateResolved_2]".Replace("[DateResolved_2]", Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateResolved_2)))) +
            (this.ExceptionNotes_1 == null ? "" : " [ExceptionNotes_1]".Replace("[ExceptionNotes_1]", Utils.valNull(this.ExceptionNotes_1, false))) +
            (this.ResolutionNotes_1 == null ? "" : " [ResolutionNotes_1]".Replace("[ResolutionNotes_1]", Utils.valNull(this.ResolutionNotes_1, false))) +
            "";
            // Returns the text without running it; the caller is responsible for executing it.
            return search;
        }
    }
}
