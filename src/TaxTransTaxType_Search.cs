using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class TaxTransTaxType_Search
    {
        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif

        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "TaxTypeName")]
        [MaxLength(150)]
        public string TaxTypeName_1 { get; set; }
        #endif

        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "TaxRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TaxRate_1 { get; set; }
        #endif

        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "IsMonthlyInvoiced")]
        public bool? IsMonthlyInvoiced_1 { get; set; }
        #endif

        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "IsAnnualyInvoiced")]
        public bool? IsAnnualyInvoiced_1 { get; set; }
        #endif

        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "IsTransactionBased")]
        public bool? IsTransactionBased_1 { get; set; }
        #endif


        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        #endif


        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "TaxTypeName")]
        [MaxLength(150)]
        public string TaxTypeName_2 { get; set; }
        #endif


        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "TaxRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TaxRate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TaxRate_2 { get; set; }
        #endif


        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "IsMonthlyInvoiced")]
        public bool? IsMonthlyInvoiced_2 { get; set; }
        #endif


        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "IsAnnualyInvoiced")]
        public bool? IsAnnualyInvoiced_2 { get; set; }
        #endif


        
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "IsTransactionBased")]
        public bool? IsTransactionBased_2 { get; set; }
        #endif

        string sysDataSP = "Sys.spSys_FormList_TaxTransTaxType";
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        public string SysDataSP { private get => this.sysDataSP; set => this.sysDataSP = IsProcedureName(value) ? value : throw new ArgumentException("Invalid stored procedure name.", nameof(value)); }
        #endif

        private static bool IsProcedureName(string name)
        {
            return name != null
                && Regex.IsMatch(name, @"^(\[[^\[\]]+\]|[A-Za-z_][A-Za-z0-9_@#$]*)(\.(\[[^\[\]]+\]|[A-Za-z_][A-Za-z0-9_@#$]*)){0,3}$");
        }

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        public string Search()
        {            
            return "EXECUTE " + SysDataSP
                 + " @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                 + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                 + (TaxTypeName_1 == null ? "" : ",@TaxTypeName_1=" + Utils.valNull(TaxTypeName_1))
                 + (!TaxRate_1.HasValue ? "" : ",@TaxRate_1=" + Utils.valNull(TaxRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (!TaxRate_2.HasValue ? "" : ",@TaxRate_2=" + Utils.valNull(TaxRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (!IsMonthlyInvoiced_1.HasValue ? "" : ",@IsMonthlyInvoiced_1=" + Utils.valNull(IsMonthlyInvoiced_1.ToString(), true))
                 + (!IsAnnualyInvoiced_1.HasValue ? "" : ",@IsAnnualyInvoiced_1=" + Utils.valNull(IsAnnualyInvoiced_1.ToString(), true))
                 + (!IsTransactionBased_1.HasValue ? "" : ",@IsTransactionBased_1=" + Utils.valNull(IsTransactionBased_1.ToString(), true))
                 ;   
        }
        #endif

    }

}
