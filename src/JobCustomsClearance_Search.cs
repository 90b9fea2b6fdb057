/*
 * Holds the criteria for a customs clearance search and turns them into a single command string.
 * Each searchable field comes as a pair: the _1 property is the start value and the _2 property
 * the end value. Validation attributes check each value's format or length. For every pair except
 * Reference and Notes, they also check that the end is not below the start. Search then reads the
 * values, adds the user and session values from session state, and joins them after the SysDataSP
 * prefix. It writes one name=value line for each supplied field and leaves out fields that are
 * null.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobCustomsClearance_Search
    {
        /// <summary>
        /// Prefix placed at the very start of the string Search returns, with the header and every
        /// criteria line appended after it. Changing this default changes the head of every search
        /// command.
        /// </summary>
        private string _SysDataSP = "SysData:Stored";
        /// <summary>
        /// The Bind attribute on the class excludes this property from model binding, so a posted
        /// form field with this name does not replace the default. Code can still assign it through
        /// the public setter. The getter is private, so only members of this class, such as Search,
        /// can read it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        /// <summary>
        /// Start value of the EntryID range. The pattern is checked against the number's text, so a
        /// negative value such as -5 fails with the numbers-only message, while null passes. Only a
        /// non-null value becomes a line in Search's output.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? JobFK_1 { get; set; }

        [Display(Name = "ClearancePortFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ClearancePortFK_1 { get; set; }

        [Display(Name = "ClearingAgent")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ClearingAgent_1 { get; set; }

        /// <summary>
        /// Declared as Int16, unlike the other whole-number criteria, so it holds at most 32767. A
        /// larger posted weight cannot be bound into this property.
        /// </summary>
        [Display(Name = "GoodsWeightKg")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? GoodsWeightKg_1 { get; set; }

        /// <summary>
        /// Decimal start value with no numbers-only pattern, so fractions are allowed. It is shown
        /// with two decimals, also in edit mode, and Search writes it using the invariant culture.
        /// </summary>
        [Display(Name = "GoodsValue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? GoodsValue_1 { get; set; }

        [Display(Name = "GoodsCurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? GoodsCurrencyFK_1 { get; set; }

        [Display(Name = "ShippedFrom")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ShippedFrom_1 { get; set; }

        /// <summary>
        /// Same handling as GoodsValue_1: two-decimal display, no pattern check, and
        /// invariant-culture text in Search.
        /// </summary>
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Shown and edited in the dd-MMM-yyyy pattern. The text Search writes comes from
        /// MyCode.Utils.ToDateString, not from this display pattern.
        /// </summary>
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TransDate_1 { get; set; }

        /// <summary>
        /// Text criteria carry only a length limit, here 50 characters. Unlike the numeric and date
        /// pairs, the two Reference properties have no comparison between them.
        /// </summary>
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public String Reference_1 { get; set; }

        /// <summary>
        /// Allows up to 800 characters and, like Reference, has no start/end comparison.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public String Notes_1 { get; set; }

        [Display(Name = "GoodsReceivedNotesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? GoodsReceivedNotesFK_1 { get; set; }

        [Display(Name = "CostAllocation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CostAllocation_1 { get; set; }

        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ItemCount_1 { get; set; }

        /// <summary>
        /// End value of the EntryID range. GenericCompare is configured to require EntryID_2 &gt;=
        /// EntryID_1 and report the end-value message otherwise. For example, a start of 10 with an
        /// end of 4 breaks that rule, while 10 with 10 meets it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 { get; set; }

        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? JobFK_2 { get; set; }

        [Display(Name = "ClearancePortFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ClearancePortFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? ClearancePortFK_2 { get; set; }

        [Display(Name = "ClearingAgent")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ClearingAgent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? ClearingAgent_2 { get; set; }

        /// <summary>
        /// End weight, also Int16 and so limited to 32767, compared against GoodsWeightKg_1 with
        /// the greater-than-or-equal check.
        /// </summary>
        [Display(Name = "GoodsWeightKg")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GoodsWeightKg_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int16? GoodsWeightKg_2 { get; set; }

        /// <summary>
        /// Decimal end value compared against GoodsValue_1. It has no numbers-only pattern, so
        /// fractional input such as 99.50 is accepted.
        /// </summary>
        [Display(Name = "GoodsValue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "GoodsValue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? GoodsValue_2 { get; set; }

        [Display(Name = "GoodsCurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GoodsCurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? GoodsCurrencyFK_2 { get; set; }

        [Display(Name = "ShippedFrom")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ShippedFrom_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? ShippedFrom_2 { get; set; }

        /// <summary>
        /// Compared against Amount_1 the same way as the other decimal pair.
        /// </summary>
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? CurrencyFK_2 { get; set; }

        /// <summary>
        /// End date compared against TransDate_1 with the same greater-than-or-equal check used for
        /// the numeric pairs.
        /// </summary>
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransDate_2 { get; set; }

        /// <summary>
        /// Validated only for length. Search writes it as its own Reference_2 line whenever it is
        /// not null.
        /// </summary>
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public String Reference_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public String Notes_2 { get; set; }

        [Display(Name = "GoodsReceivedNotesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GoodsReceivedNotesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? GoodsReceivedNotesFK_2 { get; set; }

        [Display(Name = "CostAllocation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? CostAllocation_2 { get; set; }

        /// <summary>
        /// Last criteria pair, so its line, when present, ends the string Search returns.
        /// </summary>
        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? ItemCount_2 { get; set; }

        /// <summary>
        /// Builds the search command from the current property values and session state. Search
        /// does not evaluate the attributes above, so its output reflects whatever values are set,
        /// whether or not they passed validation. The result starts with the SysDataSP prefix,
        /// IUD_ID=3 and the user and session values. After that comes one line per non-null
        /// criterion, always in the order _1 then _2 for each field.
        /// </summary>
        public string Search()
        {
            // The prefix is followed directly by IUD_ID=3 with no separator, and the header parts
            // are joined by commas. Each criterion adds nothing when null; otherwise it adds a
            // newline, its name, and the valNull result. For example, with EntryID_1 = 5,
            // EntryID_2 = 9 and everything else null, the header is followed by a line
            // "EntryID_1=" plus valNull("5", isNumeric: true), then a line "EntryID_2=" plus
            // valNull("9", isNumeric: true). Decimals use the invariant culture, so 1234.5 is
            // written with a dot whatever the current culture. Strings are tested only for null,
            // so an empty string still produces its line.
            return SysDataSP + "IUD_ID=3, UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
    (!EntryID_1.HasValue ? "" : "\nEntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), isNumeric: true)) +
    (!EntryID_2.HasValue ? "" : "\nEntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), isNumeric: true)) +
    (!JobFK_1.HasValue ? "" : "\nJobFK_1=" + MyCode.Utils.valNull(JobFK_1.ToString(), isNumeric: true)) +
    (!JobFK_2.HasValue ? "" : "\nJobFK_2=" + MyCode.Utils.valNull(JobFK_2.ToString(), isNumeric: true)) +
    (!ClearancePortFK_1.HasValue ? "" : "\nClearancePortFK_1=" + MyCode.Utils.valNull(ClearancePortFK_1.ToString(), isNumeric: true)) +
    (!ClearancePortFK_2.HasValue ? "" : "\nClearancePortFK_2=" + MyCode.Utils.valNull(ClearancePortFK_2.ToString(), isNumeric: true)) +
    (!ClearingAgent_1.HasValue ? "" : "\nClearingAgent_1=" + MyCode.Utils.valNull(ClearingAgent_1.ToString(), isNumeric: true)) +
    (!ClearingAgent_2.HasValue ? "" : "\nClearingAgent_2=" + MyCode.Utils.valNull(ClearingAgent_2.ToString(), isNumeric: true)) +
    (!GoodsWeightKg_1.HasValue ? "" : "\nGoodsWeightKg_1=" + MyCode.Utils.valNull(GoodsWeightKg_1.ToString(), isNumeric: true)) +
    (!GoodsWeightKg_2.HasValue ? "" : "\nGoodsWeightKg_2=" + MyCode.Utils.valNull(GoodsWeightKg_2.ToString(), isNumeric: true)) +
    (!GoodsValue_1.HasValue ? "" : "\nGoodsValue_1=" + MyCode.Utils.valNull(GoodsValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
    (!GoodsValue_2.HasValue ? "" : "\nGoodsValue_2=" + MyCode.Utils.valNull(GoodsValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
    (!GoodsCurrencyFK_1.HasValue ? "" : "\nGoodsCurrencyFK_1=" + MyCode.Utils.valNull(GoodsCurrencyFK_1.ToString(), isNumeric: true)) +
    (!GoodsCurrencyFK_2.HasValue ? "" : "\nGoodsCurrencyFK_2=" + MyCode.Utils.valNull(GoodsCurrencyFK_2.ToString(), isNumeric: true)) +
    (!ShippedFrom_1.HasValue ? "" : "\nShippedFrom_1=" + MyCode.Utils.valNull(ShippedFrom_1.ToString(), isNumeric: true)) +
    (!ShippedFrom_2.HasValue ? "" : "\nShippedFrom_2=" + MyCode.Utils.valNull(ShippedFrom_2.ToString(), isNumeric: true)) +
    (!Amount_1.HasValue ? "" : "\nAmount_1=" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
    (!Amount_2.HasValue ? "" : "\nAmount_2=" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
    (!CurrencyFK_1.HasValue ? "" : "\nCurrencyFK_1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), isNumeric: true)) +
    (!CurrencyFK_2.HasValue ? "" : "\nCurrencyFK_2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), isNumeric: true)) +
    (!TransDate_1.HasValue ? "" : "\nTransDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1))) +
    (!TransDate_2.HasValue ? "" : "\nTransDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2))) +
    (Reference_1 == null ? "" : "\nReference_1=" + MyCode.Utils.valNull(Reference_1)) +
    (Reference_2 == null ? "" : "\nReference_2=" + MyCode.Utils.valNull(Reference_2)) +
    (Notes_1 == null ? "" : "\nNotes_1=" + MyCode.Utils.valNull(Notes_1)) +
    (Notes_2 == null ? "" : "\nNotes_2=" + MyCode.Utils.valNull(Notes_2)) +
    (!GoodsReceivedNotesFK_1.HasValue ? "" : "\nGoodsReceivedNotesFK_1=" + MyCode.Utils.valNull(GoodsReceivedNotesFK_1.ToString(), isNumeric: true)) +
    (!GoodsReceivedNotesFK_2.HasValue ? "" : "\nGoodsReceivedNotesFK_2=" + MyCode.Utils.valNull(GoodsReceivedNotesFK_2.ToString(), isNumeric: true)) +
    (!CostAllocation_1.HasValue ? "" : "\nCostAllocation_1=" + MyCode.Utils.valNull(CostAllocation_1.ToString(), isNumeric: true)) +
    (!CostAllocation_2.HasValue ? "" : "\nCostAllocation_2=" + MyCode.Utils.valNull(CostAllocation_2.ToString(), isNumeric: true)) +
    (!ItemCount_1.HasValue ? "" : "\nItemCount_1=" + MyCode.Utils.valNull(ItemCount_1.ToString(), isNumeric: true)) +
    (!ItemCount_2.HasValue ? "" : "\nItemCount_2=" + MyCode.Utils.valNull(ItemCount_2.ToString(), isNumeric: true))
    ;
        }
    }
}
