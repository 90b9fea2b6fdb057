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
		/// Awaits the reader and maps it; the mapping overload disposes the reader.
		/// </summary>
		#if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
		public static async Task<List<BankName>> BankName(string sql)
		{
			SqlDataReader rdr = await Utils.GetDataReaderAsync(sql);
			return BankName(rdr);
		}
		#endif

		/// <summary>
		/// Synchronous form reading through Utils.W.
		/// </summary>
		public static List<BankName> BankName_X(string sql)
		{
			return BankName(Utils.W(sql));
		}

		/// <summary>
		/// Maps rows to BankName; null reader gives null, no rows give an empty list.
		/// </summary>
		public static List<BankName> BankName(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr is null)
					return null;

				var s = new List<BankName>();
				while (rdr.Read())
				{
					// BankFK becomes 0 when NULL, while AddressLocationFK and CustomerFK stay
					// null. All code columns fall back to empty strings.
					BankName ba = new BankName
					{
						EntryID = Utils.GetDBInt32(rdr[("EntryID")], 0),
						BankFK = Utils.GetDBInt32(rdr[("BankFK")], 0),
						BranchName = Utils.GetDBString(rdr[("BranchName")], ""),
						TerminalId = Utils.GetDBString(rdr[("TerminalId")], ""),
						SwiftCode = Utils.GetDBString(rdr[("SwiftCode")], ""),
						SortCode = Utils.GetDBString(rdr[("SortCode")], ""),
						BranchCode = Utils.GetDBString(rdr[("BranchCode")], ""),
						BIC = Utils.GetDBString(rdr[("BIC")], ""),
						AddressLocationFK = Utils.GetDBInt32Null(rdr[("AddressLocationFK")]),
						CustomerFK = Utils.GetDBInt32Null(rdr[("CustomerFK")]),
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
