namespace ErpWeb.Services.Models
{
    using System;
    using System.Web;
    using System.ComponentModel.DataAnnotations;
    using ErpWeb.Services.MyCode;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillHeader_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "BillRef")]
        public string BillRef_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillYear")]
        public short? BillYear_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillMonth")]
        public byte? BillMonth_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillCount")]
        public int? BillCount_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillGroupFK")]
        public int? BillGroupFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillMeterFK")]
        public int? BillMeterFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledCustomerClassFK")]
        public int? BilledCustomerClassFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledPropertyClassFK")]
        public int? BilledPropertyClassFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledVehicleClassFK")]
        public int? BilledVehicleClassFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MeterReadingStart")]
        public int? MeterReadingStart_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MeterReadingEnd")]
        public int? MeterReadingEnd_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateBillGenerated")]
        public DateTime? DateBillGenerated_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DueDate")]
        public DateTime? DueDate_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "WebGUID")]
        public string WebGUID_1 { get; set; }

        [Display(Name = "IsGenericWebGuid")]
        public bool? IsGenericWebGuid_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledPropertyFK")]
        public int? BilledPropertyFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledVehicleFK")]
        public int? BilledVehicleFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledCustomerFK")]
        public int? BilledCustomerFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "RatePerSquareMeterLand")]
        public decimal? RatePerSquareMeterLand_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "RatePerSquareMeterBuilding")]
        public decimal? RatePerSquareMeterBuilding_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "SquareMeterOccupiedLand")]
        public decimal? SquareMeterOccupiedLand_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "SquareMeterOccupiedBuilding")]
        public decimal? SquareMeterOccupiedBuilding_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressStreetValuationFK")]
        public int? AddressStreetValuationFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PropertyUsageFK")]
        public int? PropertyUsageFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledPropertyValuationFK")]
        public int? BilledPropertyValuationFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillItemDiscountFK")]
        public int? BillItemDiscountFK_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ValuationDate")]
        public DateTime? ValuationDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillingOfficerFK")]
        public int? BillingOfficerFK_1 { get; set; }

        [Display(Name = "IsAdhocBill")]
        public bool? IsAdhocBill_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillerFK")]
        public int? BillerFK_1 { get; set; }

        [MaxLength(100)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "BillPeriodStart")]
        public DateTime? BillPeriodStart_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "BillPeriodEnd")]
        public DateTime? BillPeriodEnd_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledMeterClassFK")]
        public int? BilledMeterClassFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledMeterFK")]
        public int? BilledMeterFK_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "BillRef")]
        public string BillRef_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillYear")]
        public short? BillYear_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillMonth_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillMonth")]
        public byte? BillMonth_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillCount")]
        public int? BillCount_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillGroupFK")]
        public int? BillGroupFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillMeterFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillMeterFK")]
        public int? BillMeterFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledCustomerClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledCustomerClassFK")]
        public int? BilledCustomerClassFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledPropertyClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledPropertyClassFK")]
        public int? BilledPropertyClassFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledVehicleClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledVehicleClassFK")]
        public int? BilledVehicleClassFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MeterReadingStart_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MeterReadingStart")]
        public int? MeterReadingStart_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MeterReadingEnd_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MeterReadingEnd")]
        public int? MeterReadingEnd_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateBillGenerated_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateBillGenerated")]
        public DateTime? DateBillGenerated_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DueDate")]
        public DateTime? DueDate_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "WebGUID")]
        public string WebGUID_2 { get; set; }

        [Display(Name = "IsGenericWebGuid")]
        public bool? IsGenericWebGuid_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledPropertyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledPropertyFK")]
        public int? BilledPropertyFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledVehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledVehicleFK")]
        public int? BilledVehicleFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledCustomerFK")]
        public int? BilledCustomerFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RatePerSquareMeterLand_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RatePerSquareMeterLand")]
        public decimal? RatePerSquareMeterLand_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RatePerSquareMeterBuilding_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RatePerSquareMeterBuilding")]
        public decimal? RatePerSquareMeterBuilding_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SquareMeterOccupiedLand_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SquareMeterOccupiedLand")]
        public decimal? SquareMeterOccupiedLand_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SquareMeterOccupiedBuilding_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SquareMeterOccupiedBuilding")]
        public decimal? SquareMeterOccupiedBuilding_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressStreetValuationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AddressStreetValuationFK")]
        public int? AddressStreetValuationFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PropertyUsageFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PropertyUsageFK")]
        public int? PropertyUsageFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledPropertyValuationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledPropertyValuationFK")]
        public int? BilledPropertyValuationFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillItemDiscountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillItemDiscountFK")]
        public int? BillItemDiscountFK_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValuationDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ValuationDate")]
        public DateTime? ValuationDate_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillingOfficerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillingOfficerFK")]
        public int? BillingOfficerFK_2 { get; set; }

        [Display(Name = "IsAdhocBill")]
        public bool? IsAdhocBill_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ParentFK")]
        public int? ParentFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillerFK")]
        public int? BillerFK_2 { get; set; }

        [MaxLength(100)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BillPeriodStart_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillPeriodStart")]
        public DateTime? BillPeriodStart_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BillPeriodEnd_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillPeriodEnd")]
        public DateTime? BillPeriodEnd_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledMeterClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledMeterClassFK")]
        public int? BilledMeterClassFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledMeterFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledMeterFK")]
        public int? BilledMeterFK_2 { get; set; }

        private string sysDataSP = "sysDataSearchProc";
        #if REPEAT // built in BillHeader_Search.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in BillHeader_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP +
                " @UserEntryID=" + Sessions.UserEntryID.GetSessionValue() +
                " ,@SesID=" + Sessions.SessionID.GetSessionValue() +
                (EntryID_1.HasValue ? " ,@SearchValues_1=>=" + EntryID_1.ToString().valNull() : "") +
                (EntryID_2.HasValue ? " ,@SearchValues_2=<=" + EntryID_2.ToString().valNull() : "") +
                (BillRef_1 != null ? " ,@SearchValues_3=COLLATE(SQL_Latin1_General_CP1_CI_AS)%%" + BillRef_1.valNull(false) : "") +
                (BillYear_1.HasValue ? " ,@SearchValues_4=>=" + BillYear_1.ToString().valNull() : "") +
                (BillYear_2.HasValue ? " ,@SearchValues_5=<=" + BillYear_2.ToString().valNull() : "") +
                (BillMonth_1.HasValue ? " ,@SearchValues_6=>=" + BillMonth_1.ToString().valNull() : "") +
                (BillMonth_2.HasValue ? " ,@SearchValues_7=<=" + BillMonth_2.ToString().valNull() : "") +
                (BillCount_1.HasValue ? " ,@SearchValues_8=>=" + BillCount_1.ToString().valNull() : "") +
                (BillCount_2.HasValue ? " ,@SearchValues_9=<=" + BillCount_2.ToString().valNull() : "") +
                (CustomerFK_1.HasValue ? " ,@SearchValues_10=>=" + CustomerFK_1.ToString().valNull() : "") +
                (CustomerFK_2.HasValue ? " ,@SearchValues_11=<=" + CustomerFK_2.ToString().valNull() : "") +
                (BillGroupFK_1.HasValue ? " ,@SearchValues_12=>=" + BillGroupFK_1.ToString().valNull() : "") +
                (BillGroupFK_2.HasValue ? " ,@SearchValues_13=<=" + BillGroupFK_2.ToString().valNull() : "") +
                (BillMeterFK_1.HasValue ? " ,@SearchValues_14=>=" + BillMeterFK_1.ToString().valNull() : "") +
                (BillMeterFK_2.HasValue ? " ,@SearchValues_15=<=" + BillMeterFK_2.ToString().valNull() : "") +
                (AddressLocationFK_1.HasValue ? " ,@SearchValues_16=>=" + AddressLocationFK_1.ToString().valNull() : "") +
                (AddressLocationFK_2.HasValue ? " ,@SearchValues_17=<=" + AddressLocationFK_2.ToString().valNull() : "") +
                (BilledCustomerClassFK_1.HasValue ? " ,@SearchValues_18=>=" + BilledCustomerClassFK_1.ToString().valNull() : "") +
                (BilledCustomerClassFK_2.HasValue ? " ,@SearchValues_19=<=" + BilledCustomerClassFK_2.ToString().valNull() : "") +
                (BilledPropertyClassFK_1.HasValue ? " ,@SearchValues_20=>=" + BilledPropertyClassFK_1.ToString().valNull() : "") +
                (BilledPropertyClassFK_2.HasValue ? " ,@SearchValues_21=<=" + BilledPropertyClassFK_2.ToString().valNull() : "") +
                (BilledVehicleClassFK_1.HasValue ? " ,@SearchValues_22=>=" + BilledVehicleClassFK_1.ToString().valNull() : "") +
                (BilledVehicleClassFK_2.HasValue ? " ,@SearchValues_23=<=" + BilledVehicleClassFK_2.ToString().valNull() : "") +
                (MeterReadingStart_1.HasValue ? " ,@SearchValues_24=>=" + MeterReadingStart_1.ToString().valNull() : "") +
                (MeterReadingStart_2.HasValue ? " ,@SearchValues_25=<=" + MeterReadingStart_2.ToString().valNull() : "") +
                (MeterReadingEnd_1.HasValue ? " ,@SearchValues_26=>=" + MeterReadingEnd_1.ToString().valNull() : "") +
                (MeterReadingEnd_2.HasValue ? " ,@SearchValues_27=<=" + MeterReadingEnd_2.ToString().valNull() : "") +
                (DateBillGenerated_1.HasValue ? " ,@SearchValues_28=>=" + DateBillGenerated_1.ToDateString().valNull() : "") +
                (DateBillGenerated_2.HasValue ? " ,@SearchValues_29=<=" + DateBillGenerated_2.ToDateString().valNull() : "") +
                (DueDate_1.HasValue ? " ,@SearchValues_30=>=" + DueDate_1.ToDateString().valNull() : "") +
                (DueDate_2.HasValue ? " ,@SearchValues_31=<=" + DueDate_2.ToDateString().valNull() : "") +
                (WebGUID_1 != null ? " ,@SearchValues_32=COLLATE(SQL_Latin1_General_CP1_CI_AS)%%" + WebGUID_1.valNull(false) : "") +
                (IsGenericWebGuid_1.HasValue ? " ,@SearchValues_33=" + IsGenericWebGuid_1.ToString().valNull() : "") +
                (BilledPropertyFK_1.HasValue ? " ,@SearchValues_34=>=" + BilledPropertyFK_1.ToString().valNull() : "") +
                (BilledPropertyFK_2.HasValue ? " ,@SearchValues_35=<=" + BilledPropertyFK_2.ToString().valNull() : "") +
                (BilledVehicleFK_1.HasValue ? " ,@SearchValues_36=>=" + BilledVehicleFK_1.ToString().valNull() : "") +
                (BilledVehicleFK_2.HasValue ? " ,@SearchValues_37=<=" + BilledVehicleFK_2.ToString().valNull() : "") +
                (BilledCustomerFK_1.HasValue ? " ,@SearchValues_38=>=" + BilledCustomerFK_1.ToString().valNull() : "") +
                (BilledCustomerFK_2.HasValue ? " ,@SearchValues_39=<=" + BilledCustomerFK_2.ToString().valNull() : "") +
                (RatePerSquareMeterLand_1.HasValue ? " ,@SearchValues_40=>=" + RatePerSquareMeterLand_1.ToString().valNull() : "") +
                (RatePerSquareMeterLand_2.HasValue ? " ,@SearchValues_41=<=" + RatePerSquareMeterLand_2.ToString().valNull() : "") +
                (RatePerSquareMeterBuilding_1.HasValue ? " ,@SearchValues_42=>=" + RatePerSquareMeterBuilding_1.ToString().valNull() : "") +
                (RatePerSquareMeterBuilding_2.HasValue ? " ,@SearchValues_43=<=" + RatePerSquareMeterBuilding_2.ToString().valNull() : "") +
                (SquareMeterOccupiedLand_1.HasValue ? " ,@SearchValues_44=>=" + SquareMeterOccupiedLand_1.ToString().valNull() : "") +
                (SquareMeterOccupiedLand_2.HasValue ? " ,@SearchValues_45=<=" + SquareMeterOccupiedLand_2.ToString().valNull() : "") +
                (SquareMeterOccupiedBuilding_1.HasValue ? " ,@SearchValues_46=>=" + SquareMeterOccupiedBuilding_1.ToString().valNull() : "") +
                (SquareMeterOccupiedBuilding_2.HasValue ? " ,@SearchValues_47=<=" + SquareMeterOccupiedBuilding_2.ToString().valNull() : "") +
                (AddressStreetValuationFK_1.HasValue ? " ,@SearchValues_48=>=" + AddressStreetValuationFK_1.ToString().valNull() : "") +
                (AddressStreetValuationFK_2.HasValue ? " ,@SearchValues_49=<=" + AddressStreetValuationFK_2.ToString().valNull() : "") +
                (PropertyUsageFK_1.HasValue ? " ,@SearchValues_50=>=" + PropertyUsageFK_1.ToString().valNull() : "") +
                (PropertyUsageFK_2.HasValue ? " ,@SearchValues_51=<=" + PropertyUsageFK_2.ToString().valNull() : "") +
                (BilledPropertyValuationFK_1.HasValue ? " ,@SearchValues_52=>=" + BilledPropertyValuationFK_1.ToString().valNull() : "") +
                (BilledPropertyValuationFK_2.HasValue ? " ,@SearchValues_53=<=" + BilledPropertyValuationFK_2.ToString().valNull() : "") +
                (BillItemDiscountFK_1.HasValue ? " ,@SearchValues_54=>=" + BillItemDiscountFK_1.ToString().valNull() : "") +
                (BillItemDiscountFK_2.HasValue ? " ,@SearchValues_55=<=" + BillItemDiscountFK_2.ToString().valNull() : "") +
                (ValuationDate_1.HasValue ? " ,@SearchValues_56=>=" + ValuationDate_1.ToDateString().valNull() : "") +
                (ValuationDate_2.HasValue ? " ,@SearchValues_57=<=" + ValuationDate_2.ToDateString().valNull() : "") +
                (BillingOfficerFK_1.HasValue ? " ,@SearchValues_58=>=" + BillingOfficerFK_1.ToString().valNull() : "") +
                (BillingOfficerFK_2.HasValue ? " ,@SearchValues_59=<=" + BillingOfficerFK_2.ToString().valNull() : "") +
                (IsAdhocBill_1.HasValue ? " ,@SearchValues_60=" + IsAdhocBill_1.ToString().valNull() : "") +
                (Notes_1 != null ? " ,@SearchValues_61=COLLATE(SQL_Latin1_General_CP1_CI_AS)%%" + Notes_1.valNull(false) : "") +
                (ParentFK_1.HasValue ? " ,@SearchValues_62=>=" + ParentFK_1.ToString().valNull() : "") +
                (ParentFK_2.HasValue ? " ,@SearchValues_63=<=" + ParentFK_2.ToString().valNull() : "") +
                (BillerFK_1.HasValue ? " ,@SearchValues_64=>=" + BillerFK_1.ToString().valNull() : "") +
                (BillerFK_2.HasValue ? " ,@SearchValues_65=<=" + BillerFK_2.ToString().valNull() : "") +
                (PaymentRef_1 != null ? " ,@SearchValues_66=COLLATE(SQL_Latin1_General_CP1_CI_AS)%%" + PaymentRef_1.valNull(false) : "") +
                (BillPeriodStart_1.HasValue ? " ,@SearchValues_67=>=" + BillPeriodStart_1.ToDateString().valNull() : "") +
                (BillPeriodStart_2.HasValue ? " ,@SearchValues_68=<=" + BillPeriodStart_2.ToDateString().valNull() : "") +
                (BillPeriodEnd_1.HasValue ? " ,@SearchValues_69=>=" + BillPeriodEnd_1.ToDateString().valNull() : "") +
                (BillPeriodEnd_2.HasValue ? " ,@SearchValues_70=<=" + BillPeriodEnd_2.ToDateString().valNull() : "") +
                (BilledMeterClassFK_1.HasValue ? " ,@SearchValues_71=>=" + BilledMeterClassFK_1.ToString().valNull() : "") +
                (BilledMeterClassFK_2.HasValue ? " ,@SearchValues_72=<=" + BilledMeterClassFK_2.ToString().valNull() : "") +
                (BilledMeterFK_1.HasValue ? " ,@SearchValues_73=>=" + BilledMeterFK_1.ToString().valNull() : "") +
                (BilledMeterFK_2.HasValue ? " ,@SearchValues_74=<=" + BilledMeterFK_2.ToString().valNull() : "");
        }
        #endif
    }
}
