/*
 * Represents one row of tbTaxFilingParties, which ties a TaxFiling, a Customer and a FilingRole
 * together by integer keys, and renders it as text or as stored-procedure call strings. Each
 * parent getter queries its table by EntryID on first use and keeps the result on the instance.
 * ToString, ToStringJson and ToStringUrl all post-process the text from ToStringUrlParameters. The
 * static builders and TaxFilingParties_Search.Search each produce an "exec" line for the procedure
 * named in SysDataSP, which has no default. The search class reads its own instance SysDataSP, not
 * the static one.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxFilingParties", Schema = "dbo")]
    public partial class TaxFilingParties
    {

        #region 2. Fields
        /// <summary>
        /// These three names are get-only constants, identical for every instance.
        /// </summary>
        public string _ModelName { get { return "TaxFilingParties"; } }
        public string _TableName { get { return "tbTaxFilingParties"; } }
        /// <summary>
        /// The filter is a literal EntryID=-1 with alias i, so this text never depends on the
        /// instance's values.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM tbTaxFilingParties AS i WHERE EntryID=-1"; } }
        private static string SearchAllFields = "";

        /// <summary>
        /// Here and for the three keys below, a value below 1 counts as unset:
        /// ToStringUrlParameters leaves it out or empties it, and the parent getters return null
        /// without querying.
        /// </summary>
        public int EntryID { get; set; }
        public int TaxFilingFK { get; set; }
        public int FilingPartyFK { get; set; }
        public int FilingRoleFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endregion

        #region ToString
        public override string ToString()
        {
            // In C# the literal "'\'" is two single quotes, so each doubled quote becomes \' and
            // each double quote becomes \". Every & is then removed, which joins the pairs:
            // "&EntryID=5&TaxFilingFK=3" becomes "EntryID=5TaxFilingFK=3".
            return ToStringUrlParameters(false).Replace("'\'", "\\'").Replace("\"", "\\\"").Replace("&", "");
        }
        public string ToStringJson(Boolean withParents = true)
        {
            // This defaults to withParents true, so parent text is nested in. It keeps the &
            // separators but strips all braces and CRLF pairs, including any inside SysRef or
            // parent text.
            return ToStringUrlParameters(withParents).Replace("'\'", "\\'").Replace("\"", "\\\"").Replace("{", "").Replace("}", "").Replace("\r\n", "");
        }

        /// <summary>
        /// Each field becomes "&amp;Name=value". An EntryID below 1 keeps its key with an empty
        /// value, while a key below 1 is dropped entirely. Example with withParents false, EntryID
        /// 0, TaxFilingFK 7, FilingPartyFK 0, FilingRoleFK 2, null audit fields, IsDeleted false,
        /// SysRowVersion 3 and no SysRef:
        /// "&amp;EntryID=&amp;TaxFilingFK=7&amp;FilingRoleFK=2&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=3&amp;SysRef=".
        /// With withParents true, the parent's own string and a trailing &amp; replace the key
        /// number. That needs the parent row to load, because the getter's result is dereferenced.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return "" +
        "&EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString() + "") +
        ((TaxFilingFK < 1) ? "" : (withParents) ? "&TaxFilingFK=" + TaxFilingTaxFilingFK.ToStringUrlParameters(withParents) + "&" : "&TaxFilingFK=" + TaxFilingFK.ToString() + "") +
        ((FilingPartyFK < 1) ? "" : (withParents) ? "&FilingPartyFK=" + CustomerFilingPartyFK.ToStringUrlParameters(withParents) + "&" : "&FilingPartyFK=" + FilingPartyFK.ToString() + "") +
        ((FilingRoleFK < 1) ? "" : (withParents) ? "&FilingRoleFK=" + FilingRoleFilingRoleFK.ToStringUrlParameters(withParents) + "&" : "&FilingRoleFK=" + FilingRoleFK.ToString() + "") +
        "&CreatedBy=" + ((!CreatedBy.HasValue) ? "" : CreatedBy.ToString() + "") +
        "&CreatedOn=" + ((!CreatedOn.HasValue) ? "" : CreatedOn.ToString() + "") +
        "&UpdatedBy=" + ((!UpdatedBy.HasValue) ? "" : UpdatedBy.ToString() + "") +
        "&UpdatedOn=" + ((!UpdatedOn.HasValue) ? "" : UpdatedOn.ToString() + "") +
        "&IsDeleted=" + IsDeleted.ToString() + "" +
        "&SysRowVersion=" + SysRowVersion.ToString() + "" +
        "&SysRef=" + ((string.IsNullOrEmpty(SysRef)) ? "" : SysRef + "") +
        "";
        }
        public string ToStringUrl()
        {
            // Only the & separators are removed here; quotes are not escaped, unlike in ToString.
            return ToStringUrlParameters(false).Replace("&", "");
        }
        #endregion

        #region Joins
        /// <summary>
        /// The attributes map the key column and the collection on TaxFiling that points back to
        /// these rows; the get-only property itself supplies the value.
        /// </summary>
        [InverseProperty("TaxFilingPartiesTaxFilingFKs")]
        [ForeignKey("TaxFilingFK")]
        public virtual TaxFiling TaxFilingTaxFilingFK
        {
            get
            {
                // The query runs on the first read and the row is cached in the backing field. If
                // no row is found, the field stays null and the next read queries again. The cache
                // is not tied to the key, so changing TaxFilingFK after a read keeps the old
                // parent.
                return (TaxFilingFK < 1) ? null : _TaxFilingTaxFilingFK ?? (_TaxFilingTaxFilingFK = DTO.TaxFiling_X("SELECT * FROM tbTaxFiling WHERE EntryID=" + TaxFilingFK.ToString()).FirstOrDefault());
            }
        }
        private TaxFiling _TaxFilingTaxFilingFK;
        [ForeignKey("FilingPartyFK")]
        [InverseProperty("TaxFilingPartiesFilingPartyFKs")]
        public virtual Customer CustomerFilingPartyFK
        {
            get
            {
                // This is the same lazy, cached load as the TaxFiling parent, against tbCustomer
                // keyed by FilingPartyFK.
                return (FilingPartyFK < 1) ? null : _CustomerFilingPartyFK ?? (_CustomerFilingPartyFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + FilingPartyFK.ToString()).FirstOrDefault());
            }
        }
        private Customer _CustomerFilingPartyFK;
        [ForeignKey("FilingRoleFK")]
        [InverseProperty("TaxFilingPartiesFilingRoleFKs")]
        public virtual FilingRole FilingRoleFilingRoleFK
        {
            get
            {
                // This is the same lazy, cached load, against tbFilingRole keyed by FilingRoleFK.
                return (FilingRoleFK < 1) ? null : _FilingRoleFilingRoleFK ?? (_FilingRoleFilingRoleFK = DTO.FilingRole_X("SELECT * FROM tbFilingRole WHERE EntryID=" + FilingRoleFK.ToString()).FirstOrDefault());
            }
        }
        private FilingRole _FilingRoleFilingRoleFK;
        #endregion
        #region 3. SP
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Session user and session ID come from the current session on every call. The page
            // numbers use the invariant culture, so digits never carry culture-specific
            // formatting. If SysDataSP is null, string concatenation leaves the procedure name
            // empty.
            return "exec " + SysDataSP + " @Ref=1" +
            ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
            ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Ref=5" +
            ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
            ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Ref=6" +
            ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
            ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Ref=7" +
            ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
            ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Ref=8" +
            ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
            ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // SQL pieces of the parents' child queries (FieldOfStudy, FilingRole): the joins and conditions of the search
        // fields (none) and the columns read.
        public static string SearchFieldJoin { get; set; } = "";
        /// <summary>
        /// This lists the eleven mapped columns, qualified by table name, in the same order as the
        /// properties.
        /// </summary>
        public static string ColumnList { get; set; } = "tbTaxFilingParties.EntryID, tbTaxFilingParties.TaxFilingFK, tbTaxFilingParties.FilingPartyFK, tbTaxFilingParties.FilingRoleFK, tbTaxFilingParties.CreatedBy, tbTaxFilingParties.CreatedOn, tbTaxFilingParties.UpdatedBy, tbTaxFilingParties.UpdatedOn, tbTaxFilingParties.IsDeleted, tbTaxFilingParties.SysRowVersion, tbTaxFilingParties.SysRef";
        public static string SearchFieldWhere { get; set; } = "";
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxFilingParties_Search
    {
        #region 1. Attributes
        private string SearchAllFields = "";
        /// <summary>
        /// Each key has a _1 and a _2 slot, and each is sent to the procedure only when it is set.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TaxFilingFK_1 { get; set; }
        public int? TaxFilingFK_2 { get; set; }
        public int? FilingPartyFK_1 { get; set; }
        public int? FilingPartyFK_2 { get; set; }
        public int? FilingRoleFK_1 { get; set; }
        public int? FilingRoleFK_2 { get; set; }

        #endregion Attributes
        #region Searchers
        public TaxFilingParties_Search() { }
        public string Search()
        {
            return "exec " + SysDataSP + " @Ref=1" +
            ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ((EntryID_1 == null) ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            ((EntryID_2 == null) ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            ((TaxFilingFK_1 == null) ? "" : ",@TaxFilingFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingFK_1.ToString(), true)) +
            ((TaxFilingFK_2 == null) ? "" : ",@TaxFilingFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingFK_2.ToString(), true)) +
            ((FilingPartyFK_1 == null) ? "" : ",@FilingPartyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(FilingPartyFK_1.ToString(), true)) +
            ((FilingPartyFK_2 == null) ? "" : ",@FilingPartyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(FilingPartyFK_2.ToString(), true)) +
            ((FilingRoleFK_1 == null) ? "" : ",@FilingRoleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(FilingRoleFK_1.ToString(), true)) +
            ((FilingRoleFK_2 == null) ? "" : ",@FilingRoleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(FilingRoleFK_2.ToString(), true)) +
        "";
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
