/*
 * Turns BankAccountBalance rows from SQL Server into a list of objects. The async entry point
 * awaits Utils.GetDataReaderAsync, and the synchronous one takes its reader from Utils.W. Both
 * pass the reader to the reader overload, which does all the column mapping and disposes the
 * reader.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		public static async Task<List<BankAccountBalance>> BankAccountBalance(string sql)
		{
			SqlDataReader rdr = await Utils.GetDataReaderAsync(sql);
			// No using block is needed here, because the overload below disposes the reader. It
			// also returns null if the reader is null.
			return BankAccountBalance(rdr);
		}

		public static List<BankAccountBalance> BankAccountBalance_X(string sql)
		{
			return BankAccountBalance(Utils.W(sql));
		}

		public static List<BankAccountBalance> BankAccountBalance(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr is null)
					return null;

				var s = new List<BankAccountBalance>();
				while (rdr.Read())
				{
					// Columns are read by name, so the indexer throws if any are missing from the
					// query. TransDate uses GetDBDateTime, not the nullable helper used for
					// CreatedOn and UpdatedOn.
					BankAccountBalance ba = new BankAccountBalance
					{
						EntryID = Utils.GetDBInt32(rdr[("EntryID")], 0),
						CustomerBankAccountFK = Utils.GetDBInt32(rdr[("CustomerBankAccountFK")], 0),
						TransDate = Utils.GetDBDateTime(rdr[("TransDate")]),
						DrTotalBankBalance = Utils.GetDBDecimalNull(rdr[("DrTotalBankBalance")], 0),
						CrTotalBankBalance = Utils.GetDBDecimalNull(rdr[("CrTotalBankBalance")], 0),
						DrAvailBankBalance = Utils.GetDBDecimalNull(rdr[("DrAvailBankBalance")], 0),
						Notes = Utils.GetDBString(rdr[("Notes")], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[("CreatedBy")]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[("CreatedOn")]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[("UpdatedBy")]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[("UpdatedOn")]),
						IsDeleted = Utils.GetDBBool(rdr[("IsDeleted")], false),
						SysRowVersion = Utils.GetDBInt64(rdr[("SysRowVersion")], 0),
						SysRef = Utils.GetDBString(rdr[("SysRef")], ""),
						CrAvailBankBalance = Utils.GetDBDecimalNull(rdr[("CrAvailBankBalance")], 0),
						DrSystemBalance = Utils.GetDBDecimalNull(rdr[("DrSystemBalance")], 0),
						CrSystemBalance = Utils.GetDBDecimalNull(rdr[("CrSystemBalance")], 0),
					};
					s.Add(ba);
				}
				return s;
			}
		}
	}
}
