/*
 * Reads vehicle colors and vehicle conditions, and creates, updates and deletes vehicle conditions
 * by building SQL text against vVehicleCondition. Create, update and delete each call
 * BusinessLogic.ValidateBeforePost first. Update and delete then call VerifyVehicleCondition,
 * which reloads the row, requires one match with an equal SysRowVersion, and runs config, group
 * and screen lookups that may throw when the acting user is not the creator. Update sends only the
 * columns whose values differ and returns null when none do; delete keys on EntryID alone.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// column is placed directly between the ALL text and the number with nothing added, so it
        /// must bring its own connector and operator. For example, column " AND EntryID = " with
        /// value 4 yields "... AND EntryID = 4".
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleColor>> VehicleColor(string filter, string column, int value, int page, int pageSize)
        {
            return DTO.VehicleColor(await Utils.V(ErpWeb.Services.Models.VehicleColor.ALL(filter, page, pageSize) + "" + column + "" + value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// clause is appended as given once IsFilterCondition accepts it; otherwise "Invalid
        /// filter" is thrown.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleColor>> VehicleColor(string filter, int page, int pageSize, string clause)
        {
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            return DTO.VehicleColor(await Utils.V(ErpWeb.Services.Models.VehicleColor.ALL(filter, page, pageSize) + clause));
        }

        public static async System.Threading.Tasks.Task<List<VehicleCondition>> VehicleCondition() {
            return DTO.VehicleCondition(await Utils.V(ErpWeb.Services.Models.VehicleCondition.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// VerifyVehicleCondition uses this overload to reload the stored row by its id.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleCondition>> VehicleCondition(int entryId) {
            return DTO.VehicleCondition(await Utils.V("SELECT * FROM vVehicleCondition WHERE EntryID = " + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// columns, values and assignments are kept in the same order, while key holds only
        /// VehicleConditionName. Substring(2) removes the first ", " from each list, and
        /// Substring(5) removes the first " AND " from key, so " AND VehicleConditionName = ..."
        /// becomes "VehicleConditionName = ...".
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleCondition>> CreateVehicleCondition(VehicleCondition record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Create);
            var columns = "";
            var key = "";
            var value = "";
            var values = "";
            var assignments = "";
            value = Utils.valNull(record.VehicleConditionName);
            key = key + " AND VehicleConditionName = " + value;
            values = values + ", " + value;
            columns += ", VehicleConditionName";
            assignments = assignments + ", VehicleConditionName = " + value;
            value = Utils.valNull(record.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", CreatedBy";
            assignments = assignments + ", CreatedBy = " + value;
            value = Utils.valNull(Utils.ToDateString(record.CreatedOn));
            values = values + ", " + value;
            columns += ", CreatedOn";
            assignments = assignments + ", CreatedOn = " + value;
            // A new row always starts with UpdatedBy and UpdatedOn NULL and IsDeleted 0, whatever
            // those properties hold on record.
            value = "NULL";
            values = values + ", " + value;
            columns += ", UpdatedBy";
            assignments = assignments + ", UpdatedBy = " + value;
            value = "NULL";
            values = values + ", " + value;
            columns += ", UpdatedOn";
            assignments = assignments + ", UpdatedOn = " + value;
            value = "0";
            values = values + ", " + value;
            columns += ", IsDeleted";
            assignments = assignments + ", IsDeleted = " + value;
            return DTO.VehicleCondition(await Utils.I("vVehicleCondition", columns.Substring(2), values.Substring(2), assignments.Substring(2), key.Substring(5).Replace("&y=", "&EntryID=")));
        }

        /// <summary>
        /// Returns the stored row, not record. Zero or several matches throw "Invalid data record".
        /// A SysRowVersion difference means another save came first, and it also throws.
        /// </summary>
        public static async System.Threading.Tasks.Task<VehicleCondition> VerifyVehicleCondition(VehicleCondition record) {
            List<VehicleCondition> found;
            VehicleCondition current;
            List<Config> configs;
            List<UserData> users;
            DataTable screens;
            found = await VehicleCondition(record.EntryID);
            if (found == null || found.Count != 1)
                throw new Exception("Invalid data record");
            current = found[0];
            if (current.SysRowVersion != record.SysRowVersion)
                throw new Exception("Edit error, record already updated: Reload data and try again.");
            // The extra checks run only when record.UpdatedBy and the stored CreatedBy are both
            // set and differ. A config row in category 26 for the updating user returns at once.
            // Otherwise the group query for the creator runs, and only an active, undeleted first
            // result leads to the screen query, which throws when it returns no rows or an empty
            // first cell. If no such user is found, the row is returned without the screen query.
            if (record.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != record.UpdatedBy.Value)
            {
                configs = await DTO.Config("SELECT u.*, s.ScreenName FROM uConfig u INNER JOIN sScreen s ON (s.EntryID=u.EntryID) WHERE u.IsActive = 1 AND u.IsDeleted = 0 AND u.EntryID = " + record.UpdatedBy.Value.ToString() + " AND u.ConfigCategoryID = 26;");
                if (configs == null || configs.Count == 0)
                {
                    users = await DTO.UserData("WITH vGroup AS (SELECT du.UserName, uCompany.Code Company, uGroup.GroupID GroupName, uGroup.GroupID, gu.IsSelf FROM vGroup g INNER JOIN xGroupUser gu ON g.EntryID = gu.GroupID INNER JOIN xDataUser du ON (du.EntryID=gu.UserID) LEFT OUTER JOIN uCompany ON (uCompany.EntryID=du.DefaultCompanyID) LEFT OUTER JOIN uBranch ON (uBranch.EntryID=du.DefaultBranchID) LEFT OUTER JOIN uGroup ON (uGroup.EntryID=du.DefaultGroupID) WHERE (du.DefaultCompanyID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ") AND (du.UserSessionID = '" + ("" + Utils.GetSessionValue(Sessions.SessionID, "")).Replace("'", "''") + "') AND (g.ModuleID = " + current.CreatedBy.Value.ToString() + ") AND (g.ModuleObject = " + 1.ToString() + ") AND (g.ObjectID = " + 1.ToString() + ")");
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        screens = await Utils.GetDTAsync("SELECT d.UserName, m.ScreenName Module, s.ScreenName SubModule FROM sScreen m INNER JOIN sScreen s on s.EntryID=" + record.UpdatedBy.Value.ToString() + " INNER JOIN sScreen d ON d.EntryID =" + current.CreatedBy.Value.ToString() + " WHERE m.EntryID = s.ParentID", false, "", "");
                        if (screens == null || screens.Rows.Count == 0 || screens.Rows[0][0].ToString() == "")
                            throw new Exception("Invalid security settings");
                        screens = null;
                    }
                    configs = null;
                    users = null;
                }
                else return current;
            }
            return current;
        }

        /// <summary>
        /// The key is " AND EntryID=" plus the id, trimmed by Substring(5) to "EntryID=5" for id 5.
        /// VehicleConditionName, UpdatedBy, UpdatedOn and IsDeleted are compared with the stored
        /// row, and each one that differs adds ", Column = value". If only the name changed,
        /// Substring(2) leaves "VehicleConditionName = ...". CreatedBy and CreatedOn are never
        /// sent.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleCondition>> UpdateVehicleCondition(VehicleCondition record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Edit);
            var key = "";
            var changes = "";
            var oldValue = "";
            VehicleCondition verified;
            VehicleCondition current;
            string newValue = "";
            verified = await CRUD.VerifyVehicleCondition(record);
            current = verified;
            verified = null;
            newValue = record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            newValue = Utils.valNull(newValue, true);
            key = key + " AND EntryID=" + newValue;
            newValue = Utils.valNull(record.VehicleConditionName);
            oldValue = Utils.valNull(current.VehicleConditionName);
            if (newValue != oldValue) changes = changes + ", VehicleConditionName = " + newValue;
            newValue = Utils.valNull(record.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = changes + ", UpdatedBy = " + newValue + "";
            newValue = Utils.valNull(Utils.ToDateString(record.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) changes = changes + ", UpdatedOn = " + newValue + "";
            newValue = record.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture);
            newValue = Utils.valNull(newValue, true);
            oldValue = current.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture);
            oldValue = Utils.valNull(oldValue, true);
            if (newValue != oldValue) changes = changes + ", IsDeleted = " + newValue + "";
            // When nothing changed, the method returns null without calling Utils.K, so callers
            // must treat null as "no change".
            if (changes == "")
                return null;

            return DTO.VehicleCondition(await Utils.K("vVehicleCondition", changes.Substring(2), key.Substring(5).Replace("&y=", "&EntryID=")));
        }

        /// <summary>
        /// Verification runs before the key is built, so a missing row, a stale SysRowVersion or a
        /// failed rights check throws and nothing is deleted. The value from Utils.M is returned as
        /// it is.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DeleteVehicleCondition(VehicleCondition record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Delete);
            VehicleCondition verified;
            var key = "";
            VehicleCondition current;
            string id;
            int result;
            verified = await CRUD.VerifyVehicleCondition(record);
            current = verified;
            verified = null;
            id = record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
                id = "NULL";
            key = key + " AND EntryID=" + id;
            result = await Utils.M("vVehicleCondition", key.Substring(5).Replace("&y=", "&EntryID="));
            return result;
        }

    }
}
