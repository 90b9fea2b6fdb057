using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class AgentBanking_Search
    {
		
		#if REPEAT // built in AgentBanking_Search.Criteria.cs
		public string SysDataSP { private get; set;} = "spU_SysData" ;
		#endif
		
		#if REPEAT // built in AgentBanking_Search.Criteria.cs
		public string Search() 
		{
			return "exec "
			+ SysDataSP +
			@" 
			  @ClientFilter='tbAgentBanking'
			  ,@UserFilter=' dbo.[fn_UserFilter](" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",' ," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
			  + ( ! EntryID_1.HasValue ?   "" : @" , @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) + "" )
			  + ( ! EntryID_2.HasValue ?   "" : @" , @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) + "" )
			  + ( ! CustomerBankAccountFK_1.HasValue ?   "" : @" , @CustomerBankAccountFK_Text=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(),true) + "" )
			  + ( ! CustomerBankAccountFK_2.HasValue ?   "" : @" , @CustomerBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(),true) + "" )
			  + ( ! AddressLocationFK_1.HasValue ?   "" : @" , @AddressLocationFK_Text=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(),true) + "" )
			  + ( ! AddressLocationFK_2.HasValue ?   "" : @" , @AddressLocationFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(),true) + "" )
			  + ( ! DateStarted_1.HasValue ?   "" : @" , @DateStarted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) + "" )
			  + ( ! DateStarted_2.HasValue ?   "" : @" , @DateStarted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) + "" )
			  + ( ! DateStopped_1.HasValue ?   "" : @" , @DateStopped_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)) + "" )
			  + ( ! DateStopped_2.HasValue ?   "" : @" , @DateStopped_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)) + "" )
			  + ( ! IsSuspended_1.HasValue ?   "" : @" , @IsSuspended_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsSuspended_1.ToString(),true) + "" )
			  + ( ! CashInLimitTotal_1.HasValue ?   "" : @" , @CashInLimitTotal_1=" + ErpWeb.Services.MyCode.Utils.valNull(CashInLimitTotal_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "" )
			  + ( ! CashInLimitTotal_2.HasValue ?   "" : @" , @CashInLimitTotal_2=" + ErpWeb.Services.MyCode.Utils.valNull(CashInLimitTotal_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "" )
			  + ( ! CashInLimitPerTransaction_1.HasValue ?   "" : @" , @CashInLimitPerTransaction_1=" + ErpWeb.Services.MyCode.Utils.valNull(CashInLimitPerTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "" )
			  + ( ! CashInLimitPerTransaction_2.HasValue ?   "" : @" , @CashInLimitPerTransaction_2=" + ErpWeb.Services.MyCode.Utils.valNull(CashInLimitPerTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "" )
			  + ( ! CashOutLimitTotal_1.HasValue ?   "" : @" , @CashOutLimitTotal_1=" + ErpWeb.Services.MyCode.Utils.valNull(CashOutLimitTotal_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "" )
			  + ( ! CashOutLimitTotal_2.HasValue ?   "" : @" , @CashOutLimitTotal_2=" + ErpWeb.Services.MyCode.Utils.valNull(CashOutLimitTotal_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "" )
			  + ( ! CashOutLimitPerTransaction_1.HasValue ?   "" : @" , @CashOutLimitPerTransaction_1=" + ErpWeb.Services.MyCode.Utils.valNull(CashOutLimitPerTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "" )
			  + ( ! CashOutLimitPerTransaction_2.HasValue ?   "" : @" , @CashOutLimitPerTransaction_2=" + ErpWeb.Services.MyCode.Utils.valNull(CashOutLimitPerTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "" )
			  + ( ! AgentProductFK_1.HasValue ?   "" : @" , @AgentProductFK_Text=" + ErpWeb.Services.MyCode.Utils.valNull(AgentProductFK_1.ToString(),true) + "" )
			  + ( ! AgentProductFK_2.HasValue ?   "" : @" , @AgentProductFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AgentProductFK_2.ToString(),true) + "" )
;

		}
		#endif
	
    }
}
