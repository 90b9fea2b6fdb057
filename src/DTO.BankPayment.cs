using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Awaits the reader and passes it to the BankPayment mapping overload.
		/// </summary>
		#if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
		public static async Task<List<BankPayment>> BankPayment(string sql)
		{
			SqlDataReader rdr = await Utils.GetDataReaderAsync(sql);
			return BankPayment(rdr);
		}
		#endif

		/// <summary>
		/// Synchronous form, getting its reader from Utils.W.
		/// </summary>
		public static List<BankPayment> BankPayment_X(string sql)
		{
			return BankPayment(Utils.W(sql));
		}
	}
}
