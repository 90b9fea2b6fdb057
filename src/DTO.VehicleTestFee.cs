/*
 * Provides the entry points that turn SQL text into a list of VehicleTestFee objects, either
 * awaited or synchronous (_X), using a reader from Utils.V or Utils.W.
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
		public static async Task<List<VehicleTestFee>> VehicleTestFee(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return DTO.VehicleTestFee(rdr);
		}
		
		public static List<VehicleTestFee> VehicleTestFee_X(string sql)
		{
			return VehicleTestFee(Utils.W(sql));
		}
	}
}
