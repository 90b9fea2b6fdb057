/*
 * Reads reversal request attachment rows and their attachment types, and creates, edits and
 * deletes attachment types, all by composing SQL text in strings. Each read builds a query from
 * the model's ALL helper plus an optional checked filter, passes it to Utils.V and maps the
 * returned reader through a DTO method into a list. Every write first runs
 * BusinessLogic.ValidateBeforePost. Edit and delete then call CheckReversalRequestAttachmentType,
 * which reloads the stored row and rejects stale or conflicting changes before any statement is
 * sent. Clause strings are built with a leading separator that is trimmed just before the call.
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
        /// <summary>
        /// Unfiltered page: the view name and the start and end row numbers go straight into
        /// ReversalRequestAttachment.ALL.
        /// </summary>
        static public async Task<List<ReversalRequestAttachment>> ReversalRequestAttachment(string sViewName, int iStartRowNumber, int iEndRowNumber)
        {
            List<ReversalRequestAttachment> Entries;
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ReversalRequestAttachment.ALL(sViewName, iStartRowNumber, iEndRowNumber));
            Entries = DTO.ReversalRequestAttachment(reader);
            return Entries;
        }

        /// <summary>
        /// The column name is spliced into the SQL text, so IsColumnName must accept it first. The
        /// value is an int written with the invariant culture, so a fieldValue of 42 on column
        /// ParentFK appends " WHERE ParentFK = 42" to the ALL text.
        /// </summary>
        static public async Task<List<ReversalRequestAttachment>> ReversalRequestAttachment(string sViewName, string sFieldName, int iFieldValue, int iStartRowNumber, int iEndRowNumber)
        {
            if (!IsColumnName(sFieldName)) throw new ArgumentException("Invalid column name.", nameof(sFieldName));
            List<ReversalRequestAttachment> Entries;
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ReversalRequestAttachment.ALL(sViewName, iStartRowNumber, iEndRowNumber) +
                " WHERE " + sFieldName + " = " + iFieldValue.ToString(CultureInfo.InvariantCulture));
            Entries = DTO.ReversalRequestAttachment(reader);
            return Entries;
        }

        /// <summary>
        /// sWhere is appended to the ALL text exactly as given, with no separator, so it must carry
        /// its own leading space and keyword. IsFilterCondition must accept it first, or a plain
        /// Exception is thrown before any query is built.
        /// </summary>
        static public async Task<List<ReversalRequestAttachment>> ReversalRequestAttachment(string sViewName, int iStartRowNumber, int iEndRowNumber, string sWhere)
        {
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            List<ReversalRequestAttachment> Entries;
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ReversalRequestAttachment.ALL(sViewName, iStartRowNumber, iEndRowNumber) + sWhere);
            Entries = DTO.ReversalRequestAttachment(reader);
            return Entries;
        }

        /// <summary>
        /// Uses an empty view name with the default page number and size from Utils.
        /// </summary>
        static public async Task<List<ReversalRequestAttachmentType>> ViewReversalRequestAttachmentType()
        {
            List<ReversalRequestAttachmentType> Entries;
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ReversalRequestAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            Entries = DTO.ReversalRequestAttachmentType(reader);
            return Entries;
        }

        /// <summary>
        /// Concurrency gate shared by edit and delete. It reloads the row by EntryID through
        /// ListReversalRequestAttachmentType and fails unless exactly one row comes back. It then
        /// fails if the stored SysRowVersion differs from the caller's copy. The stored row it
        /// returns is the baseline that EditReversalRequestAttachmentType diffs against, so it must
        /// reflect the database, not the caller's entry.
        /// </summary>
        static async private Task<ReversalRequestAttachmentType> CheckReversalRequestAttachmentType(ReversalRequestAttachmentType entry)
        {
            List<ReversalRequestAttachmentType> Entries = await ListReversalRequestAttachmentType(entry.EntryID);
            if (Entries == null || Entries.Count != 1) throw new Exception("Cannot find the ReversalRequestAttachmentType item.");
            ReversalRequestAttachmentType eEntry = Entries[0];
            if (eEntry.SysRowVersion != entry.SysRowVersion) throw new Exception("The ReversalRequestAttachmentType item has changed in the database. Have it refreshed and reapply your changes.");
            // The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ; a user updating a row they created skips it.
            if (entry.UpdatedBy.HasValue && eEntry.CreatedBy.HasValue && eEntry.CreatedBy.Value != entry.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("'" + entry.UpdatedBy.Value.ToString() + "'");
                // If DTO.Config returns any rows for the quoted updater id, the remaining checks
                // are skipped; only a null or empty result goes on.
                if (Configs == null || Configs.Count == 0)
                {
                    // Asks dbo.WhoWhatWhom about the creator, passing the session user id and
                    // session id, with NULL as the fallback for each.
                    List<UserData> UsersData = await DTO.UserData("EXEC dbo.WhoWhatWhom @MyUserID = " +
                            Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @MyUserSessionID = " +
                            Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Logs = " +
                            eEntry.CreatedBy.Value.ToString() + ", @LogSeverityType = " + 1.ToString() +
                            ", @LogSeverityLevel = " + 1.ToString());
                    // dbo.UpdatedInfo is consulted only when the first user row is active and not
                    // deleted; an empty result, or an inactive or deleted creator, lets the write
                    // through.
                    if (UsersData != null && UsersData.Count > 0 && UsersData[0].IsActive && !UsersData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT dbo.UpdatedInfo(" +
                            entry.UpdatedBy.Value.ToString() + ", " + eEntry.CreatedBy.Value.ToString() + ")", false, "", "");
                        // A missing row, or a scalar of "0" from dbo.UpdatedInfo(updater,
                        // creator), counts as a conflict and aborts the write.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception("This record was modified more recently by another user.");
                    }
                }
            }
            return eEntry;
        }

        static public async Task<List<ReversalRequestAttachmentType>> CreateReversalRequestAttachmentType(ReversalRequestAttachmentType entry)
        {
            List<ReversalRequestAttachmentType> Entries;
            string sSQL, sFields, sFieldValue, sValues, sFieldNameValue;
            // Validation runs before any string is built, so a rejected entry throws without
            // touching the database.
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create); sSQL = sFields = sFieldValue = sValues = sFieldNameValue = "";
            // Each column is added to four strings in the same order: a match condition (name
            // only), the value list, the column list and a set clause. Keeping the order identical
            // is what pairs each value with its column.
            sFieldValue = Utils.valNull(entry.ReversalRequestAttachmentTypeName);
            sSQL += " AND ReversalRequestAttachmentTypeName = " + sFieldValue;
            sValues += ", " + sFieldValue;
            sFields += ", ReversalRequestAttachmentTypeName";
            sFieldNameValue += ", ReversalRequestAttachmentTypeName = " + sFieldValue;
            sFieldValue = Utils.valNull(entry.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sValues += ", " + sFieldValue;
            sFields += ", IsRequired";
            sFieldNameValue += ", IsRequired = " + sFieldValue;
            sFieldValue = Utils.valNull(entry.CreatedBy.ToString(), true);
            sValues += ", " + sFieldValue;
            sFields += ", CreatedBy";
            sFieldNameValue += ", CreatedBy = " + sFieldValue;
            sFieldValue = Utils.valNull(Utils.ToDateString(entry.CreatedOn));
            sValues += ", " + sFieldValue;
            sFields += ", CreatedOn";
            sFieldNameValue += ", CreatedOn = " + sFieldValue;
            // Audit and state columns are not taken from the entry: UpdatedBy and UpdatedOn are
            // NULL and IsDeleted is 0 for every new row.
            sFieldValue = "NULL";
            sValues += ", " + sFieldValue;
            sFields += ", UpdatedBy";
            sFieldNameValue += ", UpdatedBy = " + sFieldValue;
            sFieldValue = "NULL";
            sValues += ", " + sFieldValue;
            sFields += ", UpdatedOn";
            sFieldNameValue += ", UpdatedOn = " + sFieldValue;
            sFieldValue = "0";
            sValues += ", " + sFieldValue;
            sFields += ", IsDeleted";
            sFieldNameValue += ", IsDeleted = " + sFieldValue;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, ", ReversalRequestAttachmentTypeName, IsRequired" becomes
            // "ReversalRequestAttachmentTypeName, IsRequired". A value rendered as NULL becomes IS
            // NULL in the match condition, since = NULL never matches in SQL.
            SqlDataReader reader = await Utils.I("ReversalRequestAttachmentType", sFields.Substring(2), sValues.Substring(2),
                sFieldNameValue.Substring(2), sSQL.Substring(5).Replace(" = NULL", " IS NULL"));
            Entries = DTO.ReversalRequestAttachmentType(reader);
            return Entries;
        }

        static public async Task<List<ReversalRequestAttachmentType>> EditReversalRequestAttachmentType(ReversalRequestAttachmentType entry)
        {
            List<ReversalRequestAttachmentType> Entries;
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);
            string Fields = "", sSQL = "", sFieldValue = "", sOldFieldValue = "";
            // Each column below is rendered the same way for this stored row and for the submitted
            // entry, and is added to the set list only when the two texts differ.
            ReversalRequestAttachmentType eOldEntry = await CheckReversalRequestAttachmentType(entry);
            // EntryID goes into the WHERE condition and never into the set list, so this method
            // cannot change the key.
            sFieldValue = Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sSQL = sSQL + " AND EntryID = " + sFieldValue;
            sFieldValue = Utils.valNull(entry.ReversalRequestAttachmentTypeName);
            sOldFieldValue = Utils.valNull(eOldEntry.ReversalRequestAttachmentTypeName);
            if (sFieldValue != sOldFieldValue) Fields += ", ReversalRequestAttachmentTypeName = " + sFieldValue;
            sFieldValue = Utils.valNull(entry.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sOldFieldValue = Utils.valNull(eOldEntry.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (sFieldValue != sOldFieldValue) Fields += ", IsRequired = " + sFieldValue;
            sFieldValue = Utils.valNull(entry.UpdatedBy.ToString(), true);
            sOldFieldValue = Utils.valNull(eOldEntry.UpdatedBy.ToString(), true);
            if (sFieldValue != sOldFieldValue) Fields += ", UpdatedBy = " + sFieldValue;
            sFieldValue = Utils.valNull(Utils.ToDateString(entry.UpdatedOn));
            sOldFieldValue = Utils.valNull(Utils.ToDateString(eOldEntry.UpdatedOn));
            if (sFieldValue != sOldFieldValue) Fields += ", UpdatedOn = " + sFieldValue;
            sFieldValue = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sOldFieldValue = Utils.valNull(eOldEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sFieldValue != sOldFieldValue) Fields += ", IsDeleted = " + sFieldValue;
            // When nothing changed, no statement is sent and null is returned rather than an empty
            // list, so callers must handle null.
            if (Fields == "") return null;
            // Only changed columns are sent. If just IsRequired differs, Fields is ", IsRequired =
            // <value>" and the set clause passed on is "IsRequired = <value>".
            SqlDataReader reader = await Utils.K("ReversalRequestAttachmentType", Fields.Substring(2),
                sSQL.Substring(5).Replace(" = NULL", " IS NULL"));
            Entries = DTO.ReversalRequestAttachmentType(reader);
            return Entries;
        }

        static public async Task<int> DeleteReversalRequestAttachmentType(ReversalRequestAttachmentType entry)
        {
            int iReturn;
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete); string sSQL, sEntryID;
            sSQL = ""; sEntryID = "";
            // The concurrency check must pass before the delete condition is sent; its returned
            // row is not needed here.
            await CheckReversalRequestAttachmentType(entry);
            sEntryID = entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sEntryID)) sEntryID = "NULL";
            sSQL = sSQL + " AND EntryID = " + sEntryID;
            iReturn = await Utils.M("ReversalRequestAttachmentType", sSQL.Substring(5).Replace(" = NULL", " IS NULL"));
            return iReturn;
        }

    }
}
