/*
 * Data access for CorrespondenceMode and Course. ValidateUpdate re-reads a stored
 * CorrespondenceMode, rejects a stale row version, and decides whether a different user may change
 * the record before returning the stored copy. The CorrespondenceMode overloads each build query
 * text, await Utils.V and map the reader through DTO.CorrespondenceMode, checking raw string
 * inputs before concatenating them. Insert validates a Course, then grows five parallel strings
 * field by field and passes them, trimmed, to Utils.I. The result is mapped by DTO.Course.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The caller's copy m is compared against the stored row, and the stored row, not m, is
        /// returned when the checks pass.
        /// </summary>
        public static async Task<CorrespondenceMode> ValidateUpdate(CorrespondenceMode m)
        {
            List<CorrespondenceMode> dbItems = await CRUD.CorrespondenceMode(m.EntryID);
            // Zero rows or more than one row for the id are both rejected before any field is
            // compared.
            if (dbItems == null || dbItems.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            CorrespondenceMode dbItem = dbItems[0];
            // A row-version mismatch means the stored row changed after m was read, so the update
            // is refused.
            if (dbItem.SysRowVersion != m.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The permission checks below run only when both ids are present and the updater is
            // not the creator. Updating one's own record, or a record with no CreatedBy, skips
            // them.
            if (m.UpdatedBy.HasValue && dbItem.CreatedBy.HasValue && dbItem.CreatedBy.Value != m.UpdatedBy.Value)
            {
                List<Config> lstTmp = await DTO.Config(global::A.OTWB.B(14533) + m.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row found for the updater grants permission at once, and the user and
                // function checks are skipped.
                if (lstTmp != null && lstTmp.Count > 0)
                    return dbItem;

                // The lookup combines the session's user id and session id with the creator's id.
                // The two trailing 1 values are formatted with ToString and appended as literal
                // text.
                List<UserData> userRow = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + dbItem.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                // If no active, non-deleted user row comes back, no check runs and the method
                // falls through to return dbItem.
                if (userRow != null && userRow.Count > 0 && userRow[0].IsActive && !userRow[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + m.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + dbItem.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // The query's first cell decides the outcome. No table, no rows, or a cell
                    // equal to the OTWB.B(1534) value all throw.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return dbItem;
        }

        public static async Task<List<CorrespondenceMode>> CorrespondenceMode()
        {
            SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CorrespondenceMode.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.CorrespondenceMode(rd);
        }

        public static async Task<List<CorrespondenceMode>> CorrespondenceMode(int entryID)
        {
            SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2610877) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CorrespondenceMode(rd);
        }

        public static async Task<List<CorrespondenceMode>> CorrespondenceMode(string name)
        {
            // Length is checked only when the lowercased name differs from the OTWB.B(1525) value.
            // For example, a 151-character name throws and a 150-character name passes.
            if (name.ToLower() != global::A.OTWB.B(1525) && name.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2610954));
            }

            SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2611094) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(name));
            return DTO.CorrespondenceMode(rd);
        }

        public static async Task<List<CorrespondenceMode>> CorrespondenceMode(string filter, int pageIndex, int pageSize)
        {
            SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CorrespondenceMode.ALL(filter, pageIndex, pageSize));
            return DTO.CorrespondenceMode(rd);
        }

        public static async Task<List<CorrespondenceMode>> CorrespondenceMode(string filter, string parentField, int parentID, int pageIndex, int pageSize)
        {
            // parentField is concatenated as raw text, so it must pass IsColumnName. parentID is
            // formatted with the invariant culture, so its digits do not depend on the current
            // culture.
            if (!IsColumnName(parentField)) throw new ArgumentException("Invalid column name.", nameof(parentField));
            SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CorrespondenceMode.ALL(filter, pageIndex, pageSize) + global::A.OTWB.B(1493668) + parentField + global::A.OTWB.B(1493675) + parentID.ToString(CultureInfo.InvariantCulture));
            return DTO.CorrespondenceMode(rd);
        }

        public static async Task<List<CorrespondenceMode>> CorrespondenceMode(string filter, int pageIndex, int pageSize, string orderBy)
        {
            // orderBy is appended verbatim after ALL, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CorrespondenceMode.ALL(filter, pageIndex, pageSize) + orderBy);
            return DTO.CorrespondenceMode(rd);
        }

        /// <summary>
        /// Runs business validation for a create before building any text, so a failed validation
        /// stops the insert.
        /// </summary>
        public static async Task<List<Course>> Insert(Course m)
        {
            await BusinessLogic.ValidateBeforePost(m, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // The strings grow in parallel: columns names each field, values holds the value,
            // updates pairs column and value, and whereClause holds the fields used in the final
            // condition argument.
            string columns = "";
            string whereClause = "";
            string value = "";
            string values = "";
            string updates = "";

            value = ErpWeb.Services.MyCode.Utils.valNull(m.CourseName);
            // Only CourseName and OrganisedBy feed whereClause, so only these two fields form the
            // last argument passed to Utils.I.
            whereClause = whereClause + global::A.OTWB.B(1723233) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1723270);
            updates = updates + global::A.OTWB.B(1723295) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(m.OrganisedBy.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + global::A.OTWB.B(2611248) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2611287);
            updates = updates + global::A.OTWB.B(2611314) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(m.TargetGroupFK.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2257705);
            updates = updates + global::A.OTWB.B(2257736) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(m.FrequencyFK.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1512729);
            updates = updates + global::A.OTWB.B(1512756) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(m.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(m.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + value;

            // The last three columns get fixed values that do not depend on m, the same fixed
            // values for every inserted row.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            updates = updates + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            updates = updates + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            updates = updates + global::A.OTWB.B(1492516) + value;

            // Every string begins with its separator, so Substring(2) and Substring(5) trim that
            // leading prefix. The final Replace swaps the joining text in the condition, as the
            // literal version in POST shows.
            SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2611347), columns.Substring(2), values.Substring(2), updates.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.Course(rd);
        }
    }
}
