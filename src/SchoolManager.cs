/*
 * Maps rows of tbSchoolManager and turns one row into query text and flat strings. Reads go
 * through the tbSchoolManager_v0 view given in _SelectSQL. The static builders compose EXEC calls
 * to the stored procedure named by SysDataSP plus "_Search", taking the user and session from
 * Utils session values. Parent School and Noncorporate rows load lazily through DTO queries and
 * are cached in private fields, and ToStringUrlParameters is the base that every other string form
 * rewrites.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbSchoolManager", Schema = "dbo")]
    public partial class SchoolManager
    {
        public SchoolManager() { }

        public string _ModelName { get { return nameof(SchoolManager); } }
        public string _TableName { get { return "tbSchoolManager"; } }
        /// <summary>
        /// A constant 0 and a NULL column come before t.*, so the view's own columns follow two
        /// fixed leading columns, and rows arrive highest ID first.
        /// </summary>
        public string _SelectSQL { get { return "SELECT 0  AS _CurrentModelRow, NULL AS _Filler, t.* FROM dbo.tbSchoolManager_v0 t ORDER BY t.ID DESC"; } }

        /* Object to Json */
        public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", "'").Replace("'null'", ""); }
        /// <summary>
        /// Defaults withParents to true, so it reads both parents through their lazy getters; each
        /// &amp; becomes a quote and "'null'" becomes null.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "'").Replace("'null'", "null").Replace("':'", "':0'").Replace("'/Date(", "'\\/Date("); }
        /// <summary>
        /// Each present value adds "Name=value&amp;". EntryID and FKs below 1 and null or empty
        /// values are left out, while IsDeleted and SysRowVersion always appear. For EntryID 5,
        /// SchoolFK 3, NoncorporateFK 0, IsDeleted false, SysRowVersion 7 and the rest null, this
        /// gives "?EntryID=5&amp;SchoolFK=3&amp;IsDeleted=False&amp;SysRowVersion=7&amp;". With
        /// withParents, each FK of 1 or more is replaced by the parent's own string, so that parent
        /// row must exist, because the getter's result is dereferenced.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&" ) +
                (SchoolFK < 1 ? "" : (withParents ? "SchoolSchoolFK=" + SchoolSchoolFK.ToStringUrlParameters(withParents) + "&" : "SchoolFK=" + SchoolFK.ToString() + "&" )) +
                (NoncorporateFK < 1 ? "" : (withParents ? "NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateFK=" + NoncorporateFK.ToString() + "&" )) +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&" ) +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&" ) +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&" ) +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&" ) +
                "IsDeleted=" + IsDeleted.ToString() + "&" + 
                "SysRowVersion=" + SysRowVersion.ToString() + "&" + 
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&" ) +
            "";
        }
        /// <summary>
        /// Drops the leading ? and every &amp;, so the pairs run together without separators, for
        /// example "EntryID=5SchoolFK=3".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("'null'", ""); }

        /// <summary>
        /// An FK below 1 returns null without a query. Otherwise the first row found is stored in
        /// _SchoolSchoolFK and reused even if SchoolFK changes later. While no row is found, each
        /// access queries again.
        /// </summary>
        [InverseProperty(nameof(School.SchoolManagerSchoolFKs)), ForeignKey(nameof(SchoolFK))] public virtual School SchoolSchoolFK { get { return SchoolFK < 1 ? null : (_SchoolSchoolFK ?? (_SchoolSchoolFK = DTO.School_X("SELECT * FROM tbSchool WHERE EntryID = " + SchoolFK.ToString()).FirstOrDefault())); } }
        /// <summary>
        /// The same lazy, cached lookup as SchoolSchoolFK, keyed by NoncorporateFK and cached in
        /// _NoncorporateNoncorporateFK.
        /// </summary>
        [InverseProperty(nameof(Noncorporate.SchoolManagerNoncorporateFKs)), ForeignKey(nameof(NoncorporateFK))] public virtual Noncorporate NoncorporateNoncorporateFK { get { return NoncorporateFK < 1 ? null : (_NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault())); } }


        // SPs

        public static string SysDataSP { private get; set; } = nameof(Sys.System.tbSchoolManager_PERI);

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC dbo." + SysDataSP + "_Search @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC dbo." + SysDataSP + "_Search @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @rowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC dbo." + SysDataSP + "_Search @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @rowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC dbo." + SysDataSP + "_Search @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @rowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC dbo." + SysDataSP + "_Search @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @rowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /* Fields... */

        private School _SchoolSchoolFK;
        private Noncorporate _NoncorporateNoncorporateFK;


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 count as unset in ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// A value below 1 means no Noncorporate parent: the getter returns null and the string
        /// forms omit it.
        /// </summary>
        public int NoncorporateFK { get; set; }
        public int SchoolFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, even when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

}
