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
		public static async Task<List<WsZbGetStatementTrans>> WsZbGetStatementTrans(string sql)
		{
			// Awaits the reader and maps the transaction rows for statements.
			return WsZbGetStatementTrans(await SqlHelper.W(sql));
		}
		#endif

		//TryParseX Operations
		public static List<WsZbGetStatementTrans> WsZbGetStatementTrans_X(string sql)
		{
			// Synchronous counterpart using Utils.W.
			return WsZbGetStatementTrans(Utils.W(sql));
		}

		//GetRecordsList
		public static List<WsZbGetStatementTrans> WsZbGetStatementTrans(SqlDataReader rdr)
		{
			// This method owns the reader and disposes it on every exit path.
			using (rdr)
			{
				if (rdr == null)
				{
					// A null reader gives null, not an empty list.
					return null; // No records were found.
				}

				List<WsZbGetStatementTrans> list = new List<WsZbGetStatementTrans>();
				while (rdr.Read())
				{
					// TransDate, ValueDate and PostingTime stay nullable, while amount and balance
					// columns use 0M as the fallback for NULL. String columns fall back to an
					// empty string, so a missing value and a blank one read the same.
					WsZbGetStatementTrans entity = new WsZbGetStatementTrans
					{
						EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
						WsZbGetStatementFK = Utils.GetDBInt32(rdr[Constants._WsZbGetStatementFK], 0),
						ReferenceNo = Utils.GetDBString(rdr[Constants._ReferenceNo], ""),
						TransDate = Utils.GetDBDateTimeNull(rdr[Constants._TransDate]),
						ValueDate = Utils.GetDBDateTimeNull(rdr[Constants._ValueDate]),
						DrCr = Utils.GetDBString(rdr[Constants._DrCr], ""),
						Amt = Utils.GetDBDecimalNull(rdr[Constants._Amt], 0M),
						DebitAmt = Utils.GetDBDecimalNull(rdr[Constants._DebitAmt], 0M),
						CreditAmt = Utils.GetDBDecimalNull(rdr[Constants._CreditAmt], 0M),
						Uncleared = Utils.GetDBDecimalNull(rdr[Constants._Uncleared], 0M),
						DrBalance = Utils.GetDBDecimalNull(rdr[Constants._DrBalance], 0M),
						CrBalance = Utils.GetDBDecimalNull(rdr[Constants._CrBalance], 0M),
						Description = Utils.GetDBString(rdr[Constants._Description], ""),
						Ptid = Utils.GetDBString(rdr[Constants._Ptid], ""),
						PosterID = Utils.GetDBString(rdr[Constants._PosterID], ""),
						PosterName = Utils.GetDBString(rdr[Constants._PosterName], ""),
						TranCode = Utils.GetDBString(rdr[Constants._TranCode], ""),
						ItemType = Utils.GetDBString(rdr[Constants._ItemType], ""),
						OriginID = Utils.GetDBString(rdr[Constants._OriginID], ""),
						CheckNo = Utils.GetDBString(rdr[Constants._CheckNo], ""),
						ParentPtid = Utils.GetDBString(rdr[Constants._ParentPtid], ""),
						SupervisorID = Utils.GetDBString(rdr[Constants._SupervisorID], ""),
						TfrAcctNo = Utils.GetDBString(rdr[Constants._TfrAcctNo], ""),
						TfrAcctType = Utils.GetDBString(rdr[Constants._TfrAcctType], ""),
						PostingBranchNo = Utils.GetDBString(rdr[Constants._PostingBranchNo], ""),
						PostingBranchName = Utils.GetDBString(rdr[Constants._PostingBranchName], ""),
						PostingTime = Utils.GetDBDateTimeNull(rdr[Constants._PostingTime]),
						ChannelID = Utils.GetDBString(rdr[Constants._ChannelID], ""),
						TransPartyBankSortcode = Utils.GetDBString(rdr[Constants._TransPartyBankSortcode], ""),
						TransPartyBankAccountNumber = Utils.GetDBString(rdr[Constants._TransPartyBankAccountNumber], ""),
						TransPartyEmailCsv = Utils.GetDBString(rdr[Constants._TransPartyEmailCsv], ""),
						TransPartyPhoneCsv = Utils.GetDBString(rdr[Constants._TransPartyPhoneCsv], ""),
						TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr[Constants._TransPartyBankAccountFK]),
						CreatedBy = Utils.GetDBInt32Null(rdr[Constants._CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[Constants._CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[Constants._UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[Constants._UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[Constants._IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[Constants._SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[Constants._SysRef], ""),
						
					};
					// No grouping by WsZbGetStatementFK happens here; the order follows the query.
					list.Add(entity);
				}
				return list;
			}
		}
	}
}
