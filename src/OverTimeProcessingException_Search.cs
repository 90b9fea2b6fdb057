/*
 * Holds the optional lower and upper bounds of a search over overtime processing exception records
 * and turns them into a SQL select string. MVC model binding fills the paired _1 (lower) and _2
 * (upper) properties from the request. SysDataSP is excluded from binding and keeps the value read
 * from Global.CurrentSysDataSP when the object is built; it goes in front of the table name.
 * Validation attributes check each pair, and Search then adds the user and session values from
 * Utils.GetSessionValue, appending one condition per filled bound.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Because SysDataSP is excluded from binding, request data cannot replace the prefix Search
    /// puts before the table name; it keeps the initializer value unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class OverTimeProcessingException_Search
    {

        /// <summary>
        /// The lower bound that Search turns into an EntryID&gt;= condition when it has a value.
        /// </summary>
        private Nullable<int> _EntryID_1;
        /// <summary>
        /// The pattern allows digits only, so a minus sign or decimal point fails with the message
        /// shown.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        private Nullable<int> _OverTimeFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "OverTimeFK")]
        public Nullable<int> OverTimeFK_1
        {
            get { return _OverTimeFK_1; }
            set { _OverTimeFK_1 = value; }
        }

        private Nullable<int> _ExceptionTypeFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public Nullable<int> ExceptionTypeFK_1
        {
            get { return _ExceptionTypeFK_1; }
            set { _ExceptionTypeFK_1 = value; }
        }

        private Nullable<DateTime> _DateRaised_1;
        /// <summary>
        /// Dates show and edit in the day, short month name, year pattern; this lower bound becomes
        /// the DateRaised&gt;= condition.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name = "DateRaised")]
        public Nullable<DateTime> DateRaised_1
        {
            get { return _DateRaised_1; }
            set { _DateRaised_1 = value; }
        }

        private Nullable<DateTime> _DateResolved_1;
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        public Nullable<DateTime> DateResolved_1
        {
            get { return _DateResolved_1; }
            set { _DateResolved_1 = value; }
        }

        private string _ExceptionNotes_1;
        /// <summary>
        /// MaxLength caps the search text at 800 characters; a non-null value becomes a like
        /// condition in Search.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_1
        {
            get { return _ExceptionNotes_1; }
            set { _ExceptionNotes_1 = value; }
        }

        private string _ResolutionNotes_1;
        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_1
        {
            get { return _ResolutionNotes_1; }
            set { _ResolutionNotes_1 = value; }
        }

        private Nullable<int> _EntryID_2;
        /// <summary>
        /// GenericCompare checks this upper bound against EntryID_1 with greater-or-equal. For
        /// example, 3 to 5 passes and Search emits both EntryID&gt;= and EntryID&lt;=, while 5 to 3
        /// fails with the end value message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        private Nullable<int> _OverTimeFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "OverTimeFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "OverTimeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> OverTimeFK_2
        {
            get { return _OverTimeFK_2; }
            set { _OverTimeFK_2 = value; }
        }

        private Nullable<int> _ExceptionTypeFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> ExceptionTypeFK_2
        {
            get { return _ExceptionTypeFK_2; }
            set { _ExceptionTypeFK_2 = value; }
        }

        private Nullable<DateTime> _DateRaised_2;
        /// <summary>
        /// The same greater-or-equal check as for the integer pairs, applied to dates, so a
        /// DateRaised range ending before it starts fails validation.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name = "DateRaised")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateRaised_2
        {
            get { return _DateRaised_2; }
            set { _DateRaised_2 = value; }
        }

        private Nullable<DateTime> _DateResolved_2;
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateResolved_2
        {
            get { return _DateResolved_2; }
            set { _DateResolved_2 = value; }
        }

        private string _ExceptionNotes_2;
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_2
        {
            get { return _ExceptionNotes_2; }
            set { _ExceptionNotes_2 = value; }
        }

        private string _ResolutionNotes_2;
        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_2
        {
            get { return _ResolutionNotes_2; }
            set { _ResolutionNotes_2 = value; }
        }

        /// <summary>
        /// The initializer runs at construction, so each object takes the Global.CurrentSysDataSP
        /// value of that moment; a later change to the global does not reach an existing object.
        /// </summary>
        private string sysDataSP = Global.CurrentSysDataSP;
        public string SysDataSP
        {
            // The getter is private, so only this class reads the value (in Search); callers can
            // set it but cannot read it back.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Returns the SQL text only and does not run it. The base query is always limited to the
        /// current UserEntryID and SessionID, then one AND clause is added per bound that has a
        /// value. With only DateRaised_2 set, the result is the base query plus " AND
        /// DateRaised&lt;=" and the valNull output for that date.
        /// </summary>
        public string Search()
        {
            // The SessionID value passes through Utils.SingleQuotesExceptNull, while UserEntryID
            // is appended exactly as GetSessionValue returns it.
            string strCode = "Select * from " + SysDataSP + ".OverTimeProcessingExceptions WHERE UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            // Integer bounds pass true to valNull, note texts pass false, and dates pass no second
            // argument, so valNull can render each kind differently.
            strCode += (EntryID_1.HasValue ? " AND EntryID>=" + Utils.valNull(EntryID_1.ToString(),true) : "");
            strCode += (EntryID_2.HasValue ? " AND EntryID<=" + Utils.valNull(EntryID_2.ToString(), true) : "");
            strCode += (OverTimeFK_1.HasValue ? " AND OverTimeFK>=" + Utils.valNull(OverTimeFK_1.ToString(), true) : "");
            strCode += (OverTimeFK_2.HasValue ? " AND OverTimeFK<=" + Utils.valNull(OverTimeFK_2.ToString(), true) : "");
            strCode += (ExceptionTypeFK_1.HasValue ? " AND ExceptionTypeFK>=" + Utils.valNull(ExceptionTypeFK_1.ToString(), true) : "");
            strCode += (ExceptionTypeFK_2.HasValue ? " AND ExceptionTypeFK<=" + Utils.valNull(ExceptionTypeFK_2.ToString(), true) : "");
            strCode += (DateRaised_1.HasValue ? " AND DateRaised>=" + Utils.valNull(Utils.ToDateString(DateRaised_1)) : "");
            strCode += (DateRaised_2.HasValue ? " AND DateRaised<=" + Utils.valNull(Utils.ToDateString(DateRaised_2)) : "");
            strCode += (DateResolved_1.HasValue ? " AND DateResolved>=" + Utils.valNull(Utils.ToDateString(DateResolved_1)) : "");
            strCode += (DateResolved_2.HasValue ? " AND DateResolved<=" + Utils.valNull(Utils.ToDateString(DateResolved_2)) : "");
            // Text filters test only for null, so any non-null value adds a like condition
            // compared against what valNull returns for it.
            strCode += (ExceptionNotes_1 != null ? " AND ExceptionNotes like " + Utils.valNull(ExceptionNotes_1, false) : "");
            strCode += (ResolutionNotes_1 != null ? " AND ResolutionNotes like " + Utils.valNull(ResolutionNotes_1, false) : "");
            return strCode;
        }

    }
}
