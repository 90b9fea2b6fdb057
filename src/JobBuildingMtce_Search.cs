using A;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class JobBuildingMtce_Search
    {

        // JobBuildingMtce
        private string _SysDataSP = OTWB.B(1164262);
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get; set; }
        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }
        [Display(Name = "MaintenanceTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaintenanceTypeFK_1 { get; set; }
        [Display(Name = "ServiceProviderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ServiceProviderFK_1 { get; set; }
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }
        [Display(Name = "CostAllocation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1 { get; set; }
        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? JobFK_2 { get; set; }
        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressLocationFK_2 { get; set; }
        [Display(Name = "MaintenanceTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MaintenanceTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? MaintenanceTypeFK_2 { get; set; }
        [Display(Name = "ServiceProviderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ServiceProviderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ServiceProviderFK_2 { get; set; }
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }
        [Display(Name = "CostAllocation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CostAllocation_2 { get; set; }
        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ItemCount_2 { get; set; }
        #if REPEAT // built in JobBuildingMtce.cs
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : (OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))) + (!EntryID_2.HasValue ? "" : (OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + (!JobFK_1.HasValue ? "" : (OTWB.B(229591) + Utils.valNull(JobFK_1.ToString(), true))) + (!JobFK_2.HasValue ? "" : (OTWB.B(229618) + Utils.valNull(JobFK_2.ToString(), true))) + (!AddressLocationFK_1.HasValue ? "" : (OTWB.B(243792) + Utils.valNull(AddressLocationFK_1.ToString(), true))) + (!AddressLocationFK_2.HasValue ? "" : (OTWB.B(243843) + Utils.valNull(AddressLocationFK_2.ToString(), true))) + (!MaintenanceTypeFK_1.HasValue ? "" : (OTWB.B(876851) + Utils.valNull(MaintenanceTypeFK_1.ToString(), true))) + (!MaintenanceTypeFK_2.HasValue ? "" : (OTWB.B(876902) + Utils.valNull(MaintenanceTypeFK_2.ToString(), true))) + (!ServiceProviderFK_1.HasValue ? "" : (OTWB.B(741166) + Utils.valNull(ServiceProviderFK_1.ToString(), true))) + (!ServiceProviderFK_2.HasValue ? "" : (OTWB.B(741217) + Utils.valNull(ServiceProviderFK_2.ToString(), true))) + (!Amount_1.HasValue ? "" : (OTWB.B(26928) + Utils.valNull(Amount_1.ToString(), true))) + (!Amount_2.HasValue ? "" : (OTWB.B(26957) + Utils.valNull(Amount_2.ToString(), true))) + (!CurrencyFK_1.HasValue ? "" : (OTWB.B(190519) + Utils.valNull(CurrencyFK_1.ToString(), true))) + (!CurrencyFK_2.HasValue ? "" : (OTWB.B(190556) + Utils.valNull(CurrencyFK_2.ToString(), true))) + (!TransDate_1.HasValue ? "" : (OTWB.B(184220) + Utils.valNull(Utils.ToDateString(TransDate_1)))) + (!TransDate_2.HasValue ? "" : (OTWB.B(184255) + Utils.valNull(Utils.ToDateString(TransDate_2)))) + (Reference_1 == null ? "" : (OTWB.B(353255) + Utils.valNull(Reference_1, false))) + (Notes_1 == null ? "" : (OTWB.B(17503) + Utils.valNull(Notes_1, false))) + (!CostAllocation_1.HasValue ? "" : (OTWB.B(1163963) + Utils.valNull(CostAllocation_1.ToString(), true))) + (!CostAllocation_2.HasValue ? "" : (OTWB.B(1164008) + Utils.valNull(CostAllocation_2.ToString(), true))) + (!ItemCount_1.HasValue ? "" : (OTWB.B(1164053) + Utils.valNull(ItemCount_1.ToString(), true))) + (!ItemCount_2.HasValue ? "" : (OTWB.B(1164088) + Utils.valNull(ItemCount_2.ToString(), true)));
        }
        #endif
    }
}
