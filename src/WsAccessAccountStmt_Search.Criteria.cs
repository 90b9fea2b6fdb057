/*
 * Holds the search criteria for account-statement records and turns them into one SQL command text
 * that runs a stored procedure. Each filter comes as a pair: the _1 member is the lower bound or
 * single value, and the _2 member is the upper bound. Data-annotation attributes check lengths,
 * digits and range order when MVC binds the form. Search reads the session and every set filter
 * and appends them after the SysDataSP prefix; it only returns the text. The class-level Bind
 * attribute keeps SysDataSP out of request binding, so only code can change the prefix.
 */
using System;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsAccessAccountStmt_Search
    {
        /// <summary>
        /// Has no parameters, so the MVC model binder can create the object. Every filter starts
        /// out null, and Search leaves out each filter until it is set.
        /// </summary>
        public WsAccessAccountStmt_Search() { }

        private int? _EntryID_1;
        /// <summary>
        /// The pattern is matched against the value's text form. A negative number fails because
        /// the minus sign is not a digit, while an empty input passes and leaves the filter null.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        private int? _WsAccessAuthorizationTokenFK_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsAccessAuthorizationTokenFK")]
        public int? WsAccessAuthorizationTokenFK_1 { get => _WsAccessAuthorizationTokenFK_1; set => _WsAccessAuthorizationTokenFK_1 = value; }

        private string _BatchId_1;
        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_1 { get => _BatchId_1; set => _BatchId_1 = value; }

        private int? _CustomerBankAccountFK_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get => _CustomerBankAccountFK_1; set => _CustomerBankAccountFK_1 = value; }

        private string _AccountNumber_1;
        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_1 { get => _AccountNumber_1; set => _AccountNumber_1 = value; }

        private DateTime? _StartDate_1;
        /// <summary>
        /// Dates show as a two-digit day, a three-letter month and a four-digit year.
        /// ApplyFormatInEditMode makes the editor box use the same pattern as the display.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_1 { get => _StartDate_1; set => _StartDate_1 = value; }

        private DateTime? _EndDate_1;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_1 { get => _EndDate_1; set => _EndDate_1 = value; }

        private int? _TraceID_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TraceID")]
        public int? TraceID_1 { get => _TraceID_1; set => _TraceID_1 = value; }

        private string _Hash_1;
        [MaxLength(150)]
        [Display(Name = "Hash")]
        public string Hash_1 { get => _Hash_1; set => _Hash_1 = value; }

        private DateTime? _RequestDate_1;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "RequestDate")]
        public DateTime? RequestDate_1 { get => _RequestDate_1; set => _RequestDate_1 = value; }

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

        private int? _EntryID_2;
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        private int? _WsAccessAuthorizationTokenFK_2;
        [GenericCompare(CompareToPropertyName = "WsAccessAuthorizationTokenFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsAccessAuthorizationTokenFK")]
        public int? WsAccessAuthorizationTokenFK_2 { get => _WsAccessAuthorizationTokenFK_2; set => _WsAccessAuthorizationTokenFK_2 = value; }

        /// <summary>
        /// Text filters also have an upper member with the same length limit. It carries no
        /// GenericCompare, so no order between the two strings is checked.
        /// </summary>
        private string _BatchId_2;
        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_2 { get => _BatchId_2; set => _BatchId_2 = value; }

        private int? _CustomerBankAccountFK_2;
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_2 { get => _CustomerBankAccountFK_2; set => _CustomerBankAccountFK_2 = value; }

        private string _AccountNumber_2;
        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_2 { get => _AccountNumber_2; set => _AccountNumber_2 = value; }

        /// <summary>
        /// This pair bounds a range on the start date itself and is separate from the EndDate pair
        /// below. Each pair has its own order check.
        /// </summary>
        private DateTime? _StartDate_2;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_2 { get => _StartDate_2; set => _StartDate_2 = value; }

        private DateTime? _EndDate_2;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_2 { get => _EndDate_2; set => _EndDate_2 = value; }

        private int? _TraceID_2;
        [GenericCompare(CompareToPropertyName = "TraceID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TraceID")]
        public int? TraceID_2 { get => _TraceID_2; set => _TraceID_2 = value; }

        private string _Hash_2;
        [MaxLength(150)]
        [Display(Name = "Hash")]
        public string Hash_2 { get => _Hash_2; set => _Hash_2 = value; }

        private DateTime? _RequestDate_2;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RequestDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [Display(Name = "RequestDate")]
        public DateTime? RequestDate_2 { get => _RequestDate_2; set => _RequestDate_2 = value; }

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

        /// <summary>
        /// Search places this prefix directly after the use statement, so the prefix must carry its
        /// own exec keyword. The default names the procedure that receives the filters.
        /// </summary>
        private string _SysDataSP = "exec sp_WsAccessAccountStmt";
        /// <summary>
        /// The getter is private, so only Search reads it. The public setter lets other code swap
        /// the prefix, and the class-level Bind attribute keeps form posts from setting it.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        /// <summary>
        /// Builds and returns the command text without executing it.
        /// </summary>
        public string Search()
        {
            // The text is a database switch, then the prefix, then two session-based parameters
            // that are always present. Because these always come first, every optional fragment
            // can begin with " ,". @UserBranchesPKs takes the session UserEntryID, with "1" as
            // fallback. Numbers go through Utils.valNull with true, text goes through it with
            // false, and dates pass through Utils.ToDateString first. Example: with only EntryID_1
            // = 5 and TraceID_2 = 9 set, the text ends with the @SessionID part, then "
            // ,@EntryID_1=" plus valNull of "5", then " ,@TraceID_2=" plus valNull of "9".
            // Fragments always follow the fixed order written here.
            var sVal =
                "use [ErpSql01];" +
                SysDataSP +
                " @UserBranchesPKs=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "" +
                " ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + "" +
                    (EntryID_1.HasValue ? " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "" : "") +
                    (EntryID_2.HasValue ? " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "" : "") +
                    (WsAccessAuthorizationTokenFK_1.HasValue ? " ,@WsAccessAuthorizationTokenFK_1=" + Utils.valNull(WsAccessAuthorizationTokenFK_1.ToString(), true) + "" : "") +
                    (WsAccessAuthorizationTokenFK_2.HasValue ? " ,@WsAccessAuthorizationTokenFK_2=" + Utils.valNull(WsAccessAuthorizationTokenFK_2.ToString(), true) + "" : "") +
                    (BatchId_1 != null ? " ,@BatchId_1=" + Utils.valNull(BatchId_1, false) + "" : "") +
                    (CustomerBankAccountFK_1.HasValue ? " ,@CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) + "" : "") +
                    (CustomerBankAccountFK_2.HasValue ? " ,@CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) + "" : "") +
                    (AccountNumber_1 != null ? " ,@AccountNumber_1=" + Utils.valNull(AccountNumber_1, false) + "" : "") +
                    (StartDate_1.HasValue ? " ,@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1)) + "" : "") +
                    (StartDate_2.HasValue ? " ,@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2)) + "" : "") +
                    (EndDate_1.HasValue ? " ,@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1)) + "" : "") +
                    (EndDate_2.HasValue ? " ,@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2)) + "" : "") +
                    (TraceID_1.HasValue ? " ,@TraceID_1=" + Utils.valNull(TraceID_1.ToString(), true) + "" : "") +
                    (TraceID_2.HasValue ? " ,@TraceID_2=" + Utils.valNull(TraceID_2.ToString(), true) + "" : "") +
                    (Hash_1 != null ? " ,@Hash_1=" + Utils.valNull(Hash_1, false) + "" : "") +
                    (RequestDate_1.HasValue ? " ,@RequestDate_1=" + Utils.valNull(Utils.ToDateString(RequestDate_1)) + "" : "") +
                    (RequestDate_2.HasValue ? " ,@RequestDate_2=" + Utils.valNull(Utils.ToDateString(RequestDate_2)) + "" : "") +
                    (ResponseCode_1 != null ? " ,@ResponseCode_1=" + Utils.valNull(ResponseCode_1, false) + "" : "") +
                    (ResponseMsg_1 != null ? " ,@ResponseMsg_1=" + Utils.valNull(ResponseMsg_1, false) + "" : "") +
                    (ResponseDesc_1 != null ? " ,@ResponseDesc_1=" + Utils.valNull(ResponseDesc_1, false) + "" : "");

            // The string is rebuilt on every call, so later changes to filters or session values
            // show up in the next result.
            return sVal;
        }
    }
}
