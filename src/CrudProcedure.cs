/*
 * Reads, updates and deletes VehicleImage rows and maps each SqlDataReader to a list through
 * DTO.VehicleImage. Update and delete both start with BusinessLogic.ValidateBeforePost, then load
 * the stored row through GetVerifiedVehicleImage. That method requires exactly one row with a
 * matching SysRowVersion and, in some cases, checks ownership. Update compares every editable
 * field with the stored row and passes only the changed ones onward. The read methods build their
 * SQL text from an EntryID, from a filter with paging, or from a filter plus an extra condition.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no field differs from the stored row. Otherwise it passes the
        /// changed-field list and the key to Utils.K and maps the reader that comes back.
        /// </summary>
        public static async Task<List<VehicleImage>> UpdateVehicleImage(VehicleImage image)
        {
            await BusinessLogic.ValidateBeforePost(image, MyCode.Utils.CrudAction.Edit);
            string changes = "";
            // key collects the identifying column and changes collects the changed fields; both
            // start each entry with ", ", which is trimmed before use.
            string key = "", oldValue = "", newValue = "";
            // Throws for a missing, duplicated, stale or foreign-owned row, so nothing further
            // runs on outdated input.
            VehicleImage current = await GetVerifiedVehicleImage(image);
            newValue = valNull(image.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID goes only into key and never into changes, so the update does not set it.
            key = key + ", EntryID = " + newValue;
            newValue = valNull(image.CapturedBy.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.CapturedBy.ToString(CultureInfo.InvariantCulture), true);
            // Fields are compared as strings, using the same conversion on both the new and the
            // stored value.
            if (newValue != oldValue)
                changes += ", CapturedBy = " + newValue;
            newValue = valNull(image.DateCaptured.ToDateString());
            oldValue = valNull(current.DateCaptured.ToDateString());
            if (newValue != oldValue)
                changes += ", DateCaptured = " + newValue;
            newValue = valNull(image.ProcessedBy.ToString(), true);
            oldValue = valNull(current.ProcessedBy.ToString(), true);
            if (newValue != oldValue)
                changes += ", ProcessedBy = " + newValue;
            newValue = valNull(image.DateProcessed.ToDateString());
            oldValue = valNull(current.DateProcessed.ToDateString());
            if (newValue != oldValue)
                changes += ", DateProcessed = " + newValue;
            newValue = valNull(image.Filename);
            oldValue = valNull(current.Filename);
            if (newValue != oldValue)
                changes += ", Filename = " + newValue;
            newValue = valNull(image.FileSize.ToString(), true);
            oldValue = valNull(current.FileSize.ToString(), true);
            if (newValue != oldValue)
                changes += ", FileSize = " + newValue;
            newValue = valNull(image.MimeType);
            oldValue = valNull(current.MimeType);
            if (newValue != oldValue)
                changes += ", MimeType = " + newValue;
            newValue = valNull(image.Notes);
            oldValue = valNull(current.Notes);
            if (newValue != oldValue)
                changes += ", Notes = " + newValue;
            newValue = valNull(image.UpdatedBy.ToString(), true);
            oldValue = valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
                changes += ", UpdatedBy = " + newValue;
            newValue = valNull(image.UpdatedOn.ToDateString());
            oldValue = valNull(current.UpdatedOn.ToDateString());
            if (newValue != oldValue)
                changes += ", UpdatedOn = " + newValue;
            newValue = valNull(image.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                changes += ", IsDeleted = " + newValue;
            newValue = valNull(image.GoogleStreetName);
            oldValue = valNull(current.GoogleStreetName);
            if (newValue != oldValue)
                changes += ", GoogleStreetName = " + newValue;
            // Lat is nullable; a null value becomes "" before valNull, so null on both sides
            // counts as unchanged.
            newValue = valNull(image.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = valNull(current.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue)
                changes += ", Lat = " + newValue;
            newValue = valNull(image.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = valNull(current.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue)
                changes += ", Lng = " + newValue;
            // Callers must handle a null result, which means nothing changed; it is not an empty
            // list.
            if (changes == "")
                return null;


            // Substring(2) drops the leading ", ". If only Notes and Lng changed, ", Notes = x,
            // Lng = 1.5" becomes "Notes = x, Lng = 1.5". The key ", EntryID = 5" becomes "EntryID
            // = 5", and the Replace then finds no separator to remove.
            SqlDataReader reader = await Utils.K("VehicleImage", changes.Substring(2), key.Substring(2).Replace(", ", ""));
            return DTO.VehicleImage(reader);

        }
        public static async Task<int> DeleteVehicleImage(VehicleImage image)
        {
            // Delete runs the same validation and verification as update, so a stale SysRowVersion
            // or an ownership failure throws before Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(image, MyCode.Utils.CrudAction.Delete);
            string where = "", value = "";
            VehicleImage current = await GetVerifiedVehicleImage(image);
            value = image.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "NULL";
            where = where + ", EntryID = " + value;
            // The integer from Utils.M is returned unchanged.
            return await Utils.M("VehicleImage", where.Substring(2).Replace(", ", ""));
        }
        public static async Task<List<VehicleImage>> VehicleImage(int entryId)
        {

            // The result may hold zero, one or several rows; GetVerifiedVehicleImage rejects any
            // count other than one.
            SqlDataReader reader = await Utils.V("SELECT * FROM VehicleImage WHERE EntryID = " + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleImage(reader);
        }
        public static async Task<List<VehicleImage>> GetVehicleImages()
        {
            // Uses an empty filter with the default page number and page size, so the result holds
            // only one page of rows.
            SqlDataReader reader = await Utils.V(Models.VehicleImage.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleImage(reader);
        }
        public static async Task<VehicleImage> GetVerifiedVehicleImage(VehicleImage image)
        {
            List<VehicleImage> records = await CRUD.VehicleImage(image.EntryID);
            // Both a missing result and more than one match end here with the same exception.
            if ((records == null) || (records.Count != 1)) throw new Exception("Record does not exist or more than one records found.");
            VehicleImage record = records[0];
            // A SysRowVersion that differs from the one the caller read means another edit came in
            // between, so the request is refused.
            if (!(record.SysRowVersion == image.SysRowVersion)) throw new Exception("Record Has Been Updated Since You Read it 。。。");
            // Ownership is checked only when UpdatedBy and CreatedBy are both set and differ; a
            // creator editing their own record skips this block.
            if (image.UpdatedBy.HasValue && record.CreatedBy.HasValue && record.CreatedBy.Value != image.UpdatedBy.Value)
            {
                // Any Config row for the editor's UserEntryID skips the rest of the ownership
                // check.
                List<Config> configs = await DTO.Config("UserEntryID = " + image.UpdatedBy.Value.ToString() + "");
                if (configs == null || configs.Count == 0)
                {
                    // Looks for the creator's UserData under the current session's user and
                    // session IDs, with branch and position fixed at 1.
                    List<UserData> users = await DTO.UserData("UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionId = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND UserEntryID = " + record.CreatedBy.Value.ToString() + " AND BranchEntryID = " + 1 + " AND PositionEntryID=" + 1);
                    // When no active, undeleted user matches, no exception is raised and the
                    // record is returned as verified.
                    if ((users != null) && (users.Count > 0) && (users[0].IsActive) && (!users[0].IsDeleted))
                    {
                        DataTable positions = await Utils.GetDTAsync("SELECT VisibleRecordByOtherStaffInSameBranch FROM Position WHERE IsDeleted = 0 AND EntryID = " + image.UpdatedBy.Value.ToString() + " AND UserEntryID = " + record.CreatedBy.Value.ToString(), false, "", "");
                        // Refuses the edit when the Position query returns no row or its
                        // VisibleRecordByOtherStaffInSameBranch value reads "0".
                        if ((positions == null) || (positions.Rows.Count == 0) || (positions.Rows[0][0].ToString() == "0"))
                        {
                            throw new Exception("You Are Not The Owner Of The Record。。。");
                        }
                        else
                            positions = null;
                    }
                    configs = null;
                    users = null;
                }

            }
            return record;
        }
        public static async Task<List<VehicleImage>> VehicleImageByEntryID(string entryId, string updatedOn)
        {
            int parsedEntryId;
            // entryId must be the word "null" in any letter case or an integer. The parsed number
            // is not used; the raw text goes into the query. A null argument throws at ToLower.
            if (!(entryId.ToLower() == "null") && (!int.TryParse(entryId, out parsedEntryId))) throw new Exception("EntryID must be integer or NULL, 445");
            DateTime parsedUpdatedOn;
            // updatedOn is checked the same way against DateTime.TryParse, and the parsed value is
            // again discarded.
            if (!(updatedOn.ToLower() == "null") && (!DateTime.TryParse(updatedOn, out parsedUpdatedOn))) throw new Exception("updatedOn must be DateTime or NULL, 446");
            SqlDataReader reader = await Utils.V("SELECT * FROM VehicleImage WHERE EntryID = " + entryId + " and UpdatedOn = " + Utils.SingleQuotesExceptNull(updatedOn));
            return DTO.VehicleImage(reader);
        }
        public static async Task<List<VehicleImage>> VehicleImage(string filter, int page, int pageSize)
        {
            // The filter and paging values are passed straight to VehicleImage.ALL, which builds
            // the query text.
            SqlDataReader reader = await Utils.V(Models.VehicleImage.ALL(filter, page, pageSize));
            return DTO.VehicleImage(reader);
        }
        public static async Task<List<VehicleImage>> VehicleImage(string filter, string condition, int updatedOn, int page, int pageSize)
        {
            // The condition must pass IsFilterCondition before it is appended to the query.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            // The condition and an integer UpdatedOn test are joined with AND after the text that
            // ALL produces for the filter and page.
            SqlDataReader reader = await Utils.V(Models.VehicleImage.ALL(filter, page, pageSize) + " AND " + condition + " AND UpdatedOn = " + updatedOn.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleImage(reader);
        }
    }
}
