/*
 * Represents one row of tbWhtRemittance and renders it as a pipe-framed run of "&[Column=value]"
 * tokens. ToStringUrlParameters builds that run, and ToString, ToStringJson and ToStringUrl only
 * post-process its output. Parent rows are loaded lazily through DTO queries on first access and
 * cached in private fields, so later reads reuse the object. The static builders compose EXEC text
 * for the procedure named in the shared static SysDataSP, adding the session user and session ID,
 * so setting SysDataSP redirects every later call.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbWhtRemittance", Schema = "dbo")]
    public partial class WhtRemittance
    {
        // Inverse navigations named by [InverseProperty] on the child classes.
        public virtual System.Collections.Generic.ICollection<WhtCollection> WhtCollectionWhtRemittanceFKs { get; set; }
        #region Model
        public string _ModelName => "WhtRemittance";
        public string _TableName => "tbWhtRemittance";
        /// <summary>
        /// Selects all 18 table columns with no filter or ordering, including IsSys, which has no
        /// property on this class.
        /// </summary>
        public string _SelectSQL => @"
               SELECT [tbWhtRemittance].[EntryID], [tbWhtRemittance].[WhtDeductionFK], [tbWhtRemittance].[WhtAmountRemitted], [tbWhtRemittance].[DateRemitted]
                    , [tbWhtRemittance].[CurrencyFK], [tbWhtRemittance].[RemittedFromAccountFK], [tbWhtRemittance].[RemittedToAccountFK], [tbWhtRemittance].[RemittedBy]
                    , [tbWhtRemittance].[RemittanceRef], [tbWhtRemittance].[Notes], [tbWhtRemittance].[CreatedBy], [tbWhtRemittance].[CreatedOn]
                    , [tbWhtRemittance].[UpdatedBy], [tbWhtRemittance].[UpdatedOn], [tbWhtRemittance].[IsSys], [tbWhtRemittance].[IsDeleted]
                    , [tbWhtRemittance].[SysRowVersion], [tbWhtRemittance].[SysRef]
                FROM [tbWhtRemittance]";
        #endregion Model

        #region C#/.NET Dynamics
        /// <summary>
        /// Uses the default withParents=false, so foreign keys appear as plain ids, and both
        /// framing pipes are escaped too. For example EntryID=5 gives a string starting
        /// "\|\&amp;[EntryID=5]".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("|", @"\|")
                .Replace("&[", @"\&[")
                .Replace("&nbsp", "");
        }


        /// <summary>
        /// Defaults to withParents=true, so each present foreign key is expanded into its parent's
        /// own token string, recursively. Double quotes become &amp;quot; and CRLF pairs are
        /// removed so the text stays on one line inside a quoted value.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("|", @"\|")
                .Replace("&[", @"\&[")
                .Replace(@"""", @"&quot;")
                .Replace("&apos;", "&acute;")
                .Replace("\r\n", "");
        }

        /// <summary>
        /// Empty values follow three rules. An EntryID below 1 or a zero amount emits a bare tag
        /// such as "&amp;[EntryID]". A required foreign key below 1 or a null nullable one is
        /// omitted entirely. DateRemitted and SysRowVersion are always written with their value.
        /// With EntryID=0 and WhtAmountRemitted=12.50 the output begins
        /// "|&amp;[EntryID]&amp;[WhtAmountRemitted=12.50]".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The IsDeleted token's closing bracket is carried on the next piece, so the joined
            // text still reads "&[IsDeleted=False]&[SysRowVersion=…]".
            return "" +
            "|" +
            (EntryID < 1 ? "&[EntryID]" : $"&[EntryID={this.EntryID}]") +
            (WhtDeductionFK < 1 ? "" : (withParents ? $"&[WhtDeductionFK]<{this.WhtDeductionWhtDeductionFK.ToStringUrlParameters(withParents)}&gt;" : $"&[WhtDeductionFK={this.WhtDeductionFK}]")) +
            (WhtAmountRemitted == 0 ? "&[WhtAmountRemitted]" : $"&[WhtAmountRemitted={this.WhtAmountRemitted}]") +
            $"&[DateRemitted={this.DateRemitted}]" +
            (CurrencyFK == null ? "" : (withParents ? $"&[CurrencyFK]<{this.CurrencyCurrencyFK.ToStringUrlParameters(withParents)}&gt;" : $"&[CurrencyFK={this.CurrencyFK}]")) +
            (RemittedFromAccountFK == null ? "" : (withParents ? $"&[RemittedFromAccountFK]<{this.CustomerBankAccountRemittedFromAccountFK.ToStringUrlParameters(withParents)}&gt;" : $"&[RemittedFromAccountFK={this.RemittedFromAccountFK}]")) +
            (RemittedToAccountFK < 1 ? "" : (withParents ? $"&[RemittedToAccountFK]<{this.CustomerBankTsaRemittedToAccountFK.ToStringUrlParameters(withParents)}&gt;" : $"&[RemittedToAccountFK={this.RemittedToAccountFK}]")) +
            (RemittedBy < 1 ? "" : (withParents ? $"&[RemittedBy]<{this.CustomerRemittedBy.ToStringUrlParameters(withParents)}&gt;" : $"&[RemittedBy={this.RemittedBy}]")) +
            (String.IsNullOrEmpty(RemittanceRef) ? "&[RemittanceRef]" : $"&[RemittanceRef={this.RemittanceRef}]") +
            (String.IsNullOrEmpty(Notes) ? "&[Notes]" : $"&[Notes={this.Notes}]") +
            (CreatedBy == null ? "&[CreatedBy]" : $"&[CreatedBy={this.CreatedBy}]") +
            (CreatedOn == null ? "&[CreatedOn]" : $"&[CreatedOn={this.CreatedOn}]") +
            (UpdatedBy == null ? "&[UpdatedBy]" : $"&[UpdatedBy={this.UpdatedBy}]") +
            (UpdatedOn == null ? "&[UpdatedOn]" : $"&[UpdatedOn={this.UpdatedOn}]") +
            $"&[IsDeleted={this.IsDeleted}" +
            $"]&[SysRowVersion={this.SysRowVersion}]" +
            (String.IsNullOrEmpty(SysRef) ? "&[SysRef]" : $"&[SysRef={this.SysRef}]") +
            $"|";
        }
        /// <summary>
        /// Drops every pipe and ampersand, leaving only bracket groups, for example
        /// "[EntryID=5][WhtAmountRemitted=12.50]…".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("|", "").Replace("&", "").Replace("&nbsp", "");
        }

        /// <summary>
        /// Returns null without querying when WhtDeductionFK is below 1. Otherwise the first access
        /// runs the query and stores the row in _whtDeduction. The cache is not tied to the key, so
        /// changing WhtDeductionFK afterwards still returns the earlier object. When no row is
        /// found, null is stored, so the query runs again on the next access.
        /// </summary>
        [ForeignKey("WhtDeductionFK")]
        [InverseProperty("WhtRemittanceWhtDeductionFKs")]
        public virtual WhtDeduction WhtDeductionWhtDeductionFK => WhtDeductionFK < 1 ? null : (_whtDeduction ?? (_whtDeduction = DTO.WhtDeduction_X("SELECT * FROM tbWhtDeduction WHERE tbWhtDeduction.EntryId=" + WhtDeductionFK).FirstOrDefault()));

        /// <summary>
        /// Same lazy pattern as the deduction lookup, but it tests the nullable key against null,
        /// so a CurrencyFK of 0 still issues a query.
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("WhtRemittanceCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : (_currency ?? (_currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE tbCurrency.EntryId=" + CurrencyFK).FirstOrDefault()));

        /// <summary>
        /// Null test on the nullable key, and the result is cached in _customerBankAccount on first
        /// successful load.
        /// </summary>
        [ForeignKey("RemittedFromAccountFK")]
        [InverseProperty("WhtRemittanceRemittedFromAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountRemittedFromAccountFK => RemittedFromAccountFK == null ? null : (_customerBankAccount ?? (_customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE tbCustomerBankAccount.EntryId=" + RemittedFromAccountFK).FirstOrDefault()));

        /// <summary>
        /// The key is a non-nullable int, so 0 means no account and skips the query.
        /// </summary>
        [ForeignKey("RemittedToAccountFK")]
        [InverseProperty("WhtRemittanceRemittedToAccountFKs")]
        public virtual CustomerBankTsa CustomerBankTsaRemittedToAccountFK => RemittedToAccountFK < 1 ? null : (_customerBankTsa ?? (_customerBankTsa = DTO.CustomerBankTsa_X("SELECT * FROM tbCustomerBankTsa WHERE tbCustomerBankTsa.EntryId=" + RemittedToAccountFK).FirstOrDefault()));

        /// <summary>
        /// Cached in _customer. Because that cache field is typed by entity, any other Customer
        /// lookup added later would need its own field.
        /// </summary>
        [ForeignKey("RemittedBy")]
        [InverseProperty("WhtRemittanceRemittedBys")]
        public virtual Customer CustomerRemittedBy => RemittedBy < 1 ? null : (_customer ?? (_customer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryId=" + RemittedBy).FirstOrDefault()));
        #endregion C#/.NET Dynamics

        #region " METHODS ALL,  ROW...  "
        /// <summary>
        /// Static, so one assignment affects every instance and all five builders. The getter is
        /// private, so outside code can set the name but not read it.
        /// </summary>
        public static string SysDataSP{private get; set; } = "SP_WhtRemittance";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"EXEC {SysDataSP} @xParam1={Utils.GetSessionValue(Sessions.UserEntryID)},@xParam2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@xString={valNull(search)},@action='All',@entryId=-1,@xInt1={pageNo.ToString(CultureInfo.InvariantCulture)},@xInt2={pageSize.ToString(CultureInfo.InvariantCulture)}";
        public static string RowFirst(int id, string search = "") => $"EXEC {SysDataSP} @xParam1={Utils.GetSessionValue(Sessions.UserEntryID)},@xParam2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@xString={valNull(search)},@action='RowFirst', @entryId={id.ToString(CultureInfo.InvariantCulture)}";
        public static string RowLast(int id, string search = "") => $"EXEC {SysDataSP} @xParam1={Utils.GetSessionValue(Sessions.UserEntryID)},@xParam2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@xString={valNull(search)},@action='RowLast',  @entryId={id.ToString(CultureInfo.InvariantCulture)}";
        public static string RowPrevious(int id, string search = "") => $"EXEC {SysDataSP} @xParam1={Utils.GetSessionValue(Sessions.UserEntryID)},@xParam2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@xString={valNull(search)},@action='RowPrevious', @entryId={id.ToString(CultureInfo.InvariantCulture)}";
        public static string RowNext(int id, string search = "") => $"EXEC {SysDataSP} @xParam1={Utils.GetSessionValue(Sessions.UserEntryID)},@xParam2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@xString={valNull(search)},@action='RowNext',     @entryId={id.ToString(CultureInfo.InvariantCulture)}";
        #endregion " METHODS ALL,  ROW...  "
    #region " PROPERTIES  Db_Structure (),  FK Lookups (),  FK InverseProperty () "
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _whtDeductionFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _whtAmountRemitted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _dateRemitted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _currencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _remittedFromAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _remittedToAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _remittedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _remittanceRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sysRef;
        #endregion " PROPERTIES  Db_Structure (),  FK Lookups (),  FK InverseProperty () "
    #region " VIRTUALS ADD-ONS - FK Lookups (),FK InverseProperty () "
        /// <summary>
        /// One cache per parent type for the lazy lookups above. A null value means the row has not
        /// been loaded yet or was not found.
        /// </summary>
        private WhtDeduction _whtDeduction;
        private Currency _currency;
        private CustomerBankAccount _customerBankAccount;
        private CustomerBankTsa _customerBankTsa;
        private Customer _customer;
        #endregion " VIRTUALS ADD-ONS - FK Lookups (),FK InverseProperty () "
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public DateTime DateRemitted { get; set; }
        /// <summary>
        /// Values below 1 are treated as not yet assigned and are rendered as a bare
        /// "&amp;[EntryID]" tag.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string RemittanceRef { get; set; }
        public int RemittedBy { get; set; }
        public int? RemittedFromAccountFK { get; set; }
        /// <summary>
        /// Non-nullable, so "no account" is stored as 0, which both the token string and the lookup
        /// treat as absent.
        /// </summary>
        public int RemittedToAccountFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written into the token string, including 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// A value of exactly 0 is rendered as a bare tag, indistinguishable from an unset amount.
        /// </summary>
        public decimal WhtAmountRemitted { get; set; }
        /// <summary>
        /// Required key whose values below 1 suppress both the token and the parent lookup.
        /// </summary>
        public int WhtDeductionFK { get; set; }
    }
}
