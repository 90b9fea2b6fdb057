using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class WsUbnAuthorizationToken_Search
	{
		#if REPEAT // built in WsUbnAuthorizationToken_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? WsUbnApiFK_1 { get; set; }
		public int? WsUbnApiFK_2 { get; set; }
		public string CustomerID_1 { get; set; }
		public string UserName_1 { get; set; }
		public string Password_1 { get; set; }
		public string Token_1 { get; set; }
		public string ResponseCode_1 { get; set; }
		public string ErrorMessage_1 { get; set; }
		#endif

		#if REPEAT // built in WsUbnAuthorizationToken_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "usp_SysQueryStringDecode"; 
		public WsUbnAuthorizationToken_Search() {}
		#endif

		public string Search()
		{
			return $"EXEC {SysDataSP}"
				+ $" '{Utils.GetSessionValue(Sessions.UserEntryID)}'"
				+ $",'{Utils.GetSessionValue(Sessions.SessionID)}'"
				+ (!EntryID_1.HasValue ? "" : $",'Models.WsUbnAuthorizationToken','EntryID','" + (EntryID_2.HasValue ? ">=" : "=") + "'," + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : $",'Models.WsUbnAuthorizationToken','EntryID','<='," + Utils.valNull(EntryID_2.ToString(), true))
				+ (!WsUbnApiFK_1.HasValue ? "" : $",'Models.WsUbnAuthorizationToken','WsUbnApiFK','" + (WsUbnApiFK_2.HasValue ? ">=" : "=") + "'," + Utils.valNull(WsUbnApiFK_1.ToString(), true))
				+ (!WsUbnApiFK_2.HasValue ? "" : $",'Models.WsUbnAuthorizationToken','WsUbnApiFK','<='," + Utils.valNull(WsUbnApiFK_2.ToString(), true))
				+ (CustomerID_1 == null ? "" : $",'Models.WsUbnAuthorizationToken','CustomerID','='," + Utils.valNull(CustomerID_1))
				+ (UserName_1 == null ? "" : $",'Models.WsUbnAuthorizationToken','UserName','='," + Utils.valNull(UserName_1))
				+ (Password_1 == null ? "" : $",'Models.WsUbnAuthorizationToken','Password','='," + Utils.valNull(Password_1))
				+ (Token_1 == null ? "" : $",'Models.WsUbnAuthorizationToken','Token','='," + Utils.valNull(Token_1))
				+ (ResponseCode_1 == null ? "" : $",'Models.WsUbnAuthorizationToken','ResponseCode','='," + Utils.valNull(ResponseCode_1))
				+ (ErrorMessage_1 == null ? "" : $",'Models.WsUbnAuthorizationToken','ErrorMessage','='," + Utils.valNull(ErrorMessage_1))
				;
		}
	}
}
