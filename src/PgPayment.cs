/*
 * Maps one row of dbo.tbPgPayment: column values live in auto-properties, and four parent rows
 * (currency, source, processing, links) are loaded on first access from their foreign-key values
 * and then cached in private fields. Child gateway-response rows are queried again on every call,
 * keyed by EntryID. A quoted, ampersand-separated text form built by ToStringUrlParameters feeds
 * ToString, ToStringJson and ToStringUrl, which only swap or strip its delimiters. Static builders
 * return exec batch text for the shared SysDataSP procedure, stamped with the session's user and
 * session id. The builders do not run that text themselves.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
    
namespace ErpWeb.Services.Models
{
        [Table("tbPgPayment", Schema = "dbo")]
    public partial class PgPayment
    {
        public PgPayment()
        {
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _actionId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _currencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isApproved;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _status;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _authCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _responseCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _responseSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _threeDS;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isFlagged;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _pgSourceFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _processedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _reference;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _pgProcessingFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _eci;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _schemeId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _pgLinksFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sysRef;
        /// <summary>
        /// Static, so every PgPayment instance and every thread reads the same procedure name. It
        /// starts from Consts.SysDataSP and is replaced for all builders once SysDataSP is
        /// assigned.
        /// </summary>
        private static string _sysDataSP = ErpWeb.Services.MyCode.Consts.SysDataSP;
    
        /// <summary>
        /// Cache for CurrencyCurrencyFK, filled by its getter on the first load that finds a row.
        /// It is not reset when CurrencyFK changes, so a later key change still returns the parent
        /// loaded earlier.
        /// </summary>
        private Currency _currencyCurrencyFK=null;
        
        private PgSource _pgSourcePgSourceFK=null;
        
        private PgProcessing _pgProcessingPgProcessingFK=null;
        
        private PgLinks _pgLinksPgLinksFK=null;
        
        public String _ModelName
        {
            get
            {
                return "PgPayment";
            }
        }
        
        public String _TableName
        {
            get
            {
                return "tbPgPayment";
            }
        }
        
        public String _SelectSQL
        {
            get
            {
                // The procedure name comes from the session value for Sessions.SP, with
                // "PgPaymentGet" passed as the second argument. The result is only the exec text;
                // nothing is run here.
                return "exec " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SP, "PgPaymentGet") + "";
            }
        }
        
        public override string ToString()
        {
            // Uses the form without parents, then turns '&' into '^' and '?' into '~' and drops
            // every double quote. For example, "?EntryID=5\"&Id=" becomes "~EntryID=5^Id=", and
            // the closing '~' is kept.
            return this.ToStringUrlParameters().Replace("&", "^").Replace("?", "~").Replace("\"", "");
        }
    
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to nesting parent rows. '&' and '?' are swapped before the StringResources
            // tokens are turned into \n, ' and \" escapes, and the double quotes that end each
            // value are kept.
            return this.ToStringUrlParameters(withParents).Replace("&", "^").Replace("?", "~").Replace(StringResources.UrlNewLine,@"\n").Replace(StringResources.UrlQuote,@"'").Replace(StringResources.UrlDoubleQuote,@"\""");
        }
    
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present value is written as "&Name=value" followed by a double quote that ends
            // it, while an absent one (EntryID below 1, an empty string, Amount 0, a null
            // nullable) is written as a bare "&Name=". Foreign keys differ: an unset key is left
            // out entirely, and with withParents the parent's own string, closed by '?', is nested
            // in place of the number. For example, EntryID 5 and Amount 12.5 give
            // "?EntryID=5\"&Id=&ActionId=&Amount=12.5\"", and the whole string ends with '~'.
            // Numbers and dates use the current culture, and IsDeleted has no closing quote.
            return "" +"?" +((EntryID < 1)?"EntryID=":("EntryID="+EntryID.ToString()+"\"")) +((String.IsNullOrEmpty(Id))?"&Id=":("&Id="+Id+"\"")) +((String.IsNullOrEmpty(ActionId))?"&ActionId=":("&ActionId="+ActionId+"\"")) +((Amount == 0)?"&Amount=":("&Amount="+Amount.ToString()+"\"")) +((CurrencyFK < 1)?"":((withParents)?("&CurrencyFK="+CurrencyCurrencyFK.ToStringUrlParameters(withParents) +"?"):("&CurrencyFK="+CurrencyFK.ToString()+"\""))) +"&IsApproved="+IsApproved+"\"" +((String.IsNullOrEmpty(Status))?"&Status=":("&Status="+Status+"\"")) +((AuthCode == null)?"&AuthCode=":("&AuthCode="+AuthCode.ToString()+"\"")) +((ResponseCode == null)?"&ResponseCode=":("&ResponseCode="+ResponseCode.ToString()+"\"")) +((String.IsNullOrEmpty(ResponseSummary))?"&ResponseSummary=":("&ResponseSummary="+ResponseSummary+"\"")) +((String.IsNullOrEmpty(ThreeDS))?"&ThreeDS=":("&ThreeDS="+ThreeDS+"\"")) +"&IsFlagged="+IsFlagged+"\"" +((PgSourceFK == null)?"":((withParents)?("&PgSourceFK="+PgSourcePgSourceFK.ToStringUrlParameters(withParents) +"?"):("&PgSourceFK="+PgSourceFK.ToString()+"\""))) +((ProcessedOn == null)?"&ProcessedOn=":("&ProcessedOn="+ProcessedOn.ToString()+"\"")) +((String.IsNullOrEmpty(Reference))?"&Reference=":("&Reference="+Reference+"\"")) +((PgProcessingFK == null)?"":((withParents)?("&PgProcessingFK="+PgProcessingPgProcessingFK.ToStringUrlParameters(withParents) +"?"):("&PgProcessingFK="+PgProcessingFK.ToString()+"\""))) +((Eci == null)?"&Eci=":("&Eci="+Eci.ToString()+"\"")) +((String.IsNullOrEmpty(SchemeId))?"&SchemeId=":("&SchemeId="+SchemeId+"\"")) +((PgLinksFK == null)?"":((withParents)?("&PgLinksFK="+PgLinksPgLinksFK.ToStringUrlParameters(withParents) +"?"):("&PgLinksFK="+PgLinksFK.ToString()+"\""))) +((CreatedBy == null)?"&CreatedBy=":("&CreatedBy="+CreatedBy.ToString()+"\"")) +((CreatedOn == null)?"&CreatedOn=":("&CreatedOn="+CreatedOn.ToString()+"\"")) +((UpdatedBy == null)?"&UpdatedBy=":("&UpdatedBy="+UpdatedBy.ToString()+"\"")) +((UpdatedOn == null)?"&UpdatedOn=":("&UpdatedOn="+UpdatedOn.ToString()+"\"")) +"&IsDeleted="+IsDeleted +"&SysRowVersion="+SysRowVersion+"\"" +((String.IsNullOrEmpty(SysRef))?"&SysRef=":("&SysRef="+SysRef+"\"")) +"~";
        }
    
        public string ToStringUrl()
        {
            // Strips '?', '~' and the quotes but keeps '&', giving for example
            // "EntryID=5&Id=&Amount=12.5&...". Parents are never nested here.
            return this.ToStringUrlParameters().Replace("?", "").Replace("~", "").Replace("\"", "");
        }
    
        public virtual async Task<ICollection<WsPmtGateWayResponse>> WsPmtGateWayResponsePgPaymentFKs(string sqlFilter = "")
        {
            // Not cached: each call runs a new query.
            ICollection<WsPmtGateWayResponse> wsPmtGateWayResponsePgPaymentFKs = null;
            // The query runs only when Validate.IDARR accepts EntryID. EntryID goes in as a
            // SqlParameter, and a non-empty sqlFilter is appended in parentheses after AND. For
            // example, "Status='x'" gives "WHERE PgPaymentFK=@EntryID AND (Status='x')".
            if (ErpWeb.Services.MyCode.Validate.IDARR(EntryID))
                wsPmtGateWayResponsePgPaymentFKs = DTO.WsPmtGateWayResponse(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsPmtGateWayResponse] WHERE PgPaymentFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            // Callers always get a collection, and an empty list stands in when the query was
            // skipped or produced null.
            return wsPmtGateWayResponsePgPaymentFKs ?? (wsPmtGateWayResponsePgPaymentFKs = new List<WsPmtGateWayResponse>());
        }
    
    
            [ForeignKey("CurrencyFK")]
            [InverseProperty("PgPaymentCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // CurrencyFK is a non-nullable int, so values below 1 count as "no currency" and
                // return null without a query. A lookup that finds no row leaves the cache null,
                // so the next access queries again.
                if(CurrencyFK >= 1)
                    return this._currencyCurrencyFK ?? (this._currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault());
                return null;
            }
        }
    
            [ForeignKey("PgSourceFK")]
            [InverseProperty("PgPaymentPgSourceFKs")]
        public virtual PgSource PgSourcePgSourceFK
        {
            get
            {
                // Unlike CurrencyFK, only null skips the lookup, so a key of 0 still runs a query.
                // The cache rules match CurrencyCurrencyFK.
                if(PgSourceFK != null)
                    return this._pgSourcePgSourceFK ?? (this._pgSourcePgSourceFK = DTO.PgSource_X("SELECT * FROM tbPgSource WHERE EntryID=" + PgSourceFK.ToString()).FirstOrDefault());
                return null;
            }
        }
    
            [ForeignKey("PgProcessingFK")]
            [InverseProperty("PgPaymentPgProcessingFKs")]
        public virtual PgProcessing PgProcessingPgProcessingFK
        {
            get
            {
                // Same lazy pattern: query on first access when PgProcessingFK is non-null, and
                // reuse the cached row afterwards.
                if(PgProcessingFK != null)
                    return this._pgProcessingPgProcessingFK ?? (this._pgProcessingPgProcessingFK = DTO.PgProcessing_X("SELECT * FROM tbPgProcessing WHERE EntryID=" + PgProcessingFK.ToString()).FirstOrDefault());
                return null;
            }
        }
    
            [ForeignKey("PgLinksFK")]
            [InverseProperty("PgPaymentPgLinksFKs")]
        public virtual PgLinks PgLinksPgLinksFK
        {
            get
            {
                // Same lazy pattern, keyed on PgLinksFK.
                if(PgLinksFK != null)
                    return this._pgLinksPgLinksFK ?? (this._pgLinksPgLinksFK = DTO.PgLinks_X("SELECT * FROM tbPgLinks WHERE EntryID=" + PgLinksFK.ToString()).FirstOrDefault());
                return null;
            }
        }
    
    
    
        /// <summary>
        /// Write-only from outside, since the getter is private. An assignment changes the
        /// procedure used by ALL and the Row* builders for every caller in the process.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
    
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            // The user and session ids are inserted as the raw session values, and N is prefixed
            // to whatever valNull returns for search. Paging numbers use the invariant culture, so
            // pageNo 2 and pageSize 25 give "@PageNo = 2" and "@PageSize = 25" in any locale.
            return @"exec " + SysDataSP + @" 
@Command = N'PgPayment.ALL'
,@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"
,@SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"
,@Parameters = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"
,@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @"
,@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
;
        }
    
        public static string RowFirst(int id, string search="")
        {
            // Same batch shape as ALL, but @RowID carries the current row id in place of the
            // paging pair. RowLast, RowPrevious and RowNext differ only in the @Command name.
            return @"exec " + SysDataSP + @" 
@Command = N'PgPayment.RowFirst'
,@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"
,@SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"
,@Parameters = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"
,@RowID = " + id.ToString(CultureInfo.InvariantCulture)
;
        }
    
        public static string RowLast(int id, string search="")
        {
            return @"exec " + SysDataSP + @" 
@Command = N'PgPayment.RowLast'
,@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"
,@SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"
,@Parameters = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"
,@RowID = " + id.ToString(CultureInfo.InvariantCulture)
;
        }
    
        public static string RowPrevious(int id, string search="")
        {
            return @"exec " + SysDataSP + @" 
@Command = N'PgPayment.RowPrevious'
,@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"
,@SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"
,@Parameters = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"
,@RowID = " + id.ToString(CultureInfo.InvariantCulture)
;
        }
    
        public static string RowNext(int id, string search="")
        {
            return @"exec " + SysDataSP + @" 
@Command = N'PgPayment.RowNext'
,@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"
,@SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"
,@Parameters = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"
,@RowID = " + id.ToString(CultureInfo.InvariantCulture)
;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are treated as absent when the text forms are built.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ActionId { get; set; }
        /// <summary>
        /// Zero is written as an empty value in the text forms, the same way as a missing one.
        /// </summary>
        public decimal Amount { get; set; }
        public int? AuthCode { get; set; }
        /// <summary>
        /// Zero or negative means no currency row, both for CurrencyCurrencyFK and in
        /// ToStringUrlParameters, where the key is then left out.
        /// </summary>
        public int CurrencyFK { get; set; }
        public int? Eci { get; set; }
        public string Id { get; set; }
        public bool IsApproved { get; set; }
        public bool IsFlagged { get; set; }
        /// <summary>
        /// Null means no links row: the lazy getter returns null, and the text forms leave
        /// PgLinksFK out.
        /// </summary>
        public int? PgLinksFK { get; set; }
        public int? PgProcessingFK { get; set; }
        public int? PgSourceFK { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public string Reference { get; set; }
        public int? ResponseCode { get; set; }
        public string ResponseSummary { get; set; }
        public string SchemeId { get; set; }
        public string Status { get; set; }
        public string ThreeDS { get; set; }
    }
}
