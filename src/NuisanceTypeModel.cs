/*
 * Maps one row of the tbNuisanceType table and builds the SQL text used to read it. Parent rows
 * for currency, revenue and posting chart are loaded lazily on first access through the DTO
 * readers and kept in private fields. Child complaints are fetched fresh on each call. The static
 * query builders all call the same data function named by SysDataSP, passing the session's user
 * and session ids ahead of a mode and paging or row arguments. The ToString family flattens the
 * columns into one key=value string that can nest the parents' strings.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    [Table("tbNuisanceType", Schema = "dbo")]
    public partial class NuisanceType
    {
        public string _ModelName { get { return "NuisanceType"; } }

        /// <summary>
        /// Matches the table name in the Table attribute above.
        /// </summary>
        public string _TableName { get { return "tbNuisanceType"; } }

        public string _SelectSQL { get { return $@"{{# select scripts #}}"; } }

        /// <summary>
        /// Caches for the parent getters below; each is filled by the first lookup that finds a
        /// row.
        /// </summary>
        private Currency _CurrencyCurrencyFK;
        private Revenue _RevenueRevenueFK;
        private PostingChart _PostingChartPostingChartFK;

        private static string _SysDataSP = $@"{{# data sp #}}";

        #region PARENTS PARAMETER
        public override string ToString()
        {
            // Drops the "?" and turns each "&" into ", ", so EntryID 5 with no name gives
            // "entryID=5, nuisanceTypeName=, …", ending in ", , " from the closing "&&".
            return ToStringUrlParameters().Replace("?","").Replace("&", ", ").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Parents are included by default here, unlike in ToStringUrlParameters, and double
            // and single quotes are backslash-escaped.
            return ToStringUrlParameters(withParents).Replace("?","").Replace("&", ", ").Replace("\"","\\\"").Replace("'","\\'").Replace("true","1");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every column emits "name=value&", or "name=&" when empty; an EntryID below 1 counts
            // as empty. Foreign keys are left out entirely when absent, and with withParents the
            // parent's own "?…" string is nested after "currencyFK=" and the other key names.
            return "?"
                        + (this.EntryID >= 1 ?  $"entryID={EntryID}&" : $"entryID=&")
                + (string.IsNullOrEmpty(this.NuisanceTypeName) ? $"nuisanceTypeName=&" : $"nuisanceTypeName={NuisanceTypeName}&")
                + (!this.ViolationCount.HasValue ? $"violationCount=&" : $"violationCount={ViolationCount}&")
                + (!this.ViolationFee.HasValue ? $"violationFee=&" : $"violationFee={ViolationFee}&")
                + (!this.CurrencyFK.HasValue ? "" : withParents ? "currencyFK="+CurrencyCurrencyFK.ToStringUrlParameters(withParents)+"&": $"currencyFK={CurrencyFK}&")
                + (!this.PayWithinDays.HasValue ? $"payWithinDays=&" : $"payWithinDays={PayWithinDays}&")
                + (this.RevenueFK < 1 ? "" : withParents ? "revenueFK="+RevenueRevenueFK.ToStringUrlParameters(withParents)+"&": $"revenueFK={RevenueFK}&")
                + (!this.PostingChartFK.HasValue ? "" : withParents ? "postingChartFK="+PostingChartPostingChartFK.ToStringUrlParameters(withParents)+"&": $"postingChartFK={PostingChartFK}&")
                + (!this.CreatedBy.HasValue ? $"createdBy=&" : $"createdBy={CreatedBy}&")
                + (!this.CreatedOn.HasValue ? $"createdOn=&" : $"createdOn={CreatedOn}&")
                + (!this.UpdatedBy.HasValue ? $"updatedBy=&" : $"updatedBy={UpdatedBy}&")
                + (!this.UpdatedOn.HasValue ? $"updatedOn=&" : $"updatedOn={UpdatedOn}&")
                + "isDeleted=" + IsDeleted + "&"
                  + "sysRowVersion=" + SysRowVersion + "&"
                  + (string.IsNullOrEmpty(this.SysRef) ? "sysRef=&" : $"sysRef={SysRef}&")
                  + "&";
        }
        /// <summary>
        /// Removes "?" and every "&amp;", so the pairs run together with no separator.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&","").Replace("&", "");
        }
        #endregion

        /// <summary>
        /// The "^" characters in the script become single quotes, and a non-empty sqlFilter is
        /// appended after a space. The result is not cached, so each call reads the database again.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<EnvironmentalNuisanceComplaint>> EnvironmentalNuisanceComplaintNuisanceTypeFKs(string sqlFilter = "")
        {                    return string.IsNullOrEmpty(sqlFilter)? DTO.EnvironmentalNuisanceComplaint_X($@"{{# 1:M scripts #}}".Replace("^", "'")) : DTO.EnvironmentalNuisanceComplaint_X($@"{{# 1:M scripts #}}".Replace("^", "'") + $@" {sqlFilter} ");}

        [ForeignKey("CurrencyFK")]
        [InverseProperty("NuisanceTypeCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            // A null CurrencyFK returns null without a query.
            get
            {
                if (this.CurrencyFK.HasValue)
                {
                    // FirstOrDefault can return null, and null is not stored, so a key with no
                    // matching row is queried again on every access.
                    return this._CurrencyCurrencyFK ?? (this._CurrencyCurrencyFK = DTO.Currency_X($@"{{# where scripts #}}" + this.CurrencyFK.ToString()).FirstOrDefault());
                }
                else return null;
            }
        }
        [ForeignKey("RevenueFK")]
        [InverseProperty("NuisanceTypeRevenueFKs")]
        public virtual Revenue RevenueRevenueFK
        {
            get
            {
                // RevenueFK is not nullable, so 0 or a negative value stands for "no revenue".
                if (this.RevenueFK >= 1)
                {
                    return this._RevenueRevenueFK ?? (this._RevenueRevenueFK = DTO.Revenue_X($@"{{# where scripts #}}" + this.RevenueFK.ToString()).FirstOrDefault());
                }
                else return null;
            }
        }
        [ForeignKey("PostingChartFK")]
        [InverseProperty("NuisanceTypePostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                if (this.PostingChartFK.HasValue)
                {
                    return this._PostingChartPostingChartFK ?? (this._PostingChartPostingChartFK = DTO.PostingChart_X($@"{{# where scripts #}}" + this.PostingChartFK.ToString()).FirstOrDefault());
                }
                else return null;
            }
        }
        /// <summary>
        /// The call takes the session user id (default "0"), the quoted session id, the search
        /// text, mode ALL, then the page number and page size. For example, pageNo 2 and pageSize
        /// 25 end the call with "N'ALL', 2, 25)". Invariant culture keeps the numbers free of group
        /// separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"SELECT * FROM [dbo].[{SysDataSP}]({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") }, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) }, {MyCode.Utils.valNull(search)}, N'ALL', {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)})";
        }
        /// <summary>
        /// Uses the same arguments as ALL, but ends with mode FIRST and the given id instead of
        /// paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $@"SELECT * FROM [dbo].[{SysDataSP}]({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") }, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) }, {MyCode.Utils.valNull(search)}, N'FIRST', {id.ToString(CultureInfo.InvariantCulture)})";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"SELECT * FROM [dbo].[{SysDataSP}]({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") }, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) }, {MyCode.Utils.valNull(search)}, N'LAST', {id.ToString(CultureInfo.InvariantCulture)})";
        }
        /// <summary>
        /// With id 40, the call ends with "N'PREVIOUS', 40)". The data function decides which row
        /// counts as the previous one.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $@"SELECT * FROM [dbo].[{SysDataSP}]({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") }, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) }, {MyCode.Utils.valNull(search)}, N'PREVIOUS', {id.ToString(CultureInfo.InvariantCulture)})";
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"SELECT * FROM [dbo].[{SysDataSP}]({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") }, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) }, {MyCode.Utils.valNull(search)}, N'NEXT', {id.ToString(CultureInfo.InvariantCulture)})";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string NuisanceTypeName { get; set; }
        public int? PayWithinDays { get; set; }
        public int? PostingChartFK { get; set; }
        /// <summary>
        /// Non-nullable, unlike CurrencyFK and PostingChartFK, so the URL string omits it on a
        /// value below 1 rather than on null.
        /// </summary>
        public int RevenueFK { get; set; }
        /// <summary>
        /// The value is static, so setting it changes the data function used by every NuisanceType
        /// query builder.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? ViolationCount { get; set; }
        /// <summary>
        /// Nullable, so an unset fee gives "violationFee=" in the URL string.
        /// </summary>
        public decimal? ViolationFee { get; set; }
    }
}
