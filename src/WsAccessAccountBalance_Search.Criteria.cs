/*
 * Holds a search form for account balance records and turns it into the text of a stored-procedure
 * call. Each searchable column comes as a pair of properties, _1 for the start of a range and _2
 * for the end. DataAnnotations attributes drive MVC validation and set how the inputs display
 * before Search runs. Search reads the current user and session from session state, then adds a
 * named argument for each criterion it handles that is not null, so an unset criterion is left out
 * of the call. The procedure name is held in SysDataSP, which the Bind attribute keeps out of
 * model binding.
 */
using System.Globalization;
using System;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsAccessAccountBalance_Search
    {
        /// <summary>
        /// Backing field for EntryID_1. Each property in this class only reads and writes its own
        /// private field, with no conversion or checks, so every rule on a value comes from the
        /// attributes above the property.
        /// </summary>
        private int? _EntryID_1;

        /// <summary>
        /// The digits-only pattern is tested against the number's text form: null passes, 42
        /// passes, and -5 fails on its minus sign, so negative IDs are rejected during validation.
        /// Every integer criterion in this class carries the same pattern.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        private int? _WsAccessAuthorizationTokenFK_1;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsAccessAuthorizationTokenFK")]
        public int? WsAccessAuthorizationTokenFK_1 { get => _WsAccessAuthorizationTokenFK_1; set => _WsAccessAuthorizationTokenFK_1 = value; }

        /// <summary>
        /// MaxLength(50) fails validation for a value longer than 50 characters and treats null as
        /// valid. Text criteria carry only this length rule, with no digit or ordering check.
        /// </summary>
        private string _BatchId_1;

        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_1 { get => _BatchId_1; set => _BatchId_1 = value; }

        private int? _CustomerBankAccountFK_1;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get => _CustomerBankAccountFK_1; set => _CustomerBankAccountFK_1 = value; }

        private DateTime? _RequestDate_1;

        /// <summary>
        /// The pattern shows a two-digit day, an abbreviated month name and a four-digit year
        /// joined by hyphens. ApplyFormatInEditMode makes the edit box use the same pattern.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "RequestDate")]
        public DateTime? RequestDate_1 { get => _RequestDate_1; set => _RequestDate_1 = value; }

        private DateTime? _ResponseDate_1;

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ResponseDate")]
        public DateTime? ResponseDate_1 { get => _ResponseDate_1; set => _ResponseDate_1 = value; }

        /// <summary>
        /// Ccy is capped at 20 characters, lower than the 50 used for BatchId, AccountNumber,
        /// BankSortcode and ResponseCode.
        /// </summary>
        private string _Ccy_1;

        [MaxLength(20)]
        [Display(Name = "Ccy")]
        public string Ccy_1 { get => _Ccy_1; set => _Ccy_1 = value; }

        private string _AccountNumber_1;

        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_1 { get => _AccountNumber_1; set => _AccountNumber_1 = value; }

        private string _BankSortcode_1;

        [MaxLength(50)]
        [Display(Name = "BankSortcode")]
        public string BankSortcode_1 { get => _BankSortcode_1; set => _BankSortcode_1 = value; }

        private decimal? _DrAvailBal_1;

        /// <summary>
        /// The Currency data type with the 0.00 pattern shows an amount with exactly two decimals
        /// and no thousands separator, so 1234.5 appears as 1234.50, both when displayed and when
        /// edited.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DrAvailBal")]
        public decimal? DrAvailBal_1 { get => _DrAvailBal_1; set => _DrAvailBal_1 = value; }

        private decimal? _CrAvailBal_1;

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "CrAvailBal")]
        public decimal? CrAvailBal_1 { get => _CrAvailBal_1; set => _CrAvailBal_1 = value; }

        private int? _TraceID_1;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TraceID")]
        public int? TraceID_1 { get => _TraceID_1; set => _TraceID_1 = value; }

        private string _Hash_1;

        [MaxLength(150)]
        [Display(Name = "Hash")]
        public string Hash_1 { get => _Hash_1; set => _Hash_1 = value; }

        private int? _SessionId_1;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SessionId")]
        public int? SessionId_1 { get => _SessionId_1; set => _SessionId_1 = value; }

        private string _ResponseCode_1;

        [MaxLength(50)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_1 { get => _ResponseCode_1; set => _ResponseCode_1 = value; }

        private string _ResponseMsg_1;

        [MaxLength(250)]
        [Display(Name = "ResponseMsg")]
        public string ResponseMsg_1 { get => _ResponseMsg_1; set => _ResponseMsg_1 = value; }

        private string _ResponseDesc_1;

        [MaxLength(250)]
        [Display(Name = "ResponseDesc")]
        public string ResponseDesc_1 { get => _ResponseDesc_1; set => _ResponseDesc_1 = value; }

        private decimal? _DrBookBal_1;

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DrBookBal")]
        public decimal? DrBookBal_1 { get => _DrBookBal_1; set => _DrBookBal_1 = value; }

        private decimal? _CrBookBal_1;

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "CrBookBal")]
        public decimal? CrBookBal_1 { get => _CrBookBal_1; set => _CrBookBal_1 = value; }

        /// <summary>
        /// Backing field for the end of the entry ID range. Each _2 property reuses the display
        /// name of its _1 partner, so both ends of a range appear under one label.
        /// </summary>
        private int? _EntryID_2;

        /// <summary>
        /// GenericCompare is set to compare this value with EntryID_1 using GreaterThanOrEqual and
        /// to report the end-before-start message. How it treats a missing value on either side is
        /// decided inside that attribute. Every numeric and date end field in this class has the
        /// same check against its own start field.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        private int? _WsAccessAuthorizationTokenFK_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsAccessAuthorizationTokenFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "WsAccessAuthorizationTokenFK")]
        public int? WsAccessAuthorizationTokenFK_2 { get => _WsAccessAuthorizationTokenFK_2; set => _WsAccessAuthorizationTokenFK_2 = value; }

        /// <summary>
        /// Text end fields such as BatchId_2 have only a length limit, with no ordering check
        /// against their start field.
        /// </summary>
        private string _BatchId_2;

        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_2 { get => _BatchId_2; set => _BatchId_2 = value; }

        private int? _CustomerBankAccountFK_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_2 { get => _CustomerBankAccountFK_2; set => _CustomerBankAccountFK_2 = value; }

        private DateTime? _RequestDate_2;

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RequestDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RequestDate")]
        public DateTime? RequestDate_2 { get => _RequestDate_2; set => _RequestDate_2 = value; }

        private DateTime? _ResponseDate_2;

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ResponseDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ResponseDate")]
        public DateTime? ResponseDate_2 { get => _ResponseDate_2; set => _ResponseDate_2 = value; }

        private string _Ccy_2;

        [MaxLength(20)]
        [Display(Name = "Ccy")]
        public string Ccy_2 { get => _Ccy_2; set => _Ccy_2 = value; }

        private string _AccountNumber_2;

        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_2 { get => _AccountNumber_2; set => _AccountNumber_2 = value; }

        private string _BankSortcode_2;

        [MaxLength(50)]
        [Display(Name = "BankSortcode")]
        public string BankSortcode_2 { get => _BankSortcode_2; set => _BankSortcode_2 = value; }

        private decimal? _DrAvailBal_2;

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DrAvailBal_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DrAvailBal")]
        public decimal? DrAvailBal_2 { get => _DrAvailBal_2; set => _DrAvailBal_2 = value; }

        private decimal? _CrAvailBal_2;

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CrAvailBal_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CrAvailBal")]
        public decimal? CrAvailBal_2 { get => _CrAvailBal_2; set => _CrAvailBal_2 = value; }

        private int? _TraceID_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TraceID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TraceID")]
        public int? TraceID_2 { get => _TraceID_2; set => _TraceID_2 = value; }

        private string _Hash_2;

        [MaxLength(150)]
        [Display(Name = "Hash")]
        public string Hash_2 { get => _Hash_2; set => _Hash_2 = value; }

        private int? _SessionId_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SessionId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SessionId")]
        public int? SessionId_2 { get => _SessionId_2; set => _SessionId_2 = value; }

        private string _ResponseCode_2;

        [MaxLength(50)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_2 { get => _ResponseCode_2; set => _ResponseCode_2 = value; }

        private string _ResponseMsg_2;

        [MaxLength(250)]
        [Display(Name = "ResponseMsg")]
        public string ResponseMsg_2 { get => _ResponseMsg_2; set => _ResponseMsg_2 = value; }

        private string _ResponseDesc_2;

        [MaxLength(250)]
        [Display(Name = "ResponseDesc")]
        public string ResponseDesc_2 { get => _ResponseDesc_2; set => _ResponseDesc_2 = value; }

        private decimal? _DrBookBal_2;

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DrBookBal_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DrBookBal")]
        public decimal? DrBookBal_2 { get => _DrBookBal_2; set => _DrBookBal_2 = value; }

        private decimal? _CrBookBal_2;

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CrBookBal_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CrBookBal")]
        public decimal? CrBookBal_2 { get => _CrBookBal_2; set => _CrBookBal_2 = value; }

        /// <summary>
        /// Default procedure name that Search places after Exec. If a caller assigns another name
        /// before calling Search, that name appears in the string instead, with the same argument
        /// list.
        /// </summary>
        private string _SysDataSP = "svc_WsAccessAccountBalance_Search";
        /// <summary>
        /// The setter is public and the getter private, so outside code can replace the name but
        /// not read it. The Bind attribute on the class stops the MVC model binder from filling it
        /// from request data.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public String Search()
        {
            // Both session reads pass the text NULL to GetSessionValue as the second argument, but
            // only the session ID then goes through SingleQuotesExceptNull, so the two session
            // values are inserted differently. Integers use their plain ToString and reach valNull
            // with true, text reaches it with false, and dates go through ToDateString first.
            // Decimals use the invariant culture, so 1234.5 is written with a period and not the
            // comma some cultures use, which would clash with the commas separating arguments.
            return  "Exec " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                +    ((EntryID_1 != null) ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                +    ((EntryID_2 != null) ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                +    ((WsAccessAuthorizationTokenFK_1 != null) ? ", @WsAccessAuthorizationTokenFK_1 = " + Utils.valNull(WsAccessAuthorizationTokenFK_1.ToString(), true) : "")
                +    ((WsAccessAuthorizationTokenFK_2 != null) ? ", @WsAccessAuthorizationTokenFK_2 = " + Utils.valNull(WsAccessAuthorizationTokenFK_2.ToString(), true) : "")
                +    ((BatchId_1 != null) ? ", @BatchId_1 = " + Utils.valNull(BatchId_1, false) : "")
                +    ((CustomerBankAccountFK_1 != null) ? ", @CustomerBankAccountFK_1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "")
                +    ((CustomerBankAccountFK_2 != null) ? ", @CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "")
                +    ((RequestDate_1 != null) ? ", @RequestDate_1 = " + Utils.valNull(Utils.ToDateString(RequestDate_1)) : "")
                +    ((RequestDate_2 != null) ? ", @RequestDate_2 = " + Utils.valNull(Utils.ToDateString(RequestDate_2)) : "")
                +    ((ResponseDate_1 != null) ? ", @ResponseDate_1 = " + Utils.valNull(Utils.ToDateString(ResponseDate_1)) : "")
                +    ((ResponseDate_2 != null) ? ", @ResponseDate_2 = " + Utils.valNull(Utils.ToDateString(ResponseDate_2)) : "")
                +    ((Ccy_1 != null) ? ", @Ccy_1 = " + Utils.valNull(Ccy_1, false) : "")
                +    ((AccountNumber_1 != null) ? ", @AccountNumber_1 = " + Utils.valNull(AccountNumber_1, false) : "")
                +    ((BankSortcode_1 != null) ? ", @BankSortcode_1 = " + Utils.valNull(BankSortcode_1, false) : "")
                +    ((DrAvailBal_1 != null) ? ", @DrAvailBal_1 = " + Utils.valNull(DrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                +    ((DrAvailBal_2 != null) ? ", @DrAvailBal_2 = " + Utils.valNull(DrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                +    ((CrAvailBal_1 != null) ? ", @CrAvailBal_1 = " + Utils.valNull(CrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                +    ((CrAvailBal_2 != null) ? ", @CrAvailBal_2 = " + Utils.valNull(CrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                +    ((TraceID_1 != null) ? ", @TraceID_1 = " + Utils.valNull(TraceID_1.ToString(), true) : "")
                +    ((TraceID_2 != null) ? ", @TraceID_2 = " + Utils.valNull(TraceID_2.ToString(), true) : "")
                +    ((Hash_1 != null) ? ", @Hash_1 = " + Utils.valNull(Hash_1, false) : "")
                +    ((SessionId_1 != null) ? ", @SessionId_1 = " + Utils.valNull(SessionId_1.ToString(), true) : "")
                +    ((SessionId_2 != null) ? ", @SessionId_2 = " + Utils.valNull(SessionId_2.ToString(), true) : "")
                +    ((ResponseCode_1 != null) ? ", @ResponseCode_1 = " + Utils.valNull(ResponseCode_1, false) : "")
                +    ((ResponseMsg_1 != null) ? ", @ResponseMsg_1 = " + Utils.valNull(ResponseMsg_1, false) : "")
                +    ((ResponseDesc_1 != null) ? ", @ResponseDesc_1 = " + Utils.valNull(ResponseDesc_1, false) : "")
                +    ((DrBookBal_1 != null) ? ", @DrBookBal_1 = " + Utils.valNull(DrBookBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                +    ((DrBookBal_2 != null) ? ", @DrBookBal_2 = " + Utils.valNull(DrBookBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                +    ((CrBookBal_1 != null) ? ", @CrBookBal_1 = " + Utils.valNull(CrBookBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                +    ((CrBookBal_2 != null) ? ", @CrBookBal_2 = " + Utils.valNull(CrBookBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                ;
        }
    }
}
