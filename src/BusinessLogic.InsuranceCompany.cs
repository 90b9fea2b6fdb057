/*
 * Sends email and SMS notices after insurance company master data, or a record tied to it, is
 * created, edited or deleted. The notifying methods fetch recipients from Utils.GetEmailSmsAddress
 * using the record's table name and EntryID. An HTML email is built only when an email recipient
 * comes back, and the SMS is sent separately whenever an SMS recipient exists. For a company
 * record, the email also links each attachment file found on disk. The attachment overload with
 * extra parameters passes on to a company notice when the item has email recipients and a positive
 * company key.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        // START: INSURANCE COMPANY
        public static async System.Threading.Tasks.Task NotifyAfterPost(InsuranceCompany dt, Utils.CrudAction e_action)
        {
            // The client name is used twice: as a folder segment in the attachment path and,
            // uppercased, in the subject.
            string m_appName = Utils.GetClientName(); // App Name
            // Email SMS Recipients (semicolon separated)
            string EmailAddress = "",
                SMSAddress = "";
            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(dt._TableName, dt.EntryID, EmailAddress, SMSAddress);

            // Email and SMS are decided on their own, so a record with only SMS recipients skips
            // all the body building and disk checks below.
            if (EmailAddress != "")
            {
                string emailBody = "<b>Insurance Company Details Data Change :</b><br><br>";
                emailBody += "EntryID : " + dt.EntryID.ToString() + "<br>";
                // Exactly one of these author lines is added, matching the action; a delete is
                // credited to UpdatedBy, since it reports the last user to touch the record.
                if (e_action == Utils.CrudAction.Create)
                    emailBody += "Created By : " + HttpUtility.HtmlEncode(dt.CreatedBy.ToString()) + "<br>";
                if (e_action == Utils.CrudAction.Edit)
                    emailBody += "Updated By : " + HttpUtility.HtmlEncode(dt.UpdatedBy.ToString()) + "<br>";
                if (e_action == Utils.CrudAction.Delete)
                    emailBody += "Deleted By : " + HttpUtility.HtmlEncode(dt.UpdatedBy.ToString()) + "<br>";

                // Free-text fields go through HtmlEncode because the body is HTML, whereas numeric
                // keys and the EntryID are appended as they are.
                emailBody += "Insurance Company Name : " + HttpUtility.HtmlEncode(dt.InsuranceCompanyName) + "<br>";
                emailBody += "Department Fk : " + dt.DepartmentFK.ToString() + "<br>";
                // Optional fields are left out entirely when null, rather than shown with a blank
                // value.
                if (dt.Description != null)
                    emailBody += "Description : " + HttpUtility.HtmlEncode(dt.Description) + "<br>";
                if (dt.SysRef != null)
                    emailBody += "SysRef: " + HttpUtility.HtmlEncode(dt.SysRef) + "<br>";

                // CHILD DATA
                if ((await dt.InsuranceCompanyAttachmentInsuranceCompanyFKs("")).Any())
                {
                    // Attachments are read from the physical folder
                    // ~/Upload/Temp/{client}/{EntryID}; for client "demo" and EntryID 7 that is
                    // ~/Upload/Temp/demo/7.
                    string attPath1 = HttpContext.Current.Server.MapPath("~/Upload/Temp/" + m_appName + @"/" + dt.EntryID.ToString());
                    // The "View Attachment" heading appears only if the folder exists, even when
                    // attachment rows are present.
                    if (Directory.Exists(attPath1))
                    {
                        emailBody += "View Attachment : <br>";
                        // Mapping URL attachment path
                        string rootPath = HttpContext.Current.Server.MapPath("~/");
                        string htmlPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string newFormat = attPath1.Replace(rootPath, htmlPath).Replace(@"\", "/");
                        foreach (InsuranceCompanyAttachment InsuranceCompanyAttachmentData in await dt.InsuranceCompanyAttachmentInsuranceCompanyFKs(""))
                        {
                            // Null rows are skipped so that a gap in the child list does not stop
                            // the other links.
                            if (InsuranceCompanyAttachmentData == null) continue;
                            // Check if file exists
                            if (File.Exists(Path.Combine(attPath1, InsuranceCompanyAttachmentData.Filename)))
                            {
                                // UrlEncode writes spaces as "+", which are then changed to %20;
                                // "my file.pdf" becomes "my%20file.pdf". A real "+" in a name is
                                // already encoded as %2B, so this replacement does not alter it.
                                string _file = newFormat + "/" + HttpUtility.UrlEncode(InsuranceCompanyAttachmentData.Filename).Replace("+", "%20");

                                // The same URL is encoded two ways: attribute-encoded for the href
                                // and HTML-encoded for the visible text.
                                emailBody += @" <a href='" + HttpUtility.HtmlAttributeEncode(_file) + "'>" + HttpUtility.HtmlEncode(_file) + "</a><br>";
                            }
                        }
                    }
                }

                // The subject begins with the uppercased client name, so for client "demo" it
                // starts "DEMO : ".
                string _subject = m_appName.ToUpper() + " : MASTER DATA INSURANCE COMPANY DETAILS - RECORD CHANGED";
                // The current user's address, taken from CommonBusinessLogic.GetUserEmail, is
                // passed with the recipient list and the HTML body; no attachments are sent, only
                // the links in the body.
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, _subject, true, "", Array.Empty<string>());
            }
            // Send SMS
            if (SMSAddress != "")
                await Utils.SendSMS(SMSAddress, "Master Data Insurance Company Details RECORD CHANGED in " + m_appName + " ERP Software.", "", ConstantPrm.GetHTTPSMSAPIURI(), "", "");
        }

        public static async System.Threading.Tasks.Task NotifyAfterPostItem(InsuranceCompanyAttachment dt, Utils.CrudAction e_action)
        {
            if (e_action == Utils.CrudAction.Create) { }
            if (e_action == Utils.CrudAction.Edit) { }
            if (e_action == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Item-level notice for an attachment that builds no email of its own; its email lookup
        /// only decides whether to pass on to the owning company.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPostItem(InsuranceCompanyAttachment dt, Utils.CrudAction e_action, string EmailAddress, bool IsNotifyParentEmailAddress)
        {
            string m_appName = Utils.GetClientName(); // App Name
            // Email SMS Recipients (semicolon separated)
            string itemEmailAddress = "",
                SMSAddress = "";
            (itemEmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(dt._TableName, dt.EntryID, itemEmailAddress, SMSAddress);

            // The parent call happens only when the attachment's own email lookup returns
            // recipients; the caller's EmailAddress and flag are passed through unchanged.
            if (itemEmailAddress != "")
            {
                // Added Parent Email (if any)
                if (dt.InsuranceCompanyFK > 0)
                    await BusinessLogic.NotifyAfterPost(dt.InsuranceCompanyInsuranceCompanyFK, e_action, EmailAddress, IsNotifyParentEmailAddress);
            }
            // Send SMS
            if (SMSAddress != "")
                await Utils.SendSMS(SMSAddress, "InsuranceCompanyAttachment HISTORY" + " RECORD CHANGED in " + m_appName + " ERP Software.", "", ConstantPrm.GetHTTPSMSAPIURI(), "", "");
        }
        // END: INSURANCE COMPANY

        // START: INSURANCE COMPANY ATTACHMENT TYPE
        public static async System.Threading.Tasks.Task NotifyAfterPostItem(InsuranceCompanyAttachmentType dt, Utils.CrudAction e_action)
        {
            if (e_action == Utils.CrudAction.Create) { }
            if (e_action == Utils.CrudAction.Edit) { }
            if (e_action == Utils.CrudAction.Delete) { }
        }

        public static async System.Threading.Tasks.Task NotifyAfterPost(InsuranceCompanyAttachmentType dt, Utils.CrudAction e_action, string ParentEmailAddress, bool IsNotifyParentEmailAddress)
        {
            string m_appName = Utils.GetClientName(); // App Name
            // Email SMS Recipients (semicolon separated)
            string EmailAddress = "",
                SMSAddress = "";
            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(dt._TableName, dt.EntryID, EmailAddress, SMSAddress);

            // Same build-and-send pattern as the company notice, minus attachments and child data.
            if (EmailAddress != "")
            {
                string emailBody = "<b>Driving License Application Reqd Attachment Data Change :</b><br><br>";
                emailBody += "EntryID : " + dt.EntryID.ToString() + "<br>";
                if (e_action == Utils.CrudAction.Create)
                    emailBody += "Created By : " + HttpUtility.HtmlEncode(dt.CreatedBy.ToString()) + "<br>";
                if (e_action == Utils.CrudAction.Edit)
                    emailBody += "Updated By : " + HttpUtility.HtmlEncode(dt.UpdatedBy.ToString()) + "<br>";
                if (e_action == Utils.CrudAction.Delete)
                    emailBody += "Deleted By : " + HttpUtility.HtmlEncode(dt.UpdatedBy.ToString()) + "<br>";

                emailBody += "Attachment Type Name : " + HttpUtility.HtmlEncode(dt.DrivingLicenseAppnAttachmentTypeName) + "<br>";
                // IsRequired is written with bool.ToString, so it shows as True or False.
                emailBody += "Is Required : " + dt.IsRequired.ToString() + "<br>";


                string _subject = m_appName.ToUpper() + " : MASTER DATA DRIVING LICENSE APPLICATION REQD ATTACHMENT - RECORD CHANGED";
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, _subject, true, "", Array.Empty<string>());
            }
            // Send SMS
            if (SMSAddress != "")
                await Utils.SendSMS(SMSAddress, "Master Data Driving License Application Reqd Attachment RECORD CHANGED in " + m_appName + " ERP Software.", "", ConstantPrm.GetHTTPSMSAPIURI(), "", "");
        }
        // END: INSURANCE COMPANY ATTACHMENT TYPE

        // START: INSURANCE COMPANY MANAGER
        public static async System.Threading.Tasks.Task NotifyAfterPostItem(InsuranceCompanyManager dt, Utils.CrudAction e_action)
        {
            if (e_action == Utils.CrudAction.Create) { }
            if (e_action == Utils.CrudAction.Edit) { }
            if (e_action == Utils.CrudAction.Delete) { }
        }

        public static async System.Threading.Tasks.Task NotifyAfterPost(InsuranceCompanyManager dt, Utils.CrudAction e_action, string ParentEmailAddress, bool IsNotifyParentEmailAddress)
        {
            string m_appName = Utils.GetClientName(); // App Name
            // Email SMS Recipients (semicolon separated)
            string EmailAddress = "",
                SMSAddress = "";
            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(dt._TableName, dt.EntryID, EmailAddress, SMSAddress);

            // Manager notice, built the same way as the company notice.
            if (EmailAddress != "")
            {
                string emailBody = "<b>Insurance Company Manager Data Change :</b><br><br>";
                emailBody += "EntryID : " + dt.EntryID.ToString() + "<br>";
                if (e_action == Utils.CrudAction.Create)
                    emailBody += "Created By : " + HttpUtility.HtmlEncode(dt.CreatedBy.ToString()) + "<br>";
                if (e_action == Utils.CrudAction.Edit)
                    emailBody += "Updated By : " + HttpUtility.HtmlEncode(dt.UpdatedBy.ToString()) + "<br>";
                if (e_action == Utils.CrudAction.Delete)
                    emailBody += "Deleted By : " + HttpUtility.HtmlEncode(dt.UpdatedBy.ToString()) + "<br>";

                // The company and noncorporate links appear as raw key numbers, not looked-up
                // names.
                emailBody += "Insurance Company Fk : " + dt.InsuranceCompanyFK.ToString() + "<br>";
                emailBody += "Noncorporate Fk : " + dt.NoncorporateFK.ToString() + "<br>";
                if (dt.SysRef != null)
                    emailBody += "SysRef: " + HttpUtility.HtmlEncode(dt.SysRef) + "<br>";


                string _subject = m_appName.ToUpper() + " : MASTER DATA INSURANCE COMPANY MANAGER - RECORD CHANGED";
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, _subject, true, "", Array.Empty<string>());
            }
            // Send SMS
            if (SMSAddress != "")
                await Utils.SendSMS(SMSAddress, "Master Data Insurance Company Manager RECORD CHANGED in " + m_appName + " ERP Software.", "", ConstantPrm.GetHTTPSMSAPIURI(), "", "");
        }
        // END: INSURANCE COMPANY MANAGER

        // START: INSURANCE COMPANY RATING
        public static async System.Threading.Tasks.Task NotifyAfterPostItem(InsuranceCompanyRating dt, Utils.CrudAction e_action)
        {
            if (e_action == Utils.CrudAction.Create) { }
            if (e_action == Utils.CrudAction.Edit) { }
            if (e_action == Utils.CrudAction.Delete) { }
        }
        // END: INSURANCE COMPANY RATING
    }
}
