using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceSettlementVat_Search
    {
        public InvoiceSettlementVat_Search() { }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "InvoiceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceFK_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date")]
        [DataTypeAttribute(DataType.Date)]
        public DateTime? Date_1 { get; set; }

        [Display(Name = "VatAmountSettled")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? VatAmountSettled_1 { get; set; }

        [Display(Name = "Ref")]
        [MaxLength(50)]
        public string Ref_1 { get; set; }

        [Display(Name = "BalanceUnsettled")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? BalanceUnsettled_1 { get; set; }

        [Display(Name = "SettlementTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SettlementTypeFK_1 { get; set; }

        [Display(Name = "TaxAuthorityBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuthorityBankAccountFK_1 { get; set; }

        [Display(Name = "BankPaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankPaymentFK_1 { get; set; }

        [Display(Name = "BankTransferDate")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BankTransferDate_1 { get; set; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "InvoiceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvoiceFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? InvoiceFK_2 { get; set; }

        [Display(Name = "Date")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Date_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? Date_2 { get; set; }

        [Display(Name = "VatAmountSettled")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "VatAmountSettled_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? VatAmountSettled_2 { get; set; }

        [Display(Name = "Ref")]
        [MaxLength(50)]
        public string Ref_2 { get; set; }

        [Display(Name = "BalanceUnsettled")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BalanceUnsettled_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? BalanceUnsettled_2 { get; set; }

        [Display(Name = "SettlementTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SettlementTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SettlementTypeFK_2 { get; set; }

        [Display(Name = "TaxAuthorityBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxAuthorityBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxAuthorityBankAccountFK_2 { get; set; }

        [Display(Name = "BankPaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankPaymentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankPaymentFK_2 { get; set; }

        [Display(Name = "BankTransferDate")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BankTransferDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? BankTransferDate_2 { get; set; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankAccountFK_2 { get; set; }

        private string sysDataSP = "InvoiceSettlementVat_Search";
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        #if REPEAT // built in InvoiceSettlementVat.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @nvUserEntryId = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + ", @nvSessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true) + ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true) + ", @InvoiceFK_1 = " + Utils.valNull(InvoiceFK_1.ToString(),true) + ", @InvoiceFK_2 = " + Utils.valNull(InvoiceFK_2.ToString(),true) + ", @Date_1 = " + Utils.valNull(Utils.ToDateString(Date_1)) + ", @Date_2 = " + Utils.valNull(Utils.ToDateString(Date_2)) + ", @VatAmountSettled_1 = " + Utils.valNull(VatAmountSettled_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + ", @VatAmountSettled_2 = " + Utils.valNull(VatAmountSettled_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) + ", @Ref_1 = " + Utils.valNull(Ref_1,false) + ", @BalanceUnsettled_1 = " + Utils.valNull(BalanceUnsettled_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + ", @BalanceUnsettled_2 = " + Utils.valNull(BalanceUnsettled_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) + ", @SettlementTypeFK_1 = " + Utils.valNull(SettlementTypeFK_1.ToString(),true) + ", @SettlementTypeFK_2 = " + Utils.valNull(SettlementTypeFK_2.ToString(),true) + ", @TaxAuthorityBankAccountFK_1 = " + Utils.valNull(TaxAuthorityBankAccountFK_1.ToString(),true) + ", @TaxAuthorityBankAccountFK_2 = " + Utils.valNull(TaxAuthorityBankAccountFK_2.ToString(),true) + ", @BankPaymentFK_1 = " + Utils.valNull(BankPaymentFK_1.ToString(),true) + ", @BankPaymentFK_2 = " + Utils.valNull(BankPaymentFK_2.ToString(),true) + ", @BankTransferDate_1 = " + Utils.valNull(Utils.ToDateString(BankTransferDate_1)) + ", @BankTransferDate_2 = " + Utils.valNull(Utils.ToDateString(BankTransferDate_2)) + ", @BankAccountFK_1 = " + Utils.valNull(BankAccountFK_1.ToString(),true) + ", @BankAccountFK_2 = " + Utils.valNull(BankAccountFK_2.ToString(),true);
        }
        #endif
    }
}
