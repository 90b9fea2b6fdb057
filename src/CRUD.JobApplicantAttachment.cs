/*
 * Updates, deletes and reads JobApplicantAttachment rows. Update and Delete both validate, then
 * call GetItemForChange to reload the row and enforce the row version and editor permission before
 * Utils.K or Utils.M is called. Update compares each field's formatted new value with the stored
 * one and puts only the changed columns into the SET text; with no change it returns null and runs
 * no query. GetItemForChange lets an editor with a ConfigFK 1129 config row through, and otherwise
 * requires the ufnCanUserAccessRecord check to return "1" once a matching session user is found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no compared field changed, so a null result means nothing was written,
        /// not a failure.
        /// </summary>
        public static async Task<List<JobApplicantAttachment>> Update(JobApplicantAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string setClause = "";
            string whereClause = "";
            string newValue = "";
            string oldValue = "";
            // Throws if the row is missing, its version is stale or the editor is denied, so no
            // SQL is built for such items; existing supplies the old values for the diff.
            JobApplicantAttachment existing = await GetItemForChange(item);
            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The clause starts with " AND ", which Substring(5) removes later, leaving "EntryID="
            // followed by the key.
            whereClause = whereClause + " AND EntryID=" + newValue;
            newValue = Utils.valNull(item.JobApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.JobApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            // Example: stored JobApplicantFK 7 and item value 9 add ", JobApplicantFK=9"; equal
            // values add nothing.
            if (newValue != oldValue) setClause = setClause + ", JobApplicantFK=" + newValue;
            newValue = Utils.valNull(item.Filename);
            oldValue = Utils.valNull(existing.Filename);
            if (newValue != oldValue) setClause = setClause + ", Filename=" + newValue;
            newValue = Utils.valNull(item.FileSize.ToString(), true);
            oldValue = Utils.valNull(existing.FileSize.ToString(), true);
            if (newValue != oldValue) setClause = setClause + ", FileSize=" + newValue;
            newValue = Utils.valNull(item.MimeType);
            oldValue = Utils.valNull(existing.MimeType);
            if (newValue != oldValue) setClause = setClause + ", MimeType=" + newValue;
            newValue = Utils.valNull(item.Notes);
            oldValue = Utils.valNull(existing.Notes);
            if (newValue != oldValue) setClause = setClause + ", Notes=" + newValue;
            newValue = Utils.valNull(item.AttachmentType.ToString(), true);
            oldValue = Utils.valNull(existing.AttachmentType.ToString(), true);
            if (newValue != oldValue) setClause = setClause + ", AttachmentType=" + newValue;
            // Of the audit columns only UpdatedBy and UpdatedOn are compared, so CreatedBy and
            // CreatedOn are never changed by an update.
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setClause = setClause + ", UpdatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) setClause = setClause + ", UpdatedOn=" + newValue;
            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + ", IsDeleted=" + newValue;
            if (setClause == "") return null;
            // Substring(2) drops the leading ", "; if only Notes changed the SET text is "Notes="
            // plus the new value; the 'NULL' replacement turns a quoted NULL into a bare SQL NULL.
            SqlDataReader reader = await Utils.K("JobApplicantAttachment", setClause.Substring(2), whereClause.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.JobApplicantAttachment(reader);
        }

        /// <summary>
        /// Returns the integer result of Utils.M after validation and GetItemForChange have both
        /// passed.
        /// </summary>
        public static async Task<int> Delete(JobApplicantAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string whereClause = "";
            string keyValue = "";
            // The reloaded row is not used afterwards; the call matters for its checks, which
            // throw before anything is deleted.
            JobApplicantAttachment existing = await GetItemForChange(item);
            keyValue = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(keyValue)) keyValue = "null";
            whereClause = whereClause + " AND EntryID=" + keyValue;
            int deleted = await Utils.M("JobApplicantAttachment", whereClause.Substring(5).Replace("'NULL'", "NULL"));
            return deleted;
        }

        /// <summary>
        /// Guard shared by Update and Delete: it returns the stored row or throws, and it writes
        /// nothing.
        /// </summary>
        protected static async Task<JobApplicantAttachment> GetItemForChange(JobApplicantAttachment item)
        {
            List<JobApplicantAttachment> items = await JobApplicantAttachment(item.EntryID);
            // No rows or more than one row throws ITEM_NOT_FOUND.
            if (items == null || items.Count != 1) throw new Exception(MyCode.ValidationMessages.ITEM_NOT_FOUND);
            JobApplicantAttachment stored = items[0];
            // A different SysRowVersion throws RECORD_ALREADY_MODIFIED before any permission
            // query.
            if (stored.SysRowVersion != item.SysRowVersion) throw new Exception(MyCode.ValidationMessages.RECORD_ALREADY_MODIFIED);
            // Permission checks run only when both user ids are present and differ; a creator
            // editing their own row skips them.
            if (item.UpdatedBy.HasValue && stored.CreatedBy.HasValue && stored.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("SELECT * FROM Config WHERE UserFK=" + item.UpdatedBy.Value.ToString() + " AND ConfigFK=1129");
                // Any Config row for the editor with ConfigFK 1129 returns at once, bypassing the
                // user and access checks.
                if (configs != null && configs.Count > 0) return stored;
                // Returns the session user only if it shares an EmployeeFk with the creator, and
                // the creator is active, unexpired and holds an open UserSessions row for the
                // current SessionID; missing session values become null.
                List<UserData> users = await DTO.UserData("SELECT * FROM [UserData] WHERE (IsDeleted = 0) AND [EntryID] IN (" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ") AND EmployeeFk IN (SELECT EmployeeFk FROM UserData WHERE (UserStatusFk = 1) AND (UserTypeFk = 1) AND (IsDeleted = 0) AND [ExpDate] >= GetDate() AND (EntryID IN (SELECT UserFK FROM  UserSessions(NOLOCK)  WHERE SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " " + "AND (EndDateTime IS NULL) AND UserFK=" + stored.CreatedBy.Value.ToString() + ")))" + " AND (HD=" + 1.ToString() + ") AND (UserStatusFk = " + 1.ToString() + ")");
                // If no such active, undeleted user is found, no access check runs and the stored
                // row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable access = await Utils.GetDTAsync("SELECT dbo.ufnCanUserAccessRecord(" + item.UpdatedBy.Value.ToString() + "," + stored.CreatedBy.Value.ToString() + ",'ORGTREE') AS RetVal", false, "", "");
                    // Only a first cell of exactly "1" allows the change; a null table, no rows or
                    // any other value throws USER_CANNOT_EDIT_RECORD.
                    if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() != "1") throw new Exception(MyCode.ValidationMessages.USER_CANNOT_EDIT_RECORD);
                }
            }
            return stored;
        }

        public static async Task<List<JobApplicantAttachment>> JobApplicantAttachment()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.JobApplicantAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobApplicantAttachment(reader);
        }

        public static async Task<List<JobApplicantAttachment>> JobApplicantAttachment(int entryID)
        {
            // Selects by EntryID with a nolock hint; GetItemForChange relies on this returning one
            // row for an existing id.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.JobApplicantAttachment.SelectColumns + " FROM [JobApplicantAttachment] with (nolock) WHERE [EntryID]=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.JobApplicantAttachment(reader);
        }

        protected static async Task<List<JobApplicantAttachment>> GetItemsByKey(string jobApplicantFK, string value)
        {
            // The key must be "null" in any case or parse as an int; anything else throws
            // INVALID_TABLE_ENTRY_ID, and a null key fails at ToLower.
            if (jobApplicantFK.ToLower() != "null" && !Int32.TryParse(jobApplicantFK, out int parsedKey))
            {
                throw new Exception(MyCode.ValidationMessages.INVALID_TABLE_ENTRY_ID);
            }
            // A value over 250 characters throws COLUMN_WIDTH_EXCEEDED unless it is "null" in any
            // case.
            if (value.ToLower() != "null" && value.Length > 250)
            {
                throw new Exception(MyCode.ValidationMessages.COLUMN_WIDTH_EXCEEDED);
            }
            // The quoted value is appended after " AND " as a condition in its own right.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.JobApplicantAttachment.SelectColumns + " FROM [JobApplicantAttachment] with (nolock) WHERE JobApplicantFK=" + jobApplicantFK + " AND " + Utils.SingleQuotesExceptNull(value));
            return DTO.JobApplicantAttachment(reader);
        }

        public static async Task<List<JobApplicantAttachment>> JobApplicantAttachment(string filter, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.JobApplicantAttachment.ALL(filter, page, pageSize));
            return DTO.JobApplicantAttachment(reader);
        }

        public static async Task<List<JobApplicantAttachment>> GetPagedItems(string filter, string column, int value, int page, int pageSize)
        {
            // Accepts only word characters, dots and square brackets: "[dbo].[Notes]" passes,
            // while "a b" or "a=1" throws; null and empty fail because the pattern needs at least
            // one character.
            if (!Regex.IsMatch(column ?? "", @"^[\w\.\[\]]+$"))
            {
                throw new ArgumentException("Invalid column name.", nameof(column));
            }
            // The int value is appended in invariant format after the checked column name.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.JobApplicantAttachment.ALL(filter, page, pageSize) + " WHERE " + column + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.JobApplicantAttachment(reader);
        }

        public static async Task<List<JobApplicantAttachment>> GetPagedItems(string filter, int page, int pageSize, string condition)
        {
            // condition is appended unchanged after the paged query once IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.JobApplicantAttachment.ALL(filter, page, pageSize) + condition);
            return DTO.JobApplicantAttachment(reader);
        }
    }
}
