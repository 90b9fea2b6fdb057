/*
 * Checks whether an incoming course attachment type may overwrite the stored row and reads that
 * row by EntryID with a parameterised query. UpdatableCourseAttachmentType loads the current
 * record through the int overload. It requires exactly one match and an equal SysRowVersion. When
 * the updater is not the creator, it runs a chain of user, session and existence lookups. It
 * returns the stored record, not the incoming one, so the caller can compare old and new values
 * before writing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Microsoft.CSharp.RuntimeBinder;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD5

        #region CourseAttachmentType

        private static async Task<CourseAttachmentType> UpdatableCourseAttachmentType(CourseAttachmentType t)
        {
            // Zero or several matches both throw ERR_GETTTING_ONE_CourseAttachment, so an update
            // only goes ahead against one unambiguous row.
            List<CourseAttachmentType> bs = await CourseAttachmentType(t.EntryID);
            if (bs == null || bs.Count != 1) throw new Exception(Konstants.ERR_GETTTING_ONE_CourseAttachment);
            CourseAttachmentType b = bs[0]; // record before update
            // A different SysRowVersion means the row changed after the caller read it, so the
            // stale update is refused rather than overwriting the newer data.
            if (!(b.SysRowVersion == t.SysRowVersion)) throw new Exception(Konstants.ERR_UPDATE_BASED_ON_OBSOLETE_RECORD);

            // other validations
            if (t.UpdatedBy.HasValue && b.CreatedBy.HasValue && b.CreatedBy.Value != t.UpdatedBy.Value)
            {
                // make sure updated by exists
                List<Config> cs = await DTO.Config("select top 1 * from " + TableNames.dbo_users + " where EntryID = " + t.UpdatedBy.Value.ToString() + " and " + Konstants.CONSTANT_WHERE_STANDARD_LIST_FILTER_NO_WHERE + ";");
                // The further checks run only when the updater lookup returns no rows. If it finds
                // a row, validation ends here and the stored record is returned.
                if (cs == null || cs.Count == 0)
                {
                    // perform security checks
                    List<UserData> uds = await DTO.UserData(Konstants.SEL_STAR + Utils.GetSessionValue(Sessions.UserEntryID, Konstants.CONSTANT_NULL) + Konstants.FROM_USERS + Sessions.SessionID + "'" + Utils.GetSessionValue(Sessions.SessionID, Konstants.CONSTANT_NULL) + Konstants.WHERE + Models.CourseAttachmentType.crefs.EntryID + "'" + b.CreatedBy.Value.ToString() + Konstants.SQL_ACTIVE_USER_FILTER + 1.ToString() + Konstants.SQL_ACTIVE_USER_FILTER_END + 1.ToString());
                    // The existence check runs only when the session user's row is active and not
                    // deleted. If that lookup finds nothing, no exception is thrown and the update
                    // is allowed.
                    if (uds != null && uds.Count > 0 && uds[0].IsActive && !uds[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(Konstants.SQL_SELECT_TOP_1_EXISTENCERECORD_FROM + t.UpdatedBy.Value.ToString() + Konstants.CMA + b.CreatedBy.Value.ToString() + Konstants.SQL_SELECT_TOP_1_EXISTENCERECORD_FROM_REST, false, "", "");
                        // An empty table, no rows, or a first cell equal to CONSTANT_FALSE all
                        // throw SecurityError. Any other first-cell value lets the update through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Konstants.CONSTANT_FALSE) throw new Exception(Konstants.SecurityError);
                    }
                }
            }
            // end of other validations
            return b;
        }
        #endregion

        #endregion

        public static async Task<List<CourseAttachmentType>> CourseAttachmentType(int EntryID)
        {
            // EntryID is passed as @EntryID rather than spliced into the text, and no IsDeleted
            // filter is applied, so soft-deleted rows are returned too.
            return DTO.CourseAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbCourseAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
