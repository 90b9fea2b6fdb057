/*
 * Pages CourseAttachment rows by passing a query, page number and page size to the model's ALL,
 * running the resulting text through Utils.V and mapping the reader with DTO.CourseAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD8

        #region CourseAttachment

        /// <summary>
        /// pageSize falls back to -1 when omitted, and ALL decides what that value does.
        /// </summary>
        public static async Task<List<CourseAttachment>> CourseAttachment(string qryCourseAttachment, int currentPage, int pageSize = -1)
        {
            List<CourseAttachment> courseAttachment = null;
            SqlDataReader rd = await Utils.V(Models.CourseAttachment.ALL(qryCourseAttachment, currentPage, pageSize));
            courseAttachment = DTO.CourseAttachment(rd);
            return courseAttachment;
        }

        public static async Task<List<CourseAttachment>> CourseAttachment(string qryCourseAttachment, int currentPage, int pageSize, string whereClause)
        {
            // The extra clause must pass IsFilterCondition and is then appended to the ALL text
            // with no separator.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            List<CourseAttachment> courseAttachment = null;
            SqlDataReader rd = await Utils.V(Models.CourseAttachment.ALL(qryCourseAttachment, currentPage, pageSize) + whereClause);
            courseAttachment = DTO.CourseAttachment(rd);
            return courseAttachment;
        }
        #endregion

        #endregion
    }
}
