/*
 * Reads public event permits and creates, edits and deletes their attachments by building SQL text
 * from model fields. The three private PublicEventPermit overloads extend the base query from
 * Models.PublicEventPermit.ALL and map the rows through DTO.PublicEventPermit. Create, Edit and
 * Delete each first await BusinessLogic.ValidateBeforePost. Edit and Delete then call
 * ReviewFields, which reloads the stored row and throws on a missing row, a SysRowVersion mismatch
 * or a failed ownership check, so no statement is issued after such a throw. Edit writes only the
 * columns whose rendered value differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

///////////////////////////////////////////
// BUSINESS LAYER
///////////////////////////////////////////

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// List all PublicEventPermits of this Range with custom where
        /// </summary>
        private static async Task<List<PublicEventPermit>> PublicEventPermit(string pCustomWhere, int pLowerLimit, int pPageSize)
        {
            // pCustomWhere, pLowerLimit and pPageSize go unchanged to
            // Models.PublicEventPermit.ALL. The reader from Utils.V is turned into a list by
            // DTO.PublicEventPermit.
            string sql = Models.PublicEventPermit.ALL(pCustomWhere, pLowerLimit, pPageSize);
            return DTO.PublicEventPermit(await Utils.V(sql));
        }

        /// <summary>
        /// List all PublicEventPermits of this Range with custom where and a field filter
        /// </summary>
        private static async Task<List<PublicEventPermit>> PublicEventPermit(string pCustomWhere, string pField, int pValue, int pLowerLimit, int pPageSize)
        {
            // pField is concatenated into the SQL as a column name, so it is checked with
            // IsColumnName first. Any other value raises ArgumentException before a query is
            // built.
            if (!IsColumnName(pField)) throw new ArgumentException("Invalid column name.", nameof(pField));
            // The filter is appended after whatever ALL returns. For pField "EventTypeFK" and
            // pValue 3 the tail is " AND EventTypeFK=3", with pValue formatted through Utils.inv.
            string sql = Models.PublicEventPermit.ALL(pCustomWhere, pLowerLimit, pPageSize) +
                " AND " + pField + "=" + pValue.ToString(Utils.inv);
            return DTO.PublicEventPermit(await Utils.V(sql));
        }

        /// <summary>
        /// List all PublicEventPermits of this Range with custom where and extra SQL
        /// </summary>
        private static async Task<List<PublicEventPermit>> PublicEventPermit(string pCustomWhere, int pLowerLimit, int pPageSize, string pExtraSql)
        {
            // pExtraSql is appended verbatim with no separator added, so the caller must supply
            // its own leading space and keyword.
            string sql = Models.PublicEventPermit.ALL(pCustomWhere, pLowerLimit, pPageSize) + pExtraSql;
            return DTO.PublicEventPermit(await Utils.V(sql));
        }

        /// <summary>
        /// Create a PublicEventPermitAttachment
        /// </summary>
        public static async Task<List<PublicEventPermitAttachment>> CreatePublicEventPermitAttachment(PublicEventPermitAttachment pPublicEventPermitAttachment)
        {
            // Validation runs before any string is built, and an exception from it stops the
            // insert.
            await BusinessLogic.ValidateBeforePost(pPublicEventPermitAttachment, Utils.CrudAction.Create);
            // Four lists grow in step. pCols holds the column names, pValues the rendered values
            // in the same order, pSets "column=value" pairs and pWhere " AND column=value"
            // conditions. Every piece starts with a separator that is cut off at the end.
            string pCols = "", pWhere = "", tmpS, pValues = "", pSets = "";
            int tmpI;
            tmpI = pPublicEventPermitAttachment.PublicEventPermitFK; 
            // valNull renders the foreign key once, and the same string is reused in all four
            // lists so the condition, the value and the assignment cannot disagree.
            tmpS = Utils.valNull(tmpI.ToString(Utils.inv), true);
            // Only PublicEventPermitFK and Filename contribute to pWhere. The remaining columns
            // appear in the value and assignment lists alone.
            pWhere = pWhere + " AND " + TablesLogic.tPublicEventPermitAttachment.PublicEventPermitFK + "=" + tmpS;
            pValues = pValues + ", " + tmpS;
            pCols = pCols + ", " + TablesLogic.tPublicEventPermitAttachment.PublicEventPermitFK;
            pSets = pSets + ", " + TablesLogic.tPublicEventPermitAttachment.PublicEventPermitFK + "=" + tmpS;
            tmpS = Utils.valNull(pPublicEventPermitAttachment.Filename);
            pWhere = pWhere + " AND " + TablesLogic.tPublicEventPermitAttachment.Filename + "=" + tmpS;
            pValues = pValues + ", " + tmpS;
            pCols = pCols + ", " + TablesLogic.tPublicEventPermitAttachment.Filename;
            pSets = pSets + ", " + TablesLogic.tPublicEventPermitAttachment.Filename + "=" + tmpS;
            tmpS = Utils.valNull(pPublicEventPermitAttachment.FileSize.ToString(), true);
            pValues = pValues + ", " + tmpS;
            pCols = pCols + ", " + TablesLogic.tPublicEventPermitAttachment.FileSize;
            pSets = pSets + ", " + TablesLogic.tPublicEventPermitAttachment.FileSize + "=" + tmpS;
            tmpS = Utils.valNull(pPublicEventPermitAttachment.MimeType);
            pValues = pValues + ", " + tmpS;
            pCols = pCols + ", " + TablesLogic.tPublicEventPermitAttachment.MimeType;
            pSets = pSets + ", " + TablesLogic.tPublicEventPermitAttachment.MimeType + "=" + tmpS;
            tmpS = Utils.valNull(pPublicEventPermitAttachment.Notes);
            pValues = pValues + ", " + tmpS;
            pCols = pCols + ", " + TablesLogic.tPublicEventPermitAttachment.Notes;
            pSets = pSets + ", " + TablesLogic.tPublicEventPermitAttachment.Notes + "=" + tmpS;
            tmpS = Utils.valNull(pPublicEventPermitAttachment.AttachmentType.ToString(), true);
            pValues = pValues + ", " + tmpS;
            pCols = pCols + ", " + TablesLogic.tPublicEventPermitAttachment.AttachmentType;
            pSets = pSets + ", " + TablesLogic.tPublicEventPermitAttachment.AttachmentType + "=" + tmpS;
            tmpS = Utils.valNull(pPublicEventPermitAttachment.CreatedBy.ToString(), true);
            pValues = pValues + ", " + tmpS;
            pCols = pCols + ", " + TablesLogic.tPublicEventPermitAttachment.CreatedBy;
            pSets = pSets + ", " + TablesLogic.tPublicEventPermitAttachment.CreatedBy + "=" + tmpS;
            // CreatedOn passes through Utils.ToDateString before valNull, so the value written is
            // that string form of the date.
            tmpS = Utils.valNull(Utils.ToDateString(pPublicEventPermitAttachment.CreatedOn));
            pValues = pValues + ", " + tmpS;
            pCols = pCols + ", " + TablesLogic.tPublicEventPermitAttachment.CreatedOn;
            pSets = pSets + ", " + TablesLogic.tPublicEventPermitAttachment.CreatedOn + "=" + tmpS;
            // On create, UpdatedBy and UpdatedOn are always written as
            // Constants.MYSQL_DECIMAL_NULL, whatever the incoming object holds.
            tmpS = Constants.MYSQL_DECIMAL_NULL;
            pValues = pValues + ", " + tmpS;
            pCols = pCols + ", " + TablesLogic.tPublicEventPermitAttachment.UpdatedBy;
            pSets = pSets + ", " + TablesLogic.tPublicEventPermitAttachment.UpdatedBy + "=" + tmpS;
            tmpS = Constants.MYSQL_DECIMAL_NULL;
            pValues = pValues + ", " + tmpS;
            pCols = pCols + ", " + TablesLogic.tPublicEventPermitAttachment.UpdatedOn;
            pSets = pSets + ", " + TablesLogic.tPublicEventPermitAttachment.UpdatedOn + "=" + tmpS;
            // IsDeleted is always inserted as 0, so a new attachment starts out not deleted.
            tmpS = "0";
            pValues = pValues + ", " + tmpS;
            pCols = pCols + ", " + TablesLogic.tPublicEventPermitAttachment.IsDeleted;
            pSets = pSets + ", " + TablesLogic.tPublicEventPermitAttachment.IsDeleted + "=" + tmpS;
            // Substring(2) strips the leading ", " from the three lists, and Substring(5) strips
            // the leading " AND " from the condition. The Replace turns any "=" test against
            // Constants.MYSQL_DECIMAL_NULL into an IS test. For FK 12 the condition starts "<FK
            // column>=12 AND <Filename column>=...".
            System.Data.SqlClient.SqlDataReader tmp = await Utils.I(TablesLogic.tPublicEventPermitAttachment.TableName, pCols.Substring(2), pValues.Substring(2), pSets.Substring(2),
                pWhere.Substring(5).Replace("=" + Constants.MYSQL_DECIMAL_NULL, " IS " + Constants.MYSQL_DECIMAL_NULL));
            // The reader returned for the statement is mapped to attachment objects by
            // DTO.PublicEventPermitAttachment.
            return DTO.PublicEventPermitAttachment(tmp);
        }

        /// <summary>
        /// Edit a PublicEventPermitAttachment
        /// </summary>
        public static async Task<List<PublicEventPermitAttachment>> EditPublicEventPermitAttachment(PublicEventPermitAttachment pPublicEventPermitAttachment)
        {
            // Validation comes before the lookup in ReviewFields, so an invalid object fails
            // without a database read.
            await BusinessLogic.ValidateBeforePost(pPublicEventPermitAttachment, Utils.CrudAction.Edit);
            string pValues = "", pWhere = "", tmpS;
            int tmpI;
            // ReviewFields returns the stored row, throwing first if the row is missing, stale or
            // not writable by UpdatedBy. Every value below is compared against that row.
            PublicEventPermitAttachment pPublicEventPermitAttachmentOriginal = await ReviewFields(pPublicEventPermitAttachment);

            // EntryID only selects the row and never appears in the SET list.
            tmpI = pPublicEventPermitAttachment.EntryID; tmpS = Utils.valNull(tmpI.ToString(Utils.inv), true);
            pWhere = pWhere + " AND " + TablesLogic.tPublicEventPermitAttachment.EntryID + "=" + tmpS;
            tmpI = pPublicEventPermitAttachment.PublicEventPermitFK; tmpS = Utils.valNull(tmpI.ToString(Utils.inv), true);
            int pPublicEventPermitFKOriginal = pPublicEventPermitAttachmentOriginal.PublicEventPermitFK; string pPublicEventPermitFKOriginalS = Utils.valNull(pPublicEventPermitFKOriginal.ToString(Utils.inv), true);
            // Both sides go through the same valNull rendering, so the comparison is between SQL
            // text rather than raw values. An unchanged column adds nothing to pValues.
            if (tmpS != pPublicEventPermitFKOriginalS) pValues = pValues + ", " + TablesLogic.tPublicEventPermitAttachment.PublicEventPermitFK + "=" + tmpS;
            tmpS = Utils.valNull(pPublicEventPermitAttachment.Filename);
            string pFilenameOriginal = Utils.valNull(pPublicEventPermitAttachmentOriginal.Filename);
            if (tmpS != pFilenameOriginal) pValues = pValues + ", " + TablesLogic.tPublicEventPermitAttachment.Filename + "=" + tmpS;
            tmpS = Utils.valNull(pPublicEventPermitAttachment.FileSize.ToString(), true);
            string pFileSizeOriginalS = Utils.valNull(pPublicEventPermitAttachmentOriginal.FileSize.ToString(), true);
            if (tmpS != pFileSizeOriginalS) pValues = pValues + ", " + TablesLogic.tPublicEventPermitAttachment.FileSize + "=" + tmpS;
            tmpS = Utils.valNull(pPublicEventPermitAttachment.MimeType);
            string pMimeTypeOriginal = Utils.valNull(pPublicEventPermitAttachmentOriginal.MimeType);
            if (tmpS != pMimeTypeOriginal) pValues = pValues + ", " + TablesLogic.tPublicEventPermitAttachment.MimeType + "=" + tmpS;
            tmpS = Utils.valNull(pPublicEventPermitAttachment.Notes);
            string pNotesOriginal = Utils.valNull(pPublicEventPermitAttachmentOriginal.Notes);
            if (tmpS != pNotesOriginal) pValues = pValues + ", " + TablesLogic.tPublicEventPermitAttachment.Notes + "=" + tmpS;
            tmpS = Utils.valNull(pPublicEventPermitAttachment.AttachmentType.ToString(), true);
            string pAttachmentTypeOriginalS = Utils.valNull(pPublicEventPermitAttachmentOriginal.AttachmentType.ToString(), true);
            if (tmpS != pAttachmentTypeOriginalS) pValues = pValues + ", " + TablesLogic.tPublicEventPermitAttachment.AttachmentType + "=" + tmpS;
            // CreatedBy and CreatedOn are not compared, so an edit never rewrites them. UpdatedBy
            // and UpdatedOn are taken from the incoming object.
            tmpS = Utils.valNull(pPublicEventPermitAttachment.UpdatedBy.ToString(), true);
            string pUpdatedByOriginalS = Utils.valNull(pPublicEventPermitAttachmentOriginal.UpdatedBy.ToString(), true);
            if (tmpS != pUpdatedByOriginalS) pValues = pValues + ", " + TablesLogic.tPublicEventPermitAttachment.UpdatedBy + "=" + tmpS;
            tmpS = Utils.valNull(Utils.ToDateString(pPublicEventPermitAttachment.UpdatedOn));
            string pUpdatedOnOriginal = Utils.valNull(Utils.ToDateString(pPublicEventPermitAttachmentOriginal.UpdatedOn));
            if (tmpS != pUpdatedOnOriginal) pValues = pValues + ", " + TablesLogic.tPublicEventPermitAttachment.UpdatedOn + "=" + tmpS;
            // IsDeleted is compared as its formatted bool text, so flipping it produces an
            // assignment like any other column.
            bool pIsDeleted = pPublicEventPermitAttachment.IsDeleted; tmpS = Utils.valNull(pIsDeleted.ToString(Utils.inv), true);
            bool pIsDeletedOriginal = pPublicEventPermitAttachmentOriginal.IsDeleted; string pIsDeletedOriginalS = Utils.valNull(pIsDeletedOriginal.ToString(Utils.inv), true);
            if (tmpS != pIsDeletedOriginalS) pValues = pValues + ", " + TablesLogic.tPublicEventPermitAttachment.IsDeleted + "=" + tmpS;
            // When no column changed, null is returned and no statement is sent, so callers must
            // handle null as well as a list. For example, if only Notes differs, pValues is ",
            // <Notes column>=<value>" and Substring(2) leaves the single assignment.
            if (pValues == "") return null;
            // The WHERE is the single EntryID condition, trimmed and null-adjusted the same way as
            // in create.
            System.Data.SqlClient.SqlDataReader tmp = await Utils.K(TablesLogic.tPublicEventPermitAttachment.TableName, pValues.Substring(2),
                pWhere.Substring(5).Replace("=" + Constants.MYSQL_DECIMAL_NULL, " IS " + Constants.MYSQL_DECIMAL_NULL));
            return DTO.PublicEventPermitAttachment(tmp);
        }

        /// <summary>
        /// Delete a PublicEventPermitAttachment
        /// </summary>
        public static async Task<int> DeletePublicEventPermitAttachment(PublicEventPermitAttachment pPublicEventPermitAttachment)
        {
            // Validation for the Delete action runs before anything else.
            await BusinessLogic.ValidateBeforePost(pPublicEventPermitAttachment, Utils.CrudAction.Delete);
            string pWhere = "";
            // The returned row is not used. The call runs for its throws, which stop the delete
            // when the row is missing, its SysRowVersion differs or the user may not write it.
            PublicEventPermitAttachment pPublicEventPermitAttachmentOriginal = 
                await ReviewFields(pPublicEventPermitAttachment);
            string pEntryIDS = pPublicEventPermitAttachment.EntryID.ToString(Utils.inv);
            if (string.IsNullOrEmpty(pEntryIDS)) pEntryIDS = Constants.MYSQL_DECIMAL_NULL;
            // The row is matched by EntryID alone. For EntryID 8 the final condition is "<EntryID
            // column>=8".
            pWhere = pWhere + " AND " + TablesLogic.tPublicEventPermitAttachment.EntryID + "=" + pEntryIDS;
            // The int produced by Utils.M is returned as the method's result.
            return await Utils.M(TablesLogic.tPublicEventPermitAttachment.TableName,
                pWhere.Substring(5).Replace("=" + Constants.MYSQL_DECIMAL_NULL, " IS " + Constants.MYSQL_DECIMAL_NULL));
        }

        /// <summary>
        /// "Review fields" are the system fields that have to be reviewed before update/delete
        /// </summary>
        private static async Task<PublicEventPermitAttachment> ReviewFields(PublicEventPermitAttachment pRowIncomingChanges)
        {
            // Looks the row up through the attachment overload that takes an int EntryID.
            List<PublicEventPermitAttachment> pTableToCompare = await PublicEventPermitAttachment(pRowIncomingChanges.EntryID);
            // Anything other than exactly one row, including a null list, throws
            // Constants.RECORD_NOT_FOUND.
            if (pTableToCompare == null || pTableToCompare.Count != 1) throw new System.Exception(Constants.RECORD_NOT_FOUND);
            // This stored row drives the concurrency check. The caller must send back the
            // SysRowVersion it read, or the edit or delete is refused with
            // CURRENT_RECORD_HAS_BEEN_CHANGED_BY_SOMEONE_ELSE.
            PublicEventPermitAttachment pRowInDB = pTableToCompare[0];

            //Concurrency control
            if (pRowInDB.SysRowVersion != pRowIncomingChanges.SysRowVersion)
                throw new System.Exception(Constants.CURRENT_RECORD_HAS_BEEN_CHANGED_BY_SOMEONE_ELSE);

            //Record Security Control
            if (pRowIncomingChanges.UpdatedBy != null && pRowInDB.CreatedBy.HasValue && pRowInDB.CreatedBy.Value != pRowIncomingChanges.UpdatedBy.Value)
            {
                //Retrieve whether user is Admin
                List<Config> lConfig = await DTO.Config("SELECT MIN(UserRole) FROM xUserLink WHERE UserFK=" + pRowIncomingChanges.UpdatedBy.Value.ToString() + " AND Rol=2 HAVING COUNT(*)>0");
                // The ownership check applies only when UpdatedBy is set and differs from the
                // row's CreatedBy. Any row from the xUserLink query with Rol=2 for UpdatedBy
                // returns the stored row at once and skips the remaining checks.
                if (lConfig != null && lConfig.Count > 0) return pRowInDB; // Is ADMIN
                // The user is looked up from the session values Sessions.UserEntryID and
                // Sessions.SessionID, not from UpdatedBy, with extra conditions on AppObjectFK and
                // the Rol bits.
                List<UserData> lUserData = await DTO.UserData("SELECT GUID, [USER], IsActive, CAST(IsDeleted AS INT) IsDeleted, CAST(ISNULL(IsAdmin,0) AS INT) IsAdmin FROM [Users] WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND IsActive=1 AND IsDeleted=0 AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' AND (AppObjectFK=28 AND Rol&2>0 OR AppObjectFK=" + pRowInDB.CreatedBy.Value.ToString() + " AND Rol&8>0) AND " + 1.ToString() + "=" + 1.ToString());
                // The write-to-all test runs only when an active, non-deleted user row comes back.
                // Otherwise control goes to the final return.
                if (lUserData != null && lUserData.Count > 0 && lUserData[0].IsActive && !lUserData[0].IsDeleted)
                {
                    //Get "write to all records" role
                    DataTable dt = await Utils.GetDTAsync("SELECT ISNULL(MIN(UserRole),0) WriteToAll FROM xUserLink WHERE UserFK=" + pRowIncomingChanges.UpdatedBy.Value.ToString() + " AND AppObjectFK=" + pRowInDB.CreatedBy.Value.ToString() + " AND Rol=16");
                    // A null table, no rows, or a first value of "0" from the Rol=16 link between
                    // UpdatedBy and the creator throws "Not authorized to write to this record".
                    if (dt ==  null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new System.Exception("Not authorized to write to this record");
                }
            }
            // Reached when the ownership check does not apply or has passed. Edit compares against
            // this stored row.
            return pRowInDB;
        }
    }
}
