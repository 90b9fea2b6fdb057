/*
 * Holds the filter values of a driving-license search form and builds one single-line T-SQL EXEC
 * statement from them. Each filter is a plain property over its own private field, in a _1 start
 * and _2 end pair. Data annotations validate the values after model binding, and GenericCompare
 * checks every numeric and date _2 against its _1. Search puts the session's user and session IDs
 * first and then adds a named parameter for each filter that holds a value. The procedure name is
 * stored in a field that callers can replace through the write-only SysDataSP property but cannot
 * read.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobDrivingLicense_Search
    {
        /// <summary>
        /// Backing fields for the range starts. Each is read and written only through its matching
        /// property, which adds no checks of its own, so validation comes only from the attributes.
        /// </summary>
        private int? _EntryID_1;

        private int? _JobFK_1;

        private int? _DrivingLicenseFK_1;

        private decimal? _Amount_1;

        private int? _CurrencyFK_1;

        private System.DateTime? _TransDate_1;

        private string _Reference_1;

        private string _Notes_1;

        private int? _CostAllocation_1;

        private int? _ItemCount_1;

        /// <summary>
        /// Backing fields for the range ends, paired by name with the start fields above.
        /// </summary>
        private int? _EntryID_2;

        private int? _JobFK_2;

        private int? _DrivingLicenseFK_2;

        private decimal? _Amount_2;

        private int? _CurrencyFK_2;

        private System.DateTime? _TransDate_2;

        private string _Reference_2;

        private string _Notes_2;

        private int? _CostAllocation_2;

        private int? _ItemCount_2;

        /// <summary>
        /// Default procedure name, written in square brackets as a T-SQL identifier; Search inserts
        /// it unchanged after EXEC.
        /// </summary>
        private string _sysDataSP = "[spJobDrivingLicense_Search]";

        /// <summary>
        /// Every field starts out null, so a new instance adds no optional parameters in Search
        /// until its properties are set.
        /// </summary>
        public JobDrivingLicense_Search()
        {
        }

        /// <summary>
        /// The pattern is matched against the number's text, so a negative value like -3 fails on
        /// its minus sign; null passes and keeps the filter out of Search.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1
        {
            get { return _JobFK_1; }
            set { _JobFK_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "DrivingLicenseFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DrivingLicenseFK_1
        {
            get { return _DrivingLicenseFK_1; }
            set { _DrivingLicenseFK_1 = value; }
        }

        /// <summary>
        /// Displayed with two decimals, so 7.5 shows as 7.50, and ApplyFormatInEditMode keeps that
        /// format while editing.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1
        {
            get { return _Amount_1; }
            set { _Amount_1 = value; }
        }

        /// <summary>
        /// Holds a key value, so only non-negative whole numbers pass the pattern check.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
        {
            get { return _CurrencyFK_1; }
            set { _CurrencyFK_1 = value; }
        }

        /// <summary>
        /// Shown and edited as day, abbreviated month name and four-digit year; Search passes the
        /// value on through Utils.ToDateString.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? TransDate_1
        {
            get { return _TransDate_1; }
            set { _TransDate_1 = value; }
        }

        /// <summary>
        /// Capped at 50 characters by validation. Search checks only for null, so an empty string
        /// is still passed as a parameter.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Reference")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string Reference_1
        {
            get { return _Reference_1; }
            set { _Reference_1 = value; }
        }

        /// <summary>
        /// Capped at 800 characters; as with Reference_1, only a null value keeps it out of Search.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }

        /// <summary>
        /// Same numeric pattern check as the key fields; a value of 0 passes because it is still
        /// all digits.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "CostAllocation")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1
        {
            get { return _CostAllocation_1; }
            set { _CostAllocation_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "ItemCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1
        {
            get { return _ItemCount_1; }
            set { _ItemCount_1 = value; }
        }

        /// <summary>
        /// GenericCompare with GreaterThanOrEqual against EntryID_1: a start of 100 and an end of
        /// 99 shows the error message, while equal ends pass. Each numeric and date _2 below uses
        /// the same rule against its own _1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? JobFK_2
        {
            get { return _JobFK_2; }
            set { _JobFK_2 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "DrivingLicenseFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DrivingLicenseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DrivingLicenseFK_2
        {
            get { return _DrivingLicenseFK_2; }
            set { _DrivingLicenseFK_2 = value; }
        }

        /// <summary>
        /// Must be at least Amount_1 under the same comparison, so 10.00 to 9.99 is rejected and
        /// 10.00 to 10.00 is accepted.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2
        {
            get { return _Amount_2; }
            set { _Amount_2 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2
        {
            get { return _CurrencyFK_2; }
            set { _CurrencyFK_2 = value; }
        }

        /// <summary>
        /// Compared with TransDate_1 in the same way, so a single-day range passes when both dates
        /// are equal.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? TransDate_2
        {
            get { return _TransDate_2; }
            set { _TransDate_2 = value; }
        }

        /// <summary>
        /// Has only the length cap; unlike the numeric and date ends, it carries no comparison rule
        /// against Reference_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Reference")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string Reference_2
        {
            get { return _Reference_2; }
            set { _Reference_2 = value; }
        }

        /// <summary>
        /// Has only the 800-character cap and no comparison rule against Notes_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "CostAllocation")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CostAllocation_2
        {
            get { return _CostAllocation_2; }
            set { _CostAllocation_2 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "ItemCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ItemCount_2
        {
            get { return _ItemCount_2; }
            set { _ItemCount_2 = value; }
        }

        /// <summary>
        /// The public setter lets a caller swap in another procedure, and the private getter means
        /// only Search reads it. The Bind attribute on the class stops model binding from setting
        /// it from a request.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Generates a procedure to be executed for record(s) search.
        /// </summary>
        /// <returns>generated procedure</returns>
        public string Search()
        {
            // Two fixed parts always come first: @EntryID from the user session value, and
            // @SessionID wrapped by SingleQuotesExceptNull. Because of that, each optional part
            // can begin with a comma. Numbers and dates are tested with HasValue and text with a
            // null check. Amounts go through the invariant culture, so 12.5 stays 12.5 and does
            // not become 12,5, which would put an extra comma in the list. With only JobFK_1 set
            // to 4, the result is one line with EXEC, the procedure name, @EntryID, @SessionID and
            // @JobFK_1.
            return
                $@"EXEC {SysDataSP}" +
                $" @EntryID = { ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) }" +
                $", @SessionID = { ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) }" +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (JobFK_1.HasValue ? ", @JobFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(JobFK_1.ToString(), true) : "") +
                (JobFK_2.HasValue ? ", @JobFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(JobFK_2.ToString(), true) : "") +
                (DrivingLicenseFK_1.HasValue ? ", @DrivingLicenseFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DrivingLicenseFK_1.ToString(), true) : "") +
                (DrivingLicenseFK_2.HasValue ? ", @DrivingLicenseFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DrivingLicenseFK_2.ToString(), true) : "") +
                (Amount_1.HasValue ? ", @Amount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (Amount_2.HasValue ? ", @Amount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (CurrencyFK_1.HasValue ? ", @CurrencyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) : "") +
                (CurrencyFK_2.HasValue ? ", @CurrencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) : "") +
                (TransDate_1.HasValue ? ", @TransDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)) : "") +
                (TransDate_2.HasValue ? ", @TransDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)) : "") +
                (Reference_1 != null ? ", @Reference_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Reference_1, false) : "") +
                (Notes_1 != null ? ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "") +
                (CostAllocation_1.HasValue ? ", @CostAllocation_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CostAllocation_1.ToString(), true) : "") +
                (CostAllocation_2.HasValue ? ", @CostAllocation_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CostAllocation_2.ToString(), true) : "") +
                (ItemCount_1.HasValue ? ", @ItemCount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ItemCount_1.ToString(), true) : "") +
                (ItemCount_2.HasValue ? ", @ItemCount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ItemCount_2.ToString(), true) : "") +
                "";
        }
    }
}
