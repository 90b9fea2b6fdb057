using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsRmtValidateLinkAccountReqHdr_Search
    {
        #if REPEAT // built in WsRmtValidateLinkAccountReqHdr_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "SysWsRmtValidateLinkAccountReqHdrSearch";
        #endif

        public string Search()
        {
            return $"EXEC {SysDataSP} @SessionUserFk = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionFK = {Utils.GetSessionValue(Sessions.SessionID)}" +
                $"{(EntryID_1 == null ? "" : $", @EntryID_1 ={Utils.valNull(EntryID_1.ToString(), true)}")}" +
                $"{(EntryID_2 == null ? "" : $", @EntryID_2 ={Utils.valNull(EntryID_2.ToString(), true)}")}" +
                $"{(WsRmtGatewayFunctionsFK_1 == null ? "" : $", @WsRmtGatewayFunctionsFK_1 ={Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true)}")}" +
                $"{(WsRmtGatewayFunctionsFK_2 == null ? "" : $", @WsRmtGatewayFunctionsFK_2 ={Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true)}")}" +
                $"{(REQUEST_ID_1 == null ? "" : $", @REQUEST_ID_1 ={Utils.valNull(REQUEST_ID_1, false)}")}" +
                $"{(MERCHANT_ID_1 == null ? "" : $", @MERCHANT_ID_1 ={Utils.valNull(MERCHANT_ID_1, false)}")}" +
                $"{(REQUEST_TS_1 == null ? "" : $", @REQUEST_TS_1 ={Utils.valNull(REQUEST_TS_1, false)}")}" +
                $"{(REQUEST_HASH_1 == null ? "" : $", @REQUEST_HASH_1 ={Utils.valNull(REQUEST_HASH_1, false)}")}" +
                $"{(SenderName_1 == null ? "" : $", @SenderName_1 ={Utils.valNull(SenderName_1, false)}")}" +
                $"{(SenderId_1 == null ? "" : $", @SenderId_1 ={Utils.valNull(SenderId_1, false)}")}" +
                $"{(SenderFK_1 == null ? "" : $", @SenderFK_1 ={Utils.valNull(SenderFK_1.ToString(), true)}")}" +
                $"{(SenderFK_2 == null ? "" : $", @SenderFK_2 ={Utils.valNull(SenderFK_2.ToString(), true)}")}" +
                "";
        }
    }
}
