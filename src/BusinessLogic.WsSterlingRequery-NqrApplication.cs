/*
 * Builds and sends change notifications for four record types in the partial BusinessLogic class,
 * alongside two empty handlers and one validation hook. Each NotifyCrudAsync overload looks up an
 * email address and an SMS number for the record's table name and entry ID. If an address comes
 * back, it assembles a plain-text body field by field, adding the creator for Create or the
 * updater for Edit and Delete, and mails it from the current user's address. If a number comes
 * back, it sends a short SMS naming the client. The overloads share no state and do not catch
 * exceptions, so lookup or send failures reach the caller.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a WsSterlingRequery change, and email and SMS are independent, so either,
        /// both or neither may go out depending on what GetEmailSmsAddress returns. For example, an
        /// Edit with ReferenceID null and SysRef set gives the opening and EntryID parts, then the
        /// UpdatedBy part, then the API, bank account and AppID parts, then the SysRef part, with
        /// no ReferenceID part.
        /// </summary>
        private static async Task NotifyCrudAsync(WsSterlingRequery entity, CrudAction action)
        {
            string clientName = GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            try
            {
                (emailAddress, smsNumber) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
                // An empty address means no email, and the body is built only inside this branch,
                // so nothing is assembled when nobody is to be mailed.
                if (emailAddress != "")
                {
                    // Every appended field sits between a leading piece that varies by field and
                    // the same trailing piece 1490130, giving one segment per field.
                    string body = global::A.OTWB.B(3092600) + global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                    // At most one of these three checks matches: Create reports CreatedBy, while
                    // Edit and Delete both report UpdatedBy. Any other action adds no user part.
                    if (action == CrudAction.Create) { body = body + global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130); }
                    if (action == CrudAction.Edit) { body = body + global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130); }
                    if (action == CrudAction.Delete) { body = body + global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130); }
                    body += global::A.OTWB.B(3091067) + entity.WsSterlingApiFK.ToString() + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(2953659) + entity.CustomerBankAccountFK.ToString() + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(3092752) + entity.AppID + global::A.OTWB.B(1490130);
                    // Optional fields are appended only when non-null, so an empty string still
                    // passes and yields a segment with no value.
                    if (entity.ReferenceID != null) { body = body + global::A.OTWB.B(3091102) + entity.ReferenceID + global::A.OTWB.B(1490130); }
                    if (entity.RequestType != null) { body = body + global::A.OTWB.B(2960076) + entity.RequestType + global::A.OTWB.B(1490130); }
                    if (entity.ResponseCode != null) { body = body + global::A.OTWB.B(3013297) + entity.ResponseCode + global::A.OTWB.B(1490130); }
                    if (entity.ResponseText != null) { body = body + global::A.OTWB.B(3092769) + entity.ResponseText + global::A.OTWB.B(1490130); }
                    if (entity.SysRef != null) { body = body + global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130); }
                    string recipient = emailAddress;
                    // The sender address comes from CommonBusinessLogic.GetUserEmail and is
                    // awaited only when an email is actually being sent.
                    string sender = await CommonBusinessLogic.GetUserEmail();
                    // The argument after the body wraps the upper-cased client name between a
                    // shared opening piece and a closing piece specific to this record type.
                    await SendMail(recipient, sender, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3092800), true);
                    body = null;
                    recipient = null;
                    sender = null;
                }
                // Runs after the email step whether or not an email was sent, and the SMS text
                // carries the client name but none of the record's fields.
                if (smsNumber != "")
                {
                    await SendSMS(smsNumber, global::A.OTWB.B(3092837) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
                }
            }
            finally
            {
                // The finally block only resets locals and does not suppress exceptions, so a
                // failed lookup or send still propagates to the caller.
                emailAddress = null;
                smsNumber = null;
                clientName = null;
            }
        }

        /// <summary>
        /// All three branches are empty, so for EtcCard this completes with no effect for every
        /// action.
        /// </summary>
        private static async Task HandleCrudAsync(EtcCard entity, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }
            else if (action == CrudAction.Edit)
            {
            }
            else if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Follows the same flow as the WsSterlingRequery overload with EtcCard fields.
        /// NoncorporateFK and ClientName are always written, while the print batch, file URL,
        /// image, signature, print date and access code parts appear only when set.
        /// </summary>
        private static async Task NotifyCrudAsync(EtcCard entity, CrudAction action, string note, bool option)
        {
            string clientName = GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            try
            {
                (emailAddress, smsNumber) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
                if (emailAddress != "")
                {
                    string body = global::A.OTWB.B(3092928) + global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                    if (action == CrudAction.Create) { body = body + global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130); }
                    if (action == CrudAction.Edit) { body = body + global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130); }
                    if (action == CrudAction.Delete) { body = body + global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130); }
                    body += global::A.OTWB.B(2971987) + entity.NoncorporateFK.ToString() + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(2969638) + entity.ClientName + global::A.OTWB.B(1490130);
                    if (entity.PrintBatch != null) { body = body + global::A.OTWB.B(3093058) + entity.PrintBatch + global::A.OTWB.B(1490130); }
                    if (entity.FileUrlFront != null) { body = body + global::A.OTWB.B(3093085) + entity.FileUrlFront + global::A.OTWB.B(1490130); }
                    if (entity.FileUrlBack != null) { body = body + global::A.OTWB.B(3093118) + entity.FileUrlBack + global::A.OTWB.B(1490130); }
                    if (entity.ImageFileLocation != null) { body = body + global::A.OTWB.B(3093149) + entity.ImageFileLocation + global::A.OTWB.B(1490130); }
                    if (entity.SignatureFileLocation != null) { body = body + global::A.OTWB.B(3093192) + entity.SignatureFileLocation + global::A.OTWB.B(1490130); }
                    // DatePrinted is nullable, so .Value is read only after the null check, and
                    // the date is rendered with the format string passed to ToString.
                    if (entity.DatePrinted != null) { body = body + global::A.OTWB.B(3093243) + entity.DatePrinted.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130); }
                    if (entity.AccessCode != null) { body = body + global::A.OTWB.B(3093272) + entity.AccessCode + global::A.OTWB.B(1490130); }
                    if (entity.SysRef != null) { body = body + global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130); }
                    string recipient = emailAddress;
                    string sender = await CommonBusinessLogic.GetUserEmail();
                    // The closing piece here differs from the other overloads, so each record type
                    // gets its own wording around the client name.
                    await SendMail(recipient, sender, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3093299), true);
                    body = null;
                    recipient = null;
                    sender = null;
                }
                if (smsNumber != "")
                {
                    // The SMS is built the same way as in the other overloads and differs only in
                    // its opening piece.
                    await SendSMS(smsNumber, global::A.OTWB.B(3093316) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
                }
            }
            finally
            {
                emailAddress = null;
                smsNumber = null;
                clientName = null;
            }
        }

        /// <summary>
        /// When MarketerFK is set, the NoncorporateMarketerFK value is passed to
        /// CommonBusinessLogic.ValidateCustomer and awaited. With MarketerFK null no check runs,
        /// and any exception from the validation is left to the caller.
        /// </summary>
        private static async Task ValidateCrudAsync(NqrIssued entity, CrudAction action)
        {
            if (entity.MarketerFK != null)
            {
                await CommonBusinessLogic.ValidateCustomer(entity.NoncorporateMarketerFK);
            }
        }

        /// <summary>
        /// Every branch is empty, so for NqrApplication this method does nothing for any action.
        /// </summary>
        private static async Task HandleCrudAsync(NqrApplication entity, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }
            else if (action == CrudAction.Edit)
            {
            }
            else if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Uses the same flow for NqrApplication records. EmailAddress, PhoneNumber and
        /// MerchantName are always written, while a customer name is added only through the linked
        /// customer record.
        /// </summary>
        private static async Task NotifyCrudAsync(NqrApplication entity, CrudAction action, string note, bool option)
        {
            string clientName = GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            try
            {
                (emailAddress, smsNumber) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
                if (emailAddress != "")
                {
                    string body = global::A.OTWB.B(3093385) + global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                    if (action == CrudAction.Create) { body = body + global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130); }
                    if (action == CrudAction.Edit) { body = body + global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130); }
                    if (action == CrudAction.Delete) { body = body + global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130); }
                    body += global::A.OTWB.B(2951470) + entity.EmailAddress + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(2951501) + entity.PhoneNumber.ToString() + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(3093529) + entity.MerchantName + global::A.OTWB.B(1490130);
                    // The CustomerCustomerFK navigation must be loaded whenever CustomerFK is set,
                    // because its members are read without a null check and a null navigation
                    // would throw here.
                    if (entity.CustomerFK != null)
                    {
                        // Corporate and noncorporate names use the same leading piece, so if both
                        // keys are set, both names are appended one after the other. Each also
                        // needs its own navigation loaded when its key is non-null.
                        if (entity.CustomerCustomerFK.CorporateFK != null) { body = body + global::A.OTWB.B(2951530) + entity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + global::A.OTWB.B(1490130); }
                        if (entity.CustomerCustomerFK.NoncorporateFK != null) { body = body + global::A.OTWB.B(2951530) + entity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + global::A.OTWB.B(1490130); }
                    }
                    if (entity.SysRef != null) { body = body + global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130); }
                    string recipient = emailAddress;
                    string sender = await CommonBusinessLogic.GetUserEmail();
                    await SendMail(recipient, sender, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3093560), true);
                    body = null;
                    recipient = null;
                    sender = null;
                }
                if (smsNumber != "")
                {
                    await SendSMS(smsNumber, global::A.OTWB.B(3093591) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
                }
            }
            finally
            {
                emailAddress = null;
                smsNumber = null;
                clientName = null;
            }
        }

        /// <summary>
        /// Works like the other overloads but also lists every NqrIssuedAttachment after the main
        /// fields, appending each one's parts after a CRLF.
        /// </summary>
        private static async Task NotifyCrudAsync(NqrIssued entity, CrudAction action, string note, bool option)
        {
            string clientName = GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            try
            {
                (emailAddress, smsNumber) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
                if (emailAddress != "")
                {
                    ICollection<NqrIssuedAttachment> attachments = entity.NqrIssuedAttachment;
                    // A null attachment collection ends the whole method here, before any body is
                    // built, so the SMS step below is skipped as well. An empty collection instead
                    // sends the email with no attachment parts.
                    if (attachments == null) { return; }
                    string body = global::A.OTWB.B(3093623) + global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                    if (action == CrudAction.Create) { body = body + global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130); }
                    if (action == CrudAction.Edit) { body = body + global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130); }
                    if (action == CrudAction.Delete) { body = body + global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130); }
                    // RegistrationDate is not nullable, so it is always written, formatted with
                    // the pattern passed to ToString.
                    body += global::A.OTWB.B(2955453) + entity.RegistrationDate.ToString(global::A.OTWB.B(2951597)) + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(3093652) + entity.BusinessStructure.ToString() + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(3093697) + entity.ApplicationTypeOption.ToString() + global::A.OTWB.B(1490130);
                    // EserviceRefForRenewal is the only optional field before SysRef; the license,
                    // location and status fields are always appended.
                    if (entity.EserviceRefForRenewal != null) { body = body + global::A.OTWB.B(3093738) + entity.EserviceRefForRenewal + global::A.OTWB.B(1490130); }
                    body += global::A.OTWB.B(2951451) + entity.LicenseMdaFK.ToString() + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(2970921) + entity.LicenseCategoryFK.ToString() + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(2955231) + entity.WorkDescription + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(2951260) + entity.BusinessLocation + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(2951291) + entity.PermanentPlotNumber + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(3093776) + entity.GeoLocation + global::A.OTWB.B(1490130);
                    body += global::A.OTWB.B(3093815) + entity.TransactionStatus.ToString() + global::A.OTWB.B(1490130);
                    if (entity.SysRef != null) { body = body + global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130); }
                    // Each attachment follows the same action rule as the parent record: CreatedBy
                    // on Create, UpdatedBy on Edit and Delete. With two attachments, the body ends
                    // with CRLF, the first attachment's text, CRLF, then the second's.
                    foreach (NqrIssuedAttachment attachment in attachments)
                    {
                        string attachmentInfo = global::A.OTWB.B(3093864) + global::A.OTWB.B(2951020) + attachment.EntryID.ToString() + global::A.OTWB.B(1490130);
                        if (action == CrudAction.Create) { attachmentInfo = attachmentInfo + global::A.OTWB.B(2951041) + attachment.CreatedBy.ToString() + global::A.OTWB.B(1490130); }
                        if (action == CrudAction.Edit) { attachmentInfo = attachmentInfo + global::A.OTWB.B(2951066) + attachment.UpdatedBy.ToString() + global::A.OTWB.B(1490130); }
                        if (action == CrudAction.Delete) { attachmentInfo = attachmentInfo + global::A.OTWB.B(2951089) + attachment.UpdatedBy.ToString() + global::A.OTWB.B(1490130); }
                        attachmentInfo += global::A.OTWB.B(3092930) + attachment.NqrIssuedFK.ToString() + global::A.OTWB.B(1490130);
                        attachmentInfo += global::A.OTWB.B(3094937) + attachment.DigitalFilesFK.ToString() + global::A.OTWB.B(1490130);
                        if (attachment.SysRef != null) { attachmentInfo = attachmentInfo + global::A.OTWB.B(2951187) + attachment.SysRef + global::A.OTWB.B(1490130); }
                        body = body + "\r\n" + attachmentInfo;
                        // The attachment receives exactly the text just appended to the body,
                        // before the local is cleared for the next iteration.
                        attachment.PutEntityInfo<NqrIssuedAttachment>(attachmentInfo);
                        attachmentInfo = null;
                    }
                    string recipient = emailAddress;
                    string sender = await CommonBusinessLogic.GetUserEmail();
                    // Mailing happens only after every attachment has been added, so one email
                    // covers the record and all its attachments.
                    await SendMail(recipient, sender, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3093873), true);
                    body = null;
                    recipient = null;
                    sender = null;
                }
                if (smsNumber != "")
                {
                    // Reached only when the attachment collection was non-null, because the early
                    // return above exits before this point.
                    await SendSMS(smsNumber, global::A.OTWB.B(3093908) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
                }
            }
            finally
            {
                emailAddress = null;
                smsNumber = null;
                clientName = null;
            }
        }
    }
}
