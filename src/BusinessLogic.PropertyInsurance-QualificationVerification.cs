/*
 * Sends change alerts for property insurance, qualification and qualification verification
 * records. Each method follows the same path: it looks up the email and mobile targets for the
 * record's table and EntryID, builds a text body from the record's fields, and mails it if an
 * email target exists. It then sends a fixed SMS if a mobile target exists. The two qualification
 * methods also look in a per-record folder under the site's Contents directory and add a download
 * link for each attachment file found on disk. The methods keep no state of their own between
 * calls and always run the email step before the SMS step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static System.Math;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region Prequalification.

        #region Property Insurances.
        /// <summary>
        /// Notifies the registered targets about a property insurance record. CrudAction only
        /// chooses which of the Created By, Updated By or Deleted By lines appears; any other
        /// action adds none of them.
        /// </summary>
        public static async Task SendPropertyInsuranceAlertEmailToEmailSmsAddressRecords(PropertyInsurance PropertyInsurance, Utils.CrudAction CrudAction)
        {
            // Used twice: upper-cased in the email footer and as given in the SMS text.
            string clientName = Utils.GetClientName();

            // Both targets start empty and are replaced by the lookup's tuple. An empty string
            // after the lookup means there is no target, and that channel is skipped.
            string EmailSmsAddress = "",
                MobileAddress = "";

            (EmailSmsAddress, MobileAddress) = await Utils.GetEmailSmsAddress(PropertyInsurance._TableName, PropertyInsurance.EntryID, EmailSmsAddress, MobileAddress);

            #region Email Notification.
            // The body, the address-location lookup and the sender lookup all happen only when an
            // email target exists.
            if (EmailSmsAddress != "")
            {
                string EmailBodyDetails = "";

                EmailBodyDetails += $"Property Insurance - New Record Created{Environment.NewLine}";
                EmailBodyDetails += $"EntryID: {PropertyInsurance.EntryID.ToString()}{Environment.NewLine}";
                // At most one of these three lines fires. A delete reports UpdatedBy as the person
                // who deleted the record.
                if (CrudAction == Utils.CrudAction.Create) EmailBodyDetails += $"Created By: {PropertyInsurance.CreatedBy.ToString()}{Environment.NewLine}";
                if (CrudAction == Utils.CrudAction.Edit) EmailBodyDetails += $"Updated By: {PropertyInsurance.UpdatedBy.ToString()}{Environment.NewLine}";
                if (CrudAction == Utils.CrudAction.Delete) EmailBodyDetails += $"Deleted By: {PropertyInsurance.UpdatedBy.ToString()}{Environment.NewLine}";

                // Joins the raw key and the readable location with a slash. Free text goes through
                // HtmlEncode, so "&" and "<" appear as "&amp;" and "&lt;" instead of acting as
                // markup.
                EmailBodyDetails += $"Address Location FK: {PropertyInsurance.AddressLocationFK.ToString()}/{HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(PropertyInsurance.AddressLocationAddressLocationFK))}{Environment.NewLine}";
                EmailBodyDetails += $"Property Owner FK: {PropertyInsurance.PropertyOwnerFK.ToString()}{Environment.NewLine}";
                // Optional keys and strings are skipped when null, so the body holds only lines
                // that have values.
                if (PropertyInsurance.BilledCustomerFK != null) EmailBodyDetails += $"Billed Customer FK: {PropertyInsurance.BilledCustomerFK.Value.ToString()}{Environment.NewLine}";
                EmailBodyDetails += $"Insurance Company: {HttpUtility.HtmlEncode(PropertyInsurance.InsuranceCompany.ToString())}{Environment.NewLine}";
                EmailBodyDetails += $"Property Insurance Type FK: {PropertyInsurance.PropertyInsuranceTypeFK.ToString()}{Environment.NewLine}";

                // "hh" is the 12-hour clock and "tt" the AM/PM designator, so 14:05:09 prints as
                // 02:05:09 followed by the current culture's PM marker.
                EmailBodyDetails += $"Coverage Start Date: {PropertyInsurance.CoverageStartDate.ToString("yyyy-MM-dd hh:mm:ss tt")}{Environment.NewLine}";
                EmailBodyDetails += $"Coverage Expiry Date: {PropertyInsurance.CoverageExpiryDate.ToString("yyyy-MM-dd hh:mm:ss tt")}{Environment.NewLine}";
                if (PropertyInsurance.InsuranceRef != null) EmailBodyDetails += $"Insurance Ref: {HttpUtility.HtmlEncode(PropertyInsurance.InsuranceRef)}{Environment.NewLine}";
                if (PropertyInsurance.BillDetailsFK != null) EmailBodyDetails += $"Bill Details FK: {PropertyInsurance.BillDetailsFK.Value.ToString()}{Environment.NewLine}";

                if (PropertyInsurance.SysRef != null) EmailBodyDetails += $"SysRef: {HttpUtility.HtmlEncode(PropertyInsurance.SysRef)}{Environment.NewLine}";
                // The sender address comes from an inline awaited call. If sending throws, the
                // exception leaves the method and the SMS step below does not run.
                await Utils.SendMail(
                    EmailSmsAddress,
                    await CommonBusinessLogic.GetUserEmail(),//UserEmail
                    "",
                    "",
                    EmailBodyDetails,
                    $"{Environment.NewLine}This email was sent from {clientName.ToUpper()} Central System.",
                    true,
                    "",
                    new string[] { }
                );
            }
            #endregion

            #region SMS Notification.
            // Independent of the email branch: the SMS goes out whenever a mobile target exists,
            // even when there is no email target. Its text is fixed and carries no record fields.
            if (MobileAddress != "")
            {
                await Utils.SendSMS(
                    MobileAddress,
                    $"This mobile number was registered on {clientName} Central System. A new Property Insurance has been updated.",
                    "",
                    "ENG",
                    "",
                    ""//Username
                );
            }
            #endregion

        }
        #endregion


        #region Qualifications.
        /// <summary>
        /// Notifies targets about a qualification record. It uses the same field-to-body steps as
        /// above, and the email also gets download links for attachment files stored for the
        /// record.
        /// </summary>
        public static async Task SendQualificationAlertEmailToEmailSmsAddressRecords(Qualification Qualification, Utils.CrudAction CrudAction, string RequestUrlScheme = "", bool IsAnyFileUploaded = false)
        {
            string clientName = Utils.GetClientName();

            string EmailSmsAddress = "",
                MobileAddress = "";

            (EmailSmsAddress, MobileAddress) = await Utils.GetEmailSmsAddress(Qualification._TableName, Qualification.EntryID, EmailSmsAddress, MobileAddress);

            #region Email Notification.
            if (EmailSmsAddress != "")
            {
                string EmailBodyDetails = "";

                EmailBodyDetails += $"Qualification - New Record Created{Environment.NewLine}";
                EmailBodyDetails += $"EntryID: {Qualification.EntryID.ToString()}{Environment.NewLine}";
                if (CrudAction == Utils.CrudAction.Create) EmailBodyDetails += $"Created By: {Qualification.CreatedBy.ToString()}{Environment.NewLine}";
                if (CrudAction == Utils.CrudAction.Edit) EmailBodyDetails += $"Updated By: {Qualification.UpdatedBy.ToString()}{Environment.NewLine}";
                if (CrudAction == Utils.CrudAction.Delete) EmailBodyDetails += $"Deleted By: {Qualification.UpdatedBy.ToString()}{Environment.NewLine}";

                EmailBodyDetails += $"Noncorporate FK: {Qualification.NoncorporateFK.ToString()}{Environment.NewLine}";
                EmailBodyDetails += $"Qualification Type FK: {Qualification.QualificationTypeFK.ToString()}{Environment.NewLine}";
                if (Qualification.FieldOfStudyFK != null) EmailBodyDetails += $"Field Of Study FK: {Qualification.FieldOfStudyFK.Value.ToString()}{Environment.NewLine}";
                EmailBodyDetails += $"Class Awarded FK: {Qualification.ClassAwardedFK.ToString()}{Environment.NewLine}";
                EmailBodyDetails += $"Institution: {HttpUtility.HtmlEncode(Qualification.Institution.ToString())}{Environment.NewLine}";
                EmailBodyDetails += $"Year Obtained: {Qualification.YearObtained.ToString()}{Environment.NewLine}";
                EmailBodyDetails += $"Study Start Date: {Qualification.StudyStartDate.ToString("yyyy-MM-dd hh:mm:ss tt")}{Environment.NewLine}";
                EmailBodyDetails += $"Study End Date: {Qualification.StudyEndDate.ToString("yyyy-MM-dd hh:mm:ss tt")}{Environment.NewLine}";
                if (Qualification.SysRef != null) EmailBodyDetails += $"SysRef: {HttpUtility.HtmlEncode(Qualification.SysRef)}{Environment.NewLine}";

                // This first query only tests whether any attachment rows exist. The loop below
                // queries again for the rows it walks.
                ICollection<QualificationAttachment> qualificationAttachments = await Qualification.QualificationAttachmentQualificationFKs("EXECUTE");
                if (qualificationAttachments.Any())
                {
                    qualificationAttachments = null;

                    #region Set up the paths to the files from erp.
                    // Files are looked for under
                    // Contents/{client}/Sitings/Qualifications/{EntryID} below the application
                    // root. MapPath and the request fields used below read HttpContext.Current, so
                    // this branch needs an active request.
                    string FileSitingFolder = HttpContext.Current.Server.MapPath($@"~/Contents/{clientName}/Sitings/Qualifications/{Qualification.EntryID}");

                    // If the folder is missing, no links are added, and the mail still goes out
                    // with the field lines alone.
                    if (Directory.Exists(FileSitingFolder))
                    {
                        EmailBodyDetails += $"Qualification attachment(s) tag is here, no attachment(s) exists.";

                        var serverRoot = HttpContext.Current.Server.MapPath("~/");
                        var uriScheme = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var url = FileSitingFolder.Replace(serverRoot, uriScheme).Replace(@"\", "/");

                        foreach (var qualificationAttachment in await Qualification.QualificationAttachmentQualificationFKs("EXECUTE"))
                        {
                            // Skips null rows and rows whose file is not in the folder, so every
                            // link points at a file that existed when the mail was built.
                            if (qualificationAttachment is null || !File.Exists(Path.Combine(FileSitingFolder, qualificationAttachment.Filename))) continue;

                            // UrlEncode writes a space as "+", and that "+" is then changed to
                            // "%20", so "my cv.pdf" becomes "my%20cv.pdf". A literal plus in a
                            // name is already encoded as %2B, so the replacement leaves it alone.
                            var att = $"{url}/" + HttpUtility.UrlEncode(qualificationAttachment.Filename).Replace("+", "%20");
                            // Each link is an inline-styled anchor followed by the plain URL, so
                            // the address can still be read where the styling is dropped.
                            EmailBodyDetails += $"<p><a href='{att}' class='btn' style='text-decoration: none;color: white;border-radius: 20px;font-size: 14px;font-weight: 300;border: none;font-family: Roboto;width: 110px;height: 34px;background-color: #D62598;padding: 10px;'>Download</a> {att}</p>";
                        }
                    }

                    #endregion
                }

                // Sent after every link has been appended, using the same arguments as the other
                // alerts.
                await Utils.SendMail(
                    EmailSmsAddress,
                    await CommonBusinessLogic.GetUserEmail(),//UserEmail
                    "",
                    "",
                    EmailBodyDetails,
                    $"{Environment.NewLine}This email was sent from {clientName.ToUpper()} Central System.",
                    true,
                    "",
                    new string[] { }
                );

            }
            #endregion

            #region SMS Notification.
            // Same rule as the other alerts: a non-empty mobile target alone decides whether the
            // SMS is sent.
            if (MobileAddress != "")
            {
                await Utils.SendSMS(
                    MobileAddress,
                    $"This mobile number was registered on {clientName} Central System. A new Qualification has been updated.",
                    "",
                    "ENG",
                    "",
                    ""//Username
                );
            }
            #endregion
        }
        #endregion


        #region Qualification Verifications.
        /// <summary>
        /// Notifies targets about a qualification verification record, following the qualification
        /// method step for step. Its attachment folder is QualificationVerifications/{EntryID}.
        /// </summary>
        public static async Task SendQualificationVerificationAlertEmailToEmailSmsAddressRecords(QualificationVerification QualificationVerification, Utils.CrudAction CrudAction, string RequestUrlScheme = "", bool IsAnyFileUploaded = false)
        {
            string clientName = Utils.GetClientName();

            string EmailSmsAddress = "",
                MobileAddress = "";

            (EmailSmsAddress, MobileAddress) = await Utils.GetEmailSmsAddress(QualificationVerification._TableName, QualificationVerification.EntryID, EmailSmsAddress, MobileAddress);

            #region Email Notification.
            if (EmailSmsAddress != "")
            {
                string EmailBodyDetails = "";

                EmailBodyDetails += $"Qualification Verification - New Record Created{Environment.NewLine}";
                EmailBodyDetails += $"EntryID: {QualificationVerification.EntryID.ToString()}{Environment.NewLine}";
                if (CrudAction == Utils.CrudAction.Create) EmailBodyDetails += $"Created By: {QualificationVerification.CreatedBy.ToString()}{Environment.NewLine}";
                if (CrudAction == Utils.CrudAction.Edit) EmailBodyDetails += $"Updated By: {QualificationVerification.UpdatedBy.ToString()}{Environment.NewLine}";
                if (CrudAction == Utils.CrudAction.Delete) EmailBodyDetails += $"Deleted By: {QualificationVerification.UpdatedBy.ToString()}{Environment.NewLine}";

                EmailBodyDetails += $"Qualification FK: {QualificationVerification.QualificationFK.ToString()}{Environment.NewLine}";
                // Foreign keys are printed as raw values and are not resolved to names.
                EmailBodyDetails += $"Verified ByFK: {QualificationVerification.VerifiedByFK.ToString()}{Environment.NewLine}";
                // Uses the same 12-hour pattern with an AM/PM designator as the other date fields.
                EmailBodyDetails += $"Verified On: {QualificationVerification.VerifiedOn.ToString("yyyy-MM-dd hh:mm:ss tt")}{Environment.NewLine}";
                EmailBodyDetails += $"Is Verified Ok: {QualificationVerification.IsVerifiedOk.ToString()}{Environment.NewLine}";
                // Notes is free text, so it is HTML-encoded and left out when null.
                if (QualificationVerification.Notes != null) EmailBodyDetails += $"Notes: {HttpUtility.HtmlEncode(QualificationVerification.Notes)}{Environment.NewLine}";
                if (QualificationVerification.SysRef != null) EmailBodyDetails += $"SysRef: {HttpUtility.HtmlEncode(QualificationVerification.SysRef)}{Environment.NewLine}";

                // This query is used only as an existence test. The loop below runs it again to
                // get the rows.
                ICollection<QualificationVerificationAttachment> qualificationAttachments = await QualificationVerification.QualificationVerificationAttachmentQualificationVerificationFKs("EXECUTE");
                if (qualificationAttachments.Any())
                {
                    qualificationAttachments = null;

                    #region Set up the paths to the files from erp.
                    // Reads HttpContext.Current like the qualification branch, so it also needs an
                    // active request.
                    string FileSitingFolder = HttpContext.Current.Server.MapPath($@"~/Contents/{clientName}/Sitings/QualificationVerifications/{QualificationVerification.EntryID}");

                    // A missing folder adds no links but does not stop the mail.
                    if (Directory.Exists(FileSitingFolder))
                    {
                        EmailBodyDetails += $"Qualification Verification attachment(s) tag is here, no attachment(s) exists.";

                        var serverRoot = HttpContext.Current.Server.MapPath("~/");
                        var uriScheme = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var url = FileSitingFolder.Replace(serverRoot, uriScheme).Replace(@"\", "/");

                        foreach (var qualificationAttachment in await QualificationVerification.QualificationVerificationAttachmentQualificationVerificationFKs("EXECUTE"))
                        {
                            // Only rows whose file is actually in the folder get a link.
                            if (qualificationAttachment is null || !File.Exists(Path.Combine(FileSitingFolder, qualificationAttachment.Filename))) continue;

                            // Spaces end up as "%20", not "+", in each link.
                            var att = $"{url}/" + HttpUtility.UrlEncode(qualificationAttachment.Filename).Replace("+", "%20");
                            EmailBodyDetails += $"<p><a href='{att}' class='btn' style='text-decoration: none;color: white;border-radius: 20px;font-size: 14px;font-weight: 300;border: none;font-family: Roboto;width: 110px;height: 34px;background-color: #D62598;padding: 10px;'>Download</a> {att}</p>";
                        }
                    }

                    #endregion
                }

                // Mailed once, after the field lines and any links have been added.
                await Utils.SendMail(
                    EmailSmsAddress,
                    await CommonBusinessLogic.GetUserEmail(),//UserEmail
                    "",
                    "",
                    EmailBodyDetails,
                    $"{Environment.NewLine}This email was sent from {clientName.ToUpper()} Central System.",
                    true,
                    "",
                    new string[] { }
                );

            }
            #endregion

            #region SMS Notification.
            if (MobileAddress != "")
            {
                // The SMS text names only the record kind and the client, never the record's
                // fields.
                await Utils.SendSMS(
                    MobileAddress,
                    $"This mobile number was registered on {clientName} Central System. A new Qualification Verification has been updated.",
                    "",
                    "ENG",
                    "",
                    ""//Username
                );
            }
            #endregion
        }

        #endregion

        #endregion

    }
}
