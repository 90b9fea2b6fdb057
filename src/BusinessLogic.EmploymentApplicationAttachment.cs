/*
 * Notifies after an employment application attachment is saved. The two-argument overload does
 * nothing. The four-argument one looks up the attachment's addresses, passes the email side to the
 * parent application's notice, and sends an SMS itself.
 */
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(EmploymentApplicationAttachment EmploymentApplicationAttachment,
            MyCode.Utils.CrudAction crudAction)
        {
        }

        public static async Task NotifyAfterPost(EmploymentApplicationAttachment EmploymentApplicationAttachment,
            MyCode.Utils.CrudAction crudAction, string entityName, bool HQCopy)
        {
            var clientName = MyCode.Utils.GetClientName();
            var email = "";
            var mobile = "";

            (email, mobile) = await MyCode.Utils.GetEmailSmsAddress(EmploymentApplicationAttachment._TableName,
                EmploymentApplicationAttachment.EntryID, email, mobile);

            if (email != "")
            {
                // A positive EmploymentApplicationFK marks a linked application. The parent's
                // notice, with its own address lookup, builds and sends the email, so no
                // attachment details are mailed.
                if (EmploymentApplicationAttachment.EmploymentApplicationFK > 0)
                    await BusinessLogic.NotifyAfterPost(EmploymentApplicationAttachment
                       .EmploymentApplicationEmploymentApplicationFK,
                        crudAction, entityName, HQCopy);
            }

            if (mobile != "")
                await MyCode.Utils.SendSMS(mobile,
                    $"{Phrases.GuardianNotification.TranslateTo($"{Phrases.BusinessHeader.TranslateTo(clientName)}")}");
        }
    }
}
