/*
 * Creates, edits, deletes and reads CourseAssignmentSubmittedAttachment rows by assembling comma-
 * and AND-joined SQL fragments for tbCourseAssignmentSubmittedAttachment. Every write first passes
 * BusinessLogic.ValidateBeforePost for its action. Edits and deletes then call GetByPrimaryKey,
 * which reloads the row through the EntryID overload, enforces SysRowVersion concurrency and a
 * creator check, and throws to stop the write. Each fragment is built with a leading separator
 * that Substring trims just before use. Readers are turned into lists by
 * DTO.CourseAssignmentSubmittedAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        public async static Task<List<CourseAssignmentSubmittedAttachment>> CourseAssignmentSubmittedAttachment(CourseAssignmentSubmittedAttachment recordToCreate)
        {
            await BusinessLogic.ValidateBeforePost(recordToCreate, Utils.CrudAction.Create);


            string strFieldList;
            string strCriteria;
            string strFormattedValue;
            string strValues;
            string strUpdateList;
            strFieldList = "";
            strCriteria = "";
            strFormattedValue = "";
            strValues = "";
            strUpdateList = "";
            string strFilenameFormatted;
            string strFileSizeFormatted;
            string strMimeTypeFormatted;
            string strNotesFormatted;
            string strAttachmentTypeFormatted;
            string strCreatedByFormatted;
            string strCreatedOnFormatted;
            string strUpdatedByFormatted;
            string strUpdatedOnFormatted;
            string strIsDeletedFormatted;
            strFormattedValue = valNull(recordToCreate.CourseAssignmentSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            // Only this column and Filename are added to strCriteria. Another criteria column
            // would be appended here as " AND Name = value" in the same way.
            strCriteria = strCriteria + " AND CourseAssignmentSubmittedFK = " + strFormattedValue;
            // strValues and strFieldList must gain entries in the same order, or values land in
            // the wrong columns.
            strValues = strValues + ", " + strFormattedValue;
            strFieldList += ", CourseAssignmentSubmittedFK";
            strUpdateList = strUpdateList + ", CourseAssignmentSubmittedFK = " + strFormattedValue;
            strFilenameFormatted = valNull(recordToCreate.Filename);
            strCriteria = strCriteria + " AND Filename = " + strFilenameFormatted;
            strValues = strValues + ", " + strFilenameFormatted;
            strFieldList += ", Filename";
            strUpdateList = strUpdateList + ", Filename = " + strFilenameFormatted;
            strFileSizeFormatted = valNull(recordToCreate.FileSize.ToString(), true);
            strValues = strValues + ", " + strFileSizeFormatted;
            strFieldList += ", FileSize";
            strUpdateList = strUpdateList + ", FileSize = " + strFileSizeFormatted;
            strMimeTypeFormatted = valNull(recordToCreate.MimeType);
            strValues = strValues + ", " + strMimeTypeFormatted;
            strFieldList += ", MimeType";
            strUpdateList = strUpdateList + ", MimeType = " + strMimeTypeFormatted;
            strNotesFormatted = valNull(recordToCreate.Notes);
            strValues = strValues + ", " + strNotesFormatted;
            strFieldList += ", Notes";
            strUpdateList = strUpdateList + ", Notes = " + strNotesFormatted;
            strAttachmentTypeFormatted = valNull(recordToCreate.AttachmentType.ToString(), true);
            strValues = strValues + ", " + strAttachmentTypeFormatted;
            strFieldList += ", AttachmentType";
            strUpdateList = strUpdateList + ", AttachmentType = " + strAttachmentTypeFormatted;
            strCreatedByFormatted = valNull(recordToCreate.CreatedBy.ToString(), true);
            strValues = strValues + ", " + strCreatedByFormatted;
            strFieldList += ", CreatedBy";
            strUpdateList = strUpdateList + ", CreatedBy = " + strCreatedByFormatted;
            strCreatedOnFormatted = valNull(ToDateString(recordToCreate.CreatedOn));
            strValues = strValues + ", " + strCreatedOnFormatted;
            strFieldList += ", CreatedOn";
            strUpdateList = strUpdateList + ", CreatedOn = " + strCreatedOnFormatted;
            strUpdatedByFormatted = "NULL";
            strValues = strValues + ", " + strUpdatedByFormatted;
            strFieldList += ", UpdatedBy";
            strUpdateList = strUpdateList + ", UpdatedBy = " + strUpdatedByFormatted;
            strUpdatedOnFormatted = "NULL";
            strValues = strValues + ", " + strUpdatedOnFormatted;
            strFieldList += ", UpdatedOn";
            strUpdateList = strUpdateList + ", UpdatedOn = " + strUpdatedOnFormatted;
            // These are fixed literals, so a new row always starts with UpdatedBy and UpdatedOn
            // NULL and IsDeleted 0, and the record's own values for them are ignored.
            strIsDeletedFormatted = "0";
            strValues = strValues + ", " + strIsDeletedFormatted;
            strFieldList += ", IsDeleted";
            strUpdateList = strUpdateList + ", IsDeleted = " + strIsDeletedFormatted;
            // Execute the command
            SqlDataReader objSqlDataReader = await I("tbCourseAssignmentSubmittedAttachment", strFieldList.Substring(2), strValues.Substring(2), strUpdateList.Substring(2), strCriteria.Substring(5));

            return DTO.CourseAssignmentSubmittedAttachment(objSqlDataReader);
        }

        /// <summary>
        /// Edits by sending only the columns whose formatted new value differs from the formatted
        /// stored value returned by GetByPrimaryKey. That call must come first, because it supplies
        /// the old values and throws on a stale version or a failed creator check. CreatedBy and
        /// CreatedOn are never compared, so they cannot change here.
        /// </summary>
        public async static Task<List<CourseAssignmentSubmittedAttachment>> CourseAssignmentSubmittedAttachment(CourseAssignmentSubmittedAttachment recordToUpdate, bool boolReturnRecord)
        {
            await BusinessLogic.ValidateBeforePost(recordToUpdate, Utils.CrudAction.Edit);

            string strValues;
            string strCriteria;
            string strFormattedValue;
            string strFormattedValueOld;
            strValues = "";
            strCriteria = "";
            strFormattedValue = "";
            strFormattedValueOld = "";

            //Get the current record from database

            CourseAssignmentSubmittedAttachment recordToUpdateTemp = await GetByPrimaryKey(recordToUpdate);

            string strFilenameFormatted;
            string strFilenameFormattedOld;
            string strFileSizeFormatted;
            string strFileSizeFormattedOld;
            string strMimeTypeFormatted;
            string strMimeTypeFormattedOld;
            string strNotesFormatted;
            string strNotesFormattedOld;
            string strAttachmentTypeFormatted;
            string strAttachmentTypeFormattedOld;
            string strUpdatedByFormatted;
            string strUpdatedByFormattedOld;
            string strUpdatedOnFormatted;
            string strUpdatedOnFormattedOld;
            string strIsDeletedFormatted;
            string strIsDeletedFormattedOld;
            // EntryID only forms the WHERE criteria and is never part of the SET list.
            strFormattedValue = valNull(recordToUpdate.EntryID.ToString(CultureInfo.InvariantCulture), true);

            strCriteria = strCriteria + " AND EntryID = " + strFormattedValue;
            strFormattedValue = valNull(recordToUpdate.CourseAssignmentSubmittedFK.ToString(CultureInfo.InvariantCulture), true);

            strFormattedValueOld = valNull(recordToUpdateTemp.CourseAssignmentSubmittedFK.ToString(CultureInfo.InvariantCulture), true);

            // Each differing column adds ", Name = value". If only Filename changed, strValues is
            // ", Filename = " plus the formatted name, and Substring(2) later drops the separator.
            if (strFormattedValue != strFormattedValueOld)
                strValues = strValues + ", CourseAssignmentSubmittedFK = " + strFormattedValue;
            strFilenameFormatted = valNull(recordToUpdate.Filename);
            strFilenameFormattedOld = valNull(recordToUpdateTemp.Filename);

            if (strFilenameFormatted != strFilenameFormattedOld)
                strValues = strValues + ", Filename = " + strFilenameFormatted;
            strFileSizeFormatted = valNull(recordToUpdate.FileSize.ToString(), true);
            strFileSizeFormattedOld = valNull(recordToUpdateTemp.FileSize.ToString(), true);

            if (strFileSizeFormatted != strFileSizeFormattedOld)
                strValues = strValues + ", FileSize = " + strFileSizeFormatted;
            strMimeTypeFormatted = valNull(recordToUpdate.MimeType);
            strMimeTypeFormattedOld = valNull(recordToUpdateTemp.MimeType);

            if (strMimeTypeFormatted != strMimeTypeFormattedOld)
                strValues = strValues + ", MimeType = " + strMimeTypeFormatted;
            strNotesFormatted = valNull(recordToUpdate.Notes);
            strNotesFormattedOld = valNull(recordToUpdateTemp.Notes);

            if (strNotesFormatted != strNotesFormattedOld)
                strValues = strValues + ", Notes = " + strNotesFormatted;
            strAttachmentTypeFormatted = valNull(recordToUpdate.AttachmentType.ToString(), true);
            strAttachmentTypeFormattedOld = valNull(recordToUpdateTemp.AttachmentType.ToString(), true);

            if (strAttachmentTypeFormatted != strAttachmentTypeFormattedOld)
                strValues = strValues + ", AttachmentType = " + strAttachmentTypeFormatted;
            strUpdatedByFormatted = valNull(recordToUpdate.UpdatedBy.ToString(), true);
            strUpdatedByFormattedOld = valNull(recordToUpdateTemp.UpdatedBy.ToString(), true);

            if (strUpdatedByFormatted != strUpdatedByFormattedOld)
                strValues = strValues + ", UpdatedBy = " + strUpdatedByFormatted;
            strUpdatedOnFormatted = valNull(ToDateString(recordToUpdate.UpdatedOn));
            strUpdatedOnFormattedOld = valNull(ToDateString(recordToUpdateTemp.UpdatedOn));

            if (strUpdatedOnFormatted != strUpdatedOnFormattedOld)
                strValues = strValues + ", UpdatedOn = " + strUpdatedOnFormatted;
            strIsDeletedFormatted = valNull(recordToUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strIsDeletedFormattedOld = valNull(recordToUpdateTemp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (strIsDeletedFormatted != strIsDeletedFormattedOld)
                strValues = strValues + ", IsDeleted = " + strIsDeletedFormatted;
            //Prepare the final update query
            if (strValues == "")
            {
                // If nothing changed, no database call is made and null is returned, which callers
                // must handle separately from an empty list.
                return null;
            }
            // Execute the command
            SqlDataReader objSqlDataReader = await K("tbCourseAssignmentSubmittedAttachment", strValues.Substring(2), strCriteria.Substring(5));
            return DTO.CourseAssignmentSubmittedAttachment(objSqlDataReader);
        }



        /// <summary>
        /// Deletes by EntryID alone. The result of GetByPrimaryKey is unused, but the call must
        /// stay, because its exceptions are what block the delete of a stale or disallowed row.
        /// </summary>
        public async static Task<int> Delete(CourseAssignmentSubmittedAttachment recordToDelete, bool boolHardDelete)
        {
            int intResult;

            await BusinessLogic.ValidateBeforePost(recordToDelete, Utils.CrudAction.Delete);

            string strQuery;
            string strEntryIDFormatted;
            strQuery = "";
            strEntryIDFormatted = "";
            CourseAssignmentSubmittedAttachment recordToDeleteTemp = await GetByPrimaryKey(recordToDelete);
            strEntryIDFormatted = recordToDelete.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryIDFormatted))
            {
                strEntryIDFormatted = "NULL";
            }
            // For EntryID 42 the criteria is " AND EntryID = 42", which Substring(5) trims to
            // "EntryID = 42".
            strQuery = strQuery + " AND EntryID = " + strEntryIDFormatted;
            //Perform the delete operation
            intResult = await M("tbCourseAssignmentSubmittedAttachment", strQuery.Substring(5));
            return intResult;

        }





        /// <summary>
        /// Loads the stored row and applies the checks every edit and delete needs, then returns
        /// the row so callers have the old values.
        /// </summary>
        private async static Task<CourseAssignmentSubmittedAttachment> GetByPrimaryKey(CourseAssignmentSubmittedAttachment recordToGet)
        {
            List<CourseAssignmentSubmittedAttachment> lstResults;
            lstResults = await CourseAssignmentSubmittedAttachment(recordToGet.EntryID);
            // Exactly one row is required; zero rows, several rows or a null list all throw, so
            // lstResults[0] below always exists.
            if (lstResults == null || lstResults.Count != 1)
            {
                throw new Exception("No record found corresponding to the selection.");
            }

            // Next, the caller's SysRowVersion is compared with the stored one. A mismatch means
            // someone else saved the row after the caller loaded it, and the call throws.
            CourseAssignmentSubmittedAttachment objResult = lstResults[0];


            //Verify concurrency
            if (objResult.SysRowVersion != recordToGet.SysRowVersion)
                throw new Exception("Some other user has modified the record after you had loaded it, so your action cannot be completed. Please refresh/reload the previous page to fetch the latest data and then try again.");
            // The creator check runs only when UpdatedBy and the stored CreatedBy both have values
            // and differ.
            if (recordToGet.UpdatedBy.HasValue && objResult.CreatedBy.HasValue && objResult.CreatedBy.Value != recordToGet.UpdatedBy.Value)
            {
                // See if the original creator still exists
                List<Config> lstConfigResults = await DTO.Config(@"SELECT * FROM [Config] WHERE Parameter = 'DoConfirmOnUserDeleteOrEdit' AND Value = '" + recordToGet.UpdatedBy.Value.ToString() + @"'");

                // A DoConfirmOnUserDeleteOrEdit Config entry whose Value equals the updater's id
                // skips the rest of the check and allows the write.
                if (lstConfigResults != null && lstConfigResults.Count > 0)
                {
                    return objResult;
                }

                // Looks for the creator as a user who is undeleted, active and not locked out, and
                // whose lockout end has passed or is unset. The lookup only succeeds if the
                // session user id and session id match a Users row. The "1899-01-01" default makes
                // a null LockOutEndDateTime count as no lockout.
                List<UserData> lstUserData = await DTO.UserData(@"
                                Select top(1) U.EntryID,U.FirstName,U.LastName,U.UserName,U.EmailID,U.ConfirmationCode,U.ConfirmationCodeGeneratedOn, ltrim(rtrim(isnull(U.FirstName,'')+' '+ isnull(U.LastName,''))) as FullName, 
                                U.IsEmailVerified,U.EmailVerifiedOn,U.MobileNo,U.MobileVerifiedOn,U.IsActive,U.IsAdminUser,U.SpecialPermissions,U.LockCount,U.AccessFailedCount,U.LockoutEndDateTime,U.TwoFactorEnabled,U.Password,U.PasswordChangedOn
                                FROM Users U                              
                                WHERE ISNULL(U.IsDeleted, 0) = 0 AND EXISTS (SELECT 1 FROM Users S WHERE S.EntryID = " + GetSessionValue(Sessions.UserEntryID, "NULL") + @" AND S.SessionID = '" + GetSessionValue(Sessions.SessionID, "NULL") + @"')
                                AND U.EntryID = " + objResult.CreatedBy.Value.ToString() + @"
                                AND ISNULL(U.IsLockedOut,0) <> " + 1.ToString() + @" AND (ISNULL(U.LockOutEndDateTime, '1899-01-01') <= getdate() OR ISNULL(U.LockOutEndDateTime, '1899-01-01') = '1899-01-01') AND ISNULL(U.IsActive, 0) = " + 1.ToString());

                // If no such creator is found, the check passes; otherwise one more lookup
                // decides.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    // Takes the first active, undeleted user among the updater and the creator.
                    // That user's EntryID becomes strCreatedBy, and an empty result becomes "0".
                    DataTable dtUserIDFromName = await GetDTAsync(@"Select top(1) U.EntryID,U.UserName FROM Users U 
                                                                    WHERE ISNULL(U.IsDeleted, 0) = 0 AND ISNULL(U.IsActive, 0) = 1 AND 
                                                                    U.EntryID IN (" + recordToGet.UpdatedBy.Value.ToString() + ", " + objResult.CreatedBy.Value.ToString() + @")", false, "", "");
                    string strCreatedBy;

                    if (dtUserIDFromName == null || dtUserIDFromName.Rows.Count == 0)
                        strCreatedBy = "0";
                    else
                        strCreatedBy = dtUserIDFromName.Rows[0][0].ToString();

                    // Both an empty result and an EntryID of 0 land here, and the write is
                    // refused.
                    if (strCreatedBy == "0")
                    {
                        throw new Exception("This record could not be updated since the person who had originally created it no longer exists in our system. Please reach out to the Admin team for further assistance.");
                    }

                    dtUserIDFromName = null;
                }
                lstConfigResults = null;
                lstUserData = null;
            }
            return objResult;
        }






        /// <summary>
        /// Unfiltered read using the default page number and page size.
        /// </summary>
        public async static Task<List<CourseAssignmentSubmittedAttachment>> CourseAssignmentSubmittedAttachment()
        {
            SqlDataReader _tmpResult = await V(ErpWeb.Services.Models.CourseAssignmentSubmittedAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourseAssignmentSubmittedAttachment(_tmpResult);
        }
        /// <summary>
        /// Single-row read through spCourseAssignmentSubmittedAttachment. GetByPrimaryKey depends
        /// on it returning exactly one row for an existing EntryID.
        /// </summary>
        public async static Task<List<CourseAssignmentSubmittedAttachment>> CourseAssignmentSubmittedAttachment(int intEntryID)
        {
            SqlDataReader _tmpResult = await V(@"EXEC spCourseAssignmentSubmittedAttachment " + intEntryID.ToString(CultureInfo.InvariantCulture) + "");
            return DTO.CourseAssignmentSubmittedAttachment(_tmpResult);
        }
    }




}
