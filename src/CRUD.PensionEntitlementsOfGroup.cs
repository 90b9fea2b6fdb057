// CRUD members that brought-in files call and no file held.
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// CRUD.PayrollItem-PensionEntitlement.cs (LoadPensionEntitlement): the entitlements of the record's pension group that are not deleted,
        /// from row start on, limit rows at most (all of them where both are null).
        /// </summary>
        public static async Task<List<PensionEntitlement>> GetPensionEntitlements(PensionEntitlement ent, int? start, int? limit)
        {
            string sql = "SELECT * FROM [PensionEntitlement] WHERE PensionGroupFK = @PensionGroupFK AND IsDeleted = 0 ORDER BY EntryID";
            var parameters = new List<SqlParameter> { new SqlParameter("@PensionGroupFK", ent.PensionGroupFK) };
            if (start.HasValue || limit.HasValue)
            {
                sql += " OFFSET @Start ROWS FETCH NEXT @Limit ROWS ONLY";
                parameters.Add(new SqlParameter("@Start", start ?? 0));
                parameters.Add(new SqlParameter("@Limit", limit ?? int.MaxValue));
            }
            using (SqlDataReader dr = await Utils.V(sql, parameters.ToArray()))
                return DTO.PensionEntitlement(dr);
        }
    }
}
