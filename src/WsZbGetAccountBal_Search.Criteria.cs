/*
 * Holds paired _1/_2 filters and turns the non-null ones into an Exec command string for a stored
 * procedure. Model binding fills the properties, and the attributes validate them: MaxLength for
 * text, a digits-only pattern for integers, and GenericCompare on most _2 values pointing at their
 * _1 partner. SysDataSP is excluded from binding and readable only inside the class. Search
 * prefixes "Exec ", adds the user and session IDs from session state, and then appends each set
 * filter as a named parameter in a fixed order.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsZbGetAccountBal_Search
    {
        //----------------------------------------- CONSTRUCTOR ---------------------
        public WsZbGetAccountBal_Search() { }
        //--------------------------------------ATTRIBUTES ---------------------

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// This is an integer key filter; its digits-only pattern rejects negative input such as
        /// -3.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsZbApiFK")]
        public int? WsZbApiFK_1 { get; set; }
        /// <summary>
        /// The text filter is limited to 50 characters. Search appends it only when it is non-null.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_1 { get; set; }
        /// <summary>
        /// This string filter has the same 50-character cap and is passed to valNull with false, as
        /// the other text filters are.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "CustomerID")]
        public string CustomerID_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Username")]
        public string Username_1 { get; set; }
        /// <summary>
        /// This is a plain string filter with the same cap. It carries no masking or special
        /// handling here and is appended like any other text parameter.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Password")]
        public string Password_1 { get; set; }
        /// <summary>
        /// The date shows as day, abbreviated month and year in display and edit mode. Search
        /// formats it through Utils.ToDateString.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "RequestDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? RequestDate_1 { get; set; }
        /// <summary>
        /// Null means "no filter" for this key; only a value that passes the digits-only pattern is
        /// sent.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        public int? SenderFK_1 { get; set; }
        /// <summary>
        /// The response-code filter allows at most 10 characters, so an 11-character entry fails
        /// validation.
        /// </summary>
        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ResponseDescription")]
        public string ResponseDescription_1 { get; set; }
        /// <summary>
        /// This is a currency filter shown with two decimals, so 7 appears as 7.00. Search formats
        /// it with the invariant culture.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "DrCurrentBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrCurrentBalance_1 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "CrCurrentBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrCurrentBalance_1 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "DrAvailableBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailableBalance_1 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "CrAvailableBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailableBalance_1 { get; set; }
        /// <summary>
        /// This date filter is formatted through Utils.ToDateString in Search, as RequestDate is.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DateConfirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? DateConfirmed_1 { get; set; }
        /// <summary>
        /// This is an integer filter, sent with valNull's second argument set to true.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerMandateFK")]
        public int? CustomerMandateFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IppFundingAccountFK")]
        public int? IppFundingAccountFK_1 { get; set; }
        /// <summary>
        /// GenericCompare is qualified through Common.GenericCompareOperator and is configured to
        /// compare this end value against EntryID_1 with GreaterThanOrEqual.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsZbApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "WsZbApiFK")]
        public int? WsZbApiFK_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "CustomerID")]
        public string CustomerID_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Username")]
        public string Username_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Password")]
        public string Password_2 { get; set; }
        /// <summary>
        /// This is the end date of the RequestDate range, validated against RequestDate_1 and also
        /// appended by Search when it is non-null.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "RequestDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RequestDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? RequestDate_2 { get; set; }
        /// <summary>
        /// This is the upper SenderFK bound, checked against SenderFK_1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SenderFK")]
        public int? SenderFK_2 { get; set; }
        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ResponseDescription")]
        public string ResponseDescription_2 { get; set; }
        /// <summary>
        /// This is the upper balance bound, compared against DrCurrentBalance_1. Search sends it
        /// through the invariant culture like its partner.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "DrCurrentBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [Display(Name = "DrCurrentBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrCurrentBalance_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "CrCurrentBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [Display(Name = "CrCurrentBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrCurrentBalance_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "DrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [Display(Name = "DrAvailableBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailableBalance_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "CrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [Display(Name = "CrAvailableBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailableBalance_2 { get; set; }
        /// <summary>
        /// The DateConfirmed end date pairs with DateConfirmed_1 for the comparison, and both are
        /// sent through Utils.ToDateString.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DateConfirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? DateConfirmed_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerMandateFK")]
        public int? CustomerMandateFK_2 { get; set; }
        /// <summary>
        /// This is the last integer pair, and its _2 value is the final parameter Search appends.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "IppFundingAccountFK")]
        public int? IppFundingAccountFK_2 { get; set; }
        /// <summary>
        /// The property initializer sets the default procedure name. The private getter means
        /// outside code can assign the name but cannot read it back, and the class Bind attribute
        /// keeps request data from setting it.
        /// </summary>
        public string SysDataSP { private get; set; } = "SP_WsZbGetAccountBal_S";
        public string Search()
        {
            // GetSessionValue is called here with only the session key, and only the session ID
            // goes through SingleQuotesExceptNull. Comparing a nullable to null matches !HasValue.
            // Decimals use the invariant culture so 1234.5 stays "1234.5"; a comma-decimal culture
            // would give "1234,5", and that comma would split the value inside a comma-separated
            // argument list. Calling ToString on a string returns the same text, and the trailing
            // empty string adds nothing.
            return "Exec " + this.SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",  @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
            (WsZbApiFK_1 == null ? "" : ", @WsZbApiFK_1 = " + Utils.valNull(this.WsZbApiFK_1.ToString(), true)) +
            (WsZbApiFK_2 == null ? "" : ", @WsZbApiFK_2 = " + Utils.valNull(this.WsZbApiFK_2.ToString(), true)) +
            (BatchId_1 == null ? "" : ", @BatchId_1 = " + Utils.valNull(this.BatchId_1.ToString(), false)) +
            (AccountNumber_1 == null ? "" : ", @AccountNumber_1 = " + Utils.valNull(this.AccountNumber_1.ToString(), false)) +
            (CustomerID_1 == null ? "" : ", @CustomerID_1 = " + Utils.valNull(this.CustomerID_1.ToString(), false)) +
            (Username_1 == null ? "" : ", @Username_1 = " + Utils.valNull(this.Username_1.ToString(), false)) +
            (Password_1 == null ? "" : ", @Password_1 = " + Utils.valNull(this.Password_1.ToString(), false)) +
            (RequestDate_1 == null ? "" : ", @RequestDate_1 = " + Utils.valNull(Utils.ToDateString(RequestDate_1))) +
            (RequestDate_2 == null ? "" : ", @RequestDate_2 = " + Utils.valNull(Utils.ToDateString(RequestDate_2))) +
            (SenderFK_1 == null ? "" : ", @SenderFK_1 = " + Utils.valNull(this.SenderFK_1.ToString(), true)) +
            (SenderFK_2 == null ? "" : ", @SenderFK_2 = " + Utils.valNull(this.SenderFK_2.ToString(), true)) +
            (ResponseCode_1 == null ? "" : ", @ResponseCode_1 = " + Utils.valNull(this.ResponseCode_1.ToString(), false)) +
            (ResponseDescription_1 == null ? "" : ", @ResponseDescription_1 = " + Utils.valNull(this.ResponseDescription_1.ToString(), false)) +
            (DrCurrentBalance_1 == null ? "" : ", @DrCurrentBalance_1 = " + Utils.valNull(this.DrCurrentBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (DrCurrentBalance_2 == null ? "" : ", @DrCurrentBalance_2 = " + Utils.valNull(this.DrCurrentBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CrCurrentBalance_1 == null ? "" : ", @CrCurrentBalance_1 = " + Utils.valNull(this.CrCurrentBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CrCurrentBalance_2 == null ? "" : ", @CrCurrentBalance_2 = " + Utils.valNull(this.CrCurrentBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (DrAvailableBalance_1 == null ? "" : ", @DrAvailableBalance_1 = " + Utils.valNull(this.DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (DrAvailableBalance_2 == null ? "" : ", @DrAvailableBalance_2 = " + Utils.valNull(this.DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CrAvailableBalance_1 == null ? "" : ", @CrAvailableBalance_1 = " + Utils.valNull(this.CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CrAvailableBalance_2 == null ? "" : ", @CrAvailableBalance_2 = " + Utils.valNull(this.CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (DateConfirmed_1 == null ? "" : ", @DateConfirmed_1 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) +
            (DateConfirmed_2 == null ? "" : ", @DateConfirmed_2 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) +
            (CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFK_1 = " + Utils.valNull(this.CustomerMandateFK_1.ToString(), true)) +
            (CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFK_2 = " + Utils.valNull(this.CustomerMandateFK_2.ToString(), true)) +
            (IppFundingAccountFK_1 == null ? "" : ", @IppFundingAccountFK_1 = " + Utils.valNull(this.IppFundingAccountFK_1.ToString(), true)) +
            (IppFundingAccountFK_2 == null ? "" : ", @IppFundingAccountFK_2 = " + Utils.valNull(this.IppFundingAccountFK_2.ToString(), true)) +
            "";
        }
    }
}
