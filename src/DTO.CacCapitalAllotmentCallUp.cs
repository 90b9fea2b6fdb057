/*
 * Turns the rows of a SQL query into a list of CacCapitalAllotmentCallUp records. Both string
 * overloads end in the reader overload: the async one awaits Utils.V(sql) for a SqlDataReader, and
 * the _X one passes Utils.W(sql) straight to it. The reader overload walks the rows once, fills
 * eleven named columns per record and disposes the reader when it finishes.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		public static async System.Threading.Tasks.Task<List<CacCapitalAllotmentCallUp>> CacCapitalAllotmentCallUp(string sql)
		{
				using (SqlDataReader rdr = await Utils.V(sql))
				{
					return CacCapitalAllotmentCallUp(rdr);
				};
		}

    public static List<CacCapitalAllotmentCallUp> CacCapitalAllotmentCallUp_X(string sql)
    {
			return CacCapitalAllotmentCallUp(Utils.W(sql));
    }


    public static List<CacCapitalAllotmentCallUp> CacCapitalAllotmentCallUp(SqlDataReader rdr)
		{
				using (rdr)
				{
					// A using block accepts a null reader and simply skips disposal, so this check
					// can sit inside it. A null reader yields null, while a reader with no rows
					// yields an empty list, and callers must handle both.
					if (rdr == null)
						return null;
					List<CacCapitalAllotmentCallUp> recs = new List<CacCapitalAllotmentCallUp>();
					while (rdr.Read())
					{
						CacCapitalAllotmentCallUp rec = new CacCapitalAllotmentCallUp
						{
									EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
									CacCapitalAllotmentFK = Utils.GetDBInt32(rdr["CacCapitalAllotmentFK"], 0),
									DateCalledUp = Utils.GetDBDateTime(rdr["DateCalledUp"]),
									QuantityCalledUp = Utils.GetDBInt32(rdr["QuantityCalledUp"], 0),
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
