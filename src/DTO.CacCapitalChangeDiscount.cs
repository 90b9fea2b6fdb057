/*
 * Builds CacCapitalChangeDiscount records from a SQL query, one record per row. The async and _X
 * entry points differ only in how they obtain the SqlDataReader, through Utils.V or Utils.W. The
 * reader overload fills twelve named columns, including DiscountPerShare, which is read as a
 * decimal with System.Decimal.Zero passed as the second argument.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		public static async System.Threading.Tasks.Task<List<CacCapitalChangeDiscount>> CacCapitalChangeDiscount(string sql)
		{
				// The reader overload reads every row before it returns. By the time this using
				// block ends, the returned list no longer depends on the open reader.
				using (SqlDataReader rdr = await Utils.V(sql))
				{
					return CacCapitalChangeDiscount(rdr);
				};
		}

    public static List<CacCapitalChangeDiscount> CacCapitalChangeDiscount_X(string sql)
    {
			return CacCapitalChangeDiscount(Utils.W(sql));
    }


    public static List<CacCapitalChangeDiscount> CacCapitalChangeDiscount(SqlDataReader rdr)
		{
				using (rdr)
				{
					if (rdr == null)
						return null;
					List<CacCapitalChangeDiscount> recs = new List<CacCapitalChangeDiscount>();
					while (rdr.Read())
					{
						CacCapitalChangeDiscount rec = new CacCapitalChangeDiscount
						{
									EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
									CacCapitalChangeFK = Utils.GetDBInt32(rdr["CacCapitalChangeFK"], 0),
									ValuationDate = Utils.GetDBDateTime(rdr["ValuationDate"]),
									DiscountPerShare = Utils.GetDBDecimal(rdr["DiscountPerShare"], System.Decimal.Zero),
									Notes = Utils.GetDBString(rdr["Notes"], ""),
									CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
									CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
									UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
									UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
									IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
									SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
									SysRef = Utils.GetDBString(rdr["SysRef"], ""),
						};
						recs.Add(rec);
					}
					return recs;
				}
		}
  }
}
