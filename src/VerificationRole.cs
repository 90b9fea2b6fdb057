/*
 * Maps a verification-role row to the dbo.tbVerificationRole table and builds the SQL EXEC text
 * used to page through roles, step between rows, search them and load the rows that reference a
 * role. Every command embeds the caller's session values, read through Utils.GetSessionValue, so
 * they only make sense inside a request that has a session. The schema name in each EXEC comes
 * from SysDataSP: static and shared for VerificationRole, per-instance for
 * VerificationRole_Search. ToStringUrlParameters produces one brace-delimited key=value text that
 * ToString, ToStringJson and ToStringUrl each rewrite into their own format.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVerificationRole", Schema = "dbo")]
    public partial class VerificationRole
    {
        public string _ModelName { get { return "VerificationRole"; } }
        public string _TableName { get { return "tbVerificationRole"; } }
        /// <summary>
        /// The {0} placeholder is meant to be filled with String.Format before execution.
        /// </summary>
        public string _SelectSQL { get { return "EXEC [dbo].VerificationRole_Select @EntryID = '{0}'"; } }
        static string _A = "EntrpriseERP_Middleware";
        /// <summary>
        /// Static, so a value set here changes the schema for every later command built by this
        /// class across all requests; the getter is private, so it is read only inside the class.
        /// </summary>
        public static string SysDataSP { set { _A = value; } private get { return _A; } }
        public VerificationRole() { }
        /// <summary>
        /// pageNo and pageSize are formatted with the invariant culture so the numbers carry no
        /// culture-specific separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "{EXEC [" + SysDataSP + "].VerificationRole_Select @EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @DataBase='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + (Utils.valNull(search)) + ", @PageNo='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', @PageSize='" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "{EXEC [" + SysDataSP + "].VerificationRole_Select @EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @DataBase='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + (Utils.valNull(search)) + ", @First='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowLast(int id, string search = "")
        {
            return "{EXEC [" + SysDataSP + "].VerificationRole_Select @EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @DataBase='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + (Utils.valNull(search)) + ", @Last='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "{EXEC [" + SysDataSP + "].VerificationRole_Select @EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @DataBase='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + (Utils.valNull(search)) + ", @Previous='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowNext(int id, string search = "")
        {
            return "{EXEC [" + SysDataSP + "].VerificationRole_Select @EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @DataBase='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + (Utils.valNull(search)) + ", @Next='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// Semicolons are removed without replacement, so
        /// {EntryID=5;IsDeleted='False';SysRowVersion='0';} becomes
        /// {EntryID=5IsDeleted='False'SysRowVersion='0'}.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "&quot;").Replace("}{", ",").Replace(";", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Rewrites the key=value text into entity-encoded quoted JSON: {EntryID=5;} becomes
            // {&quot;EntryID&quot;:&quot;5;&quot;}; semicolons are left in place, and "}{" between
            // joined objects becomes a comma.
            return ToStringUrlParameters(withParents).Replace("&", "&quot;").Replace("}{", ",").Replace("{", "{&quot;").Replace("=", "&quot;:&quot;").Replace("}", "&quot;}");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Optional members are omitted when unset (EntryID below 1, empty name, null audit
            // fields), while IsDeleted and SysRowVersion are always written; DateTime values use
            // the current culture's ToString.
            return
            "{" +
            (EntryID < 1 ? "" : "EntryID=" + EntryID + ";") +
            (String.IsNullOrEmpty(VerificationRoleName) ? "" : "VerificationRoleName=" + VerificationRoleName + ";") +
            (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + ";") +
            (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + ";") +
            (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + ";") +
            (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + ";") +
            "IsDeleted='" + IsDeleted + "';" +
            "SysRowVersion='" + SysRowVersion + "';" +
            "}";
        }
        public string ToStringUrl()
        {
            // Strips braces and semicolons to leave a compact string of key=value pairs.
            return ToStringUrlParameters().Replace("{", "").Replace("IsDeleted='false';", "").Replace(";", "");
        }
        public async virtual Task<ICollection<BiometricFaceVerification>> BiometricFaceVerificationVerificationRoleFKs(string sqlFilter = "")
        {
            var ci = await DTO.BiometricFaceVerification("EXEC [" + SysDataSP + "].BiometricFaceVerification_Select @EntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',  @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @I='" + Utils.GetSessionValue(Sessions.SessionID) + "', @VerificationRoleFK='" + EntryID + "', @XtraFilters=" + (Utils.valNull(sqlFilter)));
            return ci;
        }
        /// <summary>
        /// Same call shape as the face-verification loader, aimed at EmployeeVerification_Select.
        /// </summary>
        public async virtual Task<ICollection<EmployeeVerification>> EmployeeVerificationVerificationRoleFKs(string sqlFilter = "")
        {
            var ci = await DTO.EmployeeVerification("EXEC [" + SysDataSP + "].EmployeeVerification_Select @EntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',  @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @I='" + Utils.GetSessionValue(Sessions.SessionID) + "', @VerificationRoleFK='" + EntryID + "', @XtraFilters=" + (Utils.valNull(sqlFilter)));
            return ci;
        }
        /// <summary>
        /// Same call shape, aimed at PensionerVerification_Select.
        /// </summary>
        public async virtual Task<ICollection<PensionerVerification>> PensionerVerificationVerificationRoleFKs(string sqlFilter = "")
        {
            var ci = await DTO.PensionerVerification("EXEC [" + SysDataSP + "].PensionerVerification_Select @EntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',  @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @I='" + Utils.GetSessionValue(Sessions.SessionID) + "', @VerificationRoleFK='" + EntryID + "', @XtraFilters=" + (Utils.valNull(sqlFilter)));
            return ci;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are treated as "no key" by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Always emitted by ToStringUrlParameters, even when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string VerificationRoleName { get; set; }

        /// <summary>The column names of the table (CRUD.WsSynenexUserNameReset-VerificationRole.cs).</summary>
        public static class FieldName
        {
            /// <summary>
            /// Constants match the property names, so they can be used as column names without
            /// string literals.
            /// </summary>
            public const string EntryID = "EntryID";
            public const string VerificationRoleName = "VerificationRoleName";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
        }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VerificationRole_Search
{
    /// <summary>
    /// Instance-level, unlike VerificationRole's static schema, so each search object carries its
    /// own schema name.
    /// </summary>
    string _A = "dbo";
    public string SysDataSP { set { _A = value; } private get { return _A; } }
    public VerificationRole_Search() { }
    public string Search()
    {
        return "{EXEC [" + SysDataSP + "].base_Search @EntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @I='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (VerificationRoleName_1 == null ? "" : ", @VerificationRoleName_1=" + Utils.valNull(VerificationRoleName_1, false));
    }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Passed to Utils.valNull with false, while the integer filters pass true.
        /// </summary>
        public string VerificationRoleName_1 { get; set; }
    }
}
