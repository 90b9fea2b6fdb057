/*
 * Reads a SQL result into TrafficViolationCharge objects, one per row. There are two string
 * overloads, one awaited and one synchronous _X form. Each gets a reader through Utils.V or
 * Utils.W and passes it on to the reader overload, which owns and disposes it.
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
		public static async Task<List<TrafficViolationCharge>> TrafficViolationCharge(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return DTO.TrafficViolationCharge(rdr);
		}
		
		public static List<TrafficViolationCharge> TrafficViolationCharge_X(string sql)
		{
			return TrafficViolationCharge(Utils.W(sql));
		}
		
		public static List<TrafficViolationCharge> TrafficViolationCharge(SqlDataReader rdr)
		{
			using (rdr)
			{
				// Returning from inside the using block still ends it, and because the resource is
				// null, Dispose is skipped without error.
				if (rdr == null)
					return null;
				
				List<TrafficViolationCharge> lst = new List<TrafficViolationCharge>();
				
				while (rdr.Read())
				{
					var m = new TrafficViolationCharge
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ViolationTypeFK = Utils.GetDBInt32(rdr["ViolationTypeFK"], 0),
						BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"], 0),
						PenaltyAmount = Utils.GetDBDecimal(rdr["PenaltyAmount"], decimal.Zero),
						CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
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
