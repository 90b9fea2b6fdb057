/*
 * Loads the stored ChangeOfNameCorporateAttachmentType row for an incoming entity and checks that
 * it may be updated. The row versions must match. When the updater differs from the creator, the
 * code runs further lookups on Config, UserData and a raw query before it returns the stored row.
 * The EntryID lookup at the bottom supplies that row, and C throws instead of returning when any
 * check fails.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored record rather than the incoming entity, so callers can compare old
        /// and new values. It throws when EntryID matches anything other than exactly one row, or
        /// when the row versions differ.
        /// </summary>
        public static async Task<ChangeOfNameCorporateAttachmentType> C(ChangeOfNameCorporateAttachmentType entity)
        {
            List<ChangeOfNameCorporateAttachmentType> records = await CRUD.ChangeOfNameCorporateAttachmentType(entity.EntryID);
            if (records == null || records.Count != 0x1)
            {
                throw new Exception("C_1");
            }
            ChangeOfNameCorporateAttachmentType existing = records[0x0];
            if ((existing.SysRowVersion == entity.SysRowVersion))
            {
                bool value = false;
                // Ownership is compared only when both the updater and the original creator are
                // known. If either is null, value stays false and the stored row is returned after
                // the version check alone.
                if (entity.UpdatedBy.HasValue && existing.CreatedBy.HasValue)
                {
                    value = (existing.CreatedBy.Value != entity.UpdatedBy.Value);
                }

                if (value)
                {
                    List<Config> configs = await DTO.Config("SELECT TOP 1 * FROM [Config] WHERE [EntryID] = " + entity.UpdatedBy.Value.ToString() + "C_0");
                    if (configs == null || configs.Count == 0)
                    {
                        List<UserData> users = await DTO.UserData("C_2" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "C_3") + "C_4" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "C_3") + "C_5" + existing.CreatedBy.Value.ToString() + "C_6" + 0x1.ToString() + "C_7" + 0x1.ToString());
                        if ((users != null) && (users.Count > 0x0) && users[0x0].IsActive && !users[0x0].IsDeleted)
                        {
                            DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync("C_8" + entity.UpdatedBy.Value.ToString() + "C_9" + existing.CreatedBy.Value.ToString() + "C_10", false, "", "");
                            // Throws when the query gives no table, no rows, or a first cell other
                            // than the expected text. This point is reached only when no Config
                            // row matched the updater and the creator's user record is active and
                            // not deleted.
                            if (table == null || table.Rows.Count == 0x0 || table.Rows[0x0][0x0].ToString() != "C_11")
                            {
                                throw new Exception("C_12");
                            }
                        }
                    }
                }
                return existing;
            }
            throw new Exception("C_13");
        }

        public static async Task<List<ChangeOfNameCorporateAttachmentType>> ChangeOfNameCorporateAttachmentType(int EntryID)
        {
            return DTO.ChangeOfNameCorporateAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbChangeOfNameCorporateAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
