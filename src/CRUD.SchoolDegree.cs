/*
 * Reads, creates, edits and deletes SchoolDegree rows by building command text and column and
 * value lists as strings, passing them to V, I, K or M, and mapping the result through
 * DTO.SchoolDegree. Every write first runs BusinessLogic.ValidateBeforePost. Edit and Delete then
 * call BeforePopulate, which reloads the stored row by EntryID, rejects a stale SysRowVersion, and
 * checks the reporting hierarchy when the updating user is not the creator. Each list item starts
 * with a comma, and Substring(1) drops the first one just before the call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Default listing: SchoolDegree.ALL is given an empty search and the default page number
        /// and page size from Utils.
        /// </summary>
        public static async Task<List<SchoolDegree>> SchoolDegree()
        { var r = await V(Models.SchoolDegree.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)); return DTO.SchoolDegree(r); }
        public static async Task<List<SchoolDegree>> SchoolDegree(string SearchID, int Page, int PageSize)
        { var r = await V(Models.SchoolDegree.ALL(SearchID, Page, PageSize)); return DTO.SchoolDegree(r); }
        /// <summary>
        /// EntryID is formatted with the invariant culture, so the digits in the exec text don't
        /// depend on the server's culture.
        /// </summary>
        public static async Task<List<SchoolDegree>> SchoolDegree(int EntryID)
        {
            var r = await V("exec SP_SchoolDegree @EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolDegree(r);
        }

        #region Post
        /// <summary>
        /// Builds four strings in step. v holds the column names, val holds the values in the same
        /// order, upd_val holds column=value pairs, and ins_val holds only DegreeName=value. On
        /// create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0, whatever
        /// the entity holds.
        /// </summary>
        public static async Task<List<SchoolDegree>> Create(SchoolDegree Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, CrudAction.Create);
            string v = "", fld = "", val = "", upd_val = "", ins_val = "";

            fld = valNull(Entity.DegreeName); ins_val += ",DegreeName=" + fld; val += "," + fld; v += ",DegreeName"; upd_val += ",DegreeName=" + fld;
            fld = valNull(Entity.CreatedBy.ToString(), true); val += "," + fld; v += ",CreatedBy"; upd_val += ",CreatedBy=" + fld;
            fld = valNull(Entity.CreatedOn.ToDateString()); val += "," + fld; v += ",CreatedOn"; upd_val += ",CreatedOn=" + fld;
            fld = "null"; val += "," + fld; v += ",UpdatedBy"; upd_val += ",UpdatedBy=" + fld;
            fld = "null"; val += "," + fld; v += ",UpdatedOn"; upd_val += ",UpdatedOn=" + fld;
            fld = "0"; val += "," + fld; v += ",IsDeleted"; upd_val += ",IsDeleted=" + fld;

            // Only ins_val has each quoted 'null' replaced by the bare word null; the other three
            // strings are passed as built.
            var obj = await I("tbSchoolDegree", v.Substring(1), val.Substring(1), upd_val.Substring(1), ins_val.Substring(1).Replace("'null'", "null"));
            return DTO.SchoolDegree(obj);
        }

        /// <summary>
        /// eb is the stored row from BeforePopulate, and each column is added to val only when its
        /// formatted new text differs from the stored one. CreatedBy and CreatedOn are never part
        /// of an edit.
        /// </summary>
        public static async Task<List<SchoolDegree>> Edit(SchoolDegree Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, CrudAction.Edit);
            // BeforePopulate throws when the row is missing, the SysRowVersion is stale or the
            // hierarchy check fails, so nothing below runs in those cases.
            string v = "", fld = "", val = "", fld1 = ""; SchoolDegree e = await BeforePopulate(Entity);
            SchoolDegree eb; eb = e; e = null;
            // v becomes the key condition EntryID=value, which is passed to K apart from the
            // changed pairs.
            fld = Entity.EntryID.ToString(CultureInfo.InvariantCulture); fld = valNull(fld, true); v += ",EntryID=" + fld;
            fld = valNull(Entity.DegreeName); fld1 = valNull(eb.DegreeName); if (fld != fld1) val += ",DegreeName=" + fld;
            fld = valNull(Entity.UpdatedBy.ToString(), true); fld1 = valNull(eb.UpdatedBy.ToString(), true); if (fld != fld1) val += ",UpdatedBy=" + fld;
            fld = valNull(Entity.UpdatedOn.ToDateString()); fld1 = valNull(eb.UpdatedOn.ToDateString()); if (fld != fld1) val += ",UpdatedOn=" + fld;
            // Both sides go through the same formatting, so only a real change in value adds an
            // IsDeleted pair.
            fld = Entity.IsDeleted.ToString(CultureInfo.InvariantCulture); fld = valNull(fld, true); fld1 = eb.IsDeleted.ToString(CultureInfo.InvariantCulture); fld1 = valNull(fld1, true); if (fld != fld1) val += ",IsDeleted=" + fld;
            // When nothing changed, the method returns null rather than an empty list and makes no
            // write, so callers must check for null.
            if (val == "") return null;
            var obj = await K("tbSchoolDegree", val.Substring(1), v.Substring(1).Replace("'null'", "null"));
            return DTO.SchoolDegree(obj);
        }


        /// <summary>
        /// Runs the same validation and BeforePopulate checks as Edit, then passes only
        /// EntryID=value to M and returns M's int result.
        /// </summary>
        public static async Task<int> Delete(SchoolDegree Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, CrudAction.Delete); string v = "", fld = ""; SchoolDegree e = await BeforePopulate(Entity); e = null;
            fld = Entity.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(fld)) fld = "null"; v += ",EntryID=" + fld;
            return await M("tbSchoolDegree", v.Substring(1).Replace("'null'", "null"));
        }

        #endregion


        /// <summary>
        /// Requires exactly one stored row for Entity.EntryID and a SysRowVersion equal to the
        /// incoming one. A caller working from an outdated copy is therefore refused with "Another
        /// user updated". Returns the stored row, which Edit uses as the baseline.
        /// </summary>
        private static async Task<SchoolDegree> BeforePopulate(SchoolDegree Entity)
        {
            var entity_exist = await SchoolDegree(Entity.EntryID);
            if (entity_exist == null || entity_exist.Count != 1) throw new Exception("Entity not found");
            var entity = entity_exist[0];
            if (entity.SysRowVersion != Entity.SysRowVersion) throw new Exception("Another user updated");

            // The permission checks run only when the incoming UpdatedBy and the stored CreatedBy
            // are both set and differ, so a creator editing their own row skips them.
            if (Entity.UpdatedBy.HasValue && entity.CreatedBy.HasValue && entity.CreatedBy.Value != Entity.UpdatedBy.Value)
            {
                var create_by = await DTO.Config("^Config~UserName~EntryID~" + Entity.UpdatedBy.Value.ToString() + "$");
                // A Config match for the updating user returns the stored row at once, without the
                // hierarchy query.
                if (create_by != null && create_by.Count > 0) return entity;
                var get_data = await DTO.UserData("^UserData~EntryID,IsActive,IsDeleted,CreatedUser,CreatedPersonName,CreatedSectionName,CreatedDesignation,CreatedOn~" + Sessions.UserEntryID.GetSessionValue("null") + "~" + Sessions.SessionID.GetSessionValue("null") + "~1~0~select * from dbo.TF_UserReportingHierarchy('" + entity.CreatedBy.Value.ToString() + "','" + 1.ToString() + "','" + 1.ToString());
                // The hierarchy is queried only when the UserData lookup gives an active, not
                // deleted first row; otherwise the stored row is returned without it.
                if (get_data != null && get_data.Count > 0 && get_data[0].IsActive && !get_data[0].IsDeleted)
                {
                    var uii = await GetDTAsync("select * from dbo.TF_UserReportingHierarchy('" + Entity.UpdatedBy.Value.ToString() + "," + entity.CreatedBy.Value.ToString() + "','1')");
                    // A null or empty table, or a first cell of "0", refuses the edit or delete.
                    if (uii == null || uii.Rows.Count == 0 || uii.Rows[0][0].ToString() == "0")
                    { throw new Exception("You are not authorized to edit this row."); } uii = null;
                }
                create_by = null;
                get_data = null;
            }
            return entity;
        }

        public static async Task<List<SchoolDegree>> SchoolDegree(string Search)
        {
            if (Search.ToLower() != "null" && Search.Length > 250) throw new Exception("Invalid Search string");
            var r = await V("exec SP_SchoolDegree @Search=" + SingleQuotesExceptNull(Search));
            return DTO.SchoolDegree(r);
        }
    }
}
