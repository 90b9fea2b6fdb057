/*
 * Reads, inserts, updates and deletes SentChatAttachment rows by concatenating SQL text and
 * mapping each returned SqlDataReader through DTO.SentChatAttachment. Reads come as a default
 * page, a lookup by EntryID, a paged search, and a lookup by SentChatFK with Filename. Writes
 * first await BusinessLogic.ValidateBeforePost. Update and delete then await GetCurrentRecord,
 * which reloads the stored row, enforces the SysRowVersion match and the creator permission check,
 * and throws to stop the write. Column lists begin with ", " and condition lists with " AND ", and
 * Substring(2) and Substring(5) trim these before the lists are passed to I, K or M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Retrieve list of sent chat attachments
        /// </summary>
        /// <returns>The list of sent chat attachments</returns>
        public static async Task<List<SentChatAttachment>> SentChatAttachment()
        {
            // There are no search words, and Utils' default page number and page size are used, so
            // only that first page is returned.
            SqlDataReader rdr = await Utils.V(Models.SentChatAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SentChatAttachment(rdr);
        }

        public static async Task<List<SentChatAttachment>> SentChatAttachment(int EntryID)
        {
            // EntryID is an int, so en-GB formatting gives plain digits, with a minus sign if
            // negative, for example WHERE EntryID=7.
            SqlDataReader rdr = await Utils.V("SELECT * FROM  [SentChatAttachment] WHERE EntryID=" + EntryID.ToString(CultureInfo.CreateSpecificCulture("en-GB")));
            return DTO.SentChatAttachment(rdr);
        }

        /// <summary>
        /// Fetch SentChatAttachment records via a SQL Query
        /// </summary>
        /// <param name="Filters">Free text search</param>
        /// <param name="PageNumber">Page number to retrieve</param>
        /// <param name="RecordsPerPage">No. of records to retrieve</param>
        /// <returns>The list of sent chat attachments</returns>
        public static async Task<List<SentChatAttachment>> SentChatAttachment(string Filters, int PageNumber, int RecordsPerPage)
        {
            // ALL receives the three arguments unchanged and produces the whole query text.
            var sql = Models.SentChatAttachment.ALL(
                                    Filters,
                                    PageNumber,
                                    RecordsPerPage
                                    );

            SqlDataReader rdr = await Utils.V(sql);
            return DTO.SentChatAttachment(rdr);
        }

        public static async Task<List<SentChatAttachment>> SentChatAttachment(string SentChatFK, string Filename)
        {
            // The text null, in any letter case, skips that argument's check. Otherwise SentChatFK
            // must parse as an int and Filename must be at most 250 characters, or an exception is
            // thrown. A null argument throws NullReferenceException at ToLower.
            int intSentChatFK;
            if (SentChatFK.ToLower() != "null")
                if (!int.TryParse(SentChatFK, out intSentChatFK))
                    throw new Exception("Invalid - SentChatFK:\r\n");
            if (Filename.ToLower() != "null")
                if (Filename.Length > 250)
                    throw new Exception("Invalid - Filename:\r\n");
            // SentChatFK goes in as given. A Filename of null becomes IS NULL; otherwise it
            // becomes = followed by SingleQuotesExceptNull(Filename). So ("12", "a.pdf") gives
            // WHERE SentChatFK=12 AND Filename= followed by that helper's text for a.pdf.
            SqlDataReader rdr = await Utils.V("SELECT * FROM [SentChatAttachment] WHERE SentChatFK=" + SentChatFK + " AND Filename" + (Filename.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(Filename)));
            return DTO.SentChatAttachment(rdr);
        }

        /// <summary>
        /// Create a new SentChatAttachment
        /// </summary>
        /// <param name="record">The new SentChatAttachment record</param>
        public static async Task<List<SentChatAttachment>> InsertSentChatAttachment(SentChatAttachment record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Create);

            // Four strings grow in step per column: SQLColumns gets the name, SQLValues the value,
            // SQLDebug a name=value pair, and SQLWhere an AND clause. Only SentChatFK and Filename
            // get an AND clause, so that pair alone forms the last argument to I.
            var SQLColumns = "";
            var SQLValues = "";
            var SQLDebug = "";
            var SQLWhere = "";
            var tempStr = "";

            // The true argument to valNull goes with the numeric and boolean columns, and the
            // one-argument form with the text and date columns.
            tempStr = Utils.valNull((record.SentChatFK).ToString(CultureInfo.CreateSpecificCulture("en-GB")), true);
            SQLColumns = SQLColumns + ", SentChatFK";
            SQLValues = SQLValues + ", " + tempStr;
            SQLDebug = SQLDebug + ", SentChatFK" + "=" + tempStr;
            SQLWhere = SQLWhere + " AND SentChatFK=" + tempStr;

            tempStr = Utils.valNull(record.Filename);
            SQLColumns = SQLColumns + ", Filename";
            SQLValues = SQLValues + ", " + tempStr;
            SQLDebug = SQLDebug + ", Filename" + "=" + tempStr;
            SQLWhere = SQLWhere + " AND Filename=" + tempStr;

            tempStr = Utils.valNull(record.FileSize.ToString(), true);
            SQLColumns = SQLColumns + ", FileSize";
            SQLValues = SQLValues + ", " + tempStr;
            SQLDebug = SQLDebug + ", FileSize" + "=" + tempStr;

            tempStr = Utils.valNull(record.MimeType);
            SQLColumns = SQLColumns + ", MimeType";
            SQLValues = SQLValues + ", " + tempStr;
            SQLDebug = SQLDebug + ", MimeType" + "=" + tempStr;

            tempStr = Utils.valNull(record.Notes);
            SQLColumns = SQLColumns + ", Notes";
            SQLValues = SQLValues + ", " + tempStr;
            SQLDebug = SQLDebug + ", Notes" + "=" + tempStr;

            tempStr = Utils.valNull(record.AttachmentType.ToString(), true);
            SQLColumns = SQLColumns + ", AttachmentType";
            SQLValues = SQLValues + ", " + tempStr;
            SQLDebug = SQLDebug + ", AttachmentType" + "=" + tempStr;

            tempStr = Utils.valNull(record.CreatedBy.ToString(), true);
            SQLColumns = SQLColumns + ", CreatedBy";
            SQLValues = SQLValues + ", " + tempStr;
            SQLDebug = SQLDebug + ", CreatedBy" + "=" + tempStr;

            tempStr = Utils.valNull(Utils.ToDateString(record.CreatedOn));
            SQLColumns = SQLColumns + ", CreatedOn";
            SQLValues = SQLValues + ", " + tempStr;
            SQLDebug = SQLDebug + ", CreatedOn" + "=" + tempStr;

            // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0, ignoring the
            // record's own values.
            tempStr = "null";
            SQLColumns = SQLColumns + ", UpdatedBy";
            SQLValues = SQLValues + ", " + tempStr;
            SQLDebug = SQLDebug + ", UpdatedBy" + "=" + tempStr;

            tempStr = "null";
            SQLColumns = SQLColumns + ", UpdatedOn";
            SQLValues = SQLValues + ", " + tempStr;
            SQLDebug = SQLDebug + ", UpdatedOn" + "=" + tempStr;

            tempStr = "0";
            SQLColumns = SQLColumns + ", IsDeleted";
            SQLValues = SQLValues + ", " + tempStr;
            SQLDebug = SQLDebug + ", IsDeleted" + "=" + tempStr;

            // The table name is a literal here. SQLColumns, SQLValues and SQLDebug lose their
            // leading comma and space, and SQLWhere loses its leading AND.
            SqlDataReader rdr = await Utils.I("SentChatAttachment", SQLColumns.Substring(2), SQLValues.Substring(2), SQLDebug.Substring(2), SQLWhere.Substring(5));
            return DTO.SentChatAttachment(rdr);
        }

        /// <summary>
        /// Update SentChatAttachment table
        /// </summary>
        /// <param name="record"></param>
        public static async Task<List<SentChatAttachment>> UpdateSentChatAttachment(SentChatAttachment record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Edit);

            var SQLColumns = "";
            var SQLWhere = "";
            var tempStr = "";

            // GetCurrentRecord throws on a missing row, a SysRowVersion mismatch or a refused
            // edit, so nothing is built in those cases. Otherwise it returns the stored copy that
            // the columns below are compared against.
            var UpdatedFields = await GetCurrentRecord(record);

            // EntryID only forms the WHERE clause and is never assigned.
            tempStr = Utils.valNull(record.EntryID.ToString(CultureInfo.CreateSpecificCulture("en-GB")), true);
            SQLWhere = SQLWhere + " AND EntryID=" + tempStr;

            // Each column is formatted the same way for the record and the stored copy and is
            // assigned only when the texts differ. With Filename stored as a.pdf and sent as
            // b.pdf, Filename= with the formatted b.pdf is added; equal values add nothing.
            tempStr = Utils.valNull(record.SentChatFK.ToString(CultureInfo.CreateSpecificCulture("en-GB")), true);
            var tempStrOld = Utils.valNull(UpdatedFields.SentChatFK.ToString(CultureInfo.CreateSpecificCulture("en-GB")), true);

            if (tempStr != tempStrOld)
            {
                SQLColumns = SQLColumns + ", SentChatFK" + "=" + tempStr;
            }

            tempStr = Utils.valNull(record.Filename);
            tempStrOld = Utils.valNull(UpdatedFields.Filename);

            if (tempStr != tempStrOld)
            {
                SQLColumns = SQLColumns + ", Filename" + "=" + tempStr;
            }

            tempStr = Utils.valNull(record.FileSize.ToString(), true);
            tempStrOld = Utils.valNull(UpdatedFields.FileSize.ToString(), true);

            if (tempStr != tempStrOld)
            {
                SQLColumns = SQLColumns + ", FileSize" + "=" + tempStr;
            }

            tempStr = Utils.valNull(record.MimeType);
            tempStrOld = Utils.valNull(UpdatedFields.MimeType);

            if (tempStr != tempStrOld)
            {
                SQLColumns = SQLColumns + ", MimeType" + "=" + tempStr;
            }

            tempStr = Utils.valNull(record.Notes);
            tempStrOld = Utils.valNull(UpdatedFields.Notes);

            if (tempStr != tempStrOld)
            {
                SQLColumns = SQLColumns + ", Notes" + "=" + tempStr;
            }

            tempStr = Utils.valNull(record.AttachmentType.ToString(), true);
            tempStrOld = Utils.valNull(UpdatedFields.AttachmentType.ToString(), true);

            if (tempStr != tempStrOld)
            {
                SQLColumns = SQLColumns + ", AttachmentType" + "=" + tempStr;
            }

            tempStr = Utils.valNull(record.UpdatedBy.ToString(), true);
            tempStrOld = Utils.valNull(UpdatedFields.UpdatedBy.ToString(), true);
            if (tempStr != tempStrOld)
                SQLColumns = SQLColumns + ", UpdatedBy" + "=" + tempStr;

            tempStr = Utils.valNull(Utils.ToDateString(record.UpdatedOn));
            tempStrOld = Utils.valNull(Utils.ToDateString(UpdatedFields.UpdatedOn));
            if (tempStr != tempStrOld)
                SQLColumns = SQLColumns + ", UpdatedOn" + "=" + tempStr;

            tempStr = Utils.valNull(record.IsDeleted.ToString(CultureInfo.CreateSpecificCulture("en-GB")), true);
            tempStrOld = Utils.valNull(UpdatedFields.IsDeleted.ToString(CultureInfo.CreateSpecificCulture("en-GB")), true);

            if (tempStr != tempStrOld)
            {
                SQLColumns = SQLColumns + ", IsDeleted" + "=" + tempStr;
            }

            // No differing column means no statement and a null return, which callers must read as
            // "nothing changed".
            if (SQLColumns == "")
                return null;

            // K receives the table name, the assignments without their leading comma and space,
            // and the EntryID clause.
            var rdr = await Utils.K("SentChatAttachment", SQLColumns.Substring(2), SQLWhere.Substring(5).Replace("''", "'"));

            return DTO.SentChatAttachment(rdr);
        }

        /// <summary>
        /// Delete a SentChatAttachment
        /// </summary>
        /// <param name="record">The SentChatAttachment record to delete</param>
        /// <returns>The result of the delete statement</returns>
        public static async Task<int> DeleteSentChatAttachment(SentChatAttachment record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Delete);

            var SQLColumns = "";
            var tempStr = "";

            // GetCurrentRecord runs the existence, version and permission checks, and any failure
            // throws before the delete.
            var CurrentRecord = await GetCurrentRecord(record);

            #region Unique key conditions
            // The row is matched on EntryID alone: " AND EntryID=42" becomes EntryID=42 after
            // Substring(5).
            tempStr = (record.EntryID).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
            if (String.IsNullOrEmpty(tempStr))
            {
                tempStr = "null";
            }
            SQLColumns = SQLColumns + " AND EntryID=" + tempStr;
            #endregion

            var result = await Utils.M("SentChatAttachment", SQLColumns.Substring(5).Replace("''", "'"));

            return result;
        }

        /// <summary>
        /// Load the stored SentChatAttachment and check that it may be changed
        /// </summary>
        /// <param name="record">The SentChatAttachment record to be changed</param>
        /// <returns>The stored SentChatAttachment record</returns>
        private static async Task<SentChatAttachment> GetCurrentRecord(SentChatAttachment record)
        {
            // Exactly one stored row must match the EntryID; none or several throw "Record not
            // found".
            var CurrentRecords = await SentChatAttachment(record.EntryID);
            if (CurrentRecords == null || CurrentRecords.Count != 1)
                throw new Exception("Record not found");

            var CurrentRecord = CurrentRecords[0];
            // Optimistic concurrency: a record carrying a SysRowVersion other than the stored one
            // is refused.
            if (CurrentRecord.SysRowVersion != record.SysRowVersion)
                throw new Exception("Record was changed by another user");

            // The permission path runs only when the record has an UpdatedBy, the stored row has a
            // CreatedBy, and the two differ. Editing one's own record, or a row lacking either id,
            // returns the stored copy at once.
            if (record.UpdatedBy.HasValue && CurrentRecord.CreatedBy.HasValue && CurrentRecord.CreatedBy.Value != record.UpdatedBy.Value)
            {
                // Any non-deleted Config row whose UserFK equals the updater lets the edit through
                // with no further check.
                var Configs = await DTO.Config("UserFK=" + record.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                if (Configs != null && Configs.Count > 0)
                    return CurrentRecord;

                // The creator is looked up by EntryID together with the session's UserEntryID and
                // SessionID (the text null when unset), asking for page 1 with one row.
                var Users = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&Filters=EntryID=" + CurrentRecord.CreatedBy.Value.ToString() + "&PageNumber=" + 1.ToString() + "&RecordsPerPage=" + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // dbo.CanEditRecordOf(updater, creator) decides: no row, or a first value of
                    // 0, refuses the edit. It is consulted only when the creator is found active
                    // and not deleted; otherwise the stored copy is returned.
                    var dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + record.UpdatedBy.Value.ToString() + ", " + CurrentRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record");
                }
            }

            return CurrentRecord;
        }
    }
}
