/*
 * Edits, deletes and reads rows of ErpGlobal..TaxClearanceAttachments by building SQL text from
 * model values. Edit and Delete both run BusinessLogic.ValidateBeforePost first and then
 * ValidateChange. ValidateChange reloads the stored row by EntryID through the private
 * TaxClearanceAttachment lookup, compares SysRowVersion and checks whether the editing user may
 * change another user's record. If any of these steps throws, the write stops. Edit sends only the
 * columns whose value differs from the stored row. The Get methods and MyTaxClearanceAttachments
 * build a SELECT, mostly starting from the text of TaxClearanceAttachment.ALL, and map the reader
 * to models with DTO.TaxClearanceAttachment.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null without writing when no compared column differs from the stored row, so
        /// callers must expect a null list as well as a mapped one.
        /// </summary>
        async public static Task<List<TaxClearanceAttachment>> Edit(
        TaxClearanceAttachment taxclearanceattachment_model)
        {
            // Validation runs first; if it throws, ValidateChange and the update are never
            // reached.
            await BusinessLogic.ValidateBeforePost(
                taxclearanceattachment_model,
                Utils.CrudAction.Edit);
            // sourcePk gathers the SET list as ", Col = value" pieces for changed columns only.
            // changedPk gathers the row key as " AND EntryID = value". The leading separators of
            // both are cut off just before the call.
            string sourcePk = "";
            string changedPk = "";
            string valChanged = "";
            string valSource = "";
            // Throws if the row is missing, if its SysRowVersion differs from the model's, or if
            // the updater lacks access to the creator's records; otherwise returns the stored row
            // that serves as the comparison baseline below.
            TaxClearanceAttachment taxclearanceattachment_source = await ValidateChange(taxclearanceattachment_model);

            // EntryID goes only into the key, never into the SET list, so the key column is not
            // rewritten.
            valChanged = Utils.valNull(taxclearanceattachment_model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            changedPk = changedPk + " AND EntryID = " + valChanged;

            // Each column is turned into text the same way for the model and the stored row, and
            // the two strings are compared; equal text leaves the column out. Example: with Notes
            // unchanged and FileSize changed, only ", FileSize = " plus the new value text is
            // added.
            valChanged = Utils.valNull(taxclearanceattachment_model.TaxClearanceFK.ToString(CultureInfo.InvariantCulture), true);
            valSource = Utils.valNull(taxclearanceattachment_source.TaxClearanceFK.ToString(CultureInfo.InvariantCulture), true);
            if (valChanged != valSource) sourcePk = sourcePk + ", TaxClearanceFK = " + valChanged;
            valChanged = Utils.valNull(taxclearanceattachment_model.Filename);
            valSource = Utils.valNull(taxclearanceattachment_source.Filename);
            if (valChanged != valSource) sourcePk = sourcePk + ", Filename = " + valChanged;
            valChanged = Utils.valNull(taxclearanceattachment_model.FileSize.ToString(), true);
            valSource = Utils.valNull(taxclearanceattachment_source.FileSize.ToString(), true);
            if (valChanged != valSource) sourcePk = sourcePk + ", FileSize = " + valChanged;
            valChanged = Utils.valNull(taxclearanceattachment_model.MimeType);
            valSource = Utils.valNull(taxclearanceattachment_source.MimeType);
            if (valChanged != valSource) sourcePk = sourcePk + ", MimeType = " + valChanged;
            valChanged = Utils.valNull(taxclearanceattachment_model.Notes);
            valSource = Utils.valNull(taxclearanceattachment_source.Notes);
            if (valChanged != valSource) sourcePk = sourcePk + ", Notes = " + valChanged;
            valChanged = Utils.valNull(taxclearanceattachment_model.AttachmentType.ToString(), true);
            valSource = Utils.valNull(taxclearanceattachment_source.AttachmentType.ToString(), true);
            if (valChanged != valSource) sourcePk = sourcePk + ", AttachmentType = " + valChanged;
            valChanged = Utils.valNull(taxclearanceattachment_model.UpdatedBy.ToString(), true);
            valSource = Utils.valNull(taxclearanceattachment_source.UpdatedBy.ToString(), true);
            if (valChanged != valSource) sourcePk = sourcePk + ", UpdatedBy = " + valChanged;
            // Dates pass through Utils.ToDateString on both sides, so the comparison is between
            // formatted text rather than DateTime values.
            valChanged = Utils.valNull(Utils.ToDateString(taxclearanceattachment_model.UpdatedOn));
            valSource = Utils.valNull(Utils.ToDateString(taxclearanceattachment_source.UpdatedOn));
            if (valChanged != valSource) sourcePk = sourcePk + ", UpdatedOn = " + valChanged;
            // IsDeleted is compared like any other column, so changing it alone is enough to
            // produce an update.
            valChanged = Utils.valNull(taxclearanceattachment_model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valSource = Utils.valNull(taxclearanceattachment_source.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valChanged != valSource) sourcePk = sourcePk + ", IsDeleted = " + valChanged;
            // An empty sourcePk means nothing differed; returning here also keeps Substring(2)
            // below from failing on an empty string.
            if (sourcePk == "")
                return null;
            // Substring(5) cuts the leading " AND ", so the key for EntryID 7 becomes "EntryID =
            // 7". Single quotes in it are doubled before it goes with the table name and the SET
            // list to Utils.K. The returned reader is mapped to models.
            SqlDataReader dr = await Utils.K("ErpGlobal..TaxClearanceAttachments",
                sourcePk.Substring(2), //Remove ", " in the begining.
                changedPk.Substring(5).Replace("'", "''"));
            return DTO.TaxClearanceAttachment(dr);
        }

        /// <summary>
        /// Returns the integer that Utils.M yields for the call made with the table name and the
        /// EntryID condition.
        /// </summary>
        async public static Task<int> Delete(
        TaxClearanceAttachment taxclearanceattachment_model)
        {
            await BusinessLogic.ValidateBeforePost(
                taxclearanceattachment_model,
                Utils.CrudAction.Delete);

            string changedPk = "";
            string valChanged = "";
            // The returned row is not read here; the call is made so that the missing-row,
            // row-version and access checks run before anything is removed.
            TaxClearanceAttachment taxclearanceattachment_source = await ValidateChange(taxclearanceattachment_model);
            // EntryID is the only key column, so the condition " AND EntryID = n" is trimmed to
            // "EntryID = n" by Substring(5).
            valChanged = taxclearanceattachment_model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(valChanged)) valChanged = "null";
            changedPk = changedPk + " AND EntryID = " + valChanged;
            return await Utils.M("ErpGlobal..TaxClearanceAttachments",
                changedPk.Substring(5).Replace("'", "''"));
        }

        /// <summary>
        /// Returns the stored row for the model's EntryID after checks made in this order: exactly
        /// one row exists, SysRowVersion matches, and, when UpdatedBy and the stored CreatedBy are
        /// both set and differ, the updater may act on the creator's records.
        /// </summary>
        private static async Task<TaxClearanceAttachment> ValidateChange(
        TaxClearanceAttachment taxclearanceattachment_model)
        {
            //Get changed record
            List<TaxClearanceAttachment> taxclearanceattachments = await TaxClearanceAttachment(taxclearanceattachment_model.EntryID);
            // Zero rows and more than one row are both treated as not found.
            if (taxclearanceattachments == null || taxclearanceattachments.Count != 1) throw new Exception("Changed TaxClearanceAttachment not found.");
            TaxClearanceAttachment taxclearanceattachment_source = taxclearanceattachments[0];
            //Concurrency check
            if (taxclearanceattachment_source.SysRowVersion != taxclearanceattachment_model.SysRowVersion)
                throw new Exception("Another user just changed this record. Please open a new copy of this window and copy your changes.");
            //If UpdatedBy has changed, check for user config SameUsersCanOverrideRecords
            if ((taxclearanceattachment_model.UpdatedBy.HasValue && taxclearanceattachment_source.CreatedBy.HasValue) &&
                    (taxclearanceattachment_source.CreatedBy.Value != taxclearanceattachment_model.UpdatedBy.Value))
            {
                // A config entry keyed by the updater's id grants the override: user 12 gives the
                // key SameUsersCanOverrideRecords_UserEntryID_12. Any returned entry skips the
                // remaining checks.
                List<Config> config = await DTO.Config("SameUsersCanOverrideRecords_UserEntryID_" + taxclearanceattachment_model.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) //Required config to override records!!!.
                {
                    return taxclearanceattachment_source;
                }
                // The lookup combines the session's user id and session id with the creator's
                // EntryID and with active and not-deleted filters. Missing session values fall
                // back to the literal null.
                List<UserData> userdata = await DTO.UserData("WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") +
                " AND EntryID = " + taxclearanceattachment_source.CreatedBy.Value.ToString() + //a manager is only allowed to change a record if he has access to the owner of the record.
                " AND IsActive = " + 1.ToString() + //1: shows active users only
                " AND IsDeleted = " + 0.ToString());
                // The access table is consulted only when a user row comes back active and not
                // deleted. With no such row the method falls through and returns the stored row.
                if (userdata != null && userdata.Count > 0 && userdata[0].IsActive &&
                    !userdata[0].IsDeleted)
                { //Is active and has not been deleted.
                    // ISNULL(...,0) makes the query yield 1 when UserAccessUsers links the updater
                    // to the creator and 0 otherwise, so a single cell is read.
                    DataTable dt1 = await Utils.GetDTAsync("SELECT ISNULL((SELECT TOP 1 1 FROM UserAccessUsers WHERE " +
                        "UserEntryID = " + taxclearanceattachment_model.UpdatedBy.Value.ToString() + " AND AccessToUserEntryID = " + taxclearanceattachment_source.CreatedBy.Value.ToString() + "" +
                        "),0)", false, "", ""); //Has Manager-Manages Access
                    // A null table, no rows or a cell of 0 all mean no access and stop the change.
                    if (dt1 == null ||
                        dt1.Rows.Count == 0 || dt1.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("This record was inserted by a user you do not have access to.");
                    }
                    dt1 = null;
                }
                config = null;
                userdata = null;
            }
            return taxclearanceattachment_source;
        }

        /// <summary>
        /// Reads every column of the rows with the given EntryID; ValidateChange expects this list
        /// to hold exactly one item.
        /// </summary>
        private static async Task<List<TaxClearanceAttachment>> TaxClearanceAttachment(int intEntryID)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM ErpGlobal..TaxClearanceAttachments WHERE TaxClearanceAttachments.EntryID = " + intEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxClearanceAttachment(dr);
        }

        /// <summary>
        /// Uses an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault, so only
        /// that default page comes back.
        /// </summary>
        async public static Task<List<TaxClearanceAttachment>> GetTaxClearanceAttachmentAsync()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxClearanceAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxClearanceAttachment(dr);
        }

        /// <summary>
        /// Either argument may be the word null in any letter case, which turns its test into IS
        /// NULL. Otherwise TaxClearanceFK must parse as an int and Filename may be at most 250
        /// characters. Example: ("5", "NULL") gives TaxClearanceFK = 5 AND Filename IS NULL.
        /// </summary>
        async public static Task<List<TaxClearanceAttachment>> GetTaxClearanceAttachmentAsyncByTaxClearanceFK(string _TaxClearanceFK, string _Filename)
        {
            int intTaxClearanceFK;
            if (_TaxClearanceFK.ToLower() != "null" && !int.TryParse(_TaxClearanceFK, out intTaxClearanceFK))
                throw new Exception("TaxClearanceFK must be a number.");
            if (_Filename.ToLower() != "null" && _Filename.Length > 250)
                throw new Exception("Filename is too long.");
            // After the int check the FK text is inserted exactly as written, while Filename
            // passes through Utils.SingleQuotesExceptNull before it is inserted.
            SqlDataReader dr = await Utils.V("SELECT * FROM ErpGlobal..TaxClearanceAttachments WHERE TaxClearanceAttachments.TaxClearanceFK" + (_TaxClearanceFK.ToLower() == "null" ? " IS NULL" : " = " + _TaxClearanceFK) +
                " AND TaxClearanceAttachments.Filename" + (_Filename.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(_Filename)));
            return DTO.TaxClearanceAttachment(dr);
        }

        /// <summary>
        /// Unlike the method above, a null TaxClearanceFK string is rejected with the number error
        /// instead of failing on ToLower.
        /// </summary>
        async public static Task<List<TaxClearanceAttachment>> GetTaxClearanceAttachmentAsyncBy(string strWhere, string _TaxClearanceFK, Int32 _AttachmentType, int intStartRowIndex, int intMaximumRows)
        {
            int intTaxClearanceFK;
            if (_TaxClearanceFK == null || (_TaxClearanceFK.ToLower() != "null" && !int.TryParse(_TaxClearanceFK, out intTaxClearanceFK)))
                throw new Exception("TaxClearanceFK must be a number.");
            // The FK and AttachmentType tests are appended with a leading AND after the ALL text,
            // so that text must end where further AND conditions fit. AttachmentType is an Int32
            // and is always compared by value.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxClearanceAttachment.ALL(strWhere, intStartRowIndex, intMaximumRows) + " AND TaxClearanceAttachments.TaxClearanceFK" + (_TaxClearanceFK.ToLower() == "null" ? " IS NULL" : " = " + _TaxClearanceFK) +
                " AND TaxClearanceAttachments.AttachmentType = " + _AttachmentType.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxClearanceAttachment(dr);
        }

        /// <summary>
        /// Passes the caller's filter and paging straight to ALL and maps the resulting rows.
        /// </summary>
        async public static Task<List<TaxClearanceAttachment>> GetTaxClearanceAttachmentAsyncWhere(string strWhere, int intStartRowIndex, int intMaximumRows)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxClearanceAttachment.ALL(strWhere, intStartRowIndex, intMaximumRows));
            return DTO.TaxClearanceAttachment(dr);
        }

        /// <summary>
        /// TaxClearanceAttachment_EXTRA is appended raw after the ALL text, so IsFilterCondition
        /// must accept it first; a rejected value throws Invalid filter before any query runs.
        /// </summary>
        async public static Task<List<TaxClearanceAttachment>> MyTaxClearanceAttachments(string TaxClearanceAttachment_WHERE, int StartRowIndex, int MaximumRows, string TaxClearanceAttachment_EXTRA)
        {
            if (!IsFilterCondition(TaxClearanceAttachment_EXTRA)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxClearanceAttachment.ALL(TaxClearanceAttachment_WHERE, StartRowIndex, MaximumRows) + TaxClearanceAttachment_EXTRA);
            return DTO.TaxClearanceAttachment(dr);
        }
    }
}
