using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	public partial class WsRmtDeactivateMerchantOut_Search
	{
		private string _SysDataSP = "sp_WsRmtGateWayEntries";

		/// <summary>
		/// The getter is private, so callers can point one instance at another procedure but cannot
		/// read the name back.
		/// </summary>
		#if REPEAT // built in WsRmtDeactivateMerchantOut_Search.Criteria.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		#if REPEAT // built in WsRmtDeactivateMerchantOut_Search.Criteria.cs
		public string Search()
		{
			// A filter is added only when its property is not null, so unset properties send
			// nothing. Id fields go through valNull with true and text fields with false. User and
			// session ids are read from the session on every call.
			return $@"REQUEST=[SEARCH]&SPNAME={SysDataSP}&ACTION_USER_ENTRYID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}&SESSIONID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}" +
			(EntryID_1 == null ? "" : $@"&EntryID_1={ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}") +
			(EntryID_2 == null ? "" : $@"&EntryID_2={ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}") +
			(WsRmtDeactivateMerchantHdrFK_1 == null ? "" : $@"&WsRmtDeactivateMerchantHdrFK_1={ErpWeb.Services.MyCode.Utils.valNull(WsRmtDeactivateMerchantHdrFK_1.ToString(), true)}") +
			(WsRmtDeactivateMerchantHdrFK_2 == null ? "" : $@"&WsRmtDeactivateMerchantHdrFK_2={ErpWeb.Services.MyCode.Utils.valNull(WsRmtDeactivateMerchantHdrFK_2.ToString(), true)}") +
			($@"{(responseId_1 == null ? "" : $@"&responseId_1={ErpWeb.Services.MyCode.Utils.valNull(responseId_1, false)}")}") +
			($@"{(responseCode_1 == null ? "" : $@"&responseCode_1={ErpWeb.Services.MyCode.Utils.valNull(responseCode_1, false)}")}") +
			($@"{(status_1 == null ? "" : $@"&status_1={ErpWeb.Services.MyCode.Utils.valNull(status_1, false)}")}") +
			($@"{(responseDescription_1 == null ? "" : $@"&responseDescription_1={ErpWeb.Services.MyCode.Utils.valNull(responseDescription_1, false)}")}")
			;
		}
		#endif

	}
}
