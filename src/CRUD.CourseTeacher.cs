/*
 * Updates, deletes and reads course-teacher rows for the shared CRUD class. Update and delete both
 * validate through BusinessLogic.ValidateBeforePost and then call InfoCourseTeacher. That method
 * reloads the row by EntryID and rejects a changed SysRowVersion. When the editor differs from the
 * creator, it also runs a config query, a user lookup and a stored-procedure check that can throw.
 * The update then writes only the columns whose formatted values changed. The read overloads
 * append caller filters to the base query after parsing, stripping or IsFilterCondition checks,
 * and map the reader through DTO.CourseTeacher.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each column's new and stored values go through the same valNull/ToDateString formatting,
        /// so comparing the two strings decides whether the column changed. Only changed columns
        /// join sets. If nothing differs, it returns null without touching the database.
        /// </summary>
        public static async Task<List<CourseTeacher>> UpdateCourseTeacher(CourseTeacher courseTeacher)
        {
            await BusinessLogic.ValidateBeforePost(courseTeacher, CrudAction.Edit);

            string sets = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

            // Must run before the comparisons: it supplies the stored values and throws on a stale
            // or unauthorised edit.
            CourseTeacher current = await InfoCourseTeacher(courseTeacher);

            // The key condition uses the input's EntryID, which InfoCourseTeacher has just matched
            // to exactly one stored row.
            newValue = valNull(courseTeacher.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND [EntryID]=" + newValue;

            newValue = valNull(courseTeacher.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ", [SchoolCourseFK]=" + newValue;

            newValue = valNull(courseTeacher.TeacherFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.TeacherFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ", [TeacherFK]=" + newValue;

            newValue = valNull(ToDateString(courseTeacher.DateStarted));
            oldValue = valNull(ToDateString(current.DateStarted));
            if (newValue != oldValue) sets = sets + ", [DateStarted]=" + newValue;

            newValue = valNull(ToDateString(courseTeacher.DateStopped));
            oldValue = valNull(ToDateString(current.DateStopped));
            if (newValue != oldValue) sets = sets + ", [DateStopped]=" + newValue;

            newValue = valNull(courseTeacher.UpdatedBy.ToString(), true);
            oldValue = valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) sets = sets + ", [UpdatedBy]=" + newValue;

            newValue = valNull(ToDateString(courseTeacher.UpdatedOn));
            oldValue = valNull(ToDateString(current.UpdatedOn));
            if (newValue != oldValue) sets = sets + ", [UpdatedOn]=" + newValue;

            newValue = valNull(courseTeacher.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ", [IsDeleted]=" + newValue;

            if (sets == "") return null;

            // Both prefixes are dropped before K runs: ", " is two characters and " AND " is five.
            // So " AND [EntryID]=12" becomes "[EntryID]=12", and any "=NULL" is rewritten to " IS
            // NULL".
            SqlDataReader reader = await K("CourseTeacher", sets.Substring(2), where.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.CourseTeacher(reader);
        }

        public static async Task<int> DeleteCourseTeacher(CourseTeacher courseTeacher)
        {
            await BusinessLogic.ValidateBeforePost(courseTeacher, CrudAction.Delete);

            string where = "";
            string entryId = "";

            // Called for its checks, which throw and stop the delete on a missing, stale or
            // unauthorised row.
            await InfoCourseTeacher(courseTeacher);

            entryId = courseTeacher.EntryID.ToString(CultureInfo.InvariantCulture);
            where = where + " AND [EntryID]=" + entryId;

            // Returns the integer from M for the single-key condition.
            return await M("CourseTeacher", where.Substring(5).Replace("=NULL", " IS NULL"));
        }
        
        /// <summary>
        /// Shared guard for update and delete. It requires exactly one stored row with a matching
        /// SysRowVersion. It then checks ownership only when UpdatedBy and CreatedBy are both set
        /// and differ. Returns the stored row.
        /// </summary>
        private static async Task<CourseTeacher> InfoCourseTeacher(CourseTeacher courseTeacher)
        {
            List<CourseTeacher> found = await CourseTeacher(courseTeacher.EntryID);

            if(found==null || found.Count != 1) throw new Exception("Error in infoCourseTeacher()");

            CourseTeacher current = found[0];
                
            if(current.SysRowVersion != courseTeacher.SysRowVersion) throw new Exception("Error in Collision Found!");

            if(courseTeacher.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != courseTeacher.UpdatedBy.Value)
            {
                // A matching config row whose SysModifiedOn passes the 60-second dateDiff test
                // skips the remaining checks.
                List<Config> configs = await DTO.Config($"select s from E_Configs where ConfigCode = N'MESSAGE_{courseTeacher.UpdatedBy.Value.ToString()}' and case when dateDiff(ss, getdate(), SysModifiedOn) <= 60 then 1 else 0 end = 1");

                if(configs==null || configs.Count == 0)
                {
                    List<UserData> users = await DTO.UserData($"exec pr_Users_getUserLogin @UserEntryID={GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{GetSessionValue(Sessions.SessionID, "")}', @EntryID={current.CreatedBy.Value.ToString()}, @RecordCount = {1.ToString()}, @SingleRecord = {1.ToString()}");
                    // The procedure check runs only when the creator's user row is found active
                    // and not deleted; otherwise the edit goes through.
                    if (users != null && users.Count > 0 && users[0].IsActive == true && users[0].IsDeleted == false)
                    {
                        DataTable result = await GetDTAsync("EXEC pr_Messages_updateMessageContentUpdateStatus " + courseTeacher.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ", N''", false, "", "");
                        // No row and a '0' first cell are both folded into null, which then
                        // throws.
                        if(result==null || result.Rows.Count==0 || result.Rows[0][0].ToString()=="0")result=null;
                        if (result==null)
                        {
                            throw new Exception("You do not have new message from");
                        }
                        result=null;
                    }

                    configs = null;
                    users = null;
                }
            }            
            return current;
        }


        /// <summary>
        /// The EntryID is formatted with the invariant culture and appended to _ALL_SqlAll.
        /// </summary>
        public static async Task<List<CourseTeacher>> CourseTeacher(int entryId)
        {
            SqlDataReader reader = await V(_ALL_SqlAll + "[EntryID]=" + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.CourseTeacher(reader);
        }
        

        /// <summary>
        /// Unfiltered read with the default page number and page size.
        /// </summary>
        public static async Task<List<CourseTeacher>> CourseTeacher()
        {
             SqlDataReader reader = await V(Models.CourseTeacher.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
             return DTO.CourseTeacher(reader);
        }
        
        public static async Task<List<CourseTeacher>> CourseTeacher(string filter, int pageNumber, int pageSize)
        {
            SqlDataReader reader = await V(Models.CourseTeacher.ALL(filter, pageNumber, pageSize));
            return DTO.CourseTeacher(reader);
        }
        
        
        /// <summary>
        /// An empty argument leaves its condition out, while a non-empty one must parse as an
        /// integer or date or the call throws. With lessonFk "4" and the others empty, the
        /// condition is "Activity IN (2,3) and Activity_LessonFK=4".
        /// </summary>
        public static async Task<List<CourseTeacher>> CourseTeacher(string lessonFk, string fk, string dateUpdated)
        {
            int parsedNumber;
            if(lessonFk.ToLower() != String.Empty && Int32.TryParse(lessonFk, out parsedNumber)==false) throw new Exception("Contennt not valid");
            if(fk.ToLower() != String.Empty && Int32.TryParse(fk, out parsedNumber)==false) throw new Exception("Content not valid");
            DateTime parsedDate;
            if(dateUpdated.ToLower() != String.Empty && DateTime.TryParse(dateUpdated, out parsedDate)==false)throw new Exception("Content is not a valid date");            

           // The date is parsed again and re-rendered through ToDateString and valNull rather than
           // inserted as typed.
           SqlDataReader reader = await V(_ALL_SqlAll + "Activity IN (2,3)" + (lessonFk == "" ? "" : $" and Activity_LessonFK={lessonFk}") + (fk == "" ? "" : $" and FK={fk}") + (dateUpdated == "" ? "" : $" and DDateUpdated={valNull(ToDateString(DateTime.Parse(dateUpdated)))}"));
           return DTO.CourseTeacher(reader);   
        }
        
        public static async Task<List<CourseTeacher>> CourseTeacher(string filter, string fieldName, int fieldValue, int pageNumber, int pageSize)
        {
            // Everything but letters, digits and underscore is removed from the column name before
            // it is bracketed, so "Teacher FK;" becomes [TeacherFK]. The value is an int formatted
            // with the invariant culture.
            string column = Regex.Replace(fieldName ?? "", @"[^A-Za-z0-9_]", "");
            SqlDataReader reader = await V(Models.CourseTeacher.ALL(filter, pageNumber, pageSize) + " AND [" + column + "]=" + fieldValue.ToString(CultureInfo.InvariantCulture));   
            return DTO.CourseTeacher(reader);   
        }       

        public static async Task<List<CourseTeacher>> CourseTeacher(string filter, int pageNumber, int pageSize, string extra)
        {
            // extra is appended as written, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            SqlDataReader reader = await V(Models.CourseTeacher.ALL(filter, pageNumber, pageSize) + extra);
            return DTO.CourseTeacher(reader);
        }

    }
}
