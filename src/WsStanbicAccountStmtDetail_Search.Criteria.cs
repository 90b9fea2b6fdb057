/*
 * Holds search criteria for statement detail rows and turns them into a stored-procedure call.
 * Most fields come in pairs, with the _1 value as the start and the _2 value as the end of a
 * range. Numeric and date end values carry GenericCompare attributes set to greater-than-or-equal
 * against their start. Search joins the session's user and session ids with every non-null
 * criterion into one EXEC command text. The Bind attribute excludes SysDataSP from model binding,
 * so posted form values do not set the procedure name; only code can.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.Sessions;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsStanbicAccountStmtDetail_Search 
    {

        /// <summary>
        /// The digits-only pattern rejects negative input such as -3, since '-' is not a digit, so
        /// integer criteria validate only when zero or positive.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WsStanbicAccountStmtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsStanbicAccountStmtFK_1 { get; set; }

        /// <summary>
        /// Date criteria are edited and displayed in dd-MMM-yyyy form, with the month as its
        /// abbreviated name. Search turns them into text through ToDateString.
        /// </summary>
        [Display(Name = "PostingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PostingDate_1 { get; set; }

        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get; set; }

        /// <summary>
        /// MaxLength 150 is checked during model validation. Search passes the text to valNull
        /// unchanged, without the true flag that numeric criteria use.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Narration")]
        public String Narration_1 { get; set; }

        /// <summary>
        /// Search writes decimal criteria with the invariant culture, so 1500.75 stays "1500.75"
        /// even where the current culture uses a comma for decimals.
        /// </summary>
        [Display(Name = "DebitAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DebitAmount_1 { get; set; }

        [Display(Name = "CreditAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CreditAmount_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "TransPartyBankSortcode")]
        public String TransPartyBankSortcode_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "TransPartyBankAccountNumber")]
        public String TransPartyBankAccountNumber_1 { get; set; }

        /// <summary>
        /// Search passes the whole string on as one value, without splitting it on commas.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "TransPartyEmailCsv")]
        public String TransPartyEmailCsv_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "TransPartyPhoneCsv")]
        public String TransPartyPhoneCsv_1 { get; set; }

        [MaxLength(100)]
        [Display(Name = "BankUniqueID")]
        public String BankUniqueID_1 { get; set; }

        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TransPartyBankAccountFK_1 { get; set; }

        [Display(Name = "DrBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBalance_1 { get; set; }

        [Display(Name = "CrBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBalance_1 { get; set; }

        /// <summary>
        /// GenericCompare pairs this with EntryID_1 using GreaterThanOrEqual, and its message says
        /// the end must not be below the start, so a start of 10 with an end of 5 is meant to fail.
        /// Search sends each bound on its own, so a range with only one end set is passed with just
        /// that parameter.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "WsStanbicAccountStmtFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "WsStanbicAccountStmtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsStanbicAccountStmtFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "PostingDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PostingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PostingDate_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Narration")]
        public String Narration_2 { get; set; }

        /// <summary>
        /// This decimal end value follows the same pattern as the integer ranges. It is compared
        /// against DebitAmount_1 and sent in invariant-culture form.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "DebitAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DebitAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DebitAmount_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CreditAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CreditAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CreditAmount_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "TransPartyBankSortcode")]
        public String TransPartyBankSortcode_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "TransPartyBankAccountNumber")]
        public String TransPartyBankAccountNumber_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "TransPartyEmailCsv")]
        public String TransPartyEmailCsv_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "TransPartyPhoneCsv")]
        public String TransPartyPhoneCsv_2 { get; set; }

        [MaxLength(100)]
        [Display(Name = "BankUniqueID")]
        public String BankUniqueID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "TransPartyBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TransPartyBankAccountFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DrBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DrBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBalance_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CrBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CrBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBalance_2 { get; set; }

        /// <summary>
        /// Unlike the header model, this procedure name is an instance field, so changing it
        /// affects only this criteria object.
        /// </summary>
        string sysDataSP = "Sp_Ws_StanbicAccountStmtDetail_Select";
        /// <summary>
        /// The getter is private, so only Search reads the name, and the Bind exclusion on the
        /// class keeps form data from setting it.
        /// </summary>
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public string Search()
        {

            string strSearch = "EXEC " + SysDataSP + " @UserEntryIDFK=" + GetSessionValue(Sessions.UserEntryID) 
                + ", @SessionIDFK=" + GetSessionValue(Sessions.SessionID) 
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + valNull(EntryID_1.ToString(),true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + valNull(EntryID_2.ToString(),true))
                + (WsStanbicAccountStmtFK_1 == null ? "" : ", @WsStanbicAccountStmtFK_1=" + valNull(WsStanbicAccountStmtFK_1.ToString(), true))
                + (WsStanbicAccountStmtFK_2 == null ? "" : ", @WsStanbicAccountStmtFK_2=" + valNull(WsStanbicAccountStmtFK_2.ToString(), true))
                + (PostingDate_1 == null ? "" : ", @PostingDate_1=" + valNull(ToDateString(PostingDate_1)))
                + (PostingDate_2 == null ? "" : ", @PostingDate_2=" + valNull(ToDateString(PostingDate_2)))
                + (ValueDate_1 == null ? "" : ", @ValueDate_1=" + valNull(ToDateString(ValueDate_1)))
                + (ValueDate_2 == null ? "" : ", @ValueDate_2=" + valNull(ToDateString(ValueDate_2)))
                + (Narration_1 == null ? "" : ", @Narration_1=" + valNull(Narration_1))
                + (DebitAmount_1 == null ? "" : ", @DebitAmount_1=" + valNull(DebitAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                + (DebitAmount_2 == null ? "" : ", @DebitAmount_2=" + valNull(DebitAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                + (CreditAmount_1 == null ? "" : ", @CreditAmount_1=" + valNull(CreditAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                + (CreditAmount_2 == null ? "" : ", @CreditAmount_2=" + valNull(CreditAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                + (TransPartyBankSortcode_1 == null ? "" : ", @TransPartyBankSortcode_1=" + valNull(TransPartyBankSortcode_1))
                + (TransPartyBankAccountNumber_1 == null ? "" : ", @TransPartyBankAccountNumber_1=" + valNull(TransPartyBankAccountNumber_1))
                + (TransPartyEmailCsv_1 == null ? "" : ", @TransPartyEmailCsv_1=" + valNull(TransPartyEmailCsv_1))
                + (TransPartyPhoneCsv_1 == null ? "" : ", @TransPartyPhoneCsv_1=" + valNull(TransPartyPhoneCsv_1))
                + (BankUniqueID_1 == null ? "" : ", @BankUniqueID_1=" + valNull(BankUniqueID_1))
                + (TransPartyBankAccountFK_1 == null ? "" : ", @TransPartyBankAccountFK_1=" + valNull(TransPartyBankAccountFK_1.ToString(), true))
                + (TransPartyBankAccountFK_2 == null ? "" : ", @TransPartyBankAccountFK_2=" + valNull(TransPartyBankAccountFK_2.ToString(), true))
                + (DrBalance_1 == null ? "" : ", @DrBalance_1=" + valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                + (DrBalance_2 == null ? "" : ", @DrBalance_2=" + valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                + (CrBalance_1 == null ? "" : ", @CrBalance_1=" + valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                + (CrBalance_2 == null ? "" : ", @CrBalance_2=" + valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                ;

            // Returns the command text only; nothing is executed here.
            return strSearch;          
        }

    }


}
