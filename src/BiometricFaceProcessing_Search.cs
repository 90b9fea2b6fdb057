/*
 * Holds the filter values for a search over biometric face processing entries and turns them into
 * one text command that executes a stored procedure. Most filterable columns appear twice: the _1
 * property is the lower bound and the _2 property the upper bound of a range, and validation
 * attributes on each _2 property require it to be at least its _1 partner. Search reads these
 * properties and the session, adds a named parameter only for each filter that holds a value, and
 * returns the command text. The procedure name is held in SysDataSP, which request binding cannot
 * set.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding means a posted form field of that name is
    /// ignored. The procedure name therefore comes only from the field's starting value or from
    /// code that sets the property.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricFaceProcessing_Search
    {
        #region Fields

        /// <summary>
        /// Lower-bound backing fields. A null value means that filter is not applied, and its
        /// parameter is left out of the command.
        /// </summary>
        private int? _EntryID_1;
        private int? _BiometricFaceFK_1;
        private int? _BiometricFaceProcessingActionFK_1;
        private int? _ActionBy_1;
        private DateTime? _DateStarted_1;
        private DateTime? _DateCompleted_1;
        private string _Notes_1;
        /// <summary>
        /// Upper-bound backing fields, paired by name with the _1 fields above.
        /// </summary>
        private int? _EntryID_2;
        private int? _BiometricFaceFK_2;
        private int? _BiometricFaceProcessingActionFK_2;
        private int? _ActionBy_2;
        private DateTime? _DateStarted_2;
        private DateTime? _DateCompleted_2;
        private string _Notes_2;
        /// <summary>
        /// Procedure name placed right after "execute" in Search. It starts as the literal text
        /// "SysDataSP".
        /// </summary>
        private string _sysDataSP = "SysDataSP";

        #endregion Fields

        #region Properties

        /// <summary>
        /// The pattern allows only digits, so a negative number fails validation even though int?
        /// can hold it. The same pattern is used on every integer filter.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        [Display(Name = "BiometricFaceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BiometricFaceFK_1
        {
            get { return _BiometricFaceFK_1; }
            set { _BiometricFaceFK_1 = value; }
        }

        [Display(Name = "BiometricFaceProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BiometricFaceProcessingActionFK_1
        {
            get { return _BiometricFaceProcessingActionFK_1; }
            set { _BiometricFaceProcessingActionFK_1 = value; }
        }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1
        {
            get { return _ActionBy_1; }
            set { _ActionBy_1 = value; }
        }

        /// <summary>
        /// Dates are shown and edited in this format: a two-digit day, a short month name and a
        /// four-digit year, separated by hyphens. ApplyFormatInEditMode applies the format to input
        /// boxes as well as read-only display.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1
        {
            get { return _DateStarted_1; }
            set { _DateStarted_1 = value; }
        }

        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted_1
        {
            get { return _DateCompleted_1; }
            set { _DateCompleted_1 = value; }
        }

        /// <summary>
        /// Notes has only a 150-character limit and no range comparison. In Search, a non-null
        /// Notes_1 is written after an N prefix, directly before the text returned by
        /// Utils.valNull.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }

        /// <summary>
        /// The comparison looks up EntryID_1 by its name as a string. Renaming either property
        /// without updating CompareToPropertyName breaks the check. For example, with EntryID_1 =
        /// 10, an EntryID_2 of 9 fails and 10 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [Display(Name = "BiometricFaceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BiometricFaceFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BiometricFaceFK_2
        {
            get { return _BiometricFaceFK_2; }
            set { _BiometricFaceFK_2 = value; }
        }

        [Display(Name = "BiometricFaceProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BiometricFaceProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BiometricFaceProcessingActionFK_2
        {
            get { return _BiometricFaceProcessingActionFK_2; }
            set { _BiometricFaceProcessingActionFK_2 = value; }
        }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2
        {
            get { return _ActionBy_2; }
            set { _ActionBy_2 = value; }
        }

        /// <summary>
        /// The same range rule applies to dates: a DateStarted_2 earlier than DateStarted_1 fails
        /// validation with the shared message.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [GenericCompareAttribute(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_2
        {
            get { return _DateStarted_2; }
            set { _DateStarted_2 = value; }
        }

        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [GenericCompareAttribute(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_2
        {
            get { return _DateCompleted_2; }
            set { _DateCompleted_2 = value; }
        }

        /// <summary>
        /// Notes_2 has no compare attribute, so its value is not checked against Notes_1.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }

        /// <summary>
        /// Code can set this property, but only this class can read it. Search is the only code
        /// here that reads the procedure name.
        /// </summary>
        public string SysDataSP
        {
            // A private getter keeps the name out of the public surface while still letting Search
            // read it through the property.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds the command text but does not run it. No database call happens in this method.
        /// </summary>
        public string Search()
        {
            // The parts come in a fixed order: the method name, then the user and session values
            // from Utils.GetSessionValue with "1" as the second argument, then each optional
            // filter. The session value is wrapped by Utils.SingleQuotesExceptNull. Every optional
            // part starts with its own comma, so a missing filter adds an empty string and leaves
            // no stray separator. Integer filters go through valNull with true; dates go through
            // Utils.ToDateString and then valNull's default.
            string sQuery = "execute " + SysDataSP + " @MethodName = 'BiometricFaceProcessing_Search'" +
                              ",@TakenBy = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                              ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                              (EntryID_1.HasValue ? ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                              (EntryID_2.HasValue ? ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                              (BiometricFaceFK_1.HasValue ? ",@BiometricFaceFK_1 = " + Utils.valNull(BiometricFaceFK_1.ToString(), true) : "") +
                              (BiometricFaceFK_2.HasValue ? ",@BiometricFaceFK_2 = " + Utils.valNull(BiometricFaceFK_2.ToString(), true) : "") +
                              (BiometricFaceProcessingActionFK_1.HasValue ? ",@BiometricFaceProcessingActionFK_1 = " + Utils.valNull(BiometricFaceProcessingActionFK_1.ToString(), true) : "") +
                              (BiometricFaceProcessingActionFK_2.HasValue ? ",@BiometricFaceProcessingActionFK_2 = " + Utils.valNull(BiometricFaceProcessingActionFK_2.ToString(), true) : "") +
                              (ActionBy_1.HasValue ? ",@ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true) : "") +
                              (ActionBy_2.HasValue ? ",@ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true) : "") +
                              (DateStarted_1.HasValue ? ",@DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
                              (DateStarted_2.HasValue ? ",@DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
                              (DateCompleted_1.HasValue ? ",@DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "") +
                              (DateCompleted_2.HasValue ? ",@DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "") +
                              (Notes_1 != null ? ",@Notes_1 = N" + Utils.valNull(Notes_1, false) : "")
                              ;

            // Example: if only EntryID_1 = 5 is set, the text ends with ",@EntryID_1 = " followed
            // by the result of valNull("5", true).
            return sQuery;
        }

        #endregion Methods
    }
}
