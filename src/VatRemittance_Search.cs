using System.Globalization;
using System;
using System.Data.Entity;
using ErpWeb.Services.MyCode;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{    
/// <summary>
/// The Search object for VatRemittance
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class VatRemittance_Search
{
    
    
    
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public System.Int32? EntryID_1 {get; set;}
    
    [MaxLength(50)]
    [Display(Name = "RemittanceRef")]
    public System.String RemittanceRef_1 {get; set;}
    
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]    
    [Display(Name = "VatAmountRemitted")]
    public System.Decimal? VatAmountRemitted_1 {get; set;}
    
    [DataType(DataType.Date)]
    [Display(Name = "DateRemitted")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]    
    public System.DateTime? DateRemitted_1 {get; set;}
    
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "CurrencyFK")]
    public System.Int32? CurrencyFK_1 {get; set;}
    
    [Display(Name = "RemittedToFirsAccountFK")]    
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public System.Int32? RemittedToFirsAccountFK_1 {get; set;}
    
    [Display(Name = "Notes")]
    [MaxLength(150)]
    public System.String Notes_1 {get; set;}
    
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "VatFilingFK")]
    public System.Int32? VatFilingFK_1 {get; set;}
    
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "EntryID")]
    public System.Int32? EntryID_2 {get; set;}
    
    [MaxLength(50)]
    [Display(Name = "RemittanceRef")]
    public System.String RemittanceRef_2 {get; set;}
    
    [DataType(DataType.Currency)]
    [GenericCompare(CompareToPropertyName="VatAmountRemitted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]    
    [Display(Name = "VatAmountRemitted")]
    public System.Decimal? VatAmountRemitted_2 {get; set;}
    
    [DataType(DataType.Date)]
    [GenericCompare(CompareToPropertyName="DateRemitted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "DateRemitted")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]    
    public System.DateTime? DateRemitted_2 {get; set;}
    
    [GenericCompare(CompareToPropertyName="CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "CurrencyFK")]
    public System.Int32? CurrencyFK_2 {get; set;}
    
    [Display(Name = "RemittedToFirsAccountFK")]
    [GenericCompare(CompareToPropertyName="RemittedToFirsAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]    
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public System.Int32? RemittedToFirsAccountFK_2 {get; set;}
    
    [MaxLength(150)]
    [Display(Name = "Notes")]
    public System.String Notes_2 {get; set;}
    
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="VatFilingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "VatFilingFK")]
    public System.Int32? VatFilingFK_2 {get; set;}
    
    private string _sysDataSP = "Vat_Reports_VatRemittanceCustomSearch_SysData";
    public string SysDataSP {
        private get {
            return _sysDataSP;
        }
        set {
            _sysDataSP = value;
        }
    }
    #if REPEAT // built in VatRemittance.cs
    public string Search() {       
        return $"EXEC {SysDataSP} @CurrentUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @CurrentSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + 
            (EntryID_1.HasValue == false ? "" : " , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + 
            (EntryID_2.HasValue == false ? "" : " , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + 
            (RemittanceRef_1 == null ? "" : " , @RemittanceRef_1 = " + Utils.valNull(RemittanceRef_1, false)) + 
            (VatAmountRemitted_1.HasValue == false ? "" : " , @VatAmountRemitted_1 = " + Utils.valNull(VatAmountRemitted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
            (VatAmountRemitted_2.HasValue == false ? "" : " , @VatAmountRemitted_2 = " + Utils.valNull(VatAmountRemitted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
            (DateRemitted_1.HasValue == false ? "" : " , @DateRemitted_1 = " + Utils.valNull(Utils.ToDateString(DateRemitted_1))) + 
            (DateRemitted_2.HasValue == false ? "" : " , @DateRemitted_2 = " + Utils.valNull(Utils.ToDateString(DateRemitted_2))) + 
            (CurrencyFK_1.HasValue == false ? "" : " , @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true)) + 
            (CurrencyFK_2.HasValue == false ? "" : " , @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true)) + 
            (RemittedToFirsAccountFK_1.HasValue == false ? "" : " , @RemittedToFirsAccountFK_1 = " + Utils.valNull(RemittedToFirsAccountFK_1.ToString(), true)) + 
            (RemittedToFirsAccountFK_2.HasValue == false ? "" : " , @RemittedToFirsAccountFK_2 = " + Utils.valNull(RemittedToFirsAccountFK_2.ToString(), true)) + 
            (Notes_1 == null ? "" : " , @Notes_1 = " + Utils.valNull(Notes_1, false)) + 
            (VatFilingFK_1.HasValue == false ? "" : " , @VatFilingFK_1 = " + Utils.valNull(VatFilingFK_1.ToString(), true)) + 
            (VatFilingFK_2.HasValue == false ? "" : " , @VatFilingFK_2 = " + Utils.valNull(VatFilingFK_2.ToString(), true));
    }
    #endif
}
}
