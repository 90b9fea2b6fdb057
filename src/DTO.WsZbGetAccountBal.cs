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
		public static async Task<List<WsZbGetAccountBal>> WsZbGetAccountBal(string sql)
		{
			// Awaits the reader from SqlHelper.W and maps it; an empty result gives an empty list.
			return WsZbGetAccountBal(await SqlHelper.W(sql));
		}
		#endif

		//TryParseX Operations
		public static List<WsZbGetAccountBal> WsZbGetAccountBal_X(string sql)
		{
			// Synchronous loader reading through Utils.W.
			return WsZbGetAccountBal(Utils.W(sql));
		}

		//GetRecordsList
		public static List<WsZbGetAccountBal> WsZbGetAccountBal(SqlDataReader rdr)
		{
			// Disposes the reader once all rows are read.
			using (rdr)
			{
				if (rdr == null)
				{
					// Null is returned only when no reader was supplied.
					return null; // No records were found.
				}

				List<WsZbGetAccountBal> list = new List<WsZbGetAccountBal>();
				while (rdr.Read())
				{
					// Balance columns are read with 0M as the fallback for NULL. RequestDate and
					// SenderFK use non-nullable readers, whereas the audit and confirmation fields
					// stay nullable.
					WsZbGetAccountBal entity = new WsZbGetAccountBal
					{
						EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
						WsZbApiFK = Utils.GetDBInt32(rdr[Constants._WsZbApiFK], 0),
						BatchId = Utils.GetDBString(rdr[Constants._BatchId], ""),
						AccountNumber = Utils.GetDBString(rdr[Constants._AccountNumber], ""),
						CustomerID = Utils.GetDBString(rdr[Constants._CustomerID], ""),
						Username = Utils.GetDBString(rdr[Constants._Username], ""),
						Password = Utils.GetDBString(rdr[Constants._Password], ""),
						RequestDate = Utils.GetDBDateTime(rdr[Constants._RequestDate]),
						SenderFK = Utils.GetDBInt32(rdr[Constants._SenderFK], 0),
						ResponseCode = Utils.GetDBString(rdr[Constants._ResponseCode], ""),
						ResponseDescription = Utils.GetDBString(rdr[Constants._ResponseDescription], ""),
						DrCurrentBalance = Utils.GetDBDecimalNull(rdr[Constants._DrCurrentBalance], 0M),
						CrCurrentBalance = Utils.GetDBDecimalNull(rdr[Constants._CrCurrentBalance], 0M),
						CreatedBy = Utils.GetDBInt32Null(rdr[Constants._CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[Constants._CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[Constants._UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[Constants._UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[Constants._IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[Constants._SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[Constants._SysRef], ""),
						DrAvailableBalance = Utils.GetDBDecimalNull(rdr[Constants._DrAvailableBalance], 0M),
						CrAvailableBalance = Utils.GetDBDecimalNull(rdr[Constants._CrAvailableBalance], 0M),
						DateConfirmed = Utils.GetDBDateTimeNull(rdr[Constants._DateConfirmed]),
						CustomerMandateFK = Utils.GetDBInt32Null(rdr[Constants._CustomerMandateFK]),
						IppFundingAccountFK = Utils.GetDBInt32Null(rdr[Constants._IppFundingAccountFK]),
						
					};
					// Each row becomes one entry, in query order.
					list.Add(entity);
				}
				return list;
			}
		}
	}
}
