/*
 * Maps each row of a SQL Server result set to a BankAccount, matching columns by name, and returns
 * the rows as a list in reader order. The method takes ownership of the reader and disposes it
 * when it returns or throws, so callers must not use the reader afterwards.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		public static List<BankAccount> BankAccount(SqlDataReader rdr)
		{
			// A using statement allows a null reference, so the null check can sit inside it: a
			// null reader gives null, and a reader with no rows gives an empty list.
			using (rdr)
			{
				if (rdr is null)
					return null;

				var s = new List<BankAccount>();
				while (rdr.Read())
				{
					// Each column is looked up by name, so the reader's indexer throws if the
					// query leaves any of these columns out. Helpers with a second argument get 0,
					// an empty string or false; the ...Null helpers get only the value.
					BankAccount ba = new BankAccount
					{
						EntryID = Utils.GetDBInt32(rdr[("EntryID")], 0),
						AccountName = Utils.GetDBString(rdr[("AccountName")], ""),
						BankNameFK = Utils.GetDBInt32(rdr[("BankNameFK")], 0),
						AccountNumber = Utils.GetDBString(rdr[("AccountNumber")], ""),
						IBAN = Utils.GetDBString(rdr[("IBAN")], ""),
						CurrencyFK = Utils.GetDBInt32(rdr[("CurrencyFK")], 0),
						DateOpened = Utils.GetDBDateTimeNull(rdr[("DateOpened")]),
						DateClosed = Utils.GetDBDateTimeNull(rdr[("DateClosed")]),
						Mandate = Utils.GetDBString(rdr[("Mandate")], ""),
						IsLoanAccount = Utils.GetDBBool(rdr[("IsLoanAccount")], false),
						IsCurrentAccount = Utils.GetDBBool(rdr[("IsCurrentAccount")], false),
						IsDepositAccount = Utils.GetDBBool(rdr[("IsDepositAccount")], false),
						IsActive = Utils.GetDBBool(rdr[("IsActive")], false),
						AccountChartFK = Utils.GetDBInt32(rdr[("AccountChartFK")], 0),
						BVN = Utils.GetDBString(rdr[("BVN")], ""),
						AccountID = Utils.GetDBString(rdr[("AccountID")], ""),
						DepartmentFK = Utils.GetDBInt32Null(rdr[("DepartmentFK")]),
						Notes = Utils.GetDBString(rdr[("Notes")], ""),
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
