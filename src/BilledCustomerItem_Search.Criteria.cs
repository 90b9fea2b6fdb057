using System.Globalization;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class BilledCustomerItem_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }

        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1
        {
            get;
            set;
        }

        [Display(Name = "BilledCustomerClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledCustomerClassFK_1
        {
            get;
            set;
        }

        [Display(Name = "BillGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillGroupFK_1
        {
            get;
            set;
        }

        [Display(Name = "BillItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_1
        {
            get;
            set;
        }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateStarted_1
        {
            get;
            set;
        }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateStopped_1
        {
            get;
            set;
        }

        [Display(Name = "FixedAmount")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [DataType(DataType.Currency)]
        public decimal? FixedAmount_1
        {
            get;
            set;
        }

        [Display(Name = "MinAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? MinAmount_1
        {
            get;
            set;
        }

        [Display(Name = "MaxAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? MaxAmount_1
        {
            get;
            set;
        }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
        {
            get;
            set;
        }

        [Display(Name = "MeterRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.000000}")]
        public decimal? MeterRate_1
        {
            get;
            set;
        }

        [Display(Name = "ValuationRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.000000}")]
        public decimal? ValuationRate_1
        {
            get;
            set;
        }

        [Display(Name = "ParentPercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.0000}")]
        public decimal? ParentPercent_1
        {
            get;
            set;
        }

        [Display(Name = "PricePerUnit")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? PricePerUnit_1
        {
            get;
            set;
        }

        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK_1
        {
            get;
            set;
        }

        [Display(Name = "IsDeduction")]
        public bool? IsDeduction_1
        {
            get;
            set;
        }

        [Display(Name = "IsOnceAtStart")]
        public bool? IsOnceAtStart_1
        {
            get;
            set;
        }

        [Display(Name = "IsOnceAtEnd")]
        public bool? IsOnceAtEnd_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonthly")]
        public bool? IsMonthly_1
        {
            get;
            set;
        }

        [Display(Name = "IsYearly")]
        public bool? IsYearly_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth01")]
        public bool? IsMonth01_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth02")]
        public bool? IsMonth02_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth03")]
        public bool? IsMonth03_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth04")]
        public bool? IsMonth04_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth05")]
        public bool? IsMonth05_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth06")]
        public bool? IsMonth06_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth07")]
        public bool? IsMonth07_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth08")]
        public bool? IsMonth08_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth09")]
        public bool? IsMonth09_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth10")]
        public bool? IsMonth10_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth11")]
        public bool? IsMonth11_1
        {
            get;
            set;
        }

        [Display(Name = "IsMonth12")]
        public bool? IsMonth12_1
        {
            get;
            set;
        }

        [Display(Name = "IsBySchedule")]
        public bool? IsBySchedule_1
        {
            get;
            set;
        }

        [Display(Name = "MinViolationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinViolationCount_1
        {
            get;
            set;
        }

        [Display(Name = "MaxViolationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaxViolationCount_1
        {
            get;
            set;
        }

        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1
        {
            get;
            set;
        }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1
        {
            get;
            set;
        }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get;
            set;
        }

        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_2
        {
            get;
            set;
        }

        [Display(Name = "BilledCustomerClassFK")]
        [GenericCompare(CompareToPropertyName = "BilledCustomerClassFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledCustomerClassFK_2
        {
            get;
            set;
        }

        [Display(Name = "BillGroupFK")]
        [GenericCompare(CompareToPropertyName = "BillGroupFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillGroupFK_2
        {
            get;
            set;
        }

        [Display(Name = "BillItemFK")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_2
        {
            get;
            set;
        }

        [Display(Name = "DateStarted")]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateStarted_2
        {
            get;
            set;
        }

        [Display(Name = "DateStopped")]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateStopped_2
        {
            get;
            set;
        }

        [Display(Name = "FixedAmount")]
        [GenericCompare(CompareToPropertyName = "FixedAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? FixedAmount_2
        {
            get;
            set;
        }

        [Display(Name = "MinAmount")]
        [GenericCompare(CompareToPropertyName = "MinAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? MinAmount_2
        {
            get;
            set;
        }

        [Display(Name = "MaxAmount")]
        [GenericCompare(CompareToPropertyName = "MaxAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? MaxAmount_2
        {
            get;
            set;
        }

        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2
        {
            get;
            set;
        }

        [Display(Name = "MeterRate")]
        [GenericCompare(CompareToPropertyName = "MeterRate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.000000}")]
        public decimal? MeterRate_2
        {
            get;
            set;
        }

        [Display(Name = "ValuationRate")]
        [GenericCompare(CompareToPropertyName = "ValuationRate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.000000}")]
        public decimal? ValuationRate_2
        {
            get;
            set;
        }

        [Display(Name = "ParentPercent")]
        [GenericCompare(CompareToPropertyName = "ParentPercent_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.0000}")]
        public decimal? ParentPercent_2
        {
            get;
            set;
        }

        [Display(Name = "PricePerUnit")]
        [GenericCompare(CompareToPropertyName = "PricePerUnit_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? PricePerUnit_2
        {
            get;
            set;
        }

        [Display(Name = "UnitsOfMeasureFK")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK_2
        {
            get;
            set;
        }

        [Display(Name = "IsDeduction")]
        public bool? IsDeduction_2
        {
            get;
            set;
        }

        [Display(Name = "IsOnceAtStart")]
        public bool? IsOnceAtStart_2
        {
            get;
            set;
        }

        [Display(Name = "IsOnceAtEnd")]
        public bool? IsOnceAtEnd_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonthly")]
        public bool? IsMonthly_2
        {
            get;
            set;
        }

        [Display(Name = "IsYearly")]
        public bool? IsYearly_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth01")]
        public bool? IsMonth01_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth02")]
        public bool? IsMonth02_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth03")]
        public bool? IsMonth03_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth04")]
        public bool? IsMonth04_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth05")]
        public bool? IsMonth05_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth06")]
        public bool? IsMonth06_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth07")]
        public bool? IsMonth07_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth08")]
        public bool? IsMonth08_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth09")]
        public bool? IsMonth09_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth10")]
        public bool? IsMonth10_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth11")]
        public bool? IsMonth11_2
        {
            get;
            set;
        }

        [Display(Name = "IsMonth12")]
        public bool? IsMonth12_2
        {
            get;
            set;
        }

        [Display(Name = "IsBySchedule")]
        public bool? IsBySchedule_2
        {
            get;
            set;
        }

        [Display(Name = "MinViolationCount")]
        [GenericCompare(CompareToPropertyName = "MinViolationCount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinViolationCount_2
        {
            get;
            set;
        }

        [Display(Name = "MaxViolationCount")]
        [GenericCompare(CompareToPropertyName = "MaxViolationCount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaxViolationCount_2
        {
            get;
            set;
        }

        [Display(Name = "PostingChartFK")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_2
        {
            get;
            set;
        }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2
        {
            get;
            set;
        }


        private string _SysDataSP = "SearchBilledCustomerItem";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        
        #if REPEAT // built in BilledCustomerItem_Search.cs
        public string Search()
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
            (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
            (ParentFK_1.HasValue ? ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true) : "") +
            (ParentFK_2.HasValue ? ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true) : "") +
            (BilledCustomerClassFK_1.HasValue ? ", @BilledCustomerClassFK_1=" + Utils.valNull(BilledCustomerClassFK_1.ToString(), true) : "") +
            (BilledCustomerClassFK_2.HasValue ? ", @BilledCustomerClassFK_2=" + Utils.valNull(BilledCustomerClassFK_2.ToString(), true) : "") +
            (BillGroupFK_1.HasValue ? ", @BillGroupFK_1=" + Utils.valNull(BillGroupFK_1.ToString(), true) : "") +
            (BillGroupFK_2.HasValue ? ", @BillGroupFK_2=" + Utils.valNull(BillGroupFK_2.ToString(), true) : "") +
            (BillItemFK_1.HasValue ? ", @BillItemFK_1=" + Utils.valNull(BillItemFK_1.ToString(), true) : "") +
            (BillItemFK_2.HasValue ? ", @BillItemFK_2=" + Utils.valNull(BillItemFK_2.ToString(), true) : "") +
            (DateStarted_1.HasValue ? ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
            (DateStarted_2.HasValue ? ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
            (DateStopped_1.HasValue ? ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "") +
            (DateStopped_2.HasValue ? ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "") +
            (FixedAmount_1.HasValue ? ", @FixedAmount_1=" + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (FixedAmount_2.HasValue ? ", @FixedAmount_2=" + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (MinAmount_1.HasValue ? ", @MinAmount_1=" + Utils.valNull(MinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (MinAmount_2.HasValue ? ", @MinAmount_2=" + Utils.valNull(MinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (MaxAmount_1.HasValue ? ", @MaxAmount_1=" + Utils.valNull(MaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (MaxAmount_2.HasValue ? ", @MaxAmount_2=" + Utils.valNull(MaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (CurrencyFK_1.HasValue ? ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "") +
            (CurrencyFK_2.HasValue ? ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "") +
            (MeterRate_1.HasValue ? ", @MeterRate_1=" + Utils.valNull(MeterRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (MeterRate_2.HasValue ? ", @MeterRate_2=" + Utils.valNull(MeterRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (ValuationRate_1.HasValue ? ", @ValuationRate_1=" + Utils.valNull(ValuationRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (ValuationRate_2.HasValue ? ", @ValuationRate_2=" + Utils.valNull(ValuationRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (ParentPercent_1.HasValue ? ", @ParentPercent_1=" + Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (ParentPercent_2.HasValue ? ", @ParentPercent_2=" + Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PricePerUnit_1.HasValue ? ", @PricePerUnit_1=" + Utils.valNull(PricePerUnit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PricePerUnit_2.HasValue ? ", @PricePerUnit_2=" + Utils.valNull(PricePerUnit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (UnitsOfMeasureFK_1.HasValue ? ", @UnitsOfMeasureFK_1=" + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) : "") +
            (UnitsOfMeasureFK_2.HasValue ? ", @UnitsOfMeasureFK_2=" + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) : "") +
            (IsDeduction_1.HasValue ? ", @IsDeduction_1=" + Utils.valNull(IsDeduction_1.ToString(), true) : "") +
            (IsOnceAtStart_1.HasValue ? ", @IsOnceAtStart_1=" + Utils.valNull(IsOnceAtStart_1.ToString(), true) : "") +
            (IsOnceAtEnd_1.HasValue ? ", @IsOnceAtEnd_1=" + Utils.valNull(IsOnceAtEnd_1.ToString(), true) : "") +
            (IsMonthly_1.HasValue ? ", @IsMonthly_1=" + Utils.valNull(IsMonthly_1.ToString(), true) : "") +
            (IsYearly_1.HasValue ? ", @IsYearly_1=" + Utils.valNull(IsYearly_1.ToString(), true) : "") +
            (IsMonth01_1.HasValue ? ", @IsMonth01_1=" + Utils.valNull(IsMonth01_1.ToString(), true) : "") +
            (IsMonth02_1.HasValue ? ", @IsMonth02_1=" + Utils.valNull(IsMonth02_1.ToString(), true) : "") +
            (IsMonth03_1.HasValue ? ", @IsMonth03_1=" + Utils.valNull(IsMonth03_1.ToString(), true) : "") +
            (IsMonth04_1.HasValue ? ", @IsMonth04_1=" + Utils.valNull(IsMonth04_1.ToString(), true) : "") +
            (IsMonth05_1.HasValue ? ", @IsMonth05_1=" + Utils.valNull(IsMonth05_1.ToString(), true) : "") +
            (IsMonth06_1.HasValue ? ", @IsMonth06_1=" + Utils.valNull(IsMonth06_1.ToString(), true) : "") +
            (IsMonth07_1.HasValue ? ", @IsMonth07_1=" + Utils.valNull(IsMonth07_1.ToString(), true) : "") +
            (IsMonth08_1.HasValue ? ", @IsMonth08_1=" + Utils.valNull(IsMonth08_1.ToString(), true) : "") +
            (IsMonth09_1.HasValue ? ", @IsMonth09_1=" + Utils.valNull(IsMonth09_1.ToString(), true) : "") +
            (IsMonth10_1.HasValue ? ", @IsMonth10_1=" + Utils.valNull(IsMonth10_1.ToString(), true) : "") +
            (IsMonth11_1.HasValue ? ", @IsMonth11_1=" + Utils.valNull(IsMonth11_1.ToString(), true) : "") +
            (IsMonth12_1.HasValue ? ", @IsMonth12_1=" + Utils.valNull(IsMonth12_1.ToString(), true) : "") +
            (IsBySchedule_1.HasValue ? ", @IsBySchedule_1=" + Utils.valNull(IsBySchedule_1.ToString(), true) : "") +
            (MinViolationCount_1.HasValue ? ", @MinViolationCount_1=" + Utils.valNull(MinViolationCount_1.ToString(), true) : "") +
            (MinViolationCount_2.HasValue ? ", @MinViolationCount_2=" + Utils.valNull(MinViolationCount_2.ToString(), true) : "") +
            (MaxViolationCount_1.HasValue ? ", @MaxViolationCount_1=" + Utils.valNull(MaxViolationCount_1.ToString(), true) : "") +
            (MaxViolationCount_2.HasValue ? ", @MaxViolationCount_2=" + Utils.valNull(MaxViolationCount_2.ToString(), true) : "") +
            (PostingChartFK_1.HasValue ? ", @PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true) : "") +
            (PostingChartFK_2.HasValue ? ", @PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true) : "") +
            (Notes_1 != null ? ", @Notes_1=" + Utils.valNull(Notes_1, false) : "")
            ;
        }
        #endif

    }
}
