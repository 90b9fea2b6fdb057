/*
 * Reads SharesForfeitureType rows from a SQL query into a list. The async (Utils.V) and _X
 * (Utils.W) overloads both delegate to the reader overload. That overload maps eight named columns
 * per row, with no SysRef, and disposes the reader when the rows run out.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		public static async System.Threading.Tasks.Task<List<SharesForfeitureType>> SharesForfeitureType(string sql)
		{
				using (SqlDataReader rdr = await Utils.V(sql))
				{
					return SharesForfeitureType(rdr);
				};
		}

    public static List<SharesForfeitureType> SharesForfeitureType_X(string sql)
    {
			return SharesForfeitureType(Utils.W(sql));
    }


    public static List<SharesForfeitureType> SharesForfeitureType(SqlDataReader rdr)
		{
				using (rdr)
				{
					// A null reader returns null, while a reader with zero rows returns an empty
					// list. Callers need to tell these two results apart.
					if (rdr == null)
						return null;
					List<SharesForfeitureType> recs = new List<SharesForfeitureType>();
					while (rdr.Read())
					{
						SharesForfeitureType rec = new SharesForfeitureType
						{
									EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
									SharesForfeitureTypeName = Utils.GetDBString(rdr["SharesForfeitureTypeName"], ""),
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
