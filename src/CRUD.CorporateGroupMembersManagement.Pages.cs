/*
 * Provides three paged readers for CorporateGroupMembersManagement that start from the model's ALL
 * text for a Where value and page settings. The first returns that text's rows as they are. The
 * second adds AND FieldName = FieldValue once IsColumnName accepts the name, and the third appends
 * a suffix once IsFilterCondition accepts it. Each wraps the reader from Utils.V in a using block,
 * so the reader is disposed once DTO.CorporateGroupMembersManagement has built the list.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<CorporateGroupMembersManagement>> _CorporateGroupMembersManagement(string Where, int PageNumber, int PageSize)
        {
            using (SqlDataReader Reader =
                await Utils.V(ErpWeb.Services.Models.CorporateGroupMembersManagement.ALL(Where, PageNumber, PageSize)))
                return DTO.CorporateGroupMembersManagement(Reader);
        }
        public async static Task<List<CorporateGroupMembersManagement>> _CorporateGroupMembersManagement(string Where, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // FieldValue is an int formatted with the invariant culture, so the only caller text
            // spliced in is the checked column name.
            using (SqlDataReader Reader =
                await Utils.V(ErpWeb.Services.Models.CorporateGroupMembersManagement.ALL(Where, PageNumber, PageSize) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)))
                return DTO.CorporateGroupMembersManagement(Reader);
        }
        public async static Task<List<CorporateGroupMembersManagement>> _CorporateGroupMembersManagement(string Where, int PageNumber, int PageSize, string Suffix)
        {
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            using (SqlDataReader Reader =
                await Utils.V(ErpWeb.Services.Models.CorporateGroupMembersManagement.ALL(Where, PageNumber, PageSize) + Suffix))
                return DTO.CorporateGroupMembersManagement(Reader);
        }
    }
}
