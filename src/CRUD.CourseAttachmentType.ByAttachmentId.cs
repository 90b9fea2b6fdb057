/*
 * Queries CourseAttachmentType rows by building SQL on top of the model's ALL text, running it
 * through V and mapping the reader with DTO.CourseAttachmentType. Each method wraps its work in a
 * catch that rethrows the same exception with its stack intact, so callers see the original error.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<CourseAttachmentType>> ByAttachmentId(int id)
        {
            try
            {
                // Adds the deleted flag and the ID test after ALL(), so the ca alias must exist in
                // that text; the ID is written with the invariant culture.
                SqlDataReader r = await V(Models.CourseAttachmentType.ALL() + " where ca.IsDeleted = 0 and ca.CourseAttachmentTypeId = " + id.ToString(CultureInfo.InvariantCulture));

                return DTO.CourseAttachmentType(r);
            }
            catch (Exception ex) { throw; }
        }
        public async static Task<List<CourseAttachmentType>> FK(string courseId)
        {
            try
            {
                // Any value other than null that is over 150 characters throws; the value then
                // goes through SingleQuotesExceptNull.
                if (courseId.ToLower() != "null") if (courseId.Length > 150) throw new Exception("courseId name length too long");

                string courseIdQuery = SingleQuotesExceptNull(courseId);

                SqlDataReader r = await V(Models.CourseAttachmentType.ALL() + "  where ci.IsDeleted = 0 and  ci.CourseProceedingFK = " + courseIdQuery);

                return DTO.CourseAttachmentType(r);
            }
            catch (Exception ex) { throw; }
        }

        public async static Task<List<CourseAttachmentType>> CourseAttachmentType(string filter, int courseId, int orgID)
        {
            try
            {
                SqlDataReader r = await V(Models.CourseAttachmentType.ALL(filter, courseId, orgID));

                return DTO.CourseAttachmentType(r);
            }
            catch (Exception ex) { throw; }
        }

        public async static Task<List<CourseAttachmentType>> WBID(string filter, string ddlName, int userId, int courseId, int orgID)
        {
            try
            {
                // Closing brackets in ddlName are doubled so the name stays inside [ ], so "a]b"
                // becomes "[a]]b]", and a null ddlName gives "[]". That column must equal '1' for
                // the given user.
                SqlDataReader r = await V(Models.CourseAttachmentType.ALL(filter, courseId, orgID) + " and  ddu.[" + (ddlName ?? "").Replace("]", "]]") + "]" + "='1'  and  ddu.UserID =" + userId.ToString(CultureInfo.InvariantCulture));

                return DTO.CourseAttachmentType(r);
            }
            catch (Exception ex) { throw; }
        }

        public async static Task<List<CourseAttachmentType>> QBID(string filter, int courseId, int orgID, string query)
        {
            // The query text must pass IsFilterCondition before the try block, and it is then
            // appended raw.
            if (!IsFilterCondition(query)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader r = await V(Models.CourseAttachmentType.ALL(filter, courseId, orgID) + query);

                return DTO.CourseAttachmentType(r);
            }
            catch (Exception ex) { throw; }
        }

    }
}
