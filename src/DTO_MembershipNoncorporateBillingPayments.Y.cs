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
	//MembershipNoncorporateBillingPayments
	//
	//------------------------------------------------------------

	public static partial class DTO
	{
		/// <summary>
		/// Awaited variant. Every payment column below must appear in the SQL or mapping throws.
		/// </summary>
		#if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
		public static async Task<List<MembershipNoncorporateBillingPayments>> MembershipNoncorporateBillingPayments(string sql)
		{
			return MembershipNoncorporateBillingPayments(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking variant of the same mapping.
		/// </summary>
		public static List<MembershipNoncorporateBillingPayments> MembershipNoncorporateBillingPayments_X(string sql)
		{
			return MembershipNoncorporateBillingPayments(Utils.W(sql));
		}

		/// <summary>
		/// A null reader gives null and a reader with no rows gives an empty list. Callers must
		/// check for null before enumerating.
		/// </summary>
		public static List<MembershipNoncorporateBillingPayments> MembershipNoncorporateBillingPayments(SqlDataReader rdr)
		{
			// Disposing here closes the reader once mapping finishes.
			using (rdr)
			{
				if (rdr == null) return null;

				var s = new List<MembershipNoncorporateBillingPayments>();
				while (rdr.Read())
				{
					var ba = new MembershipNoncorporateBillingPayments();

					ba.EntryID = GetDBInt32(rdr["EntryID"], 0);
					ba.MembershipNoncorporateBillingFK = GetDBInt32(rdr["MembershipNoncorporateBillingFK"], 0);
					ba.TransDate = GetDBDateTime(rdr["TransDate"]);
					ba.ValueDate = GetDBDateTimeNull(rdr["ValueDate"]);
					// Unlike CurrencyFK and PaidBy, this is read through a non-nullable helper, so
					// no null can come out of it.
					ba.BankAccountFK = GetDBInt32(rdr["BankAccountFK"], 0);
					// The helper's fallback is passed as zero, so a zero amount cannot be told
					// apart from a real zero payment.
					ba.Amount = GetDBDecimal(rdr["Amount"], 0);
					ba.PaymentRef = GetDBString(rdr["PaymentRef"], "");
					ba.ReceiptRef = GetDBString(rdr["ReceiptRef"], "");
					ba.CurrencyFK = GetDBInt32Null(rdr["CurrencyFK"]);
					ba.PaidBy = GetDBInt32Null(rdr["PaidBy"]);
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
