using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	public partial class WsHeritageAccountBalance_Search  
	{
		#if REPEAT // built in WsHeritageAccountBalance_Search.Criteria.cs
		public WsHeritageAccountBalance_Search()
		{ }
		#endif

		/// <summary>
		/// This is an instance copy, independent of the static SysDataSP on the model. Setting one
		/// does not change the other.
		/// </summary>
		private string _SysDataSP = "spFetchWsHeritageAccountBalance";

		#if REPEAT // built in WsHeritageAccountBalance_Search.Criteria.cs
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif
		 
		public string Search()
		{
			// Only criteria that are not null are appended, so an unset field adds nothing to the
			// query string. An empty string is not null, so it is still sent. Numeric and date
			// fields come in _1 and _2 pairs, while text fields have only _1. Numbers pass through
			// valNull with true, and dates are formatted by ToDateString before valNull. The
			// string starts with SPName and the session values, like the model's ALL. The paging
			// keys are never added here.
			return "?SPName=" + _SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) 
    + (EntryID_1 == null ? "" : "&EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
    + (EntryID_2 == null ? "" : "&EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
    + (WsHeritageAuthorizationTokenFK_1 == null ? "" : "&WsHeritageAuthorizationTokenFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsHeritageAuthorizationTokenFK_1.ToString(), true))
    + (WsHeritageAuthorizationTokenFK_2 == null ? "" : "&WsHeritageAuthorizationTokenFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsHeritageAuthorizationTokenFK_2.ToString(), true))
    + (BatchId_1 == null ? "" : "&BatchId_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(BatchId_1)))
    + (CustomerBankAccountFK_1 == null ? "" : "&CustomerBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
    + (CustomerBankAccountFK_2 == null ? "" : "&CustomerBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
    + (RequestDate_1 == null ? "" : "&RequestDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_1)))
    + (RequestDate_2 == null ? "" : "&RequestDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_2)))
    + (ResponseDate_1 == null ? "" : "&ResponseDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_1)))
    + (ResponseDate_2 == null ? "" : "&ResponseDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_2)))
    + (Ccy_1 == null ? "" : "&Ccy_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(Ccy_1)))
    + (AccountNumber_1 == null ? "" : "&AccountNumber_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1)))
    + (BankSortcode_1 == null ? "" : "&BankSortcode_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(BankSortcode_1)))
    + (DrAvailBal_1 == null ? "" : "&DrAvailBal_1=" + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
    + (DrAvailBal_2 == null ? "" : "&DrAvailBal_2=" + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
    + (CrAvailBal_1 == null ? "" : "&CrAvailBal_1=" + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
    + (CrAvailBal_2 == null ? "" : "&CrAvailBal_2=" + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
    + (ResponseCode_1 == null ? "" : "&ResponseCode_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1)))
    + (ResponseMsg_1 == null ? "" : "&ResponseMsg_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(ResponseMsg_1)))
    + (ResponseDesc_1 == null ? "" : "&ResponseDesc_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(ResponseDesc_1)))
    + (DrBookBal_1 == null ? "" : "&DrBookBal_1=" + ErpWeb.Services.MyCode.Utils.valNull(DrBookBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
    + (DrBookBal_2 == null ? "" : "&DrBookBal_2=" + ErpWeb.Services.MyCode.Utils.valNull(DrBookBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
    + (CrBookBal_1 == null ? "" : "&CrBookBal_1=" + ErpWeb.Services.MyCode.Utils.valNull(CrBookBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
    + (CrBookBal_2 == null ? "" : "&CrBookBal_2=" + ErpWeb.Services.MyCode.Utils.valNull(CrBookBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ ""; 
			
		}
	}
}
