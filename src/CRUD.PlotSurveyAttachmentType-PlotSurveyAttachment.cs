/*
 * Creates, updates and deletes plot survey attachment types and reads pages of plot survey
 * attachments. Each write first runs BusinessLogic.ValidateBeforePost; update and delete then call
 * GetPlotSurveyAttachmentTypeForUpdate, which reloads the stored row, rejects a missing or changed
 * one and may run access lookups before anything is written. Create builds column, value, update
 * and key strings field by field for Utils.I, update collects only changed values for Utils.K, and
 * delete sends just the key to Utils.M. The attachment readers run PlotSurveyAttachment.ALL text,
 * sometimes with an extra condition appended, through Utils.V and map it with
 * DTO.PlotSurveyAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
        public async static System.Threading.Tasks.Task<List<PlotSurveyAttachmentType>> CreatePlotSurveyAttachmentType(Models.PlotSurveyAttachmentType item)
        {
            string columns = "";
            string keys = "";
            string value = "";
            string values = "";
            string updates = "";
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Create);
            columns = "";
            keys = "";
            value = "";
            values = "";
            updates = "";
            // Only the name adds to keys; every field adds one piece each to values, columns and
            // updates, in the same order.
            value = valNull(item.PlotSurveyAttachmentTypeName);
            keys = keys + "\'\'\'" + value;
            values = values + "," + value;
            columns = columns + "\'\'\'\'\'";
            updates = updates + "\'\'\'" + value;
            value = valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + "," + value;
            columns = columns + "\'\'\'\'\'";
            updates = updates + "\'\'\'" + value;
            value = valNull(item.CreatedBy.ToString(), true);
            values = values + "," + value;
            columns = columns + "\'\'\'\'\'";
            updates = updates + "\'\'\'" + value;
            value = valNull(ToDateString(item.CreatedOn));
            values = values + "," + value;
            columns = columns + "\'\'\'\'\'";
            updates = updates + "\'\'\'" + value;
            // The last three fields get fixed values, NULL, NULL and 0, instead of values from
            // item.
            value = "NULL";
            values = values + "," + value;
            columns = columns + "\'\'\'\'\'";
            updates = updates + "\'\'\'" + value;
            value = "NULL";
            values = values + "," + value;
            columns = columns + "\'\'\'\'\'";
            updates = updates + "\'\'\'" + value;
            value = "0";
            values = values + "," + value;
            columns = columns + "\'\'\'\'\'";
            updates = updates + "\'\'\'" + value;
            // The four strings are trimmed and passed to Utils.I with the table name, and the
            // returned reader is mapped into the result list.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I("PlotSurveyAttachmentType", columns.Substring(2), values.Substring(2), updates.Substring(2), keys.Substring(5).Replace("\'\'\'\'\'", "NULL"));
            return DTO.PlotSurveyAttachmentType(reader);
        }

        public async static System.Threading.Tasks.Task<List<PlotSurveyAttachmentType>> UpdatePlotSurveyAttachmentType(Models.PlotSurveyAttachmentType item)
        {
            string updates = "";
            string keys = "";
            string value = "";
            string oldValue = "";
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Edit);
            updates = "";
            keys = "";
            value = "";
            oldValue = "";
            // Runs before the comparisons: it throws on a missing, stale or refused row, and its
            // result is the baseline for spotting changes.
            PlotSurveyAttachmentType current = await CRUD.GetPlotSurveyAttachmentTypeForUpdate(item);
            // The key goes into keys, never into updates, so it does not count as a change.
            value = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + "\'\'\'" + value;
            // Each field is formatted the same way for item and the stored row, and only a
            // differing pair appends item's value to updates.
            value = valNull(item.PlotSurveyAttachmentTypeName);
            oldValue = valNull(current.PlotSurveyAttachmentTypeName);
            if (value != oldValue)
                updates = updates + "\'\'\'" + value;
            value = valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue)
                updates = updates + "\'\'\'" + value;
            value = valNull(item.UpdatedBy.ToString(), true);
            oldValue = valNull(current.UpdatedBy.ToString(), true);
            if (value != oldValue)
                updates = updates + "\'\'\'" + value;
            // Dates compare as ToDateString text, so values that format alike count as unchanged.
            value = valNull(ToDateString(item.UpdatedOn));
            oldValue = valNull(ToDateString(current.UpdatedOn));
            if (value != oldValue)
                updates = updates + "\'\'\'" + value;
            value = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue)
                updates = updates + "\'\'\'" + value;
            // When nothing differs, Utils.K is not called and null is returned, so callers must
            // handle null as well as a list.
            if (updates == "")
                return null;
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K("PlotSurveyAttachmentType", updates.Substring(2), keys.Substring(5).Replace("\'\'\'\'\'", "NULL"));
            return DTO.PlotSurveyAttachmentType(reader);
        }

        public async static System.Threading.Tasks.Task<int> DeletePlotSurveyAttachmentType(Models.PlotSurveyAttachmentType item)
        {
            string keys = "";
            string value = "";
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Delete);
            keys = "";
            value = "";
            // Called for its checks, which throw before the delete on a missing row, a changed
            // SysRowVersion or refused access.
            PlotSurveyAttachmentType current = await CRUD.GetPlotSurveyAttachmentTypeForUpdate(item);
            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty key text is sent as NULL.
            if (string.IsNullOrEmpty(value))
                value = "NULL";
            keys = keys + "\'\'\'" + value;
            return await ErpWeb.Services.MyCode.Utils.M("PlotSurveyAttachmentType", keys.Substring(5).Replace("\'\'\'\'\'", "NULL"));
        }

        public async static System.Threading.Tasks.Task<List<PlotSurveyAttachment>> SearchPlotSurveyAttachments(string orderBy, string field, int value, int page, int pageSize)
        {
            // The field name, a percent sign and value in invariant format are appended straight
            // after the ALL text.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.PlotSurveyAttachment.ALL(orderBy, page, pageSize) + field + "%" + value.ToString((IFormatProvider)CultureInfo.InvariantCulture));
            return DTO.PlotSurveyAttachment(reader);
        }

        public async static System.Threading.Tasks.Task<List<PlotSurveyAttachment>> FilterPlotSurveyAttachments(string orderBy, int page, int pageSize, string filter)
        {
            // The filter is appended unchanged after the ALL text, and only once IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.PlotSurveyAttachment.ALL(orderBy, page, pageSize) + filter);
            return DTO.PlotSurveyAttachment(reader);
        }

        public async static System.Threading.Tasks.Task<List<PlotSurveyAttachment>> GetPlotSurveyAttachments(string orderBy, int page, int pageSize)
        {
            // No condition is added, so this returns the page that ALL alone selects for the given
            // order and paging.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.PlotSurveyAttachment.ALL(orderBy, page, pageSize));
            return DTO.PlotSurveyAttachment(reader);
        }

        public async static System.Threading.Tasks.Task<PlotSurveyAttachmentType> GetPlotSurveyAttachmentTypeForUpdate(Models.PlotSurveyAttachmentType item)
        {
            // Exactly one row must match EntryID; zero or several rows both throw the not-found
            // message.
            List<PlotSurveyAttachmentType> list = await CRUD.GetPlotSurveyAttachmentTypeById(item.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("PlotSurveyAttachmentType not found");
            PlotSurveyAttachmentType current = list[0];
            // The row version is checked before any access query, so a stale copy fails first,
            // even for an editor who would be refused.
            if (current.SysRowVersion != item.SysRowVersion)
                throw new Exception("Another user has updated this info. Please refresh your data first.");
            // The access checks run only when both ids are present and differ; otherwise the
            // stored row is returned at once.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // Any non-empty branch result allows the change with no further query.
                List<Config> branches = await DTO.Config("SELECT u.BranchID FROM _myUser u INNER JOIN _myUserBranch ub ON u.BranchID = ub.BranchID WHERE u.EntryID = " + item.UpdatedBy.Value.ToString() + " AND ub.UserID = u.EntryID");
                if (branches != null && branches.Count > 0)
                    return current;
                // The user query uses the session user id and session id, with NULL for a missing
                // session value, plus the creator id and fixed flags of 1.
                string sql = "SELECT " + "u.IsActive, u.IsDeleted, u.CanUpdate, u.CanDelete" + " FROM _myUser u WHERE u.EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND " + "u.EntryID IN (SELECT UserID FROM _myAuthSession WHERE EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + ")" + " AND " + "u.EntryID IN (SELECT UserID FROM _myUserRole WHERE RoleID = " + current.CreatedBy.Value.ToString() + ")" + " AND u.IsActive = " + 1.ToString() + " AND u.CanUpdate = " + 1.ToString();
                List<UserData> users = await DTO.UserData(sql);
                // If no active, non-deleted user row comes back, the area check is skipped and the
                // stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    string accessSql = "SELECT dbo.fnMy_HasAccessToArea(" + item.UpdatedBy.Value.ToString() + "," + current.CreatedBy.Value.ToString() + ",DEFAULT);";
                    DataTable access = await ErpWeb.Services.MyCode.Utils.GetDTAsync(accessSql, false, "", "");
                    // Refuses when the function call gives no table, no rows, or a first cell
                    // reading 0.
                    if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == "0")
                        throw new Exception("You do not have access to update");
                }
            }
            return current;
        }
	}
}
