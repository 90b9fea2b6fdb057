using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		//Load Operations
				#if REPEAT // built in DTO.BankTransactionBeneficiary-WsSterlingCustomerDetail.cs
				public static async Task<List<WsSynenexBvn>> WsSynenexBvn(string sql)
		{
			// Awaits the reader and hands it to the WsSynenexBvn reader overload.
			return WsSynenexBvn(await SqlHelper.W(sql));
		}
				#endif

		//TryParseX Operations
		public static List<WsSynenexBvn> WsSynenexBvn_X(string sql)
		{
			// Synchronous variant reading through Utils.W.
			return WsSynenexBvn(Utils.W(sql));
		}

	}
}
