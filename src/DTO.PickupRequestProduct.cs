/*
 * Fetches PickupRequestProduct records for a SQL query. The async overload awaits Utils.V(sql) and
 * passes the reader to the PickupRequestProduct overload that takes a reader, and the _X overload
 * passes Utils.W(sql) to that same overload.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		public static async System.Threading.Tasks.Task<List<PickupRequestProduct>> PickupRequestProduct(string sql)
		{
				using (SqlDataReader rdr = await Utils.V(sql))
				{
					return PickupRequestProduct(rdr);
				};
		}

    public static List<PickupRequestProduct> PickupRequestProduct_X(string sql)
    {
			return PickupRequestProduct(Utils.W(sql));
    }
  }
}
