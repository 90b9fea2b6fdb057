/*
 * Maps one row of tbWsEcoGetBalance, a balance lookup result for a bank account, and turns it into
 * text in two ways. ToStringUrlParameters builds a query-string-style dump of the columns, and
 * ToString, ToStringJson and ToStringUrl reshape that dump by swapping characters. The two parent
 * properties load their related row on first use and cache it in a private field. The static
 * SysData builders produce EXEC command text for the procedure named in the shared static
 * SysDataSP, passing the session user, session ID, search text and either paging or navigation
 * arguments.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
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
        /// <summary>
        /// The debugger hides the backing fields, so only the public properties show when an
        /// instance is inspected.
        /// </summary>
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

        /// <summary>
        /// Holds the cached parent row. It stays null until WsEcoApiWsEcoApiFK is first read with a
        /// key of 1 or more.
        /// </summary>
        private WsEcoApi _WsEcoApiWsEcoApiFK;

        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

        #endregion

        #region ModelName, TableName, SelectSQL

        /// <summary>
        /// This is static, so one value serves every instance and every builder below. Setting
        /// SysDataSP changes where all later EXEC strings point.
        /// </summary>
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
            // The text stops after "EntryID = " with its parenthesis still open, so the caller
            // must append an ID and ")" before the SQL is complete.
            get { return "SELECT * FROM dbo.vwWsEcoGetBalance WHERE (EntryID = "; }
        }
        #endregion

        #region ToString, ToStringJson, ToStringUrlParameters, ToStringUrl
        /// <summary>
        /// Turns the parameter dump into a brace-led list by dropping "=". For example,
        /// "?&amp;EntryID=5&amp;" becomes "{, EntryID5, ". The replacements also hit the values, so
        /// a value holding "&amp;", "=" or "?" is altered.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ", ").Replace("=", "");
        }

        /// <summary>
        /// Parents are included by default here. For example, "&amp;EntryID=5" becomes ", EntryID:
        /// 5", and "+" and "%27" in values become a space and an apostrophe.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ", ").Replace("=", ": ").Replace("+", " ").Replace("%27", "'");
        }

        /// <summary>
        /// Leaves out integer keys below 1 and null or empty values, but always writes BalanceDate,
        /// IsDeleted and SysRowVersion. Values go in raw, and dates and decimals use the current
        /// culture. For example, EntryID 0 and WsEcoApiFK 3 without parents give
        /// "?&amp;WsEcoApiFK=3&amp;BalanceDate=…&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// With withParents, reading the parent property can run a query, and its own "?…&amp;"
        /// dump is nested in and followed by an extra "&amp;". If that parent lookup found no row,
        /// the call on null throws NullReferenceException.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "" ) + (WsEcoApiFK < 1 ? "" : withParents ? "&WsEcoApiWsEcoApiFK=" + WsEcoApiWsEcoApiFK.ToStringUrlParameters(withParents)+ "&" : "&WsEcoApiFK=" + WsEcoApiFK + "" ) + (string.IsNullOrEmpty(AppId) ? "" : "&AppId=" + AppId + "" ) + (string.IsNullOrEmpty(AppKey) ? "" : "&AppKey=" + AppKey + "" ) + (string.IsNullOrEmpty(AccountNumber) ? "" : "&AccountNumber=" + AccountNumber + "" ) + "&BalanceDate=" + BalanceDate + "" + (string.IsNullOrEmpty(StatusCode) ? "" : "&StatusCode=" + StatusCode + "" ) + (string.IsNullOrEmpty(StatusMessage) ? "" : "&StatusMessage=" + StatusMessage + "" ) + (!DrAvailableBalance.HasValue ? "" : "&DrAvailableBalance=" + DrAvailableBalance + "" ) + (!CrAvailableBalance.HasValue ? "" : "&CrAvailableBalance=" + CrAvailableBalance + "" ) + (string.IsNullOrEmpty(AccountName) ? "" : "&AccountName=" + AccountName + "" ) + (string.IsNullOrEmpty(Nuban) ? "" : "&Nuban=" + Nuban + "" ) + (string.IsNullOrEmpty(BankSortCode) ? "" : "&BankSortCode=" + BankSortCode + "" ) + (string.IsNullOrEmpty(AccountCurrency) ? "" : "&AccountCurrency=" + AccountCurrency + "" ) + (!DateOfBalance.HasValue ? "" : "&DateOfBalance=" + DateOfBalance + "" ) + (!DrBookBalance.HasValue ? "" : "&DrBookBalance=" + DrBookBalance + "" ) + (!CrBookBalance.HasValue ? "" : "&CrBookBalance=" + CrBookBalance + "" ) + (CustomerBankAccountFK < 1 ? "" : withParents ? "&CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents)+ "&" : "&CustomerBankAccountFK=" + CustomerBankAccountFK + "" ) + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "" ) + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "" ) + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "" ) + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "" ) + "&IsDeleted=" + IsDeleted + "" + "&SysRowVersion=" + SysRowVersion + "" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "" )
            + "&";
        }

        /// <summary>
        /// Removes "?" and every "&amp;", so the pairs run together, as in
        /// "EntryID=5BalanceDate=…".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        #endregion

        #region Parents
        
        [ForeignKey("WsEcoApiFK")]
        [InverseProperty("WsEcoGetBalanceWsEcoApiFKs")]
        public virtual WsEcoApi WsEcoApiWsEcoApiFK
        {
            // A key below 1 returns null without any query. Otherwise the ??= pattern runs the
            // lookup once and keeps the first row. If no row is found, the cache stays null and
            // the query runs again on every read. The cache is not reset when WsEcoApiFK changes,
            // so a parent that was already loaded stays returned.
            get { return WsEcoApiFK >= 1 ? (_WsEcoApiWsEcoApiFK ?? (_WsEcoApiWsEcoApiFK = DTO.WsEcoApi_X("SELECT * FROM tbWsEcoApi WHERE EntryID = " + WsEcoApiFK).FirstOrDefault())) : null; }
        }

        
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsEcoGetBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            // This follows the same lazy, cached lookup as WsEcoApiWsEcoApiFK, keyed on
            // CustomerBankAccountFK against tbCustomerBankAccount.
            get { return CustomerBankAccountFK >= 1 ? (_CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK).FirstOrDefault())) : null; }
        }
        #endregion

        #region SysData

        /// <summary>
        /// The getter is private, so outside code can redirect the procedure but cannot read the
        /// current name back. The value is static and shared by all callers.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @RowsOfPage = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @Navigate = -2, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @Navigate = 2, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @Navigate = -1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @Navigate = 1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountCurrency { get { return _AccountCurrency; } set { _AccountCurrency = value; } }
        public string AccountName { get { return _AccountName; } set { _AccountName = value; } }
        public string AccountNumber { get { return _AccountNumber; } set { _AccountNumber = value; } }
        public string AppId { get { return _AppId; } set { _AppId = value; } }
        public string AppKey { get { return _AppKey; } set { _AppKey = value; } }
        /// <summary>
        /// This is not nullable, so an unset value stays DateTime.MinValue and is still written by
        /// ToStringUrlParameters.
        /// </summary>
        public DateTime BalanceDate { get { return _BalanceDate; } set { _BalanceDate = value; } }
        public string BankSortCode { get { return _BankSortCode; } set { _BankSortCode = value; } }
        public decimal? CrAvailableBalance { get { return _CrAvailableBalance; } set { _CrAvailableBalance = value; } }
        public decimal? CrBookBalance { get { return _CrBookBalance; } set { _CrBookBalance = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// A value of 0 or less means no parent: the property returns null and the key is left out
        /// of the dump.
        /// </summary>
        public int CustomerBankAccountFK { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; } }
        public DateTime? DateOfBalance { get { return _DateOfBalance; } set { _DateOfBalance = value; } }
        public decimal? DrAvailableBalance { get { return _DrAvailableBalance; } set { _DrAvailableBalance = value; } }
        public decimal? DrBookBalance { get { return _DrBookBalance; } set { _DrBookBalance = value; } }
        /// <summary>
        /// Values below 1 are left out of ToStringUrlParameters.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// This is always written, as True or False.
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Nuban { get { return _Nuban; } set { _Nuban = value; } }
        public string StatusCode { get { return _StatusCode; } set { _StatusCode = value; } }
        public string StatusMessage { get { return _StatusMessage; } set { _StatusMessage = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// This is always written, even when it is 0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// A value of 0 or less skips the parent lookup and omits the key from the dump.
        /// </summary>
        public int WsEcoApiFK { get { return _WsEcoApiFK; } set { _WsEcoApiFK = value; } }
    }
}
