/*
 * Maps the rows of a SQL query onto IceCheckDate records, one per row. The async overload awaits
 * Utils.V(sql) and the _X overload passes Utils.W(sql), and both end in the reader overload. That
 * overload reads sixteen named columns and disposes the reader once the loop ends.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		public static async System.Threading.Tasks.Task<List<IceCheckDate>> IceCheckDate(string sql)
		{
				using (SqlDataReader rdr = await Utils.V(sql))
				{
					return IceCheckDate(rdr);
				};
		}

    public static List<IceCheckDate> IceCheckDate_X(string sql)
    {
			return IceCheckDate(Utils.W(sql));
    }


    public static List<IceCheckDate> IceCheckDate(SqlDataReader rdr)
		{
				using (rdr)
				{
					if (rdr == null)
						return null;
					List<IceCheckDate> recs = new List<IceCheckDate>();
					while (rdr.Read())
					{
						// CurrentPaymentDate and NewPaymentDate use the non-nullable DateTime
						// helper. The reviewed, approved, created and updated stamps use the
						// nullable DateTime and Int32 helpers, so they can come back empty
						// independently of the two payment dates.
						IceCheckDate rec = new IceCheckDate
						{
									EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
									IceCheckFK = Utils.GetDBInt32(rdr["IceCheckFK"], 0),
									CurrentPaymentDate = Utils.GetDBDateTime(rdr["CurrentPaymentDate"]),
									NewPaymentDate = Utils.GetDBDateTime(rdr["NewPaymentDate"]),
									Notes = Utils.GetDBInt32Null(rdr["Notes"]),
									ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
									ReviewedOn = Utils.GetDBDateTimeNull(rdr["ReviewedOn"]),
									ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
									ApprovedOn = Utils.GetDBDateTimeNull(rdr["ApprovedOn"]),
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
