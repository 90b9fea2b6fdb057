/*
 * Holds the search filters for customer bank accounts and turns them into one Exec statement for a
 * stored procedure. Each filter comes as a *_1 start value and a *_2 end value, and data
 * annotations validate them when the model is bound. The Bind attribute keeps SysDataSP out of
 * binding, so only server code picks the procedure. Search reads the current user's session values
 * and each filter that holds a value, then joins them as named parameters in a fixed order.
 * Filters left null add nothing, so the procedure gets only the parameters the user filled in.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerBankAccount_Search
    {
        /// <summary>
        /// The pattern is matched against the number's text form. A negative value such as -3 fails
        /// with the numbers-only message, and a null value is not checked.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }
        [Display(Name = "BankNameFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankNameFK_1 { get; set; }
        /// <summary>
        /// Validation rejects a name longer than 150 characters. The other string filters carry
        /// their own limits, from 20 for KycLevel up to 500 for Notes.
        /// </summary>
        [Display(Name = "AccountName")]
        [MaxLength(150)]
        public string AccountName_1 { get; set; }
        [Display(Name = "AccountNumber")]
        [MaxLength(150)]
        public string AccountNumber_1 { get; set; }
        [Display(Name = "IBAN")]
        [MaxLength(150)]
        public string IBAN_1 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        /// <summary>
        /// Display and edit boxes both use a two-digit day, an abbreviated month name and a
        /// four-digit year. DataType.Date tells the editor to treat the value as a date with no
        /// time part.
        /// </summary>
        [Display(Name = "DateOpened")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateOpened_1 { get; set; }
        [Display(Name = "DateClosed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateClosed_1 { get; set; }
        [Display(Name = "BVN")]
        [MaxLength(150)]
        public string BVN_1 { get; set; }
        [Display(Name = "AccountID")]
        [MaxLength(50)]
        public string AccountID_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_1 { get; set; }
        [Display(Name = "BankFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankFK_1 { get; set; }
        /// <summary>
        /// Being nullable, this filter has three states. Null leaves it out of the search, while
        /// true and false each send a parameter.
        /// </summary>
        [Display(Name = "IsInactive")]
        public bool? IsInactive_1 { get; set; }
        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }
        [Display(Name = "AllowApi")]
        public bool? AllowApi_1 { get; set; }
        [Display(Name = "IsNibbsVerified")]
        public bool? IsNibbsVerified_1 { get; set; }
        /// <summary>
        /// Validation caps the text at 20 characters. Search passes it to valNull with false, the
        /// same flag it uses for every text filter.
        /// </summary>
        [Display(Name = "KycLevel")]
        [MaxLength(20)]
        public string KycLevel_1 { get; set; }
        [Display(Name = "SettlementAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SettlementAccountFK_1 { get; set; }
        /// <summary>
        /// GenericCompare checks this end value against EntryID_1 with the GreaterThanOrEqual
        /// operator, so a start of 10 and an end of 4 gives the end-before-start message. Each
        /// numeric and date *_2 that carries the attribute pairs with its own *_1 in the same way.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get; set; }
        [Display(Name = "BankNameFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "BankNameFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankNameFK_2 { get; set; }
        [Display(Name = "AccountName")]
        [MaxLength(150)]
        public string AccountName_2 { get; set; }
        [Display(Name = "AccountNumber")]
        [MaxLength(150)]
        public string AccountNumber_2 { get; set; }
        [Display(Name = "IBAN")]
        [MaxLength(150)]
        public string IBAN_2 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }
        [Display(Name = "DateOpened")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
[GenericCompare(CompareToPropertyName = "DateOpened_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateOpened_2 { get; set; }
        [Display(Name = "DateClosed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "DateClosed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateClosed_2 { get; set; }
        [Display(Name = "BVN")]
        [MaxLength(150)]
        public string BVN_2 { get; set; }
        [Display(Name = "AccountID")]
        [MaxLength(50)]
        public string AccountID_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_2 { get; set; }
        [Display(Name = "BankFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "BankFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankFK_2 { get; set; }
        [Display(Name = "IsInactive")]
        public bool? IsInactive_2 { get; set; }
        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PostingChartFK_2 { get; set; }
        [Display(Name = "AllowApi")]
        public bool? AllowApi_2 { get; set; }
        [Display(Name = "IsNibbsVerified")]
        public bool? IsNibbsVerified_2 { get; set; }
        [Display(Name = "KycLevel")]
        [MaxLength(20)]
        public string KycLevel_2 { get; set; }
        [Display(Name = "SettlementAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "SettlementAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SettlementAccountFK_2 { get; set; }
        /// <summary>
        /// Default procedure name. Unless server code assigns another, Search emits Exec followed
        /// by this name.
        /// </summary>
        string _sysDataSP = "Proc_CustomerBankAccountSearch";
        /// <summary>
        /// The getter is private, so outside code can set the procedure name but never read it
        /// back. The Bind attribute on the class stops a request from setting it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP= value; }
        }

        public string Search()
        {
            // Parameter prefixes follow the value type: @i for integers, @vc for strings, @d for
            // dates and @b for booleans. Integers pass their ToString text to valNull with true,
            // and so do booleans, whose text is "True" or "False". Strings pass with false, and
            // dates go through ToDateString first. Every parameter is named, so the fixed order
            // here need not match the order the procedure declares them in.
            return $"Exec {SysDataSP} @strStat='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                $"', @strSessID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                 (EntryID_1.HasValue ? ", @iEntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
 (!EntryID_2.HasValue ? "" : ", @iEntryID2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
 (!CustomerFK_1.HasValue ? "" : ", @iCustomerFK=" + MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) +
 (!CustomerFK_2.HasValue ? "" : ", @iCustomerFK2=" + MyCode.Utils.valNull(CustomerFK_2.ToString(), true)) +
 (!BankNameFK_1.HasValue ? "" : ", @iBankNameFK=" + MyCode.Utils.valNull(BankNameFK_1.ToString(), true)) +
 (!BankNameFK_2.HasValue ? "" : ", @iBankNameFK2=" + MyCode.Utils.valNull(BankNameFK_2.ToString(), true)) +
 (AccountName_1 == null ? "" : ", @vcAccountName=" + MyCode.Utils.valNull(AccountName_1, false)) +
 (AccountNumber_1 == null ? "" : ", @vcAccountNumber=" + MyCode.Utils.valNull(AccountNumber_1, false)) +
 (IBAN_1 == null ? "" : ", @vcIBAN=" + MyCode.Utils.valNull(IBAN_1, false)) +
 (!CurrencyFK_1.HasValue ? "" : ", @iCurrencyFK=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) +
 (!CurrencyFK_2.HasValue ? "" : ", @iCurrencyFK2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) +
 (!DateOpened_1.HasValue ? "" : ", @dDateOpened=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOpened_1))) +
 (!DateOpened_2.HasValue ? "" : ", @dDateOpened2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOpened_2))) +
 (!DateClosed_1.HasValue ? "" : ", @dDateClosed=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateClosed_1))) +
 (!DateClosed_2.HasValue ? "" : ", @dDateClosed2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateClosed_2))) +
 (BVN_1 == null ? "" : ", @vcBVN=" + MyCode.Utils.valNull(BVN_1, false)) +
 (AccountID_1 == null ? "" : ", @vcAccountID=" + MyCode.Utils.valNull(AccountID_1, false)) +
 (Notes_1 == null ? "" : ", @vcNotes=" + MyCode.Utils.valNull(Notes_1, false)) +
 (!BankFK_1.HasValue ? "" : ", @iBankFK=" + MyCode.Utils.valNull(BankFK_1.ToString(), true)) +
 (!BankFK_2.HasValue ? "" : ", @iBankFK2=" + MyCode.Utils.valNull(BankFK_2.ToString(), true)) +
 (!IsInactive_1.HasValue ? "" : ", @bIsInactive=" + MyCode.Utils.valNull(IsInactive_1.ToString(), true)) +
 (!PostingChartFK_1.HasValue ? "" : ", @iPostingChartFK=" + MyCode.Utils.valNull(PostingChartFK_1.ToString(), true)) +
 (!PostingChartFK_2.HasValue ? "" : ", @iPostingChartFK2=" + MyCode.Utils.valNull(PostingChartFK_2.ToString(), true)) +
 (!AllowApi_1.HasValue ? "" : ", @bAllowApi=" + MyCode.Utils.valNull(AllowApi_1.ToString(), true)) +
 (!IsNibbsVerified_1.HasValue ? "" : ", @bIsNibbsVerified=" + MyCode.Utils.valNull(IsNibbsVerified_1.ToString(), true)) +
 (KycLevel_1 == null ? "" : ", @vcKycLevel=" + MyCode.Utils.valNull(KycLevel_1, false)) +
 (!SettlementAccountFK_1.HasValue ? "" : ", @iSettlementAccountFK=" + MyCode.Utils.valNull(SettlementAccountFK_1.ToString(), true)) +
 (!SettlementAccountFK_2.HasValue ? "" : ", @iSettlementAccountFK2=" + MyCode.Utils.valNull(SettlementAccountFK_2.ToString(), true));
        }
    }
}
