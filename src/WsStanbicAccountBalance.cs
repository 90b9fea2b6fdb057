/*
 * Maps one row of tbWsStanbicAccountBalance to an object and builds the text and SQL that other
 * code uses to read it. ToStringUrlParameters is the single serializer, and ToString, ToStringJson
 * and ToStringUrl only reshape its output by string replacement. The parent records behind
 * WsStanbicApiFK and CustomerBankAccountFK are loaded on first access through DTO queries and
 * cached in private fields. The static paging and row-navigation methods all return an EXEC
 * command for the procedure held in the shared static SysDataSP, so changing that value redirects
 * every one of them.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

#pragma warning disable 1591

namespace ErpWeb.Services.Models 
{
    [Table("tbWsStanbicAccountBalance", Schema = "dbo")]
    public partial class WsStanbicAccountBalance
    {
        /// <summary>
        /// Cache for WsStanbicApiWsStanbicApiFK; it is filled on the first read, and only when
        /// WsStanbicApiFK is positive.
        /// </summary>
        private WsStanbicApi _wsStanbicApiWsStanbicApiFK;
        private CustomerBankAccount _customerBankAccountCustomerBankAccountFK;

        public WsStanbicAccountBalance()
        {

        }

        /// <summary>
        /// Static, so one value serves every instance and every command builder below; it is
        /// changed through SysDataSP.
        /// </summary>
        static private string _sysDataSP = "spWsStanbicAccountBalance_Search";
        public string _ModelName { get { return "WsStanbicAccountBalance"; } }
        public string _TableName { get { return "tbWsStanbicAccountBalance"; } }
        /// <summary>
        /// Has no WHERE clause, so it selects every row of the table, unlike the procedure-based
        /// commands, which pass search and paging values.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM tbWsStanbicAccountBalance"; } }

        public override string ToString() 
        {
            // Turns the leading "?" into "&", restores "~" as "/" and strips every "y0yy" marker.
            // Example: EntryID 7 with both keys 0 gives "y0yy?EntryID=7y0yy&AccountNumber=..."
            // from ToStringUrlParameters, which becomes "&EntryID=7&AccountNumber=...".
            return ToStringUrlParameters().Replace("?", "&").Replace("~", "/").Replace("y0yy", ""); 
        }

        public string ToStringJson(bool withParents = true) 
        {
            // Embeds parent objects by default and turns %20, %3A and %3F back into a space, a
            // colon and a question mark; unlike ToString it keeps the "y0yy" markers.
            return ToStringUrlParameters(withParents).Replace("?", "&").Replace("~", "/").Replace("%20", " ").Replace("%3A", ":").Replace("%3F", "?"); 
        }

        public string ToStringUrlParameters(bool withParents = false) 
        {
            // Each field writes "&Name=value" followed by the "y0yy" marker, or just "&Name=" when
            // the value is null or empty. Foreign keys below 1 are left out entirely. With
            // withParents, the parent's own parameter string is nested in place of the key, so its
            // "?EntryID=" appears partway through. Dates, decimals and booleans use
            // current-culture ToString, so their text depends on the server culture.
            return $"y0yy{(EntryID < 1 ? "?EntryID=" : "?EntryID=" + EntryID.ToString() + "y0yy")}" +
                $"{(WsStanbicApiFK < 1 ? "" : withParents ? "&WsStanbicApiWsStanbicApiFK=" + WsStanbicApiWsStanbicApiFK.ToStringUrlParameters(withParents) + "&" : "&WsStanbicApiFK=" + WsStanbicApiFK.ToString() + "y0yy")}" +
                $"{(CustomerBankAccountFK < 1 ? "" : withParents ? "&CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "&CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "y0yy")}" +
                $"{(string.IsNullOrEmpty(AccountNumber) ? "&AccountNumber=" : "&AccountNumber=" + AccountNumber + "y0yy")}" +
                $"&RequestDate={RequestDate.ToString()}y0yy" + 
                $"{(string.IsNullOrEmpty(ModuleTranReferenceId) ? "&ModuleTranReferenceId=" : "&ModuleTranReferenceId=" + ModuleTranReferenceId + "y0yy")}" +
                $"&ShowDetailedBalances={ShowDetailedBalances.ToString()}y0yy" + 
                $"{(string.IsNullOrEmpty(ResponseCode) ? "&ResponseCode=" : "&ResponseCode=" + ResponseCode + "y0yy")}" +
                $"{(string.IsNullOrEmpty(ResponseStatus) ? "&ResponseStatus=" : "&ResponseStatus=" + ResponseStatus + "y0yy")}" +
                $"{(string.IsNullOrEmpty(ResponseDescription) ? "&ResponseDescription=" : "&ResponseDescription=" + ResponseDescription + "y0yy")}" +
                $"{(string.IsNullOrEmpty(SinkTransactionRef) ? "&SinkTransactionRef=" : "&SinkTransactionRef=" + SinkTransactionRef + "y0yy")}" +
                $"{(!DrAvailableBalance.HasValue ? "&DrAvailableBalance=" : "&DrAvailableBalance=" + DrAvailableBalance.ToString() + "y0yy")}" +
                $"{(string.IsNullOrEmpty(AccountStatus) ? "&AccountStatus=" : "&AccountStatus=" + AccountStatus + "y0yy")}" +
                $"{(string.IsNullOrEmpty(CurrencyCode) ? "&CurrencyCode=" : "&CurrencyCode=" + CurrencyCode + "y0yy")}" +
                $"{(!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "y0yy")}" +
                $"{(!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "y0yy")}" +
                $"{(!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "y0yy")}" +
                $"{(!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "y0yy")}" +
                $"&IsDeleted={IsDeleted.ToString()}" + 
                $"&SysRowVersion={SysRowVersion.ToString()}y0yy" + 
                $"{(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "y0yy")}" +
                $"{(!CrAvailableBalance.HasValue ? "&CrAvailableBalance=" : "&CrAvailableBalance=" + CrAvailableBalance.ToString() + "y0yy")}" +
                $"y0yy"; 
        }
        public string ToStringUrl() 
        { 
            // Removes only the markers and keeps the leading "?", so the result starts with
            // "?EntryID=" and can be appended to a path.
            return ToStringUrlParameters().Replace("y0yy", "").Replace("y0yy", "").Replace("y0yy", ""); 
        }
        /// <returns><see cref="WsStanbicAccountBalanceDetail"/></returns>
        public virtual async Task<ICollection<WsStanbicAccountBalanceDetail>> WsStanbicAccountBalanceDetailWsStanbicAccountBalanceFKs(string sqlFilter = "") { return DTO.WsStanbicAccountBalanceDetail_X("SELECT * FROM tbWsStanbicAccountBalanceDetail WHERE WsStanbicAccountBalanceFK = " + EntryID.ToString()); }
        /// <summary>
        /// Returns null without a query when the key is below 1. A missing row also gives null, and
        /// null is not cached, so the next read queries again. The integer key is concatenated
        /// straight into the SQL text.
        /// </summary>
        [ForeignKey("WsStanbicApiFK")][InverseProperty("WsStanbicAccountBalanceWsStanbicApiFKs")]
        public virtual WsStanbicApi WsStanbicApiWsStanbicApiFK { get { return WsStanbicApiFK < 1 ? null : _wsStanbicApiWsStanbicApiFK ?? (_wsStanbicApiWsStanbicApiFK = DTO.WsStanbicApi_X("SELECT * FROM tbWsStanbicApi WHERE EntryID = " + WsStanbicApiFK.ToString()).FirstOrDefault()); } }
        
        /// <summary>
        /// Uses the same lazy-load and cache pattern as WsStanbicApiWsStanbicApiFK, with
        /// _customerBankAccountCustomerBankAccountFK as the cache.
        /// </summary>
        [ForeignKey("CustomerBankAccountFK")][InverseProperty("WsStanbicAccountBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK { get { return CustomerBankAccountFK < 1 ? null : _customerBankAccountCustomerBankAccountFK ?? (_customerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// The getter is private, so callers can point all commands at another procedure but cannot
        /// read the name back.
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" +
                $", @Search = {Utils.valNull(search)}, @PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" +
                $", @Search = {Utils.valNull(search)}, @RowFirstID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" +
                $", @Search = {Utils.valNull(search)}, @RowLastID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" +
                $", @Search = {Utils.valNull(search)}, @RowPreviousID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" +
                $", @Search = {Utils.valNull(search)}, @RowNextID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 makes ToStringUrlParameters write an empty "?EntryID=" with no marker
        /// after it.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountNumber { get; set; }
        public string AccountStatus { get; set; }
        public decimal? CrAvailableBalance { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// A value below 1 means no linked account: the navigation property returns null and the
        /// key is left out of the parameter string.
        /// </summary>
        public int CustomerBankAccountFK { get; set; }
        public decimal? DrAvailableBalance { get; set; }
        public string ModuleTranReferenceId { get; set; }
        /// <summary>
        /// Non-nullable, so ToStringUrlParameters always writes a value; when the property was
        /// never set, that value is DateTime.MinValue in current-culture form.
        /// </summary>
        public DateTime RequestDate { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDescription { get; set; }
        public string ResponseStatus { get; set; }
        public bool ShowDetailedBalances { get; set; }
        public string SinkTransactionRef { get; set; }
        public int WsStanbicApiFK { get; set; }
        /// <summary>
        /// This column and those after it are not written by ToStringUrlParameters, so they never
        /// appear in ToString, ToStringJson or ToStringUrl output.
        /// </summary>
        public string CompanyId { get; set; }
        public DateTime DateRequested { get; set; }
        public decimal? AvailableBalance { get; set; }
        public decimal? ClearedBalance { get; set; }
        public decimal? WithdrawableAmount { get; set; }
        public decimal? UnClearedBalanceAmount { get; set; }
        public string Href { get; set; }
    }
}
