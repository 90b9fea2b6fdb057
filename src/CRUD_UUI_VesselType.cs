/*
 * Loads the stored vessel type for the incoming EntryID and blocks edits and deletes based on a
 * stale copy or an unapproved author change. It requires exactly one stored row and an equal
 * SysRowVersion. Only when the updater differs from the creator does it consult Config, then
 * UserData, then a DataTable query, in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ErpWeb.Services.MyCode;
using OTWB = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<VesselType> GetCurrentVersion(VesselType d)
        {
            List<VesselType> l = await CRUD.VesselType(d.EntryID);
            VesselType presentVersion = null;
            // Zero rows and several rows for the EntryID both throw.
            if (l == null || l.Count != 1) throw new System.Exception(OTWB.B(1492669));
            presentVersion = l[0];
            if (presentVersion.SysRowVersion != d.SysRowVersion) throw new System.Exception(OTWB.B(1492740));
            // If UpdatedBy or CreatedBy is null, or the two are equal, all remaining checks are
            // skipped.
            if (d.UpdatedBy.HasValue && presentVersion.CreatedBy.HasValue && presentVersion.CreatedBy.Value != d.UpdatedBy.Value)
            {
                List<Config> isSelfAuthAllowed = await DTO.Config(OTWB.B(14533) + d.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // A non-empty Config result ends the checks. Otherwise an active, non-deleted
                // creator record leads to the DataTable query, and that query throws on no rows or
                // on a first cell equal to the OTWB.B(1534) value.
                if (isSelfAuthAllowed == null || isSelfAuthAllowed.Count == 0)
                {
                    List<UserData> ud = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + presentVersion.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    if ((ud != null) && (ud.Count > 0) && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        DataTable superiorInfo = await Utils.GetDTAsync(OTWB.B(1492892) + d.UpdatedBy.Value.ToString() + OTWB.B(2226) + presentVersion.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        if (superiorInfo == null || superiorInfo.Rows.Count == 0 || superiorInfo.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new System.Exception(OTWB.B(1492988));
                        }
                    }
                }
            }
            return presentVersion;
        }
    }
}
