using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class WsRmtValidateLinkAccountReqIn_Search
	{
		#if REPEAT // built in WsRmtValidateLinkAccountReqIn_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "SysWsRmtValidateLinkAccountReqInSearch";
		#endif

		#if REPEAT // built in WsRmtValidateLinkAccountReqIn_Search.Criteria.cs
		public string Search()
		{
			return $"EXEC {SysDataSP} @SessionUserFk = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionFK = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
				$"{(EntryID_1 == null ? "" : $", @EntryID_1 ={Utils.valNull(EntryID_1.ToString(), true)}")}" +
				$"{(EntryID_2 == null ? "" : $", @EntryID_2 ={Utils.valNull(EntryID_2.ToString(), true)}")}" +
				$"{(WsRmtValidateLinkAccountReqHdrFK_1 == null ? "" : $", @WsRmtValidateLinkAccountReqHdrFK_1 ={Utils.valNull(WsRmtValidateLinkAccountReqHdrFK_1.ToString(), true)}")}" +
				$"{(WsRmtValidateLinkAccountReqHdrFK_2 == null ? "" : $", @WsRmtValidateLinkAccountReqHdrFK_2 ={Utils.valNull(WsRmtValidateLinkAccountReqHdrFK_2.ToString(), true)}")}" +
				$"{(RmtTransRef_1 == null ? "" : $", @RmtTransRef_1 ={Utils.valNull(RmtTransRef_1, false)}")}" +
				$"{(param1_1 == null ? "" : $", @param1_1 ={Utils.valNull(param1_1, false)}")}" +
				$"{(param1_value_1 == null ? "" : $", @param1_value_1 ={Utils.valNull(param1_value_1, false)}")}" +
				$"{(param2_1 == null ? "" : $", @param2_1 ={Utils.valNull(param2_1, false)}")}" +
				$"{(param2_value_1 == null ? "" : $", @param2_value_1 ={Utils.valNull(param2_value_1, false)}")}" +
				$"{(DatePosted_1 == null ? "" : $", @DatePosted_1 ={Utils.valNull(Utils.ToDateString(DatePosted_1))}")}" +
				$"{(DatePosted_2 == null ? "" : $", @DatePosted_2 ={Utils.valNull(Utils.ToDateString(DatePosted_2))}")}" +
				$"{(TransactionId_1 == null ? "" : $", @TransactionId_1 ={Utils.valNull(TransactionId_1, false)}")}" +
				"";
		}
		#endif

	}
}
