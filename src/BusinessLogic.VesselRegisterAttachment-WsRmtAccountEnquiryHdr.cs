using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    using MyCode = ErpWeb.Services.MyCode.Utils;

    /// <summary>
    /// Per-record alert hooks, called with the record, the CRUD action, remarks and a silent flag.
    /// Each AfterPost method mails an HTML summary when an e-mail recipient is set and, separately,
    /// sends a fixed SMS when an SMS recipient is set.
    /// </summary>
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(VesselRegisterAttachment item, MyCode.CrudAction action, string remarks, bool silent)
        {
            var clientName = MyCode.GetClientName();
            var emailTo = "";
            var smsTo = "";

            (emailTo, smsTo) = await MyCode.GetEmailSmsAddress(item._TableName, item.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                // An attachment sends no mail of its own. When it links to a parent (key above
                // zero), the alert is raised for that parent with the same action. A key of zero
                // or less sends no mail.
                if (item.VesselRegisterFK > 0)
                {
                    await  BusinessLogic.NotifyAfterPost(item.VesselRegisterVesselRegisterFK, action, remarks, silent);
                }
            }
            // The SMS is checked on its own, so it goes out even when no mail is sent. Its text
            // carries no record detail and points the reader to the mail.
            if (smsTo != "")
            {
                await MyCode.SendSMS(smsTo, @"Alert! User of " + clientName + " application performs activity. Check email for detail.", "", "9421", "", "");
            }
        }
        public static async Task NotifyBeforePost(VesselRegisterAttachmentType item, MyCode.CrudAction action, string remarks, bool silent)
        {
        }
        public static async Task NotifyAfterPost(VesselRegisterAttachmentType item, MyCode.CrudAction action, string remarks, bool silent)
        {
            var clientName = MyCode.GetClientName();
            var emailTo = "";
            var smsTo = "";

            (emailTo, smsTo) = await MyCode.GetEmailSmsAddress(item._TableName, item.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                var body = @"<HTML><BODY style='font-family: Courier'><P>Record ID : " + item.EntryID.ToString() + "</P>";
                // Only Create, Edit and Delete add an actor line. Any other action produces a body
                // with the ID and values but no user.
                if (action == MyCode.CrudAction.Create) body += "<P>Created by : " + item.CreatedBy.ToString() + "</P>";
                if (action == MyCode.CrudAction.Edit) body += "<P>Edited by : " + item.UpdatedBy.ToString() + "</P>";
                // A delete reports UpdatedBy, the same field as an edit, not a separate deleting
                // user.
                if (action == MyCode.CrudAction.Delete) body += "<P>Deleted by : " + item.UpdatedBy.ToString() + "</P>";
                body += "<P>Value : " + item.VesselRegisterAttachmentTypeName + "</P>";
                // Both lines share the "Value" label. The second shows IsRequired as True or
                // False.
                body += "<P>Value : " + item.IsRequired.ToString() + "</P>";

                var toAddress = emailTo;
                // The sender is the address returned by GetUserEmail, so replies go to that user
                // rather than to a fixed mailbox.
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, e.g. "north" gives "Alert! (
                // Client:NORTH )".
                await MyCode.SendMail(toAddress, fromAddress,  "", "", body, @"Alert! ( Client:"  + clientName.ToUpper() + @" )" ,true,"");

                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (smsTo != "")
            {
                await MyCode.SendSMS(smsTo, @"Alert! User of " + clientName + " application performs activity. Check email for detail.", "", "9421", "", "");
            }
        }
        public static async Task NotifyBeforePost(VesselRegistry item, MyCode.CrudAction action, string remarks, bool silent)
        {
        }
        public static async Task NotifyAfterPost(VesselRegistry item, MyCode.CrudAction action, string remarks, bool silent)
        {
            var clientName = MyCode.GetClientName();
            var emailTo = "";
            var smsTo = "";

            (emailTo, smsTo) = await MyCode.GetEmailSmsAddress(item._TableName, item.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                var body = @"<HTML><BODY style='font-family: Courier'><P>Record ID : " + item.EntryID.ToString() + "</P>";
                if (action == MyCode.CrudAction.Create) body += "<P>Created by : " + item.CreatedBy.ToString() + "</P>";
                if (action == MyCode.CrudAction.Edit) body += "<P>Edited by : " + item.UpdatedBy.ToString() + "</P>";
                if (action == MyCode.CrudAction.Delete) body += "<P>Deleted by : " + item.UpdatedBy.ToString() + "</P>";
                body += "<P>Value : " + item.VesselRegistryName + "</P>";

                var toAddress = emailTo;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                await MyCode.SendMail(toAddress, fromAddress,  "", "", body, @"Alert! ( Client:"  + clientName.ToUpper() + @" )" ,true,"");

                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (smsTo != "")
            {
                await MyCode.SendSMS(smsTo, @"Alert! User of " + clientName + " application performs activity. Check email for detail.", "", "9421", "", "");
            }
        }
        public static async Task NotifyBeforePost(VesselType item, MyCode.CrudAction action, string remarks, bool silent)
        {
        }
        public static async Task NotifyAfterPost(VesselType item, MyCode.CrudAction action, string remarks, bool silent)
        {
            var clientName = MyCode.GetClientName();
            var emailTo = "";
            var smsTo = "";

            (emailTo, smsTo) = await MyCode.GetEmailSmsAddress(item._TableName, item.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                var body = @"<HTML><BODY style='font-family: Courier'><P>Record ID : " + item.EntryID.ToString() + "</P>";
                if (action == MyCode.CrudAction.Create) body += "<P>Created by : " + item.CreatedBy.ToString() + "</P>";
                if (action == MyCode.CrudAction.Edit) body += "<P>Edited by : " + item.UpdatedBy.ToString() + "</P>";
                if (action == MyCode.CrudAction.Delete) body += "<P>Deleted by : " + item.UpdatedBy.ToString() + "</P>";
                body += "<P>Value : " + item.VesselTypeName + "</P>";

                var toAddress = emailTo;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                await MyCode.SendMail(toAddress, fromAddress,  "", "", body, @"Alert! ( Client:"  + clientName.ToUpper() + @" )" ,true,"");

                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (smsTo != "")
            {
                await MyCode.SendSMS(smsTo, @"Alert! User of " + clientName + " application performs activity. Check email for detail.", "", "9421", "", "");
            }
        }
        public static async Task NotifyBeforePost(WsRmtAccountEnquiryHdr item, MyCode.CrudAction action, string remarks, bool silent)
        {
        }
#if REPEAT // built in BusinessLogic.VesselRegisterAppn-WsRmtBulkSendPaymentReqOut.cs (this copy reads WsRmtAccountEnquiryHdrFK, a link the table WsRmtAccountEnquiryHdr lacks)
        public static async Task NotifyAfterPost(WsRmtAccountEnquiryHdr item, MyCode.CrudAction action, string remarks, bool silent)
        {
            var clientName = MyCode.GetClientName();
            var emailTo = "";
            var smsTo = "";

            (emailTo, smsTo) = await MyCode.GetEmailSmsAddress(item._TableName, item.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                // As with attachments, an enquiry with a positive link key is reported through the
                // linked record rather than mailed directly.
                if (item.WsRmtAccountEnquiryHdrFK > 0)
                {
                    await  BusinessLogic.NotifyAfterPost(item.WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK, action, remarks, silent);
                }
            }
            if (smsTo != "")
            {
                await MyCode.SendSMS(smsTo, @"Alert! User of " + clientName + " application performs activity. Check email for detail.", "", "9421", "", "");
            }
        }
#endif
    }
}
