/*
 * Maps rows of dbo.tbCorporateGroup and builds text from them for other layers.
 * ToStringUrlParameters makes the base brace-and-quote string, and ToString, ToStringJson and
 * ToStringUrl only rewrite its output. The navigation getters load parent rows through DTO query
 * helpers and cache them in private fields. The collection methods fetch child rows by this
 * EntryID. The static methods only build exec command strings for the procedure named in
 * SysDataSP; they run nothing themselves.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.Web;
    using ErpWeb.Services.Models;

    /// <summary>
    /// Simplified version of table "CorporateGroup"
    /// </summary>
    [Table("tbCorporateGroup", Schema = "dbo")]
    public partial class CorporateGroup
    {
        /// <summary>
        /// These are caches for the three navigation getters. Once filled they are returned as they
        /// are, so changing ParentFK, DepartmentFK or BelongsTo to another non-null id still
        /// returns the row loaded first.
        /// </summary>
        private CorporateGroup _CorporateGroupParentFK;
        private Department _DepartmentDepartmentFK;
        private Noncorporate _NoncorporateBelongsTo;

        public string _ModelName { get { return "CorporateGroup"; } }
        public string _TableName { get { return "tbCorporateGroup"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCorporateGroup]"; } }

        public override string ToString()
        {
            // Uses the flat form without parents. For example,
            // "CorporateGroupName":"A","MemberSql":null becomes
            // CorporateGroupName=A&MemberSql:null. Quoted pairs turn into key=value joined by &,
            // while null fields stay as key:null separated by commas, and the outer braces remain.
            return ToStringUrlParameters().Replace("\":\"", "=").Replace("\",\"", "&").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The paired replacements undo each other, so the result keeps the JSON-like shape of
            // ToStringUrlParameters. Unlike ToString, withParents defaults to true here, so each
            // set foreign key is embedded as a nested parent object.
            return ToStringUrlParameters(withParents).Replace("\":\"", "=").Replace("\",\"", "&").Replace("=", "\":\"").Replace("&", "\",\"").Replace("}\",", "},");
        }
        /// <summary>
        /// EntryID below 1, as on a row not yet saved, is written as null. Empty strings are also
        /// written as null. A nullable foreign key with no value is left out entirely. With
        /// withParents, each foreign key with a value is replaced by its parent's own output, so
        /// every parent is loaded and serialised recursively up the chain.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
              + "{"
              + (EntryID < 1 ? "\"EntryID\":null" : "\"EntryID\":\"" + EntryID.ToString() + "\"")
              + (!ParentFK.HasValue ? "" : withParents ? ",\"CorporateGroupParentFK\":" + CorporateGroupParentFK.ToStringUrlParameters(withParents) + "" : ",\"ParentFK\":\"" + ParentFK.ToString() + "\"")
              + (string.IsNullOrEmpty(CorporateGroupName) ? ",\"CorporateGroupName\":null" : ",\"CorporateGroupName\":\"" + CorporateGroupName + "\"")
              + (!DepartmentFK.HasValue ? "" : withParents ? ",\"DepartmentDepartmentFK\":" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "" : ",\"DepartmentFK\":\"" + DepartmentFK.ToString() + "\"")
              + (string.IsNullOrEmpty(MemberSql) ? ",\"MemberSql\":null" : ",\"MemberSql\":\"" + MemberSql + "\"")
              + (string.IsNullOrEmpty(Notes) ? ",\"Notes\":null" : ",\"Notes\":\"" + Notes + "\"")
              + (!CreatedBy.HasValue ? ",\"CreatedBy\":null" : ",\"CreatedBy\":\"" + CreatedBy.ToString() + "\"")
              + (!CreatedOn.HasValue ? ",\"CreatedOn\":null" : ",\"CreatedOn\":\"" + CreatedOn.ToString() + "\"")
              + (!UpdatedBy.HasValue ? ",\"UpdatedBy\":null" : ",\"UpdatedBy\":\"" + UpdatedBy.ToString() + "\"")
              + (!UpdatedOn.HasValue ? ",\"UpdatedOn\":null" : ",\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\"")
              + ",\"IsDeleted\":\"" + IsDeleted.ToString() + "\""
              + ",\"SysRowVersion\":\"" + SysRowVersion.ToString() + "\""
              + (string.IsNullOrEmpty(SysRef) ? ",\"SysRef\":null" : ",\"SysRef\":\"" + SysRef + "\"")
              + (string.IsNullOrEmpty(Email) ? ",\"Email\":null" : ",\"Email\":\"" + Email + "\"")
              + (!BelongsTo.HasValue ? "" : withParents ? ",\"NoncorporateBelongsTo\":" + NoncorporateBelongsTo.ToStringUrlParameters(withParents) + "" : ",\"BelongsTo\":\"" + BelongsTo.ToString() + "\"")
              + "}";
        }
        /// <summary>
        /// Only strips braces and quotes, giving for example
        /// EntryID:5,CorporateGroupName:A,Notes:null.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        [InverseProperty("CorporateGroupParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual CorporateGroup CorporateGroupParentFK
        {
            // A null ParentFK returns null without a query. The lookup uses FirstOrDefault, so a
            // missing row yields null. Because a null result is not cached, the next read queries
            // again.
            get
            {
                return ParentFK == null ? null : _CorporateGroupParentFK ?? (_CorporateGroupParentFK = DTO.CorporateGroup_X("SELECT * FROM tbCorporateGroup WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("CorporateGroupDepartmentFKs")]
        [ForeignKey("DepartmentFK")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                return DepartmentFK == null ? null : _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("CorporateGroupBelongsTos")]
        [ForeignKey("BelongsTo")]
        public virtual Noncorporate NoncorporateBelongsTo
        {
            get
            {
                return BelongsTo == null ? null : _NoncorporateBelongsTo ?? (_NoncorporateBelongsTo = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + BelongsTo.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// The sqlFilter text is appended after the EntryID condition, so it has to continue the
        /// WHERE clause or add ordering, for example "AND IsDeleted = 0". The body has no await, so
        /// the query runs before the task is returned.
        /// </summary>
        public virtual async Task<ICollection<BroadcastMessages>> BroadcastMessagesCorporateGroupFKs(string sqlFilter = "")
        {
            return DTO.BroadcastMessages_X($"SELECT * FROM tbBroadcastMessages WHERE CorporateGroupFK = {EntryID} {sqlFilter}");
        }

        public virtual async Task<ICollection<BroadcastObjects>> BroadcastObjectsCorporateGroupFKs(string sqlFilter = "")
        {
            // BroadcastObjects_X receives only the condition, not a full SELECT like the other
            // collection helpers.
            return DTO.BroadcastObjects_X($"CorporateGroupFK = {EntryID} {sqlFilter}");
        }
        public virtual async Task<ICollection<CorporateGroup>> CorporateGroupParentFKs(string sqlFilter = "")
        {
            return DTO.CorporateGroup_X($"SELECT * FROM tbCorporateGroup WHERE ParentFK = {EntryID} {sqlFilter}");
        }

        public virtual async Task<ICollection<CorporateGroupMembers>> CorporateGroupMembersCorporateGroupFKs(string sqlFilter = "")
        {
            return DTO.CorporateGroupMembers_X($"SELECT * FROM tbCorporateGroupMembers WHERE CorporateGroupFK = {EntryID} {sqlFilter}");
        }
        /// <summary>
        /// This one static value is shared by every command builder below. It can be set from
        /// outside but read only inside the class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "Gen.sp__Ref_School_Data";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @json='{tb:\"CorporateGroup\",Sys_Dept:\""
              + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
              + "\",Sys_Centre:\""
              + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
              + "\",search:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\""
              + ",pageNo:\"" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\""
              + ",pageSize:\"" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
        }
        /// <summary>
        /// The four navigation builders send the same payload and differ only in op. rowId is the
        /// current row that the procedure moves from, within the rows matched by search.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @json='{op:\"RowFirst\",tb:\"CorporateGroup\",Sys_Dept:\""
              + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
              + "\",Sys_Centre:\""
              + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
              + "\",search:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\""
              + ",rowId:\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @json='{op:\"RowLast\",tb:\"CorporateGroup\",Sys_Dept:\""
              + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
              + "\",Sys_Centre:\""
              + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
              + "\",search:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\""
              + ",rowId:\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @json='{op:\"RowPrevious\",tb:\"CorporateGroup\",Sys_Dept:\""
              + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
              + "\",Sys_Centre:\""
              + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
              + "\",search:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\""
              + ",rowId:\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @json='{op:\"RowNext\",tb:\"CorporateGroup\",Sys_Dept:\""
              + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
              + "\",Sys_Centre:\""
              + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
              + "\",search:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\""
              + ",rowId:\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
        }
        /// <summary>
        /// The column properties are what the serialisers read. IsDeleted and SysRowVersion are not
        /// nullable, so they are always written with a value, and EntryID is compared against 1 to
        /// decide between a number and null.
        /// </summary>
        public int? BelongsTo { get; set; }
        public string CorporateGroupName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? DepartmentFK { get; set; }
        public string Email { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string MemberSql { get; set; }
        public string Notes { get; set; }
        public int? ParentFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
