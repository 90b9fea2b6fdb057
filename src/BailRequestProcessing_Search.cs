/*
 * Holds the optional search filters for bail request processing entries and turns them into the
 * text of a stored procedure call. Each searchable column has a start value (suffix _1) and an end
 * value (suffix _2). MVC validation attributes check digits, dates, length and that each end is
 * not below its start before Search runs. Search reads the user and session identifiers from the
 * session, then appends only the filters that have been set. It returns the command text rather
 * than executing it, so the caller runs it and handles the results.
 */
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding means a posted form or query value cannot change
    /// which procedure Search names; only code that sets the property directly can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BailRequestProcessing_Search
    {
        /// <summary>
        /// Every filter field starts as null, so a new instance adds no filter clauses to the
        /// Search text until properties are assigned.
        /// </summary>
        public BailRequestProcessing_Search()
        {
        }

        #region Declaration

        /// <summary>
        /// The _1 fields hold the start of each range; the GenericCompare attributes on the _2
        /// properties compare back to these.
        /// </summary>
        private int? _EntryID_1;
        private int? _BailRequestFK_1;
        private int? _BailRequestProcessingActionFK_1;
        private int? _ActionBy_1;
        private DateTime? _DateStarted_1;
        private DateTime? _DateCompleted_1;
        private string _Notes_1;
        /// <summary>
        /// The _2 fields hold the end of each range and are sent as separate @..._2 arguments next
        /// to their _1 partners.
        /// </summary>
        private int? _EntryID_2;
        private int? _BailRequestFK_2;
        private int? _BailRequestProcessingActionFK_2;
        private int? _ActionBy_2;
        private DateTime? _DateStarted_2;
        private DateTime? _DateCompleted_2;
        private string _Notes_2;

        #endregion Declaration
        /// <summary>
        /// Default procedure name used by Search unless SysDataSP is assigned first.
        /// </summary>
        string _sysDataSP = "spBailRequestProcessingData";



        #region Entities

        /// <summary>
        /// The pattern is checked against the value's string form, so only plain digits pass; a
        /// negative number such as -3 fails with this message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get
            {
                return _EntryID_1;
            }
            set
            {
                _EntryID_1 = value;
            }
        }
        [Display(Name = "BailRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BailRequestFK_1
        {
            get
            {
                return _BailRequestFK_1;
            }
            set
            {
                _BailRequestFK_1 = value;
            }
        }
        [Display(Name = "BailRequestProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BailRequestProcessingActionFK_1
        {
            get
            {
                return _BailRequestProcessingActionFK_1;
            }
            set
            {
                _BailRequestProcessingActionFK_1 = value;
            }
        }
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1
        {
            get
            {
                return _ActionBy_1;
            }
            set
            {
                _ActionBy_1 = value;
            }
        }
        /// <summary>
        /// Dates are shown and edited as two-digit day, three-letter month and four-digit year, and
        /// DataType.Date marks the value as a date without a time part for the editor.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1
        {
            get
            {
                return _DateStarted_1;
            }
            set
            {
                _DateStarted_1 = value;
            }
        }
        [Display(Name = "DateCompleted")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted_1
        {
            get
            {
                return _DateCompleted_1;
            }
            set
            {
                _DateCompleted_1 = value;
            }
        }
        /// <summary>
        /// Caps the notes filter at 150 characters during validation; Search does not shorten it
        /// again.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1
        {
            get
            {
                return _Notes_1;
            }
            set
            {
                _Notes_1 = value;
            }
        }
        /// <summary>
        /// The end value is checked against EntryID_1 with GreaterThanOrEqual, so a start of 10 and
        /// an end of 5 fails with the message, while equal values such as 10 and 10 pass and match
        /// a single value.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get
            {
                return _EntryID_2;
            }
            set
            {
                _EntryID_2 = value;
            }
        }
        [Display(Name = "BailRequestFK")]
        [GenericCompare(CompareToPropertyName = "BailRequestFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BailRequestFK_2
        {
            get
            {
                return _BailRequestFK_2;
            }
            set
            {
                _BailRequestFK_2 = value;
            }
        }
        [Display(Name = "BailRequestProcessingActionFK")]
        [GenericCompare(CompareToPropertyName = "BailRequestProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BailRequestProcessingActionFK_2
        {
            get
            {
                return _BailRequestProcessingActionFK_2;
            }
            set
            {
                _BailRequestProcessingActionFK_2 = value;
            }
        }
        [Display(Name = "ActionBy")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_2
        {
            get
            {
                return _ActionBy_2;
            }
            set
            {
                _ActionBy_2 = value;
            }
        }
        /// <summary>
        /// Same start-to-end rule as the numeric ranges, here applied to dates so the end date
        /// cannot precede DateStarted_1.
        /// </summary>
        [Display(Name = "DateStarted")]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_2
        {
            get
            {
                return _DateStarted_2;
            }
            set
            {
                _DateStarted_2 = value;
            }
        }
        [Display(Name = "DateCompleted")]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted_2
        {
            get
            {
                return _DateCompleted_2;
            }
            set
            {
                _DateCompleted_2 = value;
            }
        }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2
        {
            get
            {
                return _Notes_2;
            }
            set
            {
                _Notes_2 = value;
            }
        }
        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read it
        /// back; Search is the only reader.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Builds and returns the full exec statement as one string; nothing runs against the
        /// database here. The result starts with the procedure name and the two session arguments,
        /// and each filter that is set adds one more named argument in a fixed order.
        /// </summary>
        public string Search()
        {
            // @UserEntryID and @SessionID always come first, so each later filter can safely begin
            // with ", ". Each filter is tested with HasValue or a null check, so a null filter
            // adds nothing instead of an explicit NULL argument. For example, with only EntryID_1
            // set to 7, the text ends with ", @EntryID_1 = " followed by whatever Utils.valNull
            // returns for "7". Numbers pass true to valNull, while dates go through
            // Utils.ToDateString and the default form of valNull. Notes_1 is checked only for
            // null, so an empty string still adds its clause. When no filter is set, the string
            // ends right after the @SessionID argument.
            var sqlParameters =
                            "exec " + SysDataSP
                            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                            + (!EntryID_1.HasValue
                                ? ""
                                : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                            + (!EntryID_2.HasValue
                                ? ""
                                : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                            + (!BailRequestFK_1.HasValue
                                ? ""
                                : ", @BailRequestFK_1 = " + Utils.valNull(BailRequestFK_1.ToString(), true))
                            + (!BailRequestFK_2.HasValue
                                ? ""
                                : ", @BailRequestFK_2 = " + Utils.valNull(BailRequestFK_2.ToString(), true))
                            + (!BailRequestProcessingActionFK_1.HasValue
                                ? ""
                                : ", @BailRequestProcessingActionFK_1 = " + Utils.valNull(BailRequestProcessingActionFK_1.ToString(), true))
                            + (!BailRequestProcessingActionFK_2.HasValue
                                ? ""
                                : ", @BailRequestProcessingActionFK_2 = " + Utils.valNull(BailRequestProcessingActionFK_2.ToString(), true))
                            + (!ActionBy_1.HasValue
                                ? ""
                                : ", @ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true))
                            + (!ActionBy_2.HasValue
                                ? ""
                                : ", @ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true))
                            + (!DateStarted_1.HasValue
                                ? ""
                                : ", @DateStarted_1 = " + Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)))
                            + (!DateStarted_2.HasValue
                                ? ""
                                : ", @DateStarted_2 = " + Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)))
                            + (!DateCompleted_1.HasValue
                                ? ""
                                : ", @DateCompleted_1 = " + Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1)))
                            + (!DateCompleted_2.HasValue
                                ? ""
                                : ", @DateCompleted_2 = " + Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2)))
                            + (Notes_1 == null
                                ? ""
                                : ", @Notes_1 = " + Utils.valNull(Notes_1, false));
            // The caller gets the whole command text and is responsible for running it and reading
            // the rows it returns.
            return sqlParameters;
        }


        #endregion Entities
    }
}
