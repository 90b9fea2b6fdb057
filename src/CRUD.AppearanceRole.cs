/*
 * Reads and writes AppearanceRole records, and every query here targets the WEDUC_AcademicClass
 * table. Reads come as overloads by EntryID, by ClassName and by paged filter through
 * Models.AppearanceRole.ALL. The private Post_Update and Post_Delete await
 * BusinessLogic.ValidateBeforePost and then Validate. Validate reloads the row, compares
 * SysRowVersion and may check permission between updater and creator before key and SET fragments
 * are built for Utils.K or Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<AppearanceRole>> AppearanceRole(int Entry_ID)
        {
            SqlDataReader dr;
            string tStr = "";
            // The id is formatted with the invariant culture. Validate relies on this lookup
            // returning exactly one row.
            tStr = "SELECT * FROM WEDUC_AcademicClass WHERE EntryID=" + Entry_ID.ToString(CultureInfo.InvariantCulture);
            dr = await Utils.V(tStr);
            return DTO.AppearanceRole(dr);
        }
        public static async Task<List<AppearanceRole>> AppearanceRole()
        {
            SqlDataReader dr;
            string tStr = "";
            tStr = Models.AppearanceRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            dr = await Utils.V(tStr);
            return DTO.AppearanceRole(dr);
        }
        public static async Task<List<AppearanceRole>> AppearanceRole(string Condition, string WhereCondition, int EntryID, int page, int record_perpage)
        {
            // WhereCondition is placed right after "WHERE 1=1 ", so a non-empty value has to start
            // with a connective such as AND. An EntryID of 7 ends the text with " AND W.EntryID
            // =7".
            return DTO.AppearanceRole(await Utils.V(Models.AppearanceRole.ALL(Condition, page, record_perpage) + " WHERE 1=1 " + WhereCondition + " AND W.EntryID =" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<AppearanceRole>> AppearanceRole(string ClassName)
        {
            // The 250-character limit is skipped for the text "null" in any letter case, which
            // instead selects rows whose ClassName IS NULL. Any other value is quoted through
            // SingleQuotesExceptNull.
            if (ClassName.ToLower() != "null" && ClassName.Length > 250)
            {
                throw new Exception("ClassName is too long.");
            }

            return DTO.AppearanceRole(await Utils.V("SELECT W.* FROM WEDUC_AcademicClass W WHERE ClassName" + (ClassName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(ClassName))));
        }
        public static async Task<List<AppearanceRole>> AppearanceRole(string WhereCondition, int page, int record_perpage)
        {
            return DTO.AppearanceRole(await Utils.V(Models.AppearanceRole.ALL(WhereCondition, page, record_perpage)));
        }
        public static async Task<List<AppearanceRole>> AppearanceRole(string WhereCondition, int page, int record_perpage, string SqlSuffix)
        {
            // SqlSuffix is appended raw after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(SqlSuffix)) throw new Exception("Invalid filter");
            return DTO.AppearanceRole(await Utils.V(Models.AppearanceRole.ALL(WhereCondition, page, record_perpage) + SqlSuffix));
        }

        private static async Task<AppearanceRole> Validate(AppearanceRole aAppearanceRole)
        {
            List<AppearanceRole> AppearanceRoles;
            AppearanceRoles = await AppearanceRole(aAppearanceRole.EntryID);
            // Zero rows or several rows throw, so EntryID must match exactly one record.
            if (AppearanceRoles == null || AppearanceRoles.Count != 1)
            {
                throw new Exception("Appearance role not found.");
            }
            AppearanceRole AppearanceRole_Org = AppearanceRoles[0];
            // A different SysRowVersion means the stored row changed since the caller read it, so
            // the update or delete stops here.
            if (AppearanceRole_Org.SysRowVersion != aAppearanceRole.SysRowVersion)
            {
                throw new Exception("Appearance role version is did not match with the the server. Probably it is updated by another user.");
            }
            // The permission chain runs only when both UpdatedBy and the stored CreatedBy exist
            // and differ.
            if (aAppearanceRole.UpdatedBy.HasValue && AppearanceRole_Org.CreatedBy.HasValue && AppearanceRole_Org.CreatedBy.Value != aAppearanceRole.UpdatedBy.Value)
            {
                // A Config row named 'updateAppearanceRole' for the updating user skips the
                // remaining checks.
                List<Config> configs = await DTO.Config("AND C.ConfigID=" + aAppearanceRole.UpdatedBy.Value.ToString() + " AND ConfigName='updateAppearanceRole'");
                if (configs == null || configs.Count == 0)
                {
                    // Looks up the creator under the current session's user and session values. If
                    // no active, undeleted user comes back, no exception is raised.
                    List<UserData> userdatas = await DTO.UserData("AND UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + " AND UD.UserID=" + AppearanceRole_Org.CreatedBy.Value.ToString() + " AND UD.IsDeleted=" + 0.ToString() + " AND UD.IsActive=" + 1.ToString());
                    if (userdatas != null && userdatas.Count > 0 && userdatas[0].IsActive && !userdatas[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync("SELECT ISNULL(Children,'') FROM ASSIGN_Roles_Config WHERE RolesID=" + aAppearanceRole.UpdatedBy.Value.ToString() + " AND UserID=" + AppearanceRole_Org.CreatedBy.Value.ToString() + "", false, "", "");
                        // Only the exact text "False", or a missing row, throws. A lowercase
                        // "false", or the empty string that ISNULL returns for a null Children
                        // value, lets the change through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False")
                        {
                            throw new System.Exception("Sorry, updating this Appearance Role not allowed.");
                        }
                        dt = null;
                    }
                    userdatas = null;
                }
                configs = null;
            }
            return AppearanceRole_Org;
        }
        private static async Task<int> Post_Delete(AppearanceRole AppearanceRole)
        {
            await BusinessLogic.ValidateBeforePost(AppearanceRole, MyCode.Utils.CrudAction.Delete);
            string cdt = "";
            string tStr;
            // Validate throws on a missing row or a stale version before the key is built.
            AppearanceRole org = await Validate(AppearanceRole);
            tStr = AppearanceRole.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tStr)) { tStr = "NULL"; }
            // For EntryID 12, cdt is ", EntryID=12". Substring(2) drops the leading ", ", and the
            // Replace turns any "**" into "=".
            cdt = cdt + ", EntryID=" + tStr;
            return await MyCode.Utils.M("WEDUC_AcademicClass", cdt.Substring(2).Replace("**", "="));
        }

        private static async Task<List<AppearanceRole>> Post_Update(AppearanceRole aAppearanceRole)
        {
            await BusinessLogic.ValidateBeforePost(aAppearanceRole, MyCode.Utils.CrudAction.Edit);
            string cdt = "";
            string tStr = "";
            string tbuf = "";
            string tpostedbuf = "";
            // Validate must run first, and the record it returns is the baseline for change
            // detection.
            AppearanceRole org = await Validate(aAppearanceRole);
            tStr = Utils.valNull(aAppearanceRole.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key goes into tpostedbuf and never into the SET list cdt.
            tpostedbuf = tpostedbuf + ", EntryID=" + tStr;

            tStr = Utils.valNull(aAppearanceRole.AppearanceRoleName);
            tbuf = Utils.valNull(org.AppearanceRoleName);
            // Each field joins cdt only when its formatted new text differs from the stored text.
            if (tStr != tbuf) cdt = cdt + ", AppearanceRoleName=" + tStr;

            tStr = Utils.valNull(aAppearanceRole.UpdatedBy.ToString(), true);
            tbuf = Utils.valNull(org.UpdatedBy.ToString(), true);
            if (tStr != tbuf) cdt = cdt + ", UpdatedBy=" + tStr;

            tStr = Utils.valNull(Utils.ToDateString(aAppearanceRole.UpdatedOn));
            tbuf = Utils.valNull(Utils.ToDateString(org.UpdatedOn));
            if (tStr != tbuf) cdt = cdt + ", UpdatedOn=" + tStr;

            tStr = Utils.valNull(aAppearanceRole.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tbuf = Utils.valNull(org.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tStr != tbuf) cdt = cdt + ", IsDeleted=" + tStr;

            // When nothing changed, no statement is sent and the result is null.
            if (cdt == "")
            {
                return null;
            }
            // Substring(2) drops the leading ", " from both the SET list and the key before they
            // are passed to Utils.K.
            return DTO.AppearanceRole(await Utils.K("WEDUC_AcademicClass", cdt.Substring(2), tpostedbuf.Substring(2).Replace("**", "=")));
        }
    }
}
