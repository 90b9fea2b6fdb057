/*
 * Reads, inserts and updates email attachment records and their type records by building SQL text
 * from entity fields and passing it to helpers in Utils, with DTO turning the returned reader into
 * a list. Every write follows one order. BusinessLogic.ValidateBeforePost runs first. For updates,
 * a check then reloads the stored row, compares SysRowVersion and gates any change of creator.
 * Last comes column-by-column string building. Insert and update build fragments that each begin
 * with a separator and trim that separator with Substring just before the call. The read overloads
 * that take a suffix or a where clause pass it through IsFilterCondition before appending it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy of the record being updated, or throws. It reloads by EntryID
        /// and demands exactly one row. It then demands the same SysRowVersion the caller loaded,
        /// so a row changed since loading is rejected. The creator check runs only when UpdatedBy
        /// and the stored CreatedBy are both set and differ.
        /// </summary>
        public async static Task<EmailSentAttachment> CheckBeforeUpdate(EmailSentAttachment emailSentAttachment)
        {
            var oldEmailSentAttachments = await EmailSentAttachment(emailSentAttachment.EntryID);
            // Covers both a missing row and more than one row for the same EntryID.
            if (oldEmailSentAttachments == null || oldEmailSentAttachments.Count != 1) throw new Exception("EmailSentAttachment does not found during update.");
            var oldEmailSentAttachment = oldEmailSentAttachments[0];
            if (oldEmailSentAttachment.SysRowVersion != emailSentAttachment.SysRowVersion) throw new Exception("EmailSentAttachment changed after you loaded it.");
            if (emailSentAttachment.UpdatedBy.HasValue && oldEmailSentAttachment.CreatedBy.HasValue && oldEmailSentAttachment.CreatedBy.Value != emailSentAttachment.UpdatedBy.Value)
            {
                // A Config row found for the updating user ends the creator check with no further
                // queries; the user and procedure lookups below run only when none is found.
                var config = await DTO.Config("Config Where EntryID = " + emailSentAttachment.UpdatedBy.Value.ToString() + " and Name = 'AllowChangingCreatorOnEmailSentAttachment'");
                if (config == null || config.Count == 0)
                {
                    // The lookup combines the session user and session ID with the stored creator
                    // and fixed role and module IDs of 1. A session value that is absent falls
                    // back to the text null.
                    var users = await DTO.UserData(
                        "Select * From UserData Where EmailSentAttachment = "
                        + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " And SessionID = "
                        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                        + " And UserEntryID = " + oldEmailSentAttachment.CreatedBy.Value.ToString()
                        + " And RoleEntryID = 1"
                        + " And ModuleEntryID = 1");
                    // When no active, undeleted UserData row matches, nothing is thrown and the
                    // update goes on; spCanChangeCreator is consulted only when such a row exists.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // The procedure receives the updating user, the stored creator and the
                        // entity name; the first cell of its first row decides.
                        var dt = await Utils.GetDTAsync("exec spCanChangeCreator " + emailSentAttachment.UpdatedBy.Value.ToString()
                            + ", " + oldEmailSentAttachment.CreatedBy.Value.ToString() + ", 'EmailSentAttachment'", false, "", "");
                        // A null table, an empty result or a first cell of "0" all count as a
                        // refusal; any other value, for example 1, lets the update continue.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception("You are not permitted to change the creator of a EmailSentAttachment.");
                    }
                }
            }
            // The stored record, not the incoming one, is returned so callers can compare old
            // values against new ones.
            return oldEmailSentAttachment;
        }
        /// <summary>
        /// Uses an empty field list with the default page number and page size.
        /// </summary>
        public async static Task<List<EmailSentAttachment>> EmailSentAttachment()
        {
            return DTO.EmailSentAttachment(await Utils.V(Models.EmailSentAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public async static Task<List<EmailSentAttachment>> EmailSentAttachment(int EntryID)
        {
            // EntryID is formatted with the invariant culture so the number reaches the SQL with
            // no culture-specific characters.
            return DTO.EmailSentAttachment(await Utils.V("Select * From EmailSentAttachment Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public async static Task<List<EmailSentAttachment>> EmailSentAttachment(string Genelİndex, string filterPhrase)
        {
            int parsedIndex;
            // Genelİndex must be the text null in any letter case or a string that parses as an
            // int. Anything else throws before any SQL is built.
            if (Genelİndex.ToLower() != "null" && !int.TryParse(Genelİndex, out parsedIndex))
            {
                throw new Exception("Parameter: Genelİndex is wrong. It must be null or an integer.");
            }
            // The 250-character cap is skipped when filterPhrase is the text null.
            if (filterPhrase.ToLower() != "null" && filterPhrase.Length > 250)
            {
                throw new Exception("Parameter: FilterPhrase length can not be grater than 250 characters.");
            }
            // Genelİndex is placed inside an N'...' literal, while filterPhrase goes through
            // SingleQuotesExceptNull.
            return DTO.EmailSentAttachment(await Utils.V(@"exec spEmailSentAttachmentSelect N'" + Genelİndex
                + @"'," + Utils.SingleQuotesExceptNull(filterPhrase)));
        }
        public async static Task<List<EmailSentAttachment>> EmailSentAttachment(string fields, int pageNumber, int pageSize)
        {
            return DTO.EmailSentAttachment(await Utils.V(Models.EmailSentAttachment.ALL(fields, pageNumber, pageSize)));
        }
        public async static Task<List<EmailSentAttachment>> EmailSentAttachment(string fields, int pageNumber, int pageSize, string suffix)
        {
            // The suffix is appended directly after the ALL text, so it has to pass
            // IsFilterCondition first.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            return DTO.EmailSentAttachment(await Utils.V(Models.EmailSentAttachment.ALL(fields, pageNumber, pageSize) + suffix));
        }
        public async static Task<List<EmailSentAttachment>> EmailSentAttachment(string fields, string where, int orderBy, int pageNumber, int pageSize)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            // orderBy is an int, so ORDER BY gets a column position rather than a name; for
            // example, 2 sorts by the second selected column.
            return DTO.EmailSentAttachment(await Utils.V(Models.EmailSentAttachment.ALL(fields, pageNumber, pageSize) + " Where "
                + where + " Order By " + orderBy.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Builds four parallel strings: column names, values, column=value assignments, and a
        /// uniqueness filter that uses only EmailSentAttachmentTypeName. The name is the first
        /// field appended, so the filter is never empty when it is trimmed.
        /// </summary>
        public async static Task<List<EmailSentAttachmentType>> EmailSentAttachmentTypeInsert(EmailSentAttachmentType emailSentAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(emailSentAttachmentType, Utils.CrudAction.Create);
            string columns = "";
            string uniqueFilter = "";
            string value = "";
            string values = "";
            string assignments = "";
            value = Utils.valNull(emailSentAttachmentType.EmailSentAttachmentTypeName);
            uniqueFilter = uniqueFilter + " and EmailSentAttachmentTypeName=" + value;
            values = values + ", " + value;
            columns = columns + ", EmailSentAttachmentTypeName";
            assignments = assignments + ", EmailSentAttachmentTypeName=" + value;
            // IsRequired and CreatedBy are passed to valNull with true, unlike the name and the
            // date.
            value = Utils.valNull(emailSentAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + value;
            columns = columns + ", IsRequired";
            assignments = assignments + ", IsRequired=" + value;
            value = Utils.valNull(emailSentAttachmentType.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns = columns + ", CreatedBy";
            assignments = assignments + ", CreatedBy=" + value;
            value = Utils.valNull(Utils.ToDateString(emailSentAttachmentType.CreatedOn));
            values = values + ", " + value;
            columns = columns + ", CreatedOn";
            assignments = assignments + ", CreatedOn=" + value;
            // UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0 whatever the
            // incoming object holds, so a new row starts unedited and not deleted.
            value = "null";
            values = values + ", " + value;
            columns = columns + ", UpdatedBy";
            assignments = assignments + ", UpdatedBy=" + value;
            value = "null";
            values = values + ", " + value;
            columns = columns + ", UpdatedOn";
            assignments = assignments + ", UpdatedOn=" + value;
            value = "0";
            values = values + ", " + value;
            columns = columns + ", IsDeleted";
            assignments = assignments + ", IsDeleted=" + value;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". For
            // example, " and EmailSentAttachmentTypeName=X" becomes
            // "EmailSentAttachmentTypeName=X", and any 'NULL' left in the filter becomes a bare
            // NULL.
            return DTO.EmailSentAttachmentType(await Utils.I("EmailSentAttachmentType",
                columns.Substring(2), values.Substring(2), assignments.Substring(2), uniqueFilter.Substring(5).Replace("'NULL'", "NULL")));
        }
        /// <summary>
        /// Validates first, then loads the stored row through
        /// EmailSentAttachmentTypeCheckBeforeChange, which throws on a missing row, a SysRowVersion
        /// mismatch or a refused creator change. A column goes into the SET list only when its
        /// formatted new value differs from its formatted stored value. CreatedBy and CreatedOn are
        /// never compared, so this method cannot change them.
        /// </summary>
        public async static Task<List<EmailSentAttachmentType>> EmailSentAttachmentTypeUpdate(EmailSentAttachmentType emailSentAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(emailSentAttachmentType, Utils.CrudAction.Edit);
            string changes = "";
            string filter = "";
            string newValue = "", oldValue = "";
            var oldRecord = await EmailSentAttachmentTypeCheckBeforeChange(emailSentAttachmentType);
            // EntryID forms the WHERE filter only and never appears among the changes.
            newValue = Utils.valNull(emailSentAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            filter = filter + " and EntryID=" + newValue;
            newValue = Utils.valNull(emailSentAttachmentType.EmailSentAttachmentTypeName);
            oldValue = Utils.valNull(oldRecord.EmailSentAttachmentTypeName);
            if (newValue != oldValue) changes = changes + ", EmailSentAttachmentTypeName=" + newValue;
            newValue = Utils.valNull(emailSentAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldRecord.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + ", IsRequired=" + newValue;
            newValue = Utils.valNull(emailSentAttachmentType.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldRecord.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = changes + ", UpdatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(emailSentAttachmentType.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldRecord.UpdatedOn));
            if (newValue != oldValue) changes = changes + ", UpdatedOn=" + newValue;
            newValue = Utils.valNull(emailSentAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + ", IsDeleted=" + newValue;
            // When no column differs, the method returns null without calling Utils.K, so callers
            // must read null as nothing changed. For example, resubmitting an unchanged record
            // returns null.
            if (changes == "")
            {
                return null;
            }
            return DTO.EmailSentAttachmentType(await Utils.K("EmailSentAttachmentType",
                changes.Substring(2),
                filter.Substring(5).Replace(@"'NULL'", "NULL")));
        }
    }
}
