/*
 * Updates, deletes and reads LicensedActivityAttachment rows by building SQL text. Update and
 * Delete await BusinessLogic.ValidateBeforePost and then GetCurrentRow. GetCurrentRow reloads the
 * row by EntryID, checks SysRowVersion and decides whether the updating user may change a row that
 * someone else created. Update sends only the columns whose formatted value differs from the
 * reloaded row. The read overloads query the vwLicensedActivityAttachment view, a stored
 * procedure, or LicensedActivityAttachment.ALL with optional extra conditions, then map the reader
 * with DTO.LicensedActivityAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<Models.LicensedActivityAttachment>> Update(LicensedActivityAttachment modeL)
        {
            var sSET = "";
            var sWHERE = "";
            var sNew = "";
            var sOld = "";
            LicensedActivityAttachment currentRow = null;

            await BusinessLogic.ValidateBeforePost(modeL, Utils.CrudAction.Edit);

            sSET = "";
            sWHERE = "";
            sNew = "";
            sOld = "";

            // GetCurrentRow throws on a missing row, a changed SysRowVersion or a refused
            // cross-user edit. Past this line, currentRow is the stored row that every field is
            // compared with.
            currentRow = await CRUD.GetCurrentRow(modeL);

            sNew = Utils.valNull(modeL.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID is not compared; it only builds the condition that identifies the row.
            sWHERE = sWHERE + " AND EntryID=" + sNew;

            sNew = Utils.valNull(modeL.LicensedActivityFK.ToString(CultureInfo.InvariantCulture), true);
            sOld = Utils.valNull(currentRow.LicensedActivityFK.ToString(CultureInfo.InvariantCulture), true);
            // Each changed column adds ", name=value" to sSET and unchanged ones are left out. If
            // only Notes differs, sSET is ", Notes=...".
            if (sNew != sOld) sSET = sSET + ", LicensedActivityFK=" + sNew;

            sNew = Utils.valNull(modeL.Filename);
            sOld = Utils.valNull(currentRow.Filename);
            if (sNew != sOld) sSET = sSET + ", Filename=" + sNew;

            sNew = Utils.valNull(modeL.FileSize.ToString(), true);
            sOld = Utils.valNull(currentRow.FileSize.ToString(), true);
            if (sNew != sOld) sSET = sSET + ", FileSize=" + sNew;

            sNew = Utils.valNull(modeL.MimeType);
            sOld = Utils.valNull(currentRow.MimeType);
            if (sNew != sOld) sSET = sSET + ", MimeType=" + sNew;

            sNew = Utils.valNull(modeL.Notes);
            sOld = Utils.valNull(currentRow.Notes);
            if (sNew != sOld) sSET = sSET + ", Notes=" + sNew;

            sNew = Utils.valNull(modeL.AttachmentType.ToString(), true);
            sOld = Utils.valNull(currentRow.AttachmentType.ToString(), true);
            if (sNew != sOld) sSET = sSET + ", AttachmentType=" + sNew;

            sNew = Utils.valNull(modeL.UpdatedBy.ToString(), true);
            sOld = Utils.valNull(currentRow.UpdatedBy.ToString(), true);
            if (sNew != sOld) sSET = sSET + ", UpdatedBy=" + sNew;

            sNew = Utils.valNull(Utils.ToDateString(modeL.UpdatedOn));
            sOld = Utils.valNull(Utils.ToDateString(currentRow.UpdatedOn));
            if (sNew != sOld) sSET = sSET + ", UpdatedOn=" + sNew;

            sNew = Utils.valNull(modeL.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sOld = Utils.valNull(currentRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sNew != sOld) sSET = sSET + ", IsDeleted=" + sNew;

            // When no formatted value differs, no statement is sent and the caller receives null.
            if (sSET == "")
                return null;

            // Substring(2) drops sSET's leading ", ", and Substring(5) drops sWHERE's leading "
            // AND ", so " AND EntryID=9" becomes "EntryID=9".
            var dr = await Utils.K("LicensedActivityAttachment", sSET.Substring(2), sWHERE.Substring(5).Replace(",AND", " AND "));
            return DTO.LicensedActivityAttachment(dr);
        }

        public async static Task<int> Delete(LicensedActivityAttachment modeL)
        {
            var sSET = "";
            var sWHERE = "";
            LicensedActivityAttachment currentRow = null;

            await BusinessLogic.ValidateBeforePost(modeL, Utils.CrudAction.Delete);

            sSET = "";
            sWHERE = "";

            // The row is reloaded even for a delete, so a stale SysRowVersion or a refused
            // cross-user change stops the delete here.
            currentRow = await CRUD.GetCurrentRow(modeL);
            sWHERE = modeL.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sWHERE))
                sWHERE = "1=1";

            // The condition is EntryID= followed by the id. Substring(5) then removes the " AND "
            // placed in front of it, and the count from Utils.M is returned unchanged.
            sSET = sSET + " AND EntryID=" + sWHERE;

            int nrows = await Utils.M("LicensedActivityAttachment", sSET.Substring(5).Replace(",AND", " AND "));

            return nrows;
        }

        private async static Task<Models.LicensedActivityAttachment> GetCurrentRow(LicensedActivityAttachment modeL)
        {
            // Exactly one row must match the EntryID, and its SysRowVersion must equal the
            // caller's. Otherwise the message tells the user to reload.
            var rows = await CRUD.LicensedActivityAttachment(modeL.EntryID);
            if (rows == null || rows.Count != 1)
                throw new Exception("The record could not be found.");

            var currentRow = rows[0];
            if (currentRow.SysRowVersion != modeL.SysRowVersion)
                throw new Exception("The record has been changed by another user. Please reload it and try again.");

            // This branch runs only when the updater and the stored creator both exist and differ.
            // A Config row for the updater under the EditOthersRecords key grants the edit
            // outright.
            if (modeL.UpdatedBy.HasValue && currentRow.CreatedBy.HasValue && currentRow.CreatedBy.Value != modeL.UpdatedBy.Value)
            {
                var config = await DTO.Config("SELECT * FROM Config WHERE UserFK=" + modeL.UpdatedBy.Value.ToString() + " AND ConfigKey='EditOthersRecords'");
                if (config != null && config.Count > 0)
                    return currentRow;

                // Otherwise the creator is fetched through spUserData, with 1=1 as the fallback
                // argument to GetSessionValue. If that user is active and not deleted,
                // dbo.fnCanEditRecordsOf decides, and a missing result or a 0 throws. A creator
                // who is not found, inactive or deleted does not block the edit.
                var users = await DTO.UserData("EXEC spUserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1=1") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1=1") + ", @EntryID=" + currentRow.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("SELECT dbo.fnCanEditRecordsOf(" + modeL.UpdatedBy.Value.ToString() + "," + currentRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change records created by other users.");
                }
            }

            return currentRow;
        }

        public async static Task<List<Models.LicensedActivityAttachment>> LicensedActivityAttachment()
        {
            var dr = await Utils.V(Models.LicensedActivityAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LicensedActivityAttachment(dr);
        }

        public async static Task<List<Models.LicensedActivityAttachment>> LicensedActivityAttachment(int entryID)
        {
            var dr = await Utils.V("SELECT * FROM vwLicensedActivityAttachment WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.LicensedActivityAttachment(dr);
        }

        public async static Task<List<Models.LicensedActivityAttachment>> LicensedActivityAttachment(string licensedActivityFK, string filename)
        {
            int parsedFK;
            // The text 1=1, compared case-insensitively, skips a check. Otherwise the key must
            // parse as int and the filename must be at most 250 characters. The original key text,
            // not the parsed number, goes into the EXEC.
            if (licensedActivityFK.ToLower() != "1=1" && !int.TryParse(licensedActivityFK, out parsedFK))
                throw new Exception("LicensedActivityFK must be a number.");

            if (filename.ToLower() != "1=1" && filename.Length > 250)
                throw new Exception("Filename cannot be longer than 250 characters.");

            var dr = await Utils.V("EXEC spLicensedActivityAttachmentByKey @LicensedActivityFK=" + licensedActivityFK + ", @Filename=" + Utils.SingleQuotesExceptNull(filename));
            return DTO.LicensedActivityAttachment(dr);
        }

        public async static Task<List<Models.LicensedActivityAttachment>> LicensedActivityAttachment(string search, int pageNumber, int pageSize)
        {
            var dr = await Utils.V(Models.LicensedActivityAttachment.ALL(search, pageNumber, pageSize));
            return DTO.LicensedActivityAttachment(dr);
        }

        public async static Task<List<Models.LicensedActivityAttachment>> LicensedActivityAttachment(string search, string fieldName, int value, int pageNumber, int pageSize)
        {
            // A non-empty field name must start with a letter or underscore, followed only by
            // letters, digits, underscores or dots. Att.FileSize passes, while 1Size and Size;
            // fail, and a null or empty name skips the check. The value is appended as
            // fieldName=value in invariant form.
            if (!string.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
                throw new Exception("Invalid field name.");

            var dr = await Utils.V(Models.LicensedActivityAttachment.ALL(search, pageNumber, pageSize) + " AND " + fieldName + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.LicensedActivityAttachment(dr);
        }

        public async static Task<List<Models.LicensedActivityAttachment>> LicensedActivityAttachment(string search, int pageNumber, int pageSize, string filter)
        {
            // The filter must pass IsFilterCondition before it is appended directly after ALL's
            // output.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.LicensedActivityAttachment.ALL(search, pageNumber, pageSize) + filter);
            return DTO.LicensedActivityAttachment(dr);
        }
    }
}
