/*
 * Sends notifications after a record is saved, for five entity types: bail sureties, case parties,
 * case hearing attachments, attachment types and hearing types. Each SendNotification overload
 * looks up an email address and a mobile number for the record's table and entry ID. When an email
 * address comes back, it mails a line-by-line summary of the record. When a mobile number comes
 * back, it texts a fixed confirmation. The two channels are checked separately, so either, both or
 * neither may fire. An attachment builds no text of its own, and the post-action hooks take the
 * same four arguments as the notifiers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Security.Principal;
using System.IO;
using System.Drawing.Imaging;
using System.Resources;

using ErpWeb.Services.MyCode;


using System.Web;
using System.Web.Mvc;

using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Public hook for an attachment type after a create, edit or delete. It takes the same
        /// parameters as the private OnPostAction overloads and, like them, only branches on the
        /// action without doing anything in any branch.
        /// </summary>
        public static async Task HandlePostAction(CaseHearingAttachmentType _caseHearingAttachmentType, Utils.CrudAction _action, string sessionUserName, bool approvei)
        {
            if (_action == Utils.CrudAction.Create) { }
            if (_action == Utils.CrudAction.Edit) { }
            if (_action == Utils.CrudAction.Delete) { }
        }
        /// <summary>
        /// Gets both addresses from Utils.GetEmailSmsAddress, keyed by the record's _TableName and
        /// EntryID. It mails a summary of the surety record when an email address is returned and
        /// sends the fixed SMS when a mobile number is returned.
        /// </summary>
        private static async Task SendNotification(BailSurety _bailSurety, Utils.CrudAction _action, string sessionUserName, bool approvei)
        {
            // The client name appears upper-cased in the mail subject and unchanged in the SMS
            // text.
            string clientName = Utils.GetClientName();

            // Both start empty and are passed to the lookup, which hands back the pair that
            // replaces them; an empty result means that channel is skipped.
            string eAddress = "";
            string mobileNumber = "";

            (eAddress, mobileNumber) = await Utils.GetEmailSmsAddress(_bailSurety._TableName, _bailSurety.EntryID, eAddress, mobileNumber);

            // Everything inside this block, from building the message to sending it, happens only
            // for a non-empty address.
            if (eAddress != "")
            {
                // EMAIL MESSAGE
                if (_action == Utils.CrudAction.Create) { }
                if (_action == Utils.CrudAction.Delete) { }
                if (_action == Utils.CrudAction.Edit) { }

                string message = "";

                // Each line of the body ends with Environment.NewLine, so a create for entry 42
                // starts with "ENTRY ID : 42", followed by a "CREATED BY : ..." line.
                message = "ENTRY ID : " + _bailSurety.EntryID.ToString() + Environment.NewLine;

                // Exactly one of these three lines matches a given action. A delete reads
                // UpdatedBy, the same field as an edit, but prints it under a DELETED BY label.
                if (_action == Utils.CrudAction.Create) { message = message + "CREATED BY : " + _bailSurety.CreatedBy.ToString() + Environment.NewLine; }
                if (_action == Utils.CrudAction.Edit) { message = message + "UPDATED BY : " + _bailSurety.UpdatedBy.ToString() + Environment.NewLine; }
                if (_action == Utils.CrudAction.Delete) { message = message + "DELETED BY : " + _bailSurety.UpdatedBy.ToString() + Environment.NewLine; }

                // Both keys are printed with ToString, not resolved to names.
                message = message + "BAIL : " + _bailSurety.BailRequestFK.ToString() + Environment.NewLine;
                message = message + "SURETY : " + _bailSurety.Surety.ToString() + Environment.NewLine;

                // The REF line is added only when SysRef is not null; otherwise the body ends
                // after SURETY.
                if (_bailSurety.SysRef != null) { message = message + "REF : " + _bailSurety.SysRef + Environment.NewLine; }

                string fromMail;
                // The looked-up address is used as the sender, and the recipient is the current
                // user's address from CommonBusinessLogic.GetUserEmail; there are no copy or
                // blind-copy recipients.
                fromMail = eAddress;

                string toMail;
                toMail = await CommonBusinessLogic.GetUserEmail();

                string ccMail;
                ccMail = "";

                string bccMail;
                bccMail = "";

                // For a client named "Acme" the subject reads "ERP NOTIFICATION FROM ACME (BAIL
                // SURETY) ", including the trailing space.
                await Utils.SendMail(fromMail, toMail, ccMail, bccMail, message, "ERP NOTIFICATION FROM " + clientName.ToUpper() + " (BAIL SURETY) ", true);

                fromMail = null;
                toMail = null;
                ccMail = null;
                bccMail = null;
                message = null;
            }

            // This check does not depend on the email branch. The SMS text is the same for every
            // action, including a delete.
            if (mobileNumber != "")
            {

                // SMS MESSAGE

                await Utils.SendSMS(mobileNumber, "Notification from " + clientName + "! Record saved successfully", "", "no-reply", "", "");

            }
        }

        private static async Task OnPostAction(CaseParty _caseParty, Utils.CrudAction _action, string sessionUserName, bool approvei)
        {
            if (_action == Utils.CrudAction.Create) { }
            if (_action == Utils.CrudAction.Edit) { }
            if (_action == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Same flow as the bail surety overload. The body adds the party name, any linked
        /// customer's full name and the party's address.
        /// </summary>
        private static async Task SendNotification(CaseParty _caseParty, Utils.CrudAction _action, string sessionUserName, bool approvei)
        {
            string clientName = Utils.GetClientName();

            string eAddress = "";
            string mobileNumber = "";

            (eAddress, mobileNumber) = await Utils.GetEmailSmsAddress(_caseParty._TableName, _caseParty.EntryID, eAddress, mobileNumber);

            if (eAddress != "")
            {
                // EMAIL MESSAGE
                if (_action == Utils.CrudAction.Create) { }
                if (_action == Utils.CrudAction.Delete) { }
                if (_action == Utils.CrudAction.Edit) { }

                string message = "";

                message = "ENTRY ID : " + _caseParty.EntryID.ToString() + Environment.NewLine;

                if (_action == Utils.CrudAction.Create) { message = message + "CREATED BY : " + _caseParty.CreatedBy.ToString() + Environment.NewLine; }
                if (_action == Utils.CrudAction.Edit) { message = message + "UPDATED BY : " + _caseParty.UpdatedBy.ToString() + Environment.NewLine; }
                if (_action == Utils.CrudAction.Delete) { message = message + "DELETED BY : " + _caseParty.UpdatedBy.ToString() + Environment.NewLine; }

                message = message + "CASE PARTY : " + _caseParty.PartyName + Environment.NewLine;
                // The customer lines are built only when CustomerFK has a value. Each of the
                // corporate and noncorporate checks is tested on its own, so both lines appear if
                // both keys are set, and neither if both are empty.
                if (_caseParty.CustomerFK.HasValue == true)
                {
                    if (_caseParty.CustomerCustomerFK.CorporateFK.HasValue == true) { message = message + "CORPORATE CUSTOMER : " + _caseParty.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + Environment.NewLine; }
                    if (_caseParty.CustomerCustomerFK.NoncorporateFK.HasValue == true) { message = message + "CORPORATE CUSTOMER : " + _caseParty.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + Environment.NewLine; }
                }
                // Prints the raw AddressLocationFK followed by the text
                // CommonBusinessLogic.GetAddressLocation builds from the linked address entity,
                // joined by " - ".
                message = message + "ADDRESS : " + _caseParty.AddressLocationFK.ToString() + " - " + CommonBusinessLogic.GetAddressLocation(_caseParty.AddressLocationAddressLocationFK) + Environment.NewLine;

                // The REF line is optional here too and is appended after the address.
                if (_caseParty.SysRef != null) { message = message + "REF : " + _caseParty.SysRef + Environment.NewLine; }

                string fromMail;
                fromMail = eAddress;

                string toMail;
                toMail = await CommonBusinessLogic.GetUserEmail();

                string ccMail;
                ccMail = "";

                string bccMail;
                bccMail = "";

                // The subject differs from the other overloads only in the "(CASE PARTY)" tag.
                await Utils.SendMail(fromMail, toMail, ccMail, bccMail, message, "ERP NOTIFICATION FROM " + clientName.ToUpper() + " (CASE PARTY) ", true);

                fromMail = null;
                toMail = null;
                ccMail = null;
                bccMail = null;
                message = null;
            }

            // The SMS goes out whether or not a mail was sent.
            if (mobileNumber != "")
            {

                // SMS MESSAGE

                await Utils.SendSMS(mobileNumber, "Notification from " + clientName + "! Record saved successfully", "", "no-reply", "", "");

            }
        }

        private static async Task OnPostAction(CaseHearingAttachment _caseHearingAttachment, Utils.CrudAction _action, string sessionUserName, bool approvei)
        {
            if (_action == Utils.CrudAction.Create) { }
            if (_action == Utils.CrudAction.Edit) { }
            if (_action == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// An attachment change never builds its own message body. A non-empty email address only
        /// gates whether the parent hearing gets notified.
        /// </summary>
        private static async Task SendNotification(CaseHearingAttachment _caseHearingAttachment, Utils.CrudAction _action, string sessionUserName, bool approvei)
        {
            // Here the client name is used only by the SMS text, because the email branch sends no
            // mail directly.
            string clientName = Utils.GetClientName();

            string eAddress = "";
            string mobileNumber = "";

            (eAddress, mobileNumber) = await Utils.GetEmailSmsAddress(_caseHearingAttachment._TableName, _caseHearingAttachment.EntryID, eAddress, mobileNumber);

            if (eAddress != "")
            {
                if (_action == Utils.CrudAction.Create) { }
                if (_action == Utils.CrudAction.Delete) { }
                if (_action == Utils.CrudAction.Edit) { }

                // A CaseHearingFK of zero or less skips the parent notification, and the linked
                // hearing is not read.
                if (_caseHearingAttachment.CaseHearingFK > 0)
                {
                    // The attachment sends no mail of its own. The notice goes to the parent
                    // hearing's NotifyAfterPost with the same action.
                    // So a hearing notice goes out for every attachment change, but only inside
                    // the e-mail branch.
                    await BusinessLogic.NotifyAfterPost(_caseHearingAttachment.CaseHearingCaseHearingFK, _action);
                }
            }

            // This check runs even when the email lookup returned nothing, so an attachment can
            // trigger an SMS with no hearing notice.
            if (mobileNumber != "")
            {

                // SMS MESSAGE

                await Utils.SendSMS(mobileNumber, "Notification from " + clientName + "! Record saved successfully", "", "no-reply", "", "");

            }
        }

        private static async Task OnPostAction(CaseHearingAttachmentType _caseHearingAttachmentType, Utils.CrudAction _action, string sessionUserName, bool approvei)
        {
            if (_action == Utils.CrudAction.Create) { }
            if (_action == Utils.CrudAction.Edit) { }
            if (_action == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Mails the attachment type's name and its IsRequired flag. Unlike the other overloads, it
        /// has no REF line.
        /// </summary>
        private static async Task SendNotification(CaseHearingAttachmentType _caseHearingAttachmentType, Utils.CrudAction _action, string sessionUserName, bool approvei)
        {
            string clientName = Utils.GetClientName();

            string eAddress = "";
            string mobileNumber = "";

            (eAddress, mobileNumber) = await Utils.GetEmailSmsAddress(_caseHearingAttachmentType._TableName, _caseHearingAttachmentType.EntryID, eAddress, mobileNumber);

            if (eAddress != "")
            {
                // EMAIL MESSAGE
                if (_action == Utils.CrudAction.Create) { }
                if (_action == Utils.CrudAction.Delete) { }
                if (_action == Utils.CrudAction.Edit) { }

                string message = "";

                message = "ENTRY ID : " + _caseHearingAttachmentType.EntryID.ToString() + Environment.NewLine;

                // Delete again reads UpdatedBy under a DELETED BY label.
                if (_action == Utils.CrudAction.Create) { message = message + "CREATED BY : " + _caseHearingAttachmentType.CreatedBy.ToString() + Environment.NewLine; }
                if (_action == Utils.CrudAction.Edit) { message = message + "UPDATED BY : " + _caseHearingAttachmentType.UpdatedBy.ToString() + Environment.NewLine; }
                if (_action == Utils.CrudAction.Delete) { message = message + "DELETED BY : " + _caseHearingAttachmentType.UpdatedBy.ToString() + Environment.NewLine; }

                message = message + "NAME : " + _caseHearingAttachmentType.CaseHearingAttachmentTypeName + Environment.NewLine;
                // IsRequired is printed with ToString, so the mail shows that value's default text
                // form.
                message = message + "REQUIRED : " + _caseHearingAttachmentType.IsRequired.ToString() + Environment.NewLine;

                string fromMail;
                fromMail = eAddress;

                string toMail;
                toMail = await CommonBusinessLogic.GetUserEmail();

                string ccMail;
                ccMail = "";

                string bccMail;
                bccMail = "";

                // Subject tag for this entity is "(CASE HEARING ATTACHMENT TYPE)".
                await Utils.SendMail(fromMail, toMail, ccMail, bccMail, message, "ERP NOTIFICATION FROM " + clientName.ToUpper() + " (CASE HEARING ATTACHMENT TYPE) ", true);

                fromMail = null;
                toMail = null;
                ccMail = null;
                bccMail = null;
                message = null;
            }

            // The SMS is sent independently of the email branch above.
            if (mobileNumber != "")
            {

                // SMS MESSAGE

                await Utils.SendSMS(mobileNumber, "Notification from " + clientName + "! Record saved successfully", "", "no-reply", "", "");

            }
        }
        private static async Task OnPostAction(CaseHearingType _caseHearingType, Utils.CrudAction _action, string sessionUserName, bool approvei)
        {
            if (_action == Utils.CrudAction.Create) { }
            if (_action == Utils.CrudAction.Edit) { }
            if (_action == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Mails the hearing type's name and, when it is set, its code.
        /// </summary>
        private static async Task SendNotification(CaseHearingType _caseHearingType, Utils.CrudAction _action, string sessionUserName, bool approvei)
        {
            string clientName = Utils.GetClientName();

            string eAddress = "";
            string mobileNumber = "";

            (eAddress, mobileNumber) = await Utils.GetEmailSmsAddress(_caseHearingType._TableName, _caseHearingType.EntryID, eAddress, mobileNumber);

            if (eAddress != "")
            {
                // EMAIL MESSAGE
                if (_action == Utils.CrudAction.Create) { }
                if (_action == Utils.CrudAction.Delete) { }
                if (_action == Utils.CrudAction.Edit) { }

                string message = "";

                // For an edit of entry 7, the body begins "ENTRY ID : 7" and then "UPDATED BY :
                // ...", followed by the NAME line.
                message = "ENTRY ID : " + _caseHearingType.EntryID.ToString() + Environment.NewLine;

                if (_action == Utils.CrudAction.Create) { message = message + "CREATED BY : " + _caseHearingType.CreatedBy.ToString() + Environment.NewLine; }
                if (_action == Utils.CrudAction.Edit) { message = message + "UPDATED BY : " + _caseHearingType.UpdatedBy.ToString() + Environment.NewLine; }
                if (_action == Utils.CrudAction.Delete) { message = message + "DELETED BY : " + _caseHearingType.UpdatedBy.ToString() + Environment.NewLine; }

                message = message + "NAME : " + _caseHearingType.CaseHearingTypeName + Environment.NewLine;

                // The CODE line is added only when CaseHearingTypeCode is not null, so a type
                // without a code mails just the ID, user and name lines.
                if (_caseHearingType.CaseHearingTypeCode != null) { message = message + "CODE : " + _caseHearingType.CaseHearingTypeCode + Environment.NewLine; }

                string fromMail;
                fromMail = eAddress;

                string toMail;
                toMail = await CommonBusinessLogic.GetUserEmail();

                string ccMail;
                ccMail = "";

                string bccMail;
                bccMail = "";

                // Subject tag for this entity is "(CASE HEARING TYPE)"; the sender and recipient
                // are chosen the same way as in the other overloads.
                await Utils.SendMail(fromMail, toMail, ccMail, bccMail, message, "ERP NOTIFICATION FROM " + clientName.ToUpper() + " (CASE HEARING TYPE) ", true);

                fromMail = null;
                toMail = null;
                ccMail = null;
                bccMail = null;
                message = null;
            }

            // The SMS follows the same rule as the other overloads: sent whenever a mobile number
            // came back, with text that ignores the action.
            if (mobileNumber != "")
            {

                // SMS MESSAGE

                await Utils.SendSMS(mobileNumber, "Notification from " + clientName + "! Record saved successfully", "", "no-reply", "", "");

            }
        }
    }
}
