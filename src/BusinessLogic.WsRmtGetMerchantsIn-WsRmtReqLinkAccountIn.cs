/*
 * Sends change notifications for four record kinds: inbound and outbound merchant rows, and
 * link-account header and inbound rows. Each Notify method asks Utils.GetEmailSmsAddress for the
 * email and SMS addresses tied to the record's table name and entry ID. If an email address comes
 * back, it builds a body field by field from the record and mails it, with the current user
 * copied. If an SMS address comes back, it sends a short text naming the client. The two branches
 * are independent, so both, one or neither may run.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.IO;
using System.Net.Mail;
using System.Net.Configuration;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The record is read before any check, since _TableName and EntryID go straight to the
        /// address lookup, so the caller must pass a non-null record. The crudAction value only
        /// chooses which audit line the body gets.
        /// </summary>
        public async Task NotifyWsRmtGetMerchantsIn(WsRmtGetMerchantsIn merchantsIn, MyCode.Utils.CrudAction crudAction, string informUsers = "", bool informCurrentUser = false)
        {
            // The client name is fetched once and used twice: upper-cased in the mail subject, and
            // as given in the SMS text.
            string clientName = MyCode.Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(merchantsIn._TableName, merchantsIn.EntryID, email, sms);
            // The tuple from GetEmailSmsAddress replaces both starting values. Only an exact empty
            // string skips this branch, so a whitespace-only address would still be mailed.
            if (email != "")
            {
                // The body starts with a heading string for this record kind. Each later step
                // appends a label string, the value, and the closing string from B(1490130), which
                // ends every field line in all four methods.
                string message = global::A.OTWB.B(3308707);
                message += global::A.OTWB.B(2951020) + merchantsIn.EntryID.ToString() + global::A.OTWB.B(1490130);
                // At most one of these three lines fires, matching crudAction. Create reports
                // CreatedBy, while Edit and Delete both report UpdatedBy. For any other CrudAction
                // value, no user line is added.
                if (crudAction == CrudAction.Create) message += global::A.OTWB.B(2951041) + merchantsIn.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == CrudAction.Edit) message += global::A.OTWB.B(2951066) + merchantsIn.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == CrudAction.Delete) message += global::A.OTWB.B(2951089) + merchantsIn.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3308867) + merchantsIn.WsRmtGetMerchantsHdrFK.ToString() + global::A.OTWB.B(1490130);
                // DatePosted is nullable, so .Value is read only after the null check. It is
                // formatted with the string from B(2954571), the same format the outbound method
                // uses for dateAdded.
                if (merchantsIn.DatePosted != null) message += global::A.OTWB.B(3026486) + merchantsIn.DatePosted.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                // Optional fields like TransactionId and SysRef are appended only when non-null,
                // so a missing value drops the whole line instead of leaving an empty label.
                if (merchantsIn.TransactionId != null) message += global::A.OTWB.B(3128621) + merchantsIn.TransactionId + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3301168) + merchantsIn.MerchantFK.ToString() + global::A.OTWB.B(1490130);
                if (merchantsIn.SysRef != null) message += global::A.OTWB.B(2951187) + merchantsIn.SysRef + global::A.OTWB.B(1490130);

                string recepients = email;
                // The current user's email is fetched only when there is a recipient, and goes in
                // as the copy address.
                string cc = await CommonBusinessLogic.GetUserEmail();
                // The subject is a shared prefix, the upper-cased client name, then a suffix
                // specific to this record kind. The other SendMail arguments (empty strings, true,
                // an empty array) are the same in every Notify method here.
                await MyCode.Utils.SendMail(recepients, cc, "", "", message, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3308920), true, "", new string[] { });

                recepients = null;
                cc = null;
                message = null;
            }
            // This branch runs whether or not mail was sent. Its text holds only the client name
            // between two fixed strings, with no record fields.
            if (sms != "")
            {
                string message = global::A.OTWB.B(3308961) + clientName + global::A.OTWB.B(2951288);
                // All four SendSMS calls pass the same fourth argument from B(9421) and blank
                // strings for the rest.
                await MyCode.Utils.SendSMS(sms, message, "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            email = null;
            sms = null;
            
        }
        public async Task OnWsRmtGetMerchantsOutChanged(WsRmtGetMerchantsOut merchantsOut, MyCode.Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// This method follows the same flow as NotifyWsRmtGetMerchantsIn, but most outbound fields
        /// are appended without null checks. Only SysRef is optional here.
        /// </summary>
        public async Task NotifyWsRmtGetMerchantsOut(WsRmtGetMerchantsOut merchantsOut, MyCode.Utils.CrudAction crudAction, string informUsers = "", bool informCurrentUser = false)
        {
            string clientName = MyCode.Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(merchantsOut._TableName, merchantsOut.EntryID, email, sms);
            if (email != "")
            {
                string message = global::A.OTWB.B(3309060);
                message += global::A.OTWB.B(2951020) + merchantsOut.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == CrudAction.Create) message += global::A.OTWB.B(2951041) + merchantsOut.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == CrudAction.Edit) message += global::A.OTWB.B(2951066) + merchantsOut.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == CrudAction.Delete) message += global::A.OTWB.B(2951089) + merchantsOut.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3308867) + merchantsOut.WsRmtGetMerchantsHdrFK.ToString() + global::A.OTWB.B(1490130);
                // C# string concatenation turns a null operand into empty text. So a null
                // merchantId, merchantName or response field gives a label followed directly by
                // the closing string, not an exception.
                message += global::A.OTWB.B(3301081) + merchantsOut.merchantId + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3301485) + merchantsOut.merchantStatus + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3301108) + merchantsOut.merchantName + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3301139) + merchantsOut.merchantCat + global::A.OTWB.B(1490130);
                // dateAdded is formatted with no null check, unlike DatePosted in the inbound
                // method. It uses the same format string from B(2954571).
                message += global::A.OTWB.B(3309222) + merchantsOut.dateAdded.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                // The response fields (responseId, responseCode, status, responseDescription) are
                // always listed. The body therefore shows every reply value even when the remote
                // call reported nothing useful.
                message += global::A.OTWB.B(3300317) + merchantsOut.responseId + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3300344) + merchantsOut.responseCode + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(2958480) + merchantsOut.status + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3300375) + merchantsOut.responseDescription + global::A.OTWB.B(1490130);
                if (merchantsOut.SysRef != null) message += global::A.OTWB.B(2951187) + merchantsOut.SysRef + global::A.OTWB.B(1490130);

                string recepients = email;
                string cc = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix B(3309247) is what tells this mail apart from the inbound
                // merchant mail, which shares the prefix and client name.
                await MyCode.Utils.SendMail(recepients, cc, "", "", message, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3309247), true, "", new string[] { });

                recepients = null;
                cc = null;
                message = null;
            }
            if (sms != "")
            {
                string message = global::A.OTWB.B(3309290) + clientName + global::A.OTWB.B(2951288);
                await MyCode.Utils.SendSMS(sms, message, "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            email = null;
            sms = null;
        }
        public async Task OnWsRmtReqLinkAccountHdrChanged(WsRmtReqLinkAccountHdr linkAccountHdr, MyCode.Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// This method builds the header notification for a link-account request. The request
        /// identity fields REQUEST_ID, MERCHANT_ID, REQUEST_TS and REQUEST_HASH are always listed,
        /// while SenderName, SenderId and SysRef appear only when non-null.
        /// </summary>
        public async Task NotifyWsRmtReqLinkAccountHdr(WsRmtReqLinkAccountHdr linkAccountHdr, MyCode.Utils.CrudAction crudAction, string informUsers = "", bool informCurrentUser = false)
        {
            string clientName = MyCode.Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(linkAccountHdr._TableName, linkAccountHdr.EntryID, email, sms);
            if (email != "")
            {
                string message = global::A.OTWB.B(3309391);
                message += global::A.OTWB.B(2951020) + linkAccountHdr.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == CrudAction.Create) message += global::A.OTWB.B(2951041) + linkAccountHdr.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == CrudAction.Edit) message += global::A.OTWB.B(2951066) + linkAccountHdr.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == CrudAction.Delete) message += global::A.OTWB.B(2951089) + linkAccountHdr.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // The gateway-functions line shows the foreign key value WsRmtGatewayFunctionsFK
                // under label B(3263093).
                message += global::A.OTWB.B(3263093) + linkAccountHdr.WsRmtGatewayFunctionsFK.ToString() + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3263146) + linkAccountHdr.REQUEST_ID + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3299526) + linkAccountHdr.MERCHANT_ID + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3263171) + linkAccountHdr.REQUEST_TS + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3263196) + linkAccountHdr.REQUEST_HASH + global::A.OTWB.B(1490130);
                if (linkAccountHdr.SenderName != null) message += global::A.OTWB.B(3078407) + linkAccountHdr.SenderName + global::A.OTWB.B(1490130);
                if (linkAccountHdr.SenderId != null) message += global::A.OTWB.B(3263225) + linkAccountHdr.SenderId + global::A.OTWB.B(1490130);
                // SenderFK is listed even when SenderName and SenderId were skipped, so the
                // sender's key still appears without the name or ID.
                message += global::A.OTWB.B(2961554) + linkAccountHdr.SenderFK.ToString() + global::A.OTWB.B(1490130);
                if (linkAccountHdr.SysRef != null) message += global::A.OTWB.B(2951187) + linkAccountHdr.SysRef + global::A.OTWB.B(1490130);

                string recepients = email;
                string cc = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix B(3309559) marks header mails apart from the others.
                await MyCode.Utils.SendMail(recepients, cc, "", "", message, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3309559), true, "", new string[] { });

                recepients = null;
                cc = null;
                message = null;
            }
            if (sms != "")
            {
                string message = global::A.OTWB.B(3309606) + clientName + global::A.OTWB.B(2951288);
                await MyCode.Utils.SendSMS(sms, message, "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            email = null;
            sms = null;
        }
        public async Task OnWsRmtReqLinkAccountInChanged(WsRmtReqLinkAccountIn linkAccountIn, MyCode.Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// This method uses the same heading B(3309391) and the same field labels as
        /// NotifyWsRmtReqLinkAccountHdr. A reader of the mail body tells the two apart only by the
        /// subject line.
        /// </summary>
        public async Task NotifyWsRmtReqLinkAccountIn(WsRmtReqLinkAccountIn linkAccountIn, MyCode.Utils.CrudAction crudAction, string informUsers = "", bool informCurrentUser = false)
        {
            string clientName = MyCode.Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(linkAccountIn._TableName, linkAccountIn.EntryID, email, sms);
            if (email != "")
            {
                string message = global::A.OTWB.B(3309391);
                message += global::A.OTWB.B(2951020) + linkAccountIn.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == CrudAction.Create) message += global::A.OTWB.B(2951041) + linkAccountIn.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == CrudAction.Edit) message += global::A.OTWB.B(2951066) + linkAccountIn.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == CrudAction.Delete) message += global::A.OTWB.B(2951089) + linkAccountIn.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // This line uses the same label B(3263093) as the header method's
                // gateway-functions line. Its value is WsRmtGatewayFunctionsHdr.ToString(), so the
                // text depends on how that member renders itself.
                message += global::A.OTWB.B(3263093) + linkAccountIn.WsRmtGatewayFunctionsHdr.ToString() + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3263146) + linkAccountIn.REQUEST_ID + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3299526) + linkAccountIn.MERCHANT_ID + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3263171) + linkAccountIn.REQUEST_TS + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3263196) + linkAccountIn.REQUEST_HASH + global::A.OTWB.B(1490130);
                if (linkAccountIn.SenderName != null) message += global::A.OTWB.B(3078407) + linkAccountIn.SenderName + global::A.OTWB.B(1490130);
                if (linkAccountIn.SenderId != null) message += global::A.OTWB.B(3263225) + linkAccountIn.SenderId + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(2961554) + linkAccountIn.SenderFK.ToString() + global::A.OTWB.B(1490130);
                if (linkAccountIn.SysRef != null) message += global::A.OTWB.B(2951187) + linkAccountIn.SysRef + global::A.OTWB.B(1490130);

                string recepients = email;
                string cc = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix here is B(3309606), the same string the header method's SMS
                // text starts with.
                await MyCode.Utils.SendMail(recepients, cc, "", "", message, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3309606), true, "", new string[] { });

                recepients = null;
                cc = null;
                message = null;
            }
            if (sms != "")
            {
                // The SMS text starts with B(3309644) and ends with the closing string B(2951288),
                // which is shared by all four SMS messages.
                string message = global::A.OTWB.B(3309644) + clientName + global::A.OTWB.B(2951288);
                await MyCode.Utils.SendSMS(sms, message, "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            email = null;
            sms = null;
        }
    }
}
