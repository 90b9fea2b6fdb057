/*
 * Reads, creates, edits and deletes probate roles and reads probate relatives. Each method builds
 * query text for the Utils methods V, I, K and M, and DTO turns the result into a model list. Edit
 * and delete both go through Original, which reloads the stored role and insists on exactly one
 * row with an unchanged SysRowVersion. Original may also refuse an updater who is not the role's
 * creator. Create and edit collect separator-prefixed fragments and trim the first separator with
 * Substring. The relatives reads extend the text from ProbateRelatives.ALL with a checked column
 * or filter.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ProbateRole>> ProbateRole()
        {
            System.Data.SqlClient.SqlDataReader res;
            res = await Utils.V(ErpWeb.Services.Models.ProbateRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.ProbateRole(res);
        }
    
        public static async Task<List<ProbateRole>> ProbateRole(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader res;
            // The query reuses ALL with a ProbateRoleID condition as its search argument and a
            // fixed page 1 of 25 rows. Original throws unless this yields exactly one row.
            res = await Utils.V(ErpWeb.Services.Models.ProbateRole.ALL(@"ProbateRoleID = " + EntryID.ToString(CultureInfo.InvariantCulture), 1, 25));
                return DTO.ProbateRole(res);
        }

        public static async Task<List<ProbateRole>> Create(ProbateRole item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            // columns, values, assignments and condition grow in step. Each fragment begins with a
            // separator, and Substring(2) or Substring(5) later removes the leading characters of
            // the first one.
            string assignments = "";

            value = Utils.valNull(item.ProbateRoleName);
            // Only the role name feeds the condition, so it is the single match column passed to
            // I.
            condition = condition + global::A.OTWB.B(2401716) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2401763);
            assignments = assignments + global::A.OTWB.B(2401798) + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;

            // The last three columns take fixed values, not the item's: the first two share one
            // value and the third has another. A new role therefore never carries the caller's
            // update or deletion fields.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + value;

            System.Data.SqlClient.SqlDataReader res;
            res = await Utils.I(global::A.OTWB.B(2401839), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.ProbateRole(res);
        }

        public static async Task<List<ProbateRole>> Edit(ProbateRole item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string assignments = "";
            string condition = "";
            string value = "";
            string oldValue = "";

            // Original must run first, so a missing row, a stale SysRowVersion or a refused
            // updater throws before any assignment is built.
            ProbateRole original = await Original(item);

            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only forms the condition and is never compared or assigned.
            condition = condition + global::A.OTWB.B(1492638) + value;

            value = Utils.valNull(item.ProbateRoleName);
            oldValue = Utils.valNull(original.ProbateRoleName);
            // Each column is added only when its valNull text differs from the stored row's. Dates
            // go through ToDateString on both sides, so equal formatted strings count as
            // unchanged.
            if (value != oldValue) assignments = assignments + global::A.OTWB.B(2401798) + value;

            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (value != oldValue) assignments = assignments + global::A.OTWB.B(1492412) + value;

            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (value != oldValue) assignments = assignments + global::A.OTWB.B(1492464) + value;

            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) assignments = assignments + global::A.OTWB.B(1492516) + value;

            // If no column differs, nothing is written and the caller gets null instead of an
            // empty list.
            if (assignments == "")
                return null;

            System.Data.SqlClient.SqlDataReader res;
            res = await Utils.K(global::A.OTWB.B(2401839), assignments.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.ProbateRole(res);
        }

        public static async Task<int> Delete(ProbateRole item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string condition = "";
            string value = "";

            // The returned row is not kept; the call is made for its checks, which throw before M
            // runs.
            await Original(item);

            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
                value = global::A.OTWB.B(1525);
            condition = condition + global::A.OTWB.B(1492638) + value;

            return await Utils.M(global::A.OTWB.B(2401839), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Loads the role by EntryID and throws unless exactly one row comes back and its
        /// SysRowVersion equals the item's. If updater and creator are both known and differ, a
        /// non-empty config lookup for the updater returns at once. Otherwise the creator's user
        /// record is looked up with the session's user and session ids. Only when its first row is
        /// active and not deleted does a further query run, which throws on no rows or a first cell
        /// equal to the fixed value. Every other path returns the stored row.
        /// </summary>
        private static async Task<ProbateRole> Original(ProbateRole item)
        {
            List<ProbateRole> list = await ProbateRole(item.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            ProbateRole original = list[0];
            if (original.SysRowVersion != item.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            if (item.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                    return original;

                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // An empty user list, or a first user that is inactive or deleted, skips the query
                // and lets the change through.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return original;
        }

        public static async Task<List<ProbateRelatives>> ProbateRelatives(string sort, int jp, int i)
        {
            System.Data.SqlClient.SqlDataReader res;
            res = await Utils.V(ErpWeb.Services.Models.ProbateRelatives.ALL(sort, jp, i));
                return DTO.ProbateRelatives(res);
        }

        public static async Task<List<ProbateRelatives>> ProbateRelatives(string sort, string field, int value, int jp, int i)
        {
            // field must pass IsColumnName. The int is then written in invariant form between two
            // fixed fragments after ALL's text.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            System.Data.SqlClient.SqlDataReader res;
            res = await Utils.V(ErpWeb.Services.Models.ProbateRelatives.ALL(sort, jp, i) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateRelatives(res);
        }

        public static async Task<List<ProbateRelatives>> ProbateRelatives(string sort, int jp, int i, string filter)
        {
            // filter must pass IsFilterCondition and is appended with nothing between it and ALL's
            // text.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader res;
            res = await Utils.V(ErpWeb.Services.Models.ProbateRelatives.ALL(sort, jp, i) + filter);
            return DTO.ProbateRelatives(res);
        }
    }
}
