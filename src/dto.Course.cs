/*
 * Reads Course rows by handing SQL text to V and mapping the result with DTO.Course, and writes
 * them through DeleteCourse and PostCourse. Both writes run BusinessLogic.ValidateBeforePost and
 * then CheckCourse before any SQL text is built, so a missing row or a changed SysRowVersion
 * aborts with an exception. PostCourse compares the incoming Course with the stored one field by
 * field and calls K only when something differs.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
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

        public static async Task<List<Course>> Course()
        {
            var x = DTO.Course(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Course.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return x;
        }

        /// <summary>
        /// CheckCourse relies on this query returning exactly one row for an existing EntryID.
        /// </summary>
        public static async Task<List<Course>> Course(int entryId)
        {
            var x = DTO.Course(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbCourse Course WHERE Course.EntryID = " + entryId.ToString(CultureInfo.InvariantCulture)));
            return x;
        }

        public static async Task<List<Course>> Course(string courseName, string entryId)
        {

            // Names longer than 250 characters are rejected; an empty name skips this check.
            if (courseName.ToLower() != "" && courseName.Length > 250)
                throw new Exception("Længden af teksten er over 250 tegn.");

            // A non-empty entryId must parse as an integer; the parsed value is discarded and the
            // original string goes into the SQL.
            if (entryId.ToLower() != "" && int.TryParse(entryId, out int x) == false)
                throw new Exception("EntryID skal være et heltal.");

            var y = DTO.Course(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbCourse Course WHERE Course.CourseName LIKE " + SingleQuotesExceptNull(courseName) + " AND Course.EntryID = " + entryId));
            return y;
        }


        public static async Task<int> DeleteCourse(Course c)
        {
            await BusinessLogic.ValidateBeforePost(c, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            String SQL = "";
            String DBLogKey = "";

            Course entry = await CheckCourse(c);

            // Substring(2) drops the leading ", " and Replace would join further keys with " + ";
            // with EntryID 42 the text goes from ", 42" to "42".
            DBLogKey = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(DBLogKey)) DBLogKey = "";
            SQL = SQL + ", " + DBLogKey;
            var success = await ErpWeb.Services.MyCode.Utils.M("SUCCESS", SQL.Substring(2).Replace(", ", " + "));

            return success;
        }


        public static async Task<List<Course>> PostCourse(Course c)
        {
            await BusinessLogic.ValidateBeforePost(c, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            String Del = "";
            String Upd = "";
            String Field = "";
            String oldValue = "";

            Course entry = await CheckCourse(c);

            //Course
            Field = valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true); Upd = Upd + ", " + Field;

            // Each field is turned into its valNull text for both the new and the stored value,
            // and only differing new values are appended to Del, so Del lists the changed values
            // in this fixed order.
            Field = valNull(c.CourseName);
            oldValue = valNull(entry.CourseName);
            Del = ((Field != oldValue) ? Del + ", " + Field : Del);

            Field = valNull(c.OrganisedBy.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(entry.OrganisedBy.ToString(CultureInfo.InvariantCulture), true);
            Del = ((Field != oldValue) ? Del + ", " + Field : Del);

            Field = valNull(c.TargetGroupFK.ToString(), true);
            oldValue = valNull(entry.TargetGroupFK.ToString(), true);
            Del = ((Field != oldValue) ? Del + ", " + Field : Del);

            Field = valNull(c.FrequencyFK.ToString(), true);
            oldValue = valNull(entry.FrequencyFK.ToString(), true);
            Del = ((Field != oldValue) ? Del + ", " + Field : Del);

            Field = valNull(c.UpdatedBy.ToString(), true);
            oldValue = valNull(entry.UpdatedBy.ToString(), true);
            Del = ((Field != oldValue) ? Del + ", " + Field : Del);

            Field = valNull(ToDateString(c.UpdatedOn));
            oldValue = valNull(ToDateString(entry.UpdatedOn));
            Del = ((Field != oldValue) ? Del + ", " + Field : Del);

            Field = valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Del = ((Field != oldValue) ? Del + ", " + Field : Del);

            // When no field changed, nothing is written and the caller gets null instead of a
            // list.
            if (Del == "") return null;

            // Substring(2) strips the leading ", " that every append adds.
            var success = await ErpWeb.Services.MyCode.Utils.K("SUCCESS", Del.Substring(2), Upd.Substring(2).Replace(", ", " + "));
            return DTO.Course(success);
        }
    }
}
