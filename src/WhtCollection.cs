/*
 * Maps one row of dbo.tbWhtCollection to an object and renders it as quoted key/value text. It
 * lazily loads the related Customer, Currency, ExpenditureSource and WhtRemittance rows through
 * DTO lookups and caches each one in a private field. The static half builds EXEC command strings
 * for the stored procedure named in SysDataSP, adding the session's user and session IDs to each.
 * SysDataSP must be set before any of those builders runs. All the text forms come from
 * ToStringUrlParameters and differ only in the replacements applied afterward.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace ErpWeb.Services.Models
{
    [Table("tbWhtCollection", Schema = "dbo")]
    public partial class WhtCollection
    {
        #region ++ Constructors ++
        #endregion ++ Constructors ++

        #region ++ Properties ++

        //=============================================
        // ++ Field properties ++
        public int EntryID { get; set; }
        public int CollectedBy { get; set; }
        public int CollectedFrom { get; set; }
        public DateTime DateCollected { get; set; }
        public int? TransCount { get; set; }
        public int? CurrencyFK { get; set; }
        public decimal WhtAmount { get; set; }
        public decimal PrincipalAmount { get; set; }
        public decimal? TransactionAmount { get; set; }
        /// <summary>
        /// Unlike CurrencyFK and WhtRemittanceFK, this key is not nullable, so a value below 1 is
        /// what marks "no source" for the lookup and the rendering.
        /// </summary>
        public int TransactionSourceFK { get; set; }
        public int? WhtRemittanceFK { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Always rendered and lowercased, so false appears as false rather than False.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Always rendered, even when zero, unlike the amount fields.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        //=============================================
        // ++ Naming properties ++
        public string _ModelName => "WhtCollection"; 
        public string _TableName => "tbWhtCollection"; 
        /// <summary>
        /// Empty, so this class supplies no select statement of its own.
        /// </summary>
        public string _SelectSQL => ""; 
        //=============================================
        // ++ String method ++
        public override string ToString()
        {
            // Uses the parent-free form and swaps double quotes for single quotes. For example,
            // {"EntryID": 5, ...} becomes {'EntryID': 5, ...}.
            return ToStringUrlParameters().Replace("\"", "'").Replace(" = null, ", ": null, ").Replace("-0001-01-01T00:00:00", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, so each non-empty foreign key reads its parent
            // property. That can run one database query per parent on first use, and the parent's
            // text is nested in place of the raw key.
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace(" = null, ", ": null, ").Replace("  = ", ": ").Replace(" = ", ": ").Replace("-0001-01-01T00:00:00", "1-1-1");
        }

        /// <summary>
        /// Skips keys below 1, nulls, zero amounts and empty strings. DateCollected, IsDeleted and
        /// SysRowVersion are always written. Every entry ends with ", ", including the last one
        /// before "}". With EntryID=5 and CollectedBy=0, the text starts {"EntryID": 5,
        /// "DateCollected": "...".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                    (EntryID < 1 ? "" : "\"EntryID\": " + EntryID.ToString() + ", ") +
                    (CollectedBy < 1 ? "" : withParents ? "\"CustomerCollectedBy\": " + CustomerCollectedBy.ToStringUrlParameters(withParents) + ", " : "\"CollectedBy\": " + CollectedBy.ToString() + ", ") +
                    (CollectedFrom < 1 ? "" : withParents ? "\"CustomerCollectedFrom\": " + CustomerCollectedFrom.ToStringUrlParameters(withParents) + ", " : "\"CollectedFrom\": " + CollectedFrom.ToString() + ", ") +
                    "\"DateCollected\": \"" + DateCollected.ToString() + "\", " +
                    (TransCount == null ? "" : "\"TransCount\": " + TransCount.ToString() + ", ") +
                    (CurrencyFK == null ? "" : withParents ? "\"CurrencyCurrencyFK\": " + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ", " : "\"CurrencyFK\": " + CurrencyFK.ToString() + ", ") +
                    (WhtAmount == 0 ? "" : "\"WhtAmount\": " + WhtAmount.ToString() + ", ") +
                    (PrincipalAmount == 0 ? "" : "\"PrincipalAmount\": " + PrincipalAmount.ToString() + ", ") +
                    (TransactionAmount == null ? "" : "\"TransactionAmount\": " + TransactionAmount.ToString() + ", ") +
                    (TransactionSourceFK < 1 ? "" : withParents ? "\"ExpenditureSourceTransactionSourceFK\": " + ExpenditureSourceTransactionSourceFK.ToStringUrlParameters(withParents) + ", " : "\"TransactionSourceFK\": " + TransactionSourceFK.ToString() + ", ") +
                    (WhtRemittanceFK == null ? "" : withParents ? "\"WhtRemittanceWhtRemittanceFK\": " + WhtRemittanceWhtRemittanceFK.ToStringUrlParameters(withParents) + ", " : "\"WhtRemittanceFK\": " + WhtRemittanceFK.ToString() + ", ") +
                    (string.IsNullOrEmpty(Notes) ? "" : "\"Notes\": \"" + Notes + "\", ") +
                    (CreatedBy == null ? "" : "\"CreatedBy\": " + CreatedBy.ToString() + ", ") +
                    (CreatedOn == null ? "" : "\"CreatedOn\": \"" + CreatedOn.ToString() + "\", ") +
                    (UpdatedBy == null ? "" : "\"UpdatedBy\": " + UpdatedBy.ToString() + ", ") +
                    (UpdatedOn == null ? "" : "\"UpdatedOn\": \"" + UpdatedOn.ToString() + "\", ") +
                    "\"IsDeleted\": " + IsDeleted.ToString().ToLower() + ", " +
                    "\"SysRowVersion\": " + SysRowVersion.ToString() + ", " +
                    (string.IsNullOrEmpty(SysRef) ? "": "\"SysRef\": \""+ SysRef + "\", ") + 
                    "}";
        }

        public string ToStringUrl()
        {
            // Strips braces and quotes from the parent-free form, so {"EntryID": 5, } becomes
            // EntryID: 5, with the trailing separator kept.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        /// <summary>
        /// Returns null for a key below 1 without querying. Otherwise the first read runs the
        /// lookup and stores the first row in cCustomerCollectedBy, and later reads return that
        /// object. If no row matches, the cache stays null and the next read queries again.
        /// </summary>
        [InverseProperty(nameof(Customer.WhtCollectionCollectedBys))]
        [ForeignKey(nameof(CollectedBy))]
        public virtual Customer CustomerCollectedBy => CollectedBy < 1 ? null : (cCustomerCollectedBy == null) ? (cCustomerCollectedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CollectedBy.ToString()).FirstOrDefault()) : cCustomerCollectedBy;

        /// <summary>
        /// Filled once by CustomerCollectedBy. Nothing shown resets it, so changing CollectedBy
        /// after the first read still returns the earlier customer.
        /// </summary>
        private Customer cCustomerCollectedBy;

        /// <summary>
        /// Same lazy load and cache pattern as CustomerCollectedBy, keyed on CollectedFrom.
        /// </summary>
        [ForeignKey(nameof(CollectedFrom))]
        [InverseProperty(nameof(Customer.WhtCollectionCollectedFroms))]
        public virtual Customer CustomerCollectedFrom => CollectedFrom < 1 ? null : (cCustomerCollectedFrom == null) ? (cCustomerCollectedFrom = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CollectedFrom.ToString()).FirstOrDefault()) : cCustomerCollectedFrom;

        private Customer cCustomerCollectedFrom;

        /// <summary>
        /// A null CurrencyFK, rather than a value below 1, is what skips this lookup.
        /// </summary>
        [InverseProperty(nameof(Currency.WhtCollectionCurrencyFKs))]
        [ForeignKey(nameof(CurrencyFK))]
        public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : (cCurrencyCurrencyFK == null) ? (cCurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault()) : cCurrencyCurrencyFK;

        private Currency cCurrencyCurrencyFK;

        /// <summary>
        /// Resolves TransactionSourceFK against tbExpenditureSource, not against a table named
        /// after the key.
        /// </summary>
        [InverseProperty(nameof(ExpenditureSource.WhtCollectionTransactionSourceFKs))]
        [ForeignKey(nameof(TransactionSourceFK))]
        public virtual ExpenditureSource ExpenditureSourceTransactionSourceFK => TransactionSourceFK < 1 ? null : (cExpenditureSourceTransactionSourceFK == null) ? (cExpenditureSourceTransactionSourceFK = DTO.ExpenditureSource_X("SELECT * FROM tbExpenditureSource WHERE EntryID = " + TransactionSourceFK.ToString()).FirstOrDefault()) : cExpenditureSourceTransactionSourceFK;

        private ExpenditureSource cExpenditureSourceTransactionSourceFK;

        /// <summary>
        /// A null WhtRemittanceFK skips the lookup. Otherwise the loaded remittance is cached the
        /// same way as the other parents.
        /// </summary>
        [ForeignKey(nameof(WhtRemittanceFK))]
        [InverseProperty(nameof(WhtRemittance.WhtCollectionWhtRemittanceFKs))]
        public virtual WhtRemittance WhtRemittanceWhtRemittanceFK => WhtRemittanceFK == null ? null : (cWhtRemittanceWhtRemittanceFK == null) ? (cWhtRemittanceWhtRemittanceFK = DTO.WhtRemittance_X("SELECT * FROM tbWhtRemittance WHERE EntryID = " + WhtRemittanceFK.ToString()).FirstOrDefault()) : cWhtRemittanceWhtRemittanceFK;

        private WhtRemittance cWhtRemittanceWhtRemittanceFK;

        // ++ End Properties ++

        #endregion ++ Properties ++
    }

    public partial class WhtCollection
    {

        #region Stored procedures
        #region SysData
        /// <summary>
        /// Static backing field, so a single procedure name is shared by every caller in the
        /// process.
        /// </summary>
        static string SysDataSP_ = "";
        /// <summary>
        /// Write-only from outside. If it is never set, the command text starts with "EXEC "
        /// followed directly by the parameters.
        /// </summary>
        public static string SysDataSP { private get {return  SysDataSP_;} set { SysDataSP_= value;} }

        /// <summary>
        /// Builds a paged "ALL" request. The search text goes through Utils.valNull, and the page
        /// values are written with the invariant culture, so pageNo=2 and pageSize=25 always give
        /// ", "pageNo": 2, "pageSize": 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {

            return "EXEC " + SysDataSP + " \"Request\": \"ALL\", \"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", \"SearchClause\": " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", \"pageNo\": " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", \"pageSize\": " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);


        }

        /// <summary>
        /// The four Row builders send a "ROW" request with the same session fields and search
        /// clause. They differ only in the key that carries id: FirstID, LastID, PreviousID or
        /// NextID.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " \"Request\": \"ROW\", \"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", \"SearchClause\": " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", \"FirstID\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst, but id is sent as LastID.
            return "EXEC " + SysDataSP + " \"Request\": \"ROW\", \"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", \"SearchClause\": " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", \"LastID\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst, but id is sent as PreviousID.
            return "EXEC " + SysDataSP + " \"Request\": \"ROW\", \"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", \"SearchClause\": " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", \"PreviousID\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst, but id is sent as NextID.
            return "EXEC " + SysDataSP + " \"Request\": \"ROW\", \"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", \"SearchClause\": " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", \"NextID\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        #endregion SysData
        #endregion Stored procedures
    }
}
