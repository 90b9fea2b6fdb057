using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class WsRmtSinglePaymentReqStatusHdr_Search
    {
        public WsRmtSinglePaymentReqStatusHdr_Search() 
        {
        }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _WsRmtGatewayFunctionsFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _WsRmtGatewayFunctionsFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_ID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_ID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MERCHANT_ID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MERCHANT_ID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_TS_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_TS_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_HASH_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_HASH_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderId_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderId_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SenderFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SenderFK_2;


        #if REPEAT // built in WsRmtSinglePaymentReqStatusHdr_Search.Criteria.cs
        private string _SysDataSP = "dbo.spWsRmtSinglePaymentReqStatusHdr_Select";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
        #endif

        public string Search()
        {
            return "EXEC " +
				SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 == null ? "" : ", @EntryID=" + Utils.valNull(EntryID_1.ToString(),true)) +
				(EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true)) +
				(WsRmtGatewayFunctionsFK_1 == null ? "" : ", @WsRmtGatewayFunctionsFK=" + Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(),true)) +
				(WsRmtGatewayFunctionsFK_2 == null ? "" : ", @WsRmtGatewayFunctionsFK_2=" + Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(),true)) +
				(REQUEST_ID_1 == null ? "" : ", @REQUEST_ID=" + Utils.valNull(REQUEST_ID_1)) +
				(MERCHANT_ID_1 == null ? "" : ", @MERCHANT_ID=" + Utils.valNull(MERCHANT_ID_1)) +
				(REQUEST_TS_1 == null ? "" : ", @REQUEST_TS=" + Utils.valNull(REQUEST_TS_1)) +
				(REQUEST_HASH_1 == null ? "" : ", @REQUEST_HASH=" + Utils.valNull(REQUEST_HASH_1)) +
				(SenderName_1 == null ? "" : ", @SenderName=" + Utils.valNull(SenderName_1)) +
				(SenderId_1 == null ? "" : ", @SenderId=" + Utils.valNull(SenderId_1)) +
				(SenderFK_1 == null ? "" : ", @SenderFK=" + Utils.valNull(SenderFK_1.ToString(),true)) +
				(SenderFK_2 == null ? "" : ", @SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(),true));
        }
    }
}
