using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using System.Data.SqlClient;

using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	//------------------------------------------------------------
	//
	//MenuAssign
	//
	//------------------------------------------------------------

	public static partial class DTO
	{
		/// <summary>
		/// Awaits the reader, then maps rows in query order.
		/// </summary>
		#if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
		public static async Task<List<MenuAssign>> MenuAssign(string sql)
		{
			return MenuAssign(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Synchronous equivalent of the method above.
		/// </summary>
		public static List<MenuAssign> MenuAssign_X(string sql)
		{
			return MenuAssign(Utils.W(sql));
		}

		/// <summary>
		/// Null in gives null out, and no rows gives an empty list. The reader is disposed either
		/// way.
		/// </summary>
		public static List<MenuAssign> MenuAssign(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;

				var s = new List<MenuAssign>();
				while (rdr.Read())
				{
					var ba = new MenuAssign();

					ba.EntryID = GetDBInt32(rdr["EntryID"], 0);
					// The role key uses the non-nullable helper, while the menu key below stays
					// nullable.
					ba.ACLRoleFK = GetDBInt32(rdr["ACLRoleFK"], 0);
					ba.ObjectMenuFK = GetDBInt32Null(rdr["ObjectMenuFK"]);
					ba.Notes = GetDBString(rdr["Notes"], "");
					ba.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
					ba.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
					ba.SysRef = GetDBString(rdr["SysRef"], "");
					s.Add(ba);
				}

				return s;
			}
		}

	}
}
