/*
 * Holds the search filter for invoice settlements as start/end pairs, one pair per column, and
 * turns it into the text of a stored-procedure call. MVC model binding fills the _1 (start) and _2
 * (end) properties from the request, and the attributes validate them before Search runs. The Bind
 * attribute keeps SysDataSP out of model binding, so the procedure name comes only from its
 * default or from code that sets it. Search checks that name, then appends every filter value as a
 * named argument, with empty filters passed through Utils.valNull.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceSettlement_Search
    {
        /// <summary>
        /// Start of the EntryID range; each _1 property pairs with a _2 property of the same
        /// column, and the pair bounds the search.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "InvoiceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceFK_1 { get; set; }

        /// <summary>
        /// Shown and edited as day, abbreviated month name and four-digit year, because
        /// ApplyFormatInEditMode also applies the format inside input boxes.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date")]
        public DateTime? Date_1 { get; set; }

        /// <summary>
        /// Currency amounts display with two decimals in edit mode too, so 12.5 appears as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AmountSettled")]
        public decimal? AmountSettled_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "WhtDeducted")]
        public decimal? WhtDeducted_1 { get; set; }

        /// <summary>
        /// Free-text filter limited to 50 characters by validation; unlike the numeric and date
        /// columns it has no range comparison.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Ref")]
        public string Ref_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "BalanceUnsettled")]
        public decimal? BalanceUnsettled_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SettlementTypeFK")]
        public int? SettlementTypeFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankPaymentFK")]
        public int? BankPaymentFK_1 { get; set; }

        /// <summary>
        /// Same date display rule as Date_1.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "BankTransferDate")]
        public DateTime? BankTransferDate_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        public int? BankAccountFK_1 { get; set; }

        /// <summary>
        /// End of the EntryID range; GenericCompare is set up to reject an end value below
        /// EntryID_1 with the "End value must be greater than or equal to start value" message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceFK")]
        [GenericCompare(CompareToPropertyName = "InvoiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? InvoiceFK_2 { get; set; }

        /// <summary>
        /// Date range end, configured to be at least Date_1.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Date_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Date")]
        public DateTime? Date_2 { get; set; }

        /// <summary>
        /// Each decimal range end is configured with GreaterThanOrEqual against its _1 partner, so
        /// a range such as 100.00 to 50.00 fails validation.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AmountSettled")]
        [GenericCompare(CompareToPropertyName = "AmountSettled_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AmountSettled_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "WhtDeducted")]
        [GenericCompare(CompareToPropertyName = "WhtDeducted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? WhtDeducted_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Ref")]
        public string Ref_2 { get; set; }

        /// <summary>
        /// Range end for BalanceUnsettled, compared against BalanceUnsettled_1.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "BalanceUnsettled")]
        [GenericCompare(CompareToPropertyName = "BalanceUnsettled_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? BalanceUnsettled_2 { get; set; }

        /// <summary>
        /// Foreign-key range ends use the same digits-only check and the same comparison against
        /// their _1 partner as the other integer columns.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SettlementTypeFK")]
        [GenericCompare(CompareToPropertyName = "SettlementTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? SettlementTypeFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerBankAccountFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankPaymentFK")]
        [GenericCompare(CompareToPropertyName = "BankPaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankPaymentFK_2 { get; set; }

        /// <summary>
        /// Bank transfer date range end, configured to be at least BankTransferDate_1.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "BankTransferDate")]
        [GenericCompare(CompareToPropertyName = "BankTransferDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? BankTransferDate_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankAccountFK_2 { get; set; }

        /// <summary>
        /// Name of the stored procedure placed after Exec; it holds a default value until something
        /// assigns another.
        /// </summary>
        string _SysDataSP = "spSearch_InvoiceSettlement";
        /// <summary>
        /// The getter is private, so only this class reads the name; outside code can replace it
        /// but cannot read it back.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Returns the full Exec statement as one string; it executes nothing itself.
        /// </summary>
        public string Search()
        {
            // Accepts only one or more dot-separated name parts, each either a bracketed name or a
            // run of word characters: "dbo.spSearch_InvoiceSettlement" and "[dbo].[my proc]" pass,
            // while "a;b" or an empty string throws before any text is built.
            if (SysDataSP == null || !Regex.IsMatch(SysDataSP, @"^(\[[^\]]+\]|\w+)(\.(\[[^\]]+\]|\w+))*$"))
                throw new InvalidOperationException("Invalid stored procedure name.");
            // Arguments are appended in a fixed order after the procedure name, starting with the
            // session user and session id. For a nullable int, ToString on an empty value yields
            // "", so Utils.valNull gets an empty string for unset filters. Decimals are formatted
            // with the invariant culture, so 1234.5 is written as "1234.5" even when the current
            // culture uses a comma decimal separator. Dates go through Utils.ToDateString before
            // valNull. The second valNull argument is true for numeric values and false for Ref_1.
            return "Exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                + ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)
                + ", @InvoiceFK_1=" + Utils.valNull(InvoiceFK_1.ToString(), true) + ", @InvoiceFK_2=" + Utils.valNull(InvoiceFK_2.ToString(), true)
                + ", @Date_1=" + Utils.valNull(Utils.ToDateString(Date_1)) + ", @Date_2=" + Utils.valNull(Utils.ToDateString(Date_2))
                + ", @AmountSettled_1=" + Utils.valNull(AmountSettled_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", @AmountSettled_2=" + Utils.valNull(AmountSettled_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", @WhtDeducted_1=" + Utils.valNull(WhtDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", @WhtDeducted_2=" + Utils.valNull(WhtDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", @Ref_1=" + Utils.valNull(Ref_1, false)
                + ", @BalanceUnsettled_1=" + Utils.valNull(BalanceUnsettled_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", @BalanceUnsettled_2=" + Utils.valNull(BalanceUnsettled_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", @SettlementTypeFK_1=" + Utils.valNull(SettlementTypeFK_1.ToString(), true) + ", @SettlementTypeFK_2=" + Utils.valNull(SettlementTypeFK_2.ToString(), true)
                + ", @CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) + ", @CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)
                + ", @BankPaymentFK_1=" + Utils.valNull(BankPaymentFK_1.ToString(), true) + ", @BankPaymentFK_2=" + Utils.valNull(BankPaymentFK_2.ToString(), true)
                + ", @BankTransferDate_1=" + Utils.valNull(Utils.ToDateString(BankTransferDate_1)) + ", @BankTransferDate_2=" + Utils.valNull(Utils.ToDateString(BankTransferDate_2))
                + ", @BankAccountFK_1=" + Utils.valNull(BankAccountFK_1.ToString(), true) + ", @BankAccountFK_2=" + Utils.valNull(BankAccountFK_2.ToString(), true)
            ;
        }
    }
}
