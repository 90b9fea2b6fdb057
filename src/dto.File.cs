/*
 * Guards every Course write. It loads the stored row by EntryID and demands exactly one match with
 * an equal SysRowVersion, then applies an ownership check when the updater is not the creator. The
 * stored row is returned so callers can compare old and new values.
 */
using Microsoft.Win32;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.CRUD;
using ErpWeb.Services;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        private static async Task<Course> CheckCourse(Course c)
        {
            var e = await CRUD.Course(c.EntryID);

            // Zero matches and several matches both abandon the write.
            if (e == null || e.Count != 1) throw new Exception("Post abandoned, the record was not found.");

            Course db = e[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so a
            // row changed since it was read is rejected.
            if (db.SysRowVersion != c.SysRowVersion) throw new Exception("Post abandoned, another user has changed the record.");

            // These checks run only when both user ids are present and differ; otherwise the row
            // is returned at the end.
            if (c.UpdatedBy.HasValue && db.CreatedBy.HasValue && db.CreatedBy.Value != c.UpdatedBy.Value)
            {
                //when updatedby and createdby differs check if it is a CompanyAdmin and if the company are the same
                var company = (await DTO.Config("SELECT * FROM Config where UserFK = " + c.UpdatedBy.Value.ToString() + " and DataKey = 'Company'"));
                // Any Config row with DataKey 'Company' for the updater ends the check and lets
                // the write proceed.
                if (company != null && company.Count > 0)
                {
                    return db;
                }

                // Looks up the session's user joined to an active, non-deleted UserXRole whose
                // RoleFK equals the creator id.
                var userx = (await DTO.UserData("SELECT TOP 1 UserData.* " +
                "FROM UserData " +
                "LEFT OUTER JOIN UserXRole ON UserData.EntryID = UserXRole.UserFK " +
                "WHERE " +
                "UserData.EntryID = " + GetSessionValue(Sessions.UserEntryID, "") + " and UserData.SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "")) + " and " +
                "UserXRole.RoleFK = " + db.CreatedBy.Value.ToString() + " and " +
                "UserXRole.IsActive = " + 1.ToString() + " and " +
                "UserXRole.IsDeleted = " + 0.ToString()));

                if (userx != null && userx.Count > 0 && userx[0].IsActive && !userx[0].IsDeleted)
                {
                    var dtX = await ErpWeb.Services.MyCode.Utils.
                        GetDTAsync("SELECT DataValue FROM Config WHERE DataKey = 'Company' and UserFK = " + c.UpdatedBy.Value.ToString() + " and DataValue = (select DataValue from Config where DataKey = 'Company' and UserFK = " + db.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Throws when the updater has no Company value matching the creator's, or when
                    // the matched value is "1".
                    if (dtX == null || dtX.Rows.Count == 0 || dtX.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("CourseAttachment cannot be uploaded by another user within different company");
                    }
                    dtX = null;
                }
                company = null;
                userx = null;
            }

            return db;
        }
    }
}
