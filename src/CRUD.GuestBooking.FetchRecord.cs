/*
 * Loads the stored guest booking for the submitted item's EntryID and throws unless exactly one
 * row comes back with the same SysRowVersion. It then checks whether the updating user may change
 * a record created by someone else. The stored record is returned at once when either user id is
 * missing, when the two ids match, or when the tblUsers query finds an active row for the updater;
 * otherwise procCanUserAccessRecord and fnCanUserAccessRecord decide.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// fetch an GuestBooking record from the database using the passed EntryID.
        /// If an error occurs or the record is not found, it throws the Exception
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static async Task<GuestBooking> FetchRecord(GuestBooking item)
        {
            List<GuestBooking> ListByKey = await GuestBooking(item.EntryID);

            // validate that returned data SysRowVersion matches that of the passed item SysRowVersion
            if (ListByKey == null || ListByKey.Count != 1) throw new Exception("Source record not accessible");
            GuestBooking recordLoaded = ListByKey[0];
            // An equal SysRowVersion means the caller edited the latest version; any write in
            // between makes the two differ, and the edit fails.
            if (!(recordLoaded.SysRowVersion == item.SysRowVersion))
                throw new Exception("Invalid source record version");

            if (!item.UpdatedBy.HasValue || !recordLoaded.CreatedBy.HasValue || recordLoaded.CreatedBy.Value == item.UpdatedBy.Value)
                return recordLoaded;

            List<Config> configData = await DTO.Config($"SELECT * FROM tblUsers WHERE fldIsDeleted<>1 AND fldIsActive=1 AND fldEntryID={item.UpdatedBy.Value}");
            if (configData != null && configData.Count > 0) return recordLoaded;

            // The session user id and session id fall back to the text "null" when absent, and
            // only the session id is passed through Utils.SingleQuotesExceptNull.
            List<UserData> userDataList = await DTO.UserData($"EXEC [dbo].[procCanUserAccessRecord] @pintUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "null")}, @pstrSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}, @pintCreatedBy={recordLoaded.CreatedBy.Value}, @pblnWriteAccess={1}, @pblnDeleteAccess={1}");
            if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
            {
                DataTable dt = await Utils.GetDTAsync($"SELECT dbo.fnCanUserAccessRecord({ item.UpdatedBy.Value},{ recordLoaded.CreatedBy.Value},1)", false, "", "");
                // Only a null table, an empty table or a first cell of "0" cancels the save; any
                // other first cell lets it continue. When the procedure returns no active,
                // non-deleted row, this check is skipped and the record is returned.
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                {
                    throw new Exception("Save verification failed. The operation was cancelled.");
                }
            }

            return recordLoaded;
        }
    }
}
