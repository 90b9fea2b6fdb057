/*
 * Reads property ownership changes by page, and reads, inserts, edits and deletes their file
 * attachments by building SQL text. Reads go through Utils.V and DTO, and every write first calls
 * BusinessLogic.ValidateBeforePost. Edit and delete then call
 * GetCurrentPropertyOwnershipChangeAttachment. It reloads the row by EntryID and throws on a
 * missing row, a changed SysRowVersion or a refused permission, so no change is sent unless those
 * checks pass. Insert, update and delete pass their fragments to Utils.I, Utils.K and Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PropertyOwnershipChange

        public static async Task<List<PropertyOwnershipChange>> PropertyOwnershipChange(string where, int page, int pageSize, string orderBy)
        {
            // orderBy must pass IsFilterCondition before it is appended after the paged query;
            // where, page and pageSize go straight to ALL.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.PropertyOwnershipChange.ALL(where, page, pageSize) + orderBy);
            return DTO.PropertyOwnershipChange(dr);
        }

        #endregion PropertyOwnershipChange

        #region PropertyOwnershipChangeAttachment

        public static async Task<List<PropertyOwnershipChangeAttachment>> PropertyOwnershipChangeAttachment()
        {
            // Returns only the first page, using Utils' default page number and page size.
            SqlDataReader dr = await Utils.V(Models.PropertyOwnershipChangeAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PropertyOwnershipChangeAttachment(dr);
        }

        public static async Task<List<PropertyOwnershipChangeAttachment>> PropertyOwnershipChangeAttachment(int entryID)
        {
            // Asks ALL for page 1 with page size 1, filtered on EntryID; the reader is disposed
            // once DTO has turned it into a list.
            string filter = " WHERE [EntryID]=" + entryID.ToString(CultureInfo.InvariantCulture);
            using (SqlDataReader dr = await Utils.V(Models.PropertyOwnershipChangeAttachment.ALL(filter, 1, 1)))
                return DTO.PropertyOwnershipChangeAttachment(dr);
        }

        public static async Task<List<PropertyOwnershipChangeAttachment>> CreatePropertyOwnershipChangeAttachment(PropertyOwnershipChangeAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            // Each field adds a bracketed column name, its value and a column=value assignment,
            // each with a leading comma. Only PropertyOwnershipChangeFK and Filename are also
            // added to the condition string, each with a leading " AND ".
            string sql = "";
            string columns = "";
            string values = "";
            string sets = "";
            string val;
            // valNull is called with true for numeric and flag fields, and without it for text and
            // dates; ints use the invariant culture.
            val = Utils.valNull(item.PropertyOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            sql = sql + " AND PropertyOwnershipChangeFK=" + val;
            columns = columns + ",[PropertyOwnershipChangeFK]";
            values = values + "," + val;
            sets = sets + ",[PropertyOwnershipChangeFK]=" + val;
            val = Utils.valNull(item.Filename);
            sql = sql + " AND Filename=" + val;
            columns = columns + ",[Filename]";
            values = values + "," + val;
            sets = sets + ",[Filename]=" + val;
            val = Utils.valNull(item.FileSize.ToString(), true);
            columns = columns + ",[FileSize]";
            values = values + "," + val;
            sets = sets + ",[FileSize]=" + val;
            val = Utils.valNull(item.MimeType);
            columns = columns + ",[MimeType]";
            values = values + "," + val;
            sets = sets + ",[MimeType]=" + val;
            val = Utils.valNull(item.Notes);
            columns = columns + ",[Notes]";
            values = values + "," + val;
            sets = sets + ",[Notes]=" + val;
            val = Utils.valNull(item.AttachmentType.ToString(), true);
            columns = columns + ",[AttachmentType]";
            values = values + "," + val;
            sets = sets + ",[AttachmentType]=" + val;
            val = Utils.valNull(item.CreatedBy.ToString(), true);
            columns = columns + ",[CreatedBy]";
            values = values + "," + val;
            sets = sets + ",[CreatedBy]=" + val;
            val = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            columns = columns + ",[CreatedOn]";
            values = values + "," + val;
            sets = sets + ",[CreatedOn]=" + val;
            // A new attachment always starts with UpdatedBy and UpdatedOn set to NULL and
            // IsDeleted set to 0, whatever item holds.
            val = "NULL";
            columns = columns + ",[UpdatedBy]";
            values = values + "," + val;
            sets = sets + ",[UpdatedBy]=" + val;
            val = "NULL";
            columns = columns + ",[UpdatedOn]";
            values = values + "," + val;
            sets = sets + ",[UpdatedOn]=" + val;
            val = "0";
            columns = columns + ",[IsDeleted]";
            values = values + "," + val;
            sets = sets + ",[IsDeleted]=" + val;
            // Substring(1) drops each list's leading comma and Substring(5) the leading " AND ",
            // and "%26" becomes "&". Example: " AND PropertyOwnershipChangeFK=<fk> AND
            // Filename=<name>" becomes "PropertyOwnershipChangeFK=<fk> AND Filename=<name>".
            SqlDataReader dr = await Utils.I("PropertyOwnershipChangeAttachment", columns.Substring(1), values.Substring(1), sets.Substring(1), sql.Substring(5).Replace("%26", "&"));
            return DTO.PropertyOwnershipChangeAttachment(dr);
        }

        public static async Task<List<PropertyOwnershipChangeAttachment>> EditPropertyOwnershipChangeAttachment(PropertyOwnershipChangeAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            // Updates only the columns whose valNull text differs from the stored row; CreatedBy
            // and CreatedOn are never part of the update.
            string sql = "";
            string where = "";
            string val;
            string oldval;
            // Throws before any SQL is built if the row is missing, stale or not editable by
            // item.UpdatedBy.
            PropertyOwnershipChangeAttachment oldItem = await GetCurrentPropertyOwnershipChangeAttachment(item);
            val = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND EntryID=" + val;
            val = Utils.valNull(item.PropertyOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            oldval = Utils.valNull(oldItem.PropertyOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true); if (val != oldval) sql = sql + ",[PropertyOwnershipChangeFK]=" + val;
            val = Utils.valNull(item.Filename);
            oldval = Utils.valNull(oldItem.Filename); if (val != oldval) sql = sql + ",[Filename]=" + val;
            val = Utils.valNull(item.FileSize.ToString(), true);
            oldval = Utils.valNull(oldItem.FileSize.ToString(), true); if (val != oldval) sql = sql + ",[FileSize]=" + val;
            val = Utils.valNull(item.MimeType);
            oldval = Utils.valNull(oldItem.MimeType); if (val != oldval) sql = sql + ",[MimeType]=" + val;
            val = Utils.valNull(item.Notes);
            oldval = Utils.valNull(oldItem.Notes); if (val != oldval) sql = sql + ",[Notes]=" + val;
            val = Utils.valNull(item.AttachmentType.ToString(), true);
            oldval = Utils.valNull(oldItem.AttachmentType.ToString(), true); if (val != oldval) sql = sql + ",[AttachmentType]=" + val;
            val = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldval = Utils.valNull(oldItem.UpdatedBy.ToString(), true); if (val != oldval) sql = sql + ",[UpdatedBy]=" + val;
            val = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldval = Utils.valNull(Utils.ToDateString(oldItem.UpdatedOn)); if (val != oldval) sql = sql + ",[UpdatedOn]=" + val;
            val = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldval = Utils.valNull(oldItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (val != oldval) sql = sql + ",[IsDeleted]=" + val;
            // When no column changed, it returns null without calling the database.
            if (sql == "") return null;
            // The assignment list loses its leading comma and the EntryID condition its leading "
            // AND ".
            SqlDataReader dr = await Utils.K("PropertyOwnershipChangeAttachment", sql.Substring(1), where.Substring(5).Replace("%26", "&"));
            return DTO.PropertyOwnershipChangeAttachment(dr);
        }

        public static async Task<int> DeletePropertyOwnershipChangeAttachment(PropertyOwnershipChangeAttachment item)
        {
            // The delete goes ahead only if validation and the stored-row check both pass; it is
            // keyed on EntryID alone.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string sql = "";
            PropertyOwnershipChangeAttachment oldItem = await GetCurrentPropertyOwnershipChangeAttachment(item);
            string filter = "";
            filter = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(filter)) filter = "0";
            sql = sql + " AND " + "[EntryID]=" + filter;
            // Returns the int from Utils.M unchanged.
            int i = await Utils.M("PropertyOwnershipChangeAttachment", sql.Substring(5).Replace("%26", "&"));
            return i;
        }

        private static async Task<PropertyOwnershipChangeAttachment> GetCurrentPropertyOwnershipChangeAttachment(PropertyOwnershipChangeAttachment item)
        {
            // Exactly one row must come back for EntryID; zero rows or more than one are treated
            // as not found.
            List<PropertyOwnershipChangeAttachment> items = await PropertyOwnershipChangeAttachment(item.EntryID);
            if (items == null || items.Count != 1) throw new Exception("The record was not found.");
            PropertyOwnershipChangeAttachment current = items[0];
            // item must carry the SysRowVersion it was read with; any write in between makes them
            // differ.
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception("The record has been changed by another user.");
            // The permission checks apply only when both ids are set and the updater is not the
            // creator.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // Any Config row for the updater with EditOthers=1 allows the edit at once.
                List<Config> config = await DTO.Config(" WHERE [UserFK]=" + item.UpdatedBy.Value.ToString() + " AND [EditOthers]=1");
                if (config != null && config.Count > 0) return current;
                // Otherwise the creator's user record is looked up with the session's user and
                // session ids, falling back to "NULL" when missing. If no active, undeleted record
                // comes back, the edit is allowed.
                List<UserData> owners = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "&Where=[EntryID]=" + current.CreatedBy.Value.ToString() + "&Page=" + "1" + "&PageSize=" + "1");
                if (owners != null && owners.Count > 0 && owners[0].IsActive && !owners[0].IsDeleted)
                {
                    // dbo.CanEditUserData gets the updater id, then the creator id; no row, or a
                    // "0" result, refuses. Example: updater 5, creator 3, no EditOthers config and
                    // an active creator; if the function returns 0, an exception is thrown.
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditUserData(" + item.UpdatedBy.Value.ToString() + "," + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            // The stored row is returned so Edit can compare each field against it.
            return current;
        }

        #endregion PropertyOwnershipChangeAttachment
    }
}
