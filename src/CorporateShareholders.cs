/*
 * Holds one row of the shareholder table and turns it into query strings. ToStringUrlParameters
 * builds a "?name=value&...&?" string from the fields that are set, and ToString, ToStringJson and
 * ToStringUrl each strip characters from that same string. Two foreign-key properties load the
 * linked Corporate and Customer rows through DTO queries by EntryID and cache them in private
 * fields. When withParents is true, those parents' own parameter strings are nested in braces. The
 * static methods build query strings that start with the table name, then the session user and
 * session ID, then paging or a row id.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbCorporateShareholders", Schema = "dbo")]
    public class CorporateShareholders
    {
        public int EntryID { get; set; }
        public int CorporateFK { get; set; }
        public int Shareholder { get; set; }
        public int? HoldingQuantity { get; set; }
        public decimal? HoldingPercent { get; set; }
        /// <summary>
        /// DateStarted is not nullable, so it is always written, even as the default DateTime when
        /// it was never set.
        /// </summary>
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// This is the first segment of the strings built by every static method below.
        /// </summary>
        private static string SysDataSP = "tbCorporateShareholders";

        public string _ModelName
        {
            get
            {
                return "CorporateShareholders";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCorporateShareholders" ;
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM " + this._TableName;
            }
        }

        public override string ToString()
        {
            // Removing "&" runs the pairs together with no separator, so EntryID 5 with
            // CorporateFK 2 comes out as "?EntryID=5CorporateFK=2DateStarted=...".
            return this.ToStringUrlParameters(false).Replace("{","").Replace("}","").Replace("&","");
        }

        /// <summary>
        /// Generate a json/{"attribute":"val","attribute":"val"} instead of url parameters in the form of "&attribute=val&attribute=val"
        /// </summary>
        /// <param name="withParents">optional parameter, to include the parent (foreign key) attributes and data.</param>
        public string ToStringJson(bool withParents = true)
        {
            // The "&" to "," step runs before the "&apos;" step, so that step never matches and
            // "&apos;" comes out as ",apos;". Values are not quoted, and the leading and trailing
            // "?" remain.
            return this.ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("&",",").Replace("=", ":").Replace("&apos;", "'");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID, CorporateFK and Shareholder are written only when they are 1 or more.
            // Nullable fields are written only when non-null, and Notes and SysRef only when
            // non-empty. DateStarted, IsDeleted and SysRowVersion are always written, so the
            // result always ends in "&?". Values are not escaped, and dates and decimals use the
            // current culture. With withParents, reading each parent property may run a database
            // query, and the parent's own "?...?" string is nested inside braces.
            return "?"+ (this.EntryID>=1? "EntryID=" + this.EntryID.ToString() + "&" : "") + (this.CorporateFK<1? "" : withParents ? "CorporateCorporateFK={"+this.CorporateCorporateFK.ToStringUrlParameters(withParents) +"}&" : "CorporateFK="+ this.CorporateFK.ToString() +"&") + (this.Shareholder<1? "" : withParents ? "CustomerShareholder={"+this.CustomerShareholder.ToStringUrlParameters(withParents) +"}&" : "Shareholder="+ this.Shareholder.ToString() +"&") + (this.HoldingQuantity==null? "" : "HoldingQuantity="+ this.HoldingQuantity.ToString() +"&") + (this.HoldingPercent==null? "" : "HoldingPercent="+ this.HoldingPercent.ToString() +"&") + "DateStarted=" + this.DateStarted.ToString() + "&" + (this.DateStopped==null? "" : "DateStopped="+ this.DateStopped.ToString() +"&") + (string.IsNullOrEmpty(this.Notes) ? "" : "Notes="+ this.Notes +"&") + (this.CreatedBy==null? "" : "CreatedBy="+ this.CreatedBy.ToString() + "&") + (this.CreatedOn==null? "" : "CreatedOn="+ this.CreatedOn.ToString() + "&") + (this.UpdatedBy==null? "" : "UpdatedBy="+ this.UpdatedBy.ToString() + "&") + (this.UpdatedOn==null? "" : "UpdatedOn="+ this.UpdatedOn.ToString() + "&") + "IsDeleted=" + this.IsDeleted.ToString() +"&" + "SysRowVersion=" + this.SysRowVersion.ToString() +"&" + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef="+ this.SysRef +"&") +  "?";
        }

        public string ToStringUrl()
        {
            // Only "?", "}" and "&" are removed; a "{" inside Notes or SysRef stays in the output.
            return this.ToStringUrlParameters(false).Replace("?","").Replace("}","").Replace("&","");
        }

        #region ForeignKeys

        [ForeignKey("CorporateFK")]
        [InverseProperty("CorporateShareholdersCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                // Returns null without querying when CorporateFK is below 1. Otherwise the first
                // matching row is cached. If no row matches, FirstOrDefault gives null, the cache
                // stays empty and the next read queries again. A cached row is kept even if
                // CorporateFK changes afterwards.
                return this.CorporateFK < 1 ? null : this._CorporateCorporateFK ?? (this._CorporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + this.CorporateFK.ToString()).FirstOrDefault());
            }
        }

        private Corporate _CorporateCorporateFK;

        [ForeignKey("Shareholder")]
        [InverseProperty("CorporateShareholdersShareholders")]
        public virtual Customer CustomerShareholder
        {
            get
            {
                // Follows the same rules as CorporateCorporateFK, keyed on Shareholder and cached
                // in _CustomerShareholder.
                return this.Shareholder < 1 ? null : this._CustomerShareholder ?? (this._CustomerShareholder = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.Shareholder.ToString()).FirstOrDefault());
            }
        }

        private Customer _CustomerShareholder;
        #endregion

        #region Stored Procedures

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The search text goes through valNull and then EscapeDataString, and the paging
            // numbers use the invariant culture. For example, ALL("ab c", 2) ends with "&Search="
            // followed by the escaped valNull result, then "&pageNo=2&pageSize=25".
            return "?" + SysDataSP + "&" + "UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" + "SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&" + "Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + "pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&" + "pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext build identical strings for the same
            // arguments. Nothing in the string names the direction, so it has to be conveyed some
            // other way.
            return "?" + SysDataSP + "&" + "UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" + "SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&" + "Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + "id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "?" + SysDataSP + "&" + "UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" + "SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&" + "Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + "id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "?" + SysDataSP + "&" + "UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" + "SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&" + "Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + "id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "?" + SysDataSP + "&" + "UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" + "SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&" + "Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + "id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

    }
}
