/*
 * Reloads a TicketTenor by EntryID before an edit and returns the stored copy, refusing it if the
 * row is missing or its SysRowVersion differs from the caller's. When the caller's UpdatedBy
 * differs from the stored CreatedBy, more checks run in order. A Config match returns at once.
 * Otherwise, if an active session row matches the creator, an ErrorLog_all_F row from the last ten
 * minutes is required, and its absence throws.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.TicketTenor;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// EditGetEditObject
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static async Task<TicketTenor> EditGetEditObject(TicketTenor o)
        {
            var crntO = await TicketTenor(o.EntryID);
            if (crntO == null || crntO.Count != 1)
            {
                throw new Exception("Returned Object Does Not Exists.");
            }
            var newO = crntO[0];
            if (newO.SysRowVersion != o.SysRowVersion)
                throw new Exception("Object Modified Before Your Save.");
            // True only when both ids are set and differ; in every other case the stored copy is
            // returned straight away.
            var updatedByMoreThanOnceWithinDbSession = false;
            if (o.UpdatedBy != null && newO.CreatedBy != null)
                updatedByMoreThanOnceWithinDbSession = newO.CreatedBy.Value != o.UpdatedBy.Value;
            if (updatedByMoreThanOnceWithinDbSession)
            {
                var inUser = DTO.Config("select * from [config] where EntryID=" + (o.UpdatedBy.Value) + "");

                // The ?. operator makes a null result compare as false, so a missing list falls
                // through to the session check.
                if ((await inUser)?.Count > 0)
                {
                    return newO;
                }

                var uinuse = DTO.UserData((GetSessionValue(Sessions.UserEntryID, "null"))
                    + ";" + (GetSessionValue(Sessions.SessionID, "null"))
                    + "=" + (newO.CreatedBy.Value) + ";" + 1.ToString() + ";" + 1.ToString());
                await uinuse;
                if (uinuse.Result != null && uinuse.Result.Count > 0 && uinuse.Result[0].IsActive && !uinuse.Result[0].IsDeleted)
                {
                    var eJF = Utils.GetDTAsync("select ID from [ErrorLog_all_F] where [ContextUrlResource]='/TicketTenor" + (o.UpdatedBy.Value) + "' and [err_meth]='" + (newO.CreatedBy.Value) + "' and datediff(minute,[ID],getdate())<=10", false, "", "");
                    await eJF;
                    if (eJF.Result == null || eJF.Result.Rows.Count == 0 || eJF.Result.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Some others editing. Try again after sometime.");
                    }
                }
            }
            return newO;
        }

    }
}
