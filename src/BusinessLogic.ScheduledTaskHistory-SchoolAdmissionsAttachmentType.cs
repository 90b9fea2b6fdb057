/*
 * Sends notification emails and SMS messages after records of four kinds are posted, and runs
 * pre-save checks for admissions. Each notify method asks Utils.GetEmailSmsAddress for an email
 * address and a phone number for the record's table and entry. A non-empty address leads to an
 * HTML email listing the record's fields, copied to the current user. A non-empty phone number
 * leads to a fixed SMS. Admission emails also link uploaded files found on disk, and attachment
 * notifications hand off to the parent admission's notify method instead of describing the
 * attachment.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Builds and sends the email and SMS for a scheduled task history record; it returns
        /// nothing to the caller.
        /// </summary>
        public static async Task GetWhatsAppPushMessageBody(ScheduledTaskHistory record, Utils.CrudAction action)
        {

            // The client name goes into both the email subject, upper-cased, and the SMS text.
            var ClientName = Utils.GetClientName();

            // Both values start empty and are replaced by the tuple GetEmailSmsAddress returns;
            // each channel is used only when its value is not the empty string.
            string emailAddress = "";
            string phoneNumber = "";

            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, phoneNumber);



            //send email
            if (emailAddress != "")
            {
                // The body is HTML with one field per line, separated by <br>; for EntryID 42 it
                // starts as " EntryID: 42<br>".
                string eMailBodyx = " EntryID: " + record.EntryID.ToString() + "<br>";

                // At most one of these three lines matches: Create shows CreatedBy, while Edit and
                // Delete both show UpdatedBy; any other action adds no author line.
                eMailBodyx += (action == Utils.CrudAction.Create) ? "CreatedBy: " + record.CreatedBy.ToString() + "<br>" : "";
                eMailBodyx += (action == Utils.CrudAction.Edit) ? "UpdatedBy: " + record.UpdatedBy.ToString() + "<br>" : "";
                eMailBodyx += (action == Utils.CrudAction.Delete) ? "UpdatedBy: " + record.UpdatedBy.ToString() + "<br>" : "";

                eMailBodyx += " ScheduledTaskFK: " + record.ScheduledTaskFK.ToString() + "<br>";
                // The hh and tt pattern gives a 12-hour clock with an AM/PM marker, so 14:05
                // prints as "02:05 PM".
                eMailBodyx += " Execdate: " + record.Execdate.ToString("yyyy/MM/dd hh:mm tt") + "<br>";
                eMailBodyx += " IsCompletedOk: " + record.IsCompletedOk.ToString() + "<br>";
                // Free-text fields are HTML-encoded so characters such as < and & show as text in
                // the HTML body; null fields are left out entirely.
                if (record.ErrorMessage != null) eMailBodyx += " ErrorMessage: " + HttpUtility.HtmlEncode(record.ErrorMessage) + "<br>";
                if (record.SysRef != null) { eMailBodyx += " SysRef: " + HttpUtility.HtmlEncode(record.SysRef) + "<br>"; };


                var toEmailAddress = emailAddress;
                // The current user's email is copied on the message alongside the looked-up
                // recipient.
                var toEmailAddressCC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toEmailAddress, toEmailAddressCC, "", "", eMailBodyx, "GartevelERP " + ClientName.ToUpper() + "- SCHEUDLED TASK HISTORY RECORD", true, "");

                toEmailAddress = null;

                toEmailAddressCC = null;

                eMailBodyx = null;
            }



            // The SMS text is fixed and carries no field values, only the client name and record
            // kind.
            if (phoneNumber != "") await Utils.SendSMS(phoneNumber, "SAHANERP " + ClientName + " - New ScheduledTaskHistory has been submitted", "", "EN", "", "");


        }


        /// <summary>
        /// The action branches are empty, so create, edit and delete all run the same two customer
        /// checks.
        /// </summary>
        public static async Task ValidateBeforeSave(SchoolAdmissions record, Utils.CrudAction action)
        {

            if (action == Utils.CrudAction.Create)
            { }


            if (action == Utils.CrudAction.Edit)
            { }

            if (action == Utils.CrudAction.Delete)
            { }



            // The school and the student references are each checked as customers, both with the
            // same two false flags.
            await CommonBusinessLogic.ValidateCustomer(record.CorporateSchool, false, false);

            await CommonBusinessLogic.ValidateCustomer(record.NoncorporateStudent, false, false);



        }




        public static async Task NotifyAfterPost(SchoolAdmissions record, Utils.CrudAction action, string eMailBody, bool persist)
        {

            var ClientName = Utils.GetClientName();


            string emailAddress = "";
            string phoneNumber = "";

            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, phoneNumber);



            //send email
            if (emailAddress != "")
            {
                string eMailBodyx = " EntryID: " + record.EntryID.ToString() + "<br>";

                eMailBodyx += (action == Utils.CrudAction.Create) ? "CreatedBy: " + record.CreatedBy.ToString() + "<br>" : "";
                eMailBodyx += (action == Utils.CrudAction.Edit) ? "UpdatedBy: " + record.UpdatedBy.ToString() + "<br>" : "";
                eMailBodyx += (action == Utils.CrudAction.Delete) ? "UpdatedBy: " + record.UpdatedBy.ToString() + "<br>" : "";

                // School and Student are turned into text with ToString before encoding.
                eMailBodyx += " School: " + HttpUtility.HtmlEncode(record.School.ToString()) + "<br>";
                eMailBodyx += " Student: " + HttpUtility.HtmlEncode(record.Student.ToString()) + "<br>";
                eMailBodyx += " AdmissionDate: " + record.AdmissionDate.ToString("yyyy/MM/dd") + "<br>";
                // The optional dates are added only when they hold a value, in yyyy/MM/dd form.
                if (record.ActualGraduationDate.HasValue) eMailBodyx += " ActualGraduationDate: " + record.ActualGraduationDate.Value.ToString("yyyy/MM/dd") + "<br>";
                if (record.ExpectedGraduationDate.HasValue) eMailBodyx += " ExpectedGraduationDate: " + record.ExpectedGraduationDate.Value.ToString("yyyy/MM/dd") + "<br>";
                if (record.Notes != null) eMailBodyx += " Notes: " + HttpUtility.HtmlEncode(record.Notes) + "<br>";
                if (record.SysRef != null) { eMailBodyx += " SysRef: " + HttpUtility.HtmlEncode(record.SysRef) + "<br>"; };


                // This first load only decides whether to build the attachment section; the list
                // is loaded again inside it for the loop.
                var fileAttachmentRecordset = await record.SchoolAdmissionsAttachmentSchoolAdmissionsFKs("");

                //only attachments
                if (fileAttachmentRecordset.Any())
                {


                    fileAttachmentRecordset = null;
                    // Uploaded files are looked for under ~/Uploads/Inbox/<client>/<EntryID>; if
                    // that folder is missing, the section is skipped even when attachment rows
                    // exist.
                    string uploadServerRootPath = System.Web.HttpContext.Current.Server.MapPath("~/Uploads/Inbox/" + ClientName + "/" + record.EntryID.ToString());

                    if (Directory.Exists(uploadServerRootPath))
                    {
                        eMailBodyx += "<br><h4>Attachments</h4>";
                        var serverRootPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        var ServerRootUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var folderPath = uploadServerRootPath.Replace(serverRootPath, ServerRootUrl).Replace(@"\", "/");



                        var AttachmentsFiles = await record.SchoolAdmissionsAttachmentSchoolAdmissionsFKs("");
                        foreach (SchoolAdmissionsAttachment attachment in AttachmentsFiles)
                        {


                            if (attachment == null) continue;


                            // Rows whose file is not on disk are skipped, so only files that exist
                            // get a link.
                            if (!System.IO.File.Exists(System.IO.Path.Combine(uploadServerRootPath, attachment.Filename))) continue;

                            // UrlEncode writes spaces as +, so + is swapped for %20: "my file.pdf"
                            // becomes "my%20file.pdf"; a literal + in a name is encoded as %2B and
                            // is not touched.
                            var filePath = folderPath + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");

                            // Each link's text is its own URL, and links are appended one after
                            // another with no separator.
                            eMailBodyx += "<a href='" + filePath + "'>" + filePath + "</a>";
                            filePath = null;
                        }

                        folderPath = null;
                        serverRootPath = null;
                        ServerRootUrl = null;

                    }

                    uploadServerRootPath = null;

                }

                var toEmailAddress = emailAddress;
                var toEmailAddressCC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toEmailAddress, toEmailAddressCC, "", "", eMailBodyx, "GartevelERP " + ClientName.ToUpper() + " - SCHOOL ADMISSION RECORD", true, "");

                toEmailAddress = null;

                toEmailAddressCC = null;

                eMailBodyx = null;
            }



            // The SMS is sent whether or not an email was sent.
            if (phoneNumber != "") await Utils.SendSMS(phoneNumber, "SAHANERP " + ClientName + " - New SchoolAdmissions has been submitted", "", "EN", "", "");


        }



        /// <summary>
        /// No checks run for any action on attachments.
        /// </summary>
        public static async Task ValidateBeforeSave(SchoolAdmissionsAttachment record, Utils.CrudAction action)
        {

            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }

            if (action == Utils.CrudAction.Delete) { }



        }


        public static async Task NotifyAfterPost(SchoolAdmissionsAttachment record, Utils.CrudAction action, string eMailBody, bool persist)
        {

            var ClientName = Utils.GetClientName();

            string emailAddress = "";
            string phoneNumber = "";

            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, phoneNumber);

            if (emailAddress != "")
            {
                // No attachment email is built here. When an address exists and the parent key is
                // positive, the parent admission's notification runs, looks up addresses for the
                // admission's own table and entry, and may send its own SMS as well as the one
                // below.
                if (record.SchoolAdmissionsFK > 0) await NotifyAfterPost(record.SchoolAdmissionsSchoolAdmissionsFK, action, eMailBody, persist);
            }



            if (phoneNumber != "") await Utils.SendSMS(phoneNumber, "SAHANERP " + ClientName + " - New SchoolAdmissionsAttachment has been submitted", "", "EN", "", "");


        }





        /// <summary>
        /// No checks run for any action on attachment types.
        /// </summary>
        public static async Task ValidateBeforeSave(SchoolAdmissionsAttachmentType record, Utils.CrudAction action)
        {

            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }

            if (action == Utils.CrudAction.Delete) { }



        }

        public static async Task NotifyAfterPost(SchoolAdmissionsAttachmentType record, Utils.CrudAction action, string eMailBody, bool persist)
        {

            var ClientName = Utils.GetClientName();

            string emailAddress = "";
            string phoneNumber = "";

            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, phoneNumber);



            //send email
            if (emailAddress != "")
            {
                string eMailBodyx = " EntryID: " + record.EntryID.ToString() + "<br>";

                eMailBodyx += (action == Utils.CrudAction.Create) ? "CreatedBy: " + record.CreatedBy.ToString() + "<br>" : "";
                eMailBodyx += (action == Utils.CrudAction.Edit) ? "UpdatedBy: " + record.UpdatedBy.ToString() + "<br>" : "";
                eMailBodyx += (action == Utils.CrudAction.Delete) ? "UpdatedBy: " + record.UpdatedBy.ToString() + "<br>" : "";

                // TypeName and TypeDescr are encoded without a null check, unlike the optional
                // fields elsewhere.
                eMailBodyx += " TypeName: " + HttpUtility.HtmlEncode(record.TypeName) + "<br>";
                eMailBodyx += " TypeDescr: " + HttpUtility.HtmlEncode(record.TypeDescr) + "<br>";
                eMailBodyx += " DisplayOrder: " + record.DisplayOrder.ToString() + "<br>";
                // SysRef appears only when set, matching the other record kinds.
                if (record.SysRef != null) { eMailBodyx += " SysRef: " + HttpUtility.HtmlEncode(record.SysRef) + "<br>"; };

                var toEmailAddress = emailAddress;
                var toEmailAddressCC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toEmailAddress, toEmailAddressCC, "", "", eMailBodyx, "GartevelERP " + ClientName.ToUpper() + " - SCHOOL ADMISSION ATTACHMENT TYPES RECORD", true, "");

                toEmailAddress = null;

                toEmailAddressCC = null;

                eMailBodyx = null;
            }



            if (phoneNumber != "") await Utils.SendSMS(phoneNumber, "SAHANERP " + ClientName + " - New SchoolAdmissionsAttachmentType has been submitted", "", "EN", "", "");


        }

    }

}
