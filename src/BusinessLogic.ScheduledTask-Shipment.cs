/*
 * Sends notifications when a scheduled task, school admission, issued school certificate or
 * shipment record changes. Each method looks up the email and SMS recipients stored for the
 * record's table and entry ID. When email recipients exist, it builds an HTML summary of the
 * record and mails it. When mobile numbers exist, it then sends a short SMS. The school and
 * shipment methods also add links to uploaded attachment files; building those links reads the
 * current HTTP request, so that path only works inside an ASP.NET request.
 */
using ErpWeb.Services.MyCode;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using SystemIO = System.IO;
using SystemLinq = System.Linq;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the mail body from the task's fields, then sends the mail and the SMS
        /// independently, so either, both or neither may go out. The action chooses which audit
        /// line appears: Create shows CreatedBy, while Edit and Delete both show UpdatedBy.
        /// </summary>
        public static async Task SendNotificationsBySchedule(ScheduledTask scheduledTask, CrudAction action)
        {
            // The client name is used in the mail subject, the SMS text and, in the other
            // overloads, the upload folder path.
            var clientName = GetClientName();

            // These start empty and are replaced by the tuple returned from GetEmailSmsAddress; an
            // empty string afterwards means that channel has no recipients.
            var emailAddresses = "";
            var mobileNumbers = "";

            (emailAddresses, mobileNumbers) = await GetEmailSmsAddress(scheduledTask._TableName, scheduledTask.EntryID, emailAddresses, mobileNumbers);

            // When no email address is configured for this table and entry, the whole
            // body-building step is skipped, not just the sending.
            if (emailAddresses != "")
            {
                var emailBody = "";
                // EntryID is a non-string value concatenated without encoding. Text fields
                // supplied by users go through HtmlEncode, because the body is sent as HTML.
                emailBody += "<br /><strong>" + "EntryId" + ": " + scheduledTask.EntryID + "</strong>";
                if (action == CrudAction.Create) emailBody += "<br /><strong>" + "CreatedBy" + ": " + HttpUtility.HtmlEncode(scheduledTask.CreatedBy) + "</strong>";
                if (action == CrudAction.Edit) emailBody += "<br /><strong>" + "UpdatedBy" + ": " + HttpUtility.HtmlEncode(scheduledTask.UpdatedBy) + "</strong>";
                if (action == CrudAction.Delete) emailBody += "<br /><strong>" + "UpdatedBy" + ": " + HttpUtility.HtmlEncode(scheduledTask.UpdatedBy) + "</strong>";

                emailBody += "<br />" + "TaskName" + ": " + HttpUtility.HtmlEncode(scheduledTask.TaskName) + "</strong>";
                // This dereferences the navigation property FrequencyFrequencyFK directly, so it
                // must be loaded and non-null whenever email recipients exist.
                emailBody += "<br />" + "Frequency" + ": " + HttpUtility.HtmlEncode(scheduledTask.FrequencyFK) + "/" + HttpUtility.HtmlEncode(scheduledTask.FrequencyFrequencyFK.FrequencyName) + "</strong>";
                if (scheduledTask.Interval != null) emailBody += "<br />" + "Interval" + ": " + HttpUtility.HtmlEncode(scheduledTask.Interval) + "</strong>";
                if (scheduledTask.Notes != null) emailBody += "<br />" + "Notes" + ": " + HttpUtility.HtmlEncode(scheduledTask.Notes) + "</strong>";
                emailBody += "<br />" + "IsEnabled" + ": " + scheduledTask.IsEnabled + "</strong>";
                emailBody += "<br />" + "IsStopOnError" + ": " + scheduledTask.IsStopOnError + "</strong>";
                // The standard "y" format writes only the month and year of the date,
                // culture-dependent, and drops the day and time.
                if (scheduledTask.LastStartDate.HasValue) emailBody += "<br />" + "LastStartDate" + ": " + scheduledTask.LastStartDate.Value.ToString("y") + "</strong>";
                if (scheduledTask.LastEndDate.HasValue) emailBody += "<br />" + "LastEndDate" + ": " + scheduledTask.LastEndDate.Value.ToString("y") + "</strong>";
                if (scheduledTask.SysRef != null) emailBody += "<br />" + "SysRef" + ": " + HttpUtility.HtmlEncode(scheduledTask.SysRef) + "</strong>";

                // The looked-up addresses are passed as SendMail's first argument. The second
                // argument is whatever CommonBusinessLogic.GetUserEmail returns.
                var fromEmailAddress = emailAddresses;
                var toEmailAddresses = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmailAddress, toEmailAddresses, "", "", emailBody, clientName.ToUpper() + " - Message: Scheduled Task created successfully", true);
            }

            if (mobileNumbers != "")
            {
                // Only the fixed message text and the "+27" argument are passed; no record fields
                // go into this SMS.
                await SendSMS(mobileNumbers, clientName + " - new Record", "", "+27", "", "");
            }
        }

        /// <summary>
        /// Follows the same flow as the scheduled-task overload, with a list of attachment links
        /// added. The attachment section appears only when the record has attachment rows and their
        /// upload folder exists on disk.
        /// </summary>
        public static async Task SendNotificationsBySchedule(SchoolAdmissions schoolAdmissions, CrudAction action, string exchangeRate = "",bool anyAttachment=false)
        {
            var clientName = GetClientName();

            var emailAddresses = "";
            var mobileNumbers = "";

            (emailAddresses, mobileNumbers) = await GetEmailSmsAddress(schoolAdmissions._TableName, schoolAdmissions.EntryID, emailAddresses, mobileNumbers);

            if (emailAddresses != "")
            {
                var emailBody = "";
                emailBody += "<br /><strong>" + "EntryId" + ": " + schoolAdmissions.EntryID + "</strong>";
                if (action == CrudAction.Create) emailBody += "<br /><strong>" + "CreatedBy" + ": " + HttpUtility.HtmlEncode(schoolAdmissions.CreatedBy) + "</strong>";
                if (action == CrudAction.Edit) emailBody += "<br /><strong>" + "UpdatedBy" + ": " + HttpUtility.HtmlEncode(schoolAdmissions.UpdatedBy) + "</strong>";
                if (action == CrudAction.Delete) emailBody += "<br /><strong>" + "UpdatedBy" + ": " + HttpUtility.HtmlEncode(schoolAdmissions.UpdatedBy) + "</strong>";

                emailBody += "<br />" + "School" + ": " + HttpUtility.HtmlEncode(schoolAdmissions.School) + "</strong>";
                emailBody += "<br />" + "Student" + ": " + HttpUtility.HtmlEncode(schoolAdmissions.Student) + "</strong>";
                emailBody += "<br />" + "AdmissionDate" + ": " + schoolAdmissions.AdmissionDate.ToString("y") + "</strong>";
                if (schoolAdmissions.ActualGraduationDate.HasValue) emailBody += "<br />" + "ActualGraduationDate" + ": " + schoolAdmissions.ActualGraduationDate.Value.ToString("y") + "</strong>";
                if (schoolAdmissions.ExpectedGraduationDate.HasValue) emailBody += "<br />" + "ExpectedGraduationDate" + ": " + schoolAdmissions.ExpectedGraduationDate.Value.ToString("y") + "</strong>";
                if (schoolAdmissions.Notes != null) emailBody += "<br />" + "Notes" + ": " + HttpUtility.HtmlEncode(schoolAdmissions.Notes) + "</strong>";
                if (schoolAdmissions.SysRef != null) emailBody += "<br />" + "SysRef" + ": " + HttpUtility.HtmlEncode(schoolAdmissions.SysRef) + "</strong>";

                // The attachment list is fetched with an empty argument; if it is empty, no
                // HttpContext access or disk checks happen at all.
                var allSchoolAdmissionsAttachments = await schoolAdmissions.SchoolAdmissionsAttachmentSchoolAdmissionsFKs("");
                if (SystemLinq.Enumerable.Any(allSchoolAdmissionsAttachments))
                {
                    // The physical folder is Uploads/{clientName}/{EntryID} under the site root,
                    // as mapped by Server.MapPath; this needs HttpContext.Current to be set.
                    var uploadFolder = System.Web.HttpContext.Current.Server.MapPath("/Uploads/" + clientName + "/" + schoolAdmissions.EntryID.ToString());
                    if (SystemIO.Directory.Exists(uploadFolder))
                    {
                        emailBody += "<br /><br />" + "AttachedFiles" + "<br />";

                        var serverPath = System.Web.HttpContext.Current.Server.MapPath("~\\");
                        var serverUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var url = uploadFolder.Replace(serverPath, serverUrl).Replace("\\", "/");

                        foreach (var schoolAdmissionsAttachment in await schoolAdmissions.SchoolAdmissionsAttachmentSchoolAdmissionsFKs(""))
                        {
                            // Null rows and rows whose file is not on disk are skipped, so a link
                            // is written only for a file that exists in the folder.
                            if (schoolAdmissionsAttachment == null || !SystemIO.File.Exists(SystemIO.Path.Combine(uploadFolder, schoolAdmissionsAttachment.Filename)))
                            {
                                continue;
                            }
                            // UrlEncode writes spaces as '+' and encodes a literal '+' as %2b.
                            // Replacing '+' afterwards therefore only changes spaces: "my
                            // file+1.pdf" becomes "my%20file%2b1.pdf".
                            var fileUrl = url + "/" + HttpUtility.UrlEncode(schoolAdmissionsAttachment.Filename).Replace("+", "%20");
                            emailBody += "<a href='" + fileUrl + "' target='_blank'>" + fileUrl + "</a><br />";
                        }
                    }
                }

                var fromEmailAddress = emailAddresses;
                var toEmailAddresses = await CommonBusinessLogic.GetUserEmail();
                // The subject text is fixed regardless of the action, and only the client name is
                // uppercased.
                await SendMail(fromEmailAddress, toEmailAddresses, "", "", emailBody, clientName.ToUpper() + " - Message: School admissions created successfully", true);
            }

            if (mobileNumbers != "")
            {
                await SendSMS(mobileNumbers, clientName + " - School admission created", "", "+27", "", "");
            }
        }
        /// <summary>
        /// Mirrors the school admission overload for issued certificates, including the same
        /// Uploads/{clientName}/{EntryID} folder. The body shows the two foreign key values as raw
        /// values, not names.
        /// </summary>
        public static async Task SendNotificationsByFilters(SchoolCertificateIssued schoolCertificateIssued, CrudAction action, string exchangeRate = "", bool anyAttachment = false)
        {
            var clientName = GetClientName();

            var emailAddresses = "";
            var mobileNumbers = "";

            (emailAddresses, mobileNumbers) = await GetEmailSmsAddress(schoolCertificateIssued._TableName, schoolCertificateIssued.EntryID, emailAddresses, mobileNumbers);

            if (emailAddresses != "")
            {
                var emailBody = "";
                emailBody += "<br /><strong>" + "EntryId" + ": " + schoolCertificateIssued.EntryID + "</strong>";
                if (action == CrudAction.Create) emailBody += "<br /><strong>" + "CreatedBy" + ": " + HttpUtility.HtmlEncode(schoolCertificateIssued.CreatedBy) + "</strong>";
                if (action == CrudAction.Edit) emailBody += "<br /><strong>" + "UpdatedBy" + ": " + HttpUtility.HtmlEncode(schoolCertificateIssued.UpdatedBy) + "</strong>";
                if (action == CrudAction.Delete) emailBody += "<br /><strong>" + "UpdatedBy" + ": " + HttpUtility.HtmlEncode(schoolCertificateIssued.UpdatedBy) + "</strong>";

                emailBody += "<br />" + "SchoolAdmissionsFK" + ": " + HttpUtility.HtmlEncode(schoolCertificateIssued.SchoolAdmissionsFK) + "</strong>";
                emailBody += "<br />" + "CertificateTypeFK" + ": " + HttpUtility.HtmlEncode(schoolCertificateIssued.CertificateTypeFK) + "</strong>";
                emailBody += "<br />" + "DateIssued" + ": " + schoolCertificateIssued.DateIssued.ToString("y") + "</strong>";
                if (schoolCertificateIssued.SysRef != null) emailBody += "<br />" + "SysRef" + ": " + HttpUtility.HtmlEncode(schoolCertificateIssued.SysRef) + "</strong>";

                // As with admissions, the attachment header and links are added only when this
                // list is non-empty and the folder exists.
                var allSchoolCertificateIssuedAttachments = await schoolCertificateIssued.SchoolCertificateIssuedAttachmentSchoolCertificateIssuedFKs("");
                if (SystemLinq.Enumerable.Any(allSchoolCertificateIssuedAttachments))
                {
                    var uploadFolder = System.Web.HttpContext.Current.Server.MapPath("/Uploads/" + clientName + "/" + schoolCertificateIssued.EntryID.ToString());
                    if (SystemIO.Directory.Exists(uploadFolder))
                    {
                        emailBody += "<br /><br />" + "AttachedFiles" + "<br />";

                        var serverPath = System.Web.HttpContext.Current.Server.MapPath("~\\");
                        var serverUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var url = uploadFolder.Replace(serverPath, serverUrl).Replace("\\", "/");

                        // The loop enumerates a fresh result of the attachment lookup; each row is
                        // checked against the disk before a link is written.
                        foreach (var schoolCertificateIssuedAttachment in await schoolCertificateIssued.SchoolCertificateIssuedAttachmentSchoolCertificateIssuedFKs(""))
                        {
                            if (schoolCertificateIssuedAttachment == null || !SystemIO.File.Exists(SystemIO.Path.Combine(uploadFolder, schoolCertificateIssuedAttachment.Filename)))
                            {
                                continue;
                            }
                            var fileUrl = url + "/" + HttpUtility.UrlEncode(schoolCertificateIssuedAttachment.Filename).Replace("+", "%20");
                            emailBody += "<a href='" + fileUrl + "' target='_blank'>" + fileUrl + "</a><br />";
                        }
                    }
                }

                var fromEmailAddress = emailAddresses;
                var toEmailAddresses = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmailAddress, toEmailAddresses, "", "", emailBody, clientName.ToUpper() + " - Message: School certificate issued created successfully", true);
            }

            if (mobileNumbers != "")
            {
                // The SMS is sent whenever mobile numbers were found, regardless of whether an
                // email was sent.
                await SendSMS(mobileNumbers, clientName + " - School certificate issued created", "", "+27", "", "");
            }
        }
        /// <summary>
        /// Unlike the school overloads, the caller's anyAttachment flag decides whether the
        /// attachment section is built. The shipment's upload folder also has an extra Shipment
        /// segment.
        /// </summary>
        public static async Task SendNotificationsByShipment(Shipment shipment, CrudAction action, string exchangeRate = "", bool anyAttachment = false)
        {
            var clientName = GetClientName();

            var emailAddresses = "";
            var mobileNumbers = "";

            (emailAddresses, mobileNumbers) = await GetEmailSmsAddress(shipment._TableName, shipment.EntryID, emailAddresses, mobileNumbers);

            if (emailAddresses != "")
            {
                var emailBody = "";
                emailBody += "<br /><strong>" + "EntryId" + ": " + shipment.EntryID + "</strong>";
                if (action == CrudAction.Create) emailBody += "<br /><strong>" + "CreatedBy" + ": " + HttpUtility.HtmlEncode(shipment.CreatedBy) + "</strong>";
                if (action == CrudAction.Edit) emailBody += "<br /><strong>" + "UpdatedBy" + ": " + HttpUtility.HtmlEncode(shipment.UpdatedBy) + "</strong>";
                if (action == CrudAction.Delete) emailBody += "<br /><strong>" + "UpdatedBy" + ": " + HttpUtility.HtmlEncode(shipment.UpdatedBy) + "</strong>";

                // The shipment lines carry no closing strong tag. The FK and Cost values are
                // passed through HtmlEncode's object overload, which encodes their string form.
                emailBody += "<br />" + "SenderAddressFK" + ": " + HttpUtility.HtmlEncode(shipment.SenderAddressFK);
                emailBody += "<br />" + "RecipientAddressFK" + ": " + HttpUtility.HtmlEncode(shipment.RecipientAddressFK);
                emailBody += "<br />" + "Sender" + ": " + HttpUtility.HtmlEncode(shipment.Sender);
                emailBody += "<br />" + "Recipient" + ": " + HttpUtility.HtmlEncode(shipment.Recipient);
                emailBody += "<br />" + "DatePickedUp" + ": " + shipment.DatePickedUp.ToString("y");
                if (shipment.ExpectedDeliveryDate.HasValue) emailBody += "<br />" + "ExpectedDeliveryDate" + ": " + shipment.ExpectedDeliveryDate.Value.ToString("y");
                if (shipment.ActualDeliveryDate.HasValue) emailBody += "<br />" + "ActualDeliveryDate" + ": " + shipment.ActualDeliveryDate.Value.ToString("y");
                if (shipment.TrackingNumber != null) emailBody += "<br />" + "TrackingNumber" + ": " + HttpUtility.HtmlEncode(shipment.TrackingNumber);
                // StatusFK is tested against null, so the line is omitted when the shipment has no
                // status.
                if (shipment.StatusFK != null) emailBody += "<br />" + "StatusFK" + ": " + HttpUtility.HtmlEncode(shipment.StatusFK);
                emailBody += "<br />" + "Cost" + ": " + HttpUtility.HtmlEncode(shipment.Cost);
                if (shipment.SysRef != null) emailBody += "<br />" + "SysRef" + ": " + HttpUtility.HtmlEncode(shipment.SysRef);

                // The attachment list is loaded even when anyAttachment is false; it is only
                // enumerated inside the branch below.
                var allShipmentAttachments = await shipment.ShipmentAttachmentShipmentFKs("");
                // The "AttachedFiles" header is appended before the folder check, so it appears
                // even when the folder is missing or no file matches.
                if (anyAttachment == true)
                {
                    emailBody += "<br /><br />" + "AttachedFiles" + "<br />";

                    // The path is Uploads/{clientName}/Shipment/{EntryID}; attachments stored
                    // elsewhere produce no links.
                    var uploadFolder = System.Web.HttpContext.Current.Server.MapPath("/Uploads/" + clientName + "/Shipment/" + shipment.EntryID.ToString());
                    if (SystemIO.Directory.Exists(uploadFolder))
                    {
                        var serverPath = System.Web.HttpContext.Current.Server.MapPath("~\\");
                        var serverUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var url = uploadFolder.Replace(serverPath, serverUrl).Replace("\\", "/");

                        // Reuses the list loaded above rather than querying it again, so the links
                        // reflect the attachment rows as they were at that point.
                        foreach (var shipmentAttachment in allShipmentAttachments)
                        {
                            if (shipmentAttachment == null || !SystemIO.File.Exists(SystemIO.Path.Combine(uploadFolder, shipmentAttachment.Filename)))
                            {
                                continue;
                            }
                            // WebUtility.UrlEncode also writes spaces as '+' and encodes a literal
                            // '+' as %2B, so the Replace again turns only spaces into %20.
                            var fileUrl = url + "/" + WebUtility.UrlEncode(shipmentAttachment.Filename).Replace("+", "%20");
                            emailBody += "<a href='" + fileUrl + "' target='_blank'>" + fileUrl + "</a><br />";
                        }
                    }
                }

                var fromEmailAddress = emailAddresses;
                var toEmailAddresses = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmailAddress, toEmailAddresses, "", "", emailBody, clientName.ToUpper() + " - Message: Shipment created successfully", true);
            }

            if (mobileNumbers != "")
            {
                // This SMS includes the shipment's EntryID; for entry 42 the text ends with
                // "EntryId: 42".
                await SendSMS(mobileNumbers, clientName + " - Shipment created - EntryId: " + shipment.EntryID, "", "+27", "", "");
            }
        }
    }
}
