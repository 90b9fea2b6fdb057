using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{	
	public partial class WsRmtSinglePaymentReqStatusOut_Search 
    {
		#if REPEAT // built in WsRmtSinglePaymentReqStatusOut_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "WsRmtSinglePaymentReqStatusOut";
		#endif
		public WsRmtSinglePaymentReqStatusOut_Search(){}
        #if REPEAT // built in WsRmtSinglePaymentReqStatusOut_Search.Criteria.cs
        public string Search() 
        {
			return "EXEC " + SysDataSP + " " +
				"@UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				(EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(WsRmtSinglePaymentReqStatusHdrFK_1 == null ? "" : ",@WsRmtSinglePaymentReqStatusHdrFK_1=" + MyCode.Utils.valNull(WsRmtSinglePaymentReqStatusHdrFK_1.ToString(), true)) +
				(WsRmtSinglePaymentReqStatusHdrFK_2 == null ? "" : ",@WsRmtSinglePaymentReqStatusHdrFK_2=" + MyCode.Utils.valNull(WsRmtSinglePaymentReqStatusHdrFK_2.ToString(), true)) +
				(authorizationId_1 == null ? "" : ",@authorizationId_1= N" + MyCode.Utils.valNull(authorizationId_1, false)) +
				(transRef_1 == null ? "" : ",@transRef_1= N" + MyCode.Utils.valNull(transRef_1, false)) +
				(debitAccountToken_1 == null ? "" : ",@debitAccountToken_1= N" + MyCode.Utils.valNull(debitAccountToken_1, false)) +
				(toBank_1 == null ? "" : ",@toBank_1= N" + MyCode.Utils.valNull(toBank_1, false)) +
				(creditAccount_1 == null ? "" : ",@creditAccount_1= N" + MyCode.Utils.valNull(creditAccount_1, false)) +
				(narration_1 == null ? "" : ",@narration_1= N" + MyCode.Utils.valNull(narration_1, false)) +
				(amount_1 == null ? "" : ",@amount_1=" + MyCode.Utils.valNull(amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(amount_2 == null ? "" : ",@amount_2=" + MyCode.Utils.valNull(amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(transDate_1 == null ? "" : ",@transDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(transDate_1))) +
				(transDate_2 == null ? "" : ",@transDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(transDate_2))) +
				(paymentDate_1 == null ? "" : ",@paymentDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(paymentDate_1))) +
				(paymentDate_2 == null ? "" : ",@paymentDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(paymentDate_2))) +
				(responseId_1 == null ? "" : ",@responseId_1= N" + MyCode.Utils.valNull(responseId_1, false)) +
				(responseCode_1 == null ? "" : ",@responseCode_1= N" + MyCode.Utils.valNull(responseCode_1, false)) +
				(status_1 == null ? "" : ",@status_1= N" + MyCode.Utils.valNull(status_1, false)) +
				(responseDescription_1 == null ? "" : ",@responseDescription_1= N" + MyCode.Utils.valNull(responseDescription_1, false)) +
			 "";
		}
        #endif
    }
}
