/*
 * Holds the filter values of the WsFidelityGetStatementTrans search form and turns them into the
 * text of one stored procedure call. Each filter comes as a pair. The _1 property is a start or
 * single match value, and the _2 property's attributes require it to be at least its _1 partner.
 * MVC model binding fills the properties from the request and the data annotations validate them.
 * Search then reads them to build one exec statement string, using a procedure name that binding
 * is told to skip, so only code can change it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsFidelityGetStatementTrans_Search
    {

        /// <summary>
        /// Range start for EntryID. The digit-only pattern is checked against the value's text, so
        /// a negative number such as -3 fails with the numbers-only message. A null value passes
        /// validation and is left out of Search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }


        /// <summary>
        /// Start value for the foreign key filter, with the same digits-only rule as EntryID_1, so
        /// zero and positive integers are accepted.
        /// </summary>
        [Display(Name = "WsFidelityGetStatementFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> WsFidelityGetStatementFK_1 { get; set; }


        /// <summary>
        /// Start of the debit range. The 0.00 format shows two decimals in both display and edit
        /// fields, so 12.5 appears as 12.50.
        /// </summary>
        [Display(Name = "Debit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Nullable<decimal> Debit_1 { get; set; }


        [Display(Name = "Credit")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> Credit_1 { get; set; }


        /// <summary>
        /// At most 150 characters, so a 151-character value fails validation before Search runs.
        /// Unlike the nullable numbers, this is left out of the query only when null, so an empty
        /// string assigned in code is still sent.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Narration")]
        public string Narration_1 { get; set; }


        [Display(Name = "RecordType")]
        [MaxLength(50)]
        public string RecordType_1 { get; set; }


        /// <summary>
        /// Start of the transaction date range, shown as day, abbreviated month name and four-digit
        /// year in both view and edit mode.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "TransactionDate")]
        public Nullable<DateTime> TransactionDate_1 { get; set; }


        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> ValueDate_1 { get; set; }


        /// <summary>
        /// Each text filter from here to BankUniqueID_1 becomes its own named parameter in Search
        /// whenever it is not null.
        /// </summary>
        [Display(Name = "TransPartyBankSortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode_1 { get; set; }


        [Display(Name = "TransPartyBankAccountNumber")]
        [MaxLength(50)]
        public string TransPartyBankAccountNumber_1 { get; set; }


        /// <summary>
        /// Allows up to 800 characters, far more than the other text filters.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "TransPartyEmailCsv")]
        public string TransPartyEmailCsv_1 { get; set; }


        [MaxLength(800)]
        [Display(Name = "TransPartyPhoneCsv")]
        public string TransPartyPhoneCsv_1 { get; set; }


        [MaxLength(100)]
        [Display(Name = "BankUniqueID")]
        public string BankUniqueID_1 { get; set; }


        /// <summary>
        /// Digits-only start value for the bank account key, paired with TransPartyBankAccountFK_2.
        /// </summary>
        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> TransPartyBankAccountFK_1 { get; set; }


        /// <summary>
        /// Debit balance range start. Like the other decimal filters, Search writes it into the
        /// query through its default text form, which follows the current culture.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "DrBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> DrBalance_1 { get; set; }


        [Display(Name = "CrBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Nullable<decimal> CrBalance_1 { get; set; }


        /// <summary>
        /// End of the EntryID range. GenericCompare names EntryID_1 as its partner with
        /// GreaterThanOrEqual, so a start of 5 with an end of 3 fails with the end-value message,
        /// while 5 and 5 passes. Both bounds are optional, and Search sends each one only when
        /// present.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsFidelityGetStatementFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "WsFidelityGetStatementFK")]
        public Nullable<int> WsFidelityGetStatementFK_2 { get; set; }


        /// <summary>
        /// Debit range end, checked against Debit_1 with the same greater-or-equal rule, so a range
        /// of 10.00 to 9.99 is rejected.
        /// </summary>
        [Display(Name = "Debit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Debit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> Debit_2 { get; set; }


        [Display(Name = "Credit")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Credit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> Credit_2 { get; set; }


        /// <summary>
        /// The end-side text properties carry only length and display attributes and have no
        /// comparison rule.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Narration")]
        public string Narration_2 { get; set; }


        [MaxLength(50)]
        [Display(Name = "RecordType")]
        public string RecordType_2 { get; set; }


        /// <summary>
        /// Transaction date range end, which must not fall before TransactionDate_1 when both are
        /// given.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "TransactionDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> TransactionDate_2 { get; set; }


        [DataType(DataType.Date)]
        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> ValueDate_2 { get; set; }


        [MaxLength(50)]
        [Display(Name = "TransPartyBankSortcode")]
        public string TransPartyBankSortcode_2 { get; set; }


        [Display(Name = "TransPartyBankAccountNumber")]
        [MaxLength(50)]
        public string TransPartyBankAccountNumber_2 { get; set; }


        [Display(Name = "TransPartyEmailCsv")]
        [MaxLength(800)]
        public string TransPartyEmailCsv_2 { get; set; }


        [MaxLength(800)]
        [Display(Name = "TransPartyPhoneCsv")]
        public string TransPartyPhoneCsv_2 { get; set; }


        [Display(Name = "BankUniqueID")]
        [MaxLength(100)]
        public string BankUniqueID_2 { get; set; }


        /// <summary>
        /// End value for the bank account key, which must be digits only and at least
        /// TransPartyBankAccountFK_1.
        /// </summary>
        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TransPartyBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> TransPartyBankAccountFK_2 { get; set; }


        [DataType(DataType.Currency)]
        [Display(Name = "DrBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DrBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> DrBalance_2 { get; set; }


        [Display(Name = "CrBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CrBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> CrBalance_2 { get; set; }

        /// <summary>
        /// Name of the stored procedure that Search puts after exec. It starts with this default,
        /// and the class Bind attribute keeps posted form data from replacing it.
        /// </summary>
        string _SysDataSP = "SP_WsFidelityGetStatementTrans";
        public string SysDataSP
        {
            // The getter is private, so only this class reads the name, while outside code may set
            // a different procedure before calling Search.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Only returns the exec text and never executes it.
        /// </summary>
        public string Search()
        {
            // Every argument is passed by name, so the order of the appended pieces does not
            // matter to the procedure. The user and session arguments come first and are always
            // present, both read from the session. The filters follow, and each is added only when
            // set. Numeric values go through valNull with true and strings with false, while dates
            // are first turned into text by ToDateString. With only EntryID_1 = 5 set, the result
            // is the exec line with the two session arguments, followed by ", @EntryID_1=" and the
            // valNull result for "5".
            string ret = 
                "exec " + this.SysDataSP 
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull("" + EntryID_1,true) : "")
                + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull("" + EntryID_2,true) : "")
                + (WsFidelityGetStatementFK_1.HasValue ? ", @WsFidelityGetStatementFK_1=" + Utils.valNull("" + WsFidelityGetStatementFK_1,true) : "")
                + (WsFidelityGetStatementFK_2.HasValue ? ", @WsFidelityGetStatementFK_2=" + Utils.valNull("" + WsFidelityGetStatementFK_2,true) : "")
                + (Debit_1.HasValue ? ", @Debit_1=" + Utils.valNull("" + Debit_1,true) : "")
                + (Debit_2.HasValue ? ", @Debit_2=" + Utils.valNull("" + Debit_2,true) : "")
                + (Credit_1.HasValue ? ", @Credit_1=" + Utils.valNull("" + Credit_1,true) : "")
                + (Credit_2.HasValue ? ", @Credit_2=" + Utils.valNull("" + Credit_2,true) : "")
                + (Narration_1 != null ? ", @Narration_1=" + Utils.valNull("" + Narration_1,false) : "")
                + (RecordType_1 != null ? ", @RecordType_1=" + Utils.valNull("" + RecordType_1,false) : "")
                + (TransactionDate_1.HasValue ? ", @TransactionDate_1=" + Utils.valNull(Utils.ToDateString(TransactionDate_1)) : "")
                + (TransactionDate_2.HasValue ? ", @TransactionDate_2=" + Utils.valNull(Utils.ToDateString(TransactionDate_2)) : "")
                + (ValueDate_1.HasValue ? ", @ValueDate_1=" + Utils.valNull(Utils.ToDateString(ValueDate_1)) : "")
                + (ValueDate_2.HasValue ? ", @ValueDate_2=" + Utils.valNull(Utils.ToDateString(ValueDate_2)) : "")
                + (TransPartyBankSortcode_1 != null ? ", @TransPartyBankSortcode_1=" + Utils.valNull("" + TransPartyBankSortcode_1,false) : "")
                + (TransPartyBankAccountNumber_1 != null ? ", @TransPartyBankAccountNumber_1=" + Utils.valNull("" + TransPartyBankAccountNumber_1,false) : "")
                + (TransPartyEmailCsv_1 != null ? ", @TransPartyEmailCsv_1=" + Utils.valNull("" + TransPartyEmailCsv_1,false) : "")
                + (TransPartyPhoneCsv_1 != null ? ", @TransPartyPhoneCsv_1=" + Utils.valNull("" + TransPartyPhoneCsv_1,false) : "")
                + (BankUniqueID_1 != null ? ", @BankUniqueID_1=" + Utils.valNull("" + BankUniqueID_1,false) : "")
                + (TransPartyBankAccountFK_1.HasValue ? ", @TransPartyBankAccountFK_1=" + Utils.valNull("" + TransPartyBankAccountFK_1,true) : "")
                + (TransPartyBankAccountFK_2.HasValue ? ", @TransPartyBankAccountFK_2=" + Utils.valNull("" + TransPartyBankAccountFK_2,true) : "")
                + (DrBalance_1.HasValue ? ", @DrBalance_1=" + Utils.valNull("" + DrBalance_1,true) : "")
                + (DrBalance_2.HasValue ? ", @DrBalance_2=" + Utils.valNull("" + DrBalance_2,true) : "")
                + (CrBalance_1.HasValue ? ", @CrBalance_1=" + Utils.valNull("" + CrBalance_1,true) : "")
                + (CrBalance_2.HasValue ? ", @CrBalance_2=" + Utils.valNull("" + CrBalance_2,true) : "")
                ;
            // The string ends with the last filter that was set, or with the SessionID argument
            // when no filter is set.
            return ret;
        }
    }
}
