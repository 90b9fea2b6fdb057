/*
 * Provides delete, edit and read operations for EmergencyReportAttachment records as part of the
 * shared CRUD class. Delete and edit first call BusinessLogic.ValidateBeforePost and then
 * GetCurrentRow, which loads the stored row and enforces existence, row-version and ownership
 * checks before anything is written. Edit compares the incoming record with the stored row field
 * by field and sends only the changed columns. The read overloads build query text, from the view,
 * the model's ALL method or SP_Search, and pass it to Utils.V.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /* *************** SP_Delete ***************** */

        public static async Task<int> SP_Delete(EmergencyReportAttachment R)
        {
            await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Delete);

            String TableName, WhereClause = "";
            TableName = "EmergencyReportAttachment";

            // Called for its checks rather than its result: it throws if the row is missing, has
            // changed since it was read, or belongs to another user the caller may not edit.
            EmergencyReportAttachment R2 = await GetCurrentRow(R);
            string CurrentEntryID = R.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            WhereClause = WhereClause + " AND EntryID = " + CurrentEntryID;

            // The clause is built with a leading " AND ", five characters, which Substring(5)
            // removes. For EntryID 42, " AND EntryID = 42" becomes "EntryID = 42". The integer
            // from Utils.M is returned unchanged.
            int EntryID = await Utils.M(TableName, WhereClause.Substring(5).Replace("WHERE AND", "WHERE"));

            return EntryID;
        }

        /* ************ SP_Edit ***************** */

        public static async Task<List<EmergencyReportAttachment>> SP_Edit(EmergencyReportAttachment R)
        {
            await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Edit);

            string UpdateString = "", WhereClause = "", NewValue = "", CurrentValue = "";

            // R2 holds the stored values that each field below is compared against. Loading it
            // also runs the concurrency and ownership checks.
            EmergencyReportAttachment R2 = await GetCurrentRow(R);

            NewValue = Utils.valNull(R.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID only identifies the row and is never added to the update list.
            WhereClause = WhereClause + " AND EntryID = " + NewValue;

            NewValue = Utils.valNull(R.EmergencyReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            CurrentValue = Utils.valNull(R2.EmergencyReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Both sides are formatted the same way, so unchanged values give equal strings and
            // are skipped. Each change is prefixed with ", ".
            if (NewValue != CurrentValue) UpdateString = UpdateString + ", EmergencyReportFK = " + NewValue;

            NewValue = Utils.valNull(R.Filename);
            CurrentValue = Utils.valNull(R2.Filename);
            if (NewValue != CurrentValue) UpdateString = UpdateString + ", Filename = " + NewValue;

            NewValue = Utils.valNull(R.FileSize.ToString(), true);
            CurrentValue = Utils.valNull(R2.FileSize.ToString(), true);
            if (NewValue != CurrentValue) UpdateString = UpdateString + ", FileSize = " + NewValue;

            NewValue = Utils.valNull(R.MimeType);
            CurrentValue = Utils.valNull(R2.MimeType);
            if (NewValue != CurrentValue) UpdateString = UpdateString + ", MimeType = " + NewValue;

            NewValue = Utils.valNull(R.Notes);
            CurrentValue = Utils.valNull(R2.Notes);
            if (NewValue != CurrentValue) UpdateString = UpdateString + ", Notes = " + NewValue;

            NewValue = Utils.valNull(R.AttachmentType.ToString(), true);
            CurrentValue = Utils.valNull(R2.AttachmentType.ToString(), true);
            if (NewValue != CurrentValue) UpdateString = UpdateString + ", AttachmentType = " + NewValue;

            NewValue = Utils.valNull(R.UpdatedBy.ToString(), true);
            CurrentValue = Utils.valNull(R2.UpdatedBy.ToString(), true);
            if (NewValue != CurrentValue) UpdateString = UpdateString + ", UpdatedBy = " + NewValue;

            // The comparison uses the formatted text, so a difference that ToDateString does not
            // show is not treated as a change.
            NewValue = Utils.valNull(R.UpdatedOn.ToDateString());
            CurrentValue = Utils.valNull(R2.UpdatedOn.ToDateString());
            if (NewValue != CurrentValue) UpdateString = UpdateString + ", UpdatedOn = " + NewValue;

            NewValue = Utils.valNull(R.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            CurrentValue = Utils.valNull(R2.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != CurrentValue) UpdateString = UpdateString + ", IsDeleted = " + NewValue;


            // When no field differs, nothing is sent and null is returned. Otherwise Substring(2)
            // removes the first ", ": for example, ", FileSize = 10, Notes = x" becomes "FileSize
            // = 10, Notes = x".
            if (UpdateString == "")
                return null;
            else
                return DTO.EmergencyReportAttachment(await Utils.K("EmergencyReportAttachment", UpdateString.Substring(2), WhereClause.Substring(5).Replace("WHERE AND", "WHERE")));
        }

        /* ===============  GetCurrentRow_EmergencyReportAttachment ================ */

        static async Task<EmergencyReportAttachment> GetCurrentRow(EmergencyReportAttachment R)
        {
            List<EmergencyReportAttachment> Data = DTO.EmergencyReportAttachment(await Utils.V("SELECT * FROM [vw_EmergencyReportAttachment] Where EntryID = " + R.EntryID.ToString(CultureInfo.InvariantCulture)));

            // Zero rows and duplicate rows both count as not found, so only a single matching
            // EntryID passes.
            if (Data == null || Data.Count != 1) throw new Exception("RECORD NOT FOUND : TABLE 'EmergencyReportAttachment' ");

            EmergencyReportAttachment R2 = Data[0];
            // Optimistic concurrency: the caller's SysRowVersion must match the stored one,
            // otherwise the stale record is rejected.
            if (R2.SysRowVersion != R.SysRowVersion) throw new Exception("Data is modified by another user. Reload & try again.");

            // Ownership rules apply only when both the updater and the creator are known and they
            // differ. Otherwise the stored row is returned directly.
            if (R.UpdatedBy.HasValue && R2.CreatedBy.HasValue && R2.CreatedBy.Value != R.UpdatedBy.Value)
            {
                // A non-deleted FullEditRights config entry for the updater skips every later
                // ownership check.
                List<Config> Configs = await DTO.Config("WHERE ConfigName = 'FullEditRights' AND UserFK = " + R.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (Configs != null && Configs.Count > 0) return R2;

                // The creator is looked up through SP_UserData using the session values, with
                // single quotes doubled.
                List<UserData> Users = await DTO.UserData("EXEC [SP_UserData] @UserEntryID = '" + (Utils.GetSessionValue(Sessions.UserEntryID, "all") + "").Replace("'", "''") + "', @SessionID = '" + (Utils.GetSessionValue(Sessions.SessionID, "all") + "").Replace("'", "''") + "', @RecordID = " + R2.CreatedBy.Value.ToString() + ", @StartRowIndex = " + 1.ToString() + ", @MaximumRows = " + 1.ToString());

                // The database permission function is consulted only when the creator is found,
                // active and not deleted. In any other case the edit is allowed.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditUserRecords(" + R.UpdatedBy.Value.ToString() + ", " + R2.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result counts as a refusal, the same as the function returning 0.
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to modify a record created by another user.");
                }
            }

            return R2;
        }

        public static async Task<List<EmergencyReportAttachment>> EmergencyReportAttachment()
        {
            // Uses an empty RecordID together with the default page number and page size.
            return DTO.EmergencyReportAttachment(await Utils.V(Models.EmergencyReportAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<EmergencyReportAttachment>> EmergencyReportAttachment(string RecordID = "", int StartRowIndex = 0, int MaximumRows = 0)
        {
            return DTO.EmergencyReportAttachment(await Utils.V(Models.EmergencyReportAttachment.ALL(RecordID, StartRowIndex, MaximumRows)));
        }

        public static async Task<List<EmergencyReportAttachment>> EmergencyReportAttachment(int FK_ID)
        {
            // Returns every row in the view that belongs to one parent emergency report.
            return DTO.EmergencyReportAttachment(await Utils.V("SELECT * FROM [vw_EmergencyReportAttachment] Where EmergencyReportFK = " + FK_ID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EmergencyReportAttachment>> EmergencyReportAttachment(string RecordID, string Filter)
        {
            // The "all" test is case-insensitive. A null RecordID or Filter throws from ToLower
            // before these checks run.
            if (RecordID.ToLower() != "all" && !Int32.TryParse(RecordID, out int intValue))
                throw new Exception("ERROR: RecordID must be a number or 'all'");
            if (Filter.ToLower() != "all" && Filter.Length > 250)
                throw new Exception("ERROR: Filter very long: MaxLength = 250 chars");
            return DTO.EmergencyReportAttachment(await Utils.V("EXEC [SP_Search] 'EmergencyReportAttachment', '" + RecordID + "', " + Utils.SingleQuotesExceptNull(Filter)));
        }

        public static async Task<List<EmergencyReportAttachment>> EmergencyReportAttachment(string RecordID, string SortColumns, int PageSize, int StartRowIndex, int MaximumRows)
        {
            // The sort text has its quotes doubled and null becomes empty. It is added to the ALL
            // text together with the page size.
            return DTO.EmergencyReportAttachment(await Utils.V(Models.EmergencyReportAttachment.ALL(RecordID, StartRowIndex, MaximumRows) + ", '" + (SortColumns ?? "").Replace("'", "''") + "', " + PageSize.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EmergencyReportAttachment>> EmergencyReportAttachment(string RecordID, int StartRowIndex, int MaximumRows, string AdditionalParameters)
        {
            // AdditionalParameters is appended to the query as given, so it must first pass
            // IsFilterCondition.
            if (!IsFilterCondition(AdditionalParameters)) throw new Exception("Invalid filter");
            return DTO.EmergencyReportAttachment(await Utils.V(Models.EmergencyReportAttachment.ALL(RecordID, StartRowIndex, MaximumRows) + AdditionalParameters));
        }

    }
}
