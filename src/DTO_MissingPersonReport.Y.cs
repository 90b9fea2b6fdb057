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
	//MissingPersonReport
	//
	//------------------------------------------------------------

	public static partial class DTO
	{
		/// <summary>
		/// Async form. Every column mapped below must be present in the SQL.
		/// </summary>
		#if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
		public static async Task<List<MissingPersonReport>> MissingPersonReport(string sql)
		{
			return MissingPersonReport(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Synchronous form of the same query.
		/// </summary>
		public static List<MissingPersonReport> MissingPersonReport_X(string sql)
		{
			return MissingPersonReport(Utils.W(sql));
		}

		/// <summary>
		/// Null reader gives null and an empty result gives an empty list. The caller must
		/// distinguish the two.
		/// </summary>
		public static List<MissingPersonReport> MissingPersonReport(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;

				var s = new List<MissingPersonReport>();
				while (rdr.Read())
				{
					var ba = new MissingPersonReport();

					ba.EntryID = GetDBInt32(rdr["EntryID"], 0);
					ba.NonCorporateFK = GetDBInt32(rdr["NonCorporateFK"], 0);
					ba.ReportedBy = GetDBInt32(rdr["ReportedBy"], 0);
					ba.MissingDate = GetDBDateTime(rdr["MissingDate"]);
					// MissingLocation is read as an integer key, not as text.
					ba.MissingLocation = GetDBInt32(rdr["MissingLocation"], 0);
					ba.PoliceReportDate = GetDBDateTimeNull(rdr["PoliceReportDate"]);
					// FoundDate is nullable, so an open report keeps it null rather than taking a
					// fallback date.
					ba.FoundDate = GetDBDateTimeNull(rdr["FoundDate"]);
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
