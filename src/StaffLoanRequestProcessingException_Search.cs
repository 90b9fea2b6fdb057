/*
 * Holds the filter values of a search form over staff loan request processing exceptions and turns
 * them into a SQL Server EXEC command string. Each searchable column has a start property (suffix
 * _1) and an end property (suffix _2). Validation attributes check these properties on the form,
 * and Search reads them when composing the command. Search begins with the stored procedure name
 * and the user entry and session IDs taken from session state, then appends a named parameter for
 * each filter that is not null. Search only returns the text; nothing here runs it.
 */
namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// The MVC model binder skips SysDataSP, so posted form values fill only the filter properties
    /// and the procedure name keeps its default unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class StaffLoanRequestProcessingException_Search
    {
        /// <summary>
        /// The unsuffixed fields hold the start values (EntryID_1 and the like), and the _1 fields
        /// hold the end values (EntryID_2 and the like), so each field suffix is one lower than its
        /// property's.
        /// </summary>
        private int? _entryID;
        private int? _staffLoanRequestFK;
        private int? _exceptionTypeFK;
        private System.DateTime? _dateRaised;
        private System.DateTime? _dateResolved;
        private string _exceptionNotes;
        private string _resolutionNotes;
        private int? _entryID_1;
        private int? _staffLoanRequestFK_1;
        private int? _exceptionTypeFK_1;
        private System.DateTime? _dateRaised_1;
        private System.DateTime? _dateResolved_1;
        private string _exceptionNotes_1;
        private string _resolutionNotes_1;

        /// <summary>
        /// Default stored procedure named at the head of the text Search builds; setting SysDataSP
        /// before calling Search replaces it.
        /// </summary>
        private string _sysDataSP = "sp_rStaffLoanRequestProcessingException";

        public StaffLoanRequestProcessingException_Search()
        {
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get
            {
                {
                    return this._entryID;
                }
            }

            set
            {
                _entryID = value;
            }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StaffLoanRequestFK")]
        public int? StaffLoanRequestFK_1
        {
            get
            {
                {
                    return this._staffLoanRequestFK;
                }
            }

            set
            {
                _staffLoanRequestFK = value;
            }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1
        {
            get
            {
                {
                    return this._exceptionTypeFK;
                }
            }

            set
            {
                _exceptionTypeFK = value;
            }
        }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? DateRaised_1
        {
            get
            {
                {
                    return this._dateRaised;
                }
            }

            set
            {
                _dateRaised = value;
            }
        }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? DateResolved_1
        {
            get
            {
                {
                    return this._dateResolved;
                }
            }

            set
            {
                _dateResolved = value;
            }
        }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1
        {
            get
            {
                {
                    return this._exceptionNotes;
                }
            }

            set
            {
                _exceptionNotes = value;
            }
        }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1
        {
            get
            {
                {
                    return this._resolutionNotes;
                }
            }

            set
            {
                _resolutionNotes = value;
            }
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get
            {
                {
                    return this._entryID_1;
                }
            }

            set
            {
                _entryID_1 = value;
            }
        }

        [Display(Name = "StaffLoanRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StaffLoanRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? StaffLoanRequestFK_2
        {
            get
            {
                {
                    return this._staffLoanRequestFK_1;
                }
            }

            set
            {
                _staffLoanRequestFK_1 = value;
            }
        }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExceptionTypeFK_2
        {
            get
            {
                {
                    return this._exceptionTypeFK_1;
                }
            }

            set
            {
                _exceptionTypeFK_1 = value;
            }
        }

        [Display(Name = "DateRaised")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? DateRaised_2
        {
            get
            {
                {
                    return this._dateRaised_1;
                }
            }

            set
            {
                _dateRaised_1 = value;
            }
        }

        [Display(Name = "DateResolved")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? DateResolved_2
        {
            get
            {
                {
                    return this._dateResolved_1;
                }
            }

            set
            {
                _dateResolved_1 = value;
            }
        }

        /// <summary>
        /// Second ExceptionNotes value, stored in _exceptionNotes_1 and capped at 800 characters.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2
        {
            get
            {
                {
                    return this._exceptionNotes_1;
                }
            }

            set
            {
                _exceptionNotes_1 = value;
            }
        }

        /// <summary>
        /// Second ResolutionNotes value, stored in _resolutionNotes_1 and capped at 800 characters.
        /// </summary>
        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2
        {
            get
            {
                {
                    return this._resolutionNotes_1;
                }
            }

            set
            {
                _resolutionNotes_1 = value;
            }
        }

        public string SysDataSP
        {
            // The getter is private, so only Search reads the name; outside code can set it but
            // cannot read it back.
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        public string Search()
        {
            // Each conditional adds nothing when its property is null, so a blank form yields only
            // the two session parameters. An empty note string is not null and is still appended.
            // Start properties map to parameters ending in S, and end properties map to parameters
            // ending in E.
            return "Exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
                (EntryID_1 != null ? ", @EntryIDS=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString()) : "") + (EntryID_2 == null ? "" : ", @EntryIDE=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString())) + (StaffLoanRequestFK_1 == null ? "" : ", @StaffLoanRequestFKS=" + ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestFK_1.ToString())) + (StaffLoanRequestFK_2 == null ? "" : ", @StaffLoanRequestFKE=" + ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestFK_2.ToString())) + (ExceptionTypeFK_1 == null ? "" : ", @ExceptionTypeFKS=" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_1.ToString())) + (ExceptionTypeFK_2 == null ? "" : ", @ExceptionTypeFKE=" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_2.ToString())) + (DateRaised_1 == null ? "" : ", @DateRaisedS=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_1))) + (DateRaised_2 == null ? "" : ", @DateRaisedE=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_2))) + (DateResolved_1 == null ? "" : ", @DateResolvedS=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_1))) + (DateResolved_2 == null ? "" : ", @DateResolvedE=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_2))) + (ExceptionNotes_1 == null ? "" : ", @ExceptionNotes=" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionNotes_1, false)) + (ResolutionNotes_1 == null ? "" : ", @ResolutionNotes=" + ErpWeb.Services.MyCode.Utils.valNull(ResolutionNotes_1, false));
        }
    }
}
