/*
 * Awaits a SqlDataReader for the given query text and turns it into a CourseAttendanceAttachment
 * list through the same-named overload that takes a reader.
 */
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public async static Task<List<CourseAttendanceAttachment>> CourseAttendanceAttachment(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return CourseAttendanceAttachment(ad);
        }
    }
}
