/*
 * Holds the optional filter values for a billed vehicle item search, bound from a web form,
 * checked by data annotations, and turned by Search into the text of a stored procedure call. Most
 * filters come as a pair, where the _1 property is the start of a range and the _2 property, where
 * it carries GenericCompare, is the end, checked against its _1 partner. Search starts from
 * SysDataSP and adds the current user and session taken from session state. It then appends one
 * argument for each property that holds a value, in a fixed order, and adds nothing for a null
 * property. Search only builds and returns the text and runs nothing itself.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;
using System;
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// class to store search parameters BilledVehicleItem
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BilledVehicleItem_Search
    {
        /// <summary>
        /// Lower bound, or single value, of the EntryID filter, and null leaves it out of the text
        /// built by Search. The regular expression is matched against the value's text, so -3 fails
        /// because the pattern allows digits only. Null passes, since RegularExpressionAttribute
        /// treats an empty value as valid.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }

        /// <summary>
        /// Search places this right after the EntryID pair, so the position of its argument in the
        /// call depends on whether EntryID_1 and EntryID_2 were set.
        /// </summary>
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ParentFK_1 { get; set; }

        /// <summary>
        /// Key filter checked the same way as EntryID_1, with digits only and null meaning no
        /// filter.
        /// </summary>
        [Display(Name = "BilledVehicleClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BilledVehicleClassFK_1 { get; set; }

        /// <summary>
        /// Digits-only key filter, appended by Search after the BilledVehicleClassFK pair.
        /// </summary>
        [Display(Name = "BillGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BillGroupFK_1 { get; set; }

        /// <summary>
        /// Digits-only key filter, appended by Search after the BillGroupFK pair and before the
        /// date filters.
        /// </summary>
        [Display(Name = "BillItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BillItemFK_1 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes edit fields show the date in the same form as display: a
        /// two-digit day, the month's abbreviated name from the current culture, and a four-digit
        /// year. DataType.Date lets editor templates render a date input.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }

        /// <summary>
        /// Search does not use the display format here. It converts the date with
        /// Utils.ToDateString before valNull, so that helper decides the text that reaches the
        /// procedure.
        /// </summary>
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// The 0.00 format rounds only what is shown, so 12.5 appears as 12.50 and 3.456 as 3.46.
        /// The stored value keeps its full precision, and Search sends it in invariant-culture
        /// form.
        /// </summary>
        [Display(Name = "FixedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FixedAmount_1 { get; set; }

        /// <summary>
        /// Start of the MinAmount range. MinAmount and MaxAmount are separate filters, each with
        /// its own _1 and _2 pair.
        /// </summary>
        [Display(Name = "MinAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MinAmount_1 { get; set; }

        /// <summary>
        /// Start of the MaxAmount range, shown with two decimals like the other amounts.
        /// </summary>
        [Display(Name = "MaxAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MaxAmount_1 { get; set; }

        /// <summary>
        /// Digits-only key filter, appended after the amount filters.
        /// </summary>
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Shown with six decimals, so 0.1234567 appears as 0.123457. Search still sends the
        /// unrounded value.
        /// </summary>
        [Display(Name = "MeterRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public decimal? MeterRate_1 { get; set; }

        /// <summary>
        /// Uses the same six-decimal display as MeterRate_1, so a value of 2 shows as 2.000000.
        /// </summary>
        [Display(Name = "ValuationRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public decimal? ValuationRate_1 { get; set; }

        /// <summary>
        /// Marked as currency but shown with four decimals, so 0.125 appears as 0.1250.
        /// </summary>
        [Display(Name = "ParentPercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? ParentPercent_1 { get; set; }

        /// <summary>
        /// Shown with two decimals and sent by Search in invariant form, like the other amounts.
        /// </summary>
        [Display(Name = "PricePerUnit")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PricePerUnit_1 { get; set; }

        /// <summary>
        /// Digits-only key filter and the last numeric pair before the flags in Search's order.
        /// </summary>
        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UnitsOfMeasureFK_1 { get; set; }

        /// <summary>
        /// A nullable flag has three states. Null adds nothing to the query, while true or false
        /// are appended as bool.ToString gives them, "True" or "False", passed through valNull with
        /// true as its second argument.
        /// </summary>
        [Display(Name = "IsDeduction")]
    public bool? IsDeduction_1 { get; set; }

        /// <summary>
        /// Appended only when set, directly after IsDeduction_1 if that is set.
        /// </summary>
        [Display(Name = "IsOnceAtStart")]
    public bool? IsOnceAtStart_1 { get; set; }

        /// <summary>
        /// Flag filter appended after IsOnceAtStart_1.
        /// </summary>
        [Display(Name = "IsOnceAtEnd")]
    public bool? IsOnceAtEnd_1 { get; set; }

        /// <summary>
        /// Flag filter appended after IsOnceAtEnd_1.
        /// </summary>
        [Display(Name = "IsMonthly")]
    public bool? IsMonthly_1 { get; set; }

        /// <summary>
        /// Flag filter appended after IsMonthly_1 and before the month flags.
        /// </summary>
        [Display(Name = "IsYearly")]
    public bool? IsYearly_1 { get; set; }

        /// <summary>
        /// The twelve IsMonthNN_1 flags are appended by Search in month order from 01 to 12, each
        /// only when it holds a value. Setting just IsMonth03_1 and IsMonth07_1 therefore adds two
        /// arguments in a row.
        /// </summary>
        [Display(Name = "IsMonth01")]
    public bool? IsMonth01_1 { get; set; }

        [Display(Name = "IsMonth02")]
    public bool? IsMonth02_1 { get; set; }

        [Display(Name = "IsMonth03")]
    public bool? IsMonth03_1 { get; set; }

        [Display(Name = "IsMonth04")]
    public bool? IsMonth04_1 { get; set; }

        [Display(Name = "IsMonth05")]
    public bool? IsMonth05_1 { get; set; }

        [Display(Name = "IsMonth06")]
    public bool? IsMonth06_1 { get; set; }

        [Display(Name = "IsMonth07")]
    public bool? IsMonth07_1 { get; set; }

        [Display(Name = "IsMonth08")]
    public bool? IsMonth08_1 { get; set; }

        [Display(Name = "IsMonth09")]
    public bool? IsMonth09_1 { get; set; }

        [Display(Name = "IsMonth10")]
    public bool? IsMonth10_1 { get; set; }

        [Display(Name = "IsMonth11")]
    public bool? IsMonth11_1 { get; set; }

        [Display(Name = "IsMonth12")]
    public bool? IsMonth12_1 { get; set; }

        /// <summary>
        /// Last flag in Search's order, appended before the violation count filters.
        /// </summary>
        [Display(Name = "IsBySchedule")]
    public bool? IsBySchedule_1 { get; set; }

        /// <summary>
        /// Start of the MinViolationCount range. The digits-only pattern rejects negative counts.
        /// </summary>
        [Display(Name = "MinViolationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? MinViolationCount_1 { get; set; }

        /// <summary>
        /// Start of the MaxViolationCount range, checked and appended like the other integer
        /// filters.
        /// </summary>
        [Display(Name = "MaxViolationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? MaxViolationCount_1 { get; set; }

        /// <summary>
        /// Digits-only key filter, appended after the violation count pairs.
        /// </summary>
        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? PostingChartFK_1 { get; set; }

        /// <summary>
        /// MaxLength(150) fails validation for text longer than 150 characters. Search passes the
        /// raw string to valNull with false as its second argument, unlike numbers and flags, which
        /// pass true. An empty string is not null, so it is still appended.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
    public string Notes_1 { get; set; }

        /// <summary>
        /// Last filter in Search's order, so its argument closes the call text.
        /// </summary>
        [Display(Name = "VehicleModelFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? VehicleModelFK_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare is configured with EntryID_1 as the property to
        /// compare and GreaterThanOrEqual as the operator. With a start of 5, an end of 5 or 8
        /// meets the rule and 3 does not, which shows the given message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? EntryID_2 { get; set; }

        /// <summary>
        /// End of the ParentFK range, compared to ParentFK_1 with the same greater-or-equal
        /// setting.
        /// </summary>
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? ParentFK_2 { get; set; }

        /// <summary>
        /// End of the BilledVehicleClassFK range, compared to BilledVehicleClassFK_1.
        /// </summary>
        [Display(Name = "BilledVehicleClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledVehicleClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? BilledVehicleClassFK_2 { get; set; }

        /// <summary>
        /// End of the BillGroupFK range, compared to BillGroupFK_1.
        /// </summary>
        [Display(Name = "BillGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? BillGroupFK_2 { get; set; }

        /// <summary>
        /// End of the BillItemFK range, compared to BillItemFK_1.
        /// </summary>
        [Display(Name = "BillItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? BillItemFK_2 { get; set; }

        /// <summary>
        /// End of the DateStarted range. GreaterThanOrEqual lets the start and end fall on the same
        /// day, giving a one-day range.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public DateTime? DateStarted_2 { get; set; }

        /// <summary>
        /// End of the DateStopped range. It is converted through Utils.ToDateString in Search, like
        /// its start value.
        /// </summary>
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public DateTime? DateStopped_2 { get; set; }

        /// <summary>
        /// End of the FixedAmount range. With a start of 10.00, an end of 9.99 breaks the
        /// configured greater-or-equal rule.
        /// </summary>
        [Display(Name = "FixedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "FixedAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? FixedAmount_2 { get; set; }

        /// <summary>
        /// End of the MinAmount range, compared to MinAmount_1 and not to any MaxAmount property.
        /// </summary>
        [Display(Name = "MinAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MinAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? MinAmount_2 { get; set; }

        /// <summary>
        /// End of the MaxAmount range, compared only to MaxAmount_1.
        /// </summary>
        [Display(Name = "MaxAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MaxAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? MaxAmount_2 { get; set; }

        /// <summary>
        /// End of the CurrencyFK range, compared to CurrencyFK_1.
        /// </summary>
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? CurrencyFK_2 { get; set; }

        /// <summary>
        /// End of the MeterRate range. The comparison uses the values themselves, so two rates that
        /// differ only past the sixth decimal can look equal on screen yet still be ordered.
        /// </summary>
        [Display(Name = "MeterRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MeterRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? MeterRate_2 { get; set; }

        /// <summary>
        /// End of the ValuationRate range, compared to ValuationRate_1.
        /// </summary>
        [Display(Name = "ValuationRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValuationRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? ValuationRate_2 { get; set; }

        /// <summary>
        /// End of the ParentPercent range, compared to ParentPercent_1.
        /// </summary>
        [Display(Name = "ParentPercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ParentPercent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? ParentPercent_2 { get; set; }

        /// <summary>
        /// End of the PricePerUnit range, compared to PricePerUnit_1.
        /// </summary>
        [Display(Name = "PricePerUnit")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PricePerUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? PricePerUnit_2 { get; set; }

        /// <summary>
        /// End of the UnitsOfMeasureFK range, compared to UnitsOfMeasureFK_1.
        /// </summary>
        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? UnitsOfMeasureFK_2 { get; set; }

        /// <summary>
        /// Unlike the ranged properties, the _2 flags carry no GenericCompare, so nothing checks
        /// them against their _1 flags.
        /// </summary>
        [Display(Name = "IsDeduction")]
    public bool? IsDeduction_2 { get; set; }

        [Display(Name = "IsOnceAtStart")]
    public bool? IsOnceAtStart_2 { get; set; }

        [Display(Name = "IsOnceAtEnd")]
    public bool? IsOnceAtEnd_2 { get; set; }

        [Display(Name = "IsMonthly")]
    public bool? IsMonthly_2 { get; set; }

        [Display(Name = "IsYearly")]
    public bool? IsYearly_2 { get; set; }

        [Display(Name = "IsMonth01")]
    public bool? IsMonth01_2 { get; set; }

        [Display(Name = "IsMonth02")]
    public bool? IsMonth02_2 { get; set; }

        [Display(Name = "IsMonth03")]
    public bool? IsMonth03_2 { get; set; }

        [Display(Name = "IsMonth04")]
    public bool? IsMonth04_2 { get; set; }

        [Display(Name = "IsMonth05")]
    public bool? IsMonth05_2 { get; set; }

        [Display(Name = "IsMonth06")]
    public bool? IsMonth06_2 { get; set; }

        [Display(Name = "IsMonth07")]
    public bool? IsMonth07_2 { get; set; }

        [Display(Name = "IsMonth08")]
    public bool? IsMonth08_2 { get; set; }

        [Display(Name = "IsMonth09")]
    public bool? IsMonth09_2 { get; set; }

        [Display(Name = "IsMonth10")]
    public bool? IsMonth10_2 { get; set; }

        [Display(Name = "IsMonth11")]
    public bool? IsMonth11_2 { get; set; }

        [Display(Name = "IsMonth12")]
    public bool? IsMonth12_2 { get; set; }

        [Display(Name = "IsBySchedule")]
    public bool? IsBySchedule_2 { get; set; }

        /// <summary>
        /// End of the MinViolationCount range, compared to MinViolationCount_1.
        /// </summary>
        [Display(Name = "MinViolationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MinViolationCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? MinViolationCount_2 { get; set; }

        /// <summary>
        /// End of the MaxViolationCount range, compared to MaxViolationCount_1.
        /// </summary>
        [Display(Name = "MaxViolationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MaxViolationCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? MaxViolationCount_2 { get; set; }

        /// <summary>
        /// End of the PostingChartFK range, compared to PostingChartFK_1.
        /// </summary>
        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? PostingChartFK_2 { get; set; }

        /// <summary>
        /// Limited to 150 characters like Notes_1 and carries no GenericCompare.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
    public string Notes_2 { get; set; }

        /// <summary>
        /// End of the VehicleModelFK range, compared to VehicleModelFK_1.
        /// </summary>
        [Display(Name = "VehicleModelFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleModelFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? VehicleModelFK_2 { get; set; }

        /// <summary>
        /// Names the stored procedure that starts the text from Search. Bind(Exclude) on the class
        /// stops model binding from filling it from a request, and the private getter means only
        /// this class reads it. Code can still assign a different name through the public setter
        /// before calling Search.
        /// </summary>
        public string SysDataSP { private get; set; } = "Fleet.spBilledVehicleItem_Select";

        /// <summary>
        /// Search method
        /// </summary>
        /// <returns>Query string</returns>
        public string Search()
        {
            // The text begins with SysDataSP, a space, the user entry id from session, a comma,
            // and the session id passed through SingleQuotesExceptNull. After that, each non-null
            // property adds ", " and its valNull result, with a range's _2 placed right after its
            // _1. A _2 value is preceded by the literal text ",NULL -- @Name_2 --". For example,
            // with only EntryID_1 = 5 and EntryID_2 = 9 set, the tail is ", " + valNull("5", true)
            // + ",NULL -- @EntryID_2 --, " + valNull("9", true).
            var strQry = SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))                 
                + (this.EntryID_1 == null ? "" : $@"{(this.EntryID_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1?.ToString(), true))}")
            + (this.EntryID_2 == null ? "" : $@",NULL -- @EntryID_2 --{(this.EntryID_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2?.ToString(), true))}")
            + (this.ParentFK_1 == null ? "" : $@"{(this.ParentFK_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_1?.ToString(), true))}")
            + (this.ParentFK_2 == null ? "" : $@",NULL -- @ParentFK_2 --{(this.ParentFK_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_2?.ToString(), true))}")
            + (this.BilledVehicleClassFK_1 == null ? "" : $@"{(this.BilledVehicleClassFK_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.BilledVehicleClassFK_1?.ToString(), true))}")
            + (this.BilledVehicleClassFK_2 == null ? "" : $@",NULL -- @BilledVehicleClassFK_2 --{(this.BilledVehicleClassFK_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.BilledVehicleClassFK_2?.ToString(), true))}")
            + (this.BillGroupFK_1 == null ? "" : $@"{(this.BillGroupFK_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.BillGroupFK_1?.ToString(), true))}")
            + (this.BillGroupFK_2 == null ? "" : $@",NULL -- @BillGroupFK_2 --{(this.BillGroupFK_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.BillGroupFK_2?.ToString(), true))}")
            + (this.BillItemFK_1 == null ? "" : $@"{(this.BillItemFK_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.BillItemFK_1?.ToString(), true))}")
            + (this.BillItemFK_2 == null ? "" : $@",NULL -- @BillItemFK_2 --{(this.BillItemFK_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.BillItemFK_2?.ToString(), true))}")
            + (this.DateStarted_1 == null ? "" : $@"{(this.DateStarted_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_1)))}")
            + (this.DateStarted_2 == null ? "" : $@",NULL -- @DateStarted_2 --{(this.DateStarted_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_2)))}")
            + (this.DateStopped_1 == null ? "" : $@"{(this.DateStopped_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStopped_1)))}")
            + (this.DateStopped_2 == null ? "" : $@",NULL -- @DateStopped_2 --{(this.DateStopped_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStopped_2)))}")
            + (this.FixedAmount_1 == null ? "" : $@"{(this.FixedAmount_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.FixedAmount_1?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.FixedAmount_2 == null ? "" : $@",NULL -- @FixedAmount_2 --{(this.FixedAmount_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.FixedAmount_2?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.MinAmount_1 == null ? "" : $@"{(this.MinAmount_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.MinAmount_1?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.MinAmount_2 == null ? "" : $@",NULL -- @MinAmount_2 --{(this.MinAmount_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.MinAmount_2?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.MaxAmount_1 == null ? "" : $@"{(this.MaxAmount_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.MaxAmount_1?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.MaxAmount_2 == null ? "" : $@",NULL -- @MaxAmount_2 --{(this.MaxAmount_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.MaxAmount_2?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.CurrencyFK_1 == null ? "" : $@"{(this.CurrencyFK_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_1?.ToString(), true))}")
            + (this.CurrencyFK_2 == null ? "" : $@",NULL -- @CurrencyFK_2 --{(this.CurrencyFK_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_2?.ToString(), true))}")
            + (this.MeterRate_1 == null ? "" : $@"{(this.MeterRate_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.MeterRate_1?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.MeterRate_2 == null ? "" : $@",NULL -- @MeterRate_2 --{(this.MeterRate_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.MeterRate_2?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.ValuationRate_1 == null ? "" : $@"{(this.ValuationRate_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.ValuationRate_1?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.ValuationRate_2 == null ? "" : $@",NULL -- @ValuationRate_2 --{(this.ValuationRate_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.ValuationRate_2?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.ParentPercent_1 == null ? "" : $@"{(this.ParentPercent_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.ParentPercent_1?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.ParentPercent_2 == null ? "" : $@",NULL -- @ParentPercent_2 --{(this.ParentPercent_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.ParentPercent_2?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.PricePerUnit_1 == null ? "" : $@"{(this.PricePerUnit_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.PricePerUnit_1?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.PricePerUnit_2 == null ? "" : $@",NULL -- @PricePerUnit_2 --{(this.PricePerUnit_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.PricePerUnit_2?.ToString(CultureInfo.InvariantCulture), true))}")
            + (this.UnitsOfMeasureFK_1 == null ? "" : $@"{(this.UnitsOfMeasureFK_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.UnitsOfMeasureFK_1?.ToString(), true))}")
            + (this.UnitsOfMeasureFK_2 == null ? "" : $@",NULL -- @UnitsOfMeasureFK_2 --{(this.UnitsOfMeasureFK_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.UnitsOfMeasureFK_2?.ToString(), true))}")
            + (this.IsDeduction_1 == null ? "" : $@"{(this.IsDeduction_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsDeduction_1?.ToString(), true))}")
            + (this.IsOnceAtStart_1 == null ? "" : $@"{(this.IsOnceAtStart_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsOnceAtStart_1?.ToString(), true))}")
            + (this.IsOnceAtEnd_1 == null ? "" : $@"{(this.IsOnceAtEnd_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsOnceAtEnd_1?.ToString(), true))}")
            + (this.IsMonthly_1 == null ? "" : $@"{(this.IsMonthly_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonthly_1?.ToString(), true))}")
            + (this.IsYearly_1 == null ? "" : $@"{(this.IsYearly_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsYearly_1?.ToString(), true))}")
            + (this.IsMonth01_1 == null ? "" : $@"{(this.IsMonth01_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth01_1?.ToString(), true))}")
            + (this.IsMonth02_1 == null ? "" : $@"{(this.IsMonth02_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth02_1?.ToString(), true))}")
            + (this.IsMonth03_1 == null ? "" : $@"{(this.IsMonth03_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth03_1?.ToString(), true))}")
            + (this.IsMonth04_1 == null ? "" : $@"{(this.IsMonth04_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth04_1?.ToString(), true))}")
            + (this.IsMonth05_1 == null ? "" : $@"{(this.IsMonth05_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth05_1?.ToString(), true))}")
            + (this.IsMonth06_1 == null ? "" : $@"{(this.IsMonth06_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth06_1?.ToString(), true))}")
            + (this.IsMonth07_1 == null ? "" : $@"{(this.IsMonth07_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth07_1?.ToString(), true))}")
            + (this.IsMonth08_1 == null ? "" : $@"{(this.IsMonth08_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth08_1?.ToString(), true))}")
            + (this.IsMonth09_1 == null ? "" : $@"{(this.IsMonth09_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth09_1?.ToString(), true))}")
            + (this.IsMonth10_1 == null ? "" : $@"{(this.IsMonth10_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth10_1?.ToString(), true))}")
            + (this.IsMonth11_1 == null ? "" : $@"{(this.IsMonth11_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth11_1?.ToString(), true))}")
            + (this.IsMonth12_1 == null ? "" : $@"{(this.IsMonth12_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonth12_1?.ToString(), true))}")
            + (this.IsBySchedule_1 == null ? "" : $@"{(this.IsBySchedule_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.IsBySchedule_1?.ToString(), true))}")
            + (this.MinViolationCount_1 == null ? "" : $@"{(this.MinViolationCount_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.MinViolationCount_1?.ToString(), true))}")
            + (this.MinViolationCount_2 == null ? "" : $@",NULL -- @MinViolationCount_2 --{(this.MinViolationCount_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.MinViolationCount_2?.ToString(), true))}")
            + (this.MaxViolationCount_1 == null ? "" : $@"{(this.MaxViolationCount_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.MaxViolationCount_1?.ToString(), true))}")
            + (this.MaxViolationCount_2 == null ? "" : $@",NULL -- @MaxViolationCount_2 --{(this.MaxViolationCount_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.MaxViolationCount_2?.ToString(), true))}")
            + (this.PostingChartFK_1 == null ? "" : $@"{(this.PostingChartFK_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.PostingChartFK_1?.ToString(), true))}")
            + (this.PostingChartFK_2 == null ? "" : $@",NULL -- @PostingChartFK_2 --{(this.PostingChartFK_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.PostingChartFK_2?.ToString(), true))}")
            + (this.Notes_1 == null ? "" : $@"{(this.Notes_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false))}")
            + (this.VehicleModelFK_1 == null ? "" : $@"{(this.VehicleModelFK_1 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.VehicleModelFK_1?.ToString(), true))}")
            + (this.VehicleModelFK_2 == null ? "" : $@",NULL -- @VehicleModelFK_2 --{(this.VehicleModelFK_2 == null ? ", NULL" : ", " + ErpWeb.Services.MyCode.Utils.valNull(this.VehicleModelFK_2?.ToString(), true))}");
            // Null properties add nothing, so the number and positions of arguments change with
            // which filters are set. Decimals use InvariantCulture so that 1234.5 keeps its dot
            // even under a culture that writes 1234,5, where the comma would look like an extra
            // separator in this comma-separated list. Integers and flags use the default ToString.
            return strQry;
        }
    }
}
