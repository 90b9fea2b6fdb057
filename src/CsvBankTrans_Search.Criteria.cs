/*
 * Holds search criteria for bank transaction records posted from an MVC form and turns them into
 * the text of a T-SQL EXEC call to a stored procedure. Properties come in pairs: the _1 member is
 * a start value and the _2 member an end value, with data annotations driving validation, labels
 * and display formats before Search is called. Search reads the instance's properties plus two
 * session values and joins them into one command string in a fixed order, adding a named parameter
 * only for properties that are not null. The schema prefix comes from SysDataSP, which the Bind
 * attribute tells model binding to skip, so code can change it but a form post cannot. Search only
 * builds and returns the text; running it is left to the caller.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CsvBankTrans_Search
    {
        /// <summary>
        /// Start value of the EntryID range; EntryID_2 is checked against it. Being nullable lets
        /// an empty form field bind to null, which Search treats as no filter on this column.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Text criteria carry only a MaxLength rule, so a longer posted value fails model
        /// validation before Search builds any SQL text.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "BankName")]
        public string BankName_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CbnCode")]
        public int? CbnCode_1 { get; set; }
        /// <summary>
        /// Date criteria render as a two-digit day, abbreviated month name and four-digit year;
        /// ApplyFormatInEditMode makes the edit box use the same pattern, so a value shown in the
        /// form binds back in the format it was displayed in.
        /// </summary>
        [Display(Name = "ReportingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReportingDate_1 { get; set; }
        /// <summary>
        /// Text criteria such as this one have an _1 and an _2 property, but unlike the numeric and
        /// date pairs no GenericCompare rule links them.
        /// </summary>
        [Display(Name = "UniqueTransactionID")]
        [MaxLength(50)]
        public string UniqueTransactionID_1 { get; set; }

        [Display(Name = "PayerAccountName")]
        [MaxLength(250)]
        public string PayerAccountName_1 { get; set; }
        /// <summary>
        /// The "0." pattern has no digit placeholders after the point, so the editor shows this
        /// decimal with no fractional digits.
        /// </summary>
        [Display(Name = "PayerNUBAN")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? PayerNUBAN_1 { get; set; }
        [Display(Name = "PayerAccountNumber")]
        [MaxLength(50)]
        public string PayerAccountNumber_1 { get; set; }
        [Display(Name = "PayeeAccountName")]
        [MaxLength(250)]
        public string PayeeAccountName_1 { get; set; }
        [Display(Name = "PayeeNUBAN")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? PayeeNUBAN_1 { get; set; }
        [Display(Name = "PayeeAccountNumber")]
        [MaxLength(50)]
        public string PayeeAccountNumber_1 { get; set; }
        /// <summary>
        /// MaxLength(3) caps the currency filter at three characters; a longer posted value is
        /// rejected by validation.
        /// </summary>
        [Display(Name = "TransactionCurrency")]
        [MaxLength(3)]
        public string TransactionCurrency_1 { get; set; }
        /// <summary>
        /// Amounts use "0.00", always showing two decimal places: 1234.5 is shown as 1234.50 and 7
        /// as 7.00.
        /// </summary>
        [Display(Name = "TransactionAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransactionAmount_1 { get; set; }
        [Display(Name = "TransactionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransactionDate_1 { get; set; }
        [Display(Name = "IncomeAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? IncomeAmount_1 { get; set; }
        [Display(Name = "VatOnTransactionAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? VatOnTransactionAmount_1 { get; set; }
        [Display(Name = "VatOnIncomeAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? VatOnIncomeAmount_1 { get; set; }
        [Display(Name = "WhtOnTransactionAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtOnTransactionAmount_1 { get; set; }
        [Display(Name = "WhtOnIncomeAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtOnIncomeAmount_1 { get; set; }
        [Display(Name = "DateVatRemitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateVatRemitted_1 { get; set; }
        [Display(Name = "DateWhtRemitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateWhtRemitted_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }


        /// <summary>
        /// Each numeric and date end-value property declares a GenericCompare against its _1
        /// partner with GreaterThanOrEqual and the message shown, so a range whose end is below its
        /// start is reported as a validation error on the end field.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// End-value text properties carry the same MaxLength as their _1 partners and no
        /// comparison rule.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "BankName")]
        public string BankName_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CbnCode")]
        [GenericCompare(CompareToPropertyName = "CbnCode_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CbnCode_2 { get; set; }
        /// <summary>
        /// ReportingDate_2 is compared with ReportingDate_1 by the same GreaterThanOrEqual rule, so
        /// the range is declared as inclusive at both ends as far as validation goes.
        /// </summary>
        [Display(Name = "ReportingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ReportingDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ReportingDate_2 { get; set; }
        [Display(Name = "UniqueTransactionID")]
        [MaxLength(50)]
        public string UniqueTransactionID_2 { get; set; }

        [Display(Name = "PayerAccountName")]
        [MaxLength(250)]
        public string PayerAccountName_2 { get; set; }
        /// <summary>
        /// The NUBAN end values use the integer-style "0." display of their start partners and the
        /// same GreaterThanOrEqual comparison.
        /// </summary>
        [Display(Name = "PayerNUBAN")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PayerNUBAN_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PayerNUBAN_2 { get; set; }
        [Display(Name = "PayerAccountNumber")]
        [MaxLength(50)]
        public string PayerAccountNumber_2 { get; set; }
        [Display(Name = "PayeeAccountName")]
        [MaxLength(250)]
        public string PayeeAccountName_2 { get; set; }
        [Display(Name = "PayeeNUBAN")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PayeeNUBAN_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PayeeNUBAN_2 { get; set; }
        [Display(Name = "PayeeAccountNumber")]
        [MaxLength(50)]
        public string PayeeAccountNumber_2 { get; set; }
        [Display(Name = "TransactionCurrency")]
        [MaxLength(3)]
        public string TransactionCurrency_2 { get; set; }
        /// <summary>
        /// TransactionAmount_2 pairs with TransactionAmount_1; both use the two-decimal display
        /// pattern and the end value must not be below the start.
        /// </summary>
        [Display(Name = "TransactionAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TransactionAmount_2 { get; set; }
        [Display(Name = "TransactionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransactionDate_2 { get; set; }
        [Display(Name = "IncomeAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "IncomeAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? IncomeAmount_2 { get; set; }
        [Display(Name = "VatOnTransactionAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "VatOnTransactionAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? VatOnTransactionAmount_2 { get; set; }
        [Display(Name = "VatOnIncomeAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "VatOnIncomeAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? VatOnIncomeAmount_2 { get; set; }
        [Display(Name = "WhtOnTransactionAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "WhtOnTransactionAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? WhtOnTransactionAmount_2 { get; set; }
        [Display(Name = "WhtOnIncomeAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "WhtOnIncomeAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? WhtOnIncomeAmount_2 { get; set; }
        [Display(Name = "DateVatRemitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateVatRemitted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateVatRemitted_2 { get; set; }
        [Display(Name = "DateWhtRemitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateWhtRemitted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateWhtRemitted_2 { get; set; }
        /// <summary>
        /// Notes_2 has the same 250-character limit as Notes_1.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }


        #region Properties
        /// <summary>
        /// Each new instance starts with the schema prefix taken from Utils.SysDataSP when the
        /// object is constructed, so a later change to Utils.SysDataSP does not reach an existing
        /// instance.
        /// </summary>
        private string sysDataSP = Utils.SysDataSP;
        /// <summary>
        /// The getter is private, so outside code can set the prefix but not read it back; Search
        /// is the reader. Because the class-level Bind attribute excludes this name, the MVC model
        /// binder never fills it from request data.
        /// </summary>
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
       #endregion
        #region Public Methods
        /// <summary>
        /// Returns the EXEC statement text for the search procedure; nothing is sent to the
        /// database here. Call it after model validation has passed, since the property values are
        /// copied into the string exactly as they stand.
        /// </summary>
        public string Search()
        {
            string sSql = "EXEC " + SysDataSP + ".[CsvBankTrans_Search] " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (BankName_1 == null ? "" : ",@BankName_1=" + Utils.valNull(BankName_1)) +
                (CbnCode_1 == null ? "" : ",@CbnCode_1=" + Utils.valNull(CbnCode_1.ToString(), true)) +
                (CbnCode_2 == null ? "" : ",@CbnCode_2=" + Utils.valNull(CbnCode_2.ToString(), true)) +
                (ReportingDate_1 == null ? "" : ",@ReportingDate_1=" + Utils.valNull(Utils.ToDateString(ReportingDate_1))) +
                (ReportingDate_2 == null ? "" : ",@ReportingDate_2=" + Utils.valNull(Utils.ToDateString(ReportingDate_2))) +
                (UniqueTransactionID_1 == null ? "" : ",@UniqueTransactionID_1=" + Utils.valNull(UniqueTransactionID_1)) +
                (PayerAccountName_1 == null ? "" : ",@PayerAccountName_1=" + Utils.valNull(PayerAccountName_1)) +
                (PayerNUBAN_1 == null ? "" : ",@PayerNUBAN_1=" + Utils.valNull(PayerNUBAN_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (PayerNUBAN_2 == null ? "" : ",@PayerNUBAN_2=" + Utils.valNull(PayerNUBAN_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (PayerAccountNumber_1 == null ? "" : ",@PayerAccountNumber_1=" + Utils.valNull(PayerAccountNumber_1)) +
                (PayeeAccountName_1 == null ? "" : ",@PayeeAccountName_1=" + Utils.valNull(PayeeAccountName_1)) +
                (PayeeNUBAN_1 == null ? "" : ",@PayeeNUBAN_1=" + Utils.valNull(PayeeNUBAN_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (PayeeNUBAN_2 == null ? "" : ",@PayeeNUBAN_2=" + Utils.valNull(PayeeNUBAN_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (PayeeAccountNumber_1 == null ? "" : ",@PayeeAccountNumber_1=" + Utils.valNull(PayeeAccountNumber_1)) +
                (TransactionCurrency_1 == null ? "" : ",@TransactionCurrency_1=" + Utils.valNull(TransactionCurrency_1)) +
                (TransactionAmount_1 == null ? "" : ",@TransactionAmount_1=" + Utils.valNull(TransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (TransactionAmount_2 == null ? "" : ",@TransactionAmount_2=" + Utils.valNull(TransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (TransactionDate_1 == null ? "" : ",@TransactionDate_1=" + Utils.valNull(Utils.ToDateString(TransactionDate_1))) +
                (TransactionDate_2 == null ? "" : ",@TransactionDate_2=" + Utils.valNull(Utils.ToDateString(TransactionDate_2))) +
                (IncomeAmount_1 == null ? "" : ",@IncomeAmount_1=" + Utils.valNull(IncomeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (IncomeAmount_2 == null ? "" : ",@IncomeAmount_2=" + Utils.valNull(IncomeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (VatOnTransactionAmount_1 == null ? "" : ",@VatOnTransactionAmount_1=" + Utils.valNull(VatOnTransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (VatOnTransactionAmount_2 == null ? "" : ",@VatOnTransactionAmount_2=" + Utils.valNull(VatOnTransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (VatOnIncomeAmount_1 == null ? "" : ",@VatOnIncomeAmount_1=" + Utils.valNull(VatOnIncomeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (VatOnIncomeAmount_2 == null ? "" : ",@VatOnIncomeAmount_2=" + Utils.valNull(VatOnIncomeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (WhtOnTransactionAmount_1 == null ? "" : ",@WhtOnTransactionAmount_1=" + Utils.valNull(WhtOnTransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (WhtOnTransactionAmount_2 == null ? "" : ",@WhtOnTransactionAmount_2=" + Utils.valNull(WhtOnTransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (WhtOnIncomeAmount_1 == null ? "" : ",@WhtOnIncomeAmount_1=" + Utils.valNull(WhtOnIncomeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (WhtOnIncomeAmount_2 == null ? "" : ",@WhtOnIncomeAmount_2=" + Utils.valNull(WhtOnIncomeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (DateVatRemitted_1 == null ? "" : ",@DateVatRemitted_1=" + Utils.valNull(Utils.ToDateString(DateVatRemitted_1))) +
                (DateVatRemitted_2 == null ? "" : ",@DateVatRemitted_2=" + Utils.valNull(Utils.ToDateString(DateVatRemitted_2))) +
                (DateWhtRemitted_1 == null ? "" : ",@DateWhtRemitted_1=" + Utils.valNull(Utils.ToDateString(DateWhtRemitted_1))) +
                (DateWhtRemitted_2 == null ? "" : ",@DateWhtRemitted_2=" + Utils.valNull(Utils.ToDateString(DateWhtRemitted_2))) +
                (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1));
            // The caller receives the finished statement and is responsible for executing it
            // against the connection that owns the SysDataSP schema.
            return sSql;
        }
        #endregion

    }
}
