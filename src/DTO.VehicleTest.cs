/*
 * Converts a SQL result into a list of VehicleTest objects. The awaited overload and the _X
 * overload both take SQL text, get a reader from Utils.V or Utils.W, and delegate to the reader
 * overload. There, rows are read one at a time until Read returns false, and the reader is then
 * disposed.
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
		public static async Task<List<VehicleTest>> VehicleTest(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return DTO.VehicleTest(rdr);
		}
		
		public static List<VehicleTest> VehicleTest_X(string sql)
		{
			return VehicleTest(Utils.W(sql));
		}
		
		public static List<VehicleTest> VehicleTest(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				
				List<VehicleTest> lst = new List<VehicleTest>();
				
				while (rdr.Read())
				{
					var m = new VehicleTest
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0),
						StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
						ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"]),
						TestNumber = Utils.GetDBString(rdr["TestNumber"], String.Empty),
						IssuedBy = Utils.GetDBInt32Null(rdr["IssuedBy"]),
						BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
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

				return lst;
			}
		}
	}
}
