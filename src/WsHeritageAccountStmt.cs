using System.Linq;
using System;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
    // WsHeritageAccountStmt
    [Table("tbWsHeritageAccountStmt", Schema = "dbo")]
    public partial class WsHeritageAccountStmt
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _WsHeritageAuthorizationTokenFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _BatchId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _CustomerBankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AccountNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _StartDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _EndDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _RequestDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ResponseCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ResponseMsg;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ResponseDesc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;

        private WsHeritageAuthorizationToken _FK_WsHeritageAccountStmt_WsHeritageAuthorizationToken;
        private CustomerBankAccount _FK_WsHeritageAccountStmt_CustomerBankAccount;

        public WsHeritageAccountStmt()
        {
        }

        private static string _SysDataSP = "z.sp_Data";
        public string _ModelName { get { return "WsHeritageAccountStmt"; } }
        public string _TableName { get { return "tbWsHeritageAccountStmt"; } }
        public string _SelectSQL
        {
            get
            {
                return "SELECT T1.EntryID, T1.WsHeritageAuthorizationTokenFK, T1.BatchId, T1.CustomerBankAccountFK, T1.AccountNumber, T1.StartDate, T1.EndDate, T1.RequestDate, T1.ResponseCode, T1.ResponseMsg, T1.ResponseDesc, ";
            }
        }
        public override string ToString()
        {
            string ParametersString = ToStringUrlParameters();
            return ParametersString.Replace("&", ",").Replace("?", "{").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            string ParametersString = ToStringUrlParameters(withParents);
            return ParametersString.Replace("&", ",").Replace("?", "{").Replace("=", ":").Replace("\"", "\\\"").Replace("'", "\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            string ParametersString = "?";
            ParametersString += EntryID < 1 ? "" : "EntryID=" + EntryID + "&";
            ParametersString += WsHeritageAuthorizationTokenFK < 1 ? "" : !withParents ? "WsHeritageAuthorizationTokenFK=" + WsHeritageAuthorizationTokenFK + "&" : WsHeritageAuthorizationTokenWsHeritageAuthorizationTokenFK.ToStringUrlParameters(withParents) + "&";
            ParametersString += string.IsNullOrEmpty(BatchId) ? "" : "BatchId=" + BatchId + "&";
            ParametersString += CustomerBankAccountFK < 1 ? "" : !withParents ? "CustomerBankAccountFK=" + CustomerBankAccountFK + "&" : CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&";
            ParametersString += string.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber=" + AccountNumber + "&";
            ParametersString += "StartDate=" + StartDate + "&";
            ParametersString += "EndDate=" + EndDate + "&";
            ParametersString += "RequestDate=" + RequestDate + "&";
            ParametersString += string.IsNullOrEmpty(ResponseCode) ? "" : "ResponseCode=" + ResponseCode + "&";
            ParametersString += string.IsNullOrEmpty(ResponseMsg) ? "" : "ResponseMsg=" + ResponseMsg + "&";
            ParametersString += string.IsNullOrEmpty(ResponseDesc) ? "" : "ResponseDesc=" + ResponseDesc + "&";
            ParametersString += CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&";
            ParametersString += CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&";
            ParametersString += UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&";
            ParametersString += UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&";
            ParametersString += "IsDeleted=" + IsDeleted + "&";
            ParametersString += "SysRowVersion=" + SysRowVersion + "&";
            ParametersString += string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&";
            ParametersString += "";
            return ParametersString;
        }
        public string ToStringUrl()
        {
            string ParametersString = ToStringUrlParameters();
            return ParametersString.Replace("?", "").Replace("&", "");
        }

        [ForeignKey("WsHeritageAuthorizationTokenFK")]
        [InverseProperty("WsHeritageAccountStmtWsHeritageAuthorizationTokenFKs")]
        public virtual WsHeritageAuthorizationToken WsHeritageAuthorizationTokenWsHeritageAuthorizationTokenFK { get { return (WsHeritageAuthorizationTokenFK >= 1 ? _FK_WsHeritageAccountStmt_WsHeritageAuthorizationToken ?? (_FK_WsHeritageAccountStmt_WsHeritageAuthorizationToken = DTO.WsHeritageAuthorizationToken_X("SELECT * FROM tbWsHeritageAuthorizationToken WHERE EntryID=" + WsHeritageAuthorizationTokenFK).FirstOrDefault()) : null); } }
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsHeritageAccountStmtCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK { get { return (CustomerBankAccountFK >= 1 ? _FK_WsHeritageAccountStmt_CustomerBankAccount ?? (_FK_WsHeritageAccountStmt_CustomerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK).FirstOrDefault()) : null); } }
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        // Static methods Select using stored procedure
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + "dbmd158 @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageIndex=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "dbmd158 @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageIndex=1, @ZEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "dbmd158 @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageIndex=1000000, @ZEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "dbmd158 @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageIndex=1000000, @ZPrevEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "dbmd158 @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageIndex=1, @ZNextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public String AccountNumber { get { return _AccountNumber; } set { _AccountNumber = value; } }
        public String BatchId { get { return _BatchId; } set { _BatchId = value; } }
        public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public Int32 CustomerBankAccountFK { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; } }
        public DateTime EndDate { get { return _EndDate; } set { _EndDate = value; } }
        public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public DateTime RequestDate { get { return _RequestDate; } set { _RequestDate = value; } }
        public String ResponseCode { get { return _ResponseCode; } set { _ResponseCode = value; } }
        public String ResponseDesc { get { return _ResponseDesc; } set { _ResponseDesc = value; } }
        public String ResponseMsg { get { return _ResponseMsg; } set { _ResponseMsg = value; } }
        public DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
        public String SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public Int32 WsHeritageAuthorizationTokenFK { get { return _WsHeritageAuthorizationTokenFK; } set { _WsHeritageAuthorizationTokenFK = value; } }
        public Decimal? DrAvailBal { get; set; }
        public Decimal? CrAvailBal { get; set; }
        public Decimal? DrBookBal { get; set; }
        public Decimal? CrBookBal { get; set; }
    }
    // WsHeritageAccountStmt_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsHeritageAccountStmt_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _WsHeritageAuthorizationTokenFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _WsHeritageAuthorizationTokenFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _BatchId_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _BatchId_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CustomerBankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CustomerBankAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AccountNumber_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AccountNumber_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _StartDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _StartDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _EndDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _EndDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _RequestDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _RequestDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ResponseCode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ResponseCode_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ResponseMsg_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ResponseMsg_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ResponseDesc_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ResponseDesc_2;

        private string _SysDataSP = "z.sp_Data";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #if REPEAT // built in WsHeritageAccountStmt_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + "dbmd158 @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (WsHeritageAuthorizationTokenFK_1 == null ? "" : ", @WsHeritageAuthorizationTokenFK_1=" + Utils.valNull(WsHeritageAuthorizationTokenFK_1.ToString(), true)) + (WsHeritageAuthorizationTokenFK_2 == null ? "" : ", @WsHeritageAuthorizationTokenFK_2=" + Utils.valNull(WsHeritageAuthorizationTokenFK_2.ToString(), true)) + (BatchId_1 == null ? "" : ", @BatchId_1=" + Utils.valNull(BatchId_1)) + (CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + (CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) + (AccountNumber_1 == null ? "" : ", @AccountNumber_1=" + Utils.valNull(AccountNumber_1)) + (StartDate_1 == null ? "" : ", @StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) + (StartDate_2 == null ? "" : ", @StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) + (EndDate_1 == null ? "" : ", @EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1))) + (EndDate_2 == null ? "" : ", @EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2))) + (RequestDate_1 == null ? "" : ", @RequestDate_1=" + Utils.valNull(Utils.ToDateString(RequestDate_1))) + (RequestDate_2 == null ? "" : ", @RequestDate_2=" + Utils.valNull(Utils.ToDateString(RequestDate_2))) + (ResponseCode_1 == null ? "" : ", @ResponseCode_1=" + Utils.valNull(ResponseCode_1)) + (ResponseMsg_1 == null ? "" : ", @ResponseMsg_1=" + Utils.valNull(ResponseMsg_1)) + (ResponseDesc_1 == null ? "" : ", @ResponseDesc_1=" + Utils.valNull(ResponseDesc_1));
        }
        #endif
    }
}
