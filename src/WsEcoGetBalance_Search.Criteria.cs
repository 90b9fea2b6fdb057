/*
 * Holds paired filter values for balance records and turns them into one exec statement for a
 * stored procedure. Each field comes as a pair: the _1 property is the start or match value and
 * the _2 property is the end of a range, and MVC checks their validation attributes when it binds
 * the form. Search reads the user and session IDs through Utils, appends one named parameter for
 * each filter that has a value and returns the text; it does not run it. The procedure name lives
 * in SysDataSP, which only code can set because the class-level Bind attribute excludes it from
 * model binding.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsEcoGetBalance_Search
    {

        /// <summary>
        /// The starting procedure name is whatever A.OTWB.B returns for the number shown; the
        /// initializer runs once per new instance, and a later setter call replaces it for that
        /// instance only.
        /// </summary>
        private string _sysDataSP = global::A.OTWB.B(1230472);
        /// <summary>
        /// The setter is public and the getter private, so outside code can point one instance at
        /// another procedure, but only Search reads the name, and Search pastes it into the
        /// statement with no quoting.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }


        /// <summary>
        /// The pattern is tested against the value's text, so a negative number such as -3 fails
        /// because of the minus sign, while an empty field passes and the property stays null.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsEcoApiFK")]
        public int? WsEcoApiFK_1 { get; set; }
        /// <summary>
        /// MaxLength limits the text to 50 characters during validation; longer input adds a model
        /// error instead of being cut short.
        /// </summary>
        [Display(Name = "AppId")]
        [MaxLength(50)]
        public string AppId_1 { get; set; }
        [Display(Name = "AppKey")]
        [MaxLength(50)]
        public string AppKey_1 { get; set; }
        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_1 { get; set; }
        /// <summary>
        /// ApplyFormatInEditMode makes the edit box show the same pattern as display: a two-digit
        /// day, the short month name and a four-digit year.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "BalanceDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BalanceDate_1 { get; set; }
        [Display(Name = "StatusCode")]
        [MaxLength(50)]
        public string StatusCode_1 { get; set; }
        [Display(Name = "StatusMessage")]
        [MaxLength(150)]
        public string StatusMessage_1 { get; set; }
        /// <summary>
        /// The 0.00 format shows two decimals in both display and edit, so 12.5 appears as 12.50
        /// and 3.456 as 3.46, while the bound value keeps its full precision.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "DrAvailableBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailableBalance_1 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "CrAvailableBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailableBalance_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "AccountName")]
        public string AccountName_1 { get; set; }
        /// <summary>
        /// Like the other text filters, this one only limits length; the text is not checked for
        /// digits or any pattern.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Nuban")]
        public string Nuban_1 { get; set; }
        [Display(Name = "BankSortCode")]
        [MaxLength(50)]
        public string BankSortCode_1 { get; set; }
        [Display(Name = "AccountCurrency")]
        [MaxLength(20)]
        public string AccountCurrency_1 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "DateOfBalance")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateOfBalance_1 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DrBookBalance")]
        public decimal? DrBookBalance_1 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "CrBookBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBookBalance_1 { get; set; }
        /// <summary>
        /// This is the start value of the pair; its end partner, CustomerBankAccountFK_2, is the
        /// last property declared.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }

        /// <summary>
        /// This is the end of the EntryID range. GenericCompare is configured to compare it with
        /// EntryID_1 using GreaterThanOrEqual and to report the shown message when the end is below
        /// the start, for example a start of 10 with an end of 4.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "WsEcoApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsEcoApiFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsEcoApiFK_2 { get; set; }
        /// <summary>
        /// Text pairs have no GenericCompare, so no order is enforced between AppId_1 and AppId_2.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "AppId")]
        public string AppId_2 { get; set; }
        [Display(Name = "AppKey")]
        [MaxLength(50)]
        public string AppKey_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_2 { get; set; }
        /// <summary>
        /// The date range uses the same GreaterThanOrEqual check against BalanceDate_1, so an end
        /// date before the start date raises the shown message.
        /// </summary>
        [Display(Name = "BalanceDate")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BalanceDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? BalanceDate_2 { get; set; }
        [Display(Name = "StatusCode")]
        [MaxLength(50)]
        public string StatusCode_2 { get; set; }
        [Display(Name = "StatusMessage")]
        [MaxLength(150)]
        public string StatusMessage_2 { get; set; }
        /// <summary>
        /// Decimal ranges are compared in the same way, so a start of 100.00 with an end of 50.00
        /// raises the message.
        /// </summary>
        [Display(Name = "DrAvailableBalance")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailableBalance_2 { get; set; }
        [Display(Name = "CrAvailableBalance")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailableBalance_2 { get; set; }
        [Display(Name = "AccountName")]
        [MaxLength(150)]
        public string AccountName_2 { get; set; }
        [Display(Name = "Nuban")]
        [MaxLength(50)]
        public string Nuban_2 { get; set; }
        [Display(Name = "BankSortCode")]
        [MaxLength(50)]
        public string BankSortCode_2 { get; set; }
        [Display(Name = "AccountCurrency")]
        [MaxLength(20)]
        public string AccountCurrency_2 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "DateOfBalance")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateOfBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateOfBalance_2 { get; set; }
        [Display(Name = "DrBookBalance")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DrBookBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBookBalance_2 { get; set; }
        [Display(Name = "CrBookBalance")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CrBookBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBookBalance_2 { get; set; }
        /// <summary>
        /// The numeric pattern and the range check both apply here, so a negative value fails the
        /// pattern before the order of the pair matters.
        /// </summary>
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerBankAccountFK_2 { get; set; }

        public string Search()
        {
            // The session IDs are read through Utils.GetSessionValue each time Search runs.
            // Nullable numbers and dates are appended only when HasValue is true, and text only
            // when it is not null, so an empty string still adds its parameter. Text goes through
            // Utils.ReplaceQuote, numbers through Utils.valNull with true, and dates through
            // Utils.ToDateString before they are placed between the quotes.
            return @"exec " + SysDataSP + @" @UserEntryID='"
                + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + @"',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))

+ (EntryID_1.HasValue ? @"',@EntryID_1='" + Utils.valNull(EntryID_1.ToString(),true) : "")
+ (EntryID_2.HasValue ? @"',@EntryID_2='" + Utils.valNull(EntryID_2.ToString(),true) : "")
+ (WsEcoApiFK_1.HasValue ? @"',@WsEcoApiFK_1='" + Utils.valNull(WsEcoApiFK_1.ToString(),true) : "")
+ (WsEcoApiFK_2.HasValue ? @"',@WsEcoApiFK_2='" + Utils.valNull(WsEcoApiFK_2.ToString(),true) : "")
+ (AppId_1 != null ? @"',@AppId_1='" + Utils.ReplaceQuote(AppId_1) : "")
+ (AppKey_1 != null ? @"',@AppKey_1='" + Utils.ReplaceQuote(AppKey_1) : "")
+ (AccountNumber_1 != null ? @"',@AccountNumber_1='" + Utils.ReplaceQuote(AccountNumber_1) : "")
+ (BalanceDate_1.HasValue ? @"',@BalanceDate_1='" + Utils.ToDateString(BalanceDate_1) : "")
+ (BalanceDate_2.HasValue ? @"',@BalanceDate_2='" + Utils.ToDateString(BalanceDate_2) : "")
+ (StatusCode_1 != null ? @"',@StatusCode_1='" + Utils.ReplaceQuote(StatusCode_1) : "")
+ (StatusMessage_1 != null ? @"',@StatusMessage_1='" + Utils.ReplaceQuote(StatusMessage_1) : "")
+ (DrAvailableBalance_1.HasValue ? @"',@DrAvailableBalance_1='" + Utils.valNull(DrAvailableBalance_1.ToString(),true) : "")
+ (DrAvailableBalance_2.HasValue ? @"',@DrAvailableBalance_2='" + Utils.valNull(DrAvailableBalance_2.ToString(),true) : "")
+ (CrAvailableBalance_1.HasValue ? @"',@CrAvailableBalance_1='" + Utils.valNull(CrAvailableBalance_1.ToString(),true) : "")
+ (CrAvailableBalance_2.HasValue ? @"',@CrAvailableBalance_2='" + Utils.valNull(CrAvailableBalance_2.ToString(),true) : "")
+ (AccountName_1 != null ? @"',@AccountName_1='" + Utils.ReplaceQuote(AccountName_1) : "")
+ (Nuban_1 != null ? @"',@Nuban_1='" + Utils.ReplaceQuote(Nuban_1) : "")
+ (BankSortCode_1 != null ? @"',@BankSortCode_1='" + Utils.ReplaceQuote(BankSortCode_1) : "")
+ (AccountCurrency_1 != null ? @"',@AccountCurrency_1='" + Utils.ReplaceQuote(AccountCurrency_1) : "")
+ (DateOfBalance_1.HasValue ? @"',@DateOfBalance_1='" + Utils.ToDateString(DateOfBalance_1) : "")
+ (DateOfBalance_2.HasValue ? @"',@DateOfBalance_2='" + Utils.ToDateString(DateOfBalance_2) : "")
+ (DrBookBalance_1.HasValue ? @"',@DrBookBalance_1='" + Utils.valNull(DrBookBalance_1.ToString(),true) : "")
+ (DrBookBalance_2.HasValue ? @"',@DrBookBalance_2='" + Utils.valNull(DrBookBalance_2.ToString(),true) : "")
+ (CrBookBalance_1.HasValue ? @"',@CrBookBalance_1='" + Utils.valNull(CrBookBalance_1.ToString(),true) : "")
+ (CrBookBalance_2.HasValue ? @"',@CrBookBalance_2='" + Utils.valNull(CrBookBalance_2.ToString(),true) : "")
+ (CustomerBankAccountFK_1.HasValue ? @"',@CustomerBankAccountFK_1='" + Utils.valNull(CustomerBankAccountFK_1.ToString(),true) : "")
+ (CustomerBankAccountFK_2.HasValue ? @"',@CustomerBankAccountFK_2='" + Utils.valNull(CustomerBankAccountFK_2.ToString(),true) : "")
+ @"'";
        }



    }
}
