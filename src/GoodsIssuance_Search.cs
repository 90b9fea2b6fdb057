/*
 * Holds the filters of a goods-issuance search form and turns them into the text of a
 * stored-procedure call. Each searchable column has a pair of nullable properties. The _1 property
 * feeds a @...Compare parameter and the _2 property feeds a @...Range parameter, and each _2
 * property is tied to its _1 partner by a GenericCompare attribute. MVC model binding fills the
 * properties from the request and the data-annotation attributes validate them. Search then reads
 * the current values together with two session values and returns one string. A null property adds
 * nothing to that string, so with every filter null the call carries only @EntryID and @SessionID.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so a request field of that name cannot replace the
    /// procedure name that Search writes at the start of its result. Only code that assigns the
    /// property changes it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class GoodsIssuance_Search 
    {

        /// <summary>
        /// RegularExpressionAttribute checks the bound number as text and treats null as valid, so
        /// a blank box passes. A value of -3 fails because its text "-3" has a minus sign that
        /// ^\d+$ does not allow, and the same holds for every integer filter below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? EntryID_1 {get;set;}

        [Display(Name = "GoodsReceivedNotesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? GoodsReceivedNotesFK_1 {get;set;}

        /// <summary>
        /// Dates show as a two-digit day, the month abbreviation of the current culture and a
        /// four-digit year. ApplyFormatInEditMode makes the edit field show that same text, so it
        /// is also what gets posted back.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "IssuanceDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? IssuanceDate_1 {get;set;}

        [Display(Name = "QuantityIssued")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? QuantityIssued_1 {get;set;}
        
        /// <summary>
        /// The 0.0000 format always prints four decimals, so 2.5 is shown as 2.5000 with the
        /// culture's decimal separator. Search does not use this format and sends the decimal in
        /// invariant culture instead.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "PercentMarkup")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)] 
        public decimal? PercentMarkup_1 {get;set;}
        
        [DataType(DataType.Currency)]
        [Display(Name = "PercentDiscount")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)] 
        public decimal? PercentDiscount_1 {get;set;}
        
        /// <summary>
        /// FixedPrice uses two decimals, so 19.999 displays as 20.00. Because the edit field shows
        /// that same text, a round trip through the form posts back 20.00.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "FixedPrice")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)] 
        public decimal? FixedPrice_1 {get;set;}

        [Display(Name = "GoodsIssuanceAuthorisationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? GoodsIssuanceAuthorisationFK_1 {get;set;}

        [Display(Name = "IssuedTo")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? IssuedTo_1 {get;set;}

        [Display(Name = "IssuedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? IssuedBy_1 {get;set;}

        [DataType(DataType.Date)]
        [Display(Name = "ExpectedReturnDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? ExpectedReturnDate_1 {get;set;}

        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? JobFK_1 {get;set;}

        [Display(Name = "PostingChartCostFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? PostingChartCostFK_1 {get;set;}

        [Display(Name = "PostingChartMarkupFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? PostingChartMarkupFK_1 {get;set;}

        [Display(Name = "PostingChartDiscountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? PostingChartDiscountFK_1 {get;set;}
        
        /// <summary>
        /// MaxLength(150) rejects longer text and lets null through. Notes_1 reaches Search's
        /// output through ReplaceQuote, while the numeric filters go through valNull.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)] 
        public string Notes_1 {get;set;}
        
        /// <summary>
        /// IssuanceRef_1 takes the same path as Notes_1, with a 50-character limit.
        /// </summary>
        [Display(Name = "IssuanceRef")]
        [MaxLength(50)] 
        public string IssuanceRef_1 {get;set;}
        
        /// <summary>
        /// IssuanceCount is a short, so the bound value must fit in -32768..32767, and the regex
        /// further limits it to 0..32767.
        /// </summary>
        [Display(Name = "IssuanceCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public short? IssuanceCount_1 {get;set;}

        /// <summary>
        /// Each _2 property names its _1 partner in CompareToPropertyName with the
        /// GreaterThanOrEqual operator. Renaming either property means changing this string too, or
        /// the attribute points at a name that no longer exists.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 {get;set;}

        [Display(Name = "GoodsReceivedNotesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "GoodsReceivedNotesFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? GoodsReceivedNotesFK_2 {get;set;}

        /// <summary>
        /// The date pair uses the same _1/_2 link, but Search formats both ends with ToDateString
        /// rather than ToString.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "IssuanceDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IssuanceDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? IssuanceDate_2 {get;set;}

        [Display(Name = "QuantityIssued")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "QuantityIssued_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? QuantityIssued_2 {get;set;}

        [DataType(DataType.Currency)]
        [Display(Name = "PercentMarkup")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PercentMarkup_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PercentMarkup_2 {get;set;}

        [DataType(DataType.Currency)]
        [Display(Name = "PercentDiscount")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PercentDiscount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PercentDiscount_2 {get;set;}

        [DataType(DataType.Currency)]
        [Display(Name = "FixedPrice")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FixedPrice_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? FixedPrice_2 {get;set;}

        [Display(Name = "GoodsIssuanceAuthorisationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "GoodsIssuanceAuthorisationFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? GoodsIssuanceAuthorisationFK_2 {get;set;}

        [Display(Name = "IssuedTo")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IssuedTo_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IssuedTo_2 {get;set;}

        [Display(Name = "IssuedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IssuedBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IssuedBy_2 {get;set;}

        [DataType(DataType.Date)]
        [Display(Name = "ExpectedReturnDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExpectedReturnDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ExpectedReturnDate_2 {get;set;}

        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? JobFK_2 {get;set;}

        [Display(Name = "PostingChartCostFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PostingChartCostFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PostingChartCostFK_2 {get;set;}

        [Display(Name = "PostingChartMarkupFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PostingChartMarkupFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PostingChartMarkupFK_2 {get;set;}

        [Display(Name = "PostingChartDiscountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PostingChartDiscountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PostingChartDiscountFK_2 {get;set;}

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 {get;set;}

        [Display(Name = "IssuanceRef")]
        [MaxLength(50)]
        public string IssuanceRef_2 {get;set;}

        /// <summary>
        /// IssuanceCount_2 is the last filter Search appends, so its segment is followed by the
        /// closing quote that ends the call text.
        /// </summary>
        [Display(Name = "IssuanceCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IssuanceCount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public short? IssuanceCount_2 {get;set;}
        
        /// <summary>
        /// Default procedure name. Search writes it first, followed by a space, a line break and
        /// the parameter list.
        /// </summary>
        private string _sysDataSP = "pr_GoodsIssuance_Search";
        /// <summary>
        /// The setter is public but the getter is private, so callers can swap the procedure name
        /// while only Search reads it back.
        /// </summary>
        public string SysDataSP
        {
            set { _sysDataSP = value; }
            private get { return _sysDataSP; }
        }
        
        public string Search()
        {
            // Example: with EntryID_1 = 5, FixedPrice_2 = 12.5 and every other filter null, the
            // result is the procedure name, then @EntryID = '<user>', @SessionID = '<session>',
            // @EntryIDCompare = N'<valNull result for "5">', @FixedPriceRange = N'<valNull result
            // for "12.5">'. The last quote comes from the final "'". Decimals use invariant
            // culture, so 12.5 becomes "12.5" even under a thread culture whose decimal separator
            // is a comma.
            return SysDataSP + @" 
  @EntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
  "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) 
    + (EntryID_1 == null ? "" : "', @EntryIDCompare = N'" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) 
    + (EntryID_2 == null ? "" : "', @EntryIDRange = N'" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) 
    + (GoodsReceivedNotesFK_1 == null ? "" : "', @GoodsReceivedNotesFKCompare = N'" + MyCode.Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true)) 
    + (GoodsReceivedNotesFK_2 == null ? "" : "', @GoodsReceivedNotesFKRange = N'" + MyCode.Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true)) 
    + (IssuanceDate_1 == null ? "" : "', @IssuanceDateCompare = N'" + MyCode.Utils.ToDateString(IssuanceDate_1)) 
    + (IssuanceDate_2 == null ? "" : "', @IssuanceDateRange = N'" + MyCode.Utils.ToDateString(IssuanceDate_2)) 
    + (QuantityIssued_1 == null ? "" : "', @QuantityIssuedCompare = N'" + MyCode.Utils.valNull(QuantityIssued_1.ToString(), true)) 
    + (QuantityIssued_2 == null ? "" : "', @QuantityIssuedRange = N'" + MyCode.Utils.valNull(QuantityIssued_2.ToString(), true)) 
    + (PercentMarkup_1 == null ? "" : "', @PercentMarkupCompare = N'" + MyCode.Utils.valNull(PercentMarkup_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
    + (PercentMarkup_2 == null ? "" : "', @PercentMarkupRange = N'" + MyCode.Utils.valNull(PercentMarkup_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
    + (PercentDiscount_1 == null ? "" : "', @PercentDiscountCompare = N'" + MyCode.Utils.valNull(PercentDiscount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
    + (PercentDiscount_2 == null ? "" : "', @PercentDiscountRange = N'" + MyCode.Utils.valNull(PercentDiscount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
    + (FixedPrice_1 == null ? "" : "', @FixedPriceCompare = N'" + MyCode.Utils.valNull(FixedPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
    + (FixedPrice_2 == null ? "" : "', @FixedPriceRange = N'" + MyCode.Utils.valNull(FixedPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
    + (GoodsIssuanceAuthorisationFK_1 == null ? "" : "', @GoodsIssuanceAuthorisationFKCompare = N'" + MyCode.Utils.valNull(GoodsIssuanceAuthorisationFK_1.ToString(), true)) 
    + (GoodsIssuanceAuthorisationFK_2 == null ? "" : "', @GoodsIssuanceAuthorisationFKRange = N'" + MyCode.Utils.valNull(GoodsIssuanceAuthorisationFK_2.ToString(), true)) 
    + (IssuedTo_1 == null ? "" : "', @IssuedToCompare = N'" + MyCode.Utils.valNull(IssuedTo_1.ToString(), true)) 
    + (IssuedTo_2 == null ? "" : "', @IssuedToRange = N'" + MyCode.Utils.valNull(IssuedTo_2.ToString(), true)) 
    + (IssuedBy_1 == null ? "" : "', @IssuedByCompare = N'" + MyCode.Utils.valNull(IssuedBy_1.ToString(), true)) 
    + (IssuedBy_2 == null ? "" : "', @IssuedByRange = N'" + MyCode.Utils.valNull(IssuedBy_2.ToString(), true)) 
    + (ExpectedReturnDate_1 == null ? "" : "', @ExpectedReturnDateCompare = N'" + MyCode.Utils.ToDateString(ExpectedReturnDate_1)) 
    + (ExpectedReturnDate_2 == null ? "" : "', @ExpectedReturnDateRange = N'" + MyCode.Utils.ToDateString(ExpectedReturnDate_2)) 
    + (JobFK_1 == null ? "" : "', @JobFKCompare = N'" + MyCode.Utils.valNull(JobFK_1.ToString(), true)) 
    + (JobFK_2 == null ? "" : "', @JobFKRange = N'" + MyCode.Utils.valNull(JobFK_2.ToString(), true)) 
    + (PostingChartCostFK_1 == null ? "" : "', @PostingChartCostFKCompare = N'" + MyCode.Utils.valNull(PostingChartCostFK_1.ToString(), true)) 
    + (PostingChartCostFK_2 == null ? "" : "', @PostingChartCostFKRange = N'" + MyCode.Utils.valNull(PostingChartCostFK_2.ToString(), true)) 
    + (PostingChartMarkupFK_1 == null ? "" : "', @PostingChartMarkupFKCompare = N'" + MyCode.Utils.valNull(PostingChartMarkupFK_1.ToString(), true)) 
    + (PostingChartMarkupFK_2 == null ? "" : "', @PostingChartMarkupFKRange = N'" + MyCode.Utils.valNull(PostingChartMarkupFK_2.ToString(), true)) 
    + (PostingChartDiscountFK_1 == null ? "" : "', @PostingChartDiscountFKCompare = N'" + MyCode.Utils.valNull(PostingChartDiscountFK_1.ToString(), true)) 
    + (PostingChartDiscountFK_2 == null ? "" : "', @PostingChartDiscountFKRange = N'" + MyCode.Utils.valNull(PostingChartDiscountFK_2.ToString(), true)) 
    + (Notes_1 == null ? "" : "', @NotesCompare = N'" + MyCode.Utils.ReplaceQuote(Notes_1)) 
    + (IssuanceRef_1 == null ? "" : "', @IssuanceRefCompare = N'" + MyCode.Utils.ReplaceQuote(IssuanceRef_1)) 
    + (IssuanceCount_1 == null ? "" : "', @IssuanceCountCompare = N'" + MyCode.Utils.valNull(IssuanceCount_1.ToString(), true)) 
    + (IssuanceCount_2 == null ? "" : "', @IssuanceCountRange = N'" + MyCode.Utils.valNull(IssuanceCount_2.ToString(), true)) + "'";
        }
    }
}
