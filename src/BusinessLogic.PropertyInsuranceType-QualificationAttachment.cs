/*
 * Sends real-time email and SMS notices when insurance types, property usages and qualifications
 * are created, edited or deleted, and checks qualification records for consistency. Each notifier
 * asks Utils.GetEmailSmsAddress for recipients keyed by the record's table name and EntryID. A
 * non-empty address gets an HTML body built from the action and the record's fields, copied to the
 * address from CommonBusinessLogic.GetUserEmail. A non-empty phone gets a short SMS. Qualification
 * emails also link to the files on disk under the company's Files folder for that entry. The
 * property usage and attachment validators and the attachment notifier have empty bodies.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The crudAction value picks the action sentence: Create reports CreatedBy, while Edit and
        /// Delete both report UpdatedBy. Any other value adds no action sentence.
        /// </summary>
        public async Task UpdateProperty_Transaction(PropertyInsuranceType p, Utils.CrudAction crudAction)
        {
            // Upper-cased in the email subject and used as given in the SMS text.
            var CompanyName = Utils.GetClientName();

            // Both start empty and are replaced by the tuple that GetEmailSmsAddress returns; the
            // branches below treat an empty string as no recipient.
            var EmailAddress = "";
            var SmSPhone = "";

            (EmailAddress, SmSPhone) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, EmailAddress, SmSPhone);
            if (EmailAddress != "")
            {
                var MainMsg = "This is to inform you that insurance type";
                // Example: EntryID 42 gives "This is to inform you that insurance type with ID
                // 42<br/>".
                MainMsg = MainMsg + " with ID " + p.EntryID + "<br/>";

                if (crudAction == Utils.CrudAction.Create)
                    MainMsg = MainMsg + " has been created by user with ID " + p.CreatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Edit)
                    MainMsg = MainMsg + " has been updated by user with ID " + p.UpdatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Delete)
                    MainMsg = MainMsg + " has been deleted by user with ID " + p.UpdatedBy.ToString() + "<br/>";

                // The body is built with HTML tags, so free-text fields are HTML-encoded before
                // they are appended.
                MainMsg = MainMsg + " <br/>Name: " + HttpUtility.HtmlEncode(p.InsuranceTypeName) + " <br/>";
                var ToEmail = EmailAddress;
                var CCEmail = await CommonBusinessLogic.GetUserEmail();
                // Example subject: client name "abc" gives "Insurance Type: ABC Real-time
                // Notifications".
                await Utils.SendMail(ToEmail, CCEmail, "", "", MainMsg, "Insurance Type: " + CompanyName.ToUpper() + " Real-time Notifications", true);
                ToEmail = null;
                CCEmail = null;
                MainMsg = null;
            }


            // Checked apart from the email branch, so an SMS goes out even when no email address
            // was found. The text carries only the label and company name, with no record ID.
            if (SmSPhone != "")
            {
                var SMSMsg = "Insurance Type for " + CompanyName + " - ";

                await Utils.SendSMS(SmSPhone, SMSMsg, "", "15097", "", "");
            }
            CompanyName = null;
            EmailAddress = null;
            SmSPhone = null;
        }


        /// <summary>
        /// Has an empty body, so every property usage passes this step.
        /// </summary>
        public async Task ValidatePropertyUsage(PropertyUsage p, Utils.CrudAction crudAction)
        {
        }


        /// <summary>
        /// Follows the same flow as the insurance type notifier, plus optional fields that appear
        /// only when they are non-null.
        /// </summary>
        public async Task UpdateProperty_Usage(PropertyUsage p, Utils.CrudAction crudAction)
        {
            var CompanyName = Utils.GetClientName();

            var EmailAddress = "";
            var SmSPhone = "";

            (EmailAddress, SmSPhone) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, EmailAddress, SmSPhone);
            if (EmailAddress != "")
            {
                var MainMsg = "This is to inform you that property usage";
                MainMsg = MainMsg + " with ID " + p.EntryID + "<br/>";

                if (crudAction == Utils.CrudAction.Create)
                    MainMsg = MainMsg + " has been created by user with ID " + p.CreatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Edit)
                    MainMsg = MainMsg + " has been updated by user with ID " + p.UpdatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Delete)
                    MainMsg = MainMsg + " has been deleted by user with ID " + p.UpdatedBy.ToString() + "<br/>";

                MainMsg = MainMsg + " <br/>Name: " + HttpUtility.HtmlEncode(p.PropertyUsageName) + " <br/>";
                // "n2" gives two decimals, e.g. 12.5 becomes "12.50". Group and decimal separators
                // follow the current culture.
                if (p.MillRate != null) MainMsg = MainMsg + " <br /> MillRate: " + p.MillRate.Value.ToString("n2") + "<br/>";
                // The category key is printed as a number with "n0" (e.g. 1234 as "1,234" under
                // en-US), not as a name.
                if (p.ParentFK != null) MainMsg = MainMsg + " <br/>Category: " + p.ParentFK.Value.ToString("n0") + "<br/>";
                if (p.SysRef != null) MainMsg = MainMsg + " <br/>External Reference No: " + HttpUtility.HtmlEncode(p.SysRef) + "<br/>";
                var ToEmail = EmailAddress;
                var CCEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ToEmail, CCEmail, "", "", MainMsg, "Property Usage: " + CompanyName.ToUpper() + " Real-time Notifications", true);
                ToEmail = null;
                CCEmail = null;
                MainMsg = null;
            }


            if (SmSPhone != "")
            {
                var SMSMsg = "Property usage for " + CompanyName + " - ";

                await Utils.SendSMS(SmSPhone, SMSMsg, "", "15097", "", "");
            }
            CompanyName = null;
            EmailAddress = null;
            SmSPhone = null;
        }




        /// <summary>
        /// Throws a plain Exception on the first rule broken, then checks both referenced parties
        /// through ValidateCustomer.
        /// </summary>
        public async Task ValidateQualification(Qualification q, Utils.CrudAction crudAction)
        {
            // YearObtained may not come before the end date's year. With an end date in June 2019,
            // 2018 throws, while 2019 or 2020 passes.
            if (q.YearObtained < q.StudyEndDate.Year)
            {
                throw new Exception("Qualification is not matching with Year obtained and study end Date.");
            }

            // Needs at least 180 days of study. Jan 1 to Jun 29, 2020 is exactly 180 days and
            // passes. An end date before the start date gives a negative span and throws.
            if ((q.StudyEndDate - q.StudyStartDate).TotalDays < 180)
            {
                throw new Exception("Qualification duration is not sufficient enough.");
            }

            //Check Customer exists/is valid
            await CommonBusinessLogic.ValidateCustomer(q.CorporateInstitution, false, false);

            //Check Noncorporate/Employee exists/is valid
            await CommonBusinessLogic.ValidateCustomer(q.NoncorporateNoncorporateFK, false, false);
        }



        /// <summary>
        /// Builds the same kind of notice as the other notifiers, with qualification fields and,
        /// when files exist, a list of attachment links.
        /// </summary>
        public async Task UpdateProperty_Qualification(Qualification q, Utils.CrudAction crudAction)
        {
            var CompanyName = Utils.GetClientName();

            var EmailAddress = "";
            var SmSPhone = "";

            (EmailAddress, SmSPhone) = await Utils.GetEmailSmsAddress(q._TableName, q.EntryID, EmailAddress, SmSPhone);
            if (EmailAddress != "")
            {
                var MainMsg = "This is to inform you that Qualification";
                MainMsg = MainMsg + " with ID " + q.EntryID + "<br/>";

                if (crudAction == Utils.CrudAction.Create)
                    MainMsg = MainMsg + " has been created by user with ID " + q.CreatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Edit)
                    MainMsg = MainMsg + " has been updated by user with ID " + q.UpdatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Delete)
                    MainMsg = MainMsg + " has been deleted by user with ID " + q.UpdatedBy.ToString() + "<br/>";

                // Foreign keys are printed as raw values, not looked-up names.
                MainMsg = MainMsg + " <br/>Noncorporate: " + q.NoncorporateFK.ToString() + "<br/>";
                MainMsg = MainMsg + " <br/>Type: " + q.QualificationTypeFK.ToString() + "<br/>";
                if (q.FieldOfStudyFK != null) MainMsg = MainMsg + " <br/>FieldOfStudy: " + q.FieldOfStudyFK.Value.ToString("n0") + "<br/>";
                MainMsg = MainMsg + " <br/>Class Awarded: " + q.ClassAwardedFK.ToString() + "<br/>";
                MainMsg = MainMsg + " <br/>Institution: " + HttpUtility.HtmlEncode(q.Institution.ToString()) + "<br/>";
                MainMsg = MainMsg + " <br/>YearObtained: " + q.YearObtained.ToString() + "<br/>";
                // "dd-MM-yyyy" renders 5 March 2021 as "05-03-2021".
                MainMsg = MainMsg + " <br/>StudyStartDate: " + q.StudyStartDate.ToString("dd-MM-yyyy") + "<br/>";
                MainMsg = MainMsg + " <br/>StudyEndDate: " + q.StudyEndDate.ToString("dd-MM-yyyy") + "<br/>";
                if (q.SysRef != null) MainMsg = MainMsg + " <br/>External Reference No: " + HttpUtility.HtmlEncode(q.SysRef) + "<br/>";
                // The links section is added only when at least one attachment record exists and
                // the entry's folder exists on disk.
                var qAttachments = await q.QualificationAttachmentQualificationFKs("<connection-string-name>");

                if (qAttachments.Any())
                {
                    qAttachments = null;

                    // Maps to the folder Files/<CompanyName>/<EntryID> under the site root, e.g.
                    // Files/abc/42.
                    var ServerPath = HttpContext.Current.Server.MapPath(@"~/Files/" + CompanyName + "/" + q.EntryID.ToString());
                    if (Directory.Exists(ServerPath))
                    {
                        MainMsg += @"<br /> <b> Attachment Link(s): </b> <br />";

                        var BackSlash = HttpContext.Current.Server.MapPath(@"../");

                        var BaseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        var FQP = ServerPath.Replace(BackSlash, BaseUrl).Replace(@"\", "/");


                        // This list, not the one checked above, is the one enumerated for links.
                        var qA = await q.QualificationAttachmentQualificationFKs("<connection-string-name>");

                        foreach (var clsA in qA)
                        {
                            if (clsA == null) continue;
                            // Skips null records and records whose file is not on disk, so only
                            // existing files get links.
                            if (!File.Exists(Path.Combine(ServerPath, clsA.Filename))) continue;

                            // UrlEncode writes spaces as "+", which are replaced with "%20", so
                            // "my cv.pdf" becomes "my%20cv.pdf".
                            var FilePath = FQP + "/" + HttpUtility.UrlEncode(clsA.Filename).Replace("+", "%20");
                            // The href is attribute-encoded and the visible text is HTML-encoded.
                            MainMsg += "<a href=\"" + HttpUtility.HtmlAttributeEncode(FilePath) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(FilePath) + "</a> <br />";

                            FilePath = null;
                        }

                        qA = null;

                        BackSlash = null;
                        BaseUrl = null;
                        FQP = null;

                        ServerPath = null;
                    }

                }

                // The email is sent whether or not an attachment section was added.
                var ToEmail = EmailAddress;
                var CCEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ToEmail, CCEmail, "", "", MainMsg, "Qualification: " + CompanyName.ToUpper() + " Real-time Notifications", true);
                ToEmail = null;
                CCEmail = null;
                MainMsg = null;
            }


            if (SmSPhone != "")
            {
                var SMSMsg = "Qualification for " + CompanyName + " - ";

                await Utils.SendSMS(SmSPhone, SMSMsg, "", "15097", "", "");
            }
            CompanyName = null;
            EmailAddress = null;
            SmSPhone = null;

        }


        /// <summary>
        /// Has an empty body, so every attachment passes this step.
        /// </summary>
        public async Task ValidateQualificationAttachment(QualificationAttachment q, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Has an empty body, so attachment changes trigger no email or SMS.
        /// </summary>
        public async Task UpdateProperty_QualificationAttachment(QualificationAttachment q, Utils.CrudAction crudAction)
        {
        }
    }
}
