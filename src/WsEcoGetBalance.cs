namespace ErpWeb.Services.Models
{
    using System;
    using System.Net.Http;
    using System.Web;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode;

    [Table("tbWsEcoGetBalance", Schema = "dbo")]
	public partial class WsEcoGetBalance
	{
		public WsEcoGetBalance() { }


        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WsEcoApiFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AppId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AppKey;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _BalanceDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StatusCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StatusMessage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _DrAvailableBalance;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _CrAvailableBalance;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Nuban;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BankSortCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountCurrency;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateOfBalance;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _DrBookBalance;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _CrBookBalance;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CustomerBankAccountFK;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private WsEcoApi _WsEcoApiWsEcoApiFK;

        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

        #endregion

        #region ModelName, TableName, SelectSQL

        private static string _SysDataSP = "dbo.WsEcoGetBalance_X";
        public string _ModelName
        {
            get { return "WsEcoGetBalance"; }
        }

        public string _TableName
        {
            get { return "tbWsEcoGetBalance"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.vwWsEcoGetBalance WHERE (EntryID = "; }
        }
        #endregion

        #region ToString, ToStringJson, ToStringUrlParameters, ToStringUrl
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ", ").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ", ").Replace("=", ": ").Replace("+", " ").Replace("%27", "'");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "" ) + (WsEcoApiFK < 1 ? "" : withParents ? "&WsEcoApiWsEcoApiFK=" + WsEcoApiWsEcoApiFK.ToStringUrlParameters(withParents)+ "&" : "&WsEcoApiFK=" + WsEcoApiFK + "" ) + (string.IsNullOrEmpty(AppId) ? "" : "&AppId=" + AppId + "" ) + (string.IsNullOrEmpty(AppKey) ? "" : "&AppKey=" + AppKey + "" ) + (string.IsNullOrEmpty(AccountNumber) ? "" : "&AccountNumber=" + AccountNumber + "" ) + "&BalanceDate=" + BalanceDate + "" + (string.IsNullOrEmpty(StatusCode) ? "" : "&StatusCode=" + StatusCode + "" ) + (string.IsNullOrEmpty(StatusMessage) ? "" : "&StatusMessage=" + StatusMessage + "" ) + (!DrAvailableBalance.HasValue ? "" : "&DrAvailableBalance=" + DrAvailableBalance + "" ) + (!CrAvailableBalance.HasValue ? "" : "&CrAvailableBalance=" + CrAvailableBalance + "" ) + (string.IsNullOrEmpty(AccountName) ? "" : "&AccountName=" + AccountName + "" ) + (string.IsNullOrEmpty(Nuban) ? "" : "&Nuban=" + Nuban + "" ) + (string.IsNullOrEmpty(BankSortCode) ? "" : "&BankSortCode=" + BankSortCode + "" ) + (string.IsNullOrEmpty(AccountCurrency) ? "" : "&AccountCurrency=" + AccountCurrency + "" ) + (!DateOfBalance.HasValue ? "" : "&DateOfBalance=" + DateOfBalance + "" ) + (!DrBookBalance.HasValue ? "" : "&DrBookBalance=" + DrBookBalance + "" ) + (!CrBookBalance.HasValue ? "" : "&CrBookBalance=" + CrBookBalance + "" ) + (CustomerBankAccountFK < 1 ? "" : withParents ? "&CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents)+ "&" : "&CustomerBankAccountFK=" + CustomerBankAccountFK + "" ) + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "" ) + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "" ) + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "" ) + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "" ) + "&IsDeleted=" + IsDeleted + "" + "&SysRowVersion=" + SysRowVersion + "" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "" )
            + "&";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("=", "");
        }


        #endregion

        #region Parents
        
        [ForeignKey("WsEcoApiFK")]
        [InverseProperty("WsEcoGetBalanceWsEcoApiFKs")]
        public virtual WsEcoApi WsEcoApiWsEcoApiFK
        {
            get { return WsEcoApiFK >= 1 ? (_WsEcoApiWsEcoApiFK ?? (_WsEcoApiWsEcoApiFK = DTO.WsEcoApi_X("WsEcoApi?EntryID=" + WsEcoApiFK)[0])) : null; }
        }

        
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsEcoGetBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get { return CustomerBankAccountFK >= 1 ? (_CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("CustomerBankAccount?EntryID=" + CustomerBankAccountFK)[0])) : null; }
        }
        #endregion

        #region SysData

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + ", @Search = " + Utils.valNull(search) + ", @PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @RowsOfPage = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + ", @Search = " + Utils.valNull(search) + ", @Navigate = -2, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + ", @Search = " + Utils.valNull(search) + ", @Navigate = 2, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + ", @Search = " + Utils.valNull(search) + ", @Navigate = -1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + ", @Search = " + Utils.valNull(search) + ", @Navigate = 1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountCurrency { get; set; }
        public string AccountName { get; set; }
        public string AccountNumber { get; set; }
        public string AppId { get; set; }
        public string AppKey { get; set; }
        public DateTime BalanceDate { get; set; }
        public string BankSortCode { get; set; }
        public decimal? CrAvailableBalance { get; set; }
        public decimal? CrBookBalance { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public DateTime? DateOfBalance { get; set; }
        public decimal? DrAvailableBalance { get; set; }
        public decimal? DrBookBalance { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Nuban { get; set; }
        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int WsEcoApiFK { get; set; }
    }
}
