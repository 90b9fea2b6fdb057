/*
 * Loads CourseAssignmentSubmittedAttachment rows through four query paths. Each path hands
 * finished SQL text to MyCode.Utils.V and maps the returned reader with
 * DTO.CourseAssignmentSubmittedAttachment. One path calls a procedure by name with two checked
 * arguments. The others start from the model's ALL text and use it as is, add a WHERE on one
 * column, or add a caller clause that IsFilterCondition must accept first.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>Returns list_get_CourseAssignmentSubmittedAttachment_by_CourseAssignmentSubmittedAttachmentID</summary>
        public static async Task<List<CourseAssignmentSubmittedAttachment>> CourseAssignmentSubmittedAttachment(string pCourseAssignmentSubmittedAttachmentID, string pCourseAssignmentSubmittedAttachmentIDFiles)
        {
            // The ID is spliced into the command unquoted, so it must be the word null in any case
            // or parse as an Int32; a null argument throws NullReferenceException at ToLower
            // before either test.
            if (pCourseAssignmentSubmittedAttachmentID.ToLower() != "null" && !Int32.TryParse(pCourseAssignmentSubmittedAttachmentID, out int x)) throw new Exception("Parameter wasn't an int but had an ID. Did you switch up the parameters?");
            // Any value other than null that is longer than 250 characters is refused, so 251
            // characters throws while exactly 250 passes.
            if (pCourseAssignmentSubmittedAttachmentIDFiles.ToLower() != "null" && pCourseAssignmentSubmittedAttachmentIDFiles.Length > 250) throw new Exception("CourseAssignmentSubmittedAttachmentIDFiles must be 250 characters or less");

            // For ID "5" the command text is the procedure name followed by " 5,", and the files
            // argument goes through SingleQuotesExceptNull.
            var data = await MyCode.Utils.V("CourseAssignmentSubmittedAttachment_get_by_CourseAssignmentSubmittedAttachmentID " + pCourseAssignmentSubmittedAttachmentID + "," + MyCode.Utils.SingleQuotesExceptNull(pCourseAssignmentSubmittedAttachmentIDFiles));
            return DTO.CourseAssignmentSubmittedAttachment(data);
        }

        /// <summary>Returns list_all_by_CourseAssignmentSubmittedAttachmentID</summary>
        public static async Task<List<CourseAssignmentSubmittedAttachment>> CourseAssignmentSubmittedAttachment(string pCourseAssignmentSubmittedAttachmentIDFiles, int pCourseAssignmentSubmittedAttachmentID, int pCourseAssignmentSubmittedAttachmentID2)
        {
            var data = await MyCode.Utils.V(Models.CourseAssignmentSubmittedAttachment.ALL(pCourseAssignmentSubmittedAttachmentIDFiles, pCourseAssignmentSubmittedAttachmentID, pCourseAssignmentSubmittedAttachmentID2));
            return DTO.CourseAssignmentSubmittedAttachment(data);
        }

        /// <summary>Returns CourseAssignmentSubmittedAttachment WHERE pColumnName=pValue</summary>
        public static async Task<List<CourseAssignmentSubmittedAttachment>> GetWhere(string pCourseAssignmentSubmittedAttachmentIDFiles, string pColumnName, int pValue, int pCourseAssignmentSubmittedAttachmentID, int pCourseAssignmentSubmittedAttachmentID2)
        {
            // Only letters, digits, underscores, dots and square brackets pass, so "[dbo].[Col_1]"
            // is accepted and "Col;1" throws; a null or empty name skips the test.
            if (!string.IsNullOrEmpty(pColumnName) && !Regex.IsMatch(pColumnName, @"^[A-Za-z0-9_\.\[\]]+$")) throw new ArgumentException("Invalid column name");

            // The value is written with the invariant culture, so a pValue of -7 appends " WHERE
            // Col=-7" after the ALL text.
            var data = await MyCode.Utils.V(Models.CourseAssignmentSubmittedAttachment.ALL(pCourseAssignmentSubmittedAttachmentIDFiles, pCourseAssignmentSubmittedAttachmentID, pCourseAssignmentSubmittedAttachmentID2) + " WHERE " + pColumnName + "=" + pValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CourseAssignmentSubmittedAttachment(data);
        }

        /// <summary>Returns CourseAssignmentSubmittedAttachment WHERE additionalWhereClause</summary>
        public static async Task<List<CourseAssignmentSubmittedAttachment>> CourseAssignmentSubmittedAttachment(string pCourseAssignmentSubmittedAttachmentIDFiles, int pCourseAssignmentSubmittedAttachmentID, int pCourseAssignmentSubmittedAttachmentID2, string pAdditionalWhereClause)
        {
            if (!IsFilterCondition(pAdditionalWhereClause)) throw new Exception("Invalid filter");
            // The clause is appended with no separator, so it must bring its own leading space and
            // keyword.
            var data = await MyCode.Utils.V(Models.CourseAssignmentSubmittedAttachment.ALL(pCourseAssignmentSubmittedAttachmentIDFiles, pCourseAssignmentSubmittedAttachmentID, pCourseAssignmentSubmittedAttachmentID2) + pAdditionalWhereClause);
            return DTO.CourseAssignmentSubmittedAttachment(data);
        }
    }
}
