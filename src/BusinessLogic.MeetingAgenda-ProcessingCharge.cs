/*
 * Post-save hooks for meeting agendas, meeting attachments, attachment types, participants and
 * processing charges: each AfterPost overload takes a record and its CRUD action, and each
 * NotifyAfterPost overload sends the related email and SMS. A notifier first gets the client name,
 * then asks Utils.GetEmailSmsAddress for the addresses tied to the record's table name and entry
 * ID, starting from two empty strings. An HTML body is built only when an email address comes
 * back, and each free-text field goes through HtmlText before it is put into the markup. The SMS
 * step tests the returned number on its own, so a record can get an SMS with no email or the
 * reverse.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Scheduled Event Target

        /// <summary>
        /// The follow-up step below runs for every action, Delete included, whenever FollowUpBy
        /// holds a value.
        /// </summary>
        public static async Task AfterPost(MeetingAgenda agenda, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }

            if (action == Utils.CrudAction.Edit)
            {
            }

            if (action == Utils.CrudAction.Delete)
            {
            }
            if (agenda.FollowUpBy.HasValue)
            {
                // The check is gated on FollowUpBy, while the value handed to ValidateCustomer is
                // NoncorporateFollowUpBy; a change to either property must keep this pairing in
                // view.
                await CommonBusinessLogic.ValidateCustomer(agenda.NoncorporateFollowUpBy);
            }

        }

        /// <summary>
        /// Builds an HTML summary of the agenda and mails it when an email address is found, then
        /// sends a short SMS when a number is found; the two sends do not depend on each other.
        /// </summary>
        public static async Task NotifyAfterPost(MeetingAgenda agenda, Utils.CrudAction action, string note = "", bool flag = false)
        {
            #region User Notification

            string message = ""; string emailAddress = ""; string smsNumber = "";

            string clientName = Utils.GetClientName();

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(agenda._TableName, agenda.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                if (action == Utils.CrudAction.Create)
                {
                }

                if (action == Utils.CrudAction.Create)
                {
                }

                if (action == Utils.CrudAction.Create)
                {
                }

                // The body is started from scratch here, so each call yields one self-contained
                // message, and each field line ends with an empty div tag that acts as the line
                // separator.
                message = $"<h2 style='text-align:center'>Meeting Agenda:</h2><div/>";

                message = message + $"<b>Meeting Agenda ID#: </b>{agenda.EntryID}<div/>";

                // At most one of these three lines adds an actor, since action holds one value;
                // Edit and Delete both read UpdatedBy, so a deletion reports whoever last set that
                // field.
                if (action == Utils.CrudAction.Create) message = message + $"<b>Created by: </b>{HtmlText(agenda.CreatedBy)}<div/>";

                if (action == Utils.CrudAction.Edit) message = message + $"<b>Updated by: </b>{HtmlText(agenda.UpdatedBy)}<div/>";

                if (action == Utils.CrudAction.Delete) message = message + $"<b>Deleted by: </b>{HtmlText(agenda.UpdatedBy)}<div/>";

                message = message + $"<b>Meeting ID#: </b>{agenda.MeetingFK}<div/>";

                message = message + $"<b>Agenda: </b>{HtmlText(agenda.Agenda)}<div/>";

                if (agenda.FollowUpBy.HasValue)
                {
                    // The n0 format prints the number with group separators and no decimals under
                    // the current culture, e.g. 12345 becomes 12,345 where the comma is the group
                    // separator.
                    message = message + $"<b>FollowUp By: </b>{agenda.FollowUpBy.Value:n0}<div/>";
                }
                // Optional text fields are added only when non-null; an empty string still adds
                // its label with nothing after it.
                if (agenda.FollowUpActionRequired != null) message = message + $"<b>FollowUp Action Required: </b>{HtmlText(agenda.FollowUpActionRequired)}<div/>";

                // The dd-MMM-yyyy pattern gives a two-digit day, the culture's abbreviated month
                // name and a four-digit year, joined by hyphens.
                if (agenda.FollowUpDeadline.HasValue) message = message + $"<b>FollowUp Deadline: </b>{agenda.FollowUpDeadline.Value:dd-MMM-yyyy}<div/>";

                if (agenda.FollowUpResult != null) message = message + $"<b>FollowUp Result: </b>{HtmlText(agenda.FollowUpResult)}<div/>";

                if (agenda.SysRef != null) message = message + $"<b>Ref: </b>{HtmlText(agenda.SysRef)}<div/>";


                // The address found for the record goes in as the first SendMail argument and the
                // current user's email from GetUserEmail as the second.
                string SentFrom = emailAddress;

                string reply = await CommonBusinessLogic.GetUserEmail();

                // The subject uses the upper-cased client name, while the SMS text below keeps the
                // name's original case.
                await Utils.SendMail(SentFrom, reply, "", "", message, "Touchpoint Notification - " + clientName.ToUpper() + " - Meeting Agenda", true, "", new string[] { }); message = null; reply = null; SentFrom = null;
            }


            #endregion User Notification


            #region SMS Notification

            // This test sits outside the email block, so an SMS is sent even when no email address
            // was found.
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Touchpoint - " + clientName + " - Meeting Agenda", "", "9421");
            }


            #endregion SMS Notification


        }

        public static async Task AfterPost(MeetingAttachment attachment, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }

            if (action == Utils.CrudAction.Edit)
            {
            }

            if (action == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Builds no email body of its own: when an email address is found and the attachment has a
        /// positive MeetingFK, it hands off to the NotifyAfterPost overload that fits the type of
        /// MeetingMeetingFK, passing action, note and flag through unchanged.
        /// </summary>
        public static async Task NotifyAfterPost(MeetingAttachment attachment, Utils.CrudAction action, string note = "", bool flag = false)
        {
            #region User Notification

            string emailAddress = ""; string smsNumber = "";

            string clientName = Utils.GetClientName();

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(attachment._TableName, attachment.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                if (action == Utils.CrudAction.Create)
                {
                }

                if (action == Utils.CrudAction.Create)
                {
                }

                if (action == Utils.CrudAction.Create)
                {
                }

                // A MeetingFK of zero or below skips the hand-off, so nothing is emailed for that
                // attachment, while the SMS step below still runs.
                if (attachment.MeetingFK > 0)
                {
                    // Awaited before the SMS step, so any sends made by the called overload finish
                    // before this attachment's SMS goes out.
                    await NotifyAfterPost(attachment.MeetingMeetingFK, action, note, flag);
                }
            }


            #endregion User Notification


            #region SMS Notification

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Touchpoint - " + clientName + " - Meeting Attachment", "", "9421");
            }


            #endregion SMS Notification


        }

        public static async Task AfterPost(MeetingAttachmentType attachmentType, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }

            if (action == Utils.CrudAction.Edit)
            {
            }

            if (action == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Same flow as the agenda notifier, with a body that lists the attachment type's name and
        /// its IsRequired value.
        /// </summary>
        public static async Task NotifyAfterPost(MeetingAttachmentType attachmentType, Utils.CrudAction action, string note = "", bool flag = false)
        {
            #region User Notification

            string message = ""; string emailAddress = ""; string smsNumber = "";

            string clientName = Utils.GetClientName();

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(attachmentType._TableName, attachmentType.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                if (action == Utils.CrudAction.Create)
                {
                }

                if (action == Utils.CrudAction.Create)
                {
                }

                if (action == Utils.CrudAction.Create)
                {
                }

                message = $"<h2 style='text-align:center'>Meeting Attachment Type:</h2><div/>";

                message = message + $"<b>Meeting Attachment Type ID#: </b>{attachmentType.EntryID}<div/>";

                if (action == Utils.CrudAction.Create) message = message + $"<b>Created by: </b>{HtmlText(attachmentType.CreatedBy)}<div/>";

                if (action == Utils.CrudAction.Edit) message = message + $"<b>Updated by: </b>{HtmlText(attachmentType.UpdatedBy)}<div/>";

                if (action == Utils.CrudAction.Delete) message = message + $"<b>Deleted by: </b>{HtmlText(attachmentType.UpdatedBy)}<div/>";

                message = message + $"<b>Meeting Attachment Type Name: </b>{HtmlText(attachmentType.MeetingAttachmentTypeName)}<div/>";

                // IsRequired is written through its default string form and does not pass through
                // HtmlText.
                message = message + $"<b>Is Required: </b>{attachmentType.IsRequired}<div/>";


                string SentFrom = emailAddress;

                string reply = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(SentFrom, reply, "", "", message, "Touchpoint Notification - " + clientName.ToUpper() + " - Meeting Attachment Type", true, "", new string[] { }); message = null; reply = null; SentFrom = null;
            }


            #endregion User Notification


            #region SMS Notification

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Touchpoint - " + clientName + " - Meeting Attachment Type", "", "9421");
            }


            #endregion SMS Notification


        }

        public static async Task AfterPost(MeetingParticipant participant, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }

            if (action == Utils.CrudAction.Edit)
            {
            }

            if (action == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Takes no note or flag, unlike the other notifiers. DebitAccountFK and
        /// ProcessingChargeAccountFK are printed as their raw key values rather than looked-up
        /// account names.
        /// </summary>
        public static async Task NotifyAfterPost(ProcessingCharge charge, Utils.CrudAction action)
        {
            #region User Notification

            string message = ""; string emailAddress = ""; string smsNumber = "";

            string clientName = Utils.GetClientName();

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(charge._TableName, charge.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                if (action == Utils.CrudAction.Create)
                {
                }

                if (action == Utils.CrudAction.Create)
                {
                }

                if (action == Utils.CrudAction.Create)
                {
                }

                message = $"<h2 style='text-align:center'>Processing Charge:</h2><div/>";

                message = message + $"<b>Processing Charge ID#: </b>{charge.EntryID}<div/>";

                if (action == Utils.CrudAction.Create) message = message + $"<b>Created by: </b>{HtmlText(charge.CreatedBy)}<div/>";

                if (action == Utils.CrudAction.Edit) message = message + $"<b>Updated by: </b>{HtmlText(charge.UpdatedBy)}<div/>";

                if (action == Utils.CrudAction.Delete) message = message + $"<b>Deleted by: </b>{HtmlText(charge.UpdatedBy)}<div/>";

                message = message + $"<b>Debit Bank Account: </b>{charge.DebitAccountFK}<div/>";

                // TransactionDate is formatted directly with no HasValue check, so it is always
                // present in the body, unlike the optional fields further down.
                message = message + $"<b>Transaction Date: </b>{charge.TransactionDate.ToString("dd-MMM-yyyy")}<div/>";

                message = message + $"<b>Transaction Reference: </b>{HtmlText(charge.TransactionReference)}<div/>";

                // The n2 format shows two decimals with group separators, e.g. 1234.5 becomes
                // 1,234.50 where comma and dot are the culture's separators.
                message = message + $"<b>Total Debit Amount: </b>{charge.TotalDebitAmount.ToString("n2")}<div/>";

                message = message + $"<b>Processing Charge Amount: </b>{charge.ProcessingChargeAmount.ToString("n2")}<div/>";

                message = message + $"<b>Processing Charge Account: </b>{charge.ProcessingChargeAccountFK}<div/>";

                if (charge.Notes != null) message = message + $"<b>Notes: </b>{HtmlText(charge.Notes)}<div/>";

                if (charge.SysRef != null) message = message + $"<b>Ref: </b>{HtmlText(charge.SysRef)}<div/>";

                // Checked against null and read through Value, so the bank transaction line
                // appears only once the charge is linked to one.
                if (charge.BankTransactionFK != null) message = message + $"<b>Bank Transaction: </b>{charge.BankTransactionFK.Value.ToString("n0")}<div/>";

                string SentFrom = emailAddress;

                string reply = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(SentFrom, reply, "", "", message, "Touchpoint Notification - " + clientName.ToUpper() + " - Processing Charge", true, "", new string[] { }); message = null; reply = null; SentFrom = null;
            }


            #endregion User Notification


            #region SMS Notification

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Touchpoint - " + clientName + " - Processing Charge", "", "9421");
            }


            #endregion SMS Notification


        }

        /// <summary>
        /// Turns any value into HTML-encoded text, e.g. a less-than sign becomes &amp;lt;, so user
        /// text is shown as text rather than read as markup; a null value stays null and
        /// interpolation renders it as nothing.
        /// </summary>
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(value?.ToString());
        }

        #endregion Scheduled Event Target
    }

}
