/*
 * Three overloads of SystemHouseKeepingNotification each report a create, edit or delete of one
 * record: a PDF field, a compliance report, or a compliance-reported entry. Each looks up email
 * and SMS recipients for the record's table and EntryID, then acts on each channel independently.
 * It builds an HTML body of the record's values and mails it with a BCC to the current user's
 * address, and sends a fixed SMS line to the numbers. Text values are HTML-encoded and null
 * optional values are left out. The two compliance overloads also add links to pending attachment
 * files found on disk, using HttpContext.Current, so they must run inside an HTTP request.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Mail;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the PDF field message: EntryID, the acting user, PdfFK and FieldName always
        /// appear, and the other fields only when set.
        /// </summary>
        public static async Task SystemHouseKeepingNotification(PdfFields ppReport, CrudAction crudAction)
        {
            // The client name appears upper-cased in the email subject and as returned in the SMS
            // text.
            var clientname = GetClientName();
            string receipientEmails = "";
            string receipientMobileNumbers = "";

            (receipientEmails, receipientMobileNumbers) = await GetEmailSmsAddress(ppReport._TableName, ppReport.EntryID, receipientEmails, receipientMobileNumbers);

            // An empty email list skips the whole email block, while the SMS block below still
            // runs on its own test.
            if (receipientEmails != "")
            {
                string emailBody = "";
                emailBody += "EntryID = " + ppReport.EntryID.ToString() + "<BR>";
                // Only the line matching crudAction adds a user line, and any other action adds
                // none; the delete line shows the UpdatedBy value.
                if (crudAction == CrudAction.Create) emailBody += "CreatedBy = " + ppReport.CreatedBy.ToString() + "<BR>";
                if (crudAction == CrudAction.Edit) emailBody += "UpdatedBy = " + ppReport.UpdatedBy.ToString() + "<BR>";
                if (crudAction == CrudAction.Delete) emailBody += "DeletedBy = " + ppReport.UpdatedBy.ToString() + "<BR>";

                emailBody += "PdfFK = " + ppReport.PdfFK.ToString() + "<BR>";
                // FieldName is always written, and HtmlEncode keeps characters such as < or & from
                // being read as markup in the HTML body.
                emailBody += "FieldName = " + HttpUtility.HtmlEncode(ppReport.FieldName) + "<BR>";
                if (ppReport.FieldCaption != null) emailBody += "FieldCaption = " + HttpUtility.HtmlEncode(ppReport.FieldCaption) + "<BR>";
                if (ppReport.FieldControlType != null) emailBody += "FieldControlType = " + HttpUtility.HtmlEncode(ppReport.FieldControlType) + "<BR>";
                if (ppReport.FieldDataType != null) emailBody += "FieldDataType = " + HttpUtility.HtmlEncode(ppReport.FieldDataType) + "<BR>";
                if (ppReport.Notes != null) emailBody += "Notes = " + HttpUtility.HtmlEncode(ppReport.Notes) + "<BR>";
                // "F" is fixed-point with the culture's default decimal digits, so 12 becomes
                // "12.00" under en-US.
                if (ppReport.TopLeftXLocation != null) emailBody += "TopLeftXLocation = " + ppReport.TopLeftXLocation.Value.ToString("F") + "<BR>";
                if (ppReport.TopLeftYLocation != null) emailBody += "TopLeftYLocation = " + ppReport.TopLeftYLocation.Value.ToString("F") + "<BR>";
                if (ppReport.SizeWidth != null) emailBody += "SizeWidth = " + ppReport.SizeWidth.Value.ToString("F") + "<BR>";
                if (ppReport.SizeHeight != null) emailBody += "SizeHeight = " + ppReport.SizeHeight.Value.ToString("F") + "<BR>";
                if (ppReport.TableMappingFK != null) emailBody += "TableMappingFK = " + ppReport.TableMappingFK.Value.ToString("F") + "<BR>";
                if (ppReport.ColumnMapping != null) emailBody += "ColumnMapping = " + HttpUtility.HtmlEncode(ppReport.ColumnMapping) + "<BR>";
                if (ppReport.SysRef != null) emailBody += "SysRef = " + HttpUtility.HtmlEncode(ppReport.SysRef) + "<BR>";
                if (ppReport.FieldLength != null) emailBody += "FieldLength = " + ppReport.FieldLength.Value.ToString("F") + "<BR>";
                if (ppReport.FieldCaption2 != null) emailBody += "FieldCaption2 = " + HttpUtility.HtmlEncode(ppReport.FieldCaption2) + "<BR>";

                string sendEmailaddress = receipientEmails;
                // The signed-in user's address is passed as the BCC, so the acting user gets a
                // copy of each notice.
                string bccEmailaddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(sendEmailaddress, bccEmailaddress, "", "", emailBody, "Healthcare-SysHousekeeping-" + clientname.ToUpper() + "-New PDF field word on 7750", true, "");
            }

            if (receipientMobileNumbers != "")
            {
                // The SMS carries only a fixed line with the client name, not the field values in
                // the email body.
                await SendSMS(receipientMobileNumbers, "Healthcare-SysHouseKeeping-" + clientname + "-New PDF field word on 7750", "", "999", "", "");
            }
        }

        /// <summary>
        /// Builds the compliance report message in the same way, then appends links to its pending
        /// attachments.
        /// </summary>
        public static async Task SystemHouseKeepingNotification(ComplianceReport complianceReport, CrudAction crudAction, string additionalInfo, bool isSilent)
        {
            var clientname = GetClientName();
            string receipientEmails = "";
            string receipientMobileNumbers = "";

            (receipientEmails, receipientMobileNumbers) = await GetEmailSmsAddress(complianceReport._TableName, complianceReport.EntryID, receipientEmails, receipientMobileNumbers);

            if (receipientEmails != "")
            {
                string emailBody = "";
                emailBody += "EntryID = " + complianceReport.EntryID.ToString() + "<BR>";
                if (crudAction == CrudAction.Create) emailBody += "CreatedBy = " + complianceReport.CreatedBy.ToString() + "<BR>";
                if (crudAction == CrudAction.Edit) emailBody += "UpdatedBy = " + complianceReport.UpdatedBy.ToString() + "<BR>";
                if (crudAction == CrudAction.Delete) emailBody += "DeletedBy = " + complianceReport.UpdatedBy.ToString() + "<BR>";

                // RequestingAuthority and ComplianceReportName are written with no null test,
                // unlike the optional fields below.
                emailBody += "RequestingAuthority = " + complianceReport.RequestingAuthority.ToString() + "<BR>";
                emailBody += "ComplianceReportName = " + HttpUtility.HtmlEncode(complianceReport.ComplianceReportName) + "<BR>";
                if (complianceReport.ReportFormat != null) emailBody += "ReportFormat = " + HttpUtility.HtmlEncode(complianceReport.ReportFormat) + "<BR>";
                if (complianceReport.SubmissionAddressEmails != null) emailBody += "SubmissionAddressEmails = " + HttpUtility.HtmlEncode(complianceReport.SubmissionAddressEmails) + "<BR>";
                if (complianceReport.SubmissionAddressUrl != null) emailBody += "SubmissionAddressUrl = " + HttpUtility.HtmlEncode(complianceReport.SubmissionAddressUrl) + "<BR>";
                if (complianceReport.SubmissionAddressFK != null) emailBody += "SubmissionAddressFK = " + complianceReport.SubmissionAddressFK.Value.ToString("F") + "<BR>";
                // The date is written as year-month-day, so a start on 5 March 2024 shows as
                // 2024-03-05.
                if (complianceReport.ReportingStartDate != null) emailBody += "ReportingStartDate = " + complianceReport.ReportingStartDate.Value.ToString("yyyy-MM-dd") + "<BR>";
                // The frequency is shown as "id/name", for example "3/Monthly". The
                // FrequencyFrequencyFK navigation must be non-null here because its FrequencyName
                // is read unguarded.
                emailBody += "Frequency = " + complianceReport.FrequencyFK.ToString() + "/" + HttpUtility.HtmlEncode(complianceReport.FrequencyFrequencyFK.FrequencyName) + "<BR>";
                if (complianceReport.SysRef != null) emailBody += "SysRef = " + HttpUtility.HtmlEncode(complianceReport.SysRef) + "<BR>";
                emailBody += "IsReportTemplateAttached = " + complianceReport.IsReportTemplateAttached.ToString() + "<BR>";

                // If no pending attachments are returned, the body ends without an Attachments
                // section.
                var pendingAttachments = await complianceReport.ComplianceReportAttachmentComplianceReportFKs("Pending");
                if (pendingAttachments.Any())
                {
                    // Attachments are expected under a per-client, per-entry folder, for example
                    // ~/UploadedFiles/ComplianceReports/acme/42.
                    var attachmentFolder = HttpContext.Current.Server.MapPath("~/UploadedFiles/ComplianceReports/" + clientname + "/" + complianceReport.EntryID.ToString());
                    // A missing folder leaves out the Attachments heading even when pending
                    // records exist.
                    if (Directory.Exists(attachmentFolder))
                    {
                        emailBody += "<BR>Attachments:<BR>";
                        var rootPath = HttpContext.Current.Server.MapPath("~/");
                        var rootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var folderUrl = attachmentFolder.Replace(rootPath, rootUrl).Replace("\\", "/");

                        // The pending list is fetched again here, and each entry that yields a
                        // usable file adds one link line.
                        foreach (var attachment in await complianceReport.ComplianceReportAttachmentComplianceReportFKs("Pending"))
                        {
                            // Null entries and records whose file is not in the folder are
                            // skipped, so only files present on disk are linked.
                            if (attachment == null || !File.Exists(Path.Combine(attachmentFolder, attachment.Filename))) continue;

                            // UrlEncode writes spaces as "+", which is then turned into "%20", so
                            // "my report.pdf" becomes "my%20report.pdf".
                            var link = folderUrl + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                            // The same link is encoded twice, once for the href attribute and once
                            // as the visible text, so quotes or ampersands in it cannot break the
                            // anchor tag.
                            emailBody += "<a href='" + HttpUtility.HtmlAttributeEncode(link) + "'>" + HttpUtility.HtmlEncode(link) + "</a><BR>";
                        }
                    }
                }

                string sendEmailaddress = receipientEmails;
                string bccEmailaddress = await CommonBusinessLogic.GetUserEmail();
                // The email subject ends in "Compliance Report" and uses the upper-cased client
                // name.
                await SendMail(sendEmailaddress, bccEmailaddress, "", "", emailBody, "Healthcare-SysHousekeeping-" + clientname.ToUpper() + "-Compliance Report", true, "");
            }

            if (receipientMobileNumbers != "")
            {
                // The SMS text names ComplianceReport and the client and carries none of the
                // record's values.
                await SendSMS(receipientMobileNumbers, "Healthcare-SysHouseKeeping-ComplianceReport-" + clientname + "-New PDF field word on 7750", "", "999", "", "");
            }
        }

        /// <summary>
        /// Builds the compliance-reported message: submission details plus links to pending
        /// attachments kept in a separate ComplianceReported folder.
        /// </summary>
        public static async Task SystemHouseKeepingNotification(ComplianceReported complianceReported, CrudAction crudAction, string additionalInfo, bool isSilent)
        {
            var clientname = GetClientName();
            string receipientEmails = "";
            string receipientMobileNumbers = "";

            (receipientEmails, receipientMobileNumbers) = await GetEmailSmsAddress(complianceReported._TableName, complianceReported.EntryID, receipientEmails, receipientMobileNumbers);

            if (receipientEmails != "")
            {
                string emailBody = "";
                emailBody += "EntryID = " + complianceReported.EntryID.ToString() + "<BR>";
                if (crudAction == CrudAction.Create) emailBody += "CreatedBy = " + complianceReported.CreatedBy.ToString() + "<BR>";
                if (crudAction == CrudAction.Edit) emailBody += "UpdatedBy = " + complianceReported.UpdatedBy.ToString() + "<BR>";
                if (crudAction == CrudAction.Delete) emailBody += "DeletedBy = " + complianceReported.UpdatedBy.ToString() + "<BR>";

                emailBody += "ComplianceReportingFK = " + complianceReported.ComplianceReportingFK.ToString() + "<BR>";
                // ReportSubmittedBy is always written, while ReportConfirmedBy below appears only
                // once it has a value.
                emailBody += "ReportSubmittedBy = " + complianceReported.ReportSubmittedBy.ToString() + "<BR>";
                if (complianceReported.ReportConfirmedBy != null) emailBody += "ReportConfirmedBy = " + complianceReported.ReportConfirmedBy.Value.ToString("F") + "<BR>";
                // DateSubmitted is not nullable here, so it is always written in yyyy-MM-dd form.
                emailBody += "DateSubmitted = " + complianceReported.DateSubmitted.ToString("yyyy-MM-dd") + "<BR>";
                if (complianceReported.Notes != null) emailBody += "Notes = " + HttpUtility.HtmlEncode(complianceReported.Notes) + "<BR>";
                if (complianceReported.SysRef != null) emailBody += "SysRef = " + HttpUtility.HtmlEncode(complianceReported.SysRef) + "<BR>";

                // The same pending-attachment logic as the compliance report overload, using this
                // entity's attachment query.
                var pendingAttachments = await complianceReported.ComplianceReportedAttachmentComplianceReportedFKs("Pending");
                if (pendingAttachments.Any())
                {
                    // Uses the ComplianceReported upload tree, for example
                    // ~/UploadedFiles/ComplianceReported/acme/42.
                    var attachmentFolder = HttpContext.Current.Server.MapPath("~/UploadedFiles/ComplianceReported/" + clientname + "/" + complianceReported.EntryID.ToString());
                    if (Directory.Exists(attachmentFolder))
                    {
                        emailBody += "<BR>Attachments:<BR>";
                        var rootPath = HttpContext.Current.Server.MapPath("~/");
                        var rootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var folderUrl = attachmentFolder.Replace(rootPath, rootUrl).Replace("\\", "/");

                        foreach (var attachment in await complianceReported.ComplianceReportedAttachmentComplianceReportedFKs("Pending"))
                        {
                            // Files absent from the folder are dropped silently, so the list can
                            // be shorter than the pending records.
                            if (attachment == null || !File.Exists(Path.Combine(attachmentFolder, attachment.Filename))) continue;

                            var link = folderUrl + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                            emailBody += "<a href='" + HttpUtility.HtmlAttributeEncode(link) + "'>" + HttpUtility.HtmlEncode(link) + "</a><BR>";
                        }
                    }
                }

                string sendEmailaddress = receipientEmails;
                string bccEmailaddress = await CommonBusinessLogic.GetUserEmail();
                // The email subject ends in "Compliance Reported", which tells these notices apart
                // from the compliance report ones.
                await SendMail(sendEmailaddress, bccEmailaddress, "", "", emailBody, "Healthcare-SysHousekeeping-" + clientname.ToUpper() + "-Compliance Reported", true, "");
            }

            if (receipientMobileNumbers != "")
            {
                // The SMS text names ComplianceReported and the client name.
                await SendSMS(receipientMobileNumbers, "Healthcare-SysHouseKeeping-ComplianceReported-" + clientname + "-New PDF field word on 7750", "", "999", "", "");
            }
        }
    }
}
