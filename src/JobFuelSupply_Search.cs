using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;


namespace ErpWeb.Services.Models
{
    public partial class JobFuelSupply_Search
    {
        public JobFuelSupply_Search()
        {
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JobFK")]
        public int? JobFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FuelTypeFK")]
        public int? FuelTypeFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Quantity")]
        public int? Quantity_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UnitsOfMeasureFK")]
        public int? UnitsOfMeasureFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SupplierFK")]
        public int? SupplierFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_1 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransDate")]
        public DateTime? TransDate_1 { get; set; }
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CostAllocation")]
        public int? CostAllocation_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ItemCount")]
        public int? ItemCount_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JobFK")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? JobFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FuelTypeFK")]
        [GenericCompare(CompareToPropertyName = "FuelTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FuelTypeFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Quantity")]
        [GenericCompare(CompareToPropertyName = "Quantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Quantity_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UnitsOfMeasureFK")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? UnitsOfMeasureFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SupplierFK")]
        [GenericCompare(CompareToPropertyName = "SupplierFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SupplierFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressLocationFK")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransDate")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransDate_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CostAllocation")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CostAllocation_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ItemCount")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ItemCount_2 { get; set; }

        #if REPEAT // built in JobFuelSupply.cs
        private string _SysDataSP = "spSRchJobFuelSupply";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        public string Search()
        {
            string theSQLData =
                "EXEC " + SysDataSP
                + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                 + (EntryID_1 == null ? "" : (", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)))
                 + (EntryID_2 == null ? "" : (", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)))
                 + (JobFK_1 == null ? "" : (", @JobFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(JobFK_1.ToString(), true)))
                 + (JobFK_2 == null ? "" : (", @JobFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(JobFK_2.ToString(), true)))
                 + (FuelTypeFK_1 == null ? "" : (", @FuelTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FuelTypeFK_1.ToString(), true)))
                 + (FuelTypeFK_2 == null ? "" : (", @FuelTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FuelTypeFK_2.ToString(), true)))
                 + (Quantity_1 == null ? "" : (", @Quantity_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Quantity_1.ToString(), true)))
                 + (Quantity_2 == null ? "" : (", @Quantity_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Quantity_2.ToString(), true)))
                 + (UnitsOfMeasureFK_1 == null ? "" : (", @UnitsOfMeasureFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_1.ToString(), true)))
                 + (UnitsOfMeasureFK_2 == null ? "" : (", @UnitsOfMeasureFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_2.ToString(), true)))
                 + (SupplierFK_1 == null ? "" : (", @SupplierFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SupplierFK_1.ToString(), true)))
                 + (SupplierFK_2 == null ? "" : (", @SupplierFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SupplierFK_2.ToString(), true)))
                 + (AddressLocationFK_1 == null ? "" : (", @AddressLocationFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true)))
                 + (AddressLocationFK_2 == null ? "" : (", @AddressLocationFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true)))
                 + (Amount_1 == null ? "" : (", @Amount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (Amount_2 == null ? "" : (", @Amount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                 + (CurrencyFK_1 == null ? "" : (", @CurrencyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)))
                 + (CurrencyFK_2 == null ? "" : (", @CurrencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)))
                 + (TransDate_1 == null ? "" : (", @TransDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1))))
                 + (TransDate_2 == null ? "" : (", @TransDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2))))
                 + (Reference_1 == null ? "" : (", @Reference_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Reference_1.ToString(), false)))
                 + (Notes_1 == null ? "" : (", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1.ToString(), false)))
                 + (CostAllocation_1 == null ? "" : (", @CostAllocation_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CostAllocation_1.ToString(), true)))
                 + (CostAllocation_2 == null ? "" : (", @CostAllocation_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CostAllocation_2.ToString(), true)))
                 + (ItemCount_1 == null ? "" : (", @ItemCount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ItemCount_1.ToString(), true)))
                 + (ItemCount_2 == null ? "" : (", @ItemCount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ItemCount_2.ToString(), true)));
            return theSQLData;
        }
    }
}
