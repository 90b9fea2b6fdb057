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
		/// <summary>
		/// Async load; the reader overload owns and disposes the reader.
		/// </summary>
		#if REPEAT // built in DTO.PayHistoryRemitted-TaxFilingPaymentsDetails.cs
		public static async Task<List<SupportActions>> SupportActions(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return DTO.SupportActions(rdr);
		}
		#endif
		
		/// <summary>
		/// Synchronous load through Utils.W.
		/// </summary>
		public static List<SupportActions> SupportActions_X(string sql)
		{
			return SupportActions(Utils.W(sql));
		}
		
		public static List<SupportActions> SupportActions(SqlDataReader rdr)
		{
			using (rdr)
			{
				// Null reader gives null; an empty result gives an empty list.
				if (rdr == null)
					return null;
				
				List<SupportActions> lst = new List<SupportActions>();
				
				while (rdr.Read())
				{
					// The two change-request keys stay nullable because an action may link to
					// neither. A null IsResolvedCompletely reads as false, so the action counts as
					// unresolved.
					var m = new SupportActions
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						SupportFK = Utils.GetDBInt32(rdr["SupportFK"], 0),
						ActionTaken = Utils.GetDBString(rdr["ActionTaken"], String.Empty),
						DataChangeRequestFK = Utils.GetDBInt32Null(rdr["DataChangeRequestFK"]),
						SqlChangeRequestFK = Utils.GetDBInt32Null(rdr["SqlChangeRequestFK"]),
						IsResolvedCompletely = Utils.GetDBBool(rdr["IsResolvedCompletely"], false),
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
