/*
 * Turns one corporate shareholder record and the CRUD action applied to it into an email alert and
 * an SMS alert for the recipients set up for that record. GetEmailSmsAddress supplies both
 * recipients, keyed on the record's table name and EntryID. The two channels are checked
 * independently, so either, both or neither may go out. The email body is a run of "Label: value"
 * lines joined with Environment.NewLine. Free-text fields are HTML-encoded, and optional fields
 * are left out when they are null or have no value.
 */
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the alert for a shareholder record. There are no attachments. The note
        /// and flag parameters are not read here.
        /// </summary>
        public static async Task BegForCorporateShareholdersNotifications(
            CorporateShareholders corporateShareholders,
            MyCode.Utils.CrudAction action,
            string note,
            bool flag
        )
        {
            // Read once and used twice: upper-cased in the email subject and as-is in the SMS
            // text.
            var clientName = MyCode.Utils.GetClientName();
            // Both addresses start empty and are passed in. The returned pair replaces them, and
            // an empty string for either one is the only thing that stops that channel from being
            // sent below.
            var email = string.Empty;
            var sms = string.Empty;

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(
                corporateShareholders._TableName,
                corporateShareholders.EntryID,
                email,
                sms
            );
            // The email is built only for a non-empty email address. The SMS is checked separately
            // afterwards.
            if (!(email == string.Empty))
            {
                // A Delete also prints UpdatedBy under "Updated By", the same as an Edit. Only
                // Create prints CreatedBy.
                var body =
                    $"" + $"Client ID: {corporateShareholders.EntryID}{Environment.NewLine}"
                    + (
                        action == MyCode.Utils.CrudAction.Create
                            ? $"Created By: {System.Web.HttpUtility.HtmlEncode(corporateShareholders.CreatedBy)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        action == MyCode.Utils.CrudAction.Edit
                            ? $"Updated By: {System.Web.HttpUtility.HtmlEncode(corporateShareholders.UpdatedBy)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        action == MyCode.Utils.CrudAction.Delete
                            ? $"Updated By: {System.Web.HttpUtility.HtmlEncode(corporateShareholders.UpdatedBy)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + $"Corporate FK: {corporateShareholders.CorporateFK}{Environment.NewLine}"
                    + $"Shareholder: {System.Web.HttpUtility.HtmlEncode(corporateShareholders.Shareholder)}{Environment.NewLine}"
                    + (
                        corporateShareholders.HoldingQuantity.HasValue
                            ? $"Holding Quantity: {corporateShareholders.HoldingQuantity.Value.ToString("#,0")}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateShareholders.HoldingPercent.HasValue
                            ? $"Holding Percent: {corporateShareholders.HoldingPercent.Value.ToString("#,0")}{Environment.NewLine}"
                            : string.Empty
                    )
                    + $"Date Started: {corporateShareholders.DateStarted.ToString("yyyy-MMM-dd")}{Environment.NewLine}"
                    + (
                        corporateShareholders.DateStopped.HasValue
                            ? $"Date Stopped: {corporateShareholders.DateStopped.Value.ToString("yyyy-MMM-dd")}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateShareholders.Notes != null
                            ? $"Notes: {System.Web.HttpUtility.HtmlEncode(corporateShareholders.Notes)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateShareholders.SysRef != null
                            ? $"System Ref: {System.Web.HttpUtility.HtmlEncode(corporateShareholders.SysRef)}{Environment.NewLine}"
                            : string.Empty
                    );
                // The address looked up for this record is the primary recipient, in the first
                // argument position of SendMail.
                var userEmail = email;
                // The current user's address goes in as the second recipient, so they are copied
                // on the alert.
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name plus a fixed title. For example,
                // client name "north" gives "NORTH: Corporate Shareholders Notification". The body
                // goes out with the HTML flag set to true, with no sender override and an empty
                // attachment array.
                await MyCode.Utils.SendMail(
                    userEmail,
                    adminEmail,
                    string.Empty,
                    string.Empty,
                    body,
                    $"{clientName.ToUpper()}: Corporate Shareholders Notification",
                    true,
                    string.Empty,
                    new string[] { }
                );

                // The locals are cleared only after SendMail has been awaited, so the mail already
                // handed over is unaffected.
                userEmail = null;
                adminEmail = null;
                body = null;
            }
            // The SMS check runs whether or not an email was built. However, if GetUserEmail or
            // SendMail throws, the exception leaves the method before this point and no SMS is
            // sent.
            if (sms != string.Empty)
            {
                // The SMS body is just the client name and a fixed title. No record fields are
                // included.
                await MyCode.Utils.SendSMS(
                    sms,
                    $"{clientName} : Corporate Shareholders Notification",
                    string.Empty,
                    "320",
                    string.Empty,
                    string.Empty
                );
            }
        }
    }
}
