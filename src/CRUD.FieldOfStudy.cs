/*
 * Loads lists of FieldOfStudy records by passing query text built from Models.FieldOfStudy.ALL to
 * V and handing the resulting SqlDataReader to DTO.FieldOfStudy. The overloads differ only in what
 * they append to that text: nothing, a sanitised ORDER BY with OFFSET/FETCH paging, or an extra
 * clause that must pass IsFilterCondition first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<FieldOfStudy>> FieldOfStudy(string where, int pageNumber, int pageSize)
        {
            SqlDataReader dtr = await V(Models.FieldOfStudy.ALL(where, pageNumber, pageSize));
            List<FieldOfStudy> nbr = DTO.FieldOfStudy(dtr);
            return nbr;
        }
        public static async Task<List<FieldOfStudy>> FieldOfStudy(string where, string myOrderBy, int offset, int pageNumber, int pageSize)
        {
            // Offset and pageSize are formatted with the invariant culture so the SQL always gets
            // plain ASCII digits, whatever the server's locale.
            SqlDataReader dtr = await V(Models.FieldOfStudy.ALL(where, pageNumber, pageSize) + " ORDER BY " + CleanOrderBy(myOrderBy) + " OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");
            List<FieldOfStudy> nbr = DTO.FieldOfStudy(dtr);
            return nbr;
        }
        public static async Task<List<FieldOfStudy>> FieldOfStudy(string where, int pageNumber, int pageSize, string extraClause)
        {
            // A clause that fails the check aborts with an Exception before any query is sent.
            if (!IsFilterCondition(extraClause)) throw new Exception("Invalid filter");
            SqlDataReader dtr = await V(Models.FieldOfStudy.ALL(where, pageNumber, pageSize) + extraClause);
            List<FieldOfStudy> nbr = DTO.FieldOfStudy(dtr);
            return nbr;
        }

        private static string CleanOrderBy(string orderBy)
        {
            if (string.IsNullOrEmpty(orderBy))
                return orderBy;
            // Keeps only word characters, whitespace, dots, commas and square brackets, so "Name,
            // [Code] DESC!" becomes "Name, [Code] DESC".
            return Regex.Replace(orderBy, @"[^\w\s\.,\[\]]", "");
        }
    }
}
