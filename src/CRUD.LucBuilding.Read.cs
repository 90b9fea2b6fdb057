/*
 * Read overloads for LucBuilding each build a select statement, pass it to Utils.V and map the
 * reader with DTO.LucBuilding. The private LucBuildingSql helper adds a WHERE clause to the type's
 * _SelectSQL. The paging overloads start from LucBuilding.ALL and differ only in how they add
 * sorting.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using System.Data.Sql;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD // This part is for storage mehtods
    {

        /// <summary>The select of LucBuilding (LucBuilding._SelectSQL) with the condition, if any.</summary>
        private static string LucBuildingSql(string where)
        {
            // The condition is checked before use. After the check, a null or empty where yields
            // _SelectSQL alone, with no WHERE keyword.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            string sql = new LucBuilding()._SelectSQL;
            return string.IsNullOrEmpty(where) ? sql : sql + " WHERE " + where;
        }

        public async static Task<List<LucBuilding>> LucBuilding()
        {
            SqlDataReader _SqlDataReader = await Utils.V(global::ErpWeb.Services.Models.LucBuilding.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LucBuilding(_SqlDataReader);
        }

        public async static Task<List<LucBuilding>> LucBuilding(int PK)
        {
            // PK is formatted with the invariant culture and joined to the text of
            // Tables.LucBuilding.EntryID with " = ". For example, PK 7 ends the condition with "=
            // 7".
            SqlDataReader _SqlDataReader = await Utils.V(LucBuildingSql(ErpWeb.Services.MyCode.Tables.LucBuilding.EntryID.ToString() + " = " + PK.ToString(CultureInfo.InvariantCulture)));
            return DTO.LucBuilding(_SqlDataReader);
        }

        public async static Task<List<LucBuilding>> LucBuilding(string SQLWhere)
        {
            // Only an empty string or text that parses as an int gets through, and a null argument
            // throws at ToLower. An accepted value is passed to LucBuildingSql unchanged.
            if (!(SQLWhere.ToLower() == "" || int.TryParse(SQLWhere, out int x))) throw new Exception("Invalid value");
            SqlDataReader _SqlDataReader = await Utils.V(LucBuildingSql(SQLWhere));
            return DTO.LucBuilding(_SqlDataReader);
        }

        public async static Task<List<LucBuilding>> LucBuilding(string SQLWhere, string SortFieldName, int SortOrder, int page, int PageSize)
        {
            if (!IsFilterCondition(SortFieldName)) throw new Exception("Invalid filter");
            // SortOrder is an int appended after the field name and a single space, following the
            // literal " ORDER BY ".
            SqlDataReader _SqlDataReader = await Utils.V(global::ErpWeb.Services.Models.LucBuilding.ALL(SQLWhere, page, PageSize) + " ORDER BY " + SortFieldName + " " + SortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.LucBuilding(_SqlDataReader);
        }

        public async static Task<List<LucBuilding>> LucBuilding(string SQLWhere, int page, int PageSize, string SortFieldName)
        {
            if (!IsFilterCondition(SortFieldName)) throw new Exception("Invalid filter");
            // Here SortFieldName is appended with no ORDER BY keyword and no spacing, so the
            // caller must pass the complete sort clause.
            SqlDataReader _SqlDataReader = await Utils.V(global::ErpWeb.Services.Models.LucBuilding.ALL(SQLWhere, page, PageSize) + SortFieldName);
            return DTO.LucBuilding(_SqlDataReader);
        }

        public async static Task<List<LucBuilding>> LucBuilding(string SQLWhere, int page, int PageSize)
        {
            SqlDataReader _SqlDataReader = await Utils.V(global::ErpWeb.Services.Models.LucBuilding.ALL(SQLWhere, page, PageSize));
            return DTO.LucBuilding(_SqlDataReader);
        }

    }
}
