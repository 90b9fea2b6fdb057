/*
 * Holds search criteria for invoice items and turns them into a stored-procedure call string. Most
 * criteria are nullable _1/_2 pairs, where _1 is the lower bound of a range and _2 the upper
 * bound, alongside text and flag filters. Model binding fills the public properties from a
 * request, and data annotations check digit-only numbers, text length and bound order. Search then
 * reads the properties together with the current session's user id and session id. Only non-null
 * criteria reach the command text, so an empty form yields a call carrying just the two session
 * arguments.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceItem_Search
    {
		/// <summary>
		/// Nullable, so a blank field means no lower bound. RegularExpressionAttribute lets null
		/// through and otherwise tests the invariant string form, so 42 passes while -42 fails
		/// because the minus sign is not a digit.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]

        public int? EntryID_1 { get; set; }
		
		/// <summary>
		/// Text filters are limited only by MaxLength; 250 characters is the most that passes
		/// validation before Search runs.
		/// </summary>
		[Display(Name = "InvoiceItemName")]
		[MaxLength(250)]
        public string InvoiceItemName_1 { get; set; }

        
		[Display(Name = "DetailSpecification")]
		[MaxLength(800)]
        public string DetailSpecification_1 { get; set; }
		
		/// <summary>
		/// The foreign-key and count filters from here on share the digits-only rule, and null
		/// means that bound is not applied.
		/// </summary>
		[Display(Name = "RevenueFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RevenueFK_1 { get; set; }
		
		[Display(Name = "ReOrderQuantity")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReOrderQuantity_1 { get; set; }
		
		[Display(Name = "UnitsOfMeasureFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK_1 { get; set; }
		
		[Display(Name = "InvoiceItemCategoryFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceItemCategoryFK_1 { get; set; }
		
		/// <summary>
		/// Three-state flag: null leaves the filter out of the command, while true or false is sent
		/// as the text bool.ToString gives, "True" or "False".
		/// </summary>
		[Display(Name = "IsDeduction")]

        public bool? IsDeduction_1 { get; set; }
		
		[Display(Name = "PostingChartFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }
		
		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }
		
		[Display(Name = "DueDays")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DueDays_1 { get; set; }
		
		[Display(Name = "DepartmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1 { get; set; }
		
		[Display(Name = "BelongsTo")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BelongsTo_1 { get; set; }
		
		/// <summary>
		/// The four-decimal format renders 0.125 as 0.1250, and ApplyFormatInEditMode keeps that
		/// form in edit inputs too, so a value shows the same digits when displayed and when
		/// edited.
		/// </summary>
		[Display(Name = "ParentDiscountRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        public decimal? ParentDiscountRate_1 { get; set; }
		
		/// <summary>
		/// Two-decimal format: 12.5 shows as 12.50 in both display and edit mode.
		/// </summary>
		[Display(Name = "MinDiscountAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        public decimal? MinDiscountAmount_1 { get; set; }
		
		[Display(Name = "MinDiscountQuantity")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinDiscountQuantity_1 { get; set; }
		
		/// <summary>
		/// Upper bound of the EntryID range. GenericCompare is configured to compare it against
		/// EntryID_1 with GreaterThanOrEqual, so start 10 and end 5 gets the end-before-start
		/// message while 5 and 10 pass. Each later numeric _2 property repeats this pattern against
		/// its own _1 partner.
		/// </summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

		
		[Display(Name = "InvoiceItemName")]
		[MaxLength(250)]
        public string InvoiceItemName_2 { get; set; }

        
		[Display(Name = "DetailSpecification")]
		[MaxLength(800)]
        public string DetailSpecification_2 { get; set; }

		
		[Display(Name = "RevenueFK")]
		[GenericCompare(CompareToPropertyName = "RevenueFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RevenueFK_2 { get; set; }
		
		[Display(Name = "ReOrderQuantity")]
		[GenericCompare(CompareToPropertyName = "ReOrderQuantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReOrderQuantity_2 { get; set; }
		
		[Display(Name = "UnitsOfMeasureFK")]
		[GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK_2 { get; set; }
		
		[Display(Name = "InvoiceItemCategoryFK")]
		[GenericCompare(CompareToPropertyName = "InvoiceItemCategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceItemCategoryFK_2 { get; set; }

		
		[Display(Name = "IsDeduction")]

        public bool? IsDeduction_2 { get; set; }
		
		[Display(Name = "PostingChartFK")]
		[GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_2 { get; set; }
		
		[Display(Name = "ParentFK")]
		[GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_2 { get; set; }
		
		[Display(Name = "DueDays")]
		[GenericCompare(CompareToPropertyName = "DueDays_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DueDays_2 { get; set; }
		
		[Display(Name = "DepartmentFK")]
		[GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_2 { get; set; }
		
		[Display(Name = "BelongsTo")]
		[GenericCompare(CompareToPropertyName = "BelongsTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BelongsTo_2 { get; set; }
		
		/// <summary>
		/// Uses the same display format as its _1 partner so both ends of the range look alike, and
		/// is compared against ParentDiscountRate_1 in the same way as the integer pairs.
		/// </summary>
		[Display(Name = "ParentDiscountRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "ParentDiscountRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParentDiscountRate_2 { get; set; }
		
		[Display(Name = "MinDiscountAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "MinDiscountAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? MinDiscountAmount_2 { get; set; }
		
		[Display(Name = "MinDiscountQuantity")]
		[GenericCompare(CompareToPropertyName = "MinDiscountQuantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinDiscountQuantity_2 { get; set; }
        /// <summary>
        /// Default procedure name used by Search. Code may replace it through the setter, but the
        /// Bind exclusion on the class keeps posted form data from setting it.
        /// </summary>
        string _sysdataSP = "Invoicing.dbo.InvoiceItem_Search";
        public string SysDataSP
        {
            // Private getter: outside code can set the procedure name but cannot read it back.
            private get { return _sysdataSP; }
            set { _sysdataSP = value; }
        }
        public string Search()
        {

            // Decimals are formatted with CultureInfo.InvariantCulture so the separator is always
            // a dot; under a culture that writes 1.5 as "1,5", the comma would look like another
            // parameter separator in the command text. Integer and bool values use plain ToString.
            return
                         $"Exec " +
                        $"{SysDataSP}" +
                        $" @AuthUser=" +
                        $"{Utils.GetSessionValue(Sessions.UserEntryID)}" +
                        $", @AuthKey=" +
                        $"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
						$"{(EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))}" +
                        $"{(EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))}" +
						$"{(InvoiceItemName_1 == null ? "" : ", @InvoiceItemName_1=" + Utils.valNull(InvoiceItemName_1, false))}" +
						$"{(DetailSpecification_1 == null ? "" : ", @DetailSpecification_1=" + Utils.valNull(DetailSpecification_1, false))}" +
						$"{(RevenueFK_1 == null ? "" : ", @RevenueFK_1=" + Utils.valNull(RevenueFK_1.ToString(), true))}" +
                        $"{(RevenueFK_2 == null ? "" : ", @RevenueFK_2=" + Utils.valNull(RevenueFK_2.ToString(), true))}" +
						$"{(ReOrderQuantity_1 == null ? "" : ", @ReOrderQuantity_1=" + Utils.valNull(ReOrderQuantity_1.ToString(), true))}" +
                        $"{(ReOrderQuantity_2 == null ? "" : ", @ReOrderQuantity_2=" + Utils.valNull(ReOrderQuantity_2.ToString(), true))}" +
						$"{(UnitsOfMeasureFK_1 == null ? "" : ", @UnitsOfMeasureFK_1=" + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true))}" +
                        $"{(UnitsOfMeasureFK_2 == null ? "" : ", @UnitsOfMeasureFK_2=" + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true))}" +
						$"{(InvoiceItemCategoryFK_1 == null ? "" : ", @InvoiceItemCategoryFK_1=" + Utils.valNull(InvoiceItemCategoryFK_1.ToString(), true))}" +
                        $"{(InvoiceItemCategoryFK_2 == null ? "" : ", @InvoiceItemCategoryFK_2=" + Utils.valNull(InvoiceItemCategoryFK_2.ToString(), true))}" +
						$"{(IsDeduction_1 == null ? "" : ", @IsDeduction_1=" + Utils.valNull(IsDeduction_1.ToString(), true))}" +
						$"{(PostingChartFK_1 == null ? "" : ", @PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true))}" +
                        $"{(PostingChartFK_2 == null ? "" : ", @PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true))}" +
						$"{(ParentFK_1 == null ? "" : ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true))}" +
                        $"{(ParentFK_2 == null ? "" : ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true))}" +
						$"{(DueDays_1 == null ? "" : ", @DueDays_1=" + Utils.valNull(DueDays_1.ToString(), true))}" +
                        $"{(DueDays_2 == null ? "" : ", @DueDays_2=" + Utils.valNull(DueDays_2.ToString(), true))}" +
						$"{(DepartmentFK_1 == null ? "" : ", @DepartmentFK_1=" + Utils.valNull(DepartmentFK_1.ToString(), true))}" +
                        $"{(DepartmentFK_2 == null ? "" : ", @DepartmentFK_2=" + Utils.valNull(DepartmentFK_2.ToString(), true))}" +
						$"{(BelongsTo_1 == null ? "" : ", @BelongsTo_1=" + Utils.valNull(BelongsTo_1.ToString(), true))}" +
                        $"{(BelongsTo_2 == null ? "" : ", @BelongsTo_2=" + Utils.valNull(BelongsTo_2.ToString(), true))}" +
						$"{(ParentDiscountRate_1 == null ? "" : ", @ParentDiscountRate_1=" + Utils.valNull(ParentDiscountRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
                        $"{(ParentDiscountRate_2 == null ? "" : ", @ParentDiscountRate_2=" + Utils.valNull(ParentDiscountRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
						$"{(MinDiscountAmount_1 == null ? "" : ", @MinDiscountAmount_1=" + Utils.valNull(MinDiscountAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
                        $"{(MinDiscountAmount_2 == null ? "" : ", @MinDiscountAmount_2=" + Utils.valNull(MinDiscountAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
						$"{(MinDiscountQuantity_1 == null ? "" : ", @MinDiscountQuantity_1=" + Utils.valNull(MinDiscountQuantity_1.ToString(), true))}" +
                        $"{(MinDiscountQuantity_2 == null ? "" : ", @MinDiscountQuantity_2=" + Utils.valNull(MinDiscountQuantity_2.ToString(), true))}";
        }
    }
}
