using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public  partial class WsRmtBulkSendPaymentReqHdr_Search
    {
        public WsRmtBulkSendPaymentReqHdr_Search() { }

	     		string _SysDataSP = "spRs_data ";
		#if REPEAT // built in WsRmtBulkSendPaymentReqHdr_Search.generated.cs
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

		public  string Search()
		{            
			return 
				"exec " + 
				SysDataSP + 
				" @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + 
				", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + 
				(EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + 
				(EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
				(WsRmtGatewayFunctionsFK_1 == null ? "" : ", @WsRmtGatewayFunctionsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true)) + 
				(WsRmtGatewayFunctionsFK_2 == null ? "" : ", @WsRmtGatewayFunctionsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true)) + 
				(REQUEST_ID_1 == null ? "" : ", @REQUEST_ID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_ID_1)) + 
				(MERCHANT_ID_1 == null ? "" : ", @MERCHANT_ID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MERCHANT_ID_1)) + 
				(REQUEST_TS_1 == null ? "" : ", @REQUEST_TS_1 = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_TS_1)) + 
				(REQUEST_HASH_1 == null ? "" : ", @REQUEST_HASH_1 = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_HASH_1)) + 
				(SenderName_1 == null ? "" : ", @SenderName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderName_1)) + 
				(SenderId_1 == null ? "" : ", @SenderId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderId_1)) + 
				(SenderFK_1 == null ? "" : ", @SenderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true)) + 
				(SenderFK_2 == null ? "" : ", @SenderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true)) + 
				(IcePaymentFK_1 == null ? "" : ", @IcePaymentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true)) + 
				(IcePaymentFK_2 == null ? "" : ", @IcePaymentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true)) + 
				(DateConfirmed_1 == null ? "" : ", @DateConfirmed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1))) + 
				(DateConfirmed_2 == null ? "" : ", @DateConfirmed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2))) + 
				(CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true)) + 
				(CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true)) + 
				(IppFundingAccountFK_1 == null ? "" : ", @IppFundingAccountFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true)) + 
				(IppFundingAccountFK_2 == null ? "" : ", @IppFundingAccountFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true)) + 
				"";
		}
	}
}
