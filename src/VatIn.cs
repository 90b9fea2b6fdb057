/*
 * Maps a row of tbVatIn and turns it into flat key=value strings. It also loads its six parent
 * rows on demand and builds SQL text that calls the sfVatIn_Search table function. Each parent
 * property runs a SELECT through DTO on first access when its key is set, and keeps the result in
 * a private field that later reads reuse. ToStringUrlParameters is the one serializer: ToString,
 * ToStringJson and ToStringUrl only rewrite its separators. When parents are included, it nests
 * each parent's own string, and this can trigger those loads. Every query builder starts the call
 * with the shared static SysDataSP, then passes the session's user id and quoted session id.
 */
using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Objects;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models // VatIn
{
    #region class VatIn Partial
    [Table("tbVatIn", Schema = "dbo")]
    public partial class VatIn
    {
        /// <summary>
        /// Per-instance caches for the parent properties below. Each is filled by the first lookup
        /// that finds a row and is never cleared, so a cached parent is still returned after its
        /// key property changes.
        /// </summary>
        private VatFiling _vatFiling;
        private Customer _customer;
        private IncomeSource _incomeSource;
        private Currency _currency;
        private SettlementType _settlementType;
        private IceCheck _iceCheck;

        public string _ModelName
        { get { return "VatIn"; } }
        public string _TableName
        { get { return "tbVatIn"; } }
        public string _SelectSQL
        { get { return $"SELECT * FROM {VatIn.SysDataSP}."; } }
        /// <summary>
        /// Takes the serialization without parents and turns each &amp; separator into a comma. For
        /// EntryID 5 the text starts ?entryid_=5,transref_=, and so on.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", ",").Replace("?", "?").Replace("&", "");
        }

        /// <summary>
        /// Rewrites the serialization into a loose JSON-like form: &amp; becomes a comma, = becomes
        /// a colon, and the words None and False become null and false. Unlike the other wrappers
        /// it includes parents by default, so calling it loads every referenced parent row. The
        /// replacements act on the whole text, so a TransRef or SysRef holding those characters or
        /// words is rewritten too.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("&", ",")
                .Replace("?", "?")
                .Replace("=", ":")
                .Replace("None", "null")
                .Replace("False", "false");
        }
        /// <summary>
        /// Builds ?name_=value&amp; pairs in a fixed column order. EntryID and the keys are left
        /// out entirely when absent (values below 1, or nullable keys without a value). Other
        /// columns still appear with an empty value, and GrossAmount 0 counts as empty, giving
        /// grossamount_=&amp;. With withParents, each set key is replaced by the parent's own
        /// string, which recurses through its parents and keeps its leading ?. Dates and decimals
        /// use the current culture's ToString, so their text depends on the server culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (this.EntryID < 1 ? "" : "entryid_=" + this.EntryID.ToString() + "&")
            + (this.VatFilingFK < 1 ? "" : (withParents
                ? "vatfilingvatfilingfk_=" + this.VatFilingVatFilingFK.ToStringUrlParameters(withParents) + "&"
                : "vatfilingfk_=" + this.VatFilingFK.ToString() + "&"))
            + (string.IsNullOrEmpty(this.TransRef) ? "transref_=&" : "transref_=" + this.TransRef + "&")
            + (!this.TransactionDate.HasValue ? "transactiondate_=&" : "transactiondate_=" + this.TransactionDate.ToString() + "&")
            + (!this.CustomerFK.HasValue ? "" : (withParents
                ? "customercustomerfk_=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&"
                : "customerfk_=" + this.CustomerFK.ToString() + "&"))
            + (!this.IncomeSourceFK.HasValue ? "" : (withParents
                ? "incomesourceincomesourcefk_=" + this.IncomeSourceIncomeSourceFK.ToStringUrlParameters(withParents) + "&"
                : "incomesourcefk_=" + this.IncomeSourceFK.ToString() + "&"))
            + (!this.CurrencyFK.HasValue ? "" : (withParents
                ? "currencycurrencyfk_=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&"
                : "currencyfk_=" + this.CurrencyFK.ToString() + "&"))
            + (this.GrossAmount == 0 ? "grossamount_=&" : "grossamount_=" + this.GrossAmount.ToString() + "&")
            + (!this.VatIncluded.HasValue ? "vatincluded_=&" : "vatincluded_=" + this.VatIncluded.ToString() + "&")
            + (!this.SettlementTypeFK.HasValue ? "" : (withParents
                ? "settlementtypesettlementtypefk_=" + this.SettlementTypeSettlementTypeFK.ToStringUrlParameters(withParents) + "&"
                : "settlementtypefk_=" + this.SettlementTypeFK.ToString() + "&"))
            + (!this.CreatedBy.HasValue ? "createdby_=&" : "createdby_=" + this.CreatedBy.ToString() + "&")
            + (!this.CreatedOn.HasValue ? "createdon_=&" : "createdon_=" + this.CreatedOn.ToString() + "&")
            + (!this.UpdatedBy.HasValue ? "updatedby_=&" : "updatedby_=" + this.UpdatedBy.ToString() + "&")
            + (!this.UpdatedOn.HasValue ? "updatedon_=&" : "updatedon_=" + this.UpdatedOn.ToString() + "&")
            + "isdeleted_=" + this.IsDeleted.ToString() + "&"
            + "sysrowversion_=" + this.SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(this.SysRef) ? "sysref_=&" : "sysref_=" + this.SysRef + "&")
            + (!this.IceCheckFK.HasValue ? "" : (withParents
                ? "icecheckicecheckfk_=" + this.IceCheckIceCheckFK.ToStringUrlParameters(withParents) + "&"
                : "icecheckfk_=" + this.IceCheckFK.ToString() + "&"))
            + "";
        }
        /// <summary>
        /// Strips the leading ? and every &amp; separator, so pairs run together with no delimiter,
        /// as in entryid_=5transref_=...
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Returns null without a query when VatFilingFK is below 1. Otherwise it loads the filing
        /// by EntryID through DTO on first access and caches it. If no row matches, FirstOrDefault
        /// gives null, nothing is cached, and every later access queries again. The key is
        /// concatenated from an int, so only its digits enter the SQL.
        /// </summary>
        [ForeignKey("VatFilingFK")]
        [InverseProperty("VatInVatFilingFKs")]
        public virtual VatFiling VatFilingVatFilingFK
        {
            get { return this.VatFilingFK < 1 ? null : (this._vatFiling == null ? this._vatFiling = DTO.VatFiling_X("SELECT * FROM tbVatFiling WHERE EntryID = " + this.VatFilingFK.ToString()).FirstOrDefault() : this._vatFiling); }
        }
        /// <summary>
        /// Same on-demand pattern keyed on the nullable CustomerFK: null when it has no value,
        /// otherwise one query by EntryID whose non-null result is cached in _customer. The next
        /// four properties follow it with their own key and cache field.
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("VatInCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get { return !this.CustomerFK.HasValue ? null : (this._customer == null ? this._customer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK.ToString()).FirstOrDefault() : this._customer); }
        }
        [ForeignKey("IncomeSourceFK")]
        [InverseProperty("VatInIncomeSourceFKs")]
        public virtual IncomeSource IncomeSourceIncomeSourceFK
        {
            get { return !this.IncomeSourceFK.HasValue ? null : (this._incomeSource == null ? this._incomeSource = DTO.IncomeSource_X("SELECT * FROM tbIncomeSource WHERE EntryID = " + this.IncomeSourceFK.ToString()).FirstOrDefault() : this._incomeSource); }
        }
        [ForeignKey("CurrencyFK")]
        [InverseProperty("VatInCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get { return !this.CurrencyFK.HasValue ? null : (this._currency == null ? this._currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault() : this._currency); }
        }
        [ForeignKey("SettlementTypeFK")]
        [InverseProperty("VatInSettlementTypeFKs")]
        public virtual SettlementType SettlementTypeSettlementTypeFK
        {
            get { return !this.SettlementTypeFK.HasValue ? null : (this._settlementType == null ? this._settlementType = DTO.SettlementType_X("SELECT * FROM tbSettlementType WHERE EntryID = " + this.SettlementTypeFK.ToString()).FirstOrDefault() : this._settlementType); }
        }
        /// <summary>
        /// Loads the IceCheck parent the same way, caching into _iceCheck. A missing row leaves the
        /// field null, so every access repeats the query.
        /// </summary>
        [ForeignKey("IceCheckFK")]
        [InverseProperty("VatInIceCheckFKs")]
        public virtual IceCheck IceCheckIceCheckFK
        {
            get { return !this.IceCheckFK.HasValue ? null : (this._iceCheck == null ? this._iceCheck = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID = " + this.IceCheckFK.ToString()).FirstOrDefault() : this._iceCheck); }
        }

        /// <summary>
        /// Builds the paged search call. The arguments are the session user id inserted as returned
        /// without quotes, the quoted session id, the search text through valNull, then page number
        /// and size in the invariant culture. With the defaults, page 1 of 25 rows is requested.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"SELECT * FROM {VatIn.SysDataSP}.sfVatIn_Search("
                 + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", " + Utils.valNull(search)
                 + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                 + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>
        /// Passes a literal 1 followed by id where ALL passes page number and size, so the argument
        /// count matches ALL. RowPrevious builds identical text.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"SELECT * FROM {VatIn.SysDataSP}.sfVatIn_Search("
                 + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", " + Utils.valNull(search)
                 + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>
        /// Passes only id after the search text, one argument fewer than ALL and RowFirst. RowNext
        /// builds identical text.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"SELECT * FROM {VatIn.SysDataSP}.sfVatIn_Search("
                 + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", " + Utils.valNull(search)
                 + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>
        /// Produces exactly the same SQL as RowFirst for the same id and search.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"SELECT * FROM {VatIn.SysDataSP}.sfVatIn_Search("
                 + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", " + Utils.valNull(search)
                 + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>
        /// Produces exactly the same SQL as RowLast for the same id and search.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"SELECT * FROM {VatIn.SysDataSP}.sfVatIn_Search("
                 + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", " + Utils.valNull(search)
                 + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public int? CustomerFK { get; set; }
        /// <summary>
        /// Values below 1 are omitted from the serialization, so an unsaved row with 0 has no
        /// entryid_ pair.
        /// </summary>
        public int EntryID { get; set; }
        public decimal GrossAmount { get; set; }
        public int? IceCheckFK { get; set; }
        public int? IncomeSourceFK { get; set; }
        /// <summary>
        /// Always written by the serializer as True or False. ToStringJson lowercases only False.
        /// </summary>
        public bool IsDeleted { get; set; }
        public int? SettlementTypeFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Written in every serialization, even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string TransRef { get; set; }
        public DateTime? TransactionDate { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Not nullable, so 0 means no filing: both the serializer and VatFilingVatFilingFK treat
        /// values below 1 as absent.
        /// </summary>
        public int VatFilingFK { get; set; }
        public decimal? VatIncluded { get; set; }
        // Columns read by BusinessLogic.VacancyProcessing-VatIn.cs that no file declared.
        public int? OrganisationFK { get; set; }
        public decimal VatInFromSales { get; set; }
        public decimal VatOutFromPurchases { get; set; }
        public DateTime? Period { get; set; }
        public string Notes { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
    #endregion // class VatIn Partial

    #region class VatIn Partial Search
    public partial class VatIn_Search
    {
        public VatIn_Search()
        {
        }
        /// <summary>
        /// Appends one named pair for each filter that has a value, so with no filters set the call
        /// carries only the two session arguments. The _1 and _2 variants of a column emit the same
        /// parameter name, so a range is passed as two same-named pairs in that order. Dates go
        /// through Utils.ToDateString and decimals use the invariant culture, so 12.5 is written
        /// with a period whatever the server culture. TransRef_1 is included even when empty, since
        /// only null skips it.
        /// </summary>
        public string Search()
        {
            return $"SELECT * FROM {SysDataSP}.sfVatIn_Search("
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (!this.EntryID_1.HasValue ? "" : ", entryid_=" + Utils.valNull(this.EntryID_1.ToString(), true))
                + (!this.EntryID_2.HasValue ? "" : ", entryid_=" + Utils.valNull(this.EntryID_2.ToString(), true))
                + (!this.VatFilingFK_1.HasValue ? "" : ", vatfilingfk_=" + Utils.valNull(this.VatFilingFK_1.ToString(), true))
                + (!this.VatFilingFK_2.HasValue ? "" : ", vatfilingfk_=" + Utils.valNull(this.VatFilingFK_2.ToString(), true))
                + (this.TransRef_1 == null ? "" : ", transref_=" + Utils.valNull(this.TransRef_1, false))
                + (!this.TransactionDate_1.HasValue ? "" : ", transactiondate_=" + Utils.valNull(Utils.ToDateString(this.TransactionDate_1)))
                + (!this.TransactionDate_2.HasValue ? "" : ", transactiondate_=" + Utils.valNull(Utils.ToDateString(this.TransactionDate_2)))
                + (!this.CustomerFK_1.HasValue ? "" : ", customerfk_=" + Utils.valNull(this.CustomerFK_1.ToString(), true))
                + (!this.CustomerFK_2.HasValue ? "" : ", customerfk_=" + Utils.valNull(this.CustomerFK_2.ToString(), true))
                + (!this.IncomeSourceFK_1.HasValue ? "" : ", incomesourcefk_=" + Utils.valNull(this.IncomeSourceFK_1.ToString(), true))
                + (!this.IncomeSourceFK_2.HasValue ? "" : ", incomesourcefk_=" + Utils.valNull(this.IncomeSourceFK_2.ToString(), true))
                + (!this.CurrencyFK_1.HasValue ? "" : ", currencyfk_=" + Utils.valNull(this.CurrencyFK_1.ToString(), true))
                + (!this.CurrencyFK_2.HasValue ? "" : ", currencyfk_=" + Utils.valNull(this.CurrencyFK_2.ToString(), true))
                + (!this.GrossAmount_1.HasValue ? "" : ", grossamount_=" + Utils.valNull(this.GrossAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!this.GrossAmount_2.HasValue ? "" : ", grossamount_=" + Utils.valNull(this.GrossAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!this.VatIncluded_1.HasValue ? "" : ", vatincluded_=" + Utils.valNull(this.VatIncluded_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!this.VatIncluded_2.HasValue ? "" : ", vatincluded_=" + Utils.valNull(this.VatIncluded_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!this.SettlementTypeFK_1.HasValue ? "" : ", settlementtypefk_=" + Utils.valNull(this.SettlementTypeFK_1.ToString(), true))
                + (!this.SettlementTypeFK_2.HasValue ? "" : ", settlementtypefk_=" + Utils.valNull(this.SettlementTypeFK_2.ToString(), true))
                + (!this.IceCheckFK_1.HasValue ? "" : ", icecheckfk_=" + Utils.valNull(this.IceCheckFK_1.ToString(), true))
                + (!this.IceCheckFK_2.HasValue ? "" : ", icecheckfk_=" + Utils.valNull(this.IceCheckFK_2.ToString(), true)) + ")";

        }
    }
    #endregion //class VatIn Partial Search
}
