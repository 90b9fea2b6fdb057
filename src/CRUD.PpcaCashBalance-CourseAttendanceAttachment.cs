/*
 * Serves cash balance reads and course attendance attachment writes. The cash balance methods
 * check or forward their string and paging arguments and append them to query text. The attachment
 * methods validate with BusinessLogic.ValidateBeforePost, and edit and delete then load the stored
 * copy through CourseAttendanceAttachment_Save. They build column, value, assignment and condition
 * strings from OTWB.B fragments and formatted values and hand them to Utils.I, Utils.K or Utils.M.
 * Readers are converted by DTO.PpcaCashBalance or DTO.CourseAttendanceAttachment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using System.Web.Security;
using Newtonsoft.Json;
using Microsoft.CSharp;
using System.Globalization;
using System.Data.SqlClient;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PpcaCashBalance>> CalculateCashBalance(string xA, string xB)
        {
            Int32 xBI;
            DateTime xBD;
            // xB must be "undefined" in any case or a valid Int32, and xA must be "undefined" or a
            // DateTime parseable under the current culture. Because xB is checked first, bad input
            // in both reports the second-parameter message. A null argument fails at ToLower.
            if (xB.ToLower() != "undefined")
            {
                if (!Int32.TryParse(xB, out xBI))
                {
                    throw new Exception("第二个参数不是有效数字");
                }
            }
            if (xA.ToLower() != "undefined")
            {
                if (!DateTime.TryParse(xA, out xBD))
                {
                    throw new Exception("第一个参数不是有效日期");
                }
            }
            // The parsed results are discarded; the original strings are placed inside quotes in
            // the EXEC text, xB first and xA second.
            SqlDataReader data = await Utils.V(
                "EXEC Ppca_CalculateCashBalance '" + xB + "','" + xA + "'"
                );
            return DTO.PpcaCashBalance(data);
        }
        public static async Task<List<PpcaCashBalance>> GetPpcaCashBalances(string xA, int xB, int xC)
        {
            SqlDataReader data = await Utils.V(
                PpcaCashBalance.ALL(xA, xB, xC)
                );
            return DTO.PpcaCashBalance(data);
        }
        public static async Task<List<PpcaCashBalance>> GetPpcaCashBalancesByDate(string xA, string xB, int xC, int xD, int xE)
        {
            // xA, xD and xE go to ALL in the same roles as the three arguments of
            // GetPpcaCashBalances. xB becomes an inclusive lower bound on BalanceDate, with null
            // treated as empty and each single quote doubled, so O'N becomes O''N. xC, formatted
            // with the invariant culture, becomes the exclusive upper bound.
            SqlDataReader data = await Utils.V(
                PpcaCashBalance.ALL(xA, xD, xE) + " and BalanceDate>='" + (xB ?? "").Replace("'", "''") + "' and BalanceDate<'" + xC.ToString(CultureInfo.InvariantCulture) + "'"
                );
            return DTO.PpcaCashBalance(data);

        }
        public static async Task<List<PpcaCashBalance>> GetPpcaCashBalancesWhere(string xA, int xB, int xC, string xD)
        {
            // xD is appended after ALL's text with nothing added between.
            SqlDataReader data = await Utils.V(
                PpcaCashBalance.ALL(xA, xB, xC) + xD
                );
            return DTO.PpcaCashBalance(data);

        }
        public static async Task<List<CourseAttendanceAttachment>> CreateCourseAttendanceAttachment(CourseAttendanceAttachment xA)
        {
            await BusinessLogic.ValidateBeforePost(xA, Utils.CrudAction.Create);
            // columns, values and assignments grow in step, one entry per column in the same
            // order. where gets entries only for CourseAttendanceFK and Filename, so these two
            // values form the condition passed with the insert.
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string assignments = "";

            value = Utils.valNull(xA.CourseAttendanceFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + OTWB.B(2435831) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(2435884);
            assignments = assignments + OTWB.B(2435925) + value;

            value = Utils.valNull(xA.Filename);
            where = where + OTWB.B(1510186) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1510219);
            assignments = assignments + OTWB.B(1510240) + value;

            value = Utils.valNull(xA.FileSize.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1510267);
            assignments = assignments + OTWB.B(1510288) + value;

            value = Utils.valNull(xA.MimeType);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1510315);
            assignments = assignments + OTWB.B(1510336) + value;

            value = Utils.valNull(xA.Notes);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1493949);
            assignments = assignments + OTWB.B(1493964) + value;

            value = Utils.valNull(xA.AttachmentType.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1510363);
            assignments = assignments + OTWB.B(1510396) + value;

            value = Utils.valNull(xA.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            assignments = assignments + OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(xA.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            assignments = assignments + OTWB.B(1492360) + value;

            // UpdatedBy, UpdatedOn and IsDeleted take fixed fragments rather than values from xA.
            // These are the same fragment IDs the posting chart insert uses for those columns.
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            assignments = assignments + OTWB.B(1492412) + value;

            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            assignments = assignments + OTWB.B(1492464) + value;

            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            assignments = assignments + OTWB.B(1492516) + value;

            // Substring(2) trims the first fragment of each list, and Substring(5) trims the
            // condition before the Replace. The fixed sequence above ensures none of these strings
            // is empty.
            SqlDataReader data = await Utils.I(
                OTWB.B(2435972),
                columns.Substring(2),
                values.Substring(2),
                assignments.Substring(2),
                where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))
                );
            return DTO.CourseAttendanceAttachment(data);
        }
        public static async Task<List<CourseAttendanceAttachment>> EditCourseAttendanceAttachment(CourseAttendanceAttachment xA)
        {
            await BusinessLogic.ValidateBeforePost(xA, Utils.CrudAction.Edit);
            string changes = "";
            string where = "";
            string value = "";
            string oldValue = "";
            // original is the stored copy every column is compared against. It is awaited after
            // validation and before any text is built, so an exception there stops the edit.
            CourseAttendanceAttachment original = await CourseAttendanceAttachment_Save(xA);

            // The condition is EntryID alone, taken from xA.
            value = Utils.valNull(xA.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + OTWB.B(1492638) + value;

            // Both sides are formatted the same way, so the comparison is on final text. For
            // example, a CourseAttendanceFK of 6 against a stored 5 appends the assignment with 6,
            // while 5 against 5 adds nothing. CreatedBy and CreatedOn are not compared and never
            // change here.
            value = Utils.valNull(xA.CourseAttendanceFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(original.CourseAttendanceFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + OTWB.B(2435925) + value;

            value = Utils.valNull(xA.Filename);
            oldValue = Utils.valNull(original.Filename);
            if (value != oldValue) changes = changes + OTWB.B(1510240) + value;

            value = Utils.valNull(xA.FileSize.ToString(), true);
            oldValue = Utils.valNull(original.FileSize.ToString(), true);
            if (value != oldValue) changes = changes + OTWB.B(1510288) + value;

            value = Utils.valNull(xA.MimeType);
            oldValue = Utils.valNull(original.MimeType);
            if (value != oldValue) changes = changes + OTWB.B(1510336) + value;

            value = Utils.valNull(xA.Notes);
            oldValue = Utils.valNull(original.Notes);
            if (value != oldValue) changes = changes + OTWB.B(1493964) + value;

            value = Utils.valNull(xA.AttachmentType.ToString(), true);
            oldValue = Utils.valNull(original.AttachmentType.ToString(), true);
            if (value != oldValue) changes = changes + OTWB.B(1510396) + value;

            value = Utils.valNull(xA.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (value != oldValue) changes = changes + OTWB.B(1492412) + value;

            value = Utils.valNull(Utils.ToDateString(xA.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (value != oldValue) changes = changes + OTWB.B(1492464) + value;

            value = Utils.valNull(xA.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + OTWB.B(1492516) + value;

            // When nothing differs, the method returns null and makes no call to Utils.K.
            if (changes == "")
            {
                return null;
            }
            SqlDataReader data = await Utils.K(
                OTWB.B(2435972),
                changes.Substring(2),
                where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))
                );
            return DTO.CourseAttendanceAttachment(data);
        }
        public static async Task<int> DeleteCourseAttendanceAttachment(CourseAttendanceAttachment xA)
        {
            await BusinessLogic.ValidateBeforePost(xA, Utils.CrudAction.Delete);
            string where = "";
            string value = "";
            // Awaiting the stored copy before the condition is built means an exception from
            // CourseAttendanceAttachment_Save stops the delete before Utils.M runs.
            await CourseAttendanceAttachment_Save(xA);

            value = xA.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
            {
                value = OTWB.B(1525);
            }
            where = where + OTWB.B(1492638) + value;

            return await Utils.M(
                OTWB.B(2435972),
                where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))
                );
        }
    }
}
