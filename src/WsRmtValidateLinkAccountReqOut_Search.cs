using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// WsRmtValidateLinkAccountReqOut Search Inputs
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtValidateLinkAccountReqOut_Search
    {
        #region Members
        /// <summary>
        /// EntryID_1
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        /// <summary>
        /// WsRmtValidateLinkAccountReqHdrFK_1
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsRmtValidateLinkAccountReqHdrFK_1;
        /// <summary>
        /// RmtTransRef_1
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _RmtTransRef_1;
        /// <summary>
        /// accountToken_1
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _accountToken_1;
        /// <summary>
        /// responseId_1
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _responseId_1;
        /// <summary>
        /// responseCode_1
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _responseCode_1;
        /// <summary>
        /// status_1
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _status_1;
        /// <summary>
        /// responseDescription_1
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _responseDescription_1;
        /// <summary>
        /// EntryID_2
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        /// <summary>
        /// WsRmtValidateLinkAccountReqHdrFK_2
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsRmtValidateLinkAccountReqHdrFK_2;
        /// <summary>
        /// RmtTransRef_2
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _RmtTransRef_2;
        /// <summary>
        /// accountToken_2
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _accountToken_2;
        /// <summary>
        /// responseId_2
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _responseId_2;
        /// <summary>
        /// responseCode_2
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _responseCode_2;
        /// <summary>
        /// status_2
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _status_2;
        /// <summary>
        /// responseDescription_2
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _responseDescription_2;
        #endregion
        #if REPEAT // built in WsRmtValidateLinkAccountReqOut.cs
        private string _SysDataSP = I18N.GetStr(1001561);
        #endif
        /// <summary>
        /// Constructor
        /// </summary>
        #if REPEAT // built in WsRmtValidateLinkAccountReqOut.cs
        public WsRmtValidateLinkAccountReqOut_Search() { }
        #endif
        #region Properties
        /// <summary>
        /// EntryID_1
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        /// <summary>
        /// WsRmtValidateLinkAccountReqHdrFK_1
        /// </summary>
        [Display(Name = "WsRmtValidateLinkAccountReqHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtValidateLinkAccountReqHdrFK_1 { get { return _WsRmtValidateLinkAccountReqHdrFK_1; } set { _WsRmtValidateLinkAccountReqHdrFK_1 = value; } }
        /// <summary>
        /// RmtTransRef_1
        /// </summary>
        [Display(Name = "RmtTransRef")]
        [MaxLength(400)]
        public string RmtTransRef_1 { get { return _RmtTransRef_1; } set { _RmtTransRef_1 = value; } }
        /// <summary>
        /// accountToken_1
        /// </summary>
        [Display(Name = "accountToken")]
        [MaxLength(400)]
        public string accountToken_1 { get { return _accountToken_1; } set { _accountToken_1 = value; } }
        /// <summary>
        /// responseId_1
        /// </summary>
        [Display(Name = "responseId")]
        [MaxLength(500)]
        public string responseId_1 { get { return _responseId_1; } set { _responseId_1 = value; } }
        /// <summary>
        /// responseCode_1
        /// </summary>
        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_1 { get { return _responseCode_1; } set { _responseCode_1 = value; } }
        /// <summary>
        /// status_1
        /// </summary>
        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_1 { get { return _status_1; } set { _status_1 = value; } }
        /// <summary>
        /// responseDescription_1
        /// </summary>
        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_1 { get { return _responseDescription_1; } set { _responseDescription_1 = value; } }
        /// <summary>
        /// EntryID_2
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        /// <summary>
        /// WsRmtValidateLinkAccountReqHdrFK_2
        /// </summary>
        [Display(Name = "WsRmtValidateLinkAccountReqHdrFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtValidateLinkAccountReqHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtValidateLinkAccountReqHdrFK_2 { get { return _WsRmtValidateLinkAccountReqHdrFK_2; } set { _WsRmtValidateLinkAccountReqHdrFK_2 = value; } }
        /// <summary>
        /// RmtTransRef_2
        /// </summary>
        [Display(Name = "RmtTransRef")]
        [MaxLength(400)]
        public string RmtTransRef_2 { get { return _RmtTransRef_2; } set { _RmtTransRef_2 = value; } }
        /// <summary>
        /// accountToken_2
        /// </summary>
        [Display(Name = "accountToken")]
        [MaxLength(400)]
        public string accountToken_2 { get { return _accountToken_2; } set { _accountToken_2 = value; } }
        /// <summary>
        /// responseId_2
        /// </summary>
        [Display(Name = "responseId")]
        [MaxLength(500)]
        public string responseId_2 { get { return _responseId_2; } set { _responseId_2 = value; } }
        /// <summary>
        /// responseCode_2
        /// </summary>
        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_2 { get { return _responseCode_2; } set { _responseCode_2 = value; } }
        /// <summary>
        /// status_2
        /// </summary>
        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_2 { get { return _status_2; } set { _status_2 = value; } }
        /// <summary>
        /// responseDescription_2
        /// </summary>
        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_2 { get { return _responseDescription_2; } set { _responseDescription_2 = value; } }
        #endregion
        /// <summary>
        /// SysDataSP
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Search
        /// </summary>
        /// <returns>  string</returns>
        #if REPEAT // built in WsRmtValidateLinkAccountReqOut.cs
        public string Search()
        {
            return @"exec " + QuoteProcedureName(SysDataSP) + @" @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID = '" + (Utils.GetSessionValue(Sessions.SessionID, "0") ?? "").Replace("'", "''") + @"' " + (EntryID_1.HasValue == false ? "" : @"
	, @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2.HasValue == false ? "" : @"
	, @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (WsRmtValidateLinkAccountReqHdrFK_1.HasValue == false ? "" : @"
	, @WsRmtValidateLinkAccountReqHdrFK_1 = " + Utils.valNull(WsRmtValidateLinkAccountReqHdrFK_1.ToString(), true)) + (WsRmtValidateLinkAccountReqHdrFK_2.HasValue == false ? "" : @"
	, @WsRmtValidateLinkAccountReqHdrFK_2 = " + Utils.valNull(WsRmtValidateLinkAccountReqHdrFK_2.ToString(), true)) + (RmtTransRef_1 == null ? "" : @"
	, @RmtTransRef_1 = " + Utils.valNull(RmtTransRef_1, false)) + (accountToken_1 == null ? "" : @"
	, @accountToken_1 = " + Utils.valNull(accountToken_1, false)) + (responseId_1 == null ? "" : @"
	, @responseId_1 = " + Utils.valNull(responseId_1, false)) + (responseCode_1 == null ? "" : @"
	, @responseCode_1 = " + Utils.valNull(responseCode_1, false)) + (status_1 == null ? "" : @"
	, @status_1 = " + Utils.valNull(status_1, false)) + (responseDescription_1 == null ? "" : @"
	, @responseDescription_1 = " + Utils.valNull(responseDescription_1, false));
        }
        #endif

        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            using (var builder = new SqlCommandBuilder())
            {
                string[] parts = name.Split('.');
                for (int i = 0; i < parts.Length; i++)
                {
                    string part = parts[i].Trim();
                    parts[i] = part.Length == 0 ? part : builder.QuoteIdentifier(builder.UnquoteIdentifier(part));
                }
                return string.Join(".", parts);
            }
        }
    }
}
