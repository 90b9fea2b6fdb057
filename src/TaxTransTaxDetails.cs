/*
 * Maps one tax-details row that links a payee to a tax type, and the search parameters used to
 * query such rows. The string methods all build on ToStringUrlParameters, which lists the set
 * columns as key=value pairs and can embed the loaded parents' own strings. The parent payee and
 * tax type load lazily by key and are cached on the instance, while child deductions are queried
 * fresh on every call. The static members only build EXEC text for the data procedure named in
 * SysDataSP, and TaxTransTaxDetails_Search builds the same kind of call from optional range
 * fields.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxTransTaxDetails", Schema = "dbo")]
    public partial class TaxTransTaxDetails
    {
        public TaxTransTaxDetails()
        {
        }

        /// <summary>
        /// Static, so one procedure name is shared by every instance and by all the static SQL
        /// builders below; it starts from Sys.DataSP.TaxTransTaxDetails until SysDataSP is set.
        /// </summary>
        static string _SysDataSP = Sys.DataSP.TaxTransTaxDetails;

        public string _ModelName { get { return "TaxTransTaxDetails"; } }
        public string _TableName { get { return "TaxTransTaxDetails"; } }
        public string _SelectSQL { get { return "SELECT TaxTransTaxDetails.* FROM vwTaxTransTaxDetails AS TaxTransTaxDetails"; } }

        /// <summary>
        /// With EntryID 5, both keys 0, IsPayerLiable and IsDeleted false, SysRowVersion 7 and the
        /// rest null, this gives
        /// "|EntryID5||||IsPayerLiableFalse||||IsDeletedFalse||||SysRowVersion7||||".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace("&", "||||").Replace("?", "|").Replace("=", ""); }

        /// <summary>
        /// Defaults to including parents, so each set key is replaced by the parent's whole nested
        /// string; its leading "?" and separating "&amp;" become "|" and "||||" too, and "#", CR
        /// and LF are percent-encoded so the text stays on one line.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", "||||").Replace("?", "|").Replace("#", "%23").Replace("\r", "%0d").Replace("\n", "%0a"); }

        /// <summary>
        /// Keys below 1 and null audit columns are left out, while IsPayerLiable, IsDeleted and
        /// SysRowVersion always appear; every pair ends with "&amp;". With withParents, each
        /// positive key needs its parent row to exist, since that parent's string is used in place
        /// of the key.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
            + (TaxTransPayeeFK < 1 ? "" : !withParents ? "TaxTransPayeeFK=" + TaxTransPayeeFK.ToString() + "&" : "TaxTransPayeeTaxTransPayeeFK=" + TaxTransPayeeTaxTransPayeeFK.ToStringUrlParameters(withParents) + "&")
            + (TaxTransTaxTypeFK < 1 ? "" : !withParents ? "TaxTransTaxTypeFK=" + TaxTransTaxTypeFK.ToString() + "&" : "TaxTransTaxTypeTaxTransTaxTypeFK=" + TaxTransTaxTypeTaxTransTaxTypeFK.ToStringUrlParameters(withParents) + "&")
            + "IsPayerLiable=" + IsPayerLiable.ToString() + "&"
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
        /// Strips the separators, so the example above becomes
        /// "EntryID=5IsPayerLiable=FalseIsDeleted=FalseSysRowVersion=7".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("&", ""); }

        /// <summary>
        /// For the field used as linkingFieldName:  
        /// Get any existing child relationship linkedChildModel::linkedChildModel.linkingFieldFK in sql.
        /// linkedChildModel.linkingFieldFK matches a field in search that can be int value x,x,...
        /// Read the linkedChildModel rows and its what instance that references this model row as parent.
        /// </summary>

        #region TaxTransDeductions

        public virtual async System.Threading.Tasks.Task<ICollection<TaxTransDeductions>> TaxTransDeductionsTaxTransTaxDetailsFKs(string sqlFilter = "")
        {
            // The filter is checked before it is joined to the SQL; a rejected filter throws and
            // no query runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Matches deductions on this row's EntryID; a non-empty filter is added with " AND ",
            // and the rows are read on every call, with no caching.
            return DTO.TaxTransDeductions_X("SELECT TaxTransDeductions.* FROM vwTaxTransDeductions AS TaxTransDeductions WHERE TaxTransTaxDetailsFK = " + EntryID.ToString() + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }

        #endregion

        #region TaxTransPayee

        /// <summary>
        /// Holds the payee once loaded; it is not cleared when TaxTransPayeeFK changes, so the
        /// first loaded parent keeps being returned.
        /// </summary>
        TaxTransPayee _TaxTransPayeeTaxTransPayeeFK;

        /// <summary>
        /// (linked from TaxTransPayeeFK)
        /// </summary>

        [ForeignKey("TaxTransPayeeFK")]
        [InverseProperty("TaxTransTaxDetailsTaxTransPayeeFKs")]
        public virtual TaxTransPayee TaxTransPayeeTaxTransPayeeFK
        {
            get
            {
                // A key below 1 gives null without a query. Otherwise the cached payee is
                // returned, or the first row of vwTaxTransPayee with that EntryID is loaded and
                // cached; if no row matches, the cache stays null and the next read queries again.
                return TaxTransPayeeFK < 1 ? null : _TaxTransPayeeTaxTransPayeeFK ?? (_TaxTransPayeeTaxTransPayeeFK = DTO.TaxTransPayee_X("SELECT * FROM vwTaxTransPayee WHERE EntryID = " + TaxTransPayeeFK.ToString()).FirstOrDefault());
            }
        }
        #endregion

        #region TaxTransTaxType

        TaxTransTaxType _TaxTransTaxTypeTaxTransTaxTypeFK;

        /// <summary>
        /// (linked from TaxTransTaxTypeFK)
        /// </summary>

        [InverseProperty("TaxTransTaxDetailsTaxTransTaxTypeFKs")]
        [ForeignKey("TaxTransTaxTypeFK")]
        public virtual TaxTransTaxType TaxTransTaxTypeTaxTransTaxTypeFK
        {
            get
            {
                // Same lazy load and caching as the payee, against vwTaxTransTaxType by
                // TaxTransTaxTypeFK.
                return TaxTransTaxTypeFK < 1 ? null : _TaxTransTaxTypeTaxTransTaxTypeFK ?? (_TaxTransTaxTypeTaxTransTaxTypeFK = DTO.TaxTransTaxType_X("SELECT * FROM vwTaxTransTaxType WHERE EntryID = " + TaxTransTaxTypeFK.ToString()).FirstOrDefault());
            }
        }
        #endregion

        #region static sql strings

        /// <summary>
        /// Setting this changes the procedure for every later ALL and Row call in the process; only
        /// this class can read it.
        /// </summary>
        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        /// <summary>
        /// Passes the session user and session ID, with the search text through valNull, and
        /// formats the page number and size with the invariant culture so the numbers carry no
        /// culture-specific separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @userEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ",@first = 1, @id = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ",@last = 1, @id = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ",@previous = 1, @id = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ",@next = 1, @id = " + id.ToString(CultureInfo.InvariantCulture); }

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Zero or less is treated as unsaved: ToStringUrlParameters leaves EntryID out.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsPayerLiable { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        /// <summary>
        /// As with TaxTransTaxTypeFK, a value below 1 means no parent, so the navigation property
        /// returns null and no parent is queried.
        /// </summary>
        public int TaxTransPayeeFK { get; set; }
        public int TaxTransTaxTypeFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    /// <summary>
    /// Encapsulates Search Params
    /// </summary>

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxTransTaxDetails_Search
    {
        public TaxTransTaxDetails_Search()
        {
        }

        /// <summary>
        /// Per instance here, unlike the model's static field, and excluded from MVC binding by the
        /// attribute above, so request values do not set the procedure name.
        /// </summary>
        string _SysDataSP = Sys.DataSP.TaxTransTaxDetails;

        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

        /// <summary>
        /// Each column has a _1 and a _2 value that are passed as separate procedure parameters.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TaxTransPayeeFK_1 { get; set; }
        public int? TaxTransPayeeFK_2 { get; set; }
        public int? TaxTransTaxTypeFK_1 { get; set; }
        public int? TaxTransTaxTypeFK_2 { get; set; }

        public bool? IsPayerLiable_1 { get; set; }
        public bool? IsPayerLiable_2 { get; set; }

        public string Search()
        {
            // Only filters with a value are added, each as ",@Name = value" through valNull, so
            // unset filters do not appear in the call at all.
            return "EXEC " + SysDataSP + " @userEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + (!TaxTransPayeeFK_1.HasValue ? "" : ",@TaxTransPayeeFK_1 = " + Utils.valNull(TaxTransPayeeFK_1.ToString(), true))
            + (!TaxTransPayeeFK_2.HasValue ? "" : ",@TaxTransPayeeFK_2 = " + Utils.valNull(TaxTransPayeeFK_2.ToString(), true))
            + (!TaxTransTaxTypeFK_1.HasValue ? "" : ",@TaxTransTaxTypeFK_1 = " + Utils.valNull(TaxTransTaxTypeFK_1.ToString(), true))
            + (!TaxTransTaxTypeFK_2.HasValue ? "" : ",@TaxTransTaxTypeFK_2 = " + Utils.valNull(TaxTransTaxTypeFK_2.ToString(), true))
            + (!IsPayerLiable_1.HasValue ? "" : ",@IsPayerLiable_1 = " + Utils.valNull(IsPayerLiable_1.ToString(), true))
            + "";
        }

    }

}
