using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BilledPropertyItem_Search
    {

        #region fields
        Int32? _entryID1;
        Int32? _parentFK1;
        Int32? _billedPropertyClassFK1;
        Int32? _billGroupFK1;
        Int32? _billItemFK1;
        DateTime? _dateStarted1;
        DateTime? _dateStopped1;
        Decimal? _fixedAmount1;
        Decimal? _minAmount1;
        Decimal? _maxAmount1;
        Int32? _currencyFK1;
        Decimal? _meterRate1;
        Decimal? _valuationRate1;
        Decimal? _parentPercent1;
        Decimal? _pricePerUnit1;
        Int32? _unitsOfMeasureFK1;
        Boolean? _isDeduction1;
        Boolean? _isOnceAtStart1;
        Boolean? _isOnceAtEnd1;
        Boolean? _isMonthly1;
        Boolean? _isYearly1;
        Boolean? _isMonth01_1;
        Boolean? _isMonth02_1;
        Boolean? _isMonth03_1;
        Boolean? _isMonth04_1;
        Boolean? _isMonth05_1;
        Boolean? _isMonth06_1;
        Boolean? _isMonth07_1;
        Boolean? _isMonth08_1;
        Boolean? _isMonth09_1;
        Boolean? _isMonth10_1;
        Boolean? _isMonth11_1;
        Boolean? _isMonth12_1;
        Boolean? _isBySchedule1;
        Int32? _minViolationCount1;
        Int32? _maxViolationCount1;
        Int32? _postingChartFK1;
        String _notes1;
        Boolean? _isRenewalBillingOnly1;
        Int32? _entryID2;
        Int32? _parentFK2;
        Int32? _billedPropertyClassFK2;
        Int32? _billGroupFK2;
        Int32? _billItemFK2;
        DateTime? _dateStarted2;
        DateTime? _dateStopped2;
        Decimal? _fixedAmount2;
        Decimal? _minAmount2;
        Decimal? _maxAmount2;
        Int32? _currencyFK2;
        Decimal? _meterRate2;
        Decimal? _valuationRate2;
        Decimal? _parentPercent2;
        Decimal? _pricePerUnit2;
        Int32? _unitsOfMeasureFK2;
        Boolean? _isDeduction2;
        Boolean? _isOnceAtStart2;
        Boolean? _isOnceAtEnd2;
        Boolean? _isMonthly2;
        Boolean? _isYearly2;
        Boolean? _isMonth01_2;
        Boolean? _isMonth02_2;
        Boolean? _isMonth03_2;
        Boolean? _isMonth04_2;
        Boolean? _isMonth05_2;
        Boolean? _isMonth06_2;
        Boolean? _isMonth07_2;
        Boolean? _isMonth08_2;
        Boolean? _isMonth09_2;
        Boolean? _isMonth10_2;
        Boolean? _isMonth11_2;
        Boolean? _isMonth12_2;
        Boolean? _isBySchedule2;
        Int32? _minViolationCount2;
        Int32? _maxViolationCount2;
        Int32? _postingChartFK2;
        String _notes2;
        Boolean? _isRenewalBillingOnly2;
        String SYS = "sp_web_Search_BilledPropertyItem";

        #endregion
        #region ctor
        public BilledPropertyItem_Search()
        {

        }
        #endregion
        #region props

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return this._entryID1; }
            set
            {

                this._entryID1 = value;
            }
        }
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1
        {
            get { return this._parentFK1; }
            set
            {

                this._parentFK1 = value;
            }
        }
        [Display(Name = "BilledPropertyClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledPropertyClassFK_1
        {
            get { return this._billedPropertyClassFK1; }
            set
            {

                this._billedPropertyClassFK1 = value;
            }
        }
        [Display(Name = "BillGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillGroupFK_1
        {
            get { return this._billGroupFK1; }
            set
            {

                this._billGroupFK1 = value;
            }
        }
        [Display(Name = "BillItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_1
        {
            get { return this._billItemFK1; }
            set
            {

                this._billItemFK1 = value;
            }
        }
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1
        {
            get { return this._dateStarted1; }
            set
            {

                this._dateStarted1 = value;
            }
        }
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1
        {
            get { return this._dateStopped1; }
            set
            {

                this._dateStopped1 = value;
            }
        }
        [Display(Name = "FixedAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FixedAmount_1
        {
            get { return this._fixedAmount1; }
            set
            {

                this._fixedAmount1 = value;
            }
        }
        [Display(Name = "MinAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MinAmount_1
        {
            get { return this._minAmount1; }
            set
            {

                this._minAmount1 = value;
            }
        }
        [Display(Name = "MaxAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MaxAmount_1
        {
            get { return this._maxAmount1; }
            set
            {

                this._maxAmount1 = value;
            }
        }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
        {
            get { return this._currencyFK1; }
            set
            {

                this._currencyFK1 = value;
            }
        }
        [Display(Name = "MeterRate")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public decimal? MeterRate_1
        {
            get { return this._meterRate1; }
            set
            {

                this._meterRate1 = value;
            }
        }
        [Display(Name = "ValuationRate")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public decimal? ValuationRate_1
        {
            get { return this._valuationRate1; }
            set
            {

                this._valuationRate1 = value;
            }
        }
        [Display(Name = "ParentPercent")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? ParentPercent_1
        {
            get { return this._parentPercent1; }
            set
            {

                this._parentPercent1 = value;
            }
        }
        [Display(Name = "PricePerUnit")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PricePerUnit_1
        {
            get { return this._pricePerUnit1; }
            set
            {

                this._pricePerUnit1 = value;
            }
        }
        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK_1
        {
            get { return this._unitsOfMeasureFK1; }
            set
            {

                this._unitsOfMeasureFK1 = value;
            }
        }
        [Display(Name = "IsDeduction")]
        public Boolean? IsDeduction_1
        {
            get { return this._isDeduction1; }
            set
            {

                this._isDeduction1 = value;
            }
        }
        [Display(Name = "IsOnceAtStart")]
        public Boolean? IsOnceAtStart_1
        {
            get { return this._isOnceAtStart1; }
            set
            {

                this._isOnceAtStart1 = value;
            }
        }
        [Display(Name = "IsOnceAtEnd")]
        public Boolean? IsOnceAtEnd_1
        {
            get { return this._isOnceAtEnd1; }
            set
            {

                this._isOnceAtEnd1 = value;
            }
        }
        [Display(Name = "IsMonthly")]
        public Boolean? IsMonthly_1
        {
            get { return this._isMonthly1; }
            set
            {

                this._isMonthly1 = value;
            }
        }
        [Display(Name = "IsYearly")]
        public Boolean? IsYearly_1
        {
            get { return this._isYearly1; }
            set
            {

                this._isYearly1 = value;
            }
        }
        [Display(Name = "IsMonth01")]
        public Boolean? IsMonth01_1
        {
            get { return this._isMonth01_1; }
            set
            {

                this._isMonth01_1 = value;
            }
        }
        [Display(Name = "IsMonth02")]
        public Boolean? IsMonth02_1
        {
            get { return this._isMonth02_1; }
            set
            {

                this._isMonth02_1 = value;
            }
        }
        [Display(Name = "IsMonth03")]
        public Boolean? IsMonth03_1
        {
            get { return this._isMonth03_1; }
            set
            {

                this._isMonth03_1 = value;
            }
        }
        [Display(Name = "IsMonth04")]
        public Boolean? IsMonth04_1
        {
            get { return this._isMonth04_1; }
            set
            {

                this._isMonth04_1 = value;
            }
        }
        [Display(Name = "IsMonth05")]
        public Boolean? IsMonth05_1
        {
            get { return this._isMonth05_1; }
            set
            {

                this._isMonth05_1 = value;
            }
        }
        [Display(Name = "IsMonth06")]
        public Boolean? IsMonth06_1
        {
            get { return this._isMonth06_1; }
            set
            {

                this._isMonth06_1 = value;
            }
        }
        [Display(Name = "IsMonth07")]
        public Boolean? IsMonth07_1
        {
            get { return this._isMonth07_1; }
            set
            {

                this._isMonth07_1 = value;
            }
        }
        [Display(Name = "IsMonth08")]
        public Boolean? IsMonth08_1
        {
            get { return this._isMonth08_1; }
            set
            {

                this._isMonth08_1 = value;
            }
        }
        [Display(Name = "IsMonth09")]
        public Boolean? IsMonth09_1
        {
            get { return this._isMonth09_1; }
            set
            {

                this._isMonth09_1 = value;
            }
        }
        [Display(Name = "IsMonth10")]
        public Boolean? IsMonth10_1
        {
            get { return this._isMonth10_1; }
            set
            {

                this._isMonth10_1 = value;
            }
        }
        [Display(Name = "IsMonth11")]
        public Boolean? IsMonth11_1
        {
            get { return this._isMonth11_1; }
            set
            {

                this._isMonth11_1 = value;
            }
        }
        [Display(Name = "IsMonth12")]
        public Boolean? IsMonth12_1
        {
            get { return this._isMonth12_1; }
            set
            {

                this._isMonth12_1 = value;
            }
        }
        [Display(Name = "IsBySchedule")]
        public Boolean? IsBySchedule_1
        {
            get { return this._isBySchedule1; }
            set
            {

                this._isBySchedule1 = value;
            }
        }
        [Display(Name = "MinViolationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinViolationCount_1
        {
            get { return this._minViolationCount1; }
            set
            {

                this._minViolationCount1 = value;
            }
        }
        [Display(Name = "MaxViolationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaxViolationCount_1
        {
            get { return this._maxViolationCount1; }
            set
            {

                this._maxViolationCount1 = value;
            }
        }
        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1
        {
            get { return this._postingChartFK1; }
            set
            {

                this._postingChartFK1 = value;
            }
        }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes_1
        {
            get { return this._notes1; }
            set
            {

                this._notes1 = value;
            }
        }
        [Display(Name = "IsRenewalBillingOnly")]
        public Boolean? IsRenewalBillingOnly_1
        {
            get { return this._isRenewalBillingOnly1; }
            set
            {

                this._isRenewalBillingOnly1 = value;
            }
        }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return this._entryID2; }
            set
            {

                this._entryID2 = value;
            }
        }
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2
        {
            get { return this._parentFK2; }
            set
            {

                this._parentFK2 = value;
            }
        }
        [Display(Name = "BilledPropertyClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledPropertyClassFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BilledPropertyClassFK_2
        {
            get { return this._billedPropertyClassFK2; }
            set
            {

                this._billedPropertyClassFK2 = value;
            }
        }
        [Display(Name = "BillGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillGroupFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillGroupFK_2
        {
            get { return this._billGroupFK2; }
            set
            {

                this._billGroupFK2 = value;
            }
        }
        [Display(Name = "BillItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillItemFK_2
        {
            get { return this._billItemFK2; }
            set
            {

                this._billItemFK2 = value;
            }
        }
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2
        {
            get { return this._dateStarted2; }
            set
            {

                this._dateStarted2 = value;
            }
        }
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2
        {
            get { return this._dateStopped2; }
            set
            {

                this._dateStopped2 = value;
            }
        }
        [Display(Name = "FixedAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "FixedAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? FixedAmount_2
        {
            get { return this._fixedAmount2; }
            set
            {

                this._fixedAmount2 = value;
            }
        }
        [Display(Name = "MinAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MinAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? MinAmount_2
        {
            get { return this._minAmount2; }
            set
            {

                this._minAmount2 = value;
            }
        }
        [Display(Name = "MaxAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MaxAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? MaxAmount_2
        {
            get { return this._maxAmount2; }
            set
            {

                this._maxAmount2 = value;
            }
        }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2
        {
            get { return this._currencyFK2; }
            set
            {

                this._currencyFK2 = value;
            }
        }
        [Display(Name = "MeterRate")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MeterRate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? MeterRate_2
        {
            get { return this._meterRate2; }
            set
            {

                this._meterRate2 = value;
            }
        }
        [Display(Name = "ValuationRate")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValuationRate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ValuationRate_2
        {
            get { return this._valuationRate2; }
            set
            {

                this._valuationRate2 = value;
            }
        }
        [Display(Name = "ParentPercent")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ParentPercent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ParentPercent_2
        {
            get { return this._parentPercent2; }
            set
            {

                this._parentPercent2 = value;
            }
        }
        [Display(Name = "PricePerUnit")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PricePerUnit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PricePerUnit_2
        {
            get { return this._pricePerUnit2; }
            set
            {

                this._pricePerUnit2 = value;
            }
        }
        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UnitsOfMeasureFK_2
        {
            get { return this._unitsOfMeasureFK2; }
            set
            {

                this._unitsOfMeasureFK2 = value;
            }
        }
        [Display(Name = "IsDeduction")]
        public Boolean? IsDeduction_2
        {
            get { return this._isDeduction2; }
            set
            {

                this._isDeduction2 = value;
            }
        }
        [Display(Name = "IsOnceAtStart")]
        public Boolean? IsOnceAtStart_2
        {
            get { return this._isOnceAtStart2; }
            set
            {

                this._isOnceAtStart2 = value;
            }
        }
        [Display(Name = "IsOnceAtEnd")]
        public Boolean? IsOnceAtEnd_2
        {
            get { return this._isOnceAtEnd2; }
            set
            {

                this._isOnceAtEnd2 = value;
            }
        }
        [Display(Name = "IsMonthly")]
        public Boolean? IsMonthly_2
        {
            get { return this._isMonthly2; }
            set
            {

                this._isMonthly2 = value;
            }
        }
        [Display(Name = "IsYearly")]
        public Boolean? IsYearly_2
        {
            get { return this._isYearly2; }
            set
            {

                this._isYearly2 = value;
            }
        }
        [Display(Name = "IsMonth01")]
        public Boolean? IsMonth01_2
        {
            get { return this._isMonth01_2; }
            set
            {

                this._isMonth01_2 = value;
            }
        }
        [Display(Name = "IsMonth02")]
        public Boolean? IsMonth02_2
        {
            get { return this._isMonth02_2; }
            set
            {

                this._isMonth02_2 = value;
            }
        }
        [Display(Name = "IsMonth03")]
        public Boolean? IsMonth03_2
        {
            get { return this._isMonth03_2; }
            set
            {

                this._isMonth03_2 = value;
            }
        }
        [Display(Name = "IsMonth04")]
        public Boolean? IsMonth04_2
        {
            get { return this._isMonth04_2; }
            set
            {

                this._isMonth04_2 = value;
            }
        }
        [Display(Name = "IsMonth05")]
        public Boolean? IsMonth05_2
        {
            get { return this._isMonth05_2; }
            set
            {

                this._isMonth05_2 = value;
            }
        }
        [Display(Name = "IsMonth06")]
        public Boolean? IsMonth06_2
        {
            get { return this._isMonth06_2; }
            set
            {

                this._isMonth06_2 = value;
            }
        }
        [Display(Name = "IsMonth07")]
        public Boolean? IsMonth07_2
        {
            get { return this._isMonth07_2; }
            set
            {

                this._isMonth07_2 = value;
            }
        }
        [Display(Name = "IsMonth08")]
        public Boolean? IsMonth08_2
        {
            get { return this._isMonth08_2; }
            set
            {

                this._isMonth08_2 = value;
            }
        }
        [Display(Name = "IsMonth09")]
        public Boolean? IsMonth09_2
        {
            get { return this._isMonth09_2; }
            set
            {

                this._isMonth09_2 = value;
            }
        }
        [Display(Name = "IsMonth10")]
        public Boolean? IsMonth10_2
        {
            get { return this._isMonth10_2; }
            set
            {

                this._isMonth10_2 = value;
            }
        }
        [Display(Name = "IsMonth11")]
        public Boolean? IsMonth11_2
        {
            get { return this._isMonth11_2; }
            set
            {

                this._isMonth11_2 = value;
            }
        }
        [Display(Name = "IsMonth12")]
        public Boolean? IsMonth12_2
        {
            get { return this._isMonth12_2; }
            set
            {

                this._isMonth12_2 = value;
            }
        }
        [Display(Name = "IsBySchedule")]
        public Boolean? IsBySchedule_2
        {
            get { return this._isBySchedule2; }
            set
            {

                this._isBySchedule2 = value;
            }
        }
        [Display(Name = "MinViolationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MinViolationCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? MinViolationCount_2
        {
            get { return this._minViolationCount2; }
            set
            {

                this._minViolationCount2 = value;
            }
        }
        [Display(Name = "MaxViolationCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MaxViolationCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? MaxViolationCount_2
        {
            get { return this._maxViolationCount2; }
            set
            {

                this._maxViolationCount2 = value;
            }
        }
        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PostingChartFK_2
        {
            get { return this._postingChartFK2; }
            set
            {

                this._postingChartFK2 = value;
            }
        }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes_2
        {
            get { return this._notes2; }
            set
            {

                this._notes2 = value;
            }
        }
        [Display(Name = "IsRenewalBillingOnly")]
        public Boolean? IsRenewalBillingOnly_2
        {
            get { return this._isRenewalBillingOnly2; }
            set
            {

                this._isRenewalBillingOnly2 = value;
            }
        }
        public string SysDataSP
        {
            private get { return SYS; }
            set { SYS = value; }
        }
        #endregion

        #region methods
        #if REPEAT // built in BilledPropertyItem_Search.cs
        public string Search()
        {
            string s = "exec " + SysDataSP + Environment.NewLine +
                "@LoggedInUserFK =" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + Environment.NewLine +
                ",@token =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"));

            s += EntryID_1 == null ? "" : @",@id1=" + Utils.valNull(EntryID_1.ToString(), true);
            s += EntryID_2 == null ? "" : @",@id2=" + Utils.valNull(EntryID_2.ToString(), true);
            s += ParentFK_1 == null ? "" : @",@ParentFK1=" + Utils.valNull(ParentFK_1.ToString(), true);
            s += ParentFK_2 == null ? "" : @",@ParentFK2=" + Utils.valNull(ParentFK_2.ToString(), true);
            s += BilledPropertyClassFK_1 == null ? "" : @",@BilledPropertyClassFK1=" + Utils.valNull(BilledPropertyClassFK_1.ToString(), true);
            s += BilledPropertyClassFK_2 == null ? "" : @",@BilledPropertyClassFK2=" + Utils.valNull(BilledPropertyClassFK_2.ToString(), true);
            s += BillGroupFK_1 == null ? "" : @",@BillGroupFK1=" + Utils.valNull(BillGroupFK_1.ToString(), true);
            s += BillGroupFK_2 == null ? "" : @",@BillGroupFK2=" + Utils.valNull(BillGroupFK_2.ToString(), true);
            s += BillItemFK_1 == null ? "" : @",@BillItemFK1=" + Utils.valNull(BillItemFK_1.ToString(), true);
            s += BillItemFK_2 == null ? "" : @",@BillItemFK2=" + Utils.valNull(BillItemFK_2.ToString(), true);
            s += DateStarted_1 == null ? "" : @",@DateStarted1=" + Utils.valNull(Utils.ToDateString(DateStarted_1));
            s += DateStarted_2 == null ? "" : @",@DateStarted2=" + Utils.valNull(Utils.ToDateString(DateStarted_2));
            s += DateStopped_1 == null ? "" : @",@DateStopped1=" + Utils.valNull(Utils.ToDateString(DateStopped_1));
            s += DateStopped_2 == null ? "" : @",@DateStopped2=" + Utils.valNull(Utils.ToDateString(DateStopped_2));
            s += FixedAmount_1 == null ? "" : @",@FixedAmount1=" + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += FixedAmount_2 == null ? "" : @",@FixedAmount2=" + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += MinAmount_1 == null ? "" : @",@MinAmount1=" + Utils.valNull(MinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += MinAmount_2 == null ? "" : @",@MinAmount2=" + Utils.valNull(MinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += MaxAmount_1 == null ? "" : @",@MaxAmount1=" + Utils.valNull(MaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += MaxAmount_2 == null ? "" : @",@MaxAmount2=" + Utils.valNull(MaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += CurrencyFK_1 == null ? "" : @",@CurrencyFK1=" + Utils.valNull(CurrencyFK_1.ToString(), true);
            s += CurrencyFK_2 == null ? "" : @",@CurrencyFK2=" + Utils.valNull(CurrencyFK_2.ToString(), true);
            s += MeterRate_1 == null ? "" : @",@MeterRate1=" + Utils.valNull(MeterRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += MeterRate_2 == null ? "" : @",@MeterRate2=" + Utils.valNull(MeterRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += ValuationRate_1 == null ? "" : @",@ValuationRate1=" + Utils.valNull(ValuationRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += ValuationRate_2 == null ? "" : @",@ValuationRate2=" + Utils.valNull(ValuationRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += ParentPercent_1 == null ? "" : @",@ParentPercent1=" + Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += ParentPercent_2 == null ? "" : @",@ParentPercent2=" + Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += PricePerUnit_1 == null ? "" : @",@PricePerUnit1=" + Utils.valNull(PricePerUnit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += PricePerUnit_2 == null ? "" : @",@PricePerUnit2=" + Utils.valNull(PricePerUnit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += UnitsOfMeasureFK_1 == null ? "" : @",@UnitsOfMeasureFK1=" + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true);
            s += UnitsOfMeasureFK_2 == null ? "" : @",@UnitsOfMeasureFK2=" + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true);
            s += IsDeduction_1 == null ? "" : @",@IsDeduction1=" + Utils.valNull(IsDeduction_1.ToString(), true);
            s += IsOnceAtStart_1 == null ? "" : @",@IsOnceAtStart1=" + Utils.valNull(IsOnceAtStart_1.ToString(), true);
            s += IsOnceAtEnd_1 == null ? "" : @",@IsOnceAtEnd1=" + Utils.valNull(IsOnceAtEnd_1.ToString(), true);
            s += IsMonthly_1 == null ? "" : @",@IsMonthly1=" + Utils.valNull(IsMonthly_1.ToString(), true);
            s += IsYearly_1 == null ? "" : @",@IsYearly1=" + Utils.valNull(IsYearly_1.ToString(), true);
            s += IsMonth01_1 == null ? "" : @",@IsMonth011=" + Utils.valNull(IsMonth01_1.ToString(), true);
            s += IsMonth02_1 == null ? "" : @",@IsMonth021=" + Utils.valNull(IsMonth02_1.ToString(), true);
            s += IsMonth03_1 == null ? "" : @",@IsMonth031=" + Utils.valNull(IsMonth03_1.ToString(), true);
            s += IsMonth04_1 == null ? "" : @",@IsMonth041=" + Utils.valNull(IsMonth04_1.ToString(), true);
            s += IsMonth05_1 == null ? "" : @",@IsMonth051=" + Utils.valNull(IsMonth05_1.ToString(), true);
            s += IsMonth06_1 == null ? "" : @",@IsMonth061=" + Utils.valNull(IsMonth06_1.ToString(), true);
            s += IsMonth07_1 == null ? "" : @",@IsMonth071=" + Utils.valNull(IsMonth07_1.ToString(), true);
            s += IsMonth08_1 == null ? "" : @",@IsMonth081=" + Utils.valNull(IsMonth08_1.ToString(), true);
            s += IsMonth09_1 == null ? "" : @",@IsMonth091=" + Utils.valNull(IsMonth09_1.ToString(), true);
            s += IsMonth10_1 == null ? "" : @",@IsMonth101=" + Utils.valNull(IsMonth10_1.ToString(), true);
            s += IsMonth11_1 == null ? "" : @",@IsMonth111=" + Utils.valNull(IsMonth11_1.ToString(), true);
            s += IsMonth12_1 == null ? "" : @",@IsMonth121=" + Utils.valNull(IsMonth12_1.ToString(), true);
            s += IsBySchedule_1 == null ? "" : @",@IsBySchedule1=" + Utils.valNull(IsBySchedule_1.ToString(), true);
            s += MinViolationCount_1 == null ? "" : @",@MinViolationCount1=" + Utils.valNull(MinViolationCount_1.ToString(), true);
            s += MinViolationCount_2 == null ? "" : @",@MinViolationCount2=" + Utils.valNull(MinViolationCount_2.ToString(), true);
            s += MaxViolationCount_1 == null ? "" : @",@MaxViolationCount1=" + Utils.valNull(MaxViolationCount_1.ToString(), true);
            s += MaxViolationCount_2 == null ? "" : @",@MaxViolationCount2=" + Utils.valNull(MaxViolationCount_2.ToString(), true);
            s += PostingChartFK_1 == null ? "" : @",@PostingChartFK1=" + Utils.valNull(PostingChartFK_1.ToString(), true);
            s += PostingChartFK_2 == null ? "" : @",@PostingChartFK2=" + Utils.valNull(PostingChartFK_2.ToString(), true);
            s += Notes_1 == null ? "" : @",@Notes=" + Utils.valNull(Notes_1, false);
            s += IsRenewalBillingOnly_1 == null ? "" : @",@IsRenewalBillingOnly=" + Utils.valNull(IsRenewalBillingOnly_1.ToString(), true);
            return s;
        }
        #endif
        #endregion
    }

}
