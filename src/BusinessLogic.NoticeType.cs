/*
 * Sends email and SMS notices after a change to a NoticeType record, each only when the lookup
 * returns a non-empty target. Both messages carry only the EntryID and the client name.
 */
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task SendNoticeTypeMail(NoticeType item, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();

            // get email and send email
            var noticeTypeEmailSmsAddress = "";
            // The lookup below passes the literal table name "NoticeType" instead of a value read
            // from the item.
            var noticeTypeEmailSmsStatusInfo = "";
            (noticeTypeEmailSmsAddress, noticeTypeEmailSmsStatusInfo) = await Utils.GetEmailSmsAddress("NoticeType", item.EntryID, noticeTypeEmailSmsAddress, noticeTypeEmailSmsStatusInfo);

            if (noticeTypeEmailSmsAddress != "")
            {
                var noticeTypeEmailSmsBody = "";
                if (action == MyCode.Utils.CrudAction.Create)
                { }
                else if (action == MyCode.Utils.CrudAction.Edit)
                { }
                else if (action == MyCode.Utils.CrudAction.Delete)
                { }

                // The body holds only the heading, which is empty after its label, and the
                // EntryID; no audit or other fields are added.
                noticeTypeEmailSmsBody =
                    "Notice Type: " + noticeTypeEmailSmsBody + "\r\n" +
                    "<br/>EntryID: " + item.EntryID + "\r\n";

                var noticeTypeEmail = noticeTypeEmailSmsAddress;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(noticeTypeEmail, toEmail, "", "", noticeTypeEmailSmsBody, "WEB APP FOR " + clientName.ToUpper() + ": NOTICE TYPE NOTIFICATION", true);
            }

            // get sms and send sms
            if (noticeTypeEmailSmsStatusInfo != "")
            {
                // Unlike the sibling notices, this SMS includes the EntryID; for EntryID 42 and
                // client "demo" it reads "SMS: E.ID: 42; NOTICE TYPE: demo".
                var noticeTypeEmailSmsStatus =
                        "SMS: E.ID: " + item.EntryID +
                        "; NOTICE TYPE: " + clientName;

                await Utils.SendSMS(noticeTypeEmailSmsStatusInfo, noticeTypeEmailSmsStatus, "", WebConfig.SmsSenderId, "", "");
            }
        }
    }
}
