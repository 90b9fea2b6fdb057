/*
 * Reads CacCompanyLienDiscount rows from a SQL query into a list. Utils.V(sql) is awaited for the
 * async path, and Utils.W(sql) is used directly for the _X path. The reader overload maps twelve
 * named columns per row, with Discount read as a decimal, and disposes the reader afterwards.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		public static async System.Threading.Tasks.Task<List<CacCompanyLienDiscount>> CacCompanyLienDiscount(string sql)
		{
				using (SqlDataReader rdr = await Utils.V(sql))
				{
					return CacCompanyLienDiscount(rdr);
				};
		}

    public static List<CacCompanyLienDiscount> CacCompanyLienDiscount_X(string sql)
    {
			return CacCompanyLienDiscount(Utils.W(sql));
    }


    public static List<CacCompanyLienDiscount> CacCompanyLienDiscount(SqlDataReader rdr)
		{
				using (rdr)
				{
					if (rdr == null)
						return null;
					List<CacCompanyLienDiscount> recs = new List<CacCompanyLienDiscount>();
					// Records are appended in the order the reader returns rows, so any ordering
					// has to come from the sql text, such as an ORDER BY clause.
					while (rdr.Read())
					{
						CacCompanyLienDiscount rec = new CacCompanyLienDiscount
						{
									EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
									CacCompanyLienFK = Utils.GetDBInt32(rdr["CacCompanyLienFK"], 0),
									ValuationDate = Utils.GetDBDateTime(rdr["ValuationDate"]),
									Discount = Utils.GetDBDecimal(rdr["Discount"], System.Decimal.Zero),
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
