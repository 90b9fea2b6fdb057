using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class WsGlobalPayApi_Search
	{
        #region sys

        #if REPEAT // built in WsGlobalPayApi_Search.Criteria.cs
        private string _SysDataSP = "sysWsGlobalPayApi";
        #endif

		#if REPEAT // built in WsGlobalPayApi_Search.Criteria.cs
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

		public string Search()
		{
			var result = "exec " + SysDataSP + " 9"
			                     + ", " + GetSessionValue(Sessions.UserEntryID, "0")
			                     + ", " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0"))
			                     +(EntryID_1 == null ? "" : ", " + valNull(EntryID_1.ToString(), true))
			                     +(EntryID_2 == null ? "" : ", " + valNull(EntryID_2.ToString(), true))
			                     +(FunctionName_1 == null ? "" : ", " + valNull(FunctionName_1, false))
			                     +(HttpEndPoint_1 == null ? "" : ", " + valNull(HttpEndPoint_1, false))
			                     +(HttpMethod_1 == null ? "" : ", " + valNull(HttpMethod_1, false))
			                     +(XmlRoot_1 == null ? "" : ", " + valNull(XmlRoot_1, false))
			                     +(XmlRootUser_1 == null ? "" : ", " + valNull(XmlRootUser_1, false))
			                     +(XmlRootTrans_1 == null ? "" : ", " + valNull(XmlRootTrans_1, false))
			                     +(Notes_1 == null ? "" : ", " + valNull(Notes_1, false))
			                     +(HttpResponseEndPoint_1 == null ? "" : ", " + valNull(HttpResponseEndPoint_1, false))
			;
			return result;
		}
        #endregion sys
	}
}
