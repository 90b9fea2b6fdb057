using System.Xml.Serialization;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class WsUbaAccountStmtTrans_Search
	{
			#if REPEAT // built in WsUbaAccountStmtTrans_Search.Criteria.cs
			public WsUbaAccountStmtTrans_Search() { }
			#endif

			#if REPEAT // built in WsUbaAccountStmtTrans_Search.Criteria.cs
			public string SysDataSP { private get; set; } = Sessions.DefaultSysDataSP + ".[cusSearchWsUbaAccountStmtTrans]";
			#endif

			public string Search()
			{
				return $"EXEC {SysDataSP}" +
					$" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
					$"@SelectedSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))}" +
					(EntryID_1.HasValue ? $", @EntryID_1={Utils.valNull($"{EntryID_1}", true)}" : $"")+
					(EntryID_2.HasValue ? $", @EntryID_2={Utils.valNull($"{EntryID_2}", true)}" : $"")+
					(WsUbaAccountStmtFK_1.HasValue ? $", @WsUbaAccountStmtFK_1={Utils.valNull($"{WsUbaAccountStmtFK_1}", true)}" : $"")+
					(WsUbaAccountStmtFK_2.HasValue ? $", @WsUbaAccountStmtFK_2={Utils.valNull($"{WsUbaAccountStmtFK_2}", true)}" : $"")+
					(RefNumber_1 is null ?  $"" : $", @RefNumber_1={Utils.valNull(RefNumber_1, false)}")+
					(DatePosted_1.HasValue ? $", @DatePosted_1={Utils.valNull($"{ Utils.ToDateString(DatePosted_1)}")}" : $"")+
					(DatePosted_2.HasValue ? $", @DatePosted_2={Utils.valNull($"{ Utils.ToDateString(DatePosted_2)}")}" : $"")+
					(TranDateTime_1.HasValue ? $", @TranDateTime_1={Utils.valNull($"{ Utils.ToDateString(TranDateTime_1)}")}" : $"")+
					(TranDateTime_2.HasValue ? $", @TranDateTime_2={Utils.valNull($"{ Utils.ToDateString(TranDateTime_2)}")}" : $"")+
					(ValueDate_1.HasValue ? $", @ValueDate_1={Utils.valNull($"{ Utils.ToDateString(ValueDate_1)}")}" : $"")+
					(ValueDate_2.HasValue ? $", @ValueDate_2={Utils.valNull($"{ Utils.ToDateString(ValueDate_2)}")}" : $"")+
					(DrAmount_1.HasValue ? $", @DrAmount_1={Utils.valNull($"{DrAmount_1}", true)}" : $"")+
					(DrAmount_2.HasValue ? $", @DrAmount_2={Utils.valNull($"{DrAmount_2}", true)}" : $"")+
					(CrAmount_1.HasValue ? $", @CrAmount_1={Utils.valNull($"{CrAmount_1}", true)}" : $"")+
					(CrAmount_2.HasValue ? $", @CrAmount_2={Utils.valNull($"{CrAmount_2}", true)}" : $"")+
					(Narration_1 is null ?  $"" : $", @Narration_1={Utils.valNull(Narration_1, false)}")+
					(TransactionType_1 is null ?  $"" : $", @TransactionType_1={Utils.valNull(TransactionType_1, false)}")+
					(DrBalanceAfterTransaction_1.HasValue ? $", @DrBalanceAfterTransaction_1={Utils.valNull($"{DrBalanceAfterTransaction_1}", true)}" : $"")+
					(DrBalanceAfterTransaction_2.HasValue ? $", @DrBalanceAfterTransaction_2={Utils.valNull($"{DrBalanceAfterTransaction_2}", true)}" : $"")+
					(CrBalanceAfterTransaction_1.HasValue ? $", @CrBalanceAfterTransaction_1={Utils.valNull($"{CrBalanceAfterTransaction_1}", true)}" : $"")+
					(CrBalanceAfterTransaction_2.HasValue ? $", @CrBalanceAfterTransaction_2={Utils.valNull($"{CrBalanceAfterTransaction_2}", true)}" : $"")+
					(Id_1.HasValue ? $", @Id_1={Utils.valNull($"{Id_1}", true)}" : $"")+
					(Id_2.HasValue ? $", @Id_2={Utils.valNull($"{Id_2}", true)}" : $"")+
					(PartTranType_1 is null ?  $"" : $", @PartTranType_1={Utils.valNull(PartTranType_1, false)}")+
					(TranSnum_1.HasValue ? $", @TranSnum_1={Utils.valNull($"{TranSnum_1}", true)}" : $"")+
					(TranSnum_2.HasValue ? $", @TranSnum_2={Utils.valNull($"{TranSnum_2}", true)}" : $"")+
					(TranSubType_1 is null ?  $"" : $", @TranSubType_1={Utils.valNull(TranSubType_1, false)}")+
					(TransPartyBankSortcode_1 is null ?  $"" : $", @TransPartyBankSortcode_1={Utils.valNull(TransPartyBankSortcode_1, false)}")+
					(TransPartyBankAccountNumber_1 is null ?  $"" : $", @TransPartyBankAccountNumber_1={Utils.valNull(TransPartyBankAccountNumber_1, false)}")+
					(TransPartyEmailCsv_1 is null ?  $"" : $", @TransPartyEmailCsv_1={Utils.valNull(TransPartyEmailCsv_1, false)}")+
					(TransPartyPhoneCsv_1 is null ?  $"" : $", @TransPartyPhoneCsv_1={Utils.valNull(TransPartyPhoneCsv_1, false)}")+
					(BankUniqueID_1 is null ?  $"" : $", @BankUniqueID_1={Utils.valNull(BankUniqueID_1, false)}")+
					(TransPartyBankAccountFK_1.HasValue ? $", @TransPartyBankAccountFK_1={Utils.valNull($"{TransPartyBankAccountFK_1}", true)}" : $"")+
					(TransPartyBankAccountFK_2.HasValue ? $", @TransPartyBankAccountFK_2={Utils.valNull($"{TransPartyBankAccountFK_2}", true)}" : $"");
		}
	}

}
