/*
 * Maps one tax account-number row that ties a tax type and a tax authority to a bank code, an
 * account number and notes. The string methods all build on ToStringUrlParameters, which omits
 * unset or non-positive values and can embed the loaded parents' own strings. The tax type and
 * authority load lazily by key and are cached on the instance, while child deductions are queried
 * fresh on every call. The static members only build EXEC text for the data procedure named in
 * SysDataSP.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxTransTaxNuban", Schema = "dbo")]
    public partial class TaxTransTaxNuban
    {
        public TaxTransTaxNuban()
        {
        }

        /// <summary>
        /// Static, so every instance and all the static SQL builders share one procedure name,
        /// starting from Sys.DataSP.TaxTransTaxNuban.
        /// </summary>
        static string _SysDataSP = Sys.DataSP.TaxTransTaxNuban;

        public string _ModelName { get { return "TaxTransTaxNuban"; } }
        public string _TableName { get { return "TaxTransTaxNuban"; } }
        public string _SelectSQL { get { return "SELECT TaxTransTaxNuban.* FROM vwTaxTransTaxNuban AS TaxTransTaxNuban"; } }

        /// <summary>
        /// With EntryID 3, CbnCode 44, Notes "x", SysRowVersion 1 and the rest unset, this gives
        /// "|EntryID3||||CbnCode44||||Notesx||||IsDeletedFalse||||SysRowVersion1||||".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace("&", "||||").Replace("?", "|").Replace("=", ""); }

        /// <summary>
        /// Defaults to including parents; percent-encoding CR and LF keeps multi-line Notes on a
        /// single line.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", "||||").Replace("?", "|").Replace("#", "%23").Replace("\r", "%0d").Replace("\n", "%0a"); }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys, CbnCode and Nuban below 1, empty Notes and null audit columns are omitted,
            // while IsDeleted and SysRowVersion always appear. Notes is inserted unescaped. With
            // withParents, a positive key needs its parent row to exist.
            return "?"
            + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
            + (TaxTransTaxTypeFK < 1 ? "" : !withParents ? "TaxTransTaxTypeFK=" + TaxTransTaxTypeFK.ToString() + "&" : "TaxTransTaxTypeTaxTransTaxTypeFK=" + TaxTransTaxTypeTaxTransTaxTypeFK.ToStringUrlParameters(withParents) + "&")
            + (TaxAuthorityFK < 1 ? "" : !withParents ? "TaxAuthorityFK=" + TaxAuthorityFK.ToString() + "&" : "TaxAuthorityTaxAuthorityFK=" + TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + "&")
            + (CbnCode < 1 ? "" : "CbnCode=" + CbnCode.ToString() + "&")
            + (Nuban < 1 ? "" : "Nuban=" + Nuban.ToString() + "&")
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "IsDeleted=" + IsDeleted.ToString() + "&"
            + "SysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + "";
        }

        /// <summary>
        /// Removes "?" and "&amp;" only, so pairs run together with their "=" kept.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("&", ""); }

        /// <summary>
        /// For the field used as linkingFieldName:  
        /// Get any existing child relationship linkedChildModel::linkedChildModel.linkingFieldFK in sql.
        /// linkedChildModel.linkingFieldFK matches a field in search that can be int value x,x,...
        /// Read the linkedChildModel rows and its what instance that references this model row as parent.
        /// </summary>

        #region TaxTransDeductions

        public virtual async System.Threading.Tasks.Task<ICollection<TaxTransDeductions>> TaxTransDeductionsTaxTransTaxNubanFKs(string sqlFilter = "")
        {
            // A filter rejected by IsFilterCondition throws before any SQL is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Deductions are matched on TaxTransTaxNubanFK equal to this EntryID, and are re-read
            // on each call.
            return DTO.TaxTransDeductions_X("SELECT TaxTransDeductions.* FROM vwTaxTransDeductions AS TaxTransDeductions WHERE TaxTransTaxNubanFK = " + EntryID.ToString() + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }

        #endregion

        #region TaxTransTaxType

        /// <summary>
        /// The cache is kept even if TaxTransTaxTypeFK changes later.
        /// </summary>
        TaxTransTaxType _TaxTransTaxTypeTaxTransTaxTypeFK;

        /// <summary>
        /// (linked from TaxTransTaxTypeFK)
        /// </summary>

        [ForeignKey("TaxTransTaxTypeFK")]
        [InverseProperty("TaxTransTaxNubanTaxTransTaxTypeFKs")]
        public virtual TaxTransTaxType TaxTransTaxTypeTaxTransTaxTypeFK
        {
            get
            {
                // Null for keys below 1; otherwise the first matching vwTaxTransTaxType row is
                // loaded once and cached, and a missing row leaves the cache null so the next read
                // queries again.
                return TaxTransTaxTypeFK < 1 ? null : _TaxTransTaxTypeTaxTransTaxTypeFK ?? (_TaxTransTaxTypeTaxTransTaxTypeFK = DTO.TaxTransTaxType_X("SELECT * FROM vwTaxTransTaxType WHERE EntryID = " + TaxTransTaxTypeFK.ToString()).FirstOrDefault());
            }
        }
        #endregion

        #region TaxAuthority

        /// <summary>
        /// The cached authority is kept even if TaxAuthorityFK changes later.
        /// </summary>
        TaxAuthority _TaxAuthorityTaxAuthorityFK;

        /// <summary>
        /// (linked from TaxAuthorityFK)
        /// </summary>

        [ForeignKey("TaxAuthorityFK")]
        [InverseProperty("TaxTransTaxNubanTaxAuthorityFKs")]
        public virtual TaxAuthority TaxAuthorityTaxAuthorityFK
        {
            get
            {
                // Same rule against vwTaxAuthority: no query for keys below 1, and a load stays
                // cached only when a row is found.
                return TaxAuthorityFK < 1 ? null : _TaxAuthorityTaxAuthorityFK ?? (_TaxAuthorityTaxAuthorityFK = DTO.TaxAuthority_X("SELECT * FROM vwTaxAuthority WHERE EntryID = " + TaxAuthorityFK.ToString()).FirstOrDefault());
            }
        }
        #endregion

        #region static sql strings

        /// <summary>
        /// A public setter with a private getter: assigning it redirects all later ALL and Row
        /// calls for this model.
        /// </summary>
        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        /// <summary>
        /// The page number and size use the invariant culture, and the search text goes through
        /// valNull.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @userEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ",@first = 1, @id = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ",@last = 1, @id = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ",@previous = 1, @id = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ",@next = 1, @id = " + id.ToString(CultureInfo.InvariantCulture); }

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int CbnCode { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are omitted from ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Notes is inserted verbatim into the parameter strings.
        /// </summary>
        public string Notes { get; set; }
        /// <summary>
        /// Decimal, yet compared with 1 like the integer keys, so 0 and any fraction below 1 are
        /// omitted.
        /// </summary>
        public decimal Nuban { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Below 1 means no authority, so the navigation property returns null and makes no query.
        /// </summary>
        public int TaxAuthorityFK { get; set; }
        public int TaxTransTaxTypeFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

}
