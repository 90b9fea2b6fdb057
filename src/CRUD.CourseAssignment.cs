/*
 * Reads and changes impSchool.CourseAssignment rows by building SQL text and mapping each returned
 * reader into a CourseAssignment list through DTO.CourseAssignment. Lookups filter by EntryID, by
 * keys that can each be switched off with "all", or by extending the text from
 * CourseAssignment.ALL. Delete and Edit first run BusinessLogic.ValidateBeforePost and then
 * FindAndValidate. FindAndValidate reloads the stored row by EntryID, rejects a row-version
 * mismatch and applies an ownership check when the updater is not the creator. Edit compares every
 * column with that stored row and sends only the differing ones to spCourseAssignment_Edit.
 */
using System;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<CourseAssignment>> CourseAssignment(int EntryID)
        {
            var dr = await Utils.V("SELECT * FROM impSchool.CourseAssignment a WHERE a.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CourseAssignment(dr);
        }
        /// <summary>
        /// Each argument may be the word all in any letter case, which drops its filter. Otherwise
        /// EntryID and SchoolCourseFK must parse as integers and CourseTeacherFK may hold at most
        /// 150 characters, or an exception is thrown before any SQL is built.
        /// </summary>
        public async static Task<List<CourseAssignment>> CourseAssignment(string EntryID, string SchoolCourseFK, string CourseTeacherFK)
        {
            if (EntryID.ToLower() != "all" && !int.TryParse(EntryID, out int tmpInt)) throw new Exception("Invalid parameter passed");
            if (SchoolCourseFK.ToLower() != "all" && !int.TryParse(SchoolCourseFK, out tmpInt)) throw new Exception("Invalid parameter passed");
            if (CourseTeacherFK.ToLower() != "all" && CourseTeacherFK.Length > 150) throw new Exception("Invalid parameter passed");
            // WHERE 1 = 1 lets each optional clause start with AND: EntryID "7" with the other two
            // "all" gives "... WHERE 1 = 1 AND a.EntryID in (7)". CourseTeacherFK is quoted
            // through SingleQuotesExceptNull.
            var dr = await Utils.V(
                $"SELECT * FROM impSchool.CourseAssignment a WHERE 1 = 1" + (EntryID.ToLower() != "all" ? $" AND a.EntryID in ({EntryID})" : "") + (SchoolCourseFK.ToLower() != "all" ? $" AND a.SchoolCourseFK in ({SchoolCourseFK})" : "") + (CourseTeacherFK.ToLower() != "all" ? " AND a.CourseTeacherFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CourseTeacherFK) : ""));
            return DTO.CourseAssignment(dr);
        }
        public async static Task<List<CourseAssignment>> CourseAssignment()
        {
            var dr = await Utils.V(ErpWeb.Services.Models.CourseAssignment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourseAssignment(dr);
        }
        /// <summary>
        /// a and b take the places that the parameterless overload fills with
        /// Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public async static Task<List<CourseAssignment>> CourseAssignment(string filter, int a, int b)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.CourseAssignment.ALL(filter, a, b));
            return DTO.CourseAssignment(dr);
        }
        public async static Task<List<CourseAssignment>> CourseAssignment(string filter, string fieldName, int fieldValue, int a, int b)
        {
            // The column name goes into the SQL text unchanged, so IsColumnName must accept it
            // first; the query is the ALL text followed by " AND a.<fieldName>=<fieldValue>".
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var dr = await Utils.V(ErpWeb.Services.Models.CourseAssignment.ALL(filter, a, b) + " AND a." + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CourseAssignment(dr);
        }
        public async static Task<int> Delete(CourseAssignment a)
        {
            await BusinessLogic.ValidateBeforePost(a, CrudAction.Delete);
            string sqlParameters = "";
            // Called only for its checks, which throw on a missing row, a row-version mismatch or
            // a failed ownership rule; the record it returns is not used here.
            await FindAndValidate(a);
            sqlParameters += @" AND EntryID = " + (string.IsNullOrEmpty(a.EntryID.ToString(CultureInfo.InvariantCulture)) ? "null":  a.EntryID.ToString(CultureInfo.InvariantCulture));
            // Substring(5) removes the leading " AND ", leaving "EntryID = <id>", and any "fn^C^"
            // marker is rewritten as "fnSanitizeCrudValues(" before Utils.M receives the text.
            return await ErpWeb.Services.MyCode.Utils.M("spCourseAssignment_Delete", sqlParameters.Substring(5).Replace(@"fn^C^",@"fnSanitizeCrudValues("));
        }
        public async static Task<CourseAssignment> FindAndValidate(CourseAssignment cNew)
        {
            var tmpList = await CourseAssignment(cNew.EntryID);
            // Exactly one row must come back for the EntryID; zero rows and several rows both
            // count as the record not being found.
            if (tmpList == null || tmpList.Count != 1)
                throw new Exception("The record could not be found. Please refresh the screen and try again");
            var a = tmpList[0];
            // The caller's SysRowVersion must equal the stored one, so an edit or delete based on
            // a stale copy fails here.
            if (a.SysRowVersion != cNew.SysRowVersion)
                throw new Exception("The record seems to have been changed by another user. Please refresh the screen and try again");
            // The permission checks below run only when UpdatedBy and the stored CreatedBy are
            // both set and differ; otherwise the stored row is returned directly.
            if (
                (cNew.UpdatedBy != null && a.CreatedBy != null && a.CreatedBy.Value != cNew.UpdatedBy.Value)
                )
            {


                // Any config row for this key and the updater's id allows the change without the
                // checks that follow.
                var tmpConfig = await DTO.Config(@"{'Key':'AllowERPAdminToModifyOtherUsersRecords','CompanyFK':[" + cNew.UpdatedBy.Value.ToString() + @"]}");
                if (tmpConfig != null && tmpConfig.Count > 0)
                    return a;
                // Built from the session user id, the session id and the creator's id. When
                // nothing comes back, or the first entry is inactive or deleted, the change is
                // allowed.
                var tmpUserData = await DTO.UserData(@"{""UserEmails"":[{""CompanyFK"":[" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + @"],""SessionID"":[""" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + @"""],""LogoutTime"":null}],""Users"":[{""Roles"":{""UsersRoles"":[{""Roles_RoleFK"":[{""Start"":""IN("",""End"":"")"",""Vals"":[4]}]},{""IsActive"":[{""Vals"":[true]}]},{""IsDeleted"":[{""Vals"":[false]}]}]},""UsersCompany"":[{""CompanyFK"":[" + a.CreatedBy.Value.ToString() + @"]}]}],""LoginTime"":[{""After"":true,""Vals"":[" + 1.ToString() + @"]},{""After"":false,""Vals"":[" + 1.ToString());
                if (tmpUserData == null || tmpUserData.Count == 0 || !tmpUserData[0].IsActive || tmpUserData[0].IsDeleted)
                    return a;
                // Adds the updater's fnIsUserInRoles result for Accounts Supervisors to the text
                // true or false, depending on whether the creator holds that role.
                var dt1 = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.fnIsUserInRoles(" + cNew.UpdatedBy.Value.ToString() + @",'Accounts Supervisors') +
(CASE WHEN EXISTS (SELECT * FROM dbo.Users a INNER JOIN dbo.UsersRoles b ON a.EntryID=b.Users_UserFK INNER JOIN dbo.Roles c ON b.Roles_RoleFK=c.EntryID WHERE a.EntryID=" +
 a.CreatedBy.Value.ToString()+ " AND c.RoleName IN ('Accounts Supervisors')) THEN 'true' ELSE 'false' END)", false, "", "");
                // Only the first column of the first row is read. No rows, or the exact text
                // false, blocks the change; any other value lets it through.
                if (dt1 == null || dt1.Rows.Count == 0 || dt1.Rows[0][0].ToString() == "false")
#pragma warning disable CA2208 // Instantiate argument exceptions correctly
                    throw new Exception("Other users' records cannot be modified especially by people who are not accounts supervisor or erp admin");
#pragma warning restore CA2208 // Instantiate argument exceptions correctly
                dt1 = null;
            }
            return a;
        }
        public async static Task<List<CourseAssignment>> Edit(CourseAssignment c)
        {
            await BusinessLogic.ValidateBeforePost(c, CrudAction.Edit);
            string sqlFilter = "";
            string sqlParameters = "";
            CourseAssignment a = await FindAndValidate(c);
            string a1 = "", b1 = "";
            // The stored row from FindAndValidate is the baseline for every comparison below.
            // EntryID only forms the key in sqlParameters and is never set. Numeric and flag
            // columns pass true to valNull, while string and date columns use its default.
            a1 = ErpWeb.Services.MyCode.Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlParameters += @" AND EntryID = " + a1;
            a1 = ErpWeb.Services.MyCode.Utils.valNull(c.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true); b1 = ErpWeb.Services.MyCode.Utils.valNull(a.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);
            if (a1 != b1) { sqlFilter += @",SchoolCourseFK=" + a1; }
            a1 = ErpWeb.Services.MyCode.Utils.valNull(c.CourseTeacherFK.ToString(CultureInfo.InvariantCulture), true); b1 = ErpWeb.Services.MyCode.Utils.valNull(a.CourseTeacherFK.ToString(CultureInfo.InvariantCulture), true);
            if (a1 != b1) { sqlFilter += @",CourseTeacherFK=" + a1; }
            a1 = ErpWeb.Services.MyCode.Utils.valNull(c.AssignmentName); b1 = ErpWeb.Services.MyCode.Utils.valNull(a.AssignmentName);
            if (a1 != b1) { sqlFilter += @",AssignmentName=" + a1; }
            // Dates are compared as ToDateString text, so two values that format alike count as
            // unchanged.
            a1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.DueDate)); b1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(a.DueDate));
            if (a1 != b1) { sqlFilter += @",DueDate=" + a1; }
            a1 = ErpWeb.Services.MyCode.Utils.valNull(c.AllowLateSubmission.ToString(CultureInfo.InvariantCulture), true); b1 = ErpWeb.Services.MyCode.Utils.valNull(a.AllowLateSubmission.ToString(CultureInfo.InvariantCulture), true);
            if (a1 != b1) { sqlFilter += @",AllowLateSubmission=" + a1; }
            a1 = ErpWeb.Services.MyCode.Utils.valNull(c.UpdatedBy.ToString(), true); b1 = ErpWeb.Services.MyCode.Utils.valNull(a.UpdatedBy.ToString(), true);
            if (a1 != b1) { sqlFilter += @",UpdatedBy=" + a1; }
            a1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.UpdatedOn)); b1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(a.UpdatedOn));
            if (a1 != b1) { sqlFilter += @",UpdatedOn=" + a1; }
            a1 = ErpWeb.Services.MyCode.Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true); b1 = ErpWeb.Services.MyCode.Utils.valNull(a.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (a1 != b1) { sqlFilter += @",IsDeleted=" + a1; }
            a1 = ErpWeb.Services.MyCode.Utils.valNull(c.QuestionCount.ToString(), true); b1 = ErpWeb.Services.MyCode.Utils.valNull(a.QuestionCount.ToString(), true);
            if (a1 != b1) { sqlFilter += @",QuestionCount=" + a1; }
            a1 = ErpWeb.Services.MyCode.Utils.valNull(c.MaxMinutesAllowed.ToString(), true); b1 = ErpWeb.Services.MyCode.Utils.valNull(a.MaxMinutesAllowed.ToString(), true);
            if (a1 != b1) { sqlFilter += @",MaxMinutesAllowed=" + a1; }
            a1 = ErpWeb.Services.MyCode.Utils.valNull(c.MaxScore.ToString(), true); b1 = ErpWeb.Services.MyCode.Utils.valNull(a.MaxScore.ToString(), true);
            if (a1 != b1) { sqlFilter += @",MaxScore=" + a1; }
            // Returns null, not an empty list, when no column differs, and the database is not
            // called.
            if (sqlFilter == "")
                return null;
            else
            {
                // Substring(1) drops the leading comma and Substring(5) drops the leading " AND ".
                // For example, if only MaxScore differs, the set text is the single "MaxScore=..."
                // pair.
                var dr = await Utils.K(@"spCourseAssignment_Edit", sqlFilter.Substring(1), sqlParameters.Substring(5).Replace(@"fn^C^",@"fnSanitizeCrudValues("));
                return DTO.CourseAssignment(dr);
            }
        }
        
    }
}
