using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class JobTransportFare_Search
{
    private string sysDataSP = "JobTransportFare_Search";
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2 { get; set; }
    [Display(Name = "JobFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? JobFK_1 { get; set; }
    [Display(Name = "JobFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? JobFK_2 { get; set; }
    [Display(Name = "NoncorporateFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? NoncorporateFK_1 { get; set; }
    [Display(Name = "NoncorporateFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? NoncorporateFK_2 { get; set; }
    [Display(Name = "TransportModeFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? TransportModeFK_1 { get; set; }
    [Display(Name = "TransportModeFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "TransportModeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? TransportModeFK_2 { get; set; }
    [Display(Name = "StartLocationFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? StartLocationFK_1 { get; set; }
    [Display(Name = "StartLocationFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "StartLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? StartLocationFK_2 { get; set; }
    [Display(Name = "EndLocationFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EndLocationFK_1 { get; set; }
    [Display(Name = "EndLocationFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "EndLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EndLocationFK_2 { get; set; }
    [Display(Name = "Amount")]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
    public decimal? Amount_1 { get; set; }
    [Display(Name = "Amount")]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
    [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public decimal? Amount_2 { get; set; }
    [Display(Name = "CurrencyFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CurrencyFK_1 { get; set; }
    [Display(Name = "CurrencyFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? CurrencyFK_2 { get; set; }
    [Display(Name = "TransDate")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? TransDate_1 { get; set; }
    [Display(Name = "TransDate")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? TransDate_2 { get; set; }
    [Display(Name = "Reference")]
    [MaxLength(50)]
    public string Reference_1 { get; set; }
    [Display(Name = "Reference")]
    [MaxLength(50)]
    public string Reference_2 { get; set; }
    [Display(Name = "Notes")]
    [MaxLength(800)]
    public string Notes_1 { get; set; }
    [Display(Name = "Notes")]
    [MaxLength(800)]
    public string Notes_2 { get; set; }
    [Display(Name = "CostAllocation")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CostAllocation_1 { get; set; }
    [Display(Name = "CostAllocation")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? CostAllocation_2 { get; set; }
    [Display(Name = "ItemCount")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ItemCount_1 { get; set; }
    [Display(Name = "ItemCount")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? ItemCount_2 { get; set; }
    
    
    public string SysDataSP
    {
        private get
        {
            return sysDataSP;
        }
        set
        {
            sysDataSP = value;
        }
    }
    #if REPEAT // built in JobTransportFare_Search.cs
    public string Search()
    {
        return "[" + (SysDataSP ?? "").Replace("]", "]]") + "] " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (this.EntryID_1 != null ? ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "") + (this.EntryID_2 != null ? ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.JobFK_1 != null ? ",@JobFK_1=" + Utils.valNull(this.JobFK_1.ToString(), true) : "") + (this.JobFK_2 != null ? ",@JobFK_2=" + Utils.valNull(this.JobFK_2.ToString(), true) : "") + (this.NoncorporateFK_1 != null ? ",@NoncorporateFK_1=" + Utils.valNull(this.NoncorporateFK_1.ToString(), true) : "") + (this.NoncorporateFK_2 != null ? ",@NoncorporateFK_2=" + Utils.valNull(this.NoncorporateFK_2.ToString(), true) : "") + (this.TransportModeFK_1 != null ? ",@TransportModeFK_1=" + Utils.valNull(this.TransportModeFK_1.ToString(), true) : "") + (this.TransportModeFK_2 != null ? ",@TransportModeFK_2=" + Utils.valNull(this.TransportModeFK_2.ToString(), true) : "") + (this.StartLocationFK_1 != null ? ",@StartLocationFK_1=" + Utils.valNull(this.StartLocationFK_1.ToString(), true) : "") + (this.StartLocationFK_2 != null ? ",@StartLocationFK_2=" + Utils.valNull(this.StartLocationFK_2.ToString(), true) : "") + (this.EndLocationFK_1 != null ? ",@EndLocationFK_1=" + Utils.valNull(this.EndLocationFK_1.ToString(), true) : "") + (this.EndLocationFK_2 != null ? ",@EndLocationFK_2=" + Utils.valNull(this.EndLocationFK_2.ToString(), true) : "") + (this.Amount_1 != null ? ",@Amount_1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (this.Amount_2 != null ? ",@Amount_2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (this.CurrencyFK_1 != null ? ",@CurrencyFK_1=" + Utils.valNull(this.CurrencyFK_1.ToString(), true) : "") + (this.CurrencyFK_2 != null ? ",@CurrencyFK_2=" + Utils.valNull(this.CurrencyFK_2.ToString(), true) : "") + (this.TransDate_1 != null ? ",@TransDate_1=" + Utils.valNull(this.TransDate_1.ToDateString()) : "") + (this.TransDate_2 != null ? ",@TransDate_2=" + Utils.valNull(this.TransDate_2.ToDateString()) : "") + (this.Reference_1 != null ? ",@Reference_1=" + Utils.valNull(this.Reference_1, false) : "") + (this.Notes_1 != null ? ",@Notes_1=" + Utils.valNull(this.Notes_1, false) : "") + (this.CostAllocation_1 != null ? ",@CostAllocation_1=" + Utils.valNull(this.CostAllocation_1.ToString(), true) : "") + (this.CostAllocation_2 != null ? ",@CostAllocation_2=" + Utils.valNull(this.CostAllocation_2.ToString(), true) : "") + (this.ItemCount_1 != null ? ",@ItemCount_1=" + Utils.valNull(this.ItemCount_1.ToString(), true) : "") + (this.ItemCount_2 != null ? ",@ItemCount_2=" + Utils.valNull(this.ItemCount_2.ToString(), true) : "");
    }
    #endif
}
}
