/*
 * Creates, updates, deletes and reads deployed-license rows by building SQL fragments from the
 * entity. The fragments go, with the procedure name core.sp_SoftwareLicenseDeployed_Create, to
 * Utils.I, Utils.K or Utils.M. Create builds four parallel strings: a column list, a value list,
 * an assignment list and a match condition on the purchased-license and device keys. Update sends
 * only the columns whose formatted value differs from the stored row. Update and Delete first call
 * GetForUpdate, which reloads the row from vSoftwareLicenseDeployedAll, rejects a stale
 * SysRowVersion and checks whether the editor may change another user's record. Each fragment
 * starts with a separator that is cut off just before the call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Software License Deployed

        /// <summary>
        /// Every column goes into the column list, value list and assignment list in the same
        /// order, so the three stay aligned position by position.
        /// </summary>
        public static async Task<List<SoftwareLicenseDeployed>> Create(SoftwareLicenseDeployed entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, CrudAction.Create);
            string columns = "", whereSql = "", Value = "", columnValues = "", updateSql = "";
            Value = valNull(entity.SoftwareLicensePurchasedFK.ToString(CultureInfo.InvariantCulture), true);
            // Only SoftwareLicensePurchasedFK and DeviceFK enter whereSql, so a purchased-license
            // and device pair is the match condition handed to Utils.I.
            whereSql += " AND SoftwareLicensePurchasedFK = " + Value;
            columnValues += ", " + Value;
            columns += ", SoftwareLicensePurchasedFK";
            updateSql += ", SoftwareLicensePurchasedFK = " + Value;
            Value = valNull(entity.LicenseCount.ToString(CultureInfo.InvariantCulture), true);
            columnValues += ", " + Value;
            columns += ", LicenseCount";
            updateSql += ", LicenseCount = " + Value;
            Value = valNull(entity.DeviceFK.ToString(CultureInfo.InvariantCulture), true);
            whereSql += " AND DeviceFK = " + Value;
            columnValues += ", " + Value;
            columns += ", DeviceFK";
            updateSql += ", DeviceFK = " + Value;
            Value = valNull(ToDateString(entity.DateDeployed));
            columnValues += ", " + Value;
            columns += ", DateDeployed";
            updateSql += ", DateDeployed = " + Value;
            Value = valNull(entity.AllocatedTo.ToString(), true);
            columnValues += ", " + Value;
            columns += ", AllocatedTo";
            updateSql += ", AllocatedTo = " + Value;
            Value = valNull(entity.Notes);
            columnValues += ", " + Value;
            columns += ", Notes";
            updateSql += ", Notes = " + Value;
            Value = valNull(entity.CreatedBy.ToString(), true);
            columnValues += ", " + Value;
            columns += ", CreatedBy";
            updateSql += ", CreatedBy = " + Value;
            Value = valNull(ToDateString(entity.CreatedOn));
            columnValues += ", " + Value;
            columns += ", CreatedOn";
            updateSql += ", CreatedOn = " + Value;
            // UpdatedBy and UpdatedOn are always sent as NULL and IsDeleted as 0, whatever the
            // entity carries, so a new row starts unedited and not deleted.
            Value = "NULL";
            columnValues += ", " + Value;
            columns += ", UpdatedBy";
            updateSql += ", UpdatedBy = " + Value;
            Value = "NULL";
            columnValues += ", " + Value;
            columns += ", UpdatedOn";
            updateSql += ", UpdatedOn = " + Value;
            Value = "0";
            columnValues += ", " + Value;
            columns += ", IsDeleted";
            updateSql += ", IsDeleted = " + Value;
            // Substring(2) removes the leading ", " from each list and Substring(5) removes the
            // leading " AND ", turning " AND SoftwareLicensePurchasedFK = x AND DeviceFK = y" into
            // "SoftwareLicensePurchasedFK = x AND DeviceFK = y".
            SqlDataReader reader = await Utils.I("core.sp_SoftwareLicenseDeployed_Create",
                columns.Substring(2),
                columnValues.Substring(2),
                updateSql.Substring(2),
                whereSql.Substring(5).Replace("[created]", "[created]"));
            return DTO.SoftwareLicenseDeployed(reader);
        }

        public static async Task<List<SoftwareLicenseDeployed>> Update(SoftwareLicenseDeployed entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, CrudAction.Edit);
            string columnValues = "", whereSql = "", Value = "", OldValue = "";
            // Throws before any SQL is built when the row is missing, was saved since it was read,
            // or belongs to another user without permission.
            SoftwareLicenseDeployed Old = await GetForUpdate(entity);
            Value = valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The update targets the row by EntryID alone; EntryID never enters the assignment
            // list.
            whereSql += " AND EntryID = " + Value;
            Value = valNull(entity.SoftwareLicensePurchasedFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(Old.SoftwareLicensePurchasedFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is compared by its formatted text and sent only when it changed.
            // CreatedBy and CreatedOn are never compared, so an update cannot change them.
            if (Value != OldValue)
            {
                columnValues += ", SoftwareLicensePurchasedFK = " + Value;
            }
            Value = valNull(entity.LicenseCount.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(Old.LicenseCount.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue)
                columnValues += ", LicenseCount = " + Value;
            Value = valNull(entity.DeviceFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(Old.DeviceFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue)
                columnValues += ", DeviceFK = " + Value;
            Value = valNull(ToDateString(entity.DateDeployed));
            OldValue = valNull(ToDateString(Old.DateDeployed));
            if (Value != OldValue)
                columnValues += ", DateDeployed = " + Value;
            Value = valNull(entity.AllocatedTo.ToString(), true);
            OldValue = valNull(Old.AllocatedTo.ToString(), true);
            if (Value != OldValue)
                columnValues += ", AllocatedTo = " + Value;
            Value = valNull(entity.Notes);
            OldValue = valNull(Old.Notes);
            if (Value != OldValue)
                columnValues += ", Notes = " + Value;
            Value = valNull(entity.UpdatedBy.ToString(), true);
            OldValue = valNull(Old.UpdatedBy.ToString(), true);
            if (Value != OldValue)
                columnValues += ", UpdatedBy = " + Value;
            Value = valNull(ToDateString(entity.UpdatedOn));
            OldValue = valNull(ToDateString(Old.UpdatedOn));
            if (Value != OldValue)
                columnValues += ", UpdatedOn = " + Value;
            Value = valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue)
                columnValues += ", IsDeleted = " + Value;
            // With no changed column the method returns null, which also keeps Substring(2) off an
            // empty string.
            if (columnValues == "") return null;
            // The same procedure name is given to Utils.I, Utils.K and Utils.M in this region.
            SqlDataReader reader = await Utils.K("core.sp_SoftwareLicenseDeployed_Create",
                columnValues.Substring(2),
                whereSql.Substring(5).Replace("[created]", "[created]"));
            return DTO.SoftwareLicenseDeployed(reader);
        }

        public static async Task<int> Delete(SoftwareLicenseDeployed entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, CrudAction.Delete);
            string whereSql = "", entryId = "";
            // Called for its checks, which abort the delete by throwing.
            SoftwareLicenseDeployed Old = await GetForUpdate(entity);
            entryId = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty id text becomes NULL, so the condition still reads "EntryID = NULL".
            if (string.IsNullOrEmpty(entryId))
            {
                entryId = "NULL";
            }
            whereSql += " AND EntryID = " + entryId;
            var id = await Utils.M("core.sp_SoftwareLicenseDeployed_Create", whereSql.Substring(5).Replace("[created]", "[created]"));
            return id;
        }

        public static async Task<SoftwareLicenseDeployed> GetForUpdate(SoftwareLicenseDeployed entity)
        {
            var records = await SoftwareLicenseDeployed(entity.EntryID);
            // Both a missing row and duplicate rows stop the operation.
            if (records == null || records.Count != 1)
                throw new Exception("Missing data consistency for update operation.");
            var current = records[0];
            // The caller must send back the SysRowVersion it read; any difference means the row
            // was saved in between.
            if (current.SysRowVersion != entity.SysRowVersion)
                throw new Exception("Concurrent update error. Someone else updated the same recoord.");
            // Permission checks apply only when both ids are set and differ; the creator editing
            // their own row skips them.
            if (entity.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                var configs = await DTO.Config("SELECT ManagerUserFK FROM [dbo].[Config] WHERE ManagerUserFK IN (" + entity.UpdatedBy.Value.ToString() + ")");

                // A Config row naming the updater as ManagerUserFK allows the edit outright.
                if (configs != null && configs.Count > 0)
                {
                    return current;
                }

                // The fragment requires three things: the current session user and session id, the
                // creator listed in vCurrentUserAccess for page 1 with CRUD = 1, and an active,
                // not deleted user.
                var users = await DTO.UserData(" WHERE EntryID = " + GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID = '" + GetSessionValue(Sessions.SessionID, "NULL") + "' AND " + current.CreatedBy.Value.ToString() + " IN (SELECT UserFK FROM useraccess.vCurrentUserAccess WHERE PageFK = 1 AND CRUD = 1) AND IsActive = " + 1.ToString() + " AND IsDeleted <> " + 1.ToString());
                // If no such user row comes back, the checks end and the stored row is returned,
                // so the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var roles = await GetDTAsync("SELECT Role.RoleName FROM useraccess.UserRole INNER JOIN useraccess.Role ON Role.EntryID = UserRole.RoleFK WHERE UserRole.UserFK IN (" + entity.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // The edit is denied when neither user has a role row or the first role name
                    // reads "NULL"; any other first name allows it.
                    if (roles == null || roles.Rows.Count == 0 || roles.Rows[0][0].ToString() == "NULL")
                        throw new Exception("You are not allowed to update other user's records.");
                }
            }

            return current;
        }

        public static async Task<List<SoftwareLicenseDeployed>> SoftwareLicenseDeployed()
        {
            // Reads the default page with an empty filter.
            var reader = await Utils.V(ErpWeb.Services.Models.SoftwareLicenseDeployed.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SoftwareLicenseDeployed(reader);
        }

        public static async Task<List<SoftwareLicenseDeployed>> SoftwareLicenseDeployed(int entryId)
        {
            // Reads from the vSoftwareLicenseDeployedAll view; GetForUpdate compares against this
            // result, so its SysRowVersion and CreatedBy come from the view.
            var reader = await Utils.V("SELECT * FROM vSoftwareLicenseDeployedAll WHERE EntryID = " + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.SoftwareLicenseDeployed(reader);
        }
        #endregion Software License Deployed
    }
}
