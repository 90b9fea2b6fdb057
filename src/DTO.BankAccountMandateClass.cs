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
		/// Awaits the reader and maps it; disposal happens inside the mapping overload.
		/// </summary>
		#if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
		public static async Task<List<BankAccountMandateClass>> BankAccountMandateClass(string sql)
		{
			SqlDataReader rdr = await Utils.GetDataReaderAsync(sql);
			return BankAccountMandateClass(rdr);
		}
		#endif

		/// <summary>
		/// Synchronous form reading through Utils.W.
		/// </summary>
		public static List<BankAccountMandateClass> BankAccountMandateClass_X(string sql)
		{
			return BankAccountMandateClass(Utils.W(sql));
		}

		/// <summary>
		/// Maps rows to BankAccountMandateClass; null reader gives null, no rows give an empty
		/// list.
		/// </summary>
		public static List<BankAccountMandateClass> BankAccountMandateClass(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr is null)
					return null;

				var s = new List<BankAccountMandateClass>();
				while (rdr.Read())
				{
					// SignatoryCount is read as a byte, so it holds values 0 to 255; NULL becomes
					// 0.
					BankAccountMandateClass ba = new BankAccountMandateClass
					{
						EntryID = Utils.GetDBInt32(rdr[("EntryID")], 0),
						BankAccountMandateFK = Utils.GetDBInt32(rdr[("BankAccountMandateFK")], 0),
						SignatoryClass = Utils.GetDBString(rdr[("SignatoryClass")], ""),
						SignatoryCount = Utils.GetDBByte(rdr[("SignatoryCount")], 0),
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
