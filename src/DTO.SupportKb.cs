/*
 * Maps each row of a SQL result to a SupportKb object and returns them as a list. The async and _X
 * string overloads get a reader from Utils.V or Utils.W and hand it to the reader overload, which
 * disposes it once every row is read.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		public static async Task<List<SupportKb>> SupportKb(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return DTO.SupportKb(rdr);
		}
		
		public static List<SupportKb> SupportKb_X(string sql)
		{
			return SupportKb(Utils.W(sql));
		}
		
		public static List<SupportKb> SupportKb(SqlDataReader rdr)
		{
			using (rdr)
			{
				// A null reader yields null, while a reader with no rows yields an empty list, so
				// callers must tell these two cases apart.
				if (rdr == null)
					return null;
				
				List<SupportKb> lst = new List<SupportKb>();
				
				while (rdr.Read())
				{
					var m = new SupportKb
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ErrorMessage = Utils.GetDBString(rdr["ErrorMessage"], String.Empty),
						ErrorMessageDetail = Utils.GetDBString(rdr["ErrorMessageDetail"], String.Empty),
						Resolution = Utils.GetDBString(rdr["Resolution"], String.Empty),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
					};

					lst.Add(m);
				}

				return lst;
			}
		}
	}
}
