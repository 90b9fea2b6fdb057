/*
 * On a change to an attachment, the missing-person report's notification handles the email, then
 * an SMS goes to the attachment's own SMS address. The empty BeforeAfterPost hook does nothing.
 */
namespace ErpWeb.Services.Models
{
    using MyCode;
    using System;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.UI;
    using Utils = MyCode.Utils;

    public partial class BusinessLogic
    {
        public static async Task BeforeAfterPost(MissingPersonReportAttachment DBRow, Utils.CrudAction CRUDType)
        {
        }

        public static async Task NotifyAfterPost(MissingPersonReportAttachment DBRow, Utils.CrudAction CRUDType, string ParentMailMessage = "", bool IsChildNotify = false)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await MyCode.Utils.GetEmailSmsAddress(DBRow._TableName, DBRow.EntryID, EmailAddress, SMSAddress);

            // The attachment's email address only decides whether the parent report is notified;
            // the report overload looks up and mails its own addresses.
            if (EmailAddress != "")
            {
                // A foreign key of zero or less means no parent report, so no email is sent.
                if (DBRow.MissingPersonReportFK > 0)
                    await BusinessLogic.NotifyAfterPost(DBRow.MissingPersonReportMissingPersonReportFK, CRUDType, ParentMailMessage, IsChildNotify);
            }

            if (SMSAddress != "")
            {
                await MyCode.Utils.SendSMS(SMSAddress, $"You have 1 new {ClientName} notification. Please check your mailbox", "", "", "", "");
            }
        }
    }
}
