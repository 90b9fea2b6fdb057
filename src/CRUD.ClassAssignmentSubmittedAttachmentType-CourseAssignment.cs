/*
 * Reads ClassAssignmentSubmittedAttachmentType rows through Utils.V, checks a posted type row
 * against its stored copy, and inserts a CourseAssignment row through Utils.I. The read overloads
 * check any name, column or filter input before adding it to the SQL, and each maps the reader
 * with DTO. The _Post check reloads the row by EntryID and compares SysRowVersion. When the editor
 * is not the creator, it then runs a config setting check, a user lookup and a hierarchy function.
 * CourseAssignment_Put builds the column, value, SET and lookup lists side by side.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<ClassAssignmentSubmittedAttachmentType>> ClassAssignmentSubmittedAttachmentType()
        {
            // Passes the default page number and size, so only one page comes back.
            SqlDataReader SqlDataReader = await Utils.V(Models.ClassAssignmentSubmittedAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ClassAssignmentSubmittedAttachmentType(SqlDataReader);
        }

        public async static Task<List<ClassAssignmentSubmittedAttachmentType>> ClassAssignmentSubmittedAttachmentType(int EntryID)
        {
            SqlDataReader SqlDataReader = await Utils.V("Select * from [ClassAssignmentSubmittedAttachmentType] where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ClassAssignmentSubmittedAttachmentType(SqlDataReader);
        }

        public async static Task<List<ClassAssignmentSubmittedAttachmentType>> ClassAssignmentSubmittedAttachmentType(string Name)
        {
            // A Name of "null" in any case queries IS NULL; any other name is capped at 150
            // characters and quoted through SingleQuotesExceptNull. For example, "NULL" yields
            // "where Name IS NULL".
            if (Name.ToLower() != "null" && Name.Length > 150) { throw new Exception("Name must be less then 150 chars"); }
            SqlDataReader SqlDataReader = await Utils.V("Select * from [ClassAssignmentSubmittedAttachmentType] where Name" + (Name.ToLower() == "null" ? " IS NULL" : "=" + Name.SingleQuotesExceptNull()));
            return DTO.ClassAssignmentSubmittedAttachmentType(SqlDataReader);
        }

        /// <summary>
        /// All three arguments go straight to ALL, which builds the query.
        /// </summary>
        public async static Task<List<ClassAssignmentSubmittedAttachmentType>> ClassAssignmentSubmittedAttachmentType(string FilterWhereClause, int OrderBy, int PageNo)
        {
            SqlDataReader SqlDataReader = await Utils.V(Models.ClassAssignmentSubmittedAttachmentType.ALL(FilterWhereClause, OrderBy, PageNo));
            return DTO.ClassAssignmentSubmittedAttachmentType(SqlDataReader);
        }

        public async static Task<List<ClassAssignmentSubmittedAttachmentType>> ClassAssignmentSubmittedAttachmentType(string FilterWhereClause, string Column, int Value, int OrderBy, int PageNo)
        {
            // A non-empty Column may hold only letters, digits, underscores, dots and brackets;
            // "[dbo].TypeFK" passes and "Type FK" fails, while an empty Column skips the check.
            if (!string.IsNullOrEmpty(Column) && !Regex.IsMatch(Column, @"^[A-Za-z0-9_\.\[\]]+$")) { throw new Exception("Invalid column name"); }
            // The column term is added with " where " rather than " and ", followed by the int
            // value.
            SqlDataReader SqlDataReader = await Utils.V(Models.ClassAssignmentSubmittedAttachmentType.ALL(FilterWhereClause, OrderBy, PageNo) + " where " + Column + "=" + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.ClassAssignmentSubmittedAttachmentType(SqlDataReader);
        }

        public async static Task<List<ClassAssignmentSubmittedAttachmentType>> ClassAssignmentSubmittedAttachmentType(string FilterWhereClause, int OrderBy, int PageNo, string ExtraWhere)
        {
            // ExtraWhere is appended unchanged after the ALL query, so it must pass
            // IsFilterCondition.
            if (!IsFilterCondition(ExtraWhere)) throw new Exception("Invalid filter");
            SqlDataReader SqlDataReader = await Utils.V(Models.ClassAssignmentSubmittedAttachmentType.ALL(FilterWhereClause, OrderBy, PageNo) + ExtraWhere);
            return DTO.ClassAssignmentSubmittedAttachmentType(SqlDataReader);
        }

        /// <summary>
        /// Writes nothing and returns the stored row once the existence, version and ownership
        /// checks pass.
        /// </summary>
        public async static Task<ClassAssignmentSubmittedAttachmentType> ClassAssignmentSubmittedAttachmentType_Post(ClassAssignmentSubmittedAttachmentType Post)
        {
            List<ClassAssignmentSubmittedAttachmentType> DBList = await CRUD.ClassAssignmentSubmittedAttachmentType(Post.EntryID);

            if (DBList == null || DBList.Count != 1) { throw new Exception("No such ClassAssignmentSubmittedAttachmentType record found"); }
            ClassAssignmentSubmittedAttachmentType DBP = DBList[0];
            // A SysRowVersion mismatch means the row changed after the page loaded, and the update
            // is refused.
            if (DBP.SysRowVersion != Post.SysRowVersion) { throw new Exception("Error could be due to: <br>1. Someone may have changed this record after this page was opened; please open It again before Updating OR<br>2. You are Updating OLD Version"); }
            if (((Post.UpdatedBy != null) && (DBP.CreatedBy != null)) && (DBP.CreatedBy.Value != Post.UpdatedBy.Value))
            {
                // A Config row tagged AllowToChangeObjectsWhichAreNotCreatedByMe for the updating
                // user skips the further checks.
                List<Config> lstSetting = await DTO.Config($"Select * from Config where UserFK = {Post.UpdatedBy.Value.ToString()} AND TagName = 'AllowToChangeObjectsWhichAreNotCreatedByMe'");
                if (lstSetting == null || lstSetting.Count == 0)
                {
                    // The session user must be active, match both session values and not be the
                    // creator, and must have RoleFK or GroupFK equal to 1, with null counted as 0.
                    List<UserData> UDList = await DTO.UserData($"Select * from UserData where IsActive=1 And UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} AND UserName='{Utils.GetSessionValue(Sessions.SessionID)}' AND UserEntryID!={DBP.CreatedBy.Value.ToString()} AND (isnull(RoleFK,0)={1.ToString()} OR isnull(GroupFK,0)={1.ToString()})");
                    // If no such user is found, nothing is thrown and the stored row is returned.
                    if (UDList != null && UDList.Count > 0 && UDList[0].IsActive && !UDList[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync($"SELECT [dbo].[User_In_Hierarchy_Of]({Post.UpdatedBy.Value.ToString()}, {DBP.CreatedBy.Value.ToString() })");
                        // A null table, an empty table and a result of "0" all deny access.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") { throw new Exception("Not Authorised!"); }
                        dt = null;
                    }
                    UDList = null;
                }
                lstSetting = null;
            }
            return DBP;
        }

        public async static Task<List<CourseAssignment>> CourseAssignment_Put(CourseAssignment Put)
        {
            // Validates with CrudAction.Create and then builds an insert.
            await BusinessLogic.ValidateBeforePost(Put, Utils.CrudAction.Create);
            string col, where, val, vals, set;
            col = where = val = vals = set = "";
            int intVal = Put.SchoolCourseFK;
            // SchoolCourseFK, CourseTeacherFK and AssignmentName also go into the lookup
            // condition; the later fields go only into the insert and SET lists.
            val = Utils.valNull(intVal.ToString(CultureInfo.InvariantCulture), true);
            where = where + " and SchoolCourseFK=" + val;
            vals = vals + ", " + val;
            col += ", SchoolCourseFK";
            set = set + ", SchoolCourseFK=" + val;
            intVal = Put.CourseTeacherFK;
            val = Utils.valNull(intVal.ToString(CultureInfo.InvariantCulture), true);
            where = where + " and CourseTeacherFK=" + val;
            vals = vals + ", " + val;
            col += ", CourseTeacherFK";
            set = set + ", CourseTeacherFK=" + val;
            val = Utils.valNull(Put.AssignmentName);
            where = where + " and AssignmentName=" + val;
            vals = vals + ", " + val;
            col += ", AssignmentName";
            set = set + ", AssignmentName=" + val;
            val = Utils.valNull(Utils.ToDateString(Put.DueDate));
            vals = vals + ", " + val;
            col += ", DueDate";
            set = set + ", DueDate=" + val;
            bool boolVal = Put.AllowLateSubmission;
            val = Utils.valNull(boolVal.ToString(CultureInfo.InvariantCulture), true);
            vals = vals + ", " + val;
            col += ", AllowLateSubmission";
            set = set + ", AllowLateSubmission=" + val;
            val = Utils.valNull(Put.CreatedBy.ToString(), true);
            vals = vals + ", " + val;
            col += ", CreatedBy";
            set = set + ", CreatedBy=" + val;
            val = Utils.valNull(Utils.ToDateString(Put.CreatedOn));
            vals = vals + ", " + val;
            col += ", CreatedOn";
            set = set + ", CreatedOn=" + val;
            // UpdatedBy and UpdatedOn are always null and IsDeleted is always 0 on a new row.
            val = "null";
            vals = vals + ", " + val;
            col += ", UpdatedBy";
            set = set + ", UpdatedBy=" + val;
            val = "null";
            vals = vals + ", " + val;
            col += ", UpdatedOn";
            set = set + ", UpdatedOn=" + val;
            val = "0";
            vals = vals + ", " + val;
            col += ", IsDeleted";
            set = set + ", IsDeleted=" + val;
            val = Utils.valNull(Put.QuestionCount.ToString(), true);
            vals = vals + ", " + val;
            col += ", QuestionCount";
            set = set + ", QuestionCount=" + val;
            val = Utils.valNull(Put.MaxMinutesAllowed.ToString(), true);
            vals = vals + ", " + val;
            col += ", MaxMinutesAllowed";
            set = set + ", MaxMinutesAllowed=" + val;
            val = Utils.valNull(Put.MaxScore.ToString(), true);
            vals = vals + ", " + val;
            col += ", MaxScore";
            set = set + ", MaxScore=" + val;
            // Substring(2) trims each leading ", " and Substring(5) trims the leading " and ".
            // Each "=null" in the condition becomes " is null", so "AssignmentName=null" turns
            // into "AssignmentName is null" and a null name can still match in SQL.
            SqlDataReader SqlDataReader = await Utils.I("[CourseAssignment]", col.Substring(2), vals.Substring(2), set.Substring(2), where.Substring(5).Replace("=null", " is null"));
            return DTO.CourseAssignment(SqlDataReader);
        }
    }
}
