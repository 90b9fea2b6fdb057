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
		public static async Task<List<WsZbGetStatement>> WsZbGetStatement(string sql)
		{
			// Awaits the reader and maps the statement request rows.
			return WsZbGetStatement(await SqlHelper.W(sql));
		}
		#endif

		//TryParseX Operations
		public static List<WsZbGetStatement> WsZbGetStatement_X(string sql)
		{
			// Synchronous variant using Utils.W.
			return WsZbGetStatement(Utils.W(sql));
		}

		//GetRecordsList
		public static List<WsZbGetStatement> WsZbGetStatement(SqlDataReader rdr)
		{
			// The reader is closed when mapping ends.
			using (rdr)
			{
				if (rdr == null)
				{
					// Callers must handle null separately from an empty list.
					return null; // No records were found.
				}

				List<WsZbGetStatement> list = new List<WsZbGetStatement>();
				while (rdr.Read())
				{
					// Both transaction date bounds and RequestDate use the non-nullable date
					// reader. CustomerBankAccountFK falls back to 0 when the column is NULL.
					WsZbGetStatement entity = new WsZbGetStatement
					{
						EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
						WsZbApiFK = Utils.GetDBInt32(rdr[Constants._WsZbApiFK], 0),
						BatchId = Utils.GetDBString(rdr[Constants._BatchId], ""),
						AccountNumber = Utils.GetDBString(rdr[Constants._AccountNumber], ""),
						CustomerID = Utils.GetDBString(rdr[Constants._CustomerID], ""),
						Username = Utils.GetDBString(rdr[Constants._Username], ""),
						Password = Utils.GetDBString(rdr[Constants._Password], ""),
						fromTransactionDate = Utils.GetDBDateTime(rdr[Constants._fromTransactionDate]),
						toTransactionDate = Utils.GetDBDateTime(rdr[Constants._toTransactionDate]),
						RequestDate = Utils.GetDBDateTime(rdr[Constants._RequestDate]),
						ResponseCode = Utils.GetDBString(rdr[Constants._ResponseCode], ""),
						ResponseDesc = Utils.GetDBString(rdr[Constants._ResponseDesc], ""),
						CustomerBankAccountFK = Utils.GetDBInt32(rdr[Constants._CustomerBankAccountFK], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr[Constants._CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[Constants._CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[Constants._UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[Constants._UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[Constants._IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[Constants._SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[Constants._SysRef], ""),
						DateConfirmed = Utils.GetDBDateTimeNull(rdr[Constants._DateConfirmed]),
						CustomerMandateFK = Utils.GetDBInt32Null(rdr[Constants._CustomerMandateFK]),
						IppFundingAccountFK = Utils.GetDBInt32Null(rdr[Constants._IppFundingAccountFK]),
						
					};
					// Rows are kept in the order returned by the query.
					list.Add(entity);
				}
				return list;
			}
		}
	}
}
