/*
 * Sends the post-save notice for a vehicle attachment type. It fetches the email and SMS addresses
 * tied to the record's table and EntryID, mails an HTML summary of the record when an email
 * address is found, and texts a short header when a mobile number is found. Each channel is
 * checked on its own.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(EmployeeVehicleAttachmentType EmployeeVehicleAttachmentType,
            MyCode.Utils.CrudAction crudAction)
        {
            var clientName = MyCode.Utils.GetClientName();
            var email = "";
            var mobile = "";

            (email, mobile) = await MyCode.Utils.GetEmailSmsAddress(EmployeeVehicleAttachmentType._TableName,
                EmployeeVehicleAttachmentType.EntryID, email, mobile);

            // Nothing is built or sent by email when the lookup returns an empty email address.
            if (email != "")
            {
                const string subject = "";
                const string attachmentFolder = "";
                var mailattachment = "";

                var crudbody1 = $"{Phrases.Header0.Translate()}<br/><br/>";
                crudbody1 = crudbody1 + $"{Phrases.EntryID.Translate()}:{EmployeeVehicleAttachmentType.EntryID}<br/>";
                // Create adds the creator, Edit and Delete both add the last updater, and any
                // other action adds neither line.
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    crudbody1 = crudbody1 + $"{Phrases.CreatedBy.Translate()}:{EmployeeVehicleAttachmentType.CreatedBy}<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    crudbody1 = crudbody1 +
                                $"{Phrases.LastUpdatedBy.Translate()}:{EmployeeVehicleAttachmentType.UpdatedBy}<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    crudbody1 = crudbody1 +
                                $"{Phrases.LastUpdatedBy.Translate()}:{EmployeeVehicleAttachmentType.UpdatedBy}<br/>";
                // The name is HTML-encoded because the body is HTML joined with <br/>, so any
                // markup characters in it print as text.
                crudbody1 = crudbody1 +
                            $"{Phrases.VehicleAttachmentTypeName.Translate()}:{WebUtility.HtmlEncode(EmployeeVehicleAttachmentType.VehicleAttachmentTypeName)}<br/>";
                crudbody1 = crudbody1 + $"{Phrases.IsRequired.Translate()}:{EmployeeVehicleAttachmentType.IsRequired}<br/>";


                var emailTo = email;
                var emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The email header uses the upper-cased client name, while the SMS below uses the
                // name unchanged.
                await MyCode.Utils.SendMail(emailTo, emailFrom, attachmentFolder, mailattachment, crudbody1,
                    $"{Phrases.GuardianNotification.TranslateTo($"{Phrases.WebHeader.TranslateTo(clientName.ToUpper())}")}", true, subject);
            }

            if (mobile != "")
                await MyCode.Utils.SendSMS(mobile,
                    $"{Phrases.GuardianNotification.TranslateTo($"{Phrases.WebHeader.TranslateTo(clientName)}")}");
        }
    }
}
