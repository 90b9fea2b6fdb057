/*
 * Holds the criteria of a search form over withholding-tax settlement entries and turns them into
 * the text of a command that executes a stored procedure. Each searchable field comes as a pair:
 * the _1 property is the start of a range and the _2 property is its end. The data-annotation
 * attributes check formats and lengths, and check that an end is not below its start. Search reads
 * the current property values together with two session values and returns the command text
 * without running it. The procedure name has a default and can be replaced through SysDataSP,
 * which the class-level Bind attribute excludes from MVC model binding, so a posted form does not
 * fill it.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceSettlementWht_Search
    {
        /// <summary>
        /// Default procedure name read by Search through SysDataSP; assigning SysDataSP overwrites
        /// this field, so the assignment must happen before Search is called to take effect.
        /// </summary>
        private string SearchSPName = "InvoiceSettlementWht_Search";

        /// <summary>
        /// Start of the EntryID range; when left null, Nullable ToString gives an empty string, and
        /// that is what Search hands to Utils.valNull.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage =  "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "InvoiceSettlementFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceFK_1 { get; set; }

        /// <summary>
        /// Dates are shown and edited as two-digit day, abbreviated month name and four-digit year,
        /// joined by hyphens, and the same format applies in edit mode.
        /// </summary>
        [Display(Name = "Date"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Date_1 { get; set; }
    
        /// <summary>
        /// Amounts are displayed and edited with exactly two decimals, so a value of 12.5 shows as
        /// 12.50.
        /// </summary>
        [Display(Name = "WhtAmountSettled"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtAmountSettled_1 { get; set; }

        /// <summary>
        /// Free-text reference capped at 50 characters by MaxLength; unlike the numeric fields,
        /// Search passes it to Utils.valNull with false as the second argument.
        /// </summary>
        [Display(Name = "Ref")] [MaxLength(50)]
        public string Ref_1 { get; set; }

        [Display(Name = "BalanceUnsettled"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? BalanceUnsettled_1 { get; set; }

        [Display(Name = "SettlementTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SettlementTypeFK_1 { get; set; }

        [Display(Name = "TaxAuthorityBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuthorityBankAccountFK_1 { get; set; }

        [Display(Name = "BankPaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankPaymentFK_1 { get; set; }

        [Display(Name = "BankTransferDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BankTransferDate_1 { get; set; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get; set; }

        /// <summary>
        /// End of the EntryID range; GenericCompare is configured with the GreaterThanOrEqual
        /// operator against EntryID_1, so an end of 5 with a start of 7 fails with the message
        /// given here, while 7 and 7 pass.
        /// </summary>
        [Display(Name = "EntryID"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "InvoiceSettlementFK"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "InvoiceFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceFK_2 { get; set; }

        [Display(Name = "Date"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Date_1", ErrorMessage = "End value must be greater than or equal to start value"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Date_2 { get; set; }
    
        /// <summary>
        /// Amount range end; compared to WhtAmountSettled_1 the same way as the integer ends, so
        /// 10.00 to 9.99 is rejected.
        /// </summary>
        [Display(Name = "WhtAmountSettled"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WhtAmountSettled_1", ErrorMessage = "End value must be greater than or equal to start value"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtAmountSettled_2 { get; set; }

        [Display(Name = "Ref"), MaxLength(50)]
        public string Ref_2 { get; set; }

        [Display(Name = "BalanceUnsettled"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BalanceUnsettled_1", ErrorMessage = "End value must be greater than or equal to start value"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? BalanceUnsettled_2 { get; set; }

        [Display(Name = "SettlementTypeFK"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SettlementTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SettlementTypeFK_2 { get; set; }

        [Display(Name = "TaxAuthorityBankAccountFK"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxAuthorityBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuthorityBankAccountFK_2 { get; set; }

        [Display(Name = "BankPaymentFK"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BankPaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankPaymentFK_2 { get; set; }

        [Display(Name = "BankTransferDate"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BankTransferDate_1", ErrorMessage = "End value must be greater than or equal to start value"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BankTransferDate_2 { get; set; }

        /// <summary>
        /// Last range pair; like every other _2 property with GenericCompare, it is checked against
        /// its own _1 partner named in CompareToPropertyName.
        /// </summary>
        [Display(Name = "BankAccountFK"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_2 { get; set; }

        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read it
        /// back; only Search inside this class reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return SearchSPName; }
            set { SearchSPName = value; }
        }

        /// <summary>
        /// Builds an Exec statement that names SysDataSP, followed by named parameters in a fixed
        /// order: the two session-derived values first, then each range pair with its start before
        /// its end. Every criterion goes through Utils.valNull. Integers and decimals pass true as
        /// the second argument, Ref_1 passes false, and dates pass no second argument.
        /// </summary>
        public string Search()
        {
            // Nullable ints use ToString, which yields an empty string when unset. Decimals use ?.
            // with ?? "" to get the same empty result when null, and InvariantCulture keeps the
            // separator a period, so 1234.5m becomes "1234.5" even under a culture that writes
            // 1234,5. Dates go through Utils.ToDateString first. @RequestTypeCode receives the
            // session's UserEntryID value, and @BranchCode receives the SessionID value passed
            // through SingleQuotesExceptNull.
            return "Exec " + SysDataSP
                + " @RequestTypeCode=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @BranchCode=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                + ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)
                + ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)

                + ", @InvoiceFK_1=" + Utils.valNull(InvoiceFK_1.ToString(), true)
                + ", @InvoiceFK_2=" + Utils.valNull(InvoiceFK_2.ToString(), true)

                + ", @Date_1=" + Utils.valNull(Utils.ToDateString(Date_1))
                + ", @Date_2=" + Utils.valNull(Utils.ToDateString(Date_2))

                + ", @WhtAmountSettled_1=" + Utils.valNull(WhtAmountSettled_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", @WhtAmountSettled_2=" + Utils.valNull(WhtAmountSettled_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)

                + ", @Ref_1=" + Utils.valNull(Ref_1, false)

                + ", @BalanceUnsettled_1=" + Utils.valNull(BalanceUnsettled_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", @BalanceUnsettled_2=" + Utils.valNull(BalanceUnsettled_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)

                + ", @SettlementTypeFK_1=" + Utils.valNull(SettlementTypeFK_1.ToString(), true)
                + ", @SettlementTypeFK_2=" + Utils.valNull(SettlementTypeFK_2.ToString(), true)

                + ", @TaxAuthorityBankAccountFK_1=" + Utils.valNull(TaxAuthorityBankAccountFK_1.ToString(), true)
                + ", @TaxAuthorityBankAccountFK_2=" + Utils.valNull(TaxAuthorityBankAccountFK_2.ToString(), true)

                + ", @BankPaymentFK_1=" + Utils.valNull(BankPaymentFK_1.ToString(), true)
                + ", @BankPaymentFK_2=" + Utils.valNull(BankPaymentFK_2.ToString(), true)

                + ", @BankTransferDate_1=" + Utils.valNull(Utils.ToDateString(BankTransferDate_1))
                + ", @BankTransferDate_2=" + Utils.valNull(Utils.ToDateString(BankTransferDate_2))

                + ", @BankAccountFK_1=" + Utils.valNull(BankAccountFK_1.ToString(), true)
                + ", @BankAccountFK_2=" + Utils.valNull(BankAccountFK_2.ToString(), true);
        }
    }
}
