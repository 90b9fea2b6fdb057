/*
 * Loads VehicleTestAttachment objects from a SQL result, one per row. Callers pick the awaited
 * overload or the synchronous _X overload. Each hands the reader it gets from Utils.V or Utils.W
 * to the reader overload, which builds the list and disposes the reader.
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
		public static async Task<List<VehicleTestAttachment>> VehicleTestAttachment(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return DTO.VehicleTestAttachment(rdr);
		}
		
		public static List<VehicleTestAttachment> VehicleTestAttachment_X(string sql)
		{
			return VehicleTestAttachment(Utils.W(sql));
		}
		
		public static List<VehicleTestAttachment> VehicleTestAttachment(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				
				List<VehicleTestAttachment> lst = new List<VehicleTestAttachment>();
				
				while (rdr.Read())
				{
					var m = new VehicleTestAttachment
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						VehicleTestFK = Utils.GetDBInt32(rdr["VehicleTestFK"], 0),
						Filename = Utils.GetDBString(rdr["Filename"], String.Empty),
						FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
						MimeType = Utils.GetDBString(rdr["MimeType"], String.Empty),
						Notes = Utils.GetDBString(rdr["Notes"], String.Empty),
						AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						SysRef = Utils.GetDBString(rdr["SysRef"], String.Empty)
					};

					lst.Add(m);
				}

				// Only the first result set is consumed, because NextResult is never called, so
				// any further sets the SQL returns are not read.
				return lst;
			}
		}
	}
}
