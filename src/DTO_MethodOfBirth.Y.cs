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
	//MethodOfBirth
	//
	//------------------------------------------------------------

	public static partial class DTO
	{
		/// <summary>
		/// Async form. It awaits the reader before mapping.
		/// </summary>
		#if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
		public static async Task<List<MethodOfBirth>> MethodOfBirth(string sql)
		{
			return MethodOfBirth(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking form of the same call.
		/// </summary>
		public static List<MethodOfBirth> MethodOfBirth_X(string sql)
		{
			return MethodOfBirth(Utils.W(sql));
		}

		/// <summary>
		/// Null reader gives null and zero rows gives an empty list. Unlike most records here, no
		/// SysRef is read, so selecting it is optional.
		/// </summary>
		public static List<MethodOfBirth> MethodOfBirth(SqlDataReader rdr)
		{
			// The reader is always disposed, even if a column lookup throws.
			using (rdr)
			{
				if (rdr == null) return null;

				var s = new List<MethodOfBirth>();
				while (rdr.Read())
				{
					var ba = new MethodOfBirth();

					ba.EntryID = GetDBInt32(rdr["EntryID"], 0);
					ba.MethodOfBirthName = GetDBString(rdr["MethodOfBirthName"], "");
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
