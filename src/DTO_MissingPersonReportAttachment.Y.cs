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
	//MissingPersonReportAttachment
	//
	//------------------------------------------------------------

	public static partial class DTO
	{
		/// <summary>
		/// Async form. The query must include every attachment column read below.
		/// </summary>
		#if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
		public static async Task<List<MissingPersonReportAttachment>> MissingPersonReportAttachment(string sql)
		{
			return MissingPersonReportAttachment(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Synchronous form with identical mapping.
		/// </summary>
		public static List<MissingPersonReportAttachment> MissingPersonReportAttachment_X(string sql)
		{
			return MissingPersonReportAttachment(Utils.W(sql));
		}

		/// <summary>
		/// Null reader gives null and no rows gives an empty list. Disposal happens on every exit.
		/// </summary>
		public static List<MissingPersonReportAttachment> MissingPersonReportAttachment(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;

				var s = new List<MissingPersonReportAttachment>();
				while (rdr.Read())
				{
					var ba = new MissingPersonReportAttachment();

					ba.EntryID = GetDBInt32(rdr["EntryID"], 0);
					ba.MissingPersonReportFK = GetDBInt32(rdr["MissingPersonReportFK"], 0);
					ba.Filename = GetDBString(rdr["Filename"], "");
					// FileSize stays nullable, so an unknown size is kept apart from a zero-byte
					// file.
					ba.FileSize = GetDBInt32Null(rdr["FileSize"]);
					ba.MimeType = GetDBString(rdr["MimeType"], "");
					ba.Notes = GetDBString(rdr["Notes"], "");
					// Read as a nullable integer key, matching the EntryID of the attachment-type
					// records.
					ba.AttachmentType = GetDBInt32Null(rdr["AttachmentType"]);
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
