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
		/// Awaits the reader and maps it; the mapper disposes the reader.
		/// </summary>
		#if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
		public static async Task<List<BankAccountSignatory>> BankAccountSignatory(string sql)
		{
			SqlDataReader rdr = await Utils.GetDataReaderAsync(sql);
			return BankAccountSignatory(rdr);
		}
		#endif

		/// <summary>
		/// Synchronous form reading through Utils.W.
		/// </summary>
		public static List<BankAccountSignatory> BankAccountSignatory_X(string sql)
		{
			return BankAccountSignatory(Utils.W(sql));
		}

		/// <summary>
		/// Maps rows to BankAccountSignatory; null reader gives null, no rows give an empty list.
		/// </summary>
		public static List<BankAccountSignatory> BankAccountSignatory(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr is null)
					return null;

				var s = new List<BankAccountSignatory>();
				while (rdr.Read())
				{
					// SignatoryClass is read as text and NULL becomes an empty string.
					// NoncorporateFK becomes 0 when NULL, not null.
					BankAccountSignatory ba = new BankAccountSignatory
					{
						EntryID = Utils.GetDBInt32(rdr[("EntryID")], 0),
						CustomerBankAccountFK = Utils.GetDBInt32(rdr[("CustomerBankAccountFK")], 0),
						SignatoryClass = Utils.GetDBString(rdr[("SignatoryClass")], ""),
						NoncorporateFK = Utils.GetDBInt32(rdr[("NoncorporateFK")], 0),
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
