/*
 * Holds a search form for account statement transaction records and renders it as the text of a
 * stored-procedure call. Columns come in _1 and _2 pairs that mark the start and end of a range.
 * During MVC validation, DataAnnotations attributes check digits, lengths and end-not-before-start
 * ordering, and they also set how dates and amounts display. Search reads the user and session IDs
 * from session state, then adds a named argument for each criterion it handles that has a value.
 * SysDataSP names the procedure; code can set it but cannot read it outside the class, and model
 * binding skips it.
 */
using System.Globalization;
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsAccessAccountStmtTrans_Search
    {
        #region Properties
        /// <summary>
        /// The digits-only pattern checks the number's text: null passes, 42 passes, and -5 fails
        /// on its minus sign. Every integer criterion in this class has it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WsAccessAccountStmtFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsAccessAccountStmtFK_1 { get; set; }

        /// <summary>
        /// Text criteria are limited only by MaxLength, here 50 characters, and null is valid.
        /// </summary>
        [Display(Name = "TrnRefNo")]
        [MaxLength(50)]
        public string TrnRefNo_1 { get; set; }

        /// <summary>
        /// The 0.00 display pattern shows an amount such as 1234.5 as 1234.50, both when displayed
        /// and when edited, with no thousands separator.
        /// </summary>
        [Display(Name = "TranAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TranAmount_1 { get; set; }

        [Display(Name = "DrCrInd")]
        [MaxLength(10)]
        public string DrCrInd_1 { get; set; }

        [Display(Name = "TranNarration")]
        [MaxLength(150)]
        public string TranNarration_1 { get; set; }

        /// <summary>
        /// Dates display as a two-digit day, an abbreviated month name and a four-digit year joined
        /// by hyphens. The edit box uses the same pattern because ApplyFormatInEditMode is on.
        /// </summary>
        [Display(Name = "PostedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PostedDate_1 { get; set; }

        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get; set; }

        [Display(Name = "DrAvailableBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailableBalance_1 { get; set; }

        [Display(Name = "TransPartyBankSortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode_1 { get; set; }

        [Display(Name = "TransPartyBankAccountNumber")]
        [MaxLength(50)]
        public string TransPartyBankAccountNumber_1 { get; set; }

        /// <summary>
        /// The email and phone CSV criteria allow up to 800 characters, the largest length limit in
        /// this class.
        /// </summary>
        [Display(Name = "TransPartyEmailCsv")]
        [MaxLength(800)]
        public string TransPartyEmailCsv_1 { get; set; }

        [Display(Name = "TransPartyPhoneCsv")]
        [MaxLength(800)]
        public string TransPartyPhoneCsv_1 { get; set; }

        [Display(Name = "BankUniqueID")]
        [MaxLength(100)]
        public string BankUniqueID_1 { get; set; }

        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TransPartyBankAccountFK_1 { get; set; }

        /// <summary>
        /// Opening, available and closing balances each appear as separate Dr and Cr amounts, and
        /// each amount has its own start and end pair.
        /// </summary>
        [Display(Name = "DrAcctOpeningBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAcctOpeningBalance_1 { get; set; }

        [Display(Name = "CrAcctOpeningBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAcctOpeningBalance_1 { get; set; }

        [Display(Name = "CrAvailableBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailableBalance_1 { get; set; }

        [Display(Name = "DrClosingBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrClosingBalance_1 { get; set; }

        [Display(Name = "CrClosingBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrClosingBalance_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to compare this end value with EntryID_1 using GreaterThanOrEqual
        /// and to show the end-before-start message. How a missing side is treated is decided
        /// inside that attribute. Each numeric and date end field below has the same check against
        /// its own start field.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WsAccessAccountStmtFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsAccessAccountStmtFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsAccessAccountStmtFK_2 { get; set; }

        /// <summary>
        /// TrnRefNo_2 and the other text end fields have only a length limit, with no ordering
        /// check against their start field.
        /// </summary>
        [Display(Name = "TrnRefNo")]
        [MaxLength(50)]
        public string TrnRefNo_2 { get; set; }

        [Display(Name = "TranAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TranAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TranAmount_2 { get; set; }

        [Display(Name = "DrCrInd")]
        [MaxLength(10)]
        public string DrCrInd_2 { get; set; }

        [Display(Name = "TranNarration")]
        [MaxLength(150)]
        public string TranNarration_2 { get; set; }

        /// <summary>
        /// For dates the comparison pairs PostedDate_2 with PostedDate_1, so an end date before the
        /// start date triggers the end-before-start message.
        /// </summary>
        [Display(Name = "PostedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PostedDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PostedDate_2 { get; set; }

        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get; set; }

        [Display(Name = "DrAvailableBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DrAvailableBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DrAvailableBalance_2 { get; set; }

        [Display(Name = "TransPartyBankSortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode_2 { get; set; }

        [Display(Name = "TransPartyBankAccountNumber")]
        [MaxLength(50)]
        public string TransPartyBankAccountNumber_2 { get; set; }

        [Display(Name = "TransPartyEmailCsv")]
        [MaxLength(800)]
        public string TransPartyEmailCsv_2 { get; set; }

        [Display(Name = "TransPartyPhoneCsv")]
        [MaxLength(800)]
        public string TransPartyPhoneCsv_2 { get; set; }

        [Display(Name = "BankUniqueID")]
        [MaxLength(100)]
        public string BankUniqueID_2 { get; set; }

        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TransPartyBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TransPartyBankAccountFK_2 { get; set; }

        [Display(Name = "DrAcctOpeningBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DrAcctOpeningBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DrAcctOpeningBalance_2 { get; set; }

        [Display(Name = "CrAcctOpeningBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CrAcctOpeningBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? CrAcctOpeningBalance_2 { get; set; }

        [Display(Name = "CrAvailableBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CrAvailableBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? CrAvailableBalance_2 { get; set; }

        [Display(Name = "DrClosingBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DrClosingBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DrClosingBalance_2 { get; set; }

        [Display(Name = "CrClosingBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CrClosingBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? CrClosingBalance_2 { get; set; }

        /// <summary>
        /// Default procedure name read by Search. The Bind attribute on the class excludes
        /// SysDataSP, so the model binder never sets this value and only code can change it.
        /// </summary>
        private string _DBSPSysData = "WsAccessAccountStmtTrans_Search_SP";
        /// <summary>
        /// The getter is private, so outside code can assign a procedure name but never read it
        /// back.
        /// </summary>
        public string SysDataSP
        {
            private get { return _DBSPSysData; }
            set { _DBSPSysData = value; }
        }

        #endregion Properties

        #region Public Methods
        public string Search()
        {
            // GetSessionValue is called here with only the session key, and neither session value
            // goes through another helper, so both are inserted as returned. Integer, decimal and
            // date criteria test HasValue, while text criteria test for null. Numbers reach
            // valNull with true, text with false, and dates pass through ToDateString first.
            // Decimals use the invariant culture, so the decimal mark is always a period, as in
            // 1234.5 and not 1234,5, which keeps it apart from the commas between arguments.
            return SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)
                + ", @SessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)
                + (EntryID_1.HasValue ? (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) : "")
                + (EntryID_2.HasValue ? (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) : "")
                + (WsAccessAccountStmtFK_1.HasValue ? (", @WsAccessAccountStmtFK_1 = " + Utils.valNull(WsAccessAccountStmtFK_1.ToString(), true)) : "")
                + (WsAccessAccountStmtFK_2.HasValue ? (", @WsAccessAccountStmtFK_2 = " + Utils.valNull(WsAccessAccountStmtFK_2.ToString(), true)) : "")
                + (TrnRefNo_1 != null ? (", @TrnRefNo_1 = " + Utils.valNull(TrnRefNo_1, false)) : "")
                + (TranAmount_1.HasValue ? (", @TranAmount_1 = " + Utils.valNull(TranAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (TranAmount_2.HasValue ? (", @TranAmount_2 = " + Utils.valNull(TranAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (DrCrInd_1 != null ? (", @DrCrInd_1 = " + Utils.valNull(DrCrInd_1, false)) : "")
                + (TranNarration_1 != null ? (", @TranNarration_1 = " + Utils.valNull(TranNarration_1, false)) : "")
                + (PostedDate_1.HasValue ? (", @PostedDate_1 = " + Utils.valNull(Utils.ToDateString(PostedDate_1))) : "")
                + (PostedDate_2.HasValue ? (", @PostedDate_2 = " + Utils.valNull(Utils.ToDateString(PostedDate_2))) : "")
                + (ValueDate_1.HasValue ? (", @ValueDate_1 = " + Utils.valNull(Utils.ToDateString(ValueDate_1))) : "")
                + (ValueDate_2.HasValue ? (", @ValueDate_2 = " + Utils.valNull(Utils.ToDateString(ValueDate_2))) : "")
                + (DrAvailableBalance_1.HasValue ? (", @DrAvailableBalance_1 = " + Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (DrAvailableBalance_2.HasValue ? (", @DrAvailableBalance_2 = " + Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (TransPartyBankSortcode_1 != null ? (", @TransPartyBankSortcode_1 = " + Utils.valNull(TransPartyBankSortcode_1, false)) : "")
                + (TransPartyBankAccountNumber_1 != null ? (", @TransPartyBankAccountNumber_1 = " + Utils.valNull(TransPartyBankAccountNumber_1, false)) : "")
                + (TransPartyEmailCsv_1 != null ? (", @TransPartyEmailCsv_1 = " + Utils.valNull(TransPartyEmailCsv_1, false)) : "")
                + (TransPartyPhoneCsv_1 != null ? (", @TransPartyPhoneCsv_1 = " + Utils.valNull(TransPartyPhoneCsv_1, false)) : "")
                + (BankUniqueID_1 != null ? (", @BankUniqueID_1 = " + Utils.valNull(BankUniqueID_1, false)) : "")
                + (TransPartyBankAccountFK_1.HasValue ? (", @TransPartyBankAccountFK_1 = " + Utils.valNull(TransPartyBankAccountFK_1.ToString(), true)) : "")
                + (TransPartyBankAccountFK_2.HasValue ? (", @TransPartyBankAccountFK_2 = " + Utils.valNull(TransPartyBankAccountFK_2.ToString(), true)) : "")
                + (DrAcctOpeningBalance_1.HasValue ? (", @DrAcctOpeningBalance_1 = " + Utils.valNull(DrAcctOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (DrAcctOpeningBalance_2.HasValue ? (", @DrAcctOpeningBalance_2 = " + Utils.valNull(DrAcctOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (CrAcctOpeningBalance_1.HasValue ? (", @CrAcctOpeningBalance_1 = " + Utils.valNull(CrAcctOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (CrAcctOpeningBalance_2.HasValue ? (", @CrAcctOpeningBalance_2 = " + Utils.valNull(CrAcctOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (CrAvailableBalance_1.HasValue ? (", @CrAvailableBalance_1 = " + Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (CrAvailableBalance_2.HasValue ? (", @CrAvailableBalance_2 = " + Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (DrClosingBalance_1.HasValue ? (", @DrClosingBalance_1 = " + Utils.valNull(DrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (DrClosingBalance_2.HasValue ? (", @DrClosingBalance_2 = " + Utils.valNull(DrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (CrClosingBalance_1.HasValue ? (", @CrClosingBalance_1 = " + Utils.valNull(CrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (CrClosingBalance_2.HasValue ? (", @CrClosingBalance_2 = " + Utils.valNull(CrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                ;
        }
        #endregion Public Methods
    }
}
