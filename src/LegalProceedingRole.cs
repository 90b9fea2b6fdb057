/*
 * Maps a legal proceeding role lookup row and builds its text forms and SQL strings, following the
 * same conventions as the party model. ToStringUrlParameters is the base for the other string
 * forms. The static builders read from the source named by SysDataSP, filtered by the session's
 * user and session IDs. LegalProceedingPartyLegalProceedingRoleFKs fetches the party rows whose
 * LegalProceedingRoleFK points at this role.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

#pragma warning disable 1591

namespace ErpWeb.Services.Models {

    [Table("tbLegalProceedingRole", Schema = "dbo")]
    public partial class LegalProceedingRole
    {
        /// <summary>
        /// EntryID is the value that party rows hold in LegalProceedingRoleFK; below 1 it is left
        /// out of the URL form.
        /// </summary>
        public int EntryID { get; set; }
        public string LegalProceedingRoleName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "LegalProceedingRole"; } }
        public string _TableName { get { return "tbLegalProceedingRole"; } }
        public string _SelectSQL { get { return "Select * from LegalProceedingRole_scw_Search"; } }
        /// <summary>
        /// Because _ModelName "LegalProceedingRole" is also part of the key
        /// "LegalProceedingRoleName", that key shrinks to "Name". For EntryID 2, name "Plaintiff",
        /// IsDeleted false and SysRowVersion 9 the result is
        /// "?EntryID=2Name=PlaintiffIsDeleted=FalseSysRowVersion=9". ToStringJson makes the same
        /// replacement.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace(_ModelName, "").Replace("page=1", "").Replace("&", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(_ModelName, "").Replace("page=1", "").Replace("'", "%27").Replace("?", "{").Replace("=", ":"); }
        /// <summary>
        /// The name is appended as is, without escaping, and is dropped when null or empty. The
        /// example above gives
        /// "?page=1&amp;EntryID=2&amp;LegalProceedingRoleName=Plaintiff&amp;IsDeleted=False&amp;SysRowVersion=9"
        /// here.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return "?page=1" + ( EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + ""  )          + ( string.IsNullOrEmpty(LegalProceedingRoleName) ? "" : "&LegalProceedingRoleName=" + LegalProceedingRoleName + "" )                                              + (  !CreatedBy.HasValue ? "" : "&CreatedBy="       + CreatedBy.ToString()     + "" )                                                              + (  !CreatedOn.HasValue ? "" : "&CreatedOn="       + CreatedOn.ToString()     + "" )                                         + (  !UpdatedBy.HasValue ? "" : "&UpdatedBy="       + UpdatedBy.ToString()     + "" )                                                              + (  !UpdatedOn.HasValue ? "" : "&UpdatedOn="       + UpdatedOn.ToString()     + "" )                                                                                           + "&IsDeleted="       + IsDeleted.ToString()                                                                                                     + "&SysRowVersion="       + SysRowVersion.ToString() +""; }
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?page=1", "").Replace("&page=1", "").Replace("&", ""); }
        /// <summary>
        /// Returns the non-deleted party rows whose LegalProceedingRoleFK equals this EntryID. It
        /// queries fresh on every call with no caching, unlike the parent getters in the party
        /// model.
        /// </summary>
        virtual public async System.Threading.Tasks.Task<ICollection<LegalProceedingParty>> LegalProceedingPartyLegalProceedingRoleFKs(string sqlFilter = "")
        {
            try
            {
                // The batch first calls UtilsDropTable on a name built from the prefix, EntryID
                // and session ID, with GetSessionValue given "1" as a second argument; for EntryID
                // 4 and session "abc" that is "tbLegalProceedingParty_LegalProceedingRole_4_abc".
                // It then runs the SELECT. sqlFilter is appended straight after "IsDeleted = 0",
                // so a caller must start it with " AND" or pass nothing.
                string sql = "UtilsDropTable " + Utils.SingleQuotes("tbLegalProceedingParty_LegalProceedingRole" + "_" + EntryID.ToString() + "_" + Utils.GetSessionValue(Sessions.SessionID, "1")) + "\r\n\r\n" + "-- GET"    + "\r\n" + "SELECT * FROM LegalProceedingParty WHERE LegalProceedingRoleFK = "                 + EntryID.ToString(CultureInfo.InvariantCulture)                                                 + " AND IsDeleted = 0" + sqlFilter     + "\r\n";
                // The whole batch, plus a trailing line break, goes to DTO.LegalProceedingParty,
                // which supplies the returned collection.
                return await DTO.LegalProceedingParty(sql + "\r\n");
            }
            catch (Exception)
            {
                // Any exception, from building the SQL or running it, yields an empty list, so
                // callers can't tell a failed query from a role with no parties.
                return new List<LegalProceedingParty>();
            }
        }

        /// <summary>
        /// Same paging query as the party model, but SysDataSP here is this class's own static, so
        /// each model's source is set separately.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND Name = " + Utils.valNull(search) + " AND PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the column that receives id.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND Name = " + Utils.valNull(search) + " AND FirstID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND Name = " + Utils.valNull(search) + " AND LastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND Name = " + Utils.valNull(search) + " AND PreviousID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND Name = " + Utils.valNull(search) + " AND NextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // Columns BusinessLogic.LegalProceedingParty-LicenseApplication.cs reads on LegalProceedingRole.
        public string _TableDisplay { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LegalProceedingRole_Search
    {
        /// <summary>
        /// Search adds a clause for EntryID_1 and EntryID_2 when they have values, and for
        /// LegalProceedingRoleName_1 when it is not null, so an empty name still adds a clause. The
        /// name goes through Utils.valNull with false, where the numbers use true.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public string LegalProceedingRoleName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string LegalProceedingRoleName_2 { get; set; }

/*< MvcSearch >*/
public string Search()      { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '"  + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '"  + Utils.GetSessionValue(Sessions.SessionID) + "'" +     (!EntryID_1.HasValue ? "" : " AND EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),                  true) )    + (!EntryID_2.HasValue ? "" : " AND EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),                  true) )  + (LegalProceedingRoleName_1 == null ? "" : " AND LegalProceedingRoleName_1 = " + Utils.valNull(LegalProceedingRoleName_1,                   false) )  ; }
/*</ MvcSearch >*/
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
