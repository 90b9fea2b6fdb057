/*
 * Reads and edits VehicleOwnershipChangeProcessing rows by building SQL text against one view and
 * mapping the rows through DTO.VehicleOwnershipChangeProcessing. Every read goes through Utils.V.
 * Post and delete keep a fixed order: BusinessLogic.ValidateBeforePost first, then
 * GetCurrentVehicleOwnershipChangeProcessing, which reloads the stored row by EntryID, checks its
 * SysRowVersion and checks the right to edit another user's record. Post then sends only the
 * columns whose SQL text differs from the stored row. Both post and delete name the same modify
 * procedure.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VehicleOwnershipChangeProcessing>> VehicleOwnershipChangeProcessing()
        {
            // Uses an empty filter with the default page number and size, so the result is one
            // page and may not hold every row.
            return DTO.VehicleOwnershipChangeProcessing(await Utils.V(Models.VehicleOwnershipChangeProcessing.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<VehicleOwnershipChangeProcessing>> VehicleOwnershipChangeProcessing(int pEntryID)
        {
            // EntryID is formatted with the invariant culture so the number has no group
            // separators. GetCurrentVehicleOwnershipChangeProcessing relies on this query
            // returning exactly one row.
            return DTO.VehicleOwnershipChangeProcessing(await Utils.V("SELECT * FROM [disErpWeb_VehicleOwnershipChangeProcessingView_BL27_1_2] WHERE [EntryID]=" + pEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<VehicleOwnershipChangeProcessing>> VehicleOwnershipChangeProcessing(string pVehicleOwnershipChangeProcessingFKs, string pVehicleOwnershipChangeProcessingActionFKs, string pActionBys, string pDateStarteds)
        {
            // Each text argument is either the word null in any case, which means match IS NULL,
            // or it must parse as an int: "NULL" and "12" pass, "1.5" throws. A null reference, as
            // opposed to the text null, makes ToLower throw.
            if (pVehicleOwnershipChangeProcessingFKs.ToLower() != "null" && !int.TryParse(pVehicleOwnershipChangeProcessingFKs, out _)) { throw new Exception("Invalid VehicleOwnershipChangeProcessingFK value."); }
            if (pVehicleOwnershipChangeProcessingActionFKs.ToLower() != "null" && !int.TryParse(pVehicleOwnershipChangeProcessingActionFKs, out _)) { throw new Exception("Invalid VehicleOwnershipChangeProcessingActionFK value."); }
            if (pActionBys.ToLower() != "null" && !int.TryParse(pActionBys, out _)) { throw new Exception("Invalid ActionBy value."); }
            DateTime dateStarted = default(DateTime);
            bool dateStartedIsNull = pDateStarteds.ToLower() == "null";
            // DateTime.TryParse uses the current thread culture, so which date texts it accepts
            // depends on that culture.
            if (!dateStartedIsNull && !DateTime.TryParse(pDateStarteds, out dateStarted)) { throw new Exception("Invalid DateStarted value."); }
            // A parsed date is re-rendered as a quoted literal in the fixed
            // yyyy-MM-ddTHH:mm:ss.fff form, so the SQL text does not depend on how the caller
            // wrote the date.
            string dateStartedValue = dateStartedIsNull ? pDateStarteds : "'" + dateStarted.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            // All four conditions are joined with AND, so a row must match every one. For example
            // ("5","null","7","null") gives [VehicleOwnershipChangeProcessingFK]=5 AND
            // [VehicleOwnershipChangeProcessingActionFK] IS NULL AND [ActionBy]=7 AND
            // [DateStarted] IS NULL.
            return DTO.VehicleOwnershipChangeProcessing(await Utils.V("SELECT * FROM [disErpWeb_VehicleOwnershipChangeProcessingView_BL27_1_2] WHERE [VehicleOwnershipChangeProcessingFK]" + (pVehicleOwnershipChangeProcessingFKs.ToLower() == "null" ? " IS NULL" : "=" + pVehicleOwnershipChangeProcessingFKs) + " AND [VehicleOwnershipChangeProcessingActionFK]" + (pVehicleOwnershipChangeProcessingActionFKs.ToLower() == "null" ? " IS NULL" : "=" + pVehicleOwnershipChangeProcessingActionFKs) + " AND [ActionBy]" + (pActionBys.ToLower() == "null" ? " IS NULL" : "=" + pActionBys) + " AND [DateStarted]" + (dateStartedIsNull ? " IS NULL" : "=" + dateStartedValue)));
        }

        public static async Task<List<VehicleOwnershipChangeProcessing>> VehicleOwnershipChangeProcessing(string pFilter, int pPageIndex, int pPageSize)
        {
            return DTO.VehicleOwnershipChangeProcessing(await Utils.V(Models.VehicleOwnershipChangeProcessing.ALL(pFilter, pPageIndex, pPageSize)));
        }

        public static async Task<List<VehicleOwnershipChangeProcessing>> VehicleOwnershipChangeProcessing(string pFilter, string pSortByColumnName, int pSortByDirection, int pPageIndex, int pPageSize)
        {
            // The sort column may hold only ASCII letters, digits, underscore, square brackets and
            // dots. An empty or null column skips the check. The direction integer is appended as
            // is after the column name.
            if (!string.IsNullOrEmpty(pSortByColumnName) && !Regex.IsMatch(pSortByColumnName, @"^[A-Za-z0-9_\[\]\.]+$")) { throw new Exception("Invalid sort column."); }
            return DTO.VehicleOwnershipChangeProcessing(await Utils.V(Models.VehicleOwnershipChangeProcessing.ALL(pFilter, pPageIndex, pPageSize) + " ORDER BY " + pSortByColumnName + " " + pSortByDirection.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Returns the stored row only after three checks pass: it exists, it has not changed since
        /// the caller loaded it, and the updater may edit it.
        /// </summary>
        private static async Task<VehicleOwnershipChangeProcessing> GetCurrentVehicleOwnershipChangeProcessing(VehicleOwnershipChangeProcessing pVehicleOwnershipChangeProcessing)
        {
            List<VehicleOwnershipChangeProcessing> list = await VehicleOwnershipChangeProcessing(pVehicleOwnershipChangeProcessing.EntryID);
            // Zero rows and more than one row are both treated as not found.
            if (list == null || list.Count != 1) throw new Exception("The record was not found.");
            VehicleOwnershipChangeProcessing current = list[0];
            // A different SysRowVersion means the row was written after the caller read it, so the
            // edit is refused rather than overwriting that change.
            if (!(current.SysRowVersion == pVehicleOwnershipChangeProcessing.SysRowVersion)) throw new Exception("The record was changed by another user.");
            // The permission checks run only when both UpdatedBy and CreatedBy are known and
            // differ. If either is missing, or a user edits their own row, no check runs.
            if (pVehicleOwnershipChangeProcessing.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != pVehicleOwnershipChangeProcessing.UpdatedBy.Value)
            {
                // A Config row for the updater with EditOthersRecords=1 grants the edit at once,
                // before the creator is looked at.
                List<Config> config = await DTO.Config("SELECT * FROM [Config] WHERE [UserEntryID]=" + pVehicleOwnershipChangeProcessing.UpdatedBy.Value.ToString() + " AND [EditOthersRecords]=1");
                if (config != null && config.Count > 0) return current;
                // Session values default to the text null when absent. Single quotes in the
                // session ID are doubled so the ID stays inside its quoted literal.
                List<UserData> creator = await DTO.UserData("EXEC [UserDataGet] @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @pSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null").ToString().Replace("'", "''") + "', @pEntryID=" + current.CreatedBy.Value.ToString() + ", @pPageIndex=" + 1.ToString() + ", @pPageSize=" + 1.ToString());
                // If the creator is not found, is inactive or is deleted, dbo.CanEditRecordsOf is
                // not consulted and the edit is allowed.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    // dbo.CanEditRecordsOf takes the updater and the creator. No row, or a first
                    // cell of "0", means the edit is denied.
                    DataTable permission = await Utils.GetDTAsync("SELECT dbo.CanEditRecordsOf(" + pVehicleOwnershipChangeProcessing.UpdatedBy.Value.ToString() + "," + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }
            return current;
        }

        public static async Task<List<VehicleOwnershipChangeProcessing>> PostVehicleOwnershipChangeProcessing(VehicleOwnershipChangeProcessing pVehicleOwnershipChangeProcessing)
        {
            await BusinessLogic.ValidateBeforePost(pVehicleOwnershipChangeProcessing, Utils.CrudAction.Edit);
            // sql collects changed columns as ",[Column]:value" pairs. sqlBody holds the key that
            // identifies the row.
            string sql = "", sqlBody = "", lvalue = "", rvalue = "";
            VehicleOwnershipChangeProcessing current = await GetCurrentVehicleOwnershipChangeProcessing(pVehicleOwnershipChangeProcessing);
            // EntryID always goes into sqlBody as the key and is never compared, so it cannot be
            // changed through this method.
            lvalue = Utils.valNull(pVehicleOwnershipChangeProcessing.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlBody += ",[EntryID]=" + lvalue;
            // Each field is rendered through the same Utils.valNull call for the new and the
            // stored value, so the comparison is made on the SQL text that would be sent. Only a
            // column whose text differs is appended.
            lvalue = Utils.valNull(pVehicleOwnershipChangeProcessing.VehicleOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            rvalue = Utils.valNull(current.VehicleOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            if (lvalue != rvalue) sql += ",[VehicleOwnershipChangeFK]:" + lvalue;
            lvalue = Utils.valNull(pVehicleOwnershipChangeProcessing.VehicleOwnershipChangeProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            rvalue = Utils.valNull(current.VehicleOwnershipChangeProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (lvalue != rvalue) sql += ",[VehicleOwnershipChangeProcessingActionFK]:" + lvalue;
            lvalue = Utils.valNull(pVehicleOwnershipChangeProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            rvalue = Utils.valNull(current.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (lvalue != rvalue) sql += ",[ActionBy]:" + lvalue;
            // Dates are compared after Utils.ToDateString, the same form that is sent to the
            // procedure.
            lvalue = Utils.valNull(Utils.ToDateString(pVehicleOwnershipChangeProcessing.DateStarted));
            rvalue = Utils.valNull(Utils.ToDateString(current.DateStarted));
            if (lvalue != rvalue) sql += ",[DateStarted]:" + lvalue;
            lvalue = Utils.valNull(Utils.ToDateString(pVehicleOwnershipChangeProcessing.DateCompleted));
            rvalue = Utils.valNull(Utils.ToDateString(current.DateCompleted));
            if (lvalue != rvalue) sql += ",[DateCompleted]:" + lvalue;
            lvalue = Utils.valNull(pVehicleOwnershipChangeProcessing.Notes);
            rvalue = Utils.valNull(current.Notes);
            if (lvalue != rvalue) sql += ",[Notes]:" + lvalue;
            // UpdatedBy and UpdatedOn are sent only if the caller changed them, so the caller must
            // set them for the audit columns to change.
            lvalue = Utils.valNull(pVehicleOwnershipChangeProcessing.UpdatedBy.ToString(), true);
            rvalue = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (lvalue != rvalue) sql += ",[UpdatedBy]:" + lvalue;
            lvalue = Utils.valNull(Utils.ToDateString(pVehicleOwnershipChangeProcessing.UpdatedOn));
            rvalue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (lvalue != rvalue) sql += ",[UpdatedOn]:" + lvalue;
            lvalue = Utils.valNull(pVehicleOwnershipChangeProcessing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            rvalue = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (lvalue != rvalue) sql += ",[IsDeleted]:" + lvalue;
            // When nothing differs, the method returns null without writing. Otherwise
            // Substring(1) drops the leading comma, and quotes in the key text are doubled.
            return sql == ""
                ? null
                : DTO.VehicleOwnershipChangeProcessing(await Utils.K("disErpWeb_VehicleOwnershipChangeProcessingModify_BL27", sql.Substring(1), sqlBody.Substring(1).Replace("'", "''")));
        }

        public static async Task<int> DeleteVehicleOwnershipChangeProcessing(VehicleOwnershipChangeProcessing pVehicleOwnershipChangeProcessing)
        {
            // Validation runs with the Delete action before the stored row is checked.
            await BusinessLogic.ValidateBeforePost(pVehicleOwnershipChangeProcessing, Utils.CrudAction.Delete);
            string sql = "", list = "";
            // Called for its checks: it throws if the row is gone, stale or not editable by the
            // updater.
            VehicleOwnershipChangeProcessing current = await GetCurrentVehicleOwnershipChangeProcessing(pVehicleOwnershipChangeProcessing);
            list = pVehicleOwnershipChangeProcessing.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(list)) { list = "null"; };
            sql += ",[EntryID]=" + list;
            // Only the key is sent. The method returns the integer Utils.M yields.
            return await Utils.M("disErpWeb_VehicleOwnershipChangeProcessingModify_BL27", sql.Substring(1).Replace("'", "''"));
        }
    }
}
