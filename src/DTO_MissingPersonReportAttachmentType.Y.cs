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
	//MissingPersonReportAttachmentType
	//
	//------------------------------------------------------------

	public static partial class DTO
	{
		/// <summary>
		/// Async form. It awaits the reader and then maps each row.
		/// </summary>
		#if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
		public static async Task<List<MissingPersonReportAttachmentType>> MissingPersonReportAttachmentType(string sql)
		{
			return MissingPersonReportAttachmentType(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Synchronous form of the same mapping.
		/// </summary>
		public static List<MissingPersonReportAttachmentType> MissingPersonReportAttachmentType_X(string sql)
		{
			return MissingPersonReportAttachmentType(Utils.W(sql));
		}

		/// <summary>
		/// Null reader gives null and no rows gives an empty list. No SysRef column is read for
		/// this record.
		/// </summary>
		public static List<MissingPersonReportAttachmentType> MissingPersonReportAttachmentType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;

				var s = new List<MissingPersonReportAttachmentType>();
				while (rdr.Read())
				{
					var ba = new MissingPersonReportAttachmentType();

					ba.EntryID = GetDBInt32(rdr["EntryID"], 0);
					ba.MissingPersonReportAttachmentTypeName = GetDBString(rdr["MissingPersonReportAttachmentTypeName"], "");
					// The helper is given a fallback of false for IsRequired, so whatever value it
					// returns for a missing flag is treated as not required.
					ba.IsRequired = GetDBBool(rdr["IsRequired"], false);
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
