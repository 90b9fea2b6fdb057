/*
 * Sends post-save notices for an employment application attachment type. The two-argument overload
 * does nothing. The four-argument one fetches email and SMS addresses for the record's table and
 * EntryID, mails an HTML summary of the type when an email address is found, and texts a short
 * header when a mobile number is found.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(EmploymentApplicationAttachmentType EmploymentApplicationAttachmentType,
            MyCode.Utils.CrudAction crudAction)
        {
        }

        public static async Task NotifyAfterPost(EmploymentApplicationAttachmentType EmploymentApplicationAttachmentType,
            MyCode.Utils.CrudAction crudAction, string entityName, bool HQCopy)
        {
            var clientName = MyCode.Utils.GetClientName();
            var email = "";
            var mobile = "";

            (email, mobile) = await MyCode.Utils.GetEmailSmsAddress(EmploymentApplicationAttachmentType._TableName,
                EmploymentApplicationAttachmentType.EntryID, email, mobile);

            // The email and SMS branches are independent, so a record may get both messages,
            // either one, or neither.
            if (email != "")
            {
                const string subject = "";

                const string attachmentFolder = "";
                var mailattachment = "";

                var crudbody1 = $"{Phrases.Header0.Translate()}<br/><br/>";
                crudbody1 = crudbody1 +
                            $"{Phrases.EntryID.Translate()}:{EmploymentApplicationAttachmentType.EntryID}<br/>";
                // Create adds the creator, and Edit and Delete both add the last updater, so the
                // mail does not show which of those two actions happened.
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    crudbody1 = crudbody1 +
                                $"{Phrases.CreatedBy.Translate()}:{EmploymentApplicationAttachmentType.CreatedBy}<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    crudbody1 = crudbody1 +
                                $"{Phrases.LastUpdatedBy.Translate()}:{EmploymentApplicationAttachmentType.UpdatedBy}<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    crudbody1 = crudbody1 +
                                $"{Phrases.LastUpdatedBy.Translate()}:{EmploymentApplicationAttachmentType.UpdatedBy}<br/>";
                // The type name is HTML-encoded because it goes into an HTML body, while
                // IsRequired is written as True or False.
                crudbody1 = crudbody1 +
                            $"{Phrases.EmploymentApplicationAttachmentTypeName.Translate()}:{WebUtility.HtmlEncode(EmploymentApplicationAttachmentType.EmploymentApplicationAttachmentTypeName)}<br/>";
                crudbody1 = crudbody1 +
                            $"{Phrases.IsRequired.Translate()}:{EmploymentApplicationAttachmentType.IsRequired}<br/>";


                var emailTo = email;
                var emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The sender is the current user's address, and the header passed after the body
                // uses the upper-cased client name.
                await MyCode.Utils.SendMail(emailTo, emailFrom, attachmentFolder, mailattachment, crudbody1,
                    $"{Phrases.GuardianNotification.TranslateTo($"{Phrases.WebHeader.TranslateTo(clientName.ToUpper())}")}", true, subject);
            }

            if (mobile != "")
                await MyCode.Utils.SendSMS(mobile,
                    $"{Phrases.GuardianNotification.TranslateTo($"{Phrases.WebHeader.TranslateTo(clientName)}")}");
        }
    }
}
