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
	//MembershipNoncorporateBilling
	//
	//------------------------------------------------------------

	public static partial class DTO
	{
		/// <summary>
		/// Awaits the reader and then maps it. The query must select every column read in the
		/// mapper.
		/// </summary>
		#if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
		public static async Task<List<MembershipNoncorporateBilling>> MembershipNoncorporateBilling(string sql)
		{
			return MembershipNoncorporateBilling(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Synchronous form. It takes the same SQL and returns the same list shape.
		/// </summary>
		public static List<MembershipNoncorporateBilling> MembershipNoncorporateBilling_X(string sql)
		{
			return MembershipNoncorporateBilling(Utils.W(sql));
		}

		/// <summary>
		/// Returns null only for a null reader. A query with no rows gives an empty list.
		/// </summary>
		public static List<MembershipNoncorporateBilling> MembershipNoncorporateBilling(SqlDataReader rdr)
		{
			// The reader is disposed here on every path, including when a column read throws.
			using (rdr)
			{
				if (rdr == null) return null;

				var s = new List<MembershipNoncorporateBilling>();
				while (rdr.Read())
				{
					var ba = new MembershipNoncorporateBilling();

					ba.EntryID = GetDBInt32(rdr["EntryID"], 0);
					ba.MembershipNoncorporateFK = GetDBInt32(rdr["MembershipNoncorporateFK"], 0);
					// Whatever value reaches this field for a null amount is indistinguishable
					// from a real zero bill, because the field takes the helper result as is.
					ba.AmountDue = GetDBDecimal(rdr["AmountDue"], 0);
					ba.DueDate = GetDBDateTime(rdr["DueDate"]);
					ba.CurrencyFK = GetDBInt32Null(rdr["CurrencyFK"]);
					ba.BillDetailsFK = GetDBInt32Null(rdr["BillDetailsFK"]);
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
