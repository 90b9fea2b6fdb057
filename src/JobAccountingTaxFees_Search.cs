using System.Globalization;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
  public partial class JobAccountingTaxFees_Search
  {
    private string _SysDataSP = "dbo.sp_JobEntry_TaxFees_SysData";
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
    [Display(Name = "Accountant")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? Accountant_1 { get; set; }
    [Display(Name = "TeamSize")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public byte? TeamSize_1 { get; set; }
    [Display(Name = "BillingRate")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? BillingRate_1 { get; set; }
    [Display(Name = "BillingFrequencyFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BillingFrequencyFK_1 { get; set; }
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
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_2 { get; set; }
    [Display(Name = "JobFK")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? JobFK_2 { get; set; }
    [Display(Name = "Accountant")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "Accountant_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? Accountant_2 { get; set; }
    [Display(Name = "TeamSize")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TeamSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public byte? TeamSize_2 { get; set; }
    [Display(Name = "BillingRate")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "BillingRate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? BillingRate_2 { get; set; }
    [Display(Name = "BillingFrequencyFK")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "BillingFrequencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BillingFrequencyFK_2 { get; set; }
    [Display(Name = "Amount")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? Amount_2 { get; set; }
    [Display(Name = "CurrencyFK")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CurrencyFK_2 { get; set; }
    [Display(Name = "TransDate")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public DateTime? TransDate_2 { get; set; }
    [Display(Name = "Reference")]
    [MaxLength(50)]
    public string Reference_2 { get; set; }
    [Display(Name = "Notes")]
    [MaxLength(800)]
    public string Notes_2 { get; set; }
    [Display(Name = "CostAllocation")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "CostAllocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CostAllocation_2 { get; set; }
    [Display(Name = "ItemCount")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ItemCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ItemCount_2 { get; set; }
    #if REPEAT // built in Job_AccountingTaxFees.cs
    public string Search()
    {
      return string.Concat(new string[] { "exec ", SysDataSP, " @UserEntryID='", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, ""), "', @SessionID='", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""), !EntryID_1.HasValue ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true), !EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true), !JobFK_1.HasValue ? "" : ", @JobFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(JobFK_1.ToString(), true), !JobFK_2.HasValue ? "" : ", @JobFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(JobFK_2.ToString(), true), !Accountant_1.HasValue ? "" : ", @Accountant_1=" + ErpWeb.Services.MyCode.Utils.valNull(Accountant_1.ToString(), true), !Accountant_2.HasValue ? "" : ", @Accountant_2=" + ErpWeb.Services.MyCode.Utils.valNull(Accountant_2.ToString(), true), !TeamSize_1.HasValue ? "" : ", @TeamSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(TeamSize_1.ToString(), true), !TeamSize_2.HasValue ? "" : ", @TeamSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(TeamSize_2.ToString(), true), !BillingRate_1.HasValue ? "" : ", @BillingRate_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillingRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true), !BillingRate_2.HasValue ? "" : ", @BillingRate_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillingRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true), !BillingFrequencyFK_1.HasValue ? "" : ", @BillingFrequencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillingFrequencyFK_1.ToString(), true), !BillingFrequencyFK_2.HasValue ? "" : ", @BillingFrequencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillingFrequencyFK_2.ToString(), true), !Amount_1.HasValue ? "" : ", @Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true), !Amount_2.HasValue ? "" : ", @Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true), !CurrencyFK_1.HasValue ? "" : ", @CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true), !CurrencyFK_2.HasValue ? "" : ", @CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true), !TransDate_1.HasValue ? "" : ", @TransDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)), !TransDate_2.HasValue ? "" : ", @TransDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)), Reference_1 == null ? "" : ", @Reference_1=" + ErpWeb.Services.MyCode.Utils.valNull(Reference_1, false), Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false), !CostAllocation_1.HasValue ? "" : ", @CostAllocation_1=" + ErpWeb.Services.MyCode.Utils.valNull(CostAllocation_1.ToString(), true), !CostAllocation_2.HasValue ? "" : ", @CostAllocation_2=" + ErpWeb.Services.MyCode.Utils.valNull(CostAllocation_2.ToString(), true), !ItemCount_1.HasValue ? "" : ", @ItemCount_1=" + ErpWeb.Services.MyCode.Utils.valNull(ItemCount_1.ToString(), true), !ItemCount_2.HasValue ? "" : ", @ItemCount_2=" + ErpWeb.Services.MyCode.Utils.valNull(ItemCount_2.ToString(), true) });
    }
    #endif
  }
}
