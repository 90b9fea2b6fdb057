/*
 * Creates, updates, deletes and reads EmploymentApplicationAttachment rows using the model's
 * field-name constants and Database separators. Create and Update build comma-led lists and an "
 * And "-led condition, strip the first separator and pass them to Utils.I or Utils.K; Delete
 * passes a condition to Utils.M. Update and Delete first call GetFormerData, which refetches the
 * row by EntryID, rejects a missing or stale row and runs the role-hierarchy check when the
 * updater is not the creator. Read overloads run a query through Utils.V and map it with
 * DTO.EmploymentApplicationAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Inserts one attachment. Four strings grow in step per column: names, values, name =
        /// value pairs and, for EmploymentApplicationFK and Filename only, an " And table.column =
        /// value" condition. UpdatedBy and UpdatedOn are always Database.NULL and IsDeleted always
        /// "0" on insert, whatever the object carries.
        /// </summary>
        public async static Task<List<EmploymentApplicationAttachment>> Create(EmploymentApplicationAttachment EmploymentApplicationAttachment)
        {
            await BusinessLogic.ValidateBeforePost(EmploymentApplicationAttachment, Utils.CrudAction.Create);

            string FieldNames = "", WhereString = "", FieldValue = "", FieldValues = "", ModifiedValues = "";

            // Non-text fields pass true as valNull's second argument while text fields such as
            // Filename, MimeType and Notes omit it; keep that pattern when adding a column.
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.EmploymentApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            // Only the foreign key and Filename enter WhereString, so the condition given to
            // Utils.I covers just that pair joined by " And ".
            WhereString += " And EmploymentApplicationAttachment.EmploymentApplicationFK = " + FieldValue;
            FieldValues += Database.COMMA + FieldValue;
            FieldNames += Database.COMMA + Models.EmploymentApplicationAttachment.EMPLOYMENT_APPLICATION_FK_FIELD;
            ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.EMPLOYMENT_APPLICATION_FK_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.Filename);
            WhereString += " And EmploymentApplicationAttachment.Filename = " + FieldValue;
            FieldValues += Database.COMMA + FieldValue;
            FieldNames += Database.COMMA + Models.EmploymentApplicationAttachment.FILENAME_FIELD;
            ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.FILENAME_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.FileSize.ToString(), true);
            FieldValues += Database.COMMA + FieldValue;
            FieldNames += Database.COMMA + Models.EmploymentApplicationAttachment.FILE_SIZE_FIELD;
            ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.FILE_SIZE_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.MimeType);
            FieldValues += Database.COMMA + FieldValue;
            FieldNames += Database.COMMA + Models.EmploymentApplicationAttachment.MIME_TYPE_FIELD;
            ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.MIME_TYPE_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.Notes);
            FieldValues += Database.COMMA + FieldValue;
            FieldNames += Database.COMMA + Models.EmploymentApplicationAttachment.NOTES_FIELD;
            ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.NOTES_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.AttachmentType.ToString(), true);
            FieldValues += Database.COMMA + FieldValue;
            FieldNames += Database.COMMA + Models.EmploymentApplicationAttachment.ATTACHMENT_TYPE_FIELD;
            ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.ATTACHMENT_TYPE_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.CreatedBy.ToString(), true);
            FieldValues += Database.COMMA + FieldValue;
            FieldNames += Database.COMMA + Models.EmploymentApplicationAttachment.CREATED_BY_FIELD;
            ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.CREATED_BY_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(Utils.ToDateString(EmploymentApplicationAttachment.CreatedOn));
            FieldValues += Database.COMMA + FieldValue;
            FieldNames += Database.COMMA + Models.EmploymentApplicationAttachment.CREATED_ON_FIELD;
            ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.CREATED_ON_FIELD + " = " + FieldValue;
            // Update fields start empty on insert regardless of the object's values.
            FieldValue = Database.NULL;
            FieldValues += Database.COMMA + FieldValue;
            FieldNames += Database.COMMA + Models.EmploymentApplicationAttachment.UPDATED_BY_FIELD;
            ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.UPDATED_BY_FIELD + " = " + FieldValue;
            FieldValue = Database.NULL;
            FieldValues += Database.COMMA + FieldValue;
            FieldNames += Database.COMMA + Models.EmploymentApplicationAttachment.UPDATED_ON_FIELD;
            ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.UPDATED_ON_FIELD + " = " + FieldValue;
            FieldValue = "0";
            FieldValues += Database.COMMA + FieldValue;
            FieldNames += Database.COMMA + Models.EmploymentApplicationAttachment.IS_DELETED_FIELD;
            ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.IS_DELETED_FIELD + " = " + FieldValue;

            // Substring(2) removes the first two characters, which must be the leading
            // Database.COMMA, and Substring(5) removes the leading " And ". The Replace deletes
            // any text equal to Database.DOT + SYS_ROW_VERSION + Database.EQUAL from the condition
            // before it is passed on.
            return DTO.EmploymentApplicationAttachment(await Utils.I(Models.EmploymentApplicationAttachment.TABLE_NAME, FieldNames.Substring(2), FieldValues.Substring(2), ModifiedValues.Substring(2), WhereString.Substring(5).Replace(Database.DOT + Models.EmploymentApplicationAttachment.SYS_ROW_VERSION + Database.EQUAL, "")));
        }

        /// <summary>
        /// Writes only changed columns: each field is rendered the same way for the incoming and
        /// stored objects and added only when the two strings differ. CreatedBy and CreatedOn are
        /// never compared, so they cannot change here; returns null when nothing differs.
        /// </summary>
        public async static Task<List<EmploymentApplicationAttachment>> Update(EmploymentApplicationAttachment EmploymentApplicationAttachment)
        {
            await BusinessLogic.ValidateBeforePost(EmploymentApplicationAttachment, Utils.CrudAction.Edit);

            string ModifiedValues = "", WhereString = "", FieldValue = "", FormerValue = "";

            // Must run before any comparison: it throws on a missing or stale record and supplies
            // the stored values compared below.
            EmploymentApplicationAttachment EmploymentApplicationAttachmentFormerData = await GetFormerData(EmploymentApplicationAttachment);

            FieldValue = Utils.valNull(EmploymentApplicationAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The condition holds only EntryID; the row version was already checked by
            // GetFormerData.
            WhereString += " And EmploymentApplicationAttachment.EntryID = " + FieldValue;

            FieldValue = Utils.valNull(EmploymentApplicationAttachment.EmploymentApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            FormerValue = Utils.valNull(EmploymentApplicationAttachmentFormerData.EmploymentApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValue != FormerValue) ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.EMPLOYMENT_APPLICATION_FK_FIELD + " = " + FieldValue;

            FieldValue = Utils.valNull(EmploymentApplicationAttachment.Filename);
            FormerValue = Utils.valNull(EmploymentApplicationAttachmentFormerData.Filename);
            if (FieldValue != FormerValue) ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.FILENAME_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.FileSize.ToString(), true);
            FormerValue = Utils.valNull(EmploymentApplicationAttachmentFormerData.FileSize.ToString(), true);
            // FileSize is compared as its ToString text, e.g. stored 2048 and incoming 4096 add
            // the FILE_SIZE_FIELD pair with 4096.
            if (FieldValue != FormerValue) ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.FILE_SIZE_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.MimeType);
            FormerValue = Utils.valNull(EmploymentApplicationAttachmentFormerData.MimeType);
            if (FieldValue != FormerValue) ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.MIME_TYPE_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.Notes);
            FormerValue = Utils.valNull(EmploymentApplicationAttachmentFormerData.Notes);
            if (FieldValue != FormerValue) ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.NOTES_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.AttachmentType.ToString(), true);
            FormerValue = Utils.valNull(EmploymentApplicationAttachmentFormerData.AttachmentType.ToString(), true);
            if (FieldValue != FormerValue) ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.ATTACHMENT_TYPE_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.UpdatedBy.ToString(), true);
            FormerValue = Utils.valNull(EmploymentApplicationAttachmentFormerData.UpdatedBy.ToString(), true);
            if (FieldValue != FormerValue) ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.UPDATED_BY_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(Utils.ToDateString(EmploymentApplicationAttachment.UpdatedOn));
            FormerValue = Utils.valNull(Utils.ToDateString(EmploymentApplicationAttachmentFormerData.UpdatedOn));
            if (FieldValue != FormerValue) ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.UPDATED_ON_FIELD + " = " + FieldValue;
            FieldValue = Utils.valNull(EmploymentApplicationAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            FormerValue = Utils.valNull(EmploymentApplicationAttachmentFormerData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValue != FormerValue) ModifiedValues += Database.COMMA + Models.EmploymentApplicationAttachment.IS_DELETED_FIELD + " = " + FieldValue;

            // An unchanged object returns null without calling Utils.K, so callers must treat null
            // as no change.
            if (ModifiedValues == "") return null;
            // Example: only Notes changed gives Database.COMMA + NOTES_FIELD + " = " + value, sent
            // without its first two characters alongside the EntryID condition.
            return DTO.EmploymentApplicationAttachment(await Utils.K(Models.EmploymentApplicationAttachment.TABLE_NAME, ModifiedValues.Substring(2), WhereString.Substring(5).Replace(Database.DOT + Models.EmploymentApplicationAttachment.SYS_ROW_VERSION + Database.EQUAL, "")));
        }

        /// <summary>
        /// Validates with the Delete action and calls GetFormerData so a missing, stale or
        /// unauthorised record throws before Utils.M runs; Utils.M's integer is returned.
        /// </summary>
        public async static Task<int> Delete(EmploymentApplicationAttachment EmploymentApplicationAttachment)
        {
            await BusinessLogic.ValidateBeforePost(EmploymentApplicationAttachment, Utils.CrudAction.Delete);
            string Query = "";
            string FieldValue = "";

            EmploymentApplicationAttachment EmploymentApplicationAttachmentFormerData = await GetFormerData(EmploymentApplicationAttachment);

            FieldValue = EmploymentApplicationAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(FieldValue)) FieldValue = Database.NULL;
            Query += " And EmploymentApplicationAttachment.EntryID = " + FieldValue;

            // Substring(5) drops the leading " And ", so for EntryID 31 the condition is
            // "EmploymentApplicationAttachment.EntryID = 31".
            return await Utils.M(Models.EmploymentApplicationAttachment.TABLE_NAME, Query.Substring(5).Replace(Database.DOT + Models.EmploymentApplicationAttachment.SYS_ROW_VERSION + Database.EQUAL, ""));
        }

        /// <summary>
        /// Refetches the row by EntryID and returns the stored copy when the caller may change it.
        /// Exactly one row must come back and its SysRowVersion must equal the caller's, otherwise
        /// it throws. The role-hierarchy check runs only when UpdatedBy and the stored CreatedBy
        /// are both set and differ.
        /// </summary>
        public async static Task<EmploymentApplicationAttachment> GetFormerData(EmploymentApplicationAttachment EmploymentApplicationAttachment)
        {
            List<EmploymentApplicationAttachment> EmploymentApplicationAttachmentForeignData = await CRUD.EmploymentApplicationAttachment(EmploymentApplicationAttachment.EntryID);
            if (EmploymentApplicationAttachmentForeignData == null || EmploymentApplicationAttachmentForeignData.Count != 1) throw new Exception("The EmploymentApplicationAttachment data could not be found. It may have been deleted by another user.");
            EmploymentApplicationAttachment EmploymentApplicationAttachmentOldData = EmploymentApplicationAttachmentForeignData[0];
            if (EmploymentApplicationAttachmentOldData.SysRowVersion != EmploymentApplicationAttachment.SysRowVersion) throw new Exception("The EmploymentApplicationAttachment data has been modified by another user since the time it was loaded into the page.");
            if (EmploymentApplicationAttachment.UpdatedBy != null && EmploymentApplicationAttachmentOldData.CreatedBy != null && EmploymentApplicationAttachmentOldData.CreatedBy.Value != EmploymentApplicationAttachment.UpdatedBy.Value)
            {
                // Any Config row for key ENABLE_RESTRICT_SELF_ROLE_UPDATION with value 1 updated
                // by this updater skips the hierarchy check and returns the stored record.
                List<Config> configData = await DTO.Config("Select Value From [Config] Where Key_name='ENABLE_RESTRICT_SELF_ROLE_UPDATION' And Value_name = 1 And UpdatedBy = " + EmploymentApplicationAttachment.UpdatedBy.Value.ToString());
                if (configData == null || configData.Count == 0)
                {
                    // Prefixing "" turns a null session ID into an empty string, and doubling its
                    // single quotes keeps the SQL literal intact; the fragment limits UserData to
                    // the active, undeleted session user listed under the creator's role in
                    // SecurityRoleInRole.
                    List<UserData> chkactive = await DTO.UserData("And UserData.EntryId in (" + Utils.GetSessionValue(Sessions.UserEntryID, Database.NULL) + ") AND UserData.SecurityUserKey!='" + ("" + Utils.GetSessionValue(Sessions.SessionID, Database.NULL)).Replace("'", "''") + "' And UserData.EntryId in (Select SecurityRoleInRole.SecurityRoleRef from SecurityRoleInRole where SecurityRoleInRole.ParentSecurityRoleRef= (Select SecurityUserInRole.SecurityRoleRef from SecurityUserInRole where SecurityUserInRole.SecurityUserRef= " + EmploymentApplicationAttachmentOldData.CreatedBy.Value.ToString() + " And SecurityUserInRole.IsDeleted=0)) and UserData.IsActive=" + 1.ToString() + " and UserData.IsDeleted<>" + 1.ToString());
                    // When no active, undeleted row comes back, the count query is skipped and the
                    // stored record is returned.
                    if (chkactive != null && chkactive.Count > 0 && chkactive[0].IsActive && !chkactive[0].IsDeleted)
                    {
                        // Counts UserData rows where the updater is active, undeleted and listed
                        // under the creator's parent role; e.g. updater 8 and creator 5 need at
                        // least one matching row.
                        DataTable dt = await Utils.GetDTAsync("Select COUNT(EntryId) From UserData Where UserData.EntryID=" + (EmploymentApplicationAttachment.UpdatedBy.Value.ToString()) + " And UserData.EntryID in (Select SecurityRoleInRole.SecurityRoleRef from SecurityRoleInRole where SecurityRoleInRole.ParentSecurityRoleRef= (Select SecurityUserInRole.SecurityRoleRef from SecurityUserInRole where SecurityUserInRole.SecurityUserRef= " + (EmploymentApplicationAttachmentOldData.CreatedBy.Value.ToString()) + " And SecurityUserInRole.IsDeleted=0)) and UserData.IsActive=1 and UserData.IsDeleted=0", false, "", "");
                        // A null table, no rows or a count of "0" all throw.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You're not allowed to update or delete records in the organization of users who are same level or above in org hierarchy.");
                        }
                    }
                }
            }
            return EmploymentApplicationAttachmentOldData;
        }

        public async static Task<List<EmploymentApplicationAttachment>> EmploymentApplicationAttachment()
        {
            return DTO.EmploymentApplicationAttachment(await Utils.V(Models.EmploymentApplicationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Single-row fetch used by GetFormerData; the invariant culture fixes the int's text
        /// format.
        /// </summary>
        public async static Task<List<EmploymentApplicationAttachment>> EmploymentApplicationAttachment(int Id)
        {
            return DTO.EmploymentApplicationAttachment(await Utils.V("Select * From EmploymentApplicationAttachment Where EmploymentApplicationAttachment.EntryID = " + Id.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Looks up by foreign key and file name given as text. EmploymentApplicationFK must parse
        /// as an int unless it lowercases to Database.NULL, and Filename may be at most 250
        /// characters unless it lowercases to Database.NULL; a Filename of "null" in any case
        /// becomes an IS NULL test, and the FK text is inserted unquoted.
        /// </summary>
        public async static Task<List<EmploymentApplicationAttachment>> EmploymentApplicationAttachment(string EmploymentApplicationFK, string Filename)
        {
            int EmploymentApplicationFKValue;
            if (EmploymentApplicationFK.ToLower() != Database.NULL && !int.TryParse(EmploymentApplicationFK, out EmploymentApplicationFKValue)) throw new Exception("Invalid EmploymentApplicationFK.");
            if (Filename.ToLower() != Database.NULL && Filename.Length > 250) throw new Exception("The Filename cannot be longer than 250 characters.");
            return DTO.EmploymentApplicationAttachment(await Utils.V("Select * From EmploymentApplicationAttachment Where EmploymentApplicationAttachment.EmploymentApplicationFK = " + EmploymentApplicationFK + " And EmploymentApplicationAttachment.Filename" + (Filename.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(Filename))));
        }
    }
}
