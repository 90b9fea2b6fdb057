/*
 * Holds two notification paths for an employment application. The two-argument overload only
 * validates the linked noncorporate customer. The four-argument overload looks up email and SMS
 * addresses for the record, builds an HTML email listing the application's fields when an email
 * address is found, and sends a short SMS when a mobile number is found. Optional fields appear in
 * the email only when they hold values.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(EmploymentApplication EmploymentApplication,
            MyCode.Utils.CrudAction crudAction)
        {
            // Passes the noncorporate navigation object, not the NoncorporateFK key, with both
            // flags false, and this overload sends no message.
            await CommonBusinessLogic.ValidateCustomer(EmploymentApplication.NoncorporateNoncorporateFK, false, false);

        }

        public static async Task NotifyAfterPost(EmploymentApplication EmploymentApplication,
            MyCode.Utils.CrudAction crudAction, string entityName, bool HQCopy)
        {
            var clientName = MyCode.Utils.GetClientName();
            var email = "";
            var mobile = "";

            (email, mobile) = await MyCode.Utils.GetEmailSmsAddress(EmploymentApplication._TableName,
                EmploymentApplication.EntryID, email, mobile);

            if (email != "")
            {
                const string subject = "";
                const string attachmentFolder = "";
                var mailattachment = "";

                var crudbody1 = $"{Phrases.Header0.Translate()}<br/><br/>";
                crudbody1 = crudbody1 + $"{Phrases.EntryID.Translate()}:{EmploymentApplication.EntryID}<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    crudbody1 = crudbody1 + $"{Phrases.CreatedBy.Translate()}:{EmploymentApplication.CreatedBy}<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    crudbody1 = crudbody1 + $"{Phrases.LastUpdatedBy.Translate()}:{EmploymentApplication.UpdatedBy}<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    crudbody1 = crudbody1 + $"{Phrases.LastUpdatedBy.Translate()}:{EmploymentApplication.UpdatedBy}<br/>";
                // Vacancy and Noncorporate are shown by their key values, each labelled with the
                // singular table name from Translate("one").
                crudbody1 = crudbody1 +
                            $"{TableNames.Vacancy.Translate("one")}:{EmploymentApplication.VacancyFK}<br/>";
                crudbody1 = crudbody1 +
                            $"{TableNames.Noncorporate.Translate("one")}:{EmploymentApplication.NoncorporateFK}<br/>";
                crudbody1 = crudbody1 + $"{Phrases.CoverLetter.Translate()}:{WebUtility.HtmlEncode(EmploymentApplication.CoverLetter)}<br/>";
                // Each date is written only when set, as two-digit day and month then a four-digit
                // year, separated by slashes. A record with neither date gets no accepted or
                // rejected line.
                if (EmploymentApplication.DateAccepted.HasValue)
                    crudbody1 = crudbody1 +
                                $"{Phrases.DateAccepted.Translate()}:{EmploymentApplication.DateAccepted.Value.ToString("dd/MM/yyyy")}<br/>";
                if (EmploymentApplication.DateRejected.HasValue)
                    crudbody1 = crudbody1 +
                                $"{Phrases.DateRejected.Translate()}:{EmploymentApplication.DateRejected.Value.ToString("dd/MM/yyyy")}<br/>";
                // SysRef and Notes are skipped when null and HTML-encoded otherwise, like
                // CoverLetter, so their text cannot change the body's markup.
                if (EmploymentApplication.SysRef != null)
                    crudbody1 = crudbody1 + $"{Phrases.SysRef.Translate()}:{WebUtility.HtmlEncode(EmploymentApplication.SysRef)}<br/>";
                if (EmploymentApplication.Notes != null)
                    crudbody1 = crudbody1 + $"{Phrases.Notes.Translate()}:{WebUtility.HtmlEncode(EmploymentApplication.Notes)}<br/>";

                var emailTo = email;
                var emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The sender is the current user's address from GetUserEmail. The header passed
                // after the body uses the upper-cased client name, and the SMS below uses it
                // unchanged.
                await MyCode.Utils.SendMail(emailTo, emailFrom, attachmentFolder, mailattachment, crudbody1,
                    $"{Phrases.GuardianNotification.TranslateTo($"{Phrases.WebHeader.TranslateTo(clientName.ToUpper())}")}", true, subject);
            }

            if (mobile != "")
                await MyCode.Utils.SendSMS(mobile,
                    $"{Phrases.GuardianNotification.TranslateTo($"{Phrases.WebHeader.TranslateTo(clientName)}")}");
        }
    }
}
