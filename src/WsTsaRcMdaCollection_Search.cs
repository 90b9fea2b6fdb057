using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search criteria to support WS-TSA-RC-MDA-Collection
    /// </summary>
    public partial class WsTsaRcMdaCollection_Search
    {
        /// <summary>
        /// Start value to search between
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// End value to search between
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Start value to search between
        /// </summary>
        [Display(Name = "WsTsaRcMdaListFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsTsaRcMdaListFK_1 { get; set; }

        /// <summary>
        /// End value to search between
        /// </summary>
        [GenericCompare(CompareToPropertyName = "WsTsaRcMdaListFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsTsaRcMdaListFK")]
        public int? WsTsaRcMdaListFK_2 { get; set; }

        /// <summary>
        /// Start value to search between
        /// </summary>
        [Display(Name = "CollectionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CollectionTypeFK_1 { get; set; }

        /// <summary>
        /// End value to search between
        /// </summary>
        [Display(Name = "CollectionTypeFK")]
        [GenericCompare(CompareToPropertyName = "CollectionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CollectionTypeFK_2 { get; set; }

        /// <summary>
        /// Value to search within
        /// </summary>
        [Display(Name = "CollectionCode")]
        [MaxLength(25)]
        public string CollectionCode_1 { get; set; }

        /// <summary>
        /// Second value to search within
        /// </summary>
        [Display(Name = "CollectionCode")]
        [MaxLength(25)]
        public string CollectionCode_2 { get; set; }

        /// <summary>
        /// Start value to search between
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }

        /// <summary>
        /// End value to search between
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }

        /// <summary>
        /// Start value to search between
        /// </summary>
        [Display(Name = "Fee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Fee_1 { get; set; }

        /// <summary>
        /// End value to search between
        /// </summary>
        [Display(Name = "Fee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Fee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Fee_2 { get; set; }

        /// <summary>
        /// Start value to search between
        /// </summary>
        [Display(Name = "IsReversible")]
        public bool? IsReversible_1 { get; set; }

        /// <summary>
        /// End value to search between
        /// </summary>
        [Display(Name = "IsReversible")]
        public bool? IsReversible_2 { get; set; }

        /// <summary>
        /// Start value to search between
        /// </summary>
        [Display(Name = "BillItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_1 { get; set; }

        /// <summary>
        /// End value to search between
        /// </summary>
        [Display(Name = "BillItemFK")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_2 { get; set; }

        /// <summary>
        /// Public setter with a private getter: callers can point the search at another stored
        /// procedure, but only Search reads the name, as the value of the "search" parameter.
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaCollection.cs
        private string _SysDataSP = "AF_WsTsaRcMdaCollection";
        #endif
        /// <summary>
        /// Name of the database SP to call
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaCollection.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        /// <summary>
        /// Builds a URL parameter string from the current values
        /// </summary>
        public string Search()
        {
            // Each bound is appended only when it has a value, so a null start or end leaves that
            // side of the range open and an all-null search sends just the procedure and session
            // values. When no session value is present, both session parameters fall back to "0".
            // Amount and Fee go through decimal.ToString() with no culture, so their decimal
            // separator follows the current thread culture. CollectionCode_2 and IsReversible_2
            // are never sent here, so setting them has no effect on the string. Example: EntryID_1
            // = 10 and Amount_2 = 5.50, with all else null, yields "...&EntryID1=<valNull of
            // 10>&Amount2=<valNull of 5.50>".
            return "search"
                + "=" + SysDataSP
                + "&session_id=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&login="      + Utils.GetSessionValue(Sessions.SessionID,   "0")
                + (!EntryID_1.HasValue        ? "" : "&EntryID1="        + Utils.valNull(EntryID_1.ToString(),        true))
                + (!EntryID_2.HasValue        ? "" : "&EntryID2="        + Utils.valNull(EntryID_2.ToString(),        true))
                + (!WsTsaRcMdaListFK_1.HasValue ? "" : "&WsTsaRcMdaListFK1=" + Utils.valNull(WsTsaRcMdaListFK_1.ToString(), true))
                + (!WsTsaRcMdaListFK_2.HasValue ? "" : "&WsTsaRcMdaListFK2=" + Utils.valNull(WsTsaRcMdaListFK_2.ToString(), true))
                + (!CollectionTypeFK_1.HasValue ? "" : "&CollectionTypeFK1=" + Utils.valNull(CollectionTypeFK_1.ToString(), true))
                + (!CollectionTypeFK_2.HasValue ? "" : "&CollectionTypeFK2=" + Utils.valNull(CollectionTypeFK_2.ToString(), true))
                + (     CollectionCode_1 == null ? "" : "&CollectionCode1=" + Utils.valNull(CollectionCode_1,       false))
                + (!Amount_1.HasValue         ? "" : "&Amount1="         + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",         true))
                + (!Amount_2.HasValue         ? "" : "&Amount2="         + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",         true))
                + (!Fee_1.HasValue            ? "" : "&Fee1="            + Utils.valNull(Fee_1?.ToString(CultureInfo.InvariantCulture) ?? "",            true))
                + (!Fee_2.HasValue            ? "" : "&Fee2="            + Utils.valNull(Fee_2?.ToString(CultureInfo.InvariantCulture) ?? "",            true))
                + (!IsReversible_1.HasValue   ? "" : "&IsReversible1="     + Utils.valNull(IsReversible_1.ToString(),     true))
                + (!BillItemFK_1.HasValue      ? "" : "&BillItemFK1="      + Utils.valNull(BillItemFK_1.ToString(),      true))
                + (!BillItemFK_2.HasValue      ? "" : "&BillItemFK2="      + Utils.valNull(BillItemFK_2.ToString(),      true));
        }
    }
}
