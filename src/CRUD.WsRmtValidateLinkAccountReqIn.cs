/*
 * Checks that a submitted record may still be saved. It reloads the stored row, rejects it if it
 * is gone or its SysRowVersion has changed, and checks the editor's rights before returning the
 * stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Business
        public static async Task<WsRmtValidateLinkAccountReqIn> UpdateBusiness(WsRmtValidateLinkAccountReqIn Data)
        {
            // Anything other than exactly one stored row for EntryID, whether none or duplicates,
            // is reported as deleted.
            List<WsRmtValidateLinkAccountReqIn> data = await CRUD.WsRmtValidateLinkAccountReqIn(Data.EntryID);

            if (data == null || data.Count != 1) throw new Exception("Source have been deleted by another user.");
            WsRmtValidateLinkAccountReqIn Source = data[0];
            // The caller must send back the SysRowVersion it read, so a mismatch means another
            // save came first.
            if (Source.SysRowVersion != Data.SysRowVersion) throw new Exception("Source have been updated by another user.");
            // Rights are checked only when UpdatedBy and CreatedBy are both set and differ;
            // otherwise Source is returned at once.
            if (Data.UpdatedBy.HasValue && Source.CreatedBy.HasValue && Source.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                // An active Config row whose EntryID equals the updater allows the update without
                // further checks.
                List<Config> Configs = await DTO.Config("Select * from Config where EntryID=" + Data.UpdatedBy.Value.ToString() + " and IsActive=1 and IsDeleted=0");
                if (Configs != null && Configs.Count > 0)
                {
                    return Source;
                }
                else
                {
                    // Quotes in the session id are doubled to keep it one SQL literal. With no
                    // active matching row, the BusinessLine check is skipped and Source is
                    // returned.
                    List<UserData> UserData = await DTO.UserData("Select top 1 * from UserData where UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and sessionid='" + (Utils.GetSessionValue(Sessions.SessionID, "0") ?? "").Replace("'", "''") + "' and EntryID=" + Source.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted=" + 0.ToString());

                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("Select BL_NAME from BusinessLine where BL_ENTRY_ID=" + Data.UpdatedBy.Value.ToString() + " and BL_ENTRY_ID in(select BL_ENTRY_ID from BusinessLine where IsActive=1 and IsDeleted=0 and EntryID=" + Source.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Refuses when the updater shares no active BusinessLine with the creator,
                        // or when the first name found is Main.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "Main")
                        {
                            throw new Exception("User don't have right to update this business.");
                        }
                        else
                        {
                            dt = null;
                        }

                    }
                    else
                    {
                        Configs = null;
                    }
                }
            }
            return Source;
        }
    }
        #endregion
}
