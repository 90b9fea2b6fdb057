/*
 * Sends change notifications for admission attachment types, certificate-issued attachment types,
 * certificate attachments and issued certificates, and supplies change hooks that do nothing. Each
 * Notify method first asks Utils.GetEmailSmsAddress for the recipients tied to the entity's table
 * and EntryID. An email goes out only when an address comes back non-empty, and an SMS only when a
 * mobile number does, so either, both or neither may be sent. Email bodies are built by appending
 * labelled lines from OTWB.B around entity values, and the sender is the current user's email from
 * CommonBusinessLogic.
 */
using A;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The email body holds a heading, the EntryID, one audit line, the type name and the
        /// IsRequired flag. The subject is the uppercased client name between two OTWB.B pieces.
        /// </summary>
        public static async Task NotifySchoolAdmissionsAttachmentType(SchoolAdmissionsAttachmentType entity,Utils.CrudAction crudAction)
        {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var Mobile = "";
            (Email, Mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, Mobile);
            if (Email != "")
            {
                var Description = OTWB.B(3742038);
                Description += OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                // At most one of these three lines applies. Create records CreatedBy, while Edit
                // and Delete record UpdatedBy; any other action adds no audit line.
                if (crudAction == Utils.CrudAction.Create) Description += OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) Description += OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) Description += OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                Description += OTWB.B(3742218) + entity.SchoolAdmissionsAttachmentTypeName + OTWB.B(1490130);
                Description += OTWB.B(2955534) + entity.IsRequired.ToString() + OTWB.B(1490130);
                var To = Email;
                var From = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(To, From, "", "", Description, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3742299));
            }
            if (Mobile != "")
            {
                // The SMS text is the client name between two OTWB.B pieces, and empty strings
                // fill the remaining optional arguments.
                await Utils.SendSMS(Mobile, OTWB.B(3742362) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Completes at once without doing any work, so callers can await a change hook for this
        /// entity like any other.
        /// </summary>
        public static Task OnSchoolCertificateIssuedAttachmentTypeChanged(SchoolCertificateIssuedAttachmentType entity,Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// Follows the same flow as NotifySchoolAdmissionsAttachmentType, with a different heading,
        /// name label and subject.
        /// </summary>
        public static async Task NotifySchoolCertificateIssuedAttachmentType(SchoolCertificateIssuedAttachmentType entity,Utils.CrudAction crudAction,string EncyptedKey="",bool ShowFile=false)
        {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var Mobile = "";
            (Email, Mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, Mobile);
            if (Email != "")
            {
                var Description = OTWB.B(3743113);
                Description += OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) Description += OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) Description += OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) Description += OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                Description += OTWB.B(3743309) + entity.SchoolCertificateIssuedAttachmentTypeName + OTWB.B(1490130);
                Description += OTWB.B(2955534) + entity.IsRequired.ToString() + OTWB.B(1490130);
                var To = Email;
                var From = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(To, From, "", "", Description, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3743406));
            }
            if (Mobile != "")
            {
                await Utils.SendSMS(Mobile, OTWB.B(3743483) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Returns an already completed task, so awaiting it never blocks or throws.
        /// </summary>
        public static Task OnSchoolCertificateIssuedAttachmentChanged(SchoolCertificateIssuedAttachment entity,Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// Builds no email of its own. When an email address exists and the attachment's
        /// SchoolCertificateIssuedFK is positive, it calls BusinessLogic.NotifyAfterPost for the
        /// related certificate, passing along crudAction, EncyptedKey and ShowFile. A key of zero
        /// or below skips that call, and the SMS is still sent whenever a mobile number exists.
        /// </summary>
        public static async Task NotifySchoolCertificateIssuedAttachment(SchoolCertificateIssuedAttachment entity,Utils.CrudAction crudAction,string EncyptedKey="",bool ShowFile=false)
        {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var Mobile = "";
            (Email, Mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, Mobile);
            if (Email != "")
            {
                if (entity.SchoolCertificateIssuedFK > 0)
                {
                    await BusinessLogic.NotifyAfterPost(entity.SchoolCertificateIssuedSchoolCertificateIssuedFK, crudAction, EncyptedKey, ShowFile);
                }
            }
            if (Mobile != "")
            {
                await Utils.SendSMS(Mobile, OTWB.B(3742988) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Completes immediately; no work runs when an issued certificate changes.
        /// </summary>
        public static Task OnSchoolCertificateIssuedChanged(SchoolCertificateIssued entity,Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }
        public static async Task NotifySchoolCertificateIssued(SchoolCertificateIssued entity,Utils.CrudAction crudAction,string EncyptedKey="",bool ShowFile=false)
        {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var Mobile = "";
            (Email, Mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, Mobile);
            if (Email != "")
            {
                // After the common lines, the body adds the admission and certificate-type keys
                // and the issue date formatted with an OTWB.B pattern.
                var Description = OTWB.B(3742481);
                Description += OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) Description += OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) Description += OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) Description += OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                Description += OTWB.B(3742645) + entity.SchoolAdmissionsFK.ToString() + OTWB.B(1490130);
                Description += OTWB.B(3742684) + entity.CertificateTypeFK.ToString() + OTWB.B(1490130);
                Description += OTWB.B(3093954) + entity.DateIssued.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // SysRef is optional, so a null value adds no line at all instead of an empty
                // label.
                if (entity.SysRef != null) Description += OTWB.B(2951187) + entity.SysRef + OTWB.B(1490130);
                // Only when the attachment query returns at least one record is the folder on disk
                // checked. An empty result leaves the body without a link section.
                var Files = await entity.SchoolCertificateIssuedAttachmentSchoolCertificateIssuedFKs(OTWB.B(2954852));
                if (Files.Any())
                {
                    Files = null;
                    // Attachments are expected in a folder for each client and EntryID under the
                    // web root. If that folder is missing, no link section is added even when
                    // attachment records exist.
                    var FilePath = HttpContext.Current.Server.MapPath(OTWB.B(3742721) + ClientName + OTWB.B(9524) + entity.EntryID.ToString());
                    if (Directory.Exists(FilePath))
                    {
                        Description += OTWB.B(2954964);
                        var FileBaseDirectory = HttpContext.Current.Server.MapPath(OTWB.B(2955067));
                        // Builds the site's base URL from the current request's scheme and
                        // authority, so the links match the host the request came in on.
                        var FileSchemaURL = HttpContext.Current.Request.Url.Scheme + OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + OTWB.B(9524);
                        // Turns the physical folder into a URL by swapping the base directory for
                        // the site URL and replacing one separator piece with another.
                        var FileURLpath = FilePath.Replace(FileBaseDirectory, FileSchemaURL).Replace(OTWB.B(7656), OTWB.B(9524));
                        Files = await entity.SchoolCertificateIssuedAttachmentSchoolCertificateIssuedFKs(OTWB.B(2954852));
                        foreach (var item in Files)
                        {
                            // Skips null records and records whose file is not on disk, so links
                            // are added only for files that exist.
                            if (item != null && File.Exists(Path.Combine(FilePath,(item.Filename))))
                            {
                                // The file name is URL-encoded and one sequence in the encoded
                                // text is replaced. The resulting URL is then written twice into
                                // the link markup.
                                var FileURL = FileURLpath + OTWB.B(9524) + HttpUtility.UrlEncode(item.Filename).Replace(OTWB.B(7514), OTWB.B(2955070));
                                Description += OTWB.B(2955077) + FileURL + OTWB.B(2955096) + FileURL + OTWB.B(2955101);
                            }
                        }
                        FileBaseDirectory = null;
                        FileSchemaURL = null;
                        FileURLpath = null;
                    }
                    FilePath = null;
                }
                var To = Email;
                var From = await CommonBusinessLogic.GetUserEmail();
                // The email is sent whether or not any file links were added.
                await Utils.SendMail(To, From, "", "", Description, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3742836));
            }
            if (Mobile != "")
            {
                await Utils.SendSMS(Mobile, OTWB.B(3742885) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Completes immediately; a SecurityTpe change triggers no business logic.
        /// </summary>
        public static Task OnSecurityTpeChanged(SecurityTpe entity,Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }
    }
}
