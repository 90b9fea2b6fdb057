/*
 * Pages CourseAttachment rows filtered on one integer column: the name is checked with
 * IsColumnName, appended after the ALL query with Konstants.wh and Konstants.EQU, and the reader
 * mapped by DTO.CourseAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD1

        #region CourseAttachment

        public static async Task<List<CourseAttachment>> CourseAttachment(string qryCourseAttachment, string fieldName, int fieldValue, int currentPage, int pageSize)
        {
            // A name failing IsColumnName throws ArgumentException before any query text is built.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader r = await Utils.V(Models.CourseAttachment.ALL(qryCourseAttachment, currentPage, pageSize) + Konstants.wh + fieldName + Konstants.EQU + fieldValue.ToString(CultureInfo.InvariantCulture));
            List<CourseAttachment> cs = DTO.CourseAttachment(r);
            return cs;
        }

        #endregion
        #endregion

    }
}
