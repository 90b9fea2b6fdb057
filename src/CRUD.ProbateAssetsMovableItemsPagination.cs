// CRUD members that brought-in CRUD files call in forms no file held; each names its caller.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The ProbateAssetsMovableItems rows of this id, ordered by orderColumn in direction ("asc" or "desc"); a page
        /// size of 0 gives every row, else page pageNo of that size (Get of CRUD.ProbateAssetsLifeInsurancePolicyDistribution-ProbateAssetsMovableItems.cs: Pagination(id, 0, 0, "asc", "EntryID")).
        /// </summary>
        public static async Task<List<ProbateAssetsMovableItems>> Pagination(string id, int pageNo, int pageSize, string direction, string orderColumn)
        {
            if (String.IsNullOrEmpty(orderColumn) || char.IsDigit(orderColumn[0]) || !orderColumn.All(ch => char.IsLetterOrDigit(ch) || ch == '_'))
                throw new ArgumentException("Invalid column name", nameof(orderColumn));
            string sql = "SELECT * FROM tbProbateAssetsMovableItems WHERE EntryID = @EntryID ORDER BY [" + orderColumn + "]"
                + (String.Equals(direction, "desc", StringComparison.OrdinalIgnoreCase) ? " DESC" : " ASC");
            var parameters = new List<SqlParameter> { new SqlParameter("@EntryID", int.Parse(id)) };
            if (pageSize > 0)
            {
                sql += " OFFSET @Skip ROWS FETCH NEXT @Take ROWS ONLY";
                parameters.Add(new SqlParameter("@Skip", Math.Max(pageNo - 1, 0) * pageSize));
                parameters.Add(new SqlParameter("@Take", pageSize));
            }
            return DTO.ProbateAssetsMovableItems(await Utils.V(sql, parameters.ToArray()));
        }
    }
}
