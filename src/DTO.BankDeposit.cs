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
		/// Awaits the reader, then maps it; the reader is disposed by the mapping overload.
		/// </summary>
		#if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
		public static async Task<List<BankDeposit>> BankDeposit(string sql)
		{
			SqlDataReader rdr = await Utils.GetDataReaderAsync(sql);
			return BankDeposit(rdr);
		}
		#endif

		/// <summary>
		/// Synchronous form reading through Utils.W.
		/// </summary>
		public static List<BankDeposit> BankDeposit_X(string sql)
		{
			return BankDeposit(Utils.W(sql));
		}

		/// <summary>
		/// Maps rows to BankDeposit; null reader gives null, no rows give an empty list. The reader
		/// is disposed whichever way the method exits.
		/// </summary>
		public static List<BankDeposit> BankDeposit(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr is null)
					return null;

				var s = new List<BankDeposit>();
				while (rdr.Read())
				{
					// Every one of these columns must be present in the result set, or the indexer
					// throws and the whole list is lost. Optional keys stay null instead of
					// becoming 0, so callers can tell a missing link from key 0. Amount falls back
					// to 0 when NULL, and TransDate has no default.
					BankDeposit ba = new BankDeposit
					{
						EntryID = Utils.GetDBInt32(rdr[("EntryID")], 0),
						ReceivingBankAccountFK = Utils.GetDBInt32(rdr[("ReceivingBankAccountFK")], 0),
						TransDate = Utils.GetDBDateTime(rdr[("TransDate")]),
						TransRef = Utils.GetDBString(rdr[("TransRef")], ""),
						JobFK = Utils.GetDBInt32Null(rdr[("JobFK")]),
						Amount = Utils.GetDBDecimal(rdr[("Amount")], 0),
						ValueDate = Utils.GetDBDateTimeNull(rdr[("ValueDate")]),
						BankRef = Utils.GetDBString(rdr[("BankRef")], ""),
						SenderFK = Utils.GetDBInt32Null(rdr[("SenderFK")]),
						SenderAccountFK = Utils.GetDBInt32Null(rdr[("SenderAccountFK")]),
						Quantity = Utils.GetDBInt32Null(rdr[("Quantity")]),
						UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr[("UnitsOfMeasureFK")]),
						Notes = Utils.GetDBString(rdr[("Notes")], ""),
						BankNotes = Utils.GetDBString(rdr[("BankNotes")], ""),
						BankName = Utils.GetDBString(rdr[("BankName")], ""),
						BranchName = Utils.GetDBString(rdr[("BranchName")], ""),
						TerminalId = Utils.GetDBString(rdr[("TerminalId")], ""),
						RevenueFK = Utils.GetDBInt32Null(rdr[("RevenueFK")]),
						AgencyCode = Utils.GetDBString(rdr[("AgencyCode")], ""),
						RevenueCode = Utils.GetDBString(rdr[("RevenueCode")], ""),
						SendingChannelFK = Utils.GetDBInt32Null(rdr[("SendingChannelFK")]),
						ChannelId = Utils.GetDBString(rdr[("ChannelId")], ""),
						SenderTaxId = Utils.GetDBString(rdr[("SenderTaxId")], ""),
						SenderVatId = Utils.GetDBString(rdr[("SenderVatId")], ""),
						SenderPayerID = Utils.GetDBString(rdr[("SenderPayerID")], ""),
						SenderMobile = Utils.GetDBString(rdr[("SenderMobile")], ""),
						WebGuid = Utils.GetDBString(rdr[("WebGuid")], ""),
						BillHeaderFK = Utils.GetDBInt32Null(rdr[("BillHeaderFK")]),
						BillDetailsFK = Utils.GetDBInt32Null(rdr[("BillDetailsFK")]),
						CurrencyFK = Utils.GetDBInt32Null(rdr[("CurrencyFK")]),
						CurrencyName = Utils.GetDBString(rdr[("CurrencyName")], ""),
						ReceiptRef = Utils.GetDBString(rdr[("ReceiptRef")], ""),
						PostedBy = Utils.GetDBInt32Null(rdr[("PostedBy")]),
						PostDate = Utils.GetDBDateTimeNull(rdr[("PostDate")]),
						BankAccountBalanceFK = Utils.GetDBInt32Null(rdr[("BankAccountBalanceFK")]),
						IsReversal = Utils.GetDBBool(rdr[("IsReversal")], false),
						ReversalFK = Utils.GetDBInt32Null(rdr[("ReversalFK")]),
						ReversedFK = Utils.GetDBInt32Null(rdr[("ReversedFK")]),
						PostingChartFK = Utils.GetDBInt32Null(rdr[("PostingChartFK")]),
						CreatedBy = Utils.GetDBInt32Null(rdr[("CreatedBy")]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[("CreatedOn")]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[("UpdatedBy")]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[("UpdatedOn")]),
						IsDeleted = Utils.GetDBBool(rdr[("IsDeleted")], false),
						SysRowVersion = Utils.GetDBInt64(rdr[("SysRowVersion")], 0),
						SysRef = Utils.GetDBString(rdr[("SysRef")], ""),
						EbsTransID = Utils.GetDBInt32Null(rdr[("EbsTransID")]),
						EbsAssessID = Utils.GetDBInt32Null(rdr[("EbsAssessID")]),
						EbsPrepayID = Utils.GetDBInt32Null(rdr[("EbsPrepayID")]),
						PaymentRef = Utils.GetDBString(rdr[("PaymentRef")], ""),
					};
					s.Add(ba);
				}
				return s;
			}
		}
	}
}
