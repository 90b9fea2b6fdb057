/*
 * Builds and sends notifications after a create, edit or delete of four record kinds: patient
 * treatment, tax payment from audit, biometric face and biometric face processing. Each
 * SendNotification overload first asks GetEmailSmsAddress for the addresses tied to the record's
 * table and entry. It then sends an HTML email if an email address came back, and separately a
 * short SMS pointing to that email if an SMS address came back. Each email body is a heading, the
 * entry ID, the creator or updater depending on the action, and then field lines, with optional
 * fields listed only when non-null. The two biometric overloads also append image tags whose URLs
 * come from mapping an upload folder on disk to the current request's scheme and host, so they
 * read HttpContext.Current.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils.CrudAction;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Patient_Treatment
        /// <summary>
        /// Sends the patient treatment notification for a record that has just been changed. The
        /// action decides the audit line: Create lists CreatedBy, while Edit and Delete list
        /// UpdatedBy.
        /// </summary>
        public async Task SendNotification(PatientTreatment pTreatment, CrudAction action)
        {
            var clientName = GetClientName();
            // Both addresses start empty and are replaced by the pair GetEmailSmsAddress returns.
            // An empty string for either one means that channel is skipped below.
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(pTreatment._TableName, pTreatment.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                var emailContent = $"<h3 class='ms-2'><strong>Patient Treatment</strong></h3>"
                                   + $"<p>{"Summary"}</p>";
                emailContent += $"EntryID: {pTreatment.EntryID}<br>";
                // At most one of these three lines matches, because action holds a single value.
                // Any other CrudAction value adds no audit line at all.
                if (action == Create) emailContent += $"CreatedBy: {pTreatment.CreatedBy}<br>";
                if (action == Edit) emailContent += $"UpdatedBy: {pTreatment.UpdatedBy}<br>";
                if (action == Delete) emailContent += $"UpdatedBy: {pTreatment.UpdatedBy}<br>";
                emailContent += $"PatientFK: {pTreatment.PatientFK}<br>";
                emailContent += $"DiagnosisTreatmentFK: {pTreatment.DiagnosisTreatmentFK}<br>";
                // Free text goes through HtmlEncode, so characters such as < or & show as text in
                // the mail instead of being read as markup.
                emailContent += $"AdministeredBy: {HttpUtility.HtmlEncode(pTreatment.AdministeredBy)}<br>";
                // Nullable numbers are listed only when they have a value, and they are formatted
                // with "N0": group separators and no decimals under the current culture, so 12345
                // prints as "12,345" in an English culture.
                if (pTreatment.DrugFK != null) emailContent += $"DrugFK: {pTreatment.DrugFK.Value.ToString("N0")}<br>";
                if (pTreatment.Quantity != null) emailContent += $"Quantity: {pTreatment.Quantity.Value.ToString("N0")}<br>";
                if (pTreatment.UnitsOfMeasureFK != null) emailContent += $"UnitsOfMeasureFK: {pTreatment.UnitsOfMeasureFK.Value.ToString("N0")}<br>";
                if (pTreatment.DosageInstruction != null) emailContent += $"DosageInstruction: {HttpUtility.HtmlEncode(pTreatment.DosageInstruction)}<br>";
                if (pTreatment.Frequency != null) emailContent += $"Frequency: {HttpUtility.HtmlEncode(pTreatment.Frequency)}<br>";
                if (pTreatment.Duration != null) emailContent += $"Duration: {HttpUtility.HtmlEncode(pTreatment.Duration)}<br>";
                if (pTreatment.BillingServiceItemFK != null) emailContent += $"BillingServiceItemFK: {pTreatment.BillingServiceItemFK.Value.ToString("N0")}<br>";
                if (pTreatment.SysRef != null) emailContent += $"SysRef: {HttpUtility.HtmlEncode(pTreatment.SysRef)}<br>";

                var mailTo = emailAddress;
                // The current user's email goes in as the CC address for the mail.
                var mailCc = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so a client named "north" gives
                // "Notification email from NORTH.".
                await SendMail(mailTo, mailCc, "", "", emailContent, $"Notification email from {clientName.ToUpper()}.", true);
            }

            if (smsAddress != "")
            {
                // The SMS carries no record fields, only a pointer to the email.
                var smsContent = $"This is a Patient Treatment notification from {clientName}. Please check your email for the full content.";
                const string smsMessageType = ConfigurationKey.MessageType;
                // In this overload the sender name, password and user name are passed to SendSMS
                // as empty strings.
                string smsSenderName = "";
                string smsPassword = "";
                string smsUserName = "";
                await SendSMS(smsAddress, smsContent, smsSenderName, smsMessageType, smsUserName, smsPassword);
            }
        }
        #endregion

        #region Tax_Payment_From_Audit
        /// <summary>
        /// Follows the same address lookup, email and SMS flow as the patient treatment overload,
        /// with the fields of a tax payment from audit.
        /// </summary>
        public async Task SendNotification(TaxPaymentFromAudit pTaxPaymentFromAudit, CrudAction action, string subject, bool sendSms)
        {
            var clientName = GetClientName();
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(pTaxPaymentFromAudit._TableName, pTaxPaymentFromAudit.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                var emailContent = $"<h3 class='ms-2'><strong>Tax Payment From Audit</strong></h3>"
                                   + $"<p>{"Summary"}</p>";
                emailContent += $"EntryID: {pTaxPaymentFromAudit.EntryID}<br>";
                if (action == Create) emailContent += $"CreatedBy: {pTaxPaymentFromAudit.CreatedBy}<br>";
                if (action == Edit) emailContent += $"UpdatedBy: {pTaxPaymentFromAudit.UpdatedBy}<br>";
                if (action == Delete) emailContent += $"UpdatedBy: {pTaxPaymentFromAudit.UpdatedBy}<br>";
                emailContent += $"CustomerTaxAuthorityFK: {pTaxPaymentFromAudit.CustomerTaxAuthorityFK}<br>";
                emailContent += $"TaxTypeFK: {pTaxPaymentFromAudit.TaxTypeFK}<br>";
                emailContent += $"AssessmentYear: {pTaxPaymentFromAudit.AssessmentYear}<br>";
                if (pTaxPaymentFromAudit.AssessmentMonth != null) emailContent += $"AssessmentMonth: {pTaxPaymentFromAudit.AssessmentMonth}<br>";
                // The :N0 format specifier inside the interpolation gives the same output as
                // ToString("N0").
                if (pTaxPaymentFromAudit.NormalRemittance != null) emailContent += $"NormalRemittance: {pTaxPaymentFromAudit.NormalRemittance.Value:N0}<br>";
                emailContent += $"TaxAuditFK: {pTaxPaymentFromAudit.TaxAuditFK}<br>";
                emailContent += $"TaxAuditLiability: {pTaxPaymentFromAudit.TaxAuditLiability}<br>";
                if (pTaxPaymentFromAudit.TaxAuditRemittance != null) emailContent += $"TaxAuditRemittance: {pTaxPaymentFromAudit.TaxAuditRemittance.Value:N0}<br>";
                if (pTaxPaymentFromAudit.Notes != null) emailContent += $"Notes: {HttpUtility.HtmlEncode(pTaxPaymentFromAudit.Notes)}<br>";
                // In a .NET custom format the "/" is the current culture's date separator. The day
                // and month are always two digits and the year four, but the separator can differ
                // from "/" under some cultures.
                emailContent += $"LastRefreshDate: {pTaxPaymentFromAudit.LastRefreshDate.ToString("dd/MM/yyyy")}<br>";
                if (pTaxPaymentFromAudit.SysRef != null) emailContent += $"SysRef: {HttpUtility.HtmlEncode(pTaxPaymentFromAudit.SysRef)}<br>";

                var mailTo = emailAddress;
                var mailCc = await CommonBusinessLogic.GetUserEmail();
                await SendMail(mailTo, mailCc, "", "", emailContent, $"Notification email from {clientName.ToUpper()}.", true);
            }

            if (smsAddress != "")
            {
                var smsContent = $"This is a Tax Payment From Audit notification from {clientName}. Please check your email for the full content.";
                const string smsMessageType = ConfigurationKey.MessageType;
                string smsSenderName = "";
                string smsPassword = "";
                string smsUserName = "";
                await SendSMS(smsAddress, smsContent, smsSenderName, smsMessageType, smsUserName, smsPassword);
            }
        }
        #endregion

        #region Biometric_Face
        /// <summary>
        /// Sends the biometric face notification. Besides the field lines, the email adds a table
        /// of related processing actions and inline links to image attachments found on disk.
        /// </summary>
        public async Task SendNotification(BiometricFace pBiometricFace, CrudAction action, string subject, bool sendSms)
        {
            var clientName = GetClientName();
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(pBiometricFace._TableName, pBiometricFace.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                var emailContent = $"<h3 class='ms-2'><strong>Biometric Face</strong></h3>"
                                   + $"<p>{"Summary"}</p>";
                emailContent += $"EntryID: {pBiometricFace.EntryID}<br>";
                if (action == Create) emailContent += $"CreatedBy: {pBiometricFace.CreatedBy}<br>";
                if (action == Edit) emailContent += $"UpdatedBy: {pBiometricFace.UpdatedBy}<br>";
                if (action == Delete) emailContent += $"UpdatedBy: {pBiometricFace.UpdatedBy}<br>";
                // The contact person, enroller and location are looked up by key through
                // CommonBusinessLogic, so the mail shows the values those lookups return rather
                // than raw keys.
                emailContent += $"contactperson: {CommonBusinessLogic.CustomerFullName(pBiometricFace.NoncorporateNoncorporateFK)}<br>";
                emailContent += $"FacialData: {pBiometricFace.FacialData}<br>";
                emailContent += $"DateEnrolled: {pBiometricFace.DateEnrolled.ToString("dd/MM/yyyy")}<br>";
                emailContent += $"EmployeeEnrolledBy: {CommonBusinessLogic.CustomerFullName(pBiometricFace.EmployeeEnrolledBy)}<br>";
                emailContent += $"EnrollmentLocation: {CommonBusinessLogic.GetAddressLocation(pBiometricFace.AddressLocationEnrollmentLocationFK)}<br>";
                if (pBiometricFace.Notes != null) emailContent += $"Notes: {HttpUtility.HtmlEncode(pBiometricFace.Notes)}<br>";
                if (pBiometricFace.SysRef != null) emailContent += $"SysRef: {HttpUtility.HtmlEncode(pBiometricFace.SysRef)}<br>";

                // A horizontal rule separates the field list from the processing-action table that
                // follows.
                emailContent += "<hr/>";
                var biometricFaceProcessingActione = await DTO.BiometricFaceProcessingAction($"{This}.{The}.{FormInstance}.{BiometricFaceFK}");
                // The projection keeps four columns in a fixed order: WorkSummary, DetailedOfWork,
                // CarriedOutBy and EntryID. HtmlTableFromList renders this projection, not the
                // full rows.
                var formatteBiometricFaceProcessingActione = from p in biometricFaceProcessingActione
                                        select new
                                        {
                                            p.WorkSummary,
                                            p.DetailedOfWork,
                                            p.CarriedOutBy,
                                            p.EntryID,
                                        };
                // Nulling the variable does not empty the projection. The query expression has
                // already bound its own reference to the sequence and is only enumerated when
                // HtmlTableFromList reads it.
                biometricFaceProcessingActione = null; // Clean-up!
                emailContent += HtmlTableFromList(formatteBiometricFaceProcessingActione, ServiceDetails, OurObservationsIssuesAndRecommendations);
                emailContent += $"{SummaryOnProposedNextSteps}";

                // This first fetch only tests whether any attachments exist. The list is fetched
                // again inside the folder check for the loop.
                var biometricFaceAttachments = await pBiometricFace.BiometricFaceAttachmentBiometricFaceFKs($"{AutomatedEmailAttachments}");
                if (biometricFaceAttachments.Any())
                {
                    biometricFaceAttachments = null; // Clean-up!
                    // MapPath turns the virtual upload path for this client and entry into a
                    // physical folder. Images are added only when that folder exists.
                    var webBaseFolder = HttpContext.Current.Server.MapPath($"{FoldersToStoreSignedAndUploadedFiles}/{clientName}/{pBiometricFace.EntryID}");
                    if (Directory.Exists(webBaseFolder))
                    {
                        emailContent += "<p>If the following image/s fail to appear when this email is viewed please make sure that the email content is not being blocked (downloaded) by this email client:</p>";
                        var webRelativeFolder = HttpContext.Current.Server.MapPath(Cif);
                        var siteUrlDomain = $"{HttpContext.Current.Request.Url.Scheme}://{HttpContext.Current.Request.Url.Authority}/";
                        var siteUrlPath = webBaseFolder.Replace(webRelativeFolder, siteUrlDomain).Replace(BackSlash, $"/");
                        var biometricFaceAttachmentBiometricFaces = await pBiometricFace.BiometricFaceAttachmentBiometricFaceFKs($"{AutomatedEmailAttachments}");
                        foreach (var attachment in biometricFaceAttachmentBiometricFaces!)
                        {
                            // Null entries and files not present in the folder are skipped, so a
                            // link is only written for a file that exists on disk.
                            if (attachment == null) continue;
                            if (!File.Exists(Path.Combine(webBaseFolder, attachment.Filename))) continue;
                            // UrlEncode writes spaces as "+", which is then swapped for "%20", so
                            // "my face.jpg" becomes "my%20face.jpg". The same link also serves as
                            // the alt text.
                            var imageLink = $"{siteUrlPath}/{HttpUtility.UrlEncode(attachment.Filename).Replace("+", $"%20")}";
                            emailContent +=
                                $"<p><img style='display:block;clear:both;' src='{imageLink}' alt='{imageLink}' /></p>";
                            imageLink = null; // Clean-up!
                        }
                    }
                }

                var mailTo = emailAddress;
                var mailCc = await CommonBusinessLogic.GetUserEmail();
                await SendMail(mailTo, mailCc, "", "", emailContent, $"Notification email from {clientName.ToUpper()}.", true);
            }

            if (smsAddress != "")
            {
                var smsContent = $"This is a Biometric Face notification from {clientName}. Please check your email for the full content.";
                const string smsMessageType = ConfigurationKey.MessageType;
                string smsSenderName = "";
                string smsPassword = "";
                string smsUserName = "";
                await SendSMS(smsAddress, smsContent, smsSenderName, smsMessageType, smsUserName, smsPassword);
            }
        }
        #endregion

        #region Biometric_Face_Processing
        /// <summary>
        /// Sends the biometric face processing notification. Unlike the other overloads, its
        /// heading sentence depends on the action. It also reads SMS credentials from app settings
        /// and adds an admin address to the CC.
        /// </summary>
        public async Task SendNotification(BiometricFaceProcessing pBiometricFaceProcessing, CrudAction action, string subject, bool sendSms)
        {
            var clientName = GetClientName();
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(pBiometricFaceProcessing._TableName, pBiometricFaceProcessing.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                string emailContent;
                switch (action)
                {
                    case Create:
                        emailContent = $"<h3 class='ms-2'><strong>{Biometric_Face_Processing}</strong></h3>"
                                       + $"<p>{"New Biometric Face Processing has been created via API."}</p>"
                                       + $"<p>{"Summary"}</p>";
                        break;
                    case Edit:
                        emailContent = $"<h3 class='ms-2'><strong>{Biometric_Face_Processing}</strong></h3>"
                                       + $"<p>{"Biometric Face Processing has been updated via API."}</p>"
                                       + $"<p>{"Summary"}</p>";
                        break;
                    // The default branch covers Delete and any other action value, so anything
                    // that is not Create or Edit reads as "deleted".
                    default:
                        emailContent = $"<h3 class='ms-2'><strong>{Biometric_Face_Processing}</strong></h3>"
                                       + $"<p>{"Biometric Face Processing has been deleted via API."}</p>"
                                       + $"<p>{"Summary"}</p>";
                        break;
                }
                emailContent += $"EntryID: {pBiometricFaceProcessing.EntryID}<br>";
                if (action == Create) emailContent += $"CreatedBy: {pBiometricFaceProcessing.CreatedBy}<br>";
                if (action == Edit) emailContent += $"UpdatedBy: {pBiometricFaceProcessing.UpdatedBy}<br>";
                if (action == Delete) emailContent += $"UpdatedBy: {pBiometricFaceProcessing.UpdatedBy}<br>";
                // The labels here come from the BillOfMaterials and ProductionTimes values, not
                // from literal text.
                emailContent += $"{BillOfMaterials}: {HttpUtility.HtmlEncode(pBiometricFaceProcessing.WorkSummary)}<br>";
                emailContent += $"{ProductionTimes}: {HttpUtility.HtmlEncode(pBiometricFaceProcessing.DetailedOfWork)}<br>";
                emailContent += $"CarriedOutBy: {CommonBusinessLogic.CustomerFullName(pBiometricFaceProcessing.CarriedOutBy)}<br>";
                if (pBiometricFaceProcessing.Remarks != null) emailContent += $"Remarks: {HttpUtility.HtmlEncode(pBiometricFaceProcessing.Remarks)}<br>";
                if (pBiometricFaceProcessing.SysRef != null) emailContent += $"SysRef: {HttpUtility.HtmlEncode(pBiometricFaceProcessing.SysRef)}<br>";

                // This hint paragraph is added every time, even when no image follows it.
                emailContent += $"<p>If the image fails to appear when this email is viewed please make sure that the email content is not being blocked (downloaded) by this email client:</p>";
                // The folder nests client, attachment kind, image kind, record kind and entry ID.
                // There is no Directory.Exists check here; when the folder is missing, File.Exists
                // in the loop returns false, so no image is added.
                var webBaseFolder = HttpContext.Current.Server.MapPath($"{FoldersToStoreSignedAndUploadedFiles}/{clientName}/{ServiceFormAttachments}/{ImageAttachments}/{Biometric_Face_Processing}/{pBiometricFaceProcessing.EntryID}");
                var webRelativeFolder = HttpContext.Current.Server.MapPath(Cif);
                // Unlike the face overload, this domain has no trailing "/", so any separator
                // between host and path has to come from the path left after the replacement.
                var siteUrlDomain = $"{HttpContext.Current.Request.Url.Scheme}://{HttpContext.Current.Request.Url.Authority}";
                var siteUrlPath = webBaseFolder.Replace(webRelativeFolder, siteUrlDomain).Replace(BackSlash, $"/");
                var biometricFaceProcessingAttachmentBiometricFaceProcessingFKs = await pBiometricFaceProcessing.BiometricFaceProcessingAttachmentBiometricFaceProcessingFKs($"{AutomatedEmailAttachments}");
                // Each attachment follows the same rules as in the face overload: null entries and
                // files missing from the folder are skipped. Each remaining file becomes one img
                // tag whose link has spaces encoded as %20.
                foreach (var attachment in biometricFaceProcessingAttachmentBiometricFaceProcessingFKs!)
                {
                    if (attachment == null) continue;
                    if (!File.Exists(Path.Combine(webBaseFolder, attachment.Filename))) continue;
                    var imageLink = $"{siteUrlPath}/{HttpUtility.UrlEncode(attachment.Filename).Replace("+", $"%20")}";
                    emailContent +=
                        $"<p><img style='display:block;clear:both;' src='{imageLink}' alt='{imageLink}' /></p>";
                    imageLink = null;
                }
                webBaseFolder = null; // Clean-up!
                webRelativeFolder = null; // Clean-up!
                siteUrlDomain = null; // Clean-up!
                siteUrlPath = null; // Clean-up!

                var mailTo = emailAddress;
                // The user email and GetCifAdminEmail are joined directly, with no separator added
                // here. Every "Test:" substring is then removed from the combined string.
                var mailCc = ((await CommonBusinessLogic.GetUserEmail()) + GetCifAdminEmail()).Replace("Test:", "");
                // The two parameters after CC are passed as null here, where the other overloads
                // pass empty strings.
                await SendMail(mailTo, mailCc, null, null, emailContent, $"Notification email from {clientName.ToUpper()}.", true);
            }

            if (smsAddress != "")
            {
                var smsContent = $"This is a Biometric Face Processing notification from {clientName}. Please check your email for the full content.";
                const string smsMessageType = ConfigurationKey.MessageType;
                // The sender name, password and user name come from the app settings keys named in
                // ConfigurationKey. AppSettings returns null for a key that is missing, and that
                // null is passed on to SendSMS.
                string smsSenderName = ConfigurationManager.AppSettings[ConfigurationKey.SmsSenderName];
                string smsPassword = ConfigurationManager.AppSettings[ConfigurationKey.SmsPassword];
                string smsUserName = ConfigurationManager.AppSettings[ConfigurationKey.SmsUsername];
                await SendSMS(smsAddress, smsContent, smsSenderName, smsMessageType, smsUserName, smsPassword);
            }
        }
        #endregion
    }
}
