/*
 * Adds two SparePartCategory list queries that extend the paged text from SparePartCategory.ALL
 * with an extra condition and map the reader through DTO.SparePartCategory.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SparePartCategory>> SparePartCategoryList(string SearchString, string FieldName, int FieldValue, int pageNumber, int pageSize)
        {
            // Appends " AND FieldName=value" with the value in the invariant culture, so
            // CategoryFK and 7 give " AND CategoryFK=7".
            SqlDataReader reader = await V(ErpWeb.Services.Models.SparePartCategory.ALL(SearchString, pageNumber, pageSize) + $" AND {FieldName}={FieldValue.ToString(CultureInfo.InvariantCulture)}");
            return DTO.SparePartCategory(reader);
        }

        public static async Task<List<SparePartCategory>> SparePartCategoryListByName(string SearchString, int pageNumber, int pageSize, string whereClause)
        {
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await V(ErpWeb.Services.Models.SparePartCategory.ALL(SearchString, pageNumber, pageSize) + whereClause);
            return DTO.SparePartCategory(reader);
        }
    }
}
