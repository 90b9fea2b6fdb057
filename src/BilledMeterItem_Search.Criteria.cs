using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///	This class is used to create the search for	BilledMeterItem
    /// </summary>
    public partial class BilledMeterItem_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }


        [Display(Name = "BilledMeterClassFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledMeterClassFK_1 { get; set; }


        [Display(Name = "BillGroupFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillGroupFK_1 { get; set; }


        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_1 { get; set; }


        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }


        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStopped_1 { get; set; }


        [Display(Name = "FixedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? FixedAmount_1 { get; set; }


        [Display(Name = "MinAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? MinAmount_1 { get; set; }


        [Display(Name = "MaxAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? MaxAmount_1 { get; set; }


        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }


        [Display(Name = "MeterRate")]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? MeterRate_1 { get; set; }


        [Display(Name = "ValuationRate")]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ValuationRate_1 { get; set; }


        [Display(Name = "ParentPercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParentPercent_1 { get; set; }


        [Display(Name = "PricePerUnit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? PricePerUnit_1 { get; set; }


        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK_1 { get; set; }


        [Display(Name = "IsDeduction")]
        public bool? IsDeduction_1 { get; set; }


        [Display(Name = "IsOnceAtStart")]
        public bool? IsOnceAtStart_1 { get; set; }


        [Display(Name = "IsOnceAtEnd")]
        public bool? IsOnceAtEnd_1 { get; set; }


        [Display(Name = "IsMonthly")]
        public bool? IsMonthly_1 { get; set; }


        [Display(Name = "IsYearly")]
        public bool? IsYearly_1 { get; set; }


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


        [Display(Name = "IsBySchedule")]
        public bool? IsBySchedule_1 { get; set; }


        [Display(Name = "MinViolationCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinViolationCount_1 { get; set; }


        [Display(Name = "MaxViolationCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaxViolationCount_1 { get; set; }


        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }


        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }


        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }


        [Display(Name = "BilledMeterClassFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledMeterClassFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BilledMeterClassFK_2 { get; set; }


        [Display(Name = "BillGroupFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillGroupFK_2 { get; set; }


        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillItemFK_2 { get; set; }


        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_2 { get; set; }


        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public DateTime? DateStopped_2 { get; set; }


        [Display(Name = "FixedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "FixedAmount_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        public decimal? FixedAmount_2 { get; set; }


        [Display(Name = "MinAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MinAmount_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        public decimal? MinAmount_2 { get; set; }


        [Display(Name = "MaxAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MaxAmount_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        public decimal? MaxAmount_2 { get; set; }


        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get; set; }


        [Display(Name = "MeterRate")]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MeterRate_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        public decimal? MeterRate_2 { get; set; }


        [Display(Name = "ValuationRate")]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValuationRate_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        public decimal? ValuationRate_2 { get; set; }


        [Display(Name = "ParentPercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ParentPercent_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        public decimal? ParentPercent_2 { get; set; }


        [Display(Name = "PricePerUnit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PricePerUnit_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        public decimal? PricePerUnit_2 { get; set; }


        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? UnitsOfMeasureFK_2 { get; set; }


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


        [Display(Name = "MinViolationCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MinViolationCount_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MinViolationCount_2 { get; set; }


        [Display(Name = "MaxViolationCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MaxViolationCount_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MaxViolationCount_2 { get; set; }


        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostingChartFK_2 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }


        private string _SysDataSP = "Search_billeditemnew";

        #if REPEAT // built in BilledMeterItem_Search.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif


        private static string QuoteProcedureName(string name)
        {
            string[] parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }


        public string Search()
        {
            return "" + " exec " + QuoteProcedureName(SysDataSP) + " @pEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-10")
             + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-10")
                 + (EntryID_1 != null ? (" ,@pEntryID_Start=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
                 + (EntryID_2 == null ? "" : (" ,@pEntryID_End=" + Utils.valNull(EntryID_2.ToString(), true)))
                 + (ParentFK_1 == null ? "" : (" ,@pParentFK_Start=" + Utils.valNull(ParentFK_1.ToString(), true)))
                 + (ParentFK_2 == null ? "" : (" ,@pParentFK_End=" + Utils.valNull(ParentFK_2.ToString(), true)))
                 + (BilledMeterClassFK_1 == null ? "" : (" ,@pBilledMeterClassFK_Start=" + Utils.valNull(BilledMeterClassFK_1.ToString(), true)))
                 + (BilledMeterClassFK_2 == null ? "" : (" ,@pBilledMeterClassFK_End=" + Utils.valNull(BilledMeterClassFK_2.ToString(), true)))
                 + (BillGroupFK_1 == null ? "" : (" ,@pBillGroupFK_Start=" + Utils.valNull(BillGroupFK_1.ToString(), true)))
                 + (BillGroupFK_2 == null ? "" : (" ,@pBillGroupFK_End=" + Utils.valNull(BillGroupFK_2.ToString(), true)))
                 + (BillItemFK_1 == null ? "" : (" ,@pBillItemFK_Start=" + Utils.valNull(BillItemFK_1.ToString(), true)))
                 + (BillItemFK_2 == null ? "" : (" ,@pBillItemFK_End=" + Utils.valNull(BillItemFK_2.ToString(), true)))
                 + (DateStarted_1 == null ? "" : (" ,@pDateStarted_Start=" + Utils.valNull(Utils.ToDateString(DateStarted_1))))
                 + (DateStarted_2 == null ? "" : (" ,@pDateStarted_End=" + Utils.valNull(Utils.ToDateString(DateStarted_2))))
                 + (DateStopped_1 == null ? "" : (" ,@pDateStopped_Start=" + Utils.valNull(Utils.ToDateString(DateStopped_1))))
                 + (DateStopped_2 == null ? "" : (" ,@pDateStopped_End=" + Utils.valNull(Utils.ToDateString(DateStopped_2))))
                 + (FixedAmount_1 == null ? "" : (" ,@pFixedAmount_Start=" + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (FixedAmount_2 == null ? "" : (" ,@pFixedAmount_End=" + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (MinAmount_1 == null ? "" : (" ,@pMinAmount_Start=" + Utils.valNull(MinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (MinAmount_2 == null ? "" : (" ,@pMinAmount_End=" + Utils.valNull(MinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (MaxAmount_1 == null ? "" : (" ,@pMaxAmount_Start=" + Utils.valNull(MaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (MaxAmount_2 == null ? "" : (" ,@pMaxAmount_End=" + Utils.valNull(MaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (CurrencyFK_1 == null ? "" : (" ,@pCurrencyFK_Start=" + Utils.valNull(CurrencyFK_1.ToString(), true)))
                 + (CurrencyFK_2 == null ? "" : (" ,@pCurrencyFK_End=" + Utils.valNull(CurrencyFK_2.ToString(), true)))
                 + (MeterRate_1 == null ? "" : (" ,@pMeterRate_Start=" + Utils.valNull(MeterRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (MeterRate_2 == null ? "" : (" ,@pMeterRate_End=" + Utils.valNull(MeterRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (ValuationRate_1 == null ? "" : (" ,@pValuationRate_Start=" + Utils.valNull(ValuationRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (ValuationRate_2 == null ? "" : (" ,@pValuationRate_End=" + Utils.valNull(ValuationRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (ParentPercent_1 == null ? "" : (" ,@pParentPercent_Start=" + Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (ParentPercent_2 == null ? "" : (" ,@pParentPercent_End=" + Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (PricePerUnit_1 == null ? "" : (" ,@pPricePerUnit_Start=" + Utils.valNull(PricePerUnit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (PricePerUnit_2 == null ? "" : (" ,@pPricePerUnit_End=" + Utils.valNull(PricePerUnit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (UnitsOfMeasureFK_1 == null ? "" : (" ,@pUnitsOfMeasureFK_Start=" + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true)))
                 + (UnitsOfMeasureFK_2 == null ? "" : (" ,@pUnitsOfMeasureFK_End=" + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true)))
                 + (IsDeduction_1 == null ? "" : (" ,@pIsDeduction=" + Utils.valNull(IsDeduction_1.ToString(), true)))
                 + (IsOnceAtStart_1 == null ? "" : (" ,@pIsOnceAtStart=" + Utils.valNull(IsOnceAtStart_1.ToString(), true)))
                 + (IsOnceAtEnd_1 == null ? "" : (" ,@pIsOnceAtEnd=" + Utils.valNull(IsOnceAtEnd_1.ToString(), true)))
                 + (IsMonthly_1 == null ? "" : (" ,@pIsMonthly=" + Utils.valNull(IsMonthly_1.ToString(), true)))
                 + (IsYearly_1 == null ? "" : (" ,@pIsYearly=" + Utils.valNull(IsYearly_1.ToString(), true)))
                 + (IsMonth01_1 == null ? "" : (" ,@pIsMonth01=" + Utils.valNull(IsMonth01_1.ToString(), true)))
                 + (IsMonth02_1 == null ? "" : (" ,@pIsMonth02=" + Utils.valNull(IsMonth02_1.ToString(), true)))
                 + (IsMonth03_1 == null ? "" : (" ,@pIsMonth03=" + Utils.valNull(IsMonth03_1.ToString(), true)))
                 + (IsMonth04_1 == null ? "" : (" ,@pIsMonth04=" + Utils.valNull(IsMonth04_1.ToString(), true)))
                 + (IsMonth05_1 == null ? "" : (" ,@pIsMonth05=" + Utils.valNull(IsMonth05_1.ToString(), true)))
                 + (IsMonth06_1 == null ? "" : (" ,@pIsMonth06=" + Utils.valNull(IsMonth06_1.ToString(), true)))
                 + (IsMonth07_1 == null ? "" : (" ,@pIsMonth07=" + Utils.valNull(IsMonth07_1.ToString(), true)))
                 + (IsMonth08_1 == null ? "" : (" ,@pIsMonth08=" + Utils.valNull(IsMonth08_1.ToString(), true)))
                 + (IsMonth09_1 == null ? "" : (" ,@pIsMonth09=" + Utils.valNull(IsMonth09_1.ToString(), true)))
                 + (IsMonth10_1 == null ? "" : (" ,@pIsMonth10=" + Utils.valNull(IsMonth10_1.ToString(), true)))
                 + (IsMonth11_1 == null ? "" : (" ,@pIsMonth11=" + Utils.valNull(IsMonth11_1.ToString(), true)))
                 + (IsMonth12_1 == null ? "" : (" ,@pIsMonth12=" + Utils.valNull(IsMonth12_1.ToString(), true)))
                 + (IsBySchedule_1 == null ? "" : (" ,@pIsBySchedule=" + Utils.valNull(IsBySchedule_1.ToString(), true)))
                 + (MinViolationCount_1 == null ? "" : (" ,@pMinViolationCount_Start=" + Utils.valNull(MinViolationCount_1.ToString(), true)))
                 + (MinViolationCount_2 == null ? "" : (" ,@pMinViolationCount_End=" + Utils.valNull(MinViolationCount_2.ToString(), true)))
                 + (MaxViolationCount_1 == null ? "" : (" ,@pMaxViolationCount_Start=" + Utils.valNull(MaxViolationCount_1.ToString(), true)))
                 + (MaxViolationCount_2 == null ? "" : (" ,@pMaxViolationCount_End=" + Utils.valNull(MaxViolationCount_2.ToString(), true)))
                 + (PostingChartFK_1 == null ? "" : (" ,@pPostingChartFK_Start=" + Utils.valNull(PostingChartFK_1.ToString(), true)))
                 + (PostingChartFK_2 == null ? "" : (" ,@pPostingChartFK_End=" + Utils.valNull(PostingChartFK_2.ToString(), true)))
                 + (Notes_1 == null ? "" : (" ,@pNotes=" + Utils.valNull(Notes_1, false)))
                 ;

        }



    }


}
