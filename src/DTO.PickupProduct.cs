/*
 * Turns a SQL query's rows into PickupProduct records. Utils.V(sql) is awaited on the async path
 * and Utils.W(sql) is passed on the _X path, and both reach the reader overload. It reads ten
 * named columns per row, without SysRef, and disposes the reader.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		public static async System.Threading.Tasks.Task<List<PickupProduct>> PickupProduct(string sql)
		{
				using (SqlDataReader rdr = await Utils.V(sql))
				{
					return PickupProduct(rdr);
				};
		}

    public static List<PickupProduct> PickupProduct_X(string sql)
    {
			return PickupProduct(Utils.W(sql));
    }


    public static List<PickupProduct> PickupProduct(SqlDataReader rdr)
		{
				using (rdr)
				{
					if (rdr == null)
						return null;
					List<PickupProduct> recs = new List<PickupProduct>();
					// Every column named below must be present in the query's result set, or the
					// SqlDataReader indexer throws.
					while (rdr.Read())
					{
						PickupProduct rec = new PickupProduct
						{
									EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
									ProductName = Utils.GetDBString(rdr["ProductName"], ""),
									SKU = Utils.GetDBString(rdr["SKU"], ""),
									Description = Utils.GetDBString(rdr["Description"], ""),
									CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
									CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
									UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
									UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
									IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
									SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						};
						recs.Add(rec);
					}
					return recs;
				}
		}
  }
}
