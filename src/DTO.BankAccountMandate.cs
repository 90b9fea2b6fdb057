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
		/// Awaits the reader, then hands it to the mapping overload, which owns and disposes it.
		/// </summary>
		#if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
		public static async Task<List<BankAccountMandate>> BankAccountMandate(string sql)
		{
			SqlDataReader rdr = await Utils.GetDataReaderAsync(sql);
			return BankAccountMandate(rdr);
		}
		#endif

		/// <summary>
		/// Synchronous form; the reader from Utils.W is disposed by the mapper.
		/// </summary>
		public static List<BankAccountMandate> BankAccountMandate_X(string sql)
		{
			return BankAccountMandate(Utils.W(sql));
		}

		/// <summary>
		/// Maps rows to BankAccountMandate; null reader gives null, no rows give an empty list.
		/// </summary>
		public static List<BankAccountMandate> BankAccountMandate(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr is null)
					return null;

				var s = new List<BankAccountMandate>();
				while (rdr.Read())
				{
					// The period flags are read independently, so a row may carry several of them
					// set, or none. A NULL MaxAmount becomes 0.
					BankAccountMandate ba = new BankAccountMandate
					{
						EntryID = Utils.GetDBInt32(rdr[("EntryID")], 0),
						CustomerBankAccountFK = Utils.GetDBInt32(rdr[("CustomerBankAccountFK")], 0),
						MaxAmount = Utils.GetDBDecimal(rdr[("MaxAmount")], 0),
						IsPerTransaction = Utils.GetDBBool(rdr[("IsPerTransaction")], false),
						IsPerDay = Utils.GetDBBool(rdr[("IsPerDay")], false),
						IsPerWeek = Utils.GetDBBool(rdr[("IsPerWeek")], false),
						IsPerMonth = Utils.GetDBBool(rdr[("IsPerMonth")], false),
						IsPerYear = Utils.GetDBBool(rdr[("IsPerYear")], false),
						CreatedBy = Utils.GetDBInt32Null(rdr[("CreatedBy")]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[("CreatedOn")]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[("UpdatedBy")]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[("UpdatedOn")]),
						IsDeleted = Utils.GetDBBool(rdr[("IsDeleted")], false),
						SysRowVersion = Utils.GetDBInt64(rdr[("SysRowVersion")], 0),
						SysRef = Utils.GetDBString(rdr[("SysRef")], ""),
					};
					s.Add(ba);
				}
				return s;
			}
		}
	}
}
