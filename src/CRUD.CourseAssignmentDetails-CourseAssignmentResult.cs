using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Fetches an assignment, either given the assignment (IDCourse) or a student (IDStudent)
        /// </summary>
        /// <param name="identifier">Either IDCourse or IDStudent</param>
        /// <param name="identifierValue">Identifier value</param>
        /// <returns></returns>
        public static async Task<List<CourseAssignmentDetails>> CourseAssignmentDetails(string identifier, string identifierValue)
        {
            // Check input validity to eliminate risk of SQL Injection
            if (identifier.ToLower() != "null" && !int.TryParse(identifier, out int temp))
            {
                throw new Exception("Non integer Identifier submitted");
            }
            if (identifierValue.ToLower() != "null" && !int.TryParse(identifierValue, out temp))
            {
                throw new Exception("Non integer IdentifierValue submitted");
            }

            var dr = await MyCode.Utils.V("spCourseAssignmentDetails '" + identifier + "', '" + identifierValue);
            return DTO.CourseAssignmentDetails(dr);
        }


        /// <summary>
        /// Gets all entries from the table that fit the criteria
        /// </summary>
        /// <param name="total">How many records to fetch (pagination)</param>
        /// <param name="start">How many records to skip (pagination)</param>
        /// <returns></returns>
        public static async Task<List<CourseAssignmentDetails>> CourseAssignmentDetails(string courseID, int total, int start)
        {
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.CourseAssignmentDetails.ALL(courseID, total, start));
            return DTO.CourseAssignmentDetails(dr);
        }

        /// <summary>
        /// Gets all entries from the table using sorting and pagination.
        /// </summary>
        /// <param name="sortField">Name of the sorting field</param>
        /// <param name="sortOrder">Sort order (Ascending/Descending)</param>
        /// <param name="total">How many records to fetch (for pagination)</param>
        /// <param name="start">How many records to skip (for pagination)</param>
        /// <returns></returns>
        public static async Task<List<CourseAssignmentDetails>> CourseAssignmentDetails(string courseID, string sortField, int sortOrder, int total, int start)
        {
            // Only plain column names may be used for sorting
            if (!Regex.IsMatch(sortField ?? "", @"^[\w\.\[\]]*$"))
            {
                throw new ArgumentException("Invalid sort field");
            }

            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.CourseAssignmentDetails.ALL(courseID, total, start) + " ORDER BY " + sortField + " " + sortOrder.ToString(CultureInfo.InvariantCulture));

            return DTO.CourseAssignmentDetails(dr);
        }

        /// <summary>
        /// Gets all entries from the table using pagination and filter.
        /// </summary>
        /// <param name="total">How many records to fetch (for pagination)</param>
        /// <param name="start">How many records to skip (for pagination)</param>
        /// <param name="filter">Filter appended to the query</param>
        /// <returns></returns>
        public static async Task<List<CourseAssignmentDetails>> CourseAssignmentDetails(string courseID, int total, int start, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.CourseAssignmentDetails.ALL(courseID, total, start) + filter);

            return DTO.CourseAssignmentDetails(dr);
        }

        /// <summary>
        /// Inserts a record in the table
        /// </summary>
        /// <param name="rec">CourseAssignmentResult object containing the values that will be saved to the table</param>
        /// <returns></returns>
        public static async Task<List<CourseAssignmentResult>> U(CourseAssignmentResult rec)
        {
            List<CourseAssignmentResult> result;
            //before
            await BusinessLogic.ValidateBeforePost(rec, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string FieldNames = "";
            string FieldKeys = "";
            string v1 = "";
            string FieldValues = "";
            string FieldList = "";

            v1 = rec.CourseAssignmentSubmittedFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            FieldKeys += " AND CourseAssignmentSubmittedFK=" + v1;
            FieldValues += ", " + v1;
            FieldNames += ", CourseAssignmentSubmittedFK";
            FieldList += ", CourseAssignmentSubmittedFK=" + v1;

            v1 = rec.StudentFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            FieldKeys += " AND StudentFK=" + v1;
            FieldValues += ", " + v1;
            FieldNames += ", StudentFK";
            FieldList += ", StudentFK=" + v1;

            v1 = rec.MarksAwarded.ToString(CultureInfo.InvariantCulture).valNull(true);
            FieldValues += ", " + v1;
            FieldNames += ", MarksAwarded";
            FieldList += ", MarksAwarded=" + v1;

            v1 = rec.CreatedBy.ToString().valNull(true);
            FieldValues += ", " + v1;
            FieldNames += ", CreatedBy";
            FieldList += ", CreatedBy=" + v1;

            v1 = rec.CreatedOn.ToDateString().valNull();
            FieldValues += ", " + v1;
            FieldNames += ", CreatedOn";
            FieldList += ", CreatedOn=" + v1;

            v1 = "null";
            FieldValues += ", " + v1;
            FieldNames += ", UpdatedBy";
            FieldList += ", UpdatedBy=" + v1;

            v1 = "null";
            FieldValues += ", " + v1;
            FieldNames += ", UpdatedOn";
            FieldList += ", UpdatedOn=" + v1;

            v1 = "0";
            FieldValues += ", " + v1;
            FieldNames += ", IsDeleted";
            FieldList += ", IsDeleted=" + v1;

            var dr = await MyCode.Utils.I("tblCourseAssignments", FieldNames.Substring(2), FieldValues.Substring(2), FieldList.Substring(2), FieldKeys.Substring(5).Replace("=nullModel,", "=null,"));
            result = DTO.CourseAssignmentResult(dr);
            return result;
        }

        /// <summary>
        /// Updates a record in the table
        /// </summary>
        /// <param name="rec">CourseAssignmentResult object containing the values that will be saved to the table. The 'EntryID' field must be filled for existance check</param>
        /// <returns></returns>
        public static async Task<List<CourseAssignmentResult>> CourseAssignmentResultUpdate(CourseAssignmentResult rec)
        {
            List<CourseAssignmentResult> result;
            //before
            await BusinessLogic.ValidateBeforePost(rec, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string FieldList = "";
            string FieldValues = "";

            string v1 = "";
            string v2 = "";

            CourseAssignmentResult oldRec = await ValidateBeforeUpdate(rec);

            v1 = rec.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            FieldValues += " AND CourseAssignmentID=" + v1;

            v1 = rec.CourseAssignmentSubmittedFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            v2 = oldRec.CourseAssignmentSubmittedFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (v1 != v2) FieldList += ", CourseAssignmentSubmittedFK=" + v1;

            v1 = rec.StudentFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            v2 = oldRec.StudentFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (v1 != v2) FieldList += ", StudentFK=" + v1;

            v1 = rec.MarksAwarded.ToString(CultureInfo.InvariantCulture).valNull(true);
            v2 = oldRec.MarksAwarded.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (v1 != v2) FieldList += ", MarksAwarded=" + v1;

            v1 = rec.UpdatedBy.ToString().valNull(true);
            v2 = oldRec.UpdatedBy.ToString().valNull(true);
            if (v1 != v2) FieldList += ", UpdatedBy=" + v1;

            v1 = rec.UpdatedOn.ToDateString().valNull();
            v2 = oldRec.UpdatedOn.ToDateString().valNull();
            if (v1 != v2) FieldList += ", UpdatedOn=" + v1;

            v1 = rec.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            v2 = oldRec.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (v1 != v2) FieldList += ", IsDeleted=" + v1;

            if (FieldList == "")
            {
                result = null;
            }
            else
            {
                var dr = await MyCode.Utils.K("tblCourseAssignments", FieldList.Substring(2), FieldValues.Substring(5).Replace("=nullModel,", "=null,"));
                result = DTO.CourseAssignmentResult(dr);
            }
            return result;
        }

        /// <summary>
        /// Deletes the record with the given ID
        /// </summary>
        /// <param name="rec">CourseAssignmentResult containing the ID of the record to be deleted</param>
        /// <returns>Total number of affected rows. 0 is failure, while 1 is a success</returns>
        public static async Task<int> CourseAssignmentResultDelete(CourseAssignmentResult rec)
        {
            int result;
            // before
            await BusinessLogic.ValidateBeforePost(rec, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            // Get old entry
            string temp = "";
            CourseAssignmentResult oldRec = await ValidateBeforeUpdate(rec);
            string v2 = "";

            v2 = rec.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(v2))
            {
                v2 = "null";
            }
            temp += " AND CourseAssignmentID=" + v2;

            int affectedRows = await MyCode.Utils.M("tblCourseAssignments", temp.Substring(5).Replace("=nullModel,", "=null,"));
            result = affectedRows;
            return result;
        }
    }
}
