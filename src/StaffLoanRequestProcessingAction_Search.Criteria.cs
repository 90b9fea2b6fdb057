/*
 * Holds start and end search criteria for staff loan request processing actions and turns them
 * into one command string. Columns come in pairs: _1 is the start and _2 the end, and each numeric
 * end is compared against its start during validation. Search reads SysDataSP and two session
 * lookups, then appends one fragment for each criterion that has a value, so unset criteria add
 * nothing. SysDataSP is excluded from MVC model binding, so posted form data cannot change it.
 */
namespace ErpWeb.Services.Models{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using System.Linq;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffLoanRequestProcessingAction_Search

    {

        /// <summary>
        /// Start bound. Null passes validation and leaves it out of Search. A set value must print
        /// as digits only, so 0 or 17 pass while -3 fails the pattern.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { get; set; }

        /// <summary>
        /// End bound, tied to EntryID_1 with GreaterThanOrEqual. Start 10 with end 10 meets the
        /// rule, and end 7 is the case its message describes. The same pairing repeats for each
        /// numeric column below.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]

        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]

        public int? ProcessingActionFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]

        public int? ProcessingActionFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]

        public int? ParentFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]

        public int? ParentFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]

        public int? ActionBy_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]

        public int? ActionBy_2 { get; set; }

        /// <summary>
        /// Free text of at most 500 characters. Search appends it whenever it is not null, so an
        /// empty string still adds a fragment.
        /// </summary>
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_1 { get; set; }

        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExpectedDuration")]

        public int? ExpectedDuration_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExpectedDuration")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]

        public int? ExpectedDuration_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]

        public int? DurationUnit_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]

        public int? DurationUnit_2 { get; set; }

        /// <summary>
        /// Stored as text of up to 10 characters rather than a number, so it has no digit pattern
        /// and no start/end comparison.
        /// </summary>
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_2 { get; set; }

        /// <summary>
        /// Nullable, so a search can leave the flag unset. When it is set, Search sends its
        /// ToString form, True or False.
        /// </summary>
        [Display(Name = "IsRequired")]

        public bool? IsRequired_1 { get; set; }

        [Display(Name = "IsRequired")]

        public bool? IsRequired_2 { get; set; }
        /// <summary>
        /// Default procedure text, taken at construction from the value returned by
        /// A.OTWB.B(602990). Each new instance starts with it until the setter replaces it.
        /// </summary>
        string sysDataSP = A.OTWB.B(602990);
        public string SysDataSP
        {
            // Only this class can read the value, so outside code can replace it but cannot read
            // it back.
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }


        /// <summary>
        /// Returns command text only and opens no connection. The criteria follow in a fixed order,
        /// from EntryID to IsRequired.
        /// </summary>
        public string Search()
        {
            // The first Append builds the header from A.OTWB.B values, SysDataSP and the two
            // session lookups. Each later Append adds an empty string when its property is unset,
            // so an instance with no criteria yields only the header. Numbers and the flag go
            // through valNull with true, text with false, and text counts as set even when empty.
            return new System.Text.StringBuilder()
                .Append(A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))).
                Append(!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)).
                Append(!EntryID_2.HasValue? "" : A.OTWB.B(16700)+ 
                ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)).Append(!ProcessingActionFK_1.HasValue? "" : A.OTWB.B(258966)+ 
                ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true)).Append(!ProcessingActionFK_2.HasValue? "" : A.OTWB.B(259019)+ 
                ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true)).Append(!ParentFK_1.HasValue? "" : A.OTWB.B(197817)+ 
                ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)).Append(!ParentFK_2.HasValue? "" : A.OTWB.B(197850)+ 
                ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)).Append(!ActionBy_1.HasValue? "" : A.OTWB.B(210667)+ 
                ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true)).Append(!ActionBy_2.HasValue? "" : A.OTWB.B(210700)+ 
                ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true)).Append(ActionRequired_1==null? "" : A.OTWB.B(259072)+ 
                ErpWeb.Services.MyCode.Utils.valNull(ActionRequired_1, false)).Append(!ExpectedDuration_1.HasValue? "" : A.OTWB.B(259117)+ 
                ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true)).Append(!ExpectedDuration_2.HasValue? "" : A.OTWB.B(259166)+ 
                ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true)).Append(!DurationUnit_1.HasValue? "" : A.OTWB.B(259215)+ 
                ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(), true)).Append(!DurationUnit_2.HasValue? "" : A.OTWB.B(259256)+ 
                ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(), true)).Append(SortOrder_1==null? "" : A.OTWB.B(259297)+ 
                ErpWeb.Services.MyCode.Utils.valNull(SortOrder_1, false)).Append(!IsRequired_1.HasValue? "" : A.OTWB.B(25044)+ 
                ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)).ToString();   }

    }
}
