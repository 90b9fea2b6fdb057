using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WsElvedorAccountBalance.Mapped.cs
    [Table("tbWsElvedorAccountBalance", Schema = "dbo")]
    #endif
    public partial class WsElvedorAccountBalance
    {
        #if REPEAT // built in WsElvedorAccountBalance.Mapped.cs
        public WsElvedorAccountBalance() { }
        #endif


        #region Properties



        private static string _SysDataSP = "dtp_WsElvedorAccountBalance_";
        #if REPEAT // built in WsElvedorAccountBalance.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string _ModelName { get { return nameof(WsElvedorAccountBalance); } }
        public string _TableName { get { return "tbWsElvedorAccountBalance"; } }
        public string _SelectSQL { get { return "SELECT tbWsElvedorAccountBalance.* FROM api.tbWsElvedorAccountBalance"; } }
        #endif

        #endregion



        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("https%3A%2F%2F", "https://").Replace("http%3A%2F%2F", "http://").Replace("&amp;", "");
        }


        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents: withParents).Replace("https%3A%2F%2F", "https://").Replace("http%3A%2F%2F", "http://").Replace("&amp;", "&").Replace("'", "&#39;").Replace("&#39;,", "',");
        }


        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + (WsElvedorApiFK < 1 ? "" : withParents ? "WsElvedorApiFK={" + WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents: withParents) + "}&" : "WsElvedorApiFK=" + WsElvedorApiFK.ToString() + "&") + (string.IsNullOrEmpty(BatchId) ? "BatchId=null&" : "BatchId=" + BatchId + "&") + (string.IsNullOrEmpty(CustomerId) ? "CustomerId=null&" : "CustomerId=" + CustomerId + "&") + (string.IsNullOrEmpty(Username) ? "Username=null&" : "Username=" + Username + "&") + (string.IsNullOrEmpty(Password) ? "Password=null&" : "Password=******&") + (string.IsNullOrEmpty(AccountNumber) ? "AccountNumber=null&" : "AccountNumber=" + AccountNumber + "&") + (string.IsNullOrEmpty(Hash) ? "Hash=null&" : "Hash=" + Hash + "&") + (string.IsNullOrEmpty(Responsecode) ? "Responsecode=null&" : "Responsecode=" + Responsecode + "&") + (string.IsNullOrEmpty(Responsedesc) ? "Responsedesc=null&" : "Responsedesc=" + Responsedesc + "&") + (SenderFK < 1 ? "" : withParents ? "SenderFK={" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents: withParents) + "}&" : "SenderFK=" + SenderFK.ToString() + "&") + (!DrLedgerBal.HasValue ? "DrLedgerBal=null&" : "DrLedgerBal=" + DrLedgerBal.ToString() + "&") + (!CrLedgerBal.HasValue ? "CrLedgerBal=null&" : "CrLedgerBal=" + CrLedgerBal.ToString() + "&") + (string.IsNullOrEmpty(Ccy) ? "Ccy=null&" : "Ccy=" + Ccy + "&") + "BalDate=" + BalDate.ToString() + "&" + (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&") + (!DrAvailBal.HasValue ? "DrAvailBal=null&" : "DrAvailBal=" + DrAvailBal.ToString() + "&") + (!CrAvailBal.HasValue ? "CrAvailBal=null&" : "CrAvailBal=" + CrAvailBal.ToString() + "&") + "&";
        }


        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("EntryID=", "").Replace("&", "");
        }


        /// <summary>
        /// Represents the parent WsElvedorApi.EntryID field
        /// </summary>
        #if REPEAT // built in WsElvedorAccountBalance.Mapped.cs
        [ForeignKey("WsElvedorApiFK"), InverseProperty("WsElvedorAccountBalanceWsElvedorApiFKs")]
        public virtual WsElvedorApi WsElvedorApiWsElvedorApiFK { get { return WsElvedorApiFK < 1 ? null : (_WsElvedorApiFK_EntryID_WsElvedorApi == null ? _WsElvedorApiFK_EntryID_WsElvedorApi = DTO.WsElvedorApi_X("SELECT * FROM tbWsElvedorApi WHERE EntryID = " + WsElvedorApiFK.ToString()).FirstOrDefault() : _WsElvedorApiFK_EntryID_WsElvedorApi); } }
        #endif

        private WsElvedorApi _WsElvedorApiFK_EntryID_WsElvedorApi;


        /// <summary>
        /// Represents the parent CustomerBankAccount.EntryID field
        /// </summary>
        #if REPEAT // built in WsElvedorAccountBalance.Mapped.cs
        [ForeignKey("SenderFK"), InverseProperty("WsElvedorAccountBalanceSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK { get { return SenderFK < 1 ? null : (_SenderFK_EntryID_CustomerBankAccount == null ? _SenderFK_EntryID_CustomerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderFK.ToString()).FirstOrDefault() : _SenderFK_EntryID_CustomerBankAccount); } }
        #endif

        private CustomerBankAccount _SenderFK_EntryID_CustomerBankAccount;



        #region Methods: API private

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + "selectALL @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Text=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + "selectRowFirst @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Text=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + "selectRowLast @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Text=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + "selectRowPrevious @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Text=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + "selectRowNext @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Text=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
