/*
 * Provides data access for CourseProceedings inserts and CourseAttendance reads, plus an
 * edit-permission check for CourseAttendance. Inserts run BusinessLogic.ValidateBeforePost first,
 * then send parallel column, value and assignment lists to Utils.I. The read overloads build query
 * text from Models.CourseAttendance.ALL or a table name, run it through V and map the rows with
 * DTO.CourseAttendance. The permission check re-reads the stored record and throws, with a message
 * from Messages, when the row is missing, out of date or not editable by the current user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
 
using System.Security.Policy;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Inserts one CourseProceedings row and returns what Utils.I reads back, mapped by
        /// DTO.CourseProceedings.
        /// </summary>
        public static async Task<List<CourseProceedings>> CourseProceedings(CourseProceedings item)
        {
            
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Create);
            string Sqlinsert = "";
            string sqlcreatedby = "", sqlName = "", sqlValue = "", SqlFields = "";
            sqlValue = valNull(item.CourseSchedulingFK.ToString(CultureInfo.InvariantCulture), true);
            sqlcreatedby = sqlcreatedby + "" + sqlValue + "";
            SqlFields += "," + sqlValue;
            sqlName = sqlName + ",CourseSchedulingFK";
            // Sqlinsert gathers "column=value" pairs, each led by ", ", so Substring(2) later
            // turns ", CourseSchedulingFK=12, TopicName=..." into "CourseSchedulingFK=12,
            // TopicName=...".
            Sqlinsert = Sqlinsert + ", CourseSchedulingFK=" + sqlValue;
            sqlValue = valNull(item.TopicName);
            sqlcreatedby = sqlcreatedby + ",'" + sqlValue;
            SqlFields += "," + sqlValue;
            sqlName = sqlName + ",TopicName";
            Sqlinsert = Sqlinsert + ", TopicName=" + sqlValue;
            sqlValue = valNull(item.Summary);
            SqlFields += "," + sqlValue;
            sqlName = sqlName + ",Summary";
            Sqlinsert = Sqlinsert + ", Summary=" + sqlValue;
            sqlValue = valNull(item.CreatedBy.ToString(), true);
            SqlFields += "," + sqlValue + "";
            sqlName = sqlName + ",CreatedBy";
            Sqlinsert = Sqlinsert + ", CreatedBy=" + sqlValue;
            sqlValue = valNull(ToDateString(item.CreatedOn));
            SqlFields += "," + sqlValue;
            sqlName = sqlName + ",CreatedOn";
            Sqlinsert = Sqlinsert + ", CreatedOn=" + sqlValue;
            sqlValue = "all";
            SqlFields += "," + sqlValue + "";
            sqlName = sqlName + ",IsActive";
            Sqlinsert = Sqlinsert + ", IsActive=" + sqlValue;
            sqlValue = "all";
            SqlFields += "," + sqlValue + "";
            sqlName = sqlName + ",IsDeleted";
            Sqlinsert = Sqlinsert + ", IsDeleted=" + sqlValue;
            sqlValue = "";
            SqlFields += "," + sqlValue;
            sqlName = sqlName + ",Notes";
            Sqlinsert = Sqlinsert + ", Notes=" + sqlValue;
            sqlValue = valNull(ToDateString(item.ProceedingDate));
            sqlcreatedby = sqlcreatedby + ",'" + sqlValue;
            SqlFields += "," + sqlValue;
            sqlName = sqlName + ",ProceedingDate";
            Sqlinsert = Sqlinsert + ", ProceedingDate=" + sqlValue;
            SqlDataReader objRd = await I(DataModels.TableNames.CourseProceedings, sqlName.Substring(2), SqlFields.Substring(1), Sqlinsert.Substring(2), sqlcreatedby.Substring(5).Replace(",#SessLine#", "")); return DTO.CourseProceedings(objRd);
        }

        /// <summary>
        /// Returns the stored CourseAttendance for item.EntryID when the caller may edit it;
        /// otherwise it throws.
        /// </summary>
        public static async Task<CourseAttendance> CourseAttendance(CourseAttendance item)
        {
            var f = await CourseAttendance(item.EntryID);
            // Exactly one row must match; zero or several matches both throw RecordnotExists.
            if (f == null || f.Count != 1)
                throw new Exception(Messages.RecordnotExists);
            CourseAttendance oldCourseAttendance = f[0];

            // A SysRowVersion mismatch means another save happened after the caller loaded the
            // record.
            if (!(oldCourseAttendance.SysRowVersion == item.SysRowVersion))
                throw new Exception(Messages.Editedbyanotheruser);
            // The checks run only when the editor and the creator are both known and differ.
            if (item.UpdatedBy.HasValue && oldCourseAttendance.CreatedBy.HasValue && oldCourseAttendance.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> users = await DTO.Config(TableNames.Users + " where EntryID=" + item.UpdatedBy.Value + " and IsDeleted=0");
                // A matching user row for the editor ends the checks; only when none is found do
                // the access and staff checks run.
                if (users == null || users.Count == 0)
                {
                    List<UserData> UserAccess = await DTO.UserData(TableNames.UserAccess + " where CreatedBy=" + GetSessionValue(Sessions.UserEntryID, "all") + " and SessionID=" + GetSessionValue(Sessions.SessionID, "all") + " and UserId=" + oldCourseAttendance.CreatedBy.Value + " and UaType=" + ((int)UATypes.FormView) + " and UaSubType=" + 1);
                    // Without an active, undeleted access record the method returns the record
                    // without further checks.
                    if (UserAccess != null && UserAccess.Count > 0 && UserAccess[0].IsActive && !UserAccess[0].IsDeleted)
                    {
                        DataTable DT = await Utils.GetDTAsync("select StaffName from Stf10StaffRegistration where EntryId in (select ContactId from Usr01Master where EntryId in (" + item.UpdatedBy.Value + "," + oldCourseAttendance.CreatedBy.Value + "))");
                        // Throws NoEditByOtherusers when no staff name is found for either user,
                        // or when the first name found is empty.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "")
                        {
                            throw new Exception(Messages.NoEditByOtherusers);
                        }
                        DT = null;
                    }
                }
            }
            return oldCourseAttendance;
        }
        /// <summary>
        /// Returns the first default-sized page of all attendance records.
        /// </summary>
        public static async Task<List<CourseAttendance>> CourseAttendance()
        {
            SqlDataReader objRd = await Utils.V(Models.CourseAttendance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourseAttendance(objRd);
        }
        public static async Task<List<CourseAttendance>> CourseAttendance(int id)
        {
            SqlDataReader objRd = await V(TableNames.CourseAttendance + " where EntryID=" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.CourseAttendance(objRd);
        }

        public static async Task<List<CourseAttendance>> CourseAttendance(string EntryID, string DentryId)
        {
            // Each ID must be "all" in any letter case or parse as an integer, so "ALL" passes and
            // "12a" throws.
            if (EntryID.ToLower() != "all" && !int.TryParse(EntryID, out _))
            {
                throw new Exception("Invalid ID.");
            }
            if (DentryId.ToLower() != "all" && !int.TryParse(DentryId, out _))
            {
                throw new Exception("Invalid ID.");
            }

            // Both values are compared with the same EntryID column, so two different integers can
            // match no row.
            SqlDataReader objRd = await V(DataModels.TableNames.CourseAttendance + " where EntryID=" + EntryID + " and EntryID=" + DentryId);
            return DTO.CourseAttendance(objRd);
        }

        public static async Task<List<CourseAttendance>> CourseAttendance(string orderBy, int starRec, int endRec)
        {
            var f = Models.CourseAttendance.ALL(orderBy, starRec, endRec);
            SqlDataReader objRd = await V(f);
            return DTO.CourseAttendance(objRd);
        }
        public static async Task<List<CourseAttendance>> CourseAttendanceByParent(string orderBy, string parentColumn, int parentId, int startRec, int endRec)
        {
            // The column name is placed into the SQL text directly, so it must pass IsColumnName,
            // which throws ArgumentException before any query runs.
            if (!IsColumnName(parentColumn)) throw new ArgumentException("Invalid column name.", nameof(parentColumn));
            var f = Models.CourseAttendance.ALL(orderBy, startRec, endRec) + " where " + parentColumn + "=" + parentId.ToString(CultureInfo.InvariantCulture);
            SqlDataReader objRd = await V(f);
            return DTO.CourseAttendance(objRd);
        }

        public static async Task<List<CourseAttendance>> CourseAttendance(string orderBy, int starRec, int endRec, string whereCondition)
        {
            // whereCondition is joined straight onto the text from ALL, with no separator added.
            var f = Models.CourseAttendance.ALL(orderBy, starRec, endRec) + whereCondition;
            SqlDataReader objRd = await V(f);
            return DTO.CourseAttendance(objRd);
        }
    }
}
