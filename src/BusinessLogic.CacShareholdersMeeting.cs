/*
 * Holds the save-time checks and post-save notifications for shareholders-meeting records, their
 * attachments, attachment types and attendance entries, as part of the shared BusinessLogic class.
 * The Validate methods check the linked customers before a save. The NotifyAfterPost overloads
 * first ask Utils.GetEmailSmsAddress for an email address and a mobile number for the record's
 * table and EntryID. They then build and send an email and an SMS independently, skipping any
 * channel whose address comes back empty. The attachment overload builds no email of its own: it
 * forwards to the meeting overload for the parent meeting.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Web;
using System.IO;
using System.Threading.Tasks;
using System.Net.Mail;
using static A.OTWB;
using System.Linq;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// The filing customer is always checked. The action argument is not consulted, so create,
        /// edit and delete get the same rules.
        /// </summary>
        public static async Task ValidateCacShareholdersMeeting(CacShareholdersMeeting CacShareholdersMeeting, CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(CacShareholdersMeeting.CustomerFiledBy);

            if (CacShareholdersMeeting.ConfirmedBy.HasValue)
            {
                // The confirming customer is checked only once ConfirmedBy has a value. Both extra
                // ValidateCustomer parameters are passed as false here, while the filer check
                // above leaves them at their defaults.
                await CommonBusinessLogic.ValidateCustomer(CacShareholdersMeeting.NoncorporateConfirmedBy, false, false);
            }
        }

        /// <summary>
        /// Sends the meeting's notification. The recipients and logErrorSilently parameters are
        /// passed through by the attachment overload but are not read in this body.
        /// </summary>
        public static async Task NotifyAfterPost(CacShareholdersMeeting CacShareholdersMeeting, CrudAction action, string recipients = "", bool logErrorSilently = false)
        {
            string ClientName = Utils.GetClientName();
            string recipientEmail = "";
            string recipientMobile = "";

            (recipientEmail, recipientMobile) = await Utils.GetEmailSmsAddress(CacShareholdersMeeting._TableName, CacShareholdersMeeting.EntryID, recipientEmail, recipientMobile);

            // The lookup receives empty strings as starting values. If it finds no address,
            // recipientEmail stays empty and no email is built.
            if (recipientEmail != "")
            {
                string strMessage = B(3177148);

                // EntryID is always listed. At most one author line follows: Create reports
                // CreatedBy, while Edit and Delete both report UpdatedBy. Any other action adds no
                // author line.
                strMessage = strMessage + B(2951020) + CacShareholdersMeeting.EntryID + B(1490130);
                if (action == CrudAction.Create) strMessage = strMessage + B(2951041) + CacShareholdersMeeting.CreatedBy + B(1490130);
                if (action == CrudAction.Edit) strMessage = strMessage + B(2951066) + CacShareholdersMeeting.UpdatedBy + B(1490130);
                if (action == CrudAction.Delete) strMessage = strMessage + B(2951089) + CacShareholdersMeeting.UpdatedBy + B(1490130);
                strMessage = strMessage + B(3143145) + CacShareholdersMeeting.CacCompanyFK + B(1490130);
                // Optional fields are appended only when they hold a value, each with the same
                // format argument.
                if (CacShareholdersMeeting.CacMeetingTypeFK.HasValue) strMessage = strMessage + B(3172022) + CacShareholdersMeeting.CacMeetingTypeFK.Value.ToString(B(1485974)) + B(1490130);
                // MeetingDate is always given a line. When it is null, the ?. yields null and
                // string concatenation treats that as empty, so the label appears with no value.
                // FilingDate below works the same way.
                strMessage = strMessage + B(3172059) + CacShareholdersMeeting.MeetingDate?.ToString(B(2953735)) + B(1490130);
                if (CacShareholdersMeeting.MeetingVenue.HasValue) strMessage = strMessage + B(3172088) + CacShareholdersMeeting.MeetingVenue.Value.ToString(B(1485974)) + B(1490130);
                if (CacShareholdersMeeting.NextMeetingDate.HasValue) strMessage = strMessage + B(3172119) + CacShareholdersMeeting.NextMeetingDate.Value.ToString(B(2953735)) + B(1490130);
                strMessage = strMessage + B(3171029) + CacShareholdersMeeting.FilingDate?.ToString(B(2954571)) + B(1490130);
                strMessage = strMessage + B(3159779) + CacShareholdersMeeting.FiledBy + B(1490130);
                if (CacShareholdersMeeting.DateConfirmed.HasValue) strMessage = strMessage + B(2959328) + CacShareholdersMeeting.DateConfirmed.Value.ToString(B(2954571)) + B(1490130);
                if (CacShareholdersMeeting.ConfirmedBy.HasValue) strMessage = strMessage + B(3143331) + CacShareholdersMeeting.ConfirmedBy.Value.ToString(B(1485974)) + B(1490130);
                if (CacShareholdersMeeting.BillDetailsFK.HasValue) strMessage = strMessage + B(2969724) + CacShareholdersMeeting.BillDetailsFK.Value.ToString(B(1485974)) + B(1490130);
                // SysRef is a reference type, so it is checked against null rather than with
                // HasValue.
                if (CacShareholdersMeeting.SysRef != null) strMessage = strMessage + B(2951187) + CacShareholdersMeeting.SysRef + B(1490130);

                // The attachment query is only used as a yes-or-no test here. Links are built from
                // a second query further down.
                var attachments = await CacShareholdersMeeting.CacShareholdersMeetingAttachmentCacShareholdersMeetingFKs(B(2954852));
                if (attachments.Any())
                {
                    attachments = null;
                    // The attachment folder is resolved per client and per EntryID. If the folder
                    // does not exist, the email goes out with no attachment section.
                    string attachmentPath = HttpContext.Current.Server.MapPath(B(3177310) + ClientName + B(9524) + CacShareholdersMeeting.EntryID);
                    if (Directory.Exists(attachmentPath))
                    {
                        strMessage += B(2954964);
                        var defaultAttachmentPhysicalPath = HttpContext.Current.Server.MapPath(B(2955067));
                        var defaultAttachmentVirtualPath = HttpContext.Current.Request.Url.Scheme + B(11893) + HttpContext.Current.Request.Url.Authority + B(9524);
                        // Turns the physical folder path into a URL. The mapped site root is
                        // swapped for a prefix built from the current request's scheme and
                        // authority, and then the path separators are rewritten. This depends on
                        // HttpContext.Current, so it only works inside a request.
                        var attachmentVirtualPath = attachmentPath.Replace(defaultAttachmentPhysicalPath, defaultAttachmentVirtualPath).Replace(B(7656), B(9524));
                        var definedAttachments = await CacShareholdersMeeting.CacShareholdersMeetingAttachmentCacShareholdersMeetingFKs(B(2954852));
                        
                        foreach (var attachment in definedAttachments)
                        {
                            // A row is linked only if it is not null and its file is actually
                            // present in the folder. Rows whose file is missing are skipped
                            // without notice.
                            if (attachment != null && File.Exists(Path.Combine(attachmentPath, attachment.Filename)))
                            {
                                // The file name is URL-encoded before being appended, and the
                                // encoded text is adjusted by a further Replace. The same link is
                                // then written twice into the fragment that follows.
                                string link = attachmentVirtualPath + B(9524) + HttpUtility.UrlEncode(attachment.Filename).Replace(B(7514), B(2955070));
                                strMessage += B(2955077) + link + B(2955096) + link + B(2955101);
                                link = null;
                            }
                        }
                        definedAttachments = null;
                        defaultAttachmentPhysicalPath = null;
                        defaultAttachmentVirtualPath = null;
                        attachmentVirtualPath = null;
                    }
                    attachmentPath = null;
                }

                string to = recipientEmail;
                // The sender is the current user's email, not a fixed system address.
                string from = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(to, from, "", "", strMessage, B(1490557) + ClientName.ToUpper() + B(3177423), true); //subject format must NOT CHANGE

                to = null;
                from = null;
                strMessage = null;
            }

            if (recipientMobile != "")
            {
                // The SMS is sent whether or not an email went out. Its text carries only the
                // client name, not record details.
                await Utils.SendSMS(recipientMobile, B(3177470) + ClientName + B(2951288), "", B(9421), "", ""); //subject format must NOT CHANGE
            }
        }

        /// <summary>
        /// No rules are enforced for attachments, so every attachment passes validation.
        /// </summary>
        public static async Task ValidateCacShareholdersMeetingAttachment(CacShareholdersMeetingAttachment CacShareholdersMeetingAttachment, CrudAction action)
        {
        }

        /// <summary>
        /// The attachment's own email lookup only decides whether to notify at all. The email is
        /// then built and addressed by the meeting overload, using the parent meeting's table and
        /// EntryID.
        /// </summary>
        public static async Task NotifyAfterPost(CacShareholdersMeetingAttachment CacShareholdersMeetingAttachment, CrudAction action, string recipients = "", bool logErrorSilently = false)
        {
            string ClientName = Utils.GetClientName();
            string recipientEmail = "";
            string recipientMobile = "";

            (recipientEmail, recipientMobile) = await Utils.GetEmailSmsAddress(CacShareholdersMeetingAttachment._TableName, CacShareholdersMeetingAttachment.EntryID, recipientEmail, recipientMobile);

            if (recipientEmail != "")
            {
                // A parent key above zero is taken to mean the attachment belongs to a meeting.
                // Keys of zero or below send no email, even when an address was found.
                if (CacShareholdersMeetingAttachment.CacShareholdersMeetingFK > 0) await NotifyAfterPost(CacShareholdersMeetingAttachment.CacShareholdersMeetingCacShareholdersMeetingFK, action, recipients, logErrorSilently);
            }

            if (recipientMobile != "")
            {
                // This SMS uses its own text for attachments, so an attachment post can send one
                // SMS from here plus another from the parent meeting's overload.
                await Utils.SendSMS(recipientMobile, B(3177571) + ClientName + B(2951288), "", B(9421), "", ""); //subject format must NOT CHANGE
            }
        }

        /// <summary>
        /// Attachment types have no validation rules, so every one passes.
        /// </summary>
        public static async Task ValidateCacShareholdersMeetingAttachmentType(CacShareholdersMeetingAttachmentType CacShareholdersMeetingAttachmentType, CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same path as the meeting overload, but the email lists only the type's name
        /// and IsRequired flag, with no attachment section.
        /// </summary>
        public static async Task NotifyAfterPost(CacShareholdersMeetingAttachmentType CacShareholdersMeetingAttachmentType, CrudAction action, string recipients = "", bool logErrorSilently = false)
        {
            string ClientName = Utils.GetClientName();
            string recipientEmail = "";
            string recipientMobile = "";

            (recipientEmail, recipientMobile) = await Utils.GetEmailSmsAddress(CacShareholdersMeetingAttachmentType._TableName, CacShareholdersMeetingAttachmentType.EntryID, recipientEmail, recipientMobile);

            if (recipientEmail != "")
            {
                string strMessage = B(3177694);

                strMessage = strMessage + B(2951020) + CacShareholdersMeetingAttachmentType.EntryID + B(1490130);
                if (action == CrudAction.Create) strMessage = strMessage + B(2951041) + CacShareholdersMeetingAttachmentType.CreatedBy + B(1490130);
                if (action == CrudAction.Edit) strMessage = strMessage + B(2951066) + CacShareholdersMeetingAttachmentType.UpdatedBy + B(1490130);
                if (action == CrudAction.Delete) strMessage = strMessage + B(2951089) + CacShareholdersMeetingAttachmentType.UpdatedBy + B(1490130);
                strMessage = strMessage + B(3177888) + CacShareholdersMeetingAttachmentType.CacShareholdersMeetingAttachmentTypeName + B(1490130);
                strMessage = strMessage + B(2955534) + CacShareholdersMeetingAttachmentType.IsRequired + B(1490130);

                string to = recipientEmail;
                string from = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(to, from, "", "", strMessage, B(1490557) + ClientName.ToUpper() + B(3177983), true); //subject format must NOT CHANGE

                to = null;
                from = null;
                strMessage = null;
            }

            if (recipientMobile != "")
            {
                // Sent independently of the email branch above.
                await Utils.SendSMS(recipientMobile, B(3178058) + ClientName + B(2951288), "", B(9421), "", ""); //subject format must NOT CHANGE
            }
        }

        /// <summary>
        /// Only the proxy is validated, and only when ProxyFK is set. Attendance without a proxy
        /// passes with no customer check.
        /// </summary>
        public static async Task ValidateCacShareholdersMeetingAttendance(CacShareholdersMeetingAttendance CacShareholdersMeetingAttendance, CrudAction action)
        {
            if (CacShareholdersMeetingAttendance.ProxyFK.HasValue)
            {
                await CommonBusinessLogic.ValidateCustomer(CacShareholdersMeetingAttendance.CustomerProxyFK);
            }

        }
    }
}
