/*
 * Holds optional search filters for billing service payment instructions and turns them into one
 * T-SQL "exec" command string for a stored procedure. Each filtered column has a start value
 * (suffix _1) and an end value (suffix _2). Each end value carries a GenericCompare attribute that
 * names its start counterpart with GreaterThanOrEqual, so validation can reject a range whose end
 * is below its start. Search() reads the procedure name from SysDataSP and the login and session
 * ID from session state. It then appends only the filters that are non-null. The Bind attribute
 * keeps MVC model binding from filling SysDataSP, so a posted form cannot choose the procedure.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillingServicePaymentInstruction_Search
    {
        /// <summary>
        /// EntryID
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// BillerFK
        /// </summary>
        [Display(Name = "BillerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillerFK_1 { get; set; }

        /// <summary>
        /// BillingServiceFK
        /// </summary>
        [Display(Name = "BillingServiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillingServiceFK_1 { get; set; }

        /// <summary>
        /// PayerBankFK
        /// </summary>
        [Display(Name = "PayerBankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayerBankFK_1 { get; set; }

        /// <summary>
        /// PayeeBankAccountFK
        /// </summary>
        [Display(Name = "PayeeBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayeeBankAccountFK_1 { get; set; }

        /// <summary>
        /// PaymentStartDate
        /// </summary>
        [Display(Name = "PaymentStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PaymentStartDate_1 { get; set; }

        /// <summary>
        /// PaymentEndDate
        /// </summary>
        [Display(Name = "PaymentEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PaymentEndDate_1 { get; set; }

        /// <summary>
        /// InvoiceItemFK
        /// </summary>
        [Display(Name = "InvoiceItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceItemFK_1 { get; set; }

        /// <summary>
        /// ProcessingFeePercent
        /// </summary>
        [Display(Name = "ProcessingFeePercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ProcessingFeePercent_1 { get; set; }

        /// <summary>
        /// ProcessingFeeMinAmount
        /// </summary>
        [Display(Name = "ProcessingFeeMinAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ProcessingFeeMinAmount_1 { get; set; }

        /// <summary>
        /// ProcessingFeeFixedAmount
        /// </summary>
        [Display(Name = "ProcessingFeeFixedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ProcessingFeeFixedAmount_1 { get; set; }

        /// <summary>
        /// ProcessingFeeMaxAmount
        /// </summary>
        [Display(Name = "ProcessingFeeMaxAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ProcessingFeeMaxAmount_1 { get; set; }

        /// <summary>
        /// PayeeAmountPercent
        /// </summary>
        [Display(Name = "PayeeAmountPercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? PayeeAmountPercent_1 { get; set; }

        /// <summary>
        /// PayeeAmountFixed
        /// </summary>
        [Display(Name = "PayeeAmountFixed")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? PayeeAmountFixed_1 { get; set; }

        /// <summary>
        /// EntryID
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// BillerFK
        /// </summary>
        [Display(Name = "BillerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillerFK_2 { get; set; }

        /// <summary>
        /// BillingServiceFK
        /// </summary>
        [Display(Name = "BillingServiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillingServiceFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillingServiceFK_2 { get; set; }

        /// <summary>
        /// PayerBankFK
        /// </summary>
        [Display(Name = "PayerBankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayerBankFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayerBankFK_2 { get; set; }

        /// <summary>
        /// PayeeBankAccountFK
        /// </summary>
        [Display(Name = "PayeeBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayeeBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayeeBankAccountFK_2 { get; set; }

        /// <summary>
        /// PaymentStartDate
        /// </summary>
        [Display(Name = "PaymentStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PaymentStartDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PaymentStartDate_2 { get; set; }

        /// <summary>
        /// PaymentEndDate
        /// </summary>
        [Display(Name = "PaymentEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PaymentEndDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PaymentEndDate_2 { get; set; }

        /// <summary>
        /// InvoiceItemFK
        /// </summary>
        [Display(Name = "InvoiceItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvoiceItemFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? InvoiceItemFK_2 { get; set; }

        /// <summary>
        /// ProcessingFeePercent
        /// </summary>
        [Display(Name = "ProcessingFeePercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ProcessingFeePercent_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeePercent_2 { get; set; }

        /// <summary>
        /// ProcessingFeeMinAmount
        /// </summary>
        [Display(Name = "ProcessingFeeMinAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ProcessingFeeMinAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeMinAmount_2 { get; set; }

        /// <summary>
        /// ProcessingFeeFixedAmount
        /// </summary>
        [Display(Name = "ProcessingFeeFixedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ProcessingFeeFixedAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeFixedAmount_2 { get; set; }

        /// <summary>
        /// ProcessingFeeMaxAmount
        /// </summary>
        [Display(Name = "ProcessingFeeMaxAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ProcessingFeeMaxAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeMaxAmount_2 { get; set; }

        /// <summary>
        /// PayeeAmountPercent
        /// </summary>
        [Display(Name = "PayeeAmountPercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "PayeeAmountPercent_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PayeeAmountPercent_2 { get; set; }

        /// <summary>
        /// PayeeAmountFixed
        /// </summary>
        [Display(Name = "PayeeAmountFixed")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "PayeeAmountFixed_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PayeeAmountFixed_2 { get; set; }

        /// <summary>
        /// Backing field for the procedure name that Search() executes. It starts with a fixed
        /// default, so a new instance already builds a complete command. It only changes through
        /// the filtered setter below, which means the stored name always matches that setter's
        /// character pattern or is this default.
        /// </summary>
        string _SysDataSP = "uspPageBillingServicePaymentInstrucChildSearch";
        /// <summary>
        /// Procedure-name override that can be written but not read from outside the class. The
        /// Bind exclusion on the class stops request values from reaching it during model binding,
        /// so only code that sets it explicitly can redirect Search() to a different procedure.
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so Search() is its only reader in the shown code. Callers can
            // set the name but cannot read back which procedure the object will run.
            private get { return this._SysDataSP; }
            // The setter filters instead of throwing, and a rejected value is dropped silently. A
            // caller gets no signal that its value was ignored and cannot rely on its assignment
            // taking effect.
            set
            {
                // The value is stored only when it is non-null and every character is a letter,
                // digit, underscore, dot or square bracket, with at least one character required.
                // For example, "dbo.[uspX]" is accepted, while "usp X" (with a space), "usp;X" and
                // the empty string are rejected. Null is also rejected. In each rejected case the
                // previous name, at first the default, is kept.
                if (value != null && Regex.IsMatch(value, @"^[A-Za-z0-9_\.\[\]]+$"))
                    this._SysDataSP = value;
            }
        }
        public string Search()
        {
            // For example, if only EntryID_1 = 5 and ProcessingFeePercent_2 = 1.5 are set, the
            // result is the exec of the default procedure with @SearchLogin, @SearchSessionID,
            // then " , @SearchEntryID = " plus valNull("5", true), then " ,
            // @EndProcessingFeePercent = " plus valNull("1.5", true). The login text is appended
            // as GetSessionValue returns it, while the session ID first passes through
            // SingleQuotesExceptNull. Integer filters go to valNull with the flag true. Date
            // filters go through ToDateString and then valNull without the flag. Decimal filters
            // use the invariant culture, so 1.5 becomes "1.5" and not "1,5" under a culture with a
            // comma decimal separator; a comma there would split the value into an extra argument
            // of the exec list.
            return (
    "exec " + this.SysDataSP
    + " @SearchLogin = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
    + " , @SearchSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
        + ((EntryID_1 == null) ? "" : " , @SearchEntryID = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) )
        + ((EntryID_2 == null) ? "" : " , @EndEntryID = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) )
        + ((BillerFK_1 == null) ? "" : " , @SearchBillerFK = " + ErpWeb.Services.MyCode.Utils.valNull(BillerFK_1.ToString(), true) )
        + ((BillerFK_2 == null) ? "" : " , @EndBillerFK = " + ErpWeb.Services.MyCode.Utils.valNull(BillerFK_2.ToString(), true) )
        + ((BillingServiceFK_1 == null) ? "" : " , @SearchBillingServiceFK = " + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceFK_1.ToString(), true) )
        + ((BillingServiceFK_2 == null) ? "" : " , @EndBillingServiceFK = " + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceFK_2.ToString(), true) )
        + ((PayerBankFK_1 == null) ? "" : " , @SearchPayerBankFK = " + ErpWeb.Services.MyCode.Utils.valNull(PayerBankFK_1.ToString(), true) )
        + ((PayerBankFK_2 == null) ? "" : " , @EndPayerBankFK = " + ErpWeb.Services.MyCode.Utils.valNull(PayerBankFK_2.ToString(), true) )
        + ((PayeeBankAccountFK_1 == null) ? "" : " , @SearchPayeeBankAccountFK = " + ErpWeb.Services.MyCode.Utils.valNull(PayeeBankAccountFK_1.ToString(), true) )
        + ((PayeeBankAccountFK_2 == null) ? "" : " , @EndPayeeBankAccountFK = " + ErpWeb.Services.MyCode.Utils.valNull(PayeeBankAccountFK_2.ToString(), true) )
        + ((PaymentStartDate_1 == null) ? "" : " , @SearchPaymentStartDate = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentStartDate_1)) )
        + ((PaymentStartDate_2 == null) ? "" : " , @EndPaymentStartDate = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentStartDate_2)) )
        + ((PaymentEndDate_1 == null) ? "" : " , @SearchPaymentEndDate = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentEndDate_1)) )
        + ((PaymentEndDate_2 == null) ? "" : " , @EndPaymentEndDate = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentEndDate_2)) )
        + ((InvoiceItemFK_1 == null) ? "" : " , @SearchInvoiceItemFK = " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceItemFK_1.ToString(), true) )
        + ((InvoiceItemFK_2 == null) ? "" : " , @EndInvoiceItemFK = " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceItemFK_2.ToString(), true) )
        + ((ProcessingFeePercent_1 == null) ? "" : " , @SearchProcessingFeePercent = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
        + ((ProcessingFeePercent_2 == null) ? "" : " , @EndProcessingFeePercent = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
        + ((ProcessingFeeMinAmount_1 == null) ? "" : " , @SearchProcessingFeeMinAmount = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
        + ((ProcessingFeeMinAmount_2 == null) ? "" : " , @EndProcessingFeeMinAmount = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
        + ((ProcessingFeeFixedAmount_1 == null) ? "" : " , @SearchProcessingFeeFixedAmount = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
        + ((ProcessingFeeFixedAmount_2 == null) ? "" : " , @EndProcessingFeeFixedAmount = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
        + ((ProcessingFeeMaxAmount_1 == null) ? "" : " , @SearchProcessingFeeMaxAmount = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
        + ((ProcessingFeeMaxAmount_2 == null) ? "" : " , @EndProcessingFeeMaxAmount = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
        + ((PayeeAmountPercent_1 == null) ? "" : " , @SearchPayeeAmountPercent = " + ErpWeb.Services.MyCode.Utils.valNull(PayeeAmountPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
        + ((PayeeAmountPercent_2 == null) ? "" : " , @EndPayeeAmountPercent = " + ErpWeb.Services.MyCode.Utils.valNull(PayeeAmountPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
        + ((PayeeAmountFixed_1 == null) ? "" : " , @SearchPayeeAmountFixed = " + ErpWeb.Services.MyCode.Utils.valNull(PayeeAmountFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
        + ((PayeeAmountFixed_2 == null) ? "" : " , @EndPayeeAmountFixed = " + ErpWeb.Services.MyCode.Utils.valNull(PayeeAmountFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
);
        }
    }
}
