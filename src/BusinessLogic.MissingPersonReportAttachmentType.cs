/*
 * Emails an HTML summary of a missing-person report attachment type after a create, edit or
 * delete, then sends an SMS pointing the recipient to their mailbox. Both addresses come from one
 * lookup keyed on the row's table name and entry ID, and either channel is skipped when its
 * address is empty. Unlike the report, no attachment links are added. BeforeAfterPost has an empty
 * body.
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
        public static async Task BeforeAfterPost(MissingPersonReportAttachmentType DBRow, Utils.CrudAction CRUDType)
        {
        }

        public static async Task NotifyAfterPost(MissingPersonReportAttachmentType DBRow, Utils.CrudAction CRUDType, string ParentMailMessage = "", bool IsChildNotify = false)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await MyCode.Utils.GetEmailSmsAddress(DBRow._TableName, DBRow.EntryID, EmailAddress, SMSAddress);

            // With no email address, no message is built.
            if (EmailAddress != "")
            {
                string MailMessage = "";

                MailMessage += $"<div>Entry ID: {DBRow.EntryID.ToString()}</div>";
                // CRUDType picks at most one of these lines; a delete shows UpdatedBy under a
                // "Deleted By" label.
                if (CRUDType == MyCode.Utils.CrudAction.Create)
                    MailMessage += $"<div>Created By: {HttpUtility.HtmlEncode(DBRow.CreatedBy.ToString())}</div>";
                if (CRUDType == MyCode.Utils.CrudAction.Edit)
                    MailMessage += $"<div>Updated By: {HttpUtility.HtmlEncode(DBRow.UpdatedBy.ToString())}</div>";
                if (CRUDType == MyCode.Utils.CrudAction.Delete)
                    MailMessage += $"<div>Deleted By: {HttpUtility.HtmlEncode(DBRow.UpdatedBy.ToString())}</div>";
                MailMessage += $"<div>Attachment Type: {HttpUtility.HtmlEncode(DBRow.MissingPersonReportAttachmentTypeName)}</div>";
                // The flag is printed through its ToString, so the line reads "Is Required: True"
                // or "Is Required: False".
                MailMessage += $"<div>Is Required: {HttpUtility.HtmlEncode(DBRow.IsRequired.ToString())}</div>";
                

                var MailTo = EmailAddress;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name followed by the record kind.
                await MyCode.Utils.SendMail(MailTo, UserEmail, "", "", MailMessage, $"{ClientName.ToUpper()} : Missing Person Report Attachment Type", true, "");
            }

            // The SMS is sent whenever an SMS address exists, whether or not an email went out.
            if (SMSAddress != "")
            {
                await MyCode.Utils.SendSMS(SMSAddress, $"You have 1 new {ClientName} notification. Please check your mailbox", "", "", "", "");
            }
        }
    }
}
