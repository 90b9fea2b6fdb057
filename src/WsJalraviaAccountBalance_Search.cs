using System.Globalization;
using System;
using ErpWeb.Services.MyCode;

/// <summary>
///   WsJalraviaAccountBalance Model Search Object Class
/// </summary>
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Holds optional filters for searching stored account-balance lookups. Fields ending in _1 and
	/// _2 form a lower and upper bound of one range, while string fields carry only a single _1
	/// value.
	/// </summary>
	public partial class WsJalraviaAccountBalance_Search
	{
		/// <summary>
		/// The setter is public but the getter is private, so callers may point the search at
		/// another stored procedure but can read the name only through the query string that Search
		/// builds.
		/// </summary>
		#if REPEAT // built in WsJalraviaAccountBalance_Search.Criteria.cs
		public String SysDataSP { private get; set; } = "uspWsJalraviaAccountBalance_S"; // Stored Procedure;
		#endif

		#region Parameters
		#if REPEAT // built in WsJalraviaAccountBalance_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? WsJalraviaApiFK_1 { get; set; }
		public int? WsJalraviaApiFK_2 { get; set; }
		public int? CustomerBankAccountFK_1 { get; set; }
		public int? CustomerBankAccountFK_2 { get; set; }
		public string AccountNumber_1 { get; set; }
		public DateTime? RequestDate_1 { get; set; }
		public DateTime? RequestDate_2 { get; set; }
		public string ResponseCode_1 { get; set; }
		public decimal? DrBalance_1 { get; set; }
		public decimal? DrBalance_2 { get; set; }
		public decimal? CrBalance_1 { get; set; }
		public decimal? CrBalance_2 { get; set; }
		public string Currency_1 { get; set; }
		public decimal? DrBookBalance_1 { get; set; }
		public decimal? DrBookBalance_2 { get; set; }
		public decimal? CrBookBalance_1 { get; set; }
		public decimal? CrBookBalance_2 { get; set; }
		public decimal? DrAvailableBalance_1 { get; set; }
		public decimal? DrAvailableBalance_2 { get; set; }
		public decimal? CrAvailableBalance_1 { get; set; }
		public decimal? CrAvailableBalance_2 { get; set; }
		public DateTime? ResponseDate_1 { get; set; }
		public DateTime? ResponseDate_2 { get; set; }
		public DateTime? DateConfirmed_1 { get; set; }
		public DateTime? DateConfirmed_2 { get; set; }
		public int? CustomerMandateFK_1 { get; set; }
		public int? CustomerMandateFK_2 { get; set; }
		public int? IppFundingAccountFK_1 { get; set; }
		public int? IppFundingAccountFK_2 { get; set; }
		#endif
		#endregion

		/// <summary>
		/// Builds a query string that starts with "?". The procedure name and session identity
		/// always come first, and each filter is appended only when it is non-null.
		/// </summary>
		public string Search()
		{
			string urlSearch = "";
			// These three keys are always emitted, even when every filter is null, so the result
			// never has fewer than three parameters.
			urlSearch += "?SysDataSP=" + SysDataSP;
			urlSearch += "&SysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
			urlSearch += "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID);
			// A null filter adds nothing rather than an empty key. Setting only EntryID_1 = 5
			// appends just "&EntryID_1=5", with no EntryID_2 key.
			urlSearch += (EntryID_1 == null ? "" : "&EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true));
			urlSearch += (EntryID_2 == null ? "" : "&EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true));
			urlSearch += (WsJalraviaApiFK_1 == null ? "" : "&WsJalraviaApiFK_1=" + MyCode.Utils.valNull(WsJalraviaApiFK_1.ToString(), true));
			urlSearch += (WsJalraviaApiFK_2 == null ? "" : "&WsJalraviaApiFK_2=" + MyCode.Utils.valNull(WsJalraviaApiFK_2.ToString(), true));
			urlSearch += (CustomerBankAccountFK_1 == null ? "" : "&CustomerBankAccountFK_1=" + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true));
			urlSearch += (CustomerBankAccountFK_2 == null ? "" : "&CustomerBankAccountFK_2=" + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true));
			// String filters pass false to valNull while numeric ones pass true. An empty string
			// is not null, so it still emits its key.
			urlSearch += (AccountNumber_1 == null ? "" : "&AccountNumber_1=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(AccountNumber_1, false)));
			// Dates go through ToDateString before valNull and use the one-argument overload, so
			// they follow a different formatting path from the numbers.
			urlSearch += (RequestDate_1 == null ? "" : "&RequestDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_1)));
			urlSearch += (RequestDate_2 == null ? "" : "&RequestDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_2)));
			urlSearch += (ResponseCode_1 == null ? "" : "&ResponseCode_1=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(ResponseCode_1, false)));
			// Decimals are turned into text with the current culture's ToString, so the decimal
			// separator depends on the thread culture.
			urlSearch += (DrBalance_1 == null ? "" : "&DrBalance_1=" + MyCode.Utils.valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (DrBalance_2 == null ? "" : "&DrBalance_2=" + MyCode.Utils.valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (CrBalance_1 == null ? "" : "&CrBalance_1=" + MyCode.Utils.valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (CrBalance_2 == null ? "" : "&CrBalance_2=" + MyCode.Utils.valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (Currency_1 == null ? "" : "&Currency_1=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(Currency_1, false)));
			urlSearch += (DrBookBalance_1 == null ? "" : "&DrBookBalance_1=" + MyCode.Utils.valNull(DrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (DrBookBalance_2 == null ? "" : "&DrBookBalance_2=" + MyCode.Utils.valNull(DrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (CrBookBalance_1 == null ? "" : "&CrBookBalance_1=" + MyCode.Utils.valNull(CrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (CrBookBalance_2 == null ? "" : "&CrBookBalance_2=" + MyCode.Utils.valNull(CrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (DrAvailableBalance_1 == null ? "" : "&DrAvailableBalance_1=" + MyCode.Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (DrAvailableBalance_2 == null ? "" : "&DrAvailableBalance_2=" + MyCode.Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (CrAvailableBalance_1 == null ? "" : "&CrAvailableBalance_1=" + MyCode.Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (CrAvailableBalance_2 == null ? "" : "&CrAvailableBalance_2=" + MyCode.Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			urlSearch += (ResponseDate_1 == null ? "" : "&ResponseDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ResponseDate_1)));
			urlSearch += (ResponseDate_2 == null ? "" : "&ResponseDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ResponseDate_2)));
			urlSearch += (DateConfirmed_1 == null ? "" : "&DateConfirmed_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1)));
			urlSearch += (DateConfirmed_2 == null ? "" : "&DateConfirmed_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2)));
			urlSearch += (CustomerMandateFK_1 == null ? "" : "&CustomerMandateFK_1=" + MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true));
			urlSearch += (CustomerMandateFK_2 == null ? "" : "&CustomerMandateFK_2=" + MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true));
			urlSearch += (IppFundingAccountFK_1 == null ? "" : "&IppFundingAccountFK_1=" + MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true));
			urlSearch += (IppFundingAccountFK_2 == null ? "" : "&IppFundingAccountFK_2=" + MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true));
			return urlSearch;
		}
	}
}
