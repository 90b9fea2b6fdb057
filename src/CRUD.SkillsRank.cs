/*
 * Creates, updates, deletes and looks up SkillsRank rows. Each write calls
 * BusinessLogic.ValidateBeforePost, builds SQL text from fixed fragments plus formatted field
 * values, and sends it through Utils.I, Utils.K or Utils.M. Update and delete first call
 * GetForUpdate. GetForUpdate reloads the row by EntryID, requires exactly one match and an
 * unchanged SysRowVersion, and, when the editor is not the creator, walks config, session and
 * admin-flag lookups that can throw. Lookups build query text and map readers through
 * DTO.SkillsRank.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SkillsRank>> Insert(SkillsRank skillsRank)
        {
            string columns;
            string condition;
            string value;
            string values;
            string updates;
            SqlDataReader reader;
            await BusinessLogic.ValidateBeforePost(skillsRank, MyCode.Utils.CrudAction.Create);

            // columns, condition, values and updates are built in parallel. Every fragment starts
            // with a separator that is trimmed when Utils.I is called.
            columns = "";
            condition = "";
            value = "";
            values = "";
            updates = "";
            // SkillsFK and RankFK are the only fields added to condition, so that pair is the
            // match condition for Utils.I.
            value = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.SkillsFK.ToString(CultureInfo.InvariantCulture), true);
            condition += global::A.OTWB.B(2383287) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2383320);
            updates += global::A.OTWB.B(2383341) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.RankFK.ToString(CultureInfo.InvariantCulture), true);
            condition += global::A.OTWB.B(2384199) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2219949);
            updates += global::A.OTWB.B(2219966) + value;
            // The pay grade bounds go into columns, values and updates but not into the condition.
            value = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.PayGradeStartFK.ToString(CultureInfo.InvariantCulture), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2384228);
            updates += global::A.OTWB.B(2384263) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.PayGradeEndFK.ToString(CultureInfo.InvariantCulture), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2384304);
            updates += global::A.OTWB.B(2384335) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.CreatedBy.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            updates += global::A.OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(skillsRank.CreatedOn));
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            updates += global::A.OTWB.B(1492360) + value;
            // UpdatedBy and UpdatedOn both take the same fixed literal, and IsDeleted takes
            // another, instead of values from skillsRank.
            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            updates += global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            updates += global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            updates += global::A.OTWB.B(1492516) + value;
            // values and updates lose two characters, and condition loses five, for the separator
            // in front of the first entry. The Replace then swaps one fixed fragment for another
            // throughout the condition.
            reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2384372), columns.Substring(2), values.Substring(2), updates.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SkillsRank(reader);
        }

        public static async Task<List<SkillsRank>> Update(SkillsRank skillsRank)
        {
            string updates;
            string condition;
            string newValue;
            string oldValue;
            SkillsRank current;
            SkillsRank loaded;
            SqlDataReader reader;
            await BusinessLogic.ValidateBeforePost(skillsRank, MyCode.Utils.CrudAction.Edit);

            updates = "";
            condition = "";
            newValue = "";
            oldValue = "";
            // GetForUpdate throws on a missing, stale or unpermitted row. current is the stored
            // row that the fields are compared against.
            loaded = await CRUD.GetForUpdate(skillsRank);
            current = loaded;
            loaded = null;
            // EntryID goes only into the condition.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + global::A.OTWB.B(1492638) + newValue;
            // Each field is added to updates only when its formatted text differs from the stored
            // row, so an unchanged field is not written.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.SkillsFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.SkillsFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates += global::A.OTWB.B(2383341) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.RankFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.RankFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates += global::A.OTWB.B(2219966) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.PayGradeStartFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.PayGradeStartFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates += global::A.OTWB.B(2384263) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.PayGradeEndFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.PayGradeEndFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates += global::A.OTWB.B(2384335) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) updates += global::A.OTWB.B(1492412) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(skillsRank.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) updates += global::A.OTWB.B(1492464) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(skillsRank.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates += global::A.OTWB.B(1492516) + newValue;

            // If nothing changed, null is returned and no statement is sent.
            if (updates == "") return null;
            reader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2384372), updates.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SkillsRank(reader);
        }

        public static async Task<int> Delete(SkillsRank skillsRank)
        {
            string condition;
            string entryId;
            SkillsRank current;
            SkillsRank loaded;
            int deleted;

            await BusinessLogic.ValidateBeforePost(skillsRank, MyCode.Utils.CrudAction.Delete);

            condition = "";
            entryId = "";

            // GetForUpdate is run here for its checks. The delete condition uses only
            // skillsRank.EntryID.
            loaded = await CRUD.GetForUpdate(skillsRank);
            current = loaded;
            loaded = null;
            entryId = skillsRank.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) {
                entryId = global::A.OTWB.B(1525);
            }
            condition = condition + global::A.OTWB.B(1492638) + entryId;
            // The condition is the fixed EntryID fragment plus the id, trimmed by five characters.
            // The int from Utils.M is passed back unchanged.
            deleted = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2384372), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return deleted;
        }

        public static async Task<SkillsRank> GetForUpdate(SkillsRank skillsRank)
        {
            List<SkillsRank> found;
            SkillsRank current;
            List<SkillsRank> loaded;
            List<Config> configs;
            List<UserData> users;
            List<Config> loadedConfigs;
            List<UserData> loadedUsers;
            DataTable table;
            DataTable loadedTable;
            // Reload by id. Both "no rows" and "more than one row" throw below.
            loaded = await CRUD.SkillsRank(skillsRank.EntryID);
            found = loaded;
            loaded = null;
            if( found == null || !(found.Count == 1)) throw new Exception(global::A.OTWB.B(1492669));
            
            current = found[0];
            // A SysRowVersion that differs from the caller's copy means the row changed after it
            // was read, so the change is rejected.
            if(!(current.SysRowVersion == skillsRank.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));
            // The checks below run only when UpdatedBy and CreatedBy are both present and differ.
            // Otherwise current is returned directly.
            if(skillsRank.UpdatedBy != null && current.CreatedBy != null && !(current.CreatedBy.Value == skillsRank.UpdatedBy.Value) ){
                loadedConfigs = await DTO.Config(global::A.OTWB.B(14533) + skillsRank.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                configs = loadedConfigs;
                loadedConfigs = null;
                // An empty or null config list moves on to the session check. Any config entry for
                // the updating user allows the change.
                if( configs == null || configs.Count == 0 ){
                    // The session query is built from session values, with the fixed literal as
                    // the fallback for each, followed by the creator id and two 1s.
                    loadedUsers = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    users = loadedUsers;
                    loadedUsers = null;
                    // Only an active, non-deleted first user leads to the admin-flag lookup.
                    // Otherwise current is returned.
                    if( users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted ){

                        // The flag query lists the updating user and the creator, joined by the
                        // same separator used between values.
                        loadedTable = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + skillsRank.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        table = loadedTable;
                        loadedTable = null;
                        // Only the first cell of the first row decides. Null, empty, or equal to
                        // the fixed literal throws.
                        if( table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534) ){
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        table = null;
                    }
                    users = null;
                }
                configs = null;
            }
            return current;
        }
        
        
        public static async Task<List<SkillsRank>> SkillsRank()
        {
            SqlDataReader reader;
            // The default page number and page size come from Utils.
            reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SkillsRank.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.SkillsRank(reader);
        }

        public static async Task<List<SkillsRank>> SkillsRank(int entryID)
        {
            SqlDataReader reader;
            // The id is appended, formatted with the invariant culture, to a fixed query prefix.
            reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2384405) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SkillsRank(reader);
        }

        public static async Task<List<SkillsRank>> SkillsRank(string skillsFK, string rankFK)
        {
            int parsed;
            SqlDataReader reader;
            // Each key must either lowercase to the fixed literal or parse as an int. For example,
            // "12" passes while "abc" throws. The parsed number is not used.
            if (skillsFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(skillsFK, out parsed)) throw new Exception(global::A.OTWB.B(2383524));
            if (rankFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(rankFK, out parsed)) throw new Exception(global::A.OTWB.B(2384512));
            // Both keys are appended to the query as the caller passed them, joined by the same
            // fragment Insert uses for RankFK in its condition.
            reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2384585) + skillsFK + global::A.OTWB.B(2384199) + rankFK);
            return DTO.SkillsRank(reader);
        }
    }
}
