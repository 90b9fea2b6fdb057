/*
 * Creates, edits, deletes and reads VehicleHackneyAttachmentType rows. Writes follow a fixed
 * order. BusinessLogic.ValidateBeforePost runs first. For U and D,
 * VehicleHackneyAttachmentTypeCheck then reloads the stored row and enforces the SysRowVersion and
 * cross-user rules. Finally the SQL fragments go to Utils.I, Utils.K or Utils.M. Reads build SQL
 * text, await Utils.V and map the reader with DTO.VehicleHackneyAttachmentType, and the check
 * relies on the by-ID read returning exactly one row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<VehicleHackneyAttachmentType>> VehicleHackneyAttachmentTypeCreate(VehicleHackneyAttachmentType vehicleHackneyAttachmentType)
        {
            // Validation runs before any fragment is built, so a rejected item sends nothing.
            await BusinessLogic.ValidateBeforePost(vehicleHackneyAttachmentType, Utils.CrudAction.Create);

            string sqlInsert = "";
            string sqlQuery = "";
            string selectExpression = "";
            string sqlValue = "";
            string sqlUpdate = "";

            // The name is the only column added to the match condition, so it alone identifies an
            // existing type.
            selectExpression = Utils.valNull(vehicleHackneyAttachmentType.VehicleHackneyAttachmentTypeName);
            sqlQuery += " and VehicleHackneyAttachmentTypeName = " + selectExpression;
            sqlValue += ", " + selectExpression;
            sqlInsert += ", VehicleHackneyAttachmentTypeName";
            sqlUpdate += ", VehicleHackneyAttachmentTypeName = " + selectExpression;

            // IsRequired and the audit columns join the insert and update lists but not the match
            // condition.
            selectExpression = Utils.valNull(vehicleHackneyAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sqlValue += ", " + selectExpression;
            sqlInsert += ", IsRequired";
            sqlUpdate += ", IsRequired = " + selectExpression;

            selectExpression = Utils.valNull(vehicleHackneyAttachmentType.CreatedBy.ToString(), true);
            sqlValue += ", " + selectExpression;
            sqlInsert += ", CreatedBy";
            sqlUpdate += ", CreatedBy = " + selectExpression;

            selectExpression = Utils.valNull(Utils.ToDateString(vehicleHackneyAttachmentType.CreatedOn));
            sqlValue += ", " + selectExpression;
            sqlInsert += ", CreatedOn";
            sqlUpdate += ", CreatedOn = " + selectExpression;

            // UpdatedBy and UpdatedOn are forced to null and IsDeleted to 0 in both lists,
            // whatever the caller sent.
            selectExpression = "null";
            sqlValue += ", " + selectExpression;
            sqlInsert += ", UpdatedBy";
            sqlUpdate += ", UpdatedBy = " + selectExpression;

            selectExpression = "null";
            sqlValue += ", " + selectExpression;
            sqlInsert += ", UpdatedOn";
            sqlUpdate += ", UpdatedOn = " + selectExpression;

            selectExpression = "0";
            sqlValue += ", " + selectExpression;
            sqlInsert += ", IsDeleted";
            sqlUpdate += ", IsDeleted = " + selectExpression;

            // Substring(2) removes the leading ", " and Substring(5) removes the leading " and ".
            // For example, " and VehicleHackneyAttachmentTypeName = x" becomes
            // "VehicleHackneyAttachmentTypeName = x". Any comma left in that condition is then
            // replaced with " and".
            return DTO.VehicleHackneyAttachmentType(await Utils.I("VehicleHackneyAttachmentType", sqlInsert.Substring(2), sqlValue.Substring(2), sqlUpdate.Substring(2), sqlQuery.Substring(5).Replace(",", " and")));
        }

        public async static Task<List<VehicleHackneyAttachmentType>> U(VehicleHackneyAttachmentType vehicleHackneyAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(vehicleHackneyAttachmentType, Utils.CrudAction.Edit);

            string sqlUpdate = "";
            string sqlQuery = "";
            string selectExpression = "";
            string oldExpression = "";

            // The check throws for a missing row, a stale version or a refused cross-user edit.
            // Otherwise it returns the stored row to compare against.
            VehicleHackneyAttachmentType VehicleHackneyAttachmentTypeOld = await VehicleHackneyAttachmentTypeCheck(vehicleHackneyAttachmentType);

            // EntryID only forms the where condition and is never written.
            selectExpression = Utils.valNull(vehicleHackneyAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlQuery += " and EntryID = " + selectExpression;

            selectExpression = Utils.valNull(vehicleHackneyAttachmentType.VehicleHackneyAttachmentTypeName);
            oldExpression = Utils.valNull(VehicleHackneyAttachmentTypeOld.VehicleHackneyAttachmentTypeName);
            // Each column is written only when its formatted incoming value differs from the
            // stored one. CreatedBy and CreatedOn are never compared, so an edit cannot change
            // them.
            if (selectExpression != oldExpression) sqlUpdate += ", VehicleHackneyAttachmentTypeName = " + selectExpression;

            selectExpression = Utils.valNull(vehicleHackneyAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldExpression = Utils.valNull(VehicleHackneyAttachmentTypeOld.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (selectExpression != oldExpression) sqlUpdate += ", IsRequired = " + selectExpression;

            selectExpression = Utils.valNull(vehicleHackneyAttachmentType.UpdatedBy.ToString(), true);
            oldExpression = Utils.valNull(VehicleHackneyAttachmentTypeOld.UpdatedBy.ToString(), true);
            if (selectExpression != oldExpression) sqlUpdate += ", UpdatedBy = " + selectExpression;

            selectExpression = Utils.valNull(Utils.ToDateString(vehicleHackneyAttachmentType.UpdatedOn));
            oldExpression = Utils.valNull(Utils.ToDateString(VehicleHackneyAttachmentTypeOld.UpdatedOn));
            if (selectExpression != oldExpression) sqlUpdate += ", UpdatedOn = " + selectExpression;

            selectExpression = Utils.valNull(vehicleHackneyAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldExpression = Utils.valNull(VehicleHackneyAttachmentTypeOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (selectExpression != oldExpression) sqlUpdate += ", IsDeleted = " + selectExpression;

            // When nothing differs, no statement is sent and null is returned, so callers must
            // handle null.
            if (sqlUpdate == "")
                return null;

            return DTO.VehicleHackneyAttachmentType(await Utils.K("VehicleHackneyAttachmentType", sqlUpdate.Substring(2), sqlQuery.Substring(5).Replace(",", " and")));
        }

        public async static Task<int> D(VehicleHackneyAttachmentType vehicleHackneyAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(vehicleHackneyAttachmentType, Utils.CrudAction.Delete);

            string sqlQuery = "";
            string selectExpression = "";

            // The delete goes ahead only after the check confirms that the row still exists at the
            // caller's version.
            VehicleHackneyAttachmentType VehicleHackneyAttachmentTypeOld = await VehicleHackneyAttachmentTypeCheck(vehicleHackneyAttachmentType);

  		    selectExpression = vehicleHackneyAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(selectExpression))
                selectExpression = "null";
            sqlQuery += " and EntryID = " + selectExpression;

            // The row is addressed by EntryID alone, and the integer from Utils.M is returned
            // unchanged.
            return await Utils.M("VehicleHackneyAttachmentType", sqlQuery.Substring(5).Replace(",", " and"));
        }

        public async static Task<VehicleHackneyAttachmentType> VehicleHackneyAttachmentTypeCheck(VehicleHackneyAttachmentType vehicleHackneyAttachmentType)
        {
            // This uses the integer overload, so the lookup is by EntryID.
            List<VehicleHackneyAttachmentType> VehicleHackneyAttachmentTypes = await VehicleHackneyAttachmentType(vehicleHackneyAttachmentType.EntryID);
  
            // Zero rows and several rows both throw.
            if (VehicleHackneyAttachmentTypes == null || VehicleHackneyAttachmentTypes.Count != 1) throw new Exception("Unable to find record as another user has deleted it or the record you are trying to access doesn't exist or you are no longer authorised.");

            VehicleHackneyAttachmentType VehicleHackneyAttachmentTypeOld = VehicleHackneyAttachmentTypes[0];
            // A SysRowVersion that differs from the stored one means the row changed after the
            // caller read it.
            if (VehicleHackneyAttachmentTypeOld.SysRowVersion != vehicleHackneyAttachmentType.SysRowVersion) throw new Exception("The record has been changed by another user, please reload it and try again.");

            // Check if current user is same as last updated user / need to check as user give same request id of another user 
            if (vehicleHackneyAttachmentType.UpdatedBy != null 
                    && VehicleHackneyAttachmentTypeOld.CreatedBy != null
                    && VehicleHackneyAttachmentTypeOld.CreatedBy.Value != vehicleHackneyAttachmentType.UpdatedBy.Value)
            {
                // Unlike the other entities, this passes a complete SELECT to DTO.Config. Any
                // Config row for the updating user ends the checks and returns the stored row.
                List<Config> configs = await DTO.Config("SELECT top 1 * from Config WHERE UserEntryID=" + vehicleHackneyAttachmentType.UpdatedBy.Value.ToString());
                if (configs != null && configs.Count > 0)
                    return VehicleHackneyAttachmentTypeOld;
                
                // Missing session values fall back to the text "null". The session id is quoted
                // but the user id is not. Only an active, undeleted first match leads to the count
                // below.
                List<UserData> userDatas = await DTO.UserData("SELECT [UserEntryID],[UserID],[SessionID],[ComputerName],[IsLoggedIn],[OpenBusinessDate],[AndroidRegnID]" +
                        ",[RecordTimeStampInTicks],[SysRowVersion],[IsActive],[IsDeleted],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[BranchIds]" +
                        " FROM [UserData] where UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and CreatedBy=" +
                        VehicleHackneyAttachmentTypeOld.CreatedBy.Value.ToString() + " and IsLoggedIn=" + 1.ToString() + " and IsActive=" + 1.ToString());

                if (userDatas != null && userDatas.Count > 0 && userDatas[0].IsActive && !userDatas[0].IsDeleted)
                {
                    DataTable dtCurrent;
                    // Counts active UserData rows whose UserEntryID is the updater or the creator.
                    // For updater 7 and creator 3 the list is IN (7, 3). The edit is refused only
                    // when no result comes back or the count is 0.
                    dtCurrent = await Utils.GetDTAsync("SELECT COUNT(*) FROM UserData WHERE IsActive=1 AND UserEntryID IN (" + vehicleHackneyAttachmentType.UpdatedBy.Value.ToString() + ", " + VehicleHackneyAttachmentTypeOld.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dtCurrent == null || dtCurrent.Rows.Count == 0 || dtCurrent.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Configuration changed, please reopen this window");
                    }
                    dtCurrent = null;
                }
                userDatas = null;
                configs = null;
            }

            // The stored row is returned, not the caller's object.
            return VehicleHackneyAttachmentTypeOld;
        }

        public async static Task<List<VehicleHackneyAttachmentType>> VehicleHackneyAttachmentType()
        {
            // Uses an empty filter with the Utils page defaults.
            return DTO.VehicleHackneyAttachmentType(await Utils.V(ErpWeb.Services.Models.VehicleHackneyAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<VehicleHackneyAttachmentType>> VehicleHackneyAttachmentType(int entryID)
        {
            // The id is formatted as invariant-culture digits, so no culture-specific formatting
            // reaches the SQL.
            return DTO.VehicleHackneyAttachmentType(await Utils.V("SELECT * FROM VehicleHackneyAttachmentType WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<VehicleHackneyAttachmentType>> VehicleHackneyAttachmentType(string entryID)
        {
            // "null" in any case selects rows whose EntryID is NULL. Other text longer than 150
            // characters is refused, and a null argument throws at ToLower.
            if (entryID.ToLower() != "null" && entryID.Length > 150) throw new Exception("Invalid EntryID when trying to get VehicleHackneyAttachmentType");
            // At most 10 rows come back. For "NULL" the clause reads WHERE EntryID IS NULL, and
            // any other value passes through Utils.SingleQuotesExceptNull.
            return DTO.VehicleHackneyAttachmentType(await Utils.V("SELECT top 10 * FROM VehicleHackneyAttachmentType WHERE EntryID" + (entryID.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(entryID))));
        }
    }
}
