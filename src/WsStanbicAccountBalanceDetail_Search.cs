using System.Globalization;
using System.Linq;

namespace ErpWeb.Services.Models
{
	public partial class WsStanbicAccountBalanceDetail_Search
	{
		#region search properties
		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		public System.Nullable<int> EntryID_1 {get; set;}
		public System.Nullable<int> WsStanbicAccountBalanceFK_1 {get; set;}
		public string BalanceType_1 {get; set;}
		public System.Nullable<decimal> DrBalanceAmountValue_1 {get; set;}
		public System.Nullable<decimal> CrBalanceAmountValue_1 {get; set;}
		public System.Nullable<int> EntryID_2 {get; set;}
		public System.Nullable<int> WsStanbicAccountBalanceFK_2 {get; set;}
		public string BalanceType_2 {get; set;}
		public System.Nullable<decimal> DrBalanceAmountValue_2 {get; set;}
		public System.Nullable<decimal> CrBalanceAmountValue_2 {get; set;}
		#endif
		#endregion search properties

		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		public string SysDataSP { private get; set; } = typeof(WsStanbicAccountBalanceDetail).GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.Schema.TableAttribute), false).Cast<System.ComponentModel.DataAnnotations.Schema.TableAttribute>().First().Schema;
		#endif

		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		public string Search()
		{
			return "exec " + SysDataSP + " @UserSessionEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ",@_EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ",@_EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (WsStanbicAccountBalanceFK_1 == null ? "" : ",@_WsStanbicAccountBalanceFK_1=" + MyCode.Utils.valNull(WsStanbicAccountBalanceFK_1.ToString(), true)) + (WsStanbicAccountBalanceFK_2 == null ? "" : ",@_WsStanbicAccountBalanceFK_2=" + MyCode.Utils.valNull(WsStanbicAccountBalanceFK_2.ToString(), true)) + (BalanceType_1 == null ? "" : ",@_BalanceType_1=" + MyCode.Utils.valNull(BalanceType_1, false)) + (DrBalanceAmountValue_1 == null ? "" : ",@_DrBalanceAmountValue_1=" + MyCode.Utils.valNull(DrBalanceAmountValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (DrBalanceAmountValue_2 == null ? "" : ",@_DrBalanceAmountValue_2=" + MyCode.Utils.valNull(DrBalanceAmountValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CrBalanceAmountValue_1 == null ? "" : ",@_CrBalanceAmountValue_1=" + MyCode.Utils.valNull(CrBalanceAmountValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CrBalanceAmountValue_2 == null ? "" : ",@_CrBalanceAmountValue_2=" + MyCode.Utils.valNull(CrBalanceAmountValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));	
		}
		#endif
	}
}
