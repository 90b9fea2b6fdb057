/*
 * Reads and writes invoice-request LPO attachment rows, and lists invoice-request LPO rows with a
 * caller-supplied clause. Writes are built as SQL text. Add builds a column list, a value list, a
 * column=value list and an AND-joined match clause. Update builds a SET list of only the columns
 * that differ from the stored row, and Delete builds an EntryID clause. Update and Delete both run
 * BusinessLogic.ValidateBeforePost first and then CheckInvoiceRequestLpoAttachment, which reloads
 * the row by EntryID, compares SysRowVersion and applies the creator-based edit-rights lookups
 * before any change text is sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Query fragments and a message for CheckInvoiceRequestLpoAttachment. Ids and session
        /// values are spliced between the numbered parts of each group, so the parts have to stay
        /// in their numbered order.
        /// </summary>
        private const string sqlConfigFilterPart1 = "[config filter, part 1]";
        private const string sqlConfigFilterPart2 = "[config filter, part 2]";
        private const string sqlUserFilterPart1 = "[user filter, part 1]";
        private const string sqlUserFilterPart2 = "[user filter, part 2]";
        private const string sqlUserFilterPart3 = "[user filter, part 3]";
        private const string sqlUserFilterPart4 = "[user filter, part 4]";
        private const string sqlUserFilterPart5 = "[user filter, part 5]";
        private const string sqlEditRightsQueryPart1 = "[edit rights query, part 1]";
        private const string sqlEditRightsQueryPart2 = "[edit rights query, part 2]";
        private const string msgEditNotAllowed = "[edit not allowed message]";

        /// <summary>
        /// Returns one page of invoice-request LPO rows. AdditionalClause is appended as given
        /// after the SQL from Models.InvoiceRequestLpo.ALL, so it is first checked with
        /// IsFilterCondition, and the method throws "Invalid filter" before composing any SQL when
        /// that check fails.
        /// </summary>
        public static async Task<List<InvoiceRequestLpo>> InvoiceRequestLpo(string Filters, int pageindex, int rows, string AdditionalClause)
        {
            if (!IsFilterCondition(AdditionalClause)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(Models.InvoiceRequestLpo.ALL(Filters, pageindex, rows) + AdditionalClause);
            return DTO.InvoiceRequestLpo(dr);
        }

        public static async Task<List<InvoiceRequestLpoAttachment>> InvoiceRequestLpoAttachment(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader dr = await Utils.V("SELECT * FROM " + Constants.sqlTableInvoiceRequestLpoAttachment + " WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID));
            return DTO.InvoiceRequestLpoAttachment(dr);
        }
        /// <summary>
        /// First page of attachments with an empty filter, using the page number and page size
        /// defaults from Utils.
        /// </summary>
        public static async Task<List<InvoiceRequestLpoAttachment>> InvoiceRequestLpoAttachment()
        {
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InvoiceRequestLpoAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceRequestLpoAttachment(dr);
        }

        /// <summary>
        /// Four strings grow in step for each field. sColumns holds the names, sValues holds the
        /// values in the same order, strInsertList holds column=value pairs, and sClauseValues
        /// holds AND-joined conditions. A new field must be appended to the column, value and pair
        /// lists in the same block so the lists stay aligned.
        /// </summary>
        public static async Task<List<InvoiceRequestLpoAttachment>> AddInvoiceRequestLpoAttachment(InvoiceRequestLpoAttachment Record)
        {
            string sColumns;
            string sValues;
            string sClauseValues;
            string strInsertList;
            string sValue;

            // Validation runs before any text is built, so a rejected record throws without
            // anything being passed to Utils.I.
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Create);
            sColumns = "";
            sValues = "";
            sValue = "";
            sClauseValues = "";
            strInsertList = "";

            // Key, numeric and flag fields pass true as the second valNull argument; text fields
            // and date strings omit it. The invariant culture keeps the formatted number
            // independent of the current culture.
            sValue = Utils.valNull(Record.InvoiceRequestLpoFK.ToString(CultureInfo.InvariantCulture), true);
            // Column constants are appended without chrComma, unlike the other lists; Substring(2)
            // is still applied to sColumns below, the same as to sValues and strInsertList.
            sColumns += Constants.sqlInvoiceRequestLpoFK;
            // InvoiceRequestLpoFK and Filename are the only fields written into sClauseValues;
            // every later field goes only into the column, value and pair lists.
            sClauseValues += Constants.sqlAND + ListColNames.sqlInvoiceRequestLpoFK + "=" + sValue;

            sValues += Constants.chrComma + sValue;
            strInsertList += Constants.chrComma + ListColNames.sqlInvoiceRequestLpoFK + "=" + sValue;

            sValue = Utils.valNull(Record.Filename);
            sColumns += Constants.sqlFilename;
            sClauseValues += Constants.sqlAND + ListColNames.sqlFilename + "=" + sValue;
            sValues += Constants.chrComma + sValue;
            strInsertList += Constants.chrComma + ListColNames.sqlFilename + "=" + sValue;

            sValue = Utils.valNull(Record.FileSize.ToString(), true);
            sColumns += Constants.sqlFileSize;
            sValues += Constants.chrComma + sValue;
            strInsertList += Constants.chrComma + ListColNames.sqlFileSize + "=" + sValue;

            sValue = Utils.valNull(Record.MimeType);
            sColumns += Constants.sqlMimeType;
            sValues += Constants.chrComma + sValue;
            strInsertList += Constants.chrComma + ListColNames.sqlMimeType + "=" + sValue;

            sValue = Utils.valNull(Record.Notes);
            sColumns += Constants.sqlNotes;
            sValues += Constants.chrComma + sValue;
            strInsertList += Constants.chrComma + ListColNames.sqlNotes + "=" + sValue;

            sValue = Utils.valNull(Record.AttachmentType.ToString(), true);
            sColumns += Constants.sqlAttachmentType;
            sValues += Constants.chrComma + sValue;
            strInsertList += Constants.chrComma + ListColNames.sqlAttachmentType + "=" + sValue;

            // CreatedBy is nullable (the check method reads its HasValue), so ToString gives an
            // empty string when it is unset, and that empty string is what valNull receives.
            sValue = Utils.valNull(Record.CreatedBy.ToString(), true);
            sColumns += Constants.sqlCreatedBy;
            sValues += Constants.chrComma + sValue;
            strInsertList += Constants.chrComma + ListColNames.sqlCreatedBy + "=" + sValue;

            sValue = Utils.valNull(Utils.ToDateString(Record.CreatedOn));
            sColumns += Constants.sqlCreatedOn;
            sValues += Constants.chrComma + sValue;
            strInsertList += Constants.chrComma + ListColNames.sqlCreatedOn + "=" + sValue;

            // A new row always starts with UpdatedBy and UpdatedOn set to Constants.sqlNull and
            // IsDeleted set to Constants.sqlFALSE, whatever the record carries.
            sValue = Constants.sqlNull;
            sColumns += Constants.sqlUpdatedBy;
            sValues += Constants.chrComma + sValue;
            strInsertList += Constants.chrComma + ListColNames.sqlUpdatedBy + "=" + sValue;

            sValue = Constants.sqlNull;
            sColumns += Constants.sqlUpdatedOn;
            sValues += Constants.chrComma + sValue;
            strInsertList += Constants.chrComma + ListColNames.sqlUpdatedOn + "=" + sValue;

            sValue = Constants.sqlFALSE;
            sColumns += Constants.sqlIsDeleted;
            sValues += Constants.chrComma + sValue;
            strInsertList += Constants.chrComma + ListColNames.sqlIsDeleted + "=" + sValue;


            // Substring(2) and Substring(5) strip the separator placed before the first entry of
            // each list, so these offsets have to match the lengths of chrComma and sqlAND. Any
            // Constants.lpoAUTONUMBER text in the match clause becomes @@Identity, the last
            // identity value generated in the SQL Server session.
            System.Data.SqlClient.SqlDataReader dr = await Utils.I(Constants.sqlTableInvoiceRequestLpoAttachment, sColumns.Substring(2), sValues.Substring(2), strInsertList.Substring(2), sClauseValues.Substring(5).Replace(Constants.lpoAUTONUMBER, "@@Identity"));
            System.Collections.Generic.List<InvoiceRequestLpoAttachment> Data = DTO.InvoiceRequestLpoAttachment(dr);
            return Data;
        }

        /// <summary>
        /// Update the record 
        /// </summary>
        /// <param name="Record"></param>
        /// <returns></returns>
        public static async Task<List<InvoiceRequestLpoAttachment>> UpdateInvoiceRequestLpoAttachment(InvoiceRequestLpoAttachment Record)
        {
            // Builds a SET list holding only the columns whose formatted value differs from the
            // stored row, and a WHERE clause on EntryID alone. CreatedBy and CreatedOn are never
            // compared, so this method does not change them.
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Edit);

            string strClauseValues = "";
            string sqlClause = "";
            string sValue = "";
            string sValueBefore = "";

            // This throws on a missing row, a SysRowVersion mismatch or a denied edit, so nothing
            // is sent in those cases; the row it returns is the baseline for every comparison
            // below.
            InvoiceRequestLpoAttachment objPreviousRecord = await CheckInvoiceRequestLpoAttachment(Record);

            // EntryID goes only into the WHERE clause, never into the SET list.
            sValue = Utils.valNull(Record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlClause += Constants.sqlAND + ListColNames.sqlEntryID + "=" + sValue;

            sValue = Utils.valNull(Record.InvoiceRequestLpoFK.ToString(CultureInfo.InvariantCulture), true);
            sValueBefore = Utils.valNull(objPreviousRecord.InvoiceRequestLpoFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides pass through the same valNull call, so the comparison is between
            // formatted texts. If only Notes differs, for example, strClauseValues ends up holding
            // a single chrComma-prefixed Notes assignment.
            if (sValue != sValueBefore)
                strClauseValues += Constants.chrComma + ListColNames.sqlInvoiceRequestLpoFK + "=" + sValue;

            sValue = Utils.valNull(Record.Filename);
            sValueBefore = Utils.valNull(objPreviousRecord.Filename);
            if (sValue != sValueBefore)
                strClauseValues += Constants.chrComma + ListColNames.sqlFilename + "=" + sValue;

            sValue = Utils.valNull(Record.FileSize.ToString(), true);
            sValueBefore = Utils.valNull(objPreviousRecord.FileSize.ToString(), true);
            if (sValue != sValueBefore)
                strClauseValues += Constants.chrComma + ListColNames.sqlFileSize + "=" + sValue;

            sValue = Utils.valNull(Record.MimeType);
            sValueBefore = Utils.valNull(objPreviousRecord.MimeType);
            if (sValue != sValueBefore)
                strClauseValues += Constants.chrComma + ListColNames.sqlMimeType + "=" + sValue;

            sValue = Utils.valNull(Record.Notes);
            sValueBefore = Utils.valNull(objPreviousRecord.Notes);
            if (sValue != sValueBefore)
                strClauseValues += Constants.chrComma + ListColNames.sqlNotes + "=" + sValue;

            sValue = Utils.valNull(Record.AttachmentType.ToString(), true);
            sValueBefore = Utils.valNull(objPreviousRecord.AttachmentType.ToString(), true);
            if (sValue != sValueBefore)
                strClauseValues += Constants.chrComma + ListColNames.sqlAttachmentType + "=" + sValue;

            sValue = Utils.valNull(Record.UpdatedBy.ToString(), true);
            sValueBefore = Utils.valNull(objPreviousRecord.UpdatedBy.ToString(), true);
            if (sValue != sValueBefore)
                strClauseValues += Constants.chrComma + ListColNames.sqlUpdatedBy + "=" + sValue;

            // Dates are compared after Utils.ToDateString, so two values that format to the same
            // text count as unchanged.
            sValue = Utils.valNull(Utils.ToDateString(Record.UpdatedOn));
            sValueBefore = Utils.valNull(Utils.ToDateString(objPreviousRecord.UpdatedOn));
            if (sValue != sValueBefore)
                strClauseValues += Constants.chrComma + ListColNames.sqlUpdatedOn + "=" + sValue;

            sValue = Utils.valNull(Record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sValueBefore = Utils.valNull(objPreviousRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != sValueBefore)
                strClauseValues += Constants.chrComma + ListColNames.sqlIsDeleted + "=" + sValue;

            System.Data.SqlClient.SqlDataReader drU;

            // When no column differs, Utils.K is not called and the result is null rather than an
            // empty list, so callers must handle null.
            if (strClauseValues == "")
                return null;

            // The arguments are the table, the SET pairs with their leading separator removed, and
            // the EntryID clause with its leading sqlAND removed.
            drU = await Utils.K(
                 Constants.sqlTableInvoiceRequestLpoAttachment,
                 strClauseValues.Substring(2),
                 sqlClause.Substring(5).Replace(Constants.lpoAUTONUMBER, "@@Identity"));
            System.Collections.Generic.List<InvoiceRequestLpoAttachment> Data = DTO.InvoiceRequestLpoAttachment(drU);

            return Data;
        }
        /// <summary>
        /// Delete the record
        /// </summary>
        /// <param name="Record"></param>
        /// <returns></returns>
        public static async Task<int> DeleteInvoiceRequestLpoAttachment(InvoiceRequestLpoAttachment Record)
        {
            // Delete runs the same validation and stored-row check as Update, so a stale
            // SysRowVersion or a denied edit throws before Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Delete);

            string sqlClause = "";
            string sValue = "";

            InvoiceRequestLpoAttachment objPreviousRecord = await CheckInvoiceRequestLpoAttachment(Record);

            sValue = Record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sValue))
                sValue = Constants.sqlNull;
            // The match clause holds only EntryID; Utils.M receives it with the leading sqlAND
            // stripped, and its integer result is returned unchanged.
            sqlClause += Constants.sqlAND + ListColNames.sqlEntryID + "=" + sValue;


            int iR = await Utils.M(Constants.sqlTableInvoiceRequestLpoAttachment, sqlClause.Substring(5).Replace(Constants.lpoAUTONUMBER, "@@Identity"));
            return iR;
        }

        /// <summary>
        /// Load the stored record and check that it may be changed
        /// </summary>
        /// <param name="Record"></param>
        /// <returns></returns>
        private static async Task<InvoiceRequestLpoAttachment> CheckInvoiceRequestLpoAttachment(InvoiceRequestLpoAttachment Record)
        {
            // Zero rows and several rows both count as stale and throw
            // Wordings.RecordNeedRefreshing.
            var PreviousRecord = await InvoiceRequestLpoAttachment(Record.EntryID);
            if (PreviousRecord == null || PreviousRecord.Count != 1)
                throw new Exception(Wordings.RecordNeedRefreshing);

            InvoiceRequestLpoAttachment objPreviousRecord = PreviousRecord[0];
            // Optimistic concurrency: the caller must send back the SysRowVersion it read. Any
            // later change to the stored row makes the two differ, and the method throws the same
            // refresh message.
            if (objPreviousRecord.SysRowVersion != Record.SysRowVersion)
                throw new Exception(Wordings.RecordNeedRefreshing);

            // The creator-based checks run only when the record names an updater, the stored row
            // names a creator, and the two differ. An edit by the creator, or one where either id
            // is missing, passes with just the row and version checks.
            if (Record.UpdatedBy.HasValue && objPreviousRecord.CreatedBy.HasValue && objPreviousRecord.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // Any Config row returned for the updater's id grants the edit at once and skips
                // the user and rights lookups.
                List<Config> Configs = await DTO.Config(sqlConfigFilterPart1 + Record.UpdatedBy.Value.ToString() + sqlConfigFilterPart2);
                if (Configs != null && Configs.Count > 0)
                    return objPreviousRecord;

                // Looks up the creator. The query passes the session user id and session id (each
                // with Constants.sqlNull as the fallback argument), the creator id, and two
                // literal 1 values.
                List<UserData> Users = await DTO.UserData(sqlUserFilterPart1 + Utils.GetSessionValue(Sessions.UserEntryID, Constants.sqlNull) + sqlUserFilterPart2 + Utils.GetSessionValue(Sessions.SessionID, Constants.sqlNull) + sqlUserFilterPart3 + objPreviousRecord.CreatedBy.Value.ToString() + sqlUserFilterPart4 + 1.ToString() + sqlUserFilterPart5 + 1.ToString());
                // The rights query runs only when the creator is found, active and not deleted; a
                // missing, inactive or deleted creator lets the edit through without it.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // Passes the updater id and then the creator id, separated by chrComma; only
                    // the first cell of the first row is read.
                    DataTable dt = await Utils.GetDTAsync(sqlEditRightsQueryPart1 + Record.UpdatedBy.Value.ToString() + Constants.chrComma + objPreviousRecord.CreatedBy.Value.ToString() + sqlEditRightsQueryPart2, false, "", "");
                    // A null table, an empty table, or a first cell equal to Constants.sqlFALSE
                    // all deny the edit with msgEditNotAllowed.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Constants.sqlFALSE)
                        throw new Exception(msgEditNotAllowed);
                }
            }

            // The stored row is returned so that Update can compare the record against it.
            return objPreviousRecord;
        }

    }
}
