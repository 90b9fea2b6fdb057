/*
 * Access checks, reads and attachment writes for StaffAttendance records in the CRUD class, with
 * SQL fragments and messages taken from OTWB.B. CheckStaffAttendanceAccess follows the load,
 * single-row and row-version pattern. When the updater differs from the creator, it tries a config
 * query, then a user and session query, then a two-id lookup. The read overloads combine
 * StaffAttendance.ALL or OTWB.B prefixes with arguments, run them through Utils.V and map them
 * with DTO.StaffAttendance. StaffAttendanceAttachmentCreate and StaffAttendanceAttachmentArchive
 * validate, then call Utils.I or Utils.K on the same attachment target.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row or throws. It requires exactly one row and an equal
        /// SysRowVersion. If updater and creator are both set and differ, any config row allows the
        /// change. An active, undeleted session user triggers a third query on both ids, which
        /// throws when empty or when its first cell equals OTWB.B(1534).
        /// </summary>
        public static async Task<StaffAttendance> CheckStaffAttendanceAccess(StaffAttendance obj)
        {
            var current = await StaffAttendance(obj.EntryID);
            if (current == null || current.Count != 1) throw new Exception(OTWB.B(1492669));
            var existing = current[0];
            if (existing.SysRowVersion != obj.SysRowVersion) throw new Exception(OTWB.B(1492740));
            if (obj.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                var config = await DTO.Config(OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (config != null && config.Count > 0) return existing;
                // The same OTWB.B(1525) text that exempts arguments from checks elsewhere is the
                // fallback when a session value is missing.
                var users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + existing.CreatedBy.Value.ToString() + OTWB.B(16452) + "1" + OTWB.B(16477) + "1");
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var table = await Utils.GetDTAsync(OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + OTWB.B(2226) + existing.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                }
            }
            return existing;
        }

        public static async Task<List<StaffAttendance>> StaffAttendance()
        {
            var reader = await Utils.V(ErpWeb.Services.Models.StaffAttendance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StaffAttendance(reader);
        }

        public static async Task<List<StaffAttendance>> StaffAttendance(int id)
        {
            var reader = await Utils.V(OTWB.B(2848439) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffAttendance(reader);
        }

        public static async Task<List<StaffAttendance>> StaffAttendance(string attendanceDate, string notes, string attendanceStatus)
        {
            // An argument equal to OTWB.B(1525) after ToLower skips its check. Otherwise
            // attendanceDate may be at most 150 characters, notes at most 100, and
            // attendanceStatus must parse as a DateTime.
            if (attendanceDate.ToLower() != OTWB.B(1525) && attendanceDate.Length > 150) throw new Exception(OTWB.B(2537783));
            if (notes.ToLower() != OTWB.B(1525) && notes.Length > 100) throw new Exception(OTWB.B(2537888));
            if (attendanceStatus.ToLower() != OTWB.B(1525) && !DateTime.TryParse(attendanceStatus, out _)) throw new Exception(OTWB.B(2848556));
            // attendanceDate and notes are quoted by SingleQuotesExceptNull. attendanceStatus is
            // appended unquoted.
            var reader = await Utils.V(OTWB.B(2848647) + SingleQuotesExceptNull(attendanceDate) + OTWB.B(1842100) + SingleQuotesExceptNull(notes) + OTWB.B(2848309) + attendanceStatus);
            return DTO.StaffAttendance(reader);
        }

        public static async Task<List<StaffAttendance>> StaffAttendance(string findText, string orderDir, int orderColumn, int pageNumber, int pageSize)
        {
            // Anything other than "desc" in any case becomes "asc". "DESC" gives "desc", while
            // "down" or null gives "asc".
            orderDir = string.Equals(orderDir, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            var reader = await Utils.V(ErpWeb.Services.Models.StaffAttendance.ALL(findText, pageNumber, pageSize) + OTWB.B(1493668) + orderDir + OTWB.B(1493675) + orderColumn.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffAttendance(reader);
        }

        /// <summary>
        /// Without explicit paging this reads page 1 with 24 rows per page.
        /// </summary>
        public static async Task<List<StaffAttendance>> StaffAttendance(string findText, int pageNumber = 1, int pageSize = 24)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.StaffAttendance.ALL(findText, pageNumber, pageSize));
            return DTO.StaffAttendance(reader);
        }

        public static async Task<List<StaffAttendance>> StaffAttendance(string findText, int pageNumber, int pageSize, string extraFilter)
        {
            // extraFilter is appended after ALL's output, so it must pass IsFilterCondition.
            if (!IsFilterCondition(extraFilter)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.StaffAttendance.ALL(findText, pageNumber, pageSize) + extraFilter);
            return DTO.StaffAttendance(reader);
        }

        /// <summary>
        /// Validates for Create, then builds five strings in step, one entry per field: column
        /// names, values, name-value fragments and values with OTWB.B(2226) separators. parValues
        /// is built only from StaffAttendanceFK and Filename. The last three columns take constant
        /// OTWB.B values. Substring(2) trims the first separator of cols, colValue and insertCols,
        /// and Substring(5) trims parValues.
        /// </summary>
        public static async Task<List<StaffAttendanceAttachment>> StaffAttendanceAttachmentCreate(StaffAttendanceAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            var cols = "";
            var parValues = "";
            var parValue = "";
            var colValue = "";
            var insertCols = "";
            parValue = Utils.valNull(obj.StaffAttendanceFK.ToString(CultureInfo.InvariantCulture), true);
            parValues += OTWB.B(2848760) + parValue;
            colValue += OTWB.B(2226) + parValue;
            cols += OTWB.B(2848811);
            insertCols += OTWB.B(2848850) + parValue;
            parValue = Utils.valNull(obj.Filename);
            parValues += OTWB.B(1510186) + parValue;
            colValue += OTWB.B(2226) + parValue;
            cols += OTWB.B(1510219);
            insertCols += OTWB.B(1510240) + parValue;
            parValue = Utils.valNull(obj.FileSize.ToString(), true);
            colValue += OTWB.B(2226) + parValue;
            cols += OTWB.B(1510267);
            insertCols += OTWB.B(1510288) + parValue;
            parValue = Utils.valNull(obj.MimeType);
            colValue += OTWB.B(2226) + parValue;
            cols += OTWB.B(1510315);
            insertCols += OTWB.B(1510336) + parValue;
            parValue = Utils.valNull(obj.Notes);
            colValue += OTWB.B(2226) + parValue;
            cols += OTWB.B(1493949);
            insertCols += OTWB.B(1493964) + parValue;
            parValue = Utils.valNull(obj.AttachmentType.ToString(), true);
            colValue += OTWB.B(2226) + parValue;
            cols += OTWB.B(1510363);
            insertCols += OTWB.B(1510396) + parValue;
            parValue = Utils.valNull(obj.CreatedBy.ToString(), true);
            colValue += OTWB.B(2226) + parValue;
            cols += OTWB.B(1492285);
            insertCols += OTWB.B(1492308) + parValue;
            parValue = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            colValue += OTWB.B(2226) + parValue;
            cols += OTWB.B(1492337);
            insertCols += OTWB.B(1492360) + parValue;
            parValue = OTWB.B(1525);
            colValue += OTWB.B(2226) + parValue;
            cols += OTWB.B(1492389);
            insertCols += OTWB.B(1492412) + parValue;
            parValue = OTWB.B(1525);
            colValue += OTWB.B(2226) + parValue;
            cols += OTWB.B(1492441);
            insertCols += OTWB.B(1492464) + parValue;
            parValue = OTWB.B(1534);
            colValue += OTWB.B(2226) + parValue;
            cols += OTWB.B(1492493);
            insertCols += OTWB.B(1492516) + parValue;
            var reader = await Utils.I(OTWB.B(2848895), cols.Substring(2), colValue.Substring(2), insertCols.Substring(2), parValues.Substring(5)
                .Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.StaffAttendanceAttachment(reader);
        }

        public static async Task<List<StaffAttendanceAttachment>> StaffAttendanceAttachmentArchive(StaffAttendanceAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Archive);
            // Sets the archive columns to the current UTC time and the updater id, with text built
            // around the caller's SysRowVersion. The condition also embeds the row version, so the
            // stored version takes part in the update match.
            var cols = OTWB.B(1535518) + Utils.ToDateString(DateTime.UtcNow) + OTWB.B(1535246) + Utils.valNull(obj.UpdatedBy.ToString(), true) + OTWB.B(1535551) + OTWB.B(1535594) + obj.SysRowVersion.ToString() + OTWB.B(1535610);
            var reader = await Utils.K(OTWB.B(2848895), cols, OTWB.B(1535624) + obj.SysRowVersion.ToString() + OTWB.B(1535412));
            return DTO.StaffAttendanceAttachment(reader);
        }
    }
}
