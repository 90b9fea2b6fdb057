/*
 * Handles IpList and IssueType rows. IpListCheck reloads an IpList row and checks its version and
 * whether the editor may change another user's row. IssueTypeCreate, IssueTypeEdit and
 * IssueTypeDelete build text pieces and pass them to Utils.I, Utils.K and Utils.M. The IpList
 * overloads read rows by key, by a text value, by page, or by page plus a field or a filter
 * condition.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws when the key does not return exactly one row, or when SysRowVersion differs from
        /// the caller's. After that, only an edit by a user other than the stored CreatedBy goes on
        /// to the permission checks.
        /// </summary>
        public static async Task<IpList> IpListCheck(IpList item)
        {
            List<IpList> found = await IpList(item.EntryID);
            if (found == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            IpList existing = found[0];
            if (existing.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            if (item.UpdatedBy != null && existing.CreatedBy != null && existing.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A non-empty config result lets the change through at once and returns the stored
                // row.
                if (config != null && config.Count > 0)
                {
                    return existing;
                }
                else
                {
                    List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // Only an active, not deleted creator leads to the final check. Otherwise the
                    // stored row is returned without it.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);
                        // A null table, no rows, or a first cell equal to the compared text all
                        // throw.
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return existing;
        }
        /// <summary>
        /// Create grows values, columns and assignments in step, one piece per field. condition
        /// holds only the IssueTypeName entry. Before Utils.I is called, the first two characters
        /// of the three lists and the first five of condition are cut off.
        /// </summary>
        public static async Task<List<IssueType>> IssueTypeCreate(IssueType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string assignments = "";
            value = Utils.valNull(item.IssueTypeName);
            condition = condition + global::A.OTWB.B(2713367) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2713410);
            assignments = assignments + global::A.OTWB.B(2713441) + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;
            // UpdatedBy, UpdatedOn and IsDeleted get fixed values on every new row, not values
            // taken from item.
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
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(2713478), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.IssueType(reader);
        }
        /// <summary>
        /// Edit loads the stored row through ValidateUpdate, then adds an assignment to changes
        /// only for fields whose text differs. CreatedBy and CreatedOn are never compared.
        /// </summary>
        public static async Task<List<IssueType>> IssueTypeEdit(IssueType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string changes = "";
            string condition = "";
            string newValue = "";
            string oldValue = "";
            IssueType found = await ValidateUpdate(item);
            IssueType existing = found;
            newValue = Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            condition = condition + global::A.OTWB.B(1492638) + newValue;
            newValue = Utils.valNull(item.IssueTypeName);
            oldValue = Utils.valNull(existing.IssueTypeName);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(2713441) + newValue;
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492412) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492464) + newValue;
            newValue = Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492516) + newValue;
            // If nothing differs, no write is made and null is returned.
            if (changes == "") return null;
            SqlDataReader reader = await Utils.K(global::A.OTWB.B(2713478), changes.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.IssueType(reader);
        }
        /// <summary>
        /// Delete runs only ValidateUpdate before Utils.M; unlike create and edit, it does not
        /// await BusinessLogic.ValidateBeforePost first.
        /// </summary>
        public static async Task<int> IssueTypeDelete(IssueType item)
        {
            IssueType found = await ValidateUpdate(item);
            IssueType existing = found;
            string condition = global::A.OTWB.B(1492638) + Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            int result = await Utils.M(global::A.OTWB.B(2713478), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return result;
        }
        public static async Task<List<IpList>> IpList()
        {
            // Reads only the default page with no filter.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.IpList.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.IpList(reader);
        }
        public static async Task<List<IpList>> IpList(int entryID)
        {
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2713056) + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.IpList(reader);
        }
        public static async Task<List<IpList>> IpList(string value)
        {
            // value must not be null, because ToLower is called on it. Text longer than 50
            // characters throws unless its lower-case form equals the compared constant. Otherwise
            // the value is quoted through Utils.SingleQuotesExceptNull.
            if (value.ToLower() != global::A.OTWB.B(1525) && value.Length > 50) throw new Exception(global::A.OTWB.B(2713155));
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2713264) + Utils.SingleQuotesExceptNull(value));
            return DTO.IpList(reader);
        }
        public static async Task<List<IpList>> IpList(string filter, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.IpList.ALL(filter, page, pageSize));
            return DTO.IpList(reader);
        }
        public static async Task<List<IpList>> IpList(string filter, string fieldName, int fieldValue, int page, int pageSize)
        {
            // fieldName is joined into the text, so it may contain only letters, digits,
            // underscore, dot and square brackets. Null or any other character throws
            // ArgumentException. fieldValue is an int written in invariant form.
            if (fieldName == null || !System.Text.RegularExpressions.Regex.IsMatch(fieldName, @"^[A-Za-z0-9_.\[\]]+$")) throw new ArgumentException("Invalid field name.", nameof(fieldName));
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.IpList.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.IpList(reader);
        }
        public static async Task<List<IpList>> IpList(string filter, int page, int pageSize, string condition)
        {
            // The condition is appended raw, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.IpList.ALL(filter, page, pageSize) + condition);
            return DTO.IpList(reader);
        }
    }
}
