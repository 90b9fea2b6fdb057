/*
 * Reads and deletes email attachment type records, and holds the pre-change check that
 * EmailSentAttachmentTypeUpdate also uses. The read overloads build SQL from
 * Models.EmailSentAttachmentType.ALL or from fixed text from OTWB.B, pass it to Utils.V and turn
 * the reader into a list through DTO. Delete validates, runs the same pre-change check, then
 * passes a filter on EntryID to Utils.M and returns its integer.
 */
using A;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region EmailSentAttachmentType

        /// <summary>
        /// Uses an empty first argument with the default page number and page size.
        /// </summary>
        public async static Task<List<EmailSentAttachmentType>> EmailSentAttachmentType()
        {
            SqlDataReader reader = await Utils.V(Models.EmailSentAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmailSentAttachmentType(reader);
        }
        public async static Task<List<EmailSentAttachmentType>> EmailSentAttachmentType(int EntryID)
        {
            // EntryID is appended, in invariant format, to fixed query text.
            SqlDataReader reader = await Utils.V(OTWB.B(2642828) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmailSentAttachmentType(reader);
        }
        public async static Task<List<EmailSentAttachmentType>> EmailSentAttachmentType(string EntityName)
        {
            // The 150-character limit is skipped when the lowered EntityName equals the
            // OTWB.B(1525) text, the same value this file uses as the session fallback.
            if (EntityName.ToLower() != OTWB.B(1525) && EntityName.Length > 150)
            {
                throw new Exception(OTWB.B(2642915));
            }
            SqlDataReader reader = await Utils.V(OTWB.B(2643065) + Utils.SingleQuotesExceptNull(EntityName));
            return DTO.EmailSentAttachmentType(reader);
        }
        public async static Task<List<EmailSentAttachmentType>> EmailSentAttachmentType(
            string EntryIDs,
            int PageNo,
            int PageSize)
        {

            SqlDataReader reader = await Utils.V(Models.EmailSentAttachmentType.ALL(EntryIDs, PageNo, PageSize));
            return DTO.EmailSentAttachmentType(reader);
        }
        public async static Task<List<EmailSentAttachmentType>> EmailSentAttachmentType(
                string WhereClause,
                string OrderByColumn, int OrderByValue,
                int PageNo, int PageSize)
        {
            // OrderByColumn is spliced into the SQL as a name, so it must pass IsColumnName.
            // OrderByValue is an int and follows a second fixed fragment.
            if (!IsColumnName(OrderByColumn)) throw new ArgumentException("Invalid column name.", nameof(OrderByColumn));
            SqlDataReader reader = await Utils.V(Models.EmailSentAttachmentType.ALL(WhereClause, PageNo, PageSize) + OTWB.B(1493668) + OrderByColumn + OTWB.B(1493675) + OrderByValue.ToString(CultureInfo.InvariantCulture));
            return DTO.EmailSentAttachmentType(reader);
        }
        public async static Task<List<EmailSentAttachmentType>> EmailSentAttachmentType(
                string WhereClause,
                int PageNo, int PageSize, string OrderBy)
        {
            // In this overload IsFilterCondition checks OrderBy, the text appended after ALL.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.EmailSentAttachmentType.ALL(WhereClause, PageNo, PageSize) + OrderBy);
            return DTO.EmailSentAttachmentType(reader);
        }

        /// <summary>
        /// Returns the stored record, or throws when the EntryID does not load exactly one row,
        /// when SysRowVersion differs from the caller's copy, or when a change of creator is
        /// refused. Update and Delete both call it before building their SQL.
        /// </summary>
        private async static Task<EmailSentAttachmentType> EmailSentAttachmentTypeCheckBeforeChange(EmailSentAttachmentType EmailSentAttachmentTypeNew)
        {
            List<EmailSentAttachmentType> EmailSentAttachmentTypeOld = await EmailSentAttachmentType(EmailSentAttachmentTypeNew.EntryID);
            if (EmailSentAttachmentTypeOld == null || EmailSentAttachmentTypeOld.Count != 1)
                throw new Exception(OTWB.B(1492669));
            var EmailSentAttachmentTypeExisting = EmailSentAttachmentTypeOld[0];

            //  Row Version
            if (EmailSentAttachmentTypeExisting.SysRowVersion != EmailSentAttachmentTypeNew.SysRowVersion)
                    throw new Exception(OTWB.B(1492740)); //  Timestamp mismatch.

            // The creator gate applies only when the incoming UpdatedBy and the stored CreatedBy
            // are both set and differ.
            if (EmailSentAttachmentTypeNew.UpdatedBy.HasValue && EmailSentAttachmentTypeExisting.CreatedBy.HasValue && EmailSentAttachmentTypeExisting.CreatedBy.Value != EmailSentAttachmentTypeNew.UpdatedBy.Value)
            {
                //  PKCheckEntryOwnership

                var PKCheckEntryOwnership = await DTO.Config(OTWB.B(14533) + EmailSentAttachmentTypeNew.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any matching Config row skips the permission lookups below.
                if (PKCheckEntryOwnership == null || PKCheckEntryOwnership.Count == 0)
                {
                    var PermissionData = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + EmailSentAttachmentTypeExisting.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // Without an active, undeleted permission row nothing is thrown and the change
                    // proceeds.
                    if (PermissionData != null && PermissionData.Count > 0 && PermissionData[0].IsActive && !PermissionData[0].IsDeleted)
                    {
                        var PermissionDataTableResult = await Utils.GetDTAsync(OTWB.B(1492892) + EmailSentAttachmentTypeNew.UpdatedBy.Value.ToString() + OTWB.B(2226) + EmailSentAttachmentTypeExisting.CreatedBy.Value.ToString() + OTWB.B(1492969), false, string.Empty, string.Empty);
                        // A null table, no rows, or a first cell equal to the OTWB.B(1534) text
                        // counts as a refusal.
                        if (PermissionDataTableResult == null || PermissionDataTableResult.Rows.Count==0 || PermissionDataTableResult.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988)); //  User has no permission to edit this entry
                    }
                }
            }
            return EmailSentAttachmentTypeExisting;
        }

        /// <summary>
        /// Validates with the Delete action, checks the stored row, then builds a single EntryID
        /// filter.
        /// </summary>
        public async static Task<int> Delete(EmailSentAttachmentType EmailSentAttachmentType)
        {
            // Validate
            await BusinessLogic.ValidateBeforePost(EmailSentAttachmentType, Utils.CrudAction.Delete);
            var output = "";
            var entryID = "";
            // The returned record is not kept; the call matters for its exceptions, which stop the
            // delete before any SQL runs.
            await EmailSentAttachmentTypeCheckBeforeChange(EmailSentAttachmentType);
            entryID = EmailSentAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))
                entryID = OTWB.B(1525);
            output = output + OTWB.B(1492638) + entryID;
            // Substring(5) drops the first five characters of the built filter, which come from
            // the OTWB.B(1492638) prefix.
            int retVal = await Utils.M(OTWB.B(2642769), output.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return retVal;
        }


        #endregion EmailSentAttachmentType

    }
}
