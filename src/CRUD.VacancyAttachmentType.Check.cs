/*
 * Loads the stored VacancyAttachmentType for an incoming one and returns it only after its checks
 * pass. Exactly one stored row must exist, and its SysRowVersion must equal the incoming one. When
 * UpdatedBy differs from the stored CreatedBy, a config lookup for the updater runs first. If that
 * lookup is empty and the creator's user record is active and not deleted, a third query decides
 * whether the update may go on. In every other case the stored row is returned.
 */
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        private static async System.Threading.Tasks.Task<VacancyAttachmentType> VacancyAttachmentTypeCheck(VacancyAttachmentType C)
        {
            System.Collections.Generic.List<VacancyAttachmentType> L = await CRUD.VacancyAttachmentType(C.EntryID);
            // Zero matches and several matches both throw, so a caller never gets a row for an
            // ambiguous EntryID.
            if ((L == null || L.Count != 1))
                throw new System.Exception(global::A.OTWB.B(1492669));
            VacancyAttachmentType O = L[0];
            if ((O.SysRowVersion != C.SysRowVersion))
                throw new System.Exception(global::A.OTWB.B(1492740));
            if (((C.UpdatedBy.HasValue && O.CreatedBy.HasValue) && (O.CreatedBy.Value != C.UpdatedBy.Value)))
            {
                System.Collections.Generic.List<Config> LC = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if ((LC == null || LC.Count == 0))
                {
                    System.Collections.Generic.List<UserData> LU = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + O.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (((LU != null) 
                                && ((LU.Count > 0) 
                                && (LU[0].IsActive && (LU[0].IsDeleted == false)))))
                    {
                        System.Data.DataTable DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + O.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // Throws when the query gives no table, no rows, or a first cell equal to
                        // the compared marker; any other first value lets the update through.
                        if (((DT == null) 
                                    || ((DT.Rows.Count == 0) || (DT.Rows[0][0].ToString() == global::A.OTWB.B(1534)))))
                        {
                            throw new System.Exception(global::A.OTWB.B(1492988));
                        }
                        DT = null;
                    }
                }
            }
            return O;
        }
    }
}
