/*
 * Sends email and SMS notices after detained-suspect, case-suspect, case-witness and
 * case-invitation-attachment records are created, edited or deleted, and checks the linked person
 * before suspect and witness records are saved. Each notification method first calls
 * GetEmailSmsAddress to get an email address and a cell number. If an email address comes back, it
 * builds an HTML table of the record's fields and sends it. If a cell number comes back, it sends
 * a one-line SMS. The attachment notice builds no email of its own and passes its parent
 * invitation to NotifyAfterPost instead.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region Detained Suspect
        async public static Task DetainedSuspectOnPostingSuccess(DetainedSuspect entry, CrudAction action)
        {
            // No branch of this switch has a body, so every action, including values outside the
            // three listed, returns without any effect.
            switch (action)
            {
                case CrudAction.Create:
                    break;
                case CrudAction.Edit:
                    break;
                case CrudAction.Delete:
                    break;
            }
        }

        /// <summary>
        /// Unlike the other notifications, this one finds its recipients through the linked
        /// CaseSuspect rather than through its own table name and EntryID.
        /// </summary>
        async public static Task DetainedSuspectNotification(DetainedSuspect entry, CrudAction action, string code, bool sendEmail)
        {
            var clientName = Utils.GetClientName();
            var toEmail = "";
            // The empty strings are only starting values. The lookup below replaces both, using
            // the "Customer" table and the SuspectFK reached through CaseSuspectCaseSuspectFK. If
            // that navigation property is null, the dereference throws before anything is sent.
            var toCell = "";
            (toEmail, toCell) = await GetEmailSmsAddress("Customer", entry.CaseSuspectCaseSuspectFK.SuspectFK, toEmail, toCell);
            // The email branch runs only when the lookup returned a non-empty address. The SMS
            // branch below is checked on its own, so a record can produce an email, an SMS, both
            // or neither.
            if (toEmail != "")
            {
                string mailBodyText = "<table>";
                switch (action)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                // Each field becomes one table row with a bold label cell and a value cell.
                // Numeric keys are added unencoded because their text holds only digits and signs.
                mailBodyText += "<tr><td><b>EntryID: </b></td><td>" + entry.EntryID.ToString() + "</td></tr>";
                // Exactly one audit row is added. Create shows CreatedBy, while Edit and Delete
                // both show UpdatedBy.
                if (action == CrudAction.Create)
                    mailBodyText += "<tr><td><b>CreatedBy: </b></td><td>" + entry.CreatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Edit)
                    mailBodyText += "<tr><td><b>UpdatedBy: </b></td><td>" + entry.UpdatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Delete)
                    mailBodyText += "<tr><td><b>UpdatedBy: </b></td><td>" + entry.UpdatedBy.ToString() + "</td></tr>";
                mailBodyText += "<tr><td><b>JudicialCaseFK: </b></td><td>" + entry.JudicialCaseFK.ToString() + "</td></tr>";
                // This row's value is the linked CaseSuspect's SuspectFK, the same key used for
                // the address lookup. The next row shows this entry's own SuspectFK.
                mailBodyText += "<tr><td><b>NoncorporateSuspectFK: </b></td><td>" + entry.CaseSuspectCaseSuspectFK.SuspectFK.ToString() + "</td></tr>";
                mailBodyText += "<tr><td><b>SuspectFK: </b></td><td>" + entry.SuspectFK.ToString() + "</td></tr>";
                // Dates are written as two-digit day, two-digit month and four-digit year, joined
                // by dashes.
                mailBodyText += "<tr><td><b>DateStarted: </b></td><td>" + entry.DateStarted.ToString("dd-MM-yyyy") + "</td></tr>";
                // Optional fields add a row only when they hold a value, so a null DateStopped,
                // Notes or SysRef leaves no empty row.
                if (entry.DateStopped != null)
                    mailBodyText += "<tr><td><b>DateStopped: </b></td><td>" + entry.DateStopped.Value.ToString("dd-MM-yyyy") + "</td></tr>";
                // Free text is HTML-encoded so characters such as < or & in user notes cannot
                // break the table markup.
                if (entry.Notes != null)
                    mailBodyText += "<tr><td><b>Notes: </b></td><td>" + WebUtility.HtmlEncode(entry.Notes) + "</td></tr>";
                if (entry.SysRef != null)
                    mailBodyText += "<tr><td><b>SysRef: </b></td><td>" + WebUtility.HtmlEncode(entry.SysRef) + "</td></tr>";
                // The looked-up address goes in as SendMail's first argument and the current
                // user's email as its second. The subject is the client name in upper case
                // followed by the entry kind.
                var fromEmail = toEmail;
                var cc = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmail, cc, "", "", mailBodyText, clientName.ToUpper() + " - Detained Suspect Entry", true, "");
            }
            if (toCell != "")
            {
                // The SMS holds no record fields, only a fixed sentence and the client name.
                var smsText = "A Detained Suspect entry has been generated for your account on " + clientName;
                await SendSMS(toCell, smsText);
            }
        }


        #endregion

        #region Suspect
        /// <summary>
        /// Calls ValidateCustomer with the suspect's NoncorporateSuspectFK for every action, Delete
        /// included. The empty switch ahead of it has no effect on this.
        /// </summary>
        async public static Task SuspectValidation(CaseSuspect entry, CrudAction action)
        {
            switch (action)
            {
                case CrudAction.Create:
                    break;
                case CrudAction.Edit:
                    break;
                case CrudAction.Delete:
                    break;
            }
            await CommonBusinessLogic.ValidateCustomer(entry.NoncorporateSuspectFK);
        }

        async public static Task SuspectNotification(CaseSuspect entry, CrudAction action, string code, bool sendEmail)
        {
            var clientName = Utils.GetClientName();
            var toEmail = "";
            // Here the lookup uses the entry's own _TableName and EntryID, not a linked customer
            // key.
            var toCell = "";
            (toEmail, toCell) = await GetEmailSmsAddress(entry._TableName, entry.EntryID, toEmail, toCell);
            if (toEmail != "")
            {
                string mailBodyText = "<table>";
                switch (action)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                // The table has the same layout as the detained-suspect mail, minus the
                // NoncorporateSuspectFK row.
                mailBodyText += "<tr><td><b>EntryID: </b></td><td>" + entry.EntryID.ToString() + "</td></tr>";
                if (action == CrudAction.Create)
                    mailBodyText += "<tr><td><b>CreatedBy: </b></td><td>" + entry.CreatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Edit)
                    mailBodyText += "<tr><td><b>UpdatedBy: </b></td><td>" + entry.UpdatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Delete)
                    mailBodyText += "<tr><td><b>UpdatedBy: </b></td><td>" + entry.UpdatedBy.ToString() + "</td></tr>";
                mailBodyText += "<tr><td><b>JudicialCaseFK: </b></td><td>" + entry.JudicialCaseFK.ToString() + "</td></tr>";
                mailBodyText += "<tr><td><b>SuspectFK: </b></td><td>" + entry.SuspectFK.ToString() + "</td></tr>";
                // Same day-month-year format, with the same null checks on the optional fields
                // below.
                mailBodyText += "<tr><td><b>DateStarted: </b></td><td>" + entry.DateStarted.ToString("dd-MM-yyyy") + "</td></tr>";
                if (entry.DateStopped != null)
                    mailBodyText += "<tr><td><b>DateStopped: </b></td><td>" + entry.DateStopped.Value.ToString("dd-MM-yyyy") + "</td></tr>";
                if (entry.Notes != null)
                    mailBodyText += "<tr><td><b>Notes: </b></td><td>" + WebUtility.HtmlEncode(entry.Notes) + "</td></tr>";
                if (entry.SysRef != null)
                    mailBodyText += "<tr><td><b>SysRef: </b></td><td>" + WebUtility.HtmlEncode(entry.SysRef) + "</td></tr>";
                var fromEmail = toEmail;
                var cc = await CommonBusinessLogic.GetUserEmail();
                // Only the subject text tells this mail apart from the detained-suspect and
                // witness mails.
                await SendMail(fromEmail, cc, "", "", mailBodyText, clientName.ToUpper() + " - Case Suspect Entry", true, "");
            }
            if (toCell != "")
            {
                var smsText = "A Suspect entry has been generated for your account on " + clientName;
                await SendSMS(toCell, smsText);
            }
        }


        #endregion

        #region Witness
        /// <summary>
        /// Calls ValidateCustomer with NoncorporateWitnessFK for every action, matching the suspect
        /// validation.
        /// </summary>
        async public static Task WitnessValidation(CaseWitness entry, CrudAction action)
        {
            switch (action)
            {
                case CrudAction.Create:
                    break;
                case CrudAction.Edit:
                    break;
                case CrudAction.Delete:
                    break;
            }
            await CommonBusinessLogic.ValidateCustomer(entry.NoncorporateWitnessFK);
        }

        /// <summary>
        /// Follows the same lookup, table and SMS steps as SuspectNotification, with WitnessFK in
        /// place of SuspectFK.
        /// </summary>
        async public static Task WitnessNotification(CaseWitness entry, CrudAction action, string code, bool sendEmail)
        {
            var clientName = Utils.GetClientName();
            var toEmail = "";
            var toCell = "";
            (toEmail, toCell) = await GetEmailSmsAddress(entry._TableName, entry.EntryID, toEmail, toCell);
            if (toEmail != "")
            {
                string mailBodyText = "<table>";
                switch (action)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                mailBodyText += "<tr><td><b>EntryID: </b></td><td>" + entry.EntryID.ToString() + "</td></tr>";
                if (action == CrudAction.Create)
                    mailBodyText += "<tr><td><b>CreatedBy: </b></td><td>" + entry.CreatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Edit)
                    mailBodyText += "<tr><td><b>UpdatedBy: </b></td><td>" + entry.UpdatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Delete)
                    mailBodyText += "<tr><td><b>UpdatedBy: </b></td><td>" + entry.UpdatedBy.ToString() + "</td></tr>";
                mailBodyText += "<tr><td><b>JudicialCaseFK: </b></td><td>" + entry.JudicialCaseFK.ToString() + "</td></tr>";
                // Only the party row differs from the suspect mail.
                mailBodyText += "<tr><td><b>WitnessFK: </b></td><td>" + entry.WitnessFK.ToString() + "</td></tr>";
                mailBodyText += "<tr><td><b>DateStarted: </b></td><td>" + entry.DateStarted.ToString("dd-MM-yyyy") + "</td></tr>";
                if (entry.DateStopped != null)
                    mailBodyText += "<tr><td><b>DateStopped: </b></td><td>" + entry.DateStopped.Value.ToString("dd-MM-yyyy") + "</td></tr>";
                if (entry.Notes != null)
                    mailBodyText += "<tr><td><b>Notes: </b></td><td>" + WebUtility.HtmlEncode(entry.Notes) + "</td></tr>";
                if (entry.SysRef != null)
                    mailBodyText += "<tr><td><b>SysRef: </b></td><td>" + WebUtility.HtmlEncode(entry.SysRef) + "</td></tr>";
                var fromEmail = toEmail;
                var cc = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmail, cc, "", "", mailBodyText, clientName.ToUpper() + " - Case Witness Entry", true, "");
            }
            if (toCell != "")
            {
                var smsText = "A Witness entry has been generated for your account on " + clientName;
                await SendSMS(toCell, smsText);
            }
        }


        #endregion

        #region CaseInvitationAttachmentType

        /// <summary>
        /// As with the detained-suspect hook, every case just breaks, so posting an attachment type
        /// triggers nothing here.
        /// </summary>
        async public static Task CaseInvitationAttachmentTypeOnPostingSuccess(CaseInvitationAttachmentType entry, CrudAction action)
        {
            switch (action)
            {
                case CrudAction.Create:
                    break;
                case CrudAction.Edit:
                    break;
                case CrudAction.Delete:
                    break;
            }
        }

        /// <summary>
        /// Uses the same recipient lookup and send steps as the case notifications, but with a
        /// shorter table describing the type itself.
        /// </summary>
        async public static Task CaseInvitationAttachmentTypeNotification(CaseInvitationAttachmentType entry, CrudAction action, string code, bool sendEmail)
        {
            var clientName = Utils.GetClientName();
            var toEmail = "";
            var toCell = "";
            (toEmail, toCell) = await GetEmailSmsAddress(entry._TableName, entry.EntryID, toEmail, toCell);
            if (toEmail != "")
            {
                string mailBodyText = "<table>";
                switch (action)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                mailBodyText += "<tr><td><b>EntryID: </b></td><td>" + entry.EntryID.ToString() + "</td></tr>";
                if (action == CrudAction.Create)
                    mailBodyText += "<tr><td><b>CreatedBy: </b></td><td>" + entry.CreatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Edit)
                    mailBodyText += "<tr><td><b>UpdatedBy: </b></td><td>" + entry.UpdatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Delete)
                    mailBodyText += "<tr><td><b>UpdatedBy: </b></td><td>" + entry.UpdatedBy.ToString() + "</td></tr>";
                // The type name is encoded because it is free text. IsRequired is a bool, so it
                // shows as True or False.
                mailBodyText += "<tr><td><b>CaseInvitationAttachmentTypeName: </b></td><td>" + WebUtility.HtmlEncode(entry.CaseInvitationAttachmentTypeName) + "</td></tr>";
                mailBodyText += "<tr><td><b>IsRequired: </b></td><td>" + entry.IsRequired.ToString() + "</td></tr>";
                var fromEmail = toEmail;
                var cc = await CommonBusinessLogic.GetUserEmail();
                // The fixed subject suffix names the entry kind so recipients can tell these mails
                // apart.
                await SendMail(fromEmail, cc, "", "", mailBodyText, clientName.ToUpper() + " - Case Invitation Attachment Type Entry", true, "");
            }
            if (toCell != "")
            {
                var smsText = "A Case Invitation Attachment Type entry has been generated for your account on " + clientName;
                await SendSMS(toCell, smsText);
            }
        }


        #endregion

        #region CaseInvitationAttachment

        /// <summary>
        /// Builds no mail body of its own. When an email address exists, notification is handed on
        /// to the parent case invitation.
        /// </summary>
        async public static Task CaseInvitationAttachmentNotification(CaseInvitationAttachment entry, CrudAction action, string code, bool sendEmail)
        {
            var clientName = Utils.GetClientName();
            var toEmail = "";
            var toCell = "";
            (toEmail, toCell) = await GetEmailSmsAddress(entry._TableName, entry.EntryID, toEmail, toCell);
            if (toEmail != "")
            {
                // Like the other switches here, this one has no case bodies and changes nothing.
                switch (action)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                // Only a positive CaseInvitationFK counts as a linked invitation. Zero or a
                // negative key skips the call. The navigation object, not the key, is passed on
                // with the same action, code and sendEmail values.
                if (entry.CaseInvitationFK > 0)
                    await NotifyAfterPost(entry.CaseInvitationCaseInvitationFK, action, code, sendEmail);
            }
            // The SMS is still sent even when no email address was found or no parent invitation
            // is linked.
            if (toCell != "")
            {
                var smsText = "A Case Invitation Attachment entry has been generated for your account on " + clientName;
                await SendSMS(toCell, smsText);
            }
        }

        #endregion

    }
}
