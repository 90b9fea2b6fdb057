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
	//MenuRole
	//
	//------------------------------------------------------------

	public static partial class DTO
	{
		/// <summary>
		/// Async form. The SQL must select every column read below.
		/// </summary>
		#if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
		public static async Task<List<MenuRole>> MenuRole(string sql)
		{
			return MenuRole(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Synchronous form with the same mapping.
		/// </summary>
		public static List<MenuRole> MenuRole_X(string sql)
		{
			return MenuRole(Utils.W(sql));
		}

		/// <summary>
		/// Null reader gives null and no rows gives an empty list. This record reads no SysRef
		/// column, so the query need not return one.
		/// </summary>
		public static List<MenuRole> MenuRole(SqlDataReader rdr)
		{
			// The reader is disposed when this block exits.
			using (rdr)
			{
				if (rdr == null) return null;

				var s = new List<MenuRole>();
				while (rdr.Read())
				{
					var ba = new MenuRole();

					ba.EntryID = GetDBInt32(rdr["EntryID"], 0);
					ba.MenuRoleName = GetDBString(rdr["MenuRoleName"], "");
					ba.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
					ba.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
					s.Add(ba);
				}

				return s;
			}
		}

	}
}
