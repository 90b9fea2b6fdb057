/*
 * Provides SchoolCourseRegistration reads, update and delete on the partial CRUD class. Every read
 * runs a query through Utils.V and maps the reader with DTO.SchoolCourseRegistration. Update and
 * delete both call BusinessLogic.ValidateBeforePost and then ValidateOldData before any write.
 * ValidateOldData re-reads the row by EntryID, rejects a stale SysRowVersion and applies the
 * creator/updater permission checks. Update compares each new column with the stored row and sends
 * only the changed ones to Utils.K; when nothing changed it returns null without writing.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<SchoolCourseRegistration>> SchoolCourseRegistration()
        {
            // Reads the first page with an empty filter, using the default page number and page
            // size from Utils.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.SchoolCourseRegistration.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SchoolCourseRegistration(DR);
        }

        public static async Task<List<SchoolCourseRegistration>> SchoolCourseRegistration(int EntryID)
        {
            // EntryID is formatted in the invariant culture and appended to the leading text.
            // ValidateOldData depends on this overload for the current row.
            SqlDataReader DR = await Utils.V(global::A.OTWB.B(1723919) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolCourseRegistration(DR);
        }

        /// <summary>
        /// Each filter may be "0" to skip its check; otherwise it must parse as int, because all
        /// three are concatenated unquoted. For example, "0", "12", "7" passes and "x" throws.
        /// </summary>
        public static async Task<List<SchoolCourseRegistration>> SchoolCourseRegistration(string filter1, string filter2, string filter3)
        {
            int number;
            if (filter1.ToLower() != "0" && !int.TryParse(filter1, out number))
                throw new Exception(global::A.OTWB.B(1700025));
            if (filter2.ToLower() != "0" && !int.TryParse(filter2, out number))
                throw new Exception(global::A.OTWB.B(1701356));
            if (filter3.ToLower() != "0" && !int.TryParse(filter3, out number))
                throw new Exception(global::A.OTWB.B(1700191));
            SqlDataReader DR = await Utils.V(global::A.OTWB.B(1724055) + filter1 + global::A.OTWB.B(1700906) + filter2 + global::A.OTWB.B(1699728) + filter3);
            return DTO.SchoolCourseRegistration(DR);
        }

        /// <summary>
        /// Without explicit paging arguments, reads page 1 with 25 rows.
        /// </summary>
        public static async Task<List<SchoolCourseRegistration>> SchoolCourseRegistration(string filtertext, int pageosition = 1, int pagesize = 25)
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.SchoolCourseRegistration.ALL(filtertext, pageosition, pagesize));
            return DTO.SchoolCourseRegistration(DR);
        }

        public static async Task<List<SchoolCourseRegistration>> SchoolCourseRegistration(string filtertext, string columnname, int columnvalue, int pageosition, int pagesize)
        {
            // columnname is concatenated into the query, so IsColumnName must accept it. Otherwise
            // an ArgumentException naming the parameter is thrown.
            if (!IsColumnName(columnname)) throw new ArgumentException("Invalid column name.", nameof(columnname));
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.SchoolCourseRegistration.ALL(filtertext, pageosition, pagesize) + global::A.OTWB.B(1493668) + columnname + global::A.OTWB.B(1493675) + columnvalue.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolCourseRegistration(DR);
        }

        public static async Task<List<SchoolCourseRegistration>> SchoolCourseRegistration(string filtertext, int pageosition, int pagesize, string whereappendix)
        {
            // whereappendix is appended verbatim after the ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(whereappendix)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.SchoolCourseRegistration.ALL(filtertext, pageosition, pagesize) + whereappendix);
            return DTO.SchoolCourseRegistration(DR);
        }

        /// <summary>
        /// Returns the rows from Utils.K after the update, or null when no column differs from the
        /// stored row.
        /// </summary>
        public static async Task<List<SchoolCourseRegistration>> updaterowdb(SchoolCourseRegistration parameter)
        {
            await BusinessLogic.ValidateBeforePost(parameter, Utils.CrudAction.Edit);
            string changes = "";
            string sqlcommandtext = "";
            string newvalue = "";
            string oldvalue = "";

            // ValidateOldData throws on a missing row, a stale version or a denied permission, so
            // no changes are computed in those cases.
            var OldData = await ValidateOldData(parameter);

            // EntryID goes only into sqlcommandtext, the match condition, and never into changes.
            newvalue = Utils.valNull(parameter.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlcommandtext = sqlcommandtext + global::A.OTWB.B(1492638) + newvalue;

            newvalue = Utils.valNull(parameter.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            oldvalue = Utils.valNull(OldData.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides pass through the same ToString and valNull calls, so an unchanged column
            // produces equal text and is left out. For example, StudentFK 5 against 5 is skipped,
            // while 5 against 6 adds a piece carrying 6.
            if (newvalue != oldvalue) changes = changes + global::A.OTWB.B(1699588) + newvalue;

            newvalue = Utils.valNull(parameter.CourseFK.ToString(CultureInfo.InvariantCulture), true);
            oldvalue = Utils.valNull(OldData.CourseFK.ToString(CultureInfo.InvariantCulture), true);
            if (newvalue != oldvalue) changes = changes + global::A.OTWB.B(1700960) + newvalue;

            newvalue = Utils.valNull(parameter.AcademicPeriodFK.ToString(CultureInfo.InvariantCulture), true);
            oldvalue = Utils.valNull(OldData.AcademicPeriodFK.ToString(CultureInfo.InvariantCulture), true);
            if (newvalue != oldvalue) changes = changes + global::A.OTWB.B(1699814) + newvalue;

            newvalue = Utils.valNull(parameter.BillingServiceItemFK.ToString(), true);
            oldvalue = Utils.valNull(OldData.BillingServiceItemFK.ToString(), true);
            if (newvalue != oldvalue) changes = changes + global::A.OTWB.B(1679351) + newvalue;

            // UpdatedBy and UpdatedOn are compared like the other columns, so an edit that changes
            // only them still counts as a change.
            newvalue = Utils.valNull(parameter.UpdatedBy.ToString(), true);
            oldvalue = Utils.valNull(OldData.UpdatedBy.ToString(), true);
            if (newvalue != oldvalue) changes = changes + global::A.OTWB.B(1492412) + newvalue;

            newvalue = Utils.valNull(Utils.ToDateString(parameter.UpdatedOn));
            oldvalue = Utils.valNull(Utils.ToDateString(OldData.UpdatedOn));
            if (newvalue != oldvalue) changes = changes + global::A.OTWB.B(1492464) + newvalue;

            newvalue = Utils.valNull(parameter.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldvalue = Utils.valNull(OldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newvalue != oldvalue) changes = changes + global::A.OTWB.B(1492516) + newvalue;

            // Callers must handle null here rather than an empty list.
            if (changes == "")
                return null;

            // Substring(2) and Substring(5) trim the leading characters of the built texts before
            // they are passed to Utils.K.
            SqlDataReader DR = await Utils.K(global::A.OTWB.B(1723858), changes.Substring(2), sqlcommandtext.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SchoolCourseRegistration(DR);
        }

        public static async Task<int> deleterowdb(SchoolCourseRegistration parameter)
        {
            await BusinessLogic.ValidateBeforePost(parameter, Utils.CrudAction.Delete);
            string sqlcommandtext = "";
            string Id = "";

            // Called for its checks; a throw here prevents the delete.
            var OldData = await ValidateOldData(parameter);

            Id = parameter.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Id)) Id = "0";
            sqlcommandtext = sqlcommandtext + global::A.OTWB.B(1492638) + Id;

            // Returns the int produced by Utils.M for the delete.
            return await Utils.M(global::A.OTWB.B(1723858), sqlcommandtext.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Shared by update and delete. Requires exactly one stored row with the caller's
        /// SysRowVersion, then applies the creator/updater permission checks and returns the stored
        /// row.
        /// </summary>
        private static async Task<SchoolCourseRegistration> ValidateOldData(SchoolCourseRegistration parameter)
        {
            var currentData = await SchoolCourseRegistration(parameter.EntryID);

            if (currentData == null || currentData.Count != 1)
                throw new Exception("Old data is corrupted, please try again later.");

            var OldData = currentData[0];

            // A differing version means the row changed after the caller read it, so the write is
            // refused.
            if (OldData.SysRowVersion != parameter.SysRowVersion)
                throw new Exception("Preventing overwrite, please Fetch again before deleting.");

            // The permission lookups run only when UpdatedBy and CreatedBy both have values and
            // differ. Otherwise the stored row is returned directly.
            if (parameter.UpdatedBy.HasValue && OldData.CreatedBy.HasValue && OldData.CreatedBy.Value != parameter.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + parameter.UpdatedBy.Value + global::A.OTWB.B(14705));
                // Any Config row returned for the updating user allows the operation without
                // further checks.
                if (configs != null && configs.Count > 0)
                    return OldData;

                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, "0") + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, "0") + global::A.OTWB.B(393186) + OldData.CreatedBy.Value + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                // Session values fall back to the text "0" here. Only an active, non-deleted first
                // row triggers the permission query; otherwise the method returns OldData.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable permission = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + parameter.UpdatedBy.Value + global::A.OTWB.B(2226) + OldData.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", "");
                    // Throws when the table is null, has no rows, or its first cell equals the
                    // comparison text. Any other value allows the write.
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return OldData;
        }
        
    }

}
