using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
// Table [WsRmtBulkSendPaymentReqStatusHdr] 12/13/2025
    public partial class WsRmtBulkSendPaymentReqStatusHdr_Search
    {
	public WsRmtBulkSendPaymentReqStatusHdr_Search()
	{
	}
	#if REPEAT // built in WsRmtBulkSendPaymentReqStatusHdr_Search.Criteria.cs
	public string SysDataSP { set; private get; } = A.OTWB.B(989520);
	#endif
	
	#if REPEAT // built in WsRmtBulkSendPaymentReqStatusHdr_Search.Criteria.cs
	public string Search()
	{
	    return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+
		    Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+
		    Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+
		(EntryID_1.HasValue ?			    A.OTWB.B(16669)+Utils.valNull(EntryID_1.ToString(), true)		    :"")+
		(EntryID_2.HasValue ?			    A.OTWB.B(16700)+Utils.valNull(EntryID_2.ToString(), true)		    :"")+		
		(WsRmtGatewayFunctionsFK_1.HasValue ? A.OTWB.B(979156)+Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true) :"")+
		(WsRmtGatewayFunctionsFK_2.HasValue ? A.OTWB.B(979219)+Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true) :"")+
		(REQUEST_ID_1 != null ?		    A.OTWB.B(979282)+Utils.valNull(REQUEST_ID_1           ,false) :"")+
		(MERCHANT_ID_1 != null ?		    A.OTWB.B(979319)+Utils.valNull(MERCHANT_ID_1          ,false) :"")+
		(REQUEST_TS_1 != null ?		    A.OTWB.B(979358)+Utils.valNull(REQUEST_TS_1           ,false) :"")+
		(REQUEST_HASH_1 != null ?		    A.OTWB.B(979395)+Utils.valNull(REQUEST_HASH_1         ,false) :"")+
		(SenderName_1 != null ?		    A.OTWB.B(979436)+Utils.valNull(SenderName_1           ,false) :"")+
		(SenderId_1 != null ?		    A.OTWB.B(979473)+Utils.valNull(SenderId_1             ,false) :"")+
		( SenderFK_1.HasValue ?		    A.OTWB.B(190321)+Utils.valNull(SenderFK_1.ToString(), true) :"")+	
		( SenderFK_2.HasValue ?		    A.OTWB.B(190354)+Utils.valNull(SenderFK_2.ToString(), true) :"")+
		(IcePaymentFK_1.HasValue ?		    A.OTWB.B(213422)+Utils.valNull(IcePaymentFK_1.ToString(), true) :"")+	
		(IcePaymentFK_2.HasValue ?		    A.OTWB.B(213463)+Utils.valNull(IcePaymentFK_2.ToString(), true) :"")+
		(DateConfirmed_1.HasValue ?     A.OTWB.B(191217)+Utils.valNull(Utils.ToDateString(DateConfirmed_1)):"")+
		(DateConfirmed_2.HasValue ?     A.OTWB.B(191260)+Utils.valNull(Utils.ToDateString(DateConfirmed_2)):"")+
		(CustomerMandateFK_1.HasValue ?     A.OTWB.B(224711)+Utils.valNull(CustomerMandateFK_1.ToString(), true) :"")+	
		(CustomerMandateFK_2.HasValue ?     A.OTWB.B(224762)+Utils.valNull(CustomerMandateFK_2.ToString(), true) :"")+
		"";
	}
	#endif
    }
}
