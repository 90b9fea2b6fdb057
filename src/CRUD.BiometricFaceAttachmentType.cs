/*
 * Deletes a BiometricFaceAttachmentType and loads the stored copy that edits and deletes check
 * against. Both Delete and Update call GetServerData first; it throws on a missing record, a
 * changed SysRowVersion, or a cross-user edit that is not allowed.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> Delete(BiometricFaceAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Delete);
            string colVal = "", serverValue = "";
            // The call is made for its checks: it throws before Utils.M runs if the record is
            // missing, stale, or owned by another user who cannot be edited.
            BiometricFaceAttachmentType serverData = await GetServerData(obj);
            serverValue = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(serverValue)) { serverValue = "null"; }
            // For EntryID 42 this builds "\r\n , @EntryID = 42". Substring(5) removes the leading
            // "\r\n , ", leaving "@EntryID = 42", and the Replace then finds no ", '" to change.
            colVal += "\r\n , @EntryID = " + serverValue;
            return await ErpWeb.Services.MyCode.Utils.M("MOD.Update", colVal.Substring(5).Replace(", '", ", @"));
        }

        private static async Task<BiometricFaceAttachmentType> GetServerData(BiometricFaceAttachmentType obj)
        {
            List<BiometricFaceAttachmentType> serverList = await BiometricFaceAttachmentType(obj.EntryID);
            if (serverList == null || serverList.Count != 1) { throw new Exception("ERR:Record not found."); }
            BiometricFaceAttachmentType serverData = serverList[0];
            if (serverData.SysRowVersion != obj.SysRowVersion) { throw new Exception("ERR:Record was changed by another user."); }
            // The ownership rules apply only when both user ids are present and they differ.
            if (obj.UpdatedBy.HasValue && serverData.CreatedBy.HasValue && serverData.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("CALL.ConfigUser:" + obj.UpdatedBy.Value.ToString() + ":EditOthers");
                // Having the EditOthers config for the updating user bypasses the creator lookup
                // and the subordinate check.
                if (config != null && config.Count > 0) { return serverData; }
                List<UserData> users = await DTO.UserData("CALL.UserData:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ":" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + ":" + serverData.CreatedBy.Value.ToString() + ":" + 1.ToString() + ":" + 1.ToString());
                // If the creator cannot be found or is inactive or deleted, the subordinate check
                // is skipped and the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync("SELECT dbo.IsSubordinate(" + obj.UpdatedBy.Value.ToString() + ", " + serverData.CreatedBy.Value.ToString() + ")", false, "", "");
                    // The edit is allowed only when dbo.IsSubordinate returns exactly "1" in the
                    // first cell. A null table, no rows, or any other value throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")
                    {
                        throw new Exception("ERR:You are not allowed to change this record.");
                    }
                }
            }
            return serverData;
        }
    }
}
