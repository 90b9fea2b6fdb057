/*
 * Sends the enquiry alert for a create, edit or delete over email, SMS, both or neither. The
 * addresses are looked up by table name and EntryID. Each channel is then gated only on its own
 * address, so an SMS still goes out when no email address was found. The email body is a
 * newline-separated list of HTML-encoded fields, with one author line chosen by the action. The
 * SMS carries no enquiry data at all.
 */
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the alert for an enquiry. Unlike the corporate alerts, each line here
        /// starts with a newline rather than ending with one, so the body has no trailing line
        /// break.
        /// </summary>
        public static async Task BegForEnquiryNotifications(
            Enquiry enquiry,
            MyCode.Utils.CrudAction action
        )
        {
            // Read once and used twice: upper-cased in the email subject and unchanged in the SMS
            // text.
            var clientName = MyCode.Utils.GetClientName();
            // Both start empty and are passed to the lookup. The pair it returns replaces them and
            // decides which of the two branches below run.
            var email = string.Empty;
            // An address still equal to string.Empty after the lookup switches its channel off,
            // since each branch below compares against string.Empty.
            var sms = string.Empty;

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(
                enquiry._TableName,
                enquiry.EntryID,
                email,
                sms
            );
            // The email is built only when the email address is non-empty. The SMS branch is
            // tested separately.
            if (!(email == string.Empty))
            {
                // Three parties are resolved to full names: the person the enquiry is to, and the
                // noncorporate and corporate customers. Optional dates and notes are left out when
                // empty. Key values use "#,0", so 1234 prints as "1,234".
                var body =
                    $""
                    + $"Client ID: {enquiry.EntryID}"
                    + (
                        action == MyCode.Utils.CrudAction.Create
                            ? $"{Environment.NewLine}Created By: {System.Web.HttpUtility.HtmlEncode(enquiry.CreatedBy)}"
                            : string.Empty
                    )
                    + (
                        action == MyCode.Utils.CrudAction.Edit
                            ? $"{Environment.NewLine}Updated By: {System.Web.HttpUtility.HtmlEncode(enquiry.UpdatedBy)}"
                            : string.Empty
                    )
                    + (
                        action == MyCode.Utils.CrudAction.Delete
                            ? $"{Environment.NewLine}Updated By: {System.Web.HttpUtility.HtmlEncode(enquiry.UpdatedBy)}"
                            : string.Empty
                    )
                    + $"{Environment.NewLine}Enquiry To: {System.Web.HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(enquiry.NoncorporateEnquiryTo))}"
                    + $"{Environment.NewLine}Noncorporate FK: {System.Web.HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(enquiry.NoncorporateNoncorporateFK))}"
                    + $"{Environment.NewLine}Corporate FK: {System.Web.HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(enquiry.CorporateCorporateFK))}"
                    + $"{Environment.NewLine}Enquiry Date: {enquiry.EnquiryDate.ToString("yyyy-MMM-dd")}"
                    + (
                        enquiry.EnquiryMethodFK.HasValue
                            ? $"{Environment.NewLine}Enquiry Method FK: {enquiry.EnquiryMethodFK.Value.ToString("#,0")}"
                            : string.Empty
                    )
                    + $"{Environment.NewLine}Client Interest: {System.Web.HttpUtility.HtmlEncode(enquiry.ClientInterest)}"
                    + $"{Environment.NewLine}Is Closed: {enquiry.IsClosed}"
                    + (
                        enquiry.ClosedDate.HasValue
                            ? $"{Environment.NewLine}Closed Date: {enquiry.ClosedDate.Value.ToString("yyyy-MMM-dd")}"
                            : string.Empty
                    )
                    + (
                        enquiry.ClosedReason != null
                            ? $"{Environment.NewLine}Closed Reason: {System.Web.HttpUtility.HtmlEncode(enquiry.ClosedReason)}"
                            : string.Empty
                    )
                    + (
                        enquiry.OutcomeFK.HasValue
                            ? $"{Environment.NewLine}Outcome FK: {enquiry.OutcomeFK.Value.ToString("#,0")}"
                            : string.Empty
                    )
                    + (
                        enquiry.OutcomeKnownDate.HasValue
                            ? $"{Environment.NewLine}Outcome Known Date: {enquiry.OutcomeKnownDate.Value.ToString("yyyy-MMM-dd")}"
                            : string.Empty
                    )
                    + (
                        enquiry.OutcomeNotes != null
                            ? $"{Environment.NewLine}Outcome Notes: {System.Web.HttpUtility.HtmlEncode(enquiry.OutcomeNotes)}"
                            : string.Empty
                    )
                    + (
                        enquiry.Notes != null
                            ? $"{Environment.NewLine}Notes: {System.Web.HttpUtility.HtmlEncode(enquiry.Notes)}"
                            : string.Empty
                    )
                    + (
                        enquiry.SysRef != null
                            ? $"{Environment.NewLine}System Ref: {System.Web.HttpUtility.HtmlEncode(enquiry.SysRef)}"
                            : string.Empty
                    )
                    + (
                        enquiry.ReminderDate.HasValue
                            ? $"{Environment.NewLine}Reminder Date: {enquiry.ReminderDate.Value.ToString("yyyy-MMM-dd")}"
                            : string.Empty
                    )
                    + (
                        enquiry.ReminderNote != null
                            ? $"{Environment.NewLine}Reminder Note: {System.Web.HttpUtility.HtmlEncode(enquiry.ReminderNote)}"
                            : string.Empty
                    )
                    + (
                        enquiry.InterestedStaffFK.HasValue
                            ? $"{Environment.NewLine}Interested Staff FK: {enquiry.InterestedStaffFK.Value.ToString("#,0")}"
                            : string.Empty
                    );
                // The looked-up address is the primary recipient.
                var userEmail = email;
                // The current user's address goes in as the second recipient, so they are copied.
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so a client named "north" gives "NORTH:
                // Enquiry Notification". The send is awaited before the SMS branch is reached, so
                // an exception thrown here ends the method and no SMS is sent. The remaining
                // arguments are empty strings, true and an empty array.
                await MyCode.Utils.SendMail(
                    userEmail,
                    adminEmail,
                    string.Empty,
                    string.Empty,
                    body,
                    $"{clientName.ToUpper()}: Enquiry Notification",
                    true,
                    string.Empty,
                    new string[] { }
                );

                // Clearing these locals after the awaited send leaves the message already handed
                // to SendMail as it was. Strings are immutable and only the local references
                // change.
                userEmail = null;
                adminEmail = null;
                body = null;
            }
            // This is tested whether or not the email branch ran, so when both addresses are set
            // both messages go out, email first. The SMS text keeps the client name's own case and
            // has a space before the colon, e.g. "north : Enquiry Notification".
            if (sms != string.Empty)
            {
                // The SMS holds only the client name and a fixed title.
                await MyCode.Utils.SendSMS(
                    sms,
                    $"{clientName} : Enquiry Notification",
                    string.Empty,
                    "320",
                    string.Empty,
                    string.Empty
                );
            }
        }
    }
}
