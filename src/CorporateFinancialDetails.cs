/*
 * Maps one row of the dbo.tbCorporateFinancialDetails table and turns it into several text forms:
 * SQL text for reading and paging rows, and a parameter string of "@Name = value&" pairs. The
 * three parent properties load their row on first access and keep it in a private field. ToString,
 * ToStringJson and ToStringUrl all post-process the output of ToStringUrlParameters. The static
 * paging methods and the row-navigation methods all build the same kind of exec call to
 * MyCode.Settings.SysDataSP, and every one of them takes the user ID and session ID from the
 * session.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    [Table("tbCorporateFinancialDetails", Schema = "dbo")]
    public partial class CorporateFinancialDetails
    {
        public string _ModelName
        {
            get { return @"Corporate Financial Details"; }
        }
        /// <summary>
        /// Returns the same display text as _ModelName, not the table name given in the Table
        /// attribute.
        /// </summary>
        public string _TableName
        {
            get { return @"Corporate Financial Details"; }
        }

        //--------------------------------------------------------------------------------
        public string _SelectSQL
        {
            get
            {
                // Built again on every read, so it follows the current MyCode.Settings.dbSchema.
                // It selects from the view rather than the table, and it ends in "Where ", so the
                // caller must append a condition before running it.
                return @"SELECT * FROM " + MyCode.Settings.dbSchema + ".vwCorporateFinancialDetails " + "Where ";
            }
        }
        //--------------------------------------------------------------------------------
        private static string _DTO_Select = @"SELECT * FROM " + MyCode.Settings.dbSchema + ".vwCorporateFinancialDetails " + "Where ";
        //--------------------------------------------------------------------------------
        // One-to-many mapping
        //--------------------------------------------------------------------------------
        [ForeignKey("CorporateFinancialFK")]
        [InverseProperty("CorporateFinancialDetailsCorporateFinancialFKs")]
        public virtual CorporateFinancial CorporateFinancialCorporateFinancialFK
        {
            // Returns null without a query when CorporateFinancialFK is below 1. Otherwise it runs
            // the lookup once and caches the first row. If that lookup finds nothing,
            // FirstOrDefault leaves the cache null, so the next read queries again.
            get { return CorporateFinancialFK >= 1 ? _CorporateFinancialCorporateFinancialFK ?? (_CorporateFinancialCorporateFinancialFK = (DTO.CorporateFinancial_X("SELECT * FROM [dbo].[tbCorporateFinancial] WHERE EntryID = " + this.CorporateFinancialFK)).FirstOrDefault()) : null; }
        }
        private CorporateFinancial _CorporateFinancialCorporateFinancialFK;

        [ForeignKey("FinancialItemFK")]
        [InverseProperty("CorporateFinancialDetailsFinancialItemFKs")]
        public virtual FinancialItem FinancialItemFinancialItemFK
        {
            // Same lazy pattern as CorporateFinancialCorporateFinancialFK: null for
            // FinancialItemFK below 1, and otherwise the first matching row is fetched once and
            // cached.
            get { return FinancialItemFK >= 1 ? _FinancialItemFinancialItemFK ?? (_FinancialItemFinancialItemFK = (DTO.FinancialItem_X("SELECT * FROM [dbo].[tbFinancialItem] WHERE EntryID = " + this.FinancialItemFK)).FirstOrDefault()) : null; }
        }
        private FinancialItem _FinancialItemFinancialItemFK;

        [ForeignKey("CurrencyFK")]
        [InverseProperty("CorporateFinancialDetailsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            // Unlike the two integer keys, this one is only tested for HasValue. A CurrencyFK of 0
            // or a negative value still triggers a lookup.
            get { return CurrencyFK.HasValue ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = (DTO.Currency_X("SELECT * FROM [dbo].[tbCurrency] WHERE EntryID = " + this.CurrencyFK)).FirstOrDefault()) : null; }
        }
        private Currency _CurrencyCurrencyFK;

        //--------------------------------------------------------------------------------
        // URL
        //--------------------------------------------------------------------------------
        /// <summary>
        /// The model in url parameter = value format
        /// </summary>
        public override string ToString()
        {
            // Encodes each CRLF pair and each space, then drops every '&'. Example: with EntryID 5
            // and Amount 0, the output starts "@EntryID%20=%205@Amount%20=%200".
            return ToStringUrlParameters().Replace("\r\n", "%0D%0A").Replace(" ", "%20").Replace("&", "");
        }

        /// <summary>
        /// Encode model to Json
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Nests the parents' parameter strings by default and doubles every double quote. CRLF
            // pairs are encoded first, so only a lone CR or LF is stripped by the last two
            // replacements.
            return ToStringUrlParameters(withParents).Replace("\r\n", "%0D%0A").Replace(" ", "%20").Replace("\"", @"""""").Replace("\r", @"").Replace("\n", @"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field appears as "@Name = value&" after a leading "&". When the integer keys
            // are below 1 or CurrencyFK is null, the key is left out entirely. Other missing
            // values are written as "null", and an EntryID below 1 is written as 0. With
            // withParents, the parent object's own string is put in place of the key and followed
            // by "/&". This dereferences the loaded parent, so the parent row must exist. Amount,
            // the dates and IsDeleted use the current culture's ToString, and IsDeleted gives
            // "True" or "False".
            return "&" +
               (EntryID < 1 ? "@EntryID = 0&" : "@EntryID = " + EntryID.ToString() + "&") +
               (CorporateFinancialFK < 1 ? "" : withParents ? "@CorporateFinancialFK = " + CorporateFinancialCorporateFinancialFK.ToStringUrlParameters(withParents) + "/&" : "@CorporateFinancialFK = " + CorporateFinancialFK.ToString() + "&") +
               (FinancialItemFK < 1 ? "" : withParents ? "@FinancialItemFK = " + FinancialItemFinancialItemFK.ToStringUrlParameters(withParents) + "/&" : "@FinancialItemFK = " + FinancialItemFK.ToString() + "&") +
               (Amount == 0 ? "@Amount = 0&" : "@Amount = " + Amount.ToString() + "&") +
               (!CurrencyFK.HasValue ? "" : withParents ? "@CurrencyFK = " + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "/&" : "@CurrencyFK = " + CurrencyFK.ToString() + "&") +
               (!CreatedBy.HasValue ? "@CreatedBy = null&" : "@CreatedBy = " + CreatedBy.ToString() + "&") +
               (!CreatedOn.HasValue ? "@CreatedOn = null&" : "@CreatedOn = " + CreatedOn.ToString() + "&") +
               (!UpdatedBy.HasValue ? "@UpdatedBy = null&" : "@UpdatedBy = " + UpdatedBy.ToString() + "&") +
               (!UpdatedOn.HasValue ? "@UpdatedOn = null&" : "@UpdatedOn = " + UpdatedOn.ToString() + "&") +
               "@IsDeleted = " + IsDeleted + "&" +
               "@SysRowVersion = " + SysRowVersion + "&" +
               (String.IsNullOrEmpty(SysRef) ? "@SysRef = null&" : "@SysRef = " + SysRef + "&") +
               "";
        }

        /// <summary>
        /// Removes every '&amp;' but, unlike ToString, leaves spaces and CRLF pairs unencoded.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"&", @"").Replace(@"&", @"").Replace(@"&", @"");
        }

        //--------------------------------------------------------------------------------
        // Data Transfer Object Options
        //--------------------------------------------------------------------------------
        /// <summary>
        /// One page of the dataset
        /// </summary>
        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user ID and session ID fall back to "0" when the session has no value. Page
            // values use the invariant culture, so pageNo 2 and pageSize 25 give "@PageNo =
            // 2,\r\n@PageSize = 25".
            return
                "exec " + MyCode.Settings.SysDataSP + " "
                + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\r\n"
                + "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",\r\n"
                + "@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",\r\n"
                + "@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\r\n"
                + "@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// One row in the dataset
        /// </summary>
        static public string RowFirst(int id, string search = "")
        {
            // Builds the same call as ALL, except that the paging pair is replaced by the single
            // parameter @FirstRowOfCurrent, which carries id.
            return
                "exec " + MyCode.Settings.SysDataSP + " "
                + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\r\n"
                + "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",\r\n"
                + "@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",\r\n"
                + "@FirstRowOfCurrent = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

        public static string RowLast(int id, string search = "")
        {
            return
                "exec " + MyCode.Settings.SysDataSP + " "
                + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\r\n"
                + "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",\r\n"
                + "@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",\r\n"
                + "@LastRowOfCurrent = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                "exec " + MyCode.Settings.SysDataSP + " "
                + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\r\n"
                + "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",\r\n"
                + "@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",\r\n"
                + "@PrevRowOfCurrent = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return
                "exec " + MyCode.Settings.SysDataSP + " "
                + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\r\n"
                + "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",\r\n"
                + "@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",\r\n"
                + "@NextRowOfCurrent = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// ToStringUrlParameters writes a zero Amount as "0", whatever its scale. For example,
        /// 0.00m gives "0", not "0.00".
        /// </summary>
        public decimal Amount { get; set; }
        public int CorporateFinancialFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        /// <summary>
        /// A value below 1 is written as 0 by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public int FinancialItemFK { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Written into the parameter string exactly as it is, with no null case.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
