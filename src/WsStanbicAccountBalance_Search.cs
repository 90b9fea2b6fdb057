using System.Globalization;
using System.Linq;

namespace ErpWeb.Services.Models
{
	public partial class WsStanbicAccountBalance_Search
	{
		#region search properties
		#if REPEAT // built in WsStanbicAccountBalance_Search.Criteria.cs
		public System.Nullable<int> EntryID_1 {get; set;}
		public System.Nullable<int> WsStanbicApiFK_1 {get; set;}
		public System.Nullable<int> CustomerBankAccountFK_1 {get; set;}
		public string AccountNumber_1 {get; set;}
		public System.Nullable<System.DateTime> RequestDate_1 {get; set;}
		public string ModuleTranReferenceId_1 {get; set;}
		public System.Nullable<bool> ShowDetailedBalances_1 {get; set;}
		public string ResponseCode_1 {get; set;}
		public string ResponseStatus_1 {get; set;}
		public string ResponseDescription_1 {get; set;}
		public string SinkTransactionRef_1 {get; set;}
		public System.Nullable<decimal> DrAvailableBalance_1 {get; set;}
		public string AccountStatus_1 {get; set;}
		public string CurrencyCode_1 {get; set;}
		public System.Nullable<decimal> CrAvailableBalance_1 {get; set;}
		public System.Nullable<int> EntryID_2 {get; set;}
		public System.Nullable<int> WsStanbicApiFK_2 {get; set;}
		public System.Nullable<int> CustomerBankAccountFK_2 {get; set;}
		public string AccountNumber_2 {get; set;}
		public System.Nullable<System.DateTime> RequestDate_2 {get; set;}
		public string ModuleTranReferenceId_2 {get; set;}
		public System.Nullable<bool> ShowDetailedBalances_2 {get; set;}
		public string ResponseCode_2 {get; set;}
		public string ResponseStatus_2 {get; set;}
		public string ResponseDescription_2 {get; set;}
		public string SinkTransactionRef_2 {get; set;}
		public System.Nullable<decimal> DrAvailableBalance_2 {get; set;}
		public string AccountStatus_2 {get; set;}
		public string CurrencyCode_2 {get; set;}
		public System.Nullable<decimal> CrAvailableBalance_2 {get; set;}
		#endif
		#endregion search properties

		#if REPEAT // built in WsStanbicAccountBalance_Search.Criteria.cs
		public string SysDataSP { private get; set; } = typeof(WsStanbicAccountBalance).GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.Schema.TableAttribute), false).Cast<System.ComponentModel.DataAnnotations.Schema.TableAttribute>().First().Schema;
		#endif

		#if REPEAT // built in WsStanbicAccountBalance_Search.Criteria.cs
		public string Search()
		{
			return "exec " + SysDataSP + " @UserSessionEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ",@_EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ",@_EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (WsStanbicApiFK_1 == null ? "" : ",@_WsStanbicApiFK_1=" + MyCode.Utils.valNull(WsStanbicApiFK_1.ToString(), true)) + (WsStanbicApiFK_2 == null ? "" : ",@_WsStanbicApiFK_2=" + MyCode.Utils.valNull(WsStanbicApiFK_2.ToString(), true)) + (CustomerBankAccountFK_1 == null ? "" : ",@_CustomerBankAccountFK_1=" + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + (CustomerBankAccountFK_2 == null ? "" : ",@_CustomerBankAccountFK_2=" + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) + (AccountNumber_1 == null ? "" : ",@_AccountNumber_1=" + MyCode.Utils.valNull(AccountNumber_1, false)) + (RequestDate_1 == null ? "" : ",@_RequestDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_1))) + (RequestDate_2 == null ? "" : ",@_RequestDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_2))) + (ModuleTranReferenceId_1 == null ? "" : ",@_ModuleTranReferenceId_1=" + MyCode.Utils.valNull(ModuleTranReferenceId_1, false)) + (ShowDetailedBalances_1 == null ? "" : ",@_ShowDetailedBalances_1=" + MyCode.Utils.valNull(ShowDetailedBalances_1.ToString(), true)) + (ResponseCode_1 == null ? "" : ",@_ResponseCode_1=" + MyCode.Utils.valNull(ResponseCode_1, false)) + (ResponseStatus_1 == null ? "" : ",@_ResponseStatus_1=" + MyCode.Utils.valNull(ResponseStatus_1, false)) + (ResponseDescription_1 == null ? "" : ",@_ResponseDescription_1=" + MyCode.Utils.valNull(ResponseDescription_1, false)) + (SinkTransactionRef_1 == null ? "" : ",@_SinkTransactionRef_1=" + MyCode.Utils.valNull(SinkTransactionRef_1, false)) + (DrAvailableBalance_1 == null ? "" : ",@_DrAvailableBalance_1=" + MyCode.Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (DrAvailableBalance_2 == null ? "" : ",@_DrAvailableBalance_2=" + MyCode.Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (AccountStatus_1 == null ? "" : ",@_AccountStatus_1=" + MyCode.Utils.valNull(AccountStatus_1, false)) + (CurrencyCode_1 == null ? "" : ",@_CurrencyCode_1=" + MyCode.Utils.valNull(CurrencyCode_1, false)) + (CrAvailableBalance_1 == null ? "" : ",@_CrAvailableBalance_1=" + MyCode.Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CrAvailableBalance_2 == null ? "" : ",@_CrAvailableBalance_2=" + MyCode.Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));	
		}
		#endif
	}
}
