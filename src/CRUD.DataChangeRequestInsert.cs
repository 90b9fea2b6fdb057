/*
 * Reads, updates and deletes DataChangeRequestInsert rows, with query, condition and message text
 * taken from A.OTWB.B calls. The entity-taking DataChangeRequestInsert overload and DELETE both
 * run BusinessLogic.ValidateBeforePost and then CheckDataChangeRequestInsert. That check reloads
 * the row by EntryID and throws on a missing or duplicate row, a row-version mismatch or a refused
 * cross-user change. The update writes only fields whose valNull text differs from the stored row
 * and returns null when none do. The other overloads build read queries and convert the
 * SqlDataReader through DTO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<DataChangeRequestInsert>> DataChangeRequestInsert()
        {
            // Default first page with an empty search.
            SqlDataReader reader = await V(ErpWeb.Services.Models.DataChangeRequestInsert.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.DataChangeRequestInsert(reader);
        }
        public static async Task<List<DataChangeRequestInsert>> DataChangeRequestInsert(int EntryID)
        {
            // Key lookup with the int appended as invariant-culture digits.
            // CheckDataChangeRequestInsert reloads through this overload.
            SqlDataReader reader = await V(global::A.OTWB.B(2403083) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DataChangeRequestInsert(reader);
        }
        public static async Task<List<DataChangeRequestInsert>> DataChangeRequestInsert(string key1, string key2)
        {
            int parsed;
            // Each key must either equal the B(1525) text after lowercasing or parse as an int.
            // Otherwise its own exception is thrown before any query.
            if (key1.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(key1, out parsed)) throw new Exception(global::A.OTWB.B(1734680));
            if (key2.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(key2, out parsed)) throw new Exception(global::A.OTWB.B(1983043));
            // Both keys are joined into the query text as given, once they pass the checks above.
            SqlDataReader reader = await V(global::A.OTWB.B(2403217) + key1 + global::A.OTWB.B(1982371) + key2);
            return DTO.DataChangeRequestInsert(reader);
        }
        public static async Task<List<DataChangeRequestInsert>> DataChangeRequestInsert(string search, int Page, int PageSize)
        {
            SqlDataReader reader = await V(ErpWeb.Services.Models.DataChangeRequestInsert.ALL(search, Page, PageSize));
            return DTO.DataChangeRequestInsert(reader);
        }
        /// <summary>
        /// Unlike the other overloads of this name, this one writes. It returns null when nothing
        /// differs and otherwise passes the table text, the changed-field list and the key
        /// condition to K.
        /// </summary>
        public static async Task<List<DataChangeRequestInsert>> DataChangeRequestInsert(DataChangeRequestInsert C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Edit);
            string search = "", insertupdqry = "", lv = "", dv = "";
            // ThisEntity is the stored row each field is compared with. The call throws first if
            // the row is missing, stale or not editable.
            DataChangeRequestInsert ThisEntity = await CheckDataChangeRequestInsert(C);
            lv = valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            insertupdqry += global::A.OTWB.B(1492638) + lv;
            // Nine fields are compared, from ObjectsFK through IsDeleted. Each side goes through
            // valNull with the same flag, and a field is appended only when the texts differ.
            // EntryID only enters the key condition.
            lv = valNull(C.ObjectsFK.ToString(CultureInfo.InvariantCulture), true);
            dv = valNull(ThisEntity.ObjectsFK.ToString(CultureInfo.InvariantCulture), true);
            if (lv != dv) search += global::A.OTWB.B(1612378) + lv;
            // Eid is nullable, so ?. hands valNull a null string instead of throwing.
            lv = valNull(C.Eid?.ToString(CultureInfo.InvariantCulture), true);
            dv = valNull(ThisEntity.Eid?.ToString(CultureInfo.InvariantCulture), true);
            if (lv != dv) search += global::A.OTWB.B(1612418) + lv;
            lv = valNull(C.ReviewedBy.ToString(), true);
            dv = valNull(ThisEntity.ReviewedBy.ToString(), true);
            if (lv != dv) search += global::A.OTWB.B(1493918) + lv;
            lv = valNull(ToDateString(C.ReviewedOn));
            dv = valNull(ToDateString(ThisEntity.ReviewedOn));
            if (lv != dv) search += global::A.OTWB.B(1867462) + lv;
            lv = valNull(C.ApprovedBy.ToString(), true);
            dv = valNull(ThisEntity.ApprovedBy.ToString(), true);
            if (lv != dv) search += global::A.OTWB.B(1556851) + lv;
            lv = valNull(ToDateString(C.ApprovedOn));
            dv = valNull(ToDateString(ThisEntity.ApprovedOn));
            if (lv != dv) search += global::A.OTWB.B(1867518) + lv;
            lv = valNull(C.UpdatedBy.ToString(), true);
            dv = valNull(ThisEntity.UpdatedBy.ToString(), true);
            if (lv != dv) search += global::A.OTWB.B(1492412) + lv;
            lv = valNull(ToDateString(C.UpdatedOn));
            dv = valNull(ToDateString(ThisEntity.UpdatedOn));
            if (lv != dv) search += global::A.OTWB.B(1492464) + lv;
            lv = valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            dv = valNull(ThisEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (lv != dv) search += global::A.OTWB.B(1492516) + lv;
            if (search == "") return null;
            // Substring(2) and Substring(5) drop the fixed-length separator each accumulated piece
            // starts with before the Replace on the key condition.
            SqlDataReader reader = await K(global::A.OTWB.B(2403024), search.Substring(2), insertupdqry.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.DataChangeRequestInsert(reader);
        }
        /// <summary>
        /// Deletes by key after Delete validation and the access check. The returned int is
        /// whatever M yields.
        /// </summary>
        public static async Task<int> DELETE(DataChangeRequestInsert C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Delete);
            string wStr = "", EntryID = "";
            DataChangeRequestInsert ThisEntity = await CheckDataChangeRequestInsert(C);
            EntryID = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = global::A.OTWB.B(1525);
            wStr += global::A.OTWB.B(1492638) + EntryID;
            return await M(global::A.OTWB.B(2403024), wStr.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        /// <summary>
        /// Same gate as the update: exactly one stored row and an equal SysRowVersion. When
        /// UpdatedBy and the stored CreatedBy are both set and differ, it tries a config shortcut,
        /// then a user lookup, then a rights query.
        /// </summary>
        static async Task<DataChangeRequestInsert> CheckDataChangeRequestInsert(DataChangeRequestInsert C)
        {
            List<DataChangeRequestInsert> found = await DataChangeRequestInsert(C.EntryID);
            if (found == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            DataChangeRequestInsert current = found[0];
            if (!(current.SysRowVersion == C.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));
            if (C.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row returns the stored row at once and skips the user and rights
                // checks.
                if (config != null && config.Count > 0) return current;
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                // With no active, undeleted matching user, the rights query is skipped and the row
                // is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable rights = await GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // No rights row, or a first cell equal to the B(1534) text, refuses the
                    // change.
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return current;
        }
        static async Task<List<DataChangeRequestInsert>> Validate_DataChangeRequestInsert(string search, int Page, int PageSize, string ExportQueryType)
        {
            // Reads the page for search with the given page settings.
            SqlDataReader h1 = await V(ErpWeb.Services.Models.DataChangeRequestInsert.ALL(search, Page, PageSize));
            return DTO.DataChangeRequestInsert(h1);
        }
        static async Task<List<DataChangeRequestInsert>> Validate_DataChangeRequestInsert(string search, string ExportQueryType, int LVID, int Page, int PageSize)
        {
            // ExportQueryType must pass IsFilterCondition before it is placed, together with LVID,
            // after the paged query text.
            if (!IsFilterCondition(ExportQueryType)) throw new Exception("Invalid filter");
            SqlDataReader reader = await V(ErpWeb.Services.Models.DataChangeRequestInsert.ALL(search, Page, PageSize) + global::A.OTWB.B(1493668) + ExportQueryType + global::A.OTWB.B(1493675) + LVID.ToString(CultureInfo.InvariantCulture));
            return DTO.DataChangeRequestInsert(reader);
        }
    }
}
