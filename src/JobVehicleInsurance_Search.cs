using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class JobVehicleInsurance_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> JobFK_1 { get; set; }

        [Display(Name = "VehicleInsuranceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> VehicleInsuranceFK_1 { get; set; }

        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Nullable<decimal> Amount_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CurrencyFK_1 { get; set; }

        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> TransDate_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [Display(Name = "CostAllocation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CostAllocation_1 { get; set; }

        [Display(Name = "ItemCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ItemCount_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> JobFK_2 { get; set; }

        [Display(Name = "VehicleInsuranceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleInsuranceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> VehicleInsuranceFK_2 { get; set; }

        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> Amount_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> CurrencyFK_2 { get; set; }

        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> TransDate_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [Display(Name = "CostAllocation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> CostAllocation_2 { get; set; }

        [Display(Name = "ItemCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> ItemCount_2 { get; set; }
        #if REPEAT // built in JobVehicleInsurance.cs
        public string SysDataSP { private get; set; } = ErpWeb.Areas.JRC.Models.Sys.DataSP;
        #endif
        public string Search()
        {
            return $@" EXEC {SysDataSP}
@Action = 'Tbl',
@Entity = 'JobVehicleInsurance',
@UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
+ (EntryID_1.HasValue ? "\n , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
+ (EntryID_2.HasValue ? "\n , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
+ (JobFK_1.HasValue ? "\n , @JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true) : "")
+ (JobFK_2.HasValue ? "\n , @JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true) : "")
+ (VehicleInsuranceFK_1.HasValue ? "\n , @VehicleInsuranceFK_1 = " + Utils.valNull(VehicleInsuranceFK_1.ToString(), true) : "")
+ (VehicleInsuranceFK_2.HasValue ? "\n , @VehicleInsuranceFK_2 = " + Utils.valNull(VehicleInsuranceFK_2.ToString(), true) : "")
+ (Amount_1.HasValue ? "\n , @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
+ (Amount_2.HasValue ? "\n , @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
+ (CurrencyFK_1.HasValue ? "\n , @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true) : "")
+ (CurrencyFK_2.HasValue ? "\n , @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true) : "")
+ (TransDate_1.HasValue ? "\n , @TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1)) : "")
+ (TransDate_2.HasValue ? "\n , @TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2)) : "")
+ (Reference_1 != null ? "\n , @Reference_1 = " + Utils.valNull(Reference_1) : "")
+ (Notes_1 != null ? "\n , @Notes_1 = " + Utils.valNull(Notes_1) : "")
+ (CostAllocation_1.HasValue ? "\n , @CostAllocation_1 = " + Utils.valNull(CostAllocation_1.ToString(), true) : "")
+ (CostAllocation_2.HasValue ? "\n , @CostAllocation_2 = " + Utils.valNull(CostAllocation_2.ToString(), true) : "")
+ (ItemCount_1.HasValue ? "\n , @ItemCount_1 = " + Utils.valNull(ItemCount_1.ToString(), true) : "")
+ (ItemCount_2.HasValue ? "\n , @ItemCount_2 = " + Utils.valNull(ItemCount_2.ToString(), true) : "")

;
        }
    }
}
