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
	//MissingVehicleReport
	//
	//------------------------------------------------------------

	public static partial class DTO
	{
		/// <summary>
		/// Async form. The SQL must select every column mapped below.
		/// </summary>
		#if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
		public static async Task<List<MissingVehicleReport>> MissingVehicleReport(string sql)
		{
			return MissingVehicleReport(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking form with the same mapping.
		/// </summary>
		public static List<MissingVehicleReport> MissingVehicleReport_X(string sql)
		{
			return MissingVehicleReport(Utils.W(sql));
		}

		/// <summary>
		/// Null reader gives null and no rows gives an empty list. The reader is disposed on every
		/// path.
		/// </summary>
		public static List<MissingVehicleReport> MissingVehicleReport(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;

				var s = new List<MissingVehicleReport>();
				while (rdr.Read())
				{
					var ba = new MissingVehicleReport();

					ba.EntryID = GetDBInt32(rdr["EntryID"], 0);
					ba.VehicleFK = GetDBInt32(rdr["VehicleFK"], 0);
					ba.ReportedBy = GetDBInt32(rdr["ReportedBy"], 0);
					ba.MissingDate = GetDBDateTime(rdr["MissingDate"]);
					ba.MissingLocation = GetDBInt32(rdr["MissingLocation"], 0);
					ba.PoliceReportDate = GetDBDateTimeNull(rdr["PoliceReportDate"]);
					// RecoveryDate stays nullable, so a vehicle not yet recovered has no date.
					ba.RecoveryDate = GetDBDateTimeNull(rdr["RecoveryDate"]);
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
