/*
 * Updates and deletes EmployeePreviousWorkHistoryAttachmentType rows. Both operations call
 * ValidateBeforePost and then CheckPreviousEmployeePreviousWorkHistoryAttachmentTypeAsync, which
 * reloads the stored row, rejects a stale SysRowVersion and applies the cross-user edit rules. The
 * update compares each editable field with that stored copy and sends only the changed ones, with
 * the EntryID, to Utils.K. The delete sends only the EntryID to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy of C. It throws when EntryID does not match exactly one row,
        /// when SysRowVersion differs, or when the editor is another user whom dbo.CanEditRecordsOf
        /// refuses.
        /// </summary>
        private static async Task<EmployeePreviousWorkHistoryAttachmentType>
            CheckPreviousEmployeePreviousWorkHistoryAttachmentTypeAsync(EmployeePreviousWorkHistoryAttachmentType C)
        {
            var list = await EmployeePreviousWorkHistoryAttachmentType(C.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("The record was not found.");

            var PreviousObj = list[0];
            if (!(PreviousObj.SysRowVersion == C.SysRowVersion))
                throw new Exception("The record has been changed by another user. Please reload it and try again.");

            // Cross-user rules apply only when UpdatedBy and CreatedBy are both set and differ. A
            // non-empty, non-deleted config result for the editor allows the edit at once.
            if (C.UpdatedBy.HasValue && PreviousObj.CreatedBy.HasValue && PreviousObj.CreatedBy.Value != C.UpdatedBy.Value)
            {
                var config = await DTO.Config(" WHERE UserEntryID = " + C.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (config != null && config.Count > 0)
                    return PreviousObj;

                // Missing session values default to NULL. The session id is quoted by
                // Utils.SingleQuotesExceptNull, and the creator id is passed as @EntryID with page
                // 1 and page size 1.
                var users = await DTO.UserData("EXEC dbo.UserDataGet @CurrentUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                    + ", @EntryID = " + PreviousObj.CreatedBy.Value.ToString()
                    + ", @PageNumber = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString());

                // If the creator's user row is missing, inactive or deleted, no access check runs
                // and the stored copy is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var table = await Utils.GetDTAsync("SELECT dbo.CanEditRecordsOf(" + C.UpdatedBy.Value.ToString() + ", " + PreviousObj.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, an empty table, or a first cell reading 0 is treated as no
                    // permission.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            return PreviousObj;
        }

        public static async Task<List<EmployeePreviousWorkHistoryAttachmentType>>
            UpdateEmployeePreviousWorkHistoryAttachmentTypeAsync(EmployeePreviousWorkHistoryAttachmentType C)
        {
          await  BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            var query = "";
            var fields = "";
            var currentValue = "";
            var previousValue = "";

            // The stored row is loaded before the diff, so every previous value compared below
            // comes from the row whose version matched C.
            var PreviousObj = await CheckPreviousEmployeePreviousWorkHistoryAttachmentTypeAsync(C);

            currentValue = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            fields += ", @EntryID," + currentValue;

            // Both sides go through the same Utils.valNull formatting, and only a differing string
            // adds a name and value pair to query. If IsRequired alone went from False to True,
            // query holds only the @IsRequired pair.
            currentValue = Utils.valNull(C.EmployeePreviousWorkHistoryAttachmentTypeName);
            previousValue = Utils.valNull(PreviousObj.EmployeePreviousWorkHistoryAttachmentTypeName);
            if (currentValue != previousValue)
                query += ", @EmployeePreviousWorkHistoryAttachmentTypeName," + currentValue;

            currentValue = Utils.valNull(C.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            previousValue = Utils.valNull(PreviousObj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != previousValue)
                query += ", @IsRequired," + currentValue;

            currentValue = Utils.valNull(C.UpdatedBy.ToString(), true);
            previousValue = Utils.valNull(PreviousObj.UpdatedBy.ToString(), true);
            if (currentValue != previousValue)
                query += ", @UpdatedBy," + currentValue;

            currentValue = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            previousValue = Utils.valNull(Utils.ToDateString(PreviousObj.UpdatedOn));
            if (currentValue != previousValue)
                query += ", @UpdatedOn," + currentValue;

            currentValue = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            previousValue = Utils.valNull(PreviousObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != previousValue)
                query += ", @IsDeleted," + currentValue;


            // When nothing changed, the method returns null and sends no statement, so callers
            // must handle a null list.
            if (query == "") return null;

            // query.Substring(2) drops the leading comma and space of the first pair.
            return DTO.EmployeePreviousWorkHistoryAttachmentType(
                await Utils.K(
                    "dbo.EmployeePreviousWorkHistoryAttachmentType",
                    query.Substring(2),
                    fields.Substring(5).Replace("\r\n", "")));

        }




        public static async Task<int> DeleteEmployeePreviousWorkHistoryAttachmentTypeAsync(EmployeePreviousWorkHistoryAttachmentType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            var fields = "";

            // Awaited for its checks. A missing row, a stale row version or a refused cross-user
            // change throws here, so the delete is not sent in those cases.
            var PreviousObj = await CheckPreviousEmployeePreviousWorkHistoryAttachmentTypeAsync(C);

            var val1 = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val1)) val1 = "NULL";
            fields += ", @EntryID," + val1;


            return await Utils.M(
                $"dbo.EmployeePreviousWorkHistoryAttachmentType",
                fields.Substring(5).Replace("\r\n", ""));

        }
    }
}
