/*
 * Maps the result set of a SQL query onto CacCapitalAllotmentForfeiture records, one per row. The
 * async overload awaits Utils.V(sql) for a SqlDataReader, and the _X overload hands Utils.W(sql)
 * on without awaiting. Both reach the reader overload, which reads thirteen named columns into
 * each record and disposes the reader.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		public static async System.Threading.Tasks.Task<List<CacCapitalAllotmentForfeiture>> CacCapitalAllotmentForfeiture(string sql)
		{
				using (SqlDataReader rdr = await Utils.V(sql))
				{
					return CacCapitalAllotmentForfeiture(rdr);
				};
		}

    public static List<CacCapitalAllotmentForfeiture> CacCapitalAllotmentForfeiture_X(string sql)
    {
			return CacCapitalAllotmentForfeiture(Utils.W(sql));
    }


    public static List<CacCapitalAllotmentForfeiture> CacCapitalAllotmentForfeiture(SqlDataReader rdr)
		{
				using (rdr)
				{
					if (rdr == null)
						return null;
					List<CacCapitalAllotmentForfeiture> recs = new List<CacCapitalAllotmentForfeiture>();
					// Read moves forward one row per pass, so the reader can be walked only once.
					// Columns are looked up by name, so a column missing from the query makes the
					// SqlDataReader indexer throw IndexOutOfRangeException and no list is
					// returned.
					while (rdr.Read())
					{
						CacCapitalAllotmentForfeiture rec = new CacCapitalAllotmentForfeiture
						{
									EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
									CacCapitalAllotmentCallUpFK = Utils.GetDBInt32(rdr["CacCapitalAllotmentCallUpFK"], 0),
									DateSharesForfeited = Utils.GetDBDateTime(rdr["DateSharesForfeited"]),
									QuantityForfeited = Utils.GetDBInt32(rdr["QuantityForfeited"], 0),
									SharesForfeitureTypeFK = Utils.GetDBInt32(rdr["SharesForfeitureTypeFK"], 0),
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
