using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VatOut_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "VatFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VatFilingFK_1 { get; set; }
        [Display(Name = "TransRef")]
        [MaxLength(50)]
        public string TransRef_1 { get; set; }
        [Display(Name = "TransactionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransactionDate_1 { get; set; }
        [Display(Name = "Supplier")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Supplier_1 { get; set; }
        [Display(Name = "ExpenditureSourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpenditureSourceFK_1 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        [Display(Name = "GrossAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? GrossAmount_1 { get; set; }
        [Display(Name = "VatIncluded")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? VatIncluded_1 { get; set; }
        [Display(Name = "SettlementTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SettlementTypeFK_1 { get; set; }
        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "VatFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "VatFilingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VatFilingFK_2 { get; set; }
        [Display(Name = "TransRef")]
        [MaxLength(50)]
        public string TransRef_2 { get; set; }
        [Display(Name = "TransactionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TransactionDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransactionDate_2 { get; set; }
        [Display(Name = "Supplier")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "Supplier_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Supplier_2 { get; set; }
        [Display(Name = "ExpenditureSourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ExpenditureSourceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExpenditureSourceFK_2 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get; set; }
        [Display(Name = "GrossAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "GrossAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? GrossAmount_2 { get; set; }
        [Display(Name = "VatIncluded")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "VatIncluded_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? VatIncluded_2 { get; set; }
        [Display(Name = "SettlementTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "SettlementTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SettlementTypeFK_2 { get; set; }
        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IcePaymentFK_2 { get; set; }
        
        string sysDataSP = Sec.Dk.Dec("kTeVQLX0Ky7kUOD4skN_5CaWA_VwOYBDHfD_yXjG_H0/cv5Gp7PkzCy3_EUfI_kUfEbo_vScYc3666NZj8R128iQ==");

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in VatOut.cs
        public string Search()
        {
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, this.GetType()) + " " + Utils.GetSessionValue(Sessions.SessionID, this.GetType()) +
            (EntryID_1 == null ? "" : " " + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : " " + Utils.valNull(EntryID_2.ToString(), true)) +
            (VatFilingFK_1 == null ? "" : " " + Utils.valNull(VatFilingFK_1.ToString(), true)) +
            (VatFilingFK_2 == null ? "" : " " + Utils.valNull(VatFilingFK_2.ToString(), true)) +
            (TransRef_1 == null ? "" : " " + Utils.valNull(TransRef_1, false)) +
            (TransactionDate_1 == null ? "" : " " + Utils.valNull(Utils.ToDateString(TransactionDate_1))) +
            (TransactionDate_2 == null ? "" : " " + Utils.valNull(Utils.ToDateString(TransactionDate_2))) +
            (Supplier_1 == null ? "" : " " + Utils.valNull(Supplier_1.ToString(), true)) +
            (Supplier_2 == null ? "" : " " + Utils.valNull(Supplier_2.ToString(), true)) +
            (ExpenditureSourceFK_1 == null ? "" : " " + Utils.valNull(ExpenditureSourceFK_1.ToString(), true)) +
            (ExpenditureSourceFK_2 == null ? "" : " " + Utils.valNull(ExpenditureSourceFK_2.ToString(), true)) +
            (CurrencyFK_1 == null ? "" : " " + Utils.valNull(CurrencyFK_1.ToString(), true)) +
            (CurrencyFK_2 == null ? "" : " " + Utils.valNull(CurrencyFK_2.ToString(), true)) +
            (GrossAmount_1 == null ? "" : " " + Utils.valNull(GrossAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (GrossAmount_2 == null ? "" : " " + Utils.valNull(GrossAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (VatIncluded_1 == null ? "" : " " + Utils.valNull(VatIncluded_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (VatIncluded_2 == null ? "" : " " + Utils.valNull(VatIncluded_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (SettlementTypeFK_1 == null ? "" : " " + Utils.valNull(SettlementTypeFK_1.ToString(), true)) +
            (SettlementTypeFK_2 == null ? "" : " " + Utils.valNull(SettlementTypeFK_2.ToString(), true)) +
            (IcePaymentFK_1 == null ? "" : " " + Utils.valNull(IcePaymentFK_1.ToString(), true)) +
            (IcePaymentFK_2 == null ? "" : " " + Utils.valNull(IcePaymentFK_2.ToString(), true)) +
            "";
        }
        #endif
    }
}
