using System.Globalization;
using System;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class WsZbGetAccountBal_Search
	{
		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<int> EntryID_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<int> WsZbApiFK_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string BatchId_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string AccountNumber_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string CustomerID_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string Username_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string Password_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<DateTime> RequestDate_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<int> SenderFK_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string ResponseCode_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string ResponseDescription_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<decimal> DrCurrentBalance_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<decimal> CrCurrentBalance_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<decimal> DrAvailableBalance_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<decimal> CrAvailableBalance_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<DateTime> DateConfirmed_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<int> CustomerMandateFK_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<int> IppFundingAccountFK_1 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<int> EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<int> WsZbApiFK_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string BatchId_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string AccountNumber_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string CustomerID_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string Username_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string Password_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<DateTime> RequestDate_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<int> SenderFK_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string ResponseCode_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string ResponseDescription_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<decimal> DrCurrentBalance_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<decimal> CrCurrentBalance_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<decimal> DrAvailableBalance_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<decimal> CrAvailableBalance_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<DateTime> DateConfirmed_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<int> CustomerMandateFK_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public System.Nullable<int> IppFundingAccountFK_2 { get; set; }
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs (the procedure its Search calls)
		string _SysDataSP = ModelIniConfig.config.BaseURL;

		public string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}
		#endif

		#if REPEAT // built in WsZbGetAccountBal_Search.Criteria.cs
		public string Search()
		{
			string sqlstmt = "" + "EXEC " + SysDataSP + "..sp_WsZbGetAccountBal_Search " + "\t@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\t@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (!EntryID_1.HasValue ? "" : ",\t@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ",\t@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!WsZbApiFK_1.HasValue ? "" : ",\t@WsZbApiFK_1=" + Utils.valNull(WsZbApiFK_1.ToString(), true)) + (!WsZbApiFK_2.HasValue ? "" : ",\t@WsZbApiFK_2=" + Utils.valNull(WsZbApiFK_2.ToString(), true)) + (BatchId_1 == null ? "" : ",\t@BatchId_1=" + Utils.valNull(BatchId_1, false)) + (AccountNumber_1 == null ? "" : ",\t@AccountNumber_1=" + Utils.valNull(AccountNumber_1, false)) + (CustomerID_1 == null ? "" : ",\t@CustomerID_1=" + Utils.valNull(CustomerID_1, false)) + (Username_1 == null ? "" : ",\t@Username_1=" + Utils.valNull(Username_1, false)) + (Password_1 == null ? "" : ",\t@Password_1=" + Utils.valNull(Password_1, false)) + (!RequestDate_1.HasValue ? "" : ",\t@RequestDate_1=" + Utils.valNull(Utils.ToDateString(RequestDate_1))) + (!RequestDate_2.HasValue ? "" : ",\t@RequestDate_2=" + Utils.valNull(Utils.ToDateString(RequestDate_2))) + (!SenderFK_1.HasValue ? "" : ",\t@SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), true)) + (!SenderFK_2.HasValue ? "" : ",\t@SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), true)) + (ResponseCode_1 == null ? "" : ",\t@ResponseCode_1=" + Utils.valNull(ResponseCode_1, false)) + (ResponseDescription_1 == null ? "" : ",\t@ResponseDescription_1=" + Utils.valNull(ResponseDescription_1, false)) + (!DrCurrentBalance_1.HasValue ? "" : ",\t@DrCurrentBalance_1=" + Utils.valNull(DrCurrentBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!DrCurrentBalance_2.HasValue ? "" : ",\t@DrCurrentBalance_2=" + Utils.valNull(DrCurrentBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CrCurrentBalance_1.HasValue ? "" : ",\t@CrCurrentBalance_1=" + Utils.valNull(CrCurrentBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CrCurrentBalance_2.HasValue ? "" : ",\t@CrCurrentBalance_2=" + Utils.valNull(CrCurrentBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!DrAvailableBalance_1.HasValue ? "" : ",\t@DrAvailableBalance_1=" + Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!DrAvailableBalance_2.HasValue ? "" : ",\t@DrAvailableBalance_2=" + Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CrAvailableBalance_1.HasValue ? "" : ",\t@CrAvailableBalance_1=" + Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CrAvailableBalance_2.HasValue ? "" : ",\t@CrAvailableBalance_2=" + Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!DateConfirmed_1.HasValue ? "" : ",\t@DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) + (!DateConfirmed_2.HasValue ? "" : ",\t@DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) + (!CustomerMandateFK_1.HasValue ? "" : ",\t@CustomerMandateFK_1=" + Utils.valNull(CustomerMandateFK_1.ToString(), true)) + (!CustomerMandateFK_2.HasValue ? "" : ",\t@CustomerMandateFK_2=" + Utils.valNull(CustomerMandateFK_2.ToString(), true)) + (!IppFundingAccountFK_1.HasValue ? "" : ",\t@IppFundingAccountFK_1=" + Utils.valNull(IppFundingAccountFK_1.ToString(), true)) + (!IppFundingAccountFK_2.HasValue ? "" : ",\t@IppFundingAccountFK_2=" + Utils.valNull(IppFundingAccountFK_2.ToString(), true));
			return sqlstmt;
		}
		#endif
	}
}
