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
	//MissingVehicleReportAttachment
	//
	//------------------------------------------------------------

	public static partial class DTO
	{
		/// <summary>
		/// Awaits the reader and passes it to a reader-based mapper for this record type.
		/// </summary>
		#if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
		public static async Task<List<MissingVehicleReportAttachment>> MissingVehicleReportAttachment(string sql)
		{
			return MissingVehicleReportAttachment(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Synchronous form passing the result to that same mapper.
		/// </summary>
		public static List<MissingVehicleReportAttachment> MissingVehicleReportAttachment_X(string sql)
		{
			return MissingVehicleReportAttachment(Utils.W(sql));
		}

	}
}
