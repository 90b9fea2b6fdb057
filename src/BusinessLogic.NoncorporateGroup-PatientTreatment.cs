/*
 * Four static async methods send change notifications for a group, patient care, patient profile
 * or patient treatment record. Each one looks up its recipients by the record's table name and
 * EntryID, builds an HTML email body with one labelled line per field, and sends it from the
 * logged-in user's address. It then sends a short SMS, separately from the email. The care and
 * profile methods also add download links for attachment files found on disk under a folder named
 * by client and EntryID. Those two methods read HttpContext.Current, so they need a live web
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the email and SMS for a NoncorporateGroup change; crud_action only decides which
        /// actor line goes into the email.
        /// </summary>
        public static async Task NotifyNoncorporateGroupChange(NoncorporateGroup group,
         MyCode.Utils.CrudAction crud_action)
        {
            // The client name goes into the email subject, where it is uppercased, and into the
            // SMS text.
            string _ClientName = MyCode.Utils.GetClientName();

            // Both values start empty, are passed in, and are replaced by the tuple the lookup
            // returns; an empty result means that channel is not used.
            var email_sms_addresses = "";
            var mobile_no = "";

            (email_sms_addresses, mobile_no) = await MyCode.Utils.GetEmailSmsAddress(group._TableName, group.EntryID,
                email_sms_addresses, mobile_no);
            // The email is built and sent only when the lookup returned addresses; the SMS is
            // checked on its own further down.
            if (email_sms_addresses != "")
            {
                var ca_email = "<strong>Logged CA: ";
                // Every field line has the same shape: a br, the label, the value, then a closing
                // strong tag.
                ca_email = ca_email + "<br>EntryID: " + group.EntryID.ToString() + "</strong>"; 

                // At most one actor line is added. Any crud_action other than Create, Edit or
                // Delete adds none, and Delete shows UpdatedBy under the DeletedBy label.
                if (crud_action == MyCode.Utils.CrudAction.Create) ca_email = ca_email + "<br>CreatedBy: " + group.CreatedBy.ToString() + "</strong>";
                if (crud_action == MyCode.Utils.CrudAction.Edit) ca_email = ca_email + "<br>UpdatedBy: " + group.UpdatedBy.ToString() + "</strong>";
                if (crud_action == MyCode.Utils.CrudAction.Delete) ca_email = ca_email + "<br>DeletedBy: " + group.UpdatedBy.ToString() + "</strong>";

               
                // Nullable numeric fields are listed only when they have a value, formatted with
                // "0.######": 42 prints as "42" and 1.2500 as "1.25".
                if (group.ParentFK != null)
                    ca_email = ca_email + "<br>ParentFK: " + group.ParentFK.Value.ToString("0.######") + "</strong>";
                // Free-text values are HTML-encoded, so a "<" typed into a field shows as text in
                // the mail instead of being read as markup.
                ca_email = ca_email + "<br>NoncorporateGroupName: " + System.Web.HttpUtility.HtmlEncode(group.NoncorporateGroupName) + "</strong>";
                if (group.Notes != null) ca_email = ca_email + "<br>Notes: " + System.Web.HttpUtility.HtmlEncode(group.Notes) + "</strong>";
                if (group.SysRef != null) ca_email = ca_email + "<br>SysRef: " + System.Web.HttpUtility.HtmlEncode(group.SysRef) + "</strong>";
                if (group.DepartmentFK != null)
                    ca_email = ca_email + "<br>DepartmentFK: " + group.DepartmentFK.Value.ToString("0.######") + "</strong>";
                if (group.MemberSql != null) ca_email = ca_email + "<br>MemberSql: " + System.Web.HttpUtility.HtmlEncode(group.MemberSql) + "</strong>";
                if (group.Email != null) ca_email = ca_email + "<br>Email: " + System.Web.HttpUtility.HtmlEncode(group.Email) + "</strong>";
                if (group.BelongsTo != null)
                    ca_email = ca_email + "<br>BelongsTo: " + group.BelongsTo.Value.ToString("0.######") + "</strong>";
                 

                var email_addresses = email_sms_addresses;
                // The sender address is the logged-in user's email, not a fixed system address.
                var logged_in_user_email_address = await CommonBusinessLogic.GetUserEmail();
                // The subject is the fixed prefix plus the uppercased client name and "CA".
                await MyCode.Utils.SendMail(email_addresses, logged_in_user_email_address, "", "", ca_email,
                        "(HealthSuite) General Pool " + _ClientName.ToUpper() + " CA", true, "");
                email_addresses = null;
                logged_in_user_email_address = null;
                ca_email = null;
                 
            }

            // The SMS goes out whenever a mobile number was found, even if no email was sent; its
            // text says "added" whatever crud_action was.
            if (mobile_no != "")
            {
                var sms_message = "(HealthSuite) General Pool " + _ClientName + " - CA has been added.";
                await MyCode.Utils.SendSMS(mobile_no, sms_message, "", "9421", "", "");
                sms_message = null;
            }
        }


        /// <summary>
        /// Sends the email and SMS for a PatientCare change; the email also lists links to the
        /// record's attachment files that exist on disk.
        /// </summary>
        public static async Task NotifyPatientCareChange(PatientCare patient_care,
        MyCode.Utils.CrudAction crud_action, string remarks = "",
       bool flag = false)
        {
            var _ClientName = MyCode.Utils.GetClientName();

            var email_sms_addresses = "";
            var mobile_no = "";

            (email_sms_addresses, mobile_no) = await MyCode.Utils.GetEmailSmsAddress(patient_care._TableName, patient_care.EntryID,
                email_sms_addresses, mobile_no);
            if (email_sms_addresses != "")
            {
                var ca_email = "<strong>Logged CA: ";
                ca_email = ca_email + "<br>EntryID: " + patient_care.EntryID.ToString() + "</strong>"; 

                // Same actor-line choice as in the group method: Delete again reports UpdatedBy.
                if (crud_action == MyCode.Utils.CrudAction.Create) ca_email = ca_email + "<br>CreatedBy: " + patient_care.CreatedBy.ToString() + "</strong>";
                if (crud_action == MyCode.Utils.CrudAction.Edit) ca_email = ca_email + "<br>UpdatedBy: " + patient_care.UpdatedBy.ToString() + "</strong>";
                if (crud_action == MyCode.Utils.CrudAction.Delete) ca_email = ca_email + "<br>DeletedBy: " + patient_care.UpdatedBy.ToString() + "</strong>";

                
                // These four fields are written every time, with no null check. Dates use
                // MM/dd/yyyy, that is a two-digit month, a two-digit day and a four-digit year.
                ca_email = ca_email + "<br>PatientFK: " + patient_care.PatientFK.ToString() + "</strong>";
                ca_email = ca_email + "<br>Caregiver: " + System.Web.HttpUtility.HtmlEncode(patient_care.Caregiver.ToString()) + "</strong>";
                ca_email = ca_email + "<br>DateStarted: " + patient_care.DateStarted.ToString("MM/dd/yyyy") + "</strong>";
                ca_email = ca_email + "<br>PatientCareTypeFK: " + patient_care.PatientCareTypeFK.ToString() + "</strong>";
                if (patient_care.Notes != null) ca_email = ca_email + "<br>Notes: " + System.Web.HttpUtility.HtmlEncode(patient_care.Notes) + "</strong>";
                // Optional fields after this point appear only when they are non-null.
                if (patient_care.BillingServiceItemFK != null)
                    ca_email = ca_email + "<br>BillingServiceItemFK: " + patient_care.BillingServiceItemFK.Value.ToString("0.######") + "</strong>";
                if (patient_care.SysRef != null) ca_email = ca_email + "<br>SysRef: " + System.Web.HttpUtility.HtmlEncode(patient_care.SysRef) + "</strong>";
                if (patient_care.DateStopped != null) ca_email = ca_email + "<br>DateStopped: " + patient_care.DateStopped.Value.ToString("MM/dd/yyyy") + "</strong>";

                // This first query is used only to check whether any attachment rows exist; the
                // list is fetched again before the links are built.
                ICollection<PatientCareAttachment> patientcareattachments = await patient_care.PatientCareAttachmentPatientCareFKs(" ORDER BY EntryID ASC;");
                if (patientcareattachments.Any())
                {
                    patientcareattachments = null;

                    // The attachment folder is the web-root path
                    // Stuffs/Attachments/<client>/<EntryID>, mapped to a physical path.
                    string _AttachmentRelPath = System.Web.HttpContext.Current.Server.MapPath("~/Stuffs/Attachments/" + _ClientName + "/" + patient_care.EntryID.ToString());
                    // If the folder is missing, the email gets no "Attachment(s):" heading, even
                    // when attachment rows exist.
                    if (System.IO.Directory.Exists(_AttachmentRelPath))
                    {
                        ca_email = ca_email + "<br>Attachment(s):";

                        var _PhysicalDir = System.Web.HttpContext.Current.Server.MapPath("~/");
                        var _ApplicationPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var _DownloadLink = _AttachmentRelPath.Replace(_PhysicalDir, _ApplicationPath).Replace("\\", "/");

                        patientcareattachments = await patient_care.PatientCareAttachmentPatientCareFKs(" ORDER BY EntryID ASC;");
                        foreach (var filerow in patientcareattachments)
                        {
                            // Null rows are skipped instead of failing on Filename.
                            if (filerow != null)
                            {
                                var PhysicalPath = System.IO.Path.Combine(_AttachmentRelPath, filerow.Filename);
                                // Rows whose file is no longer on disk are left out, so every link
                                // listed points to a file that existed when the mail was built.
                                if (System.IO.File.Exists(PhysicalPath))
                                {
                                    // UrlEncode turns spaces into "+", and these are changed to
                                    // "%20" so they stay spaces in a path: "lab result.pdf"
                                    // becomes "lab%20result.pdf".
                                    var _FilenameLink = _DownloadLink + "/" + System.Web.HttpUtility.UrlEncode(filerow.Filename).Replace("+", "%20");
                                    // The full URL is used both as the link target and as its
                                    // visible text, indented with four non-breaking spaces under
                                    // the heading.
                                    ca_email = ca_email + "<br>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"" + _FilenameLink + "\" target=\"__blank\">" + _FilenameLink + "</a>";

                                    _FilenameLink = null;
                                }
                            }
                        }
                        patientcareattachments = null;

                        _PhysicalDir = null;
                        _ApplicationPath = null;
                        _DownloadLink = null;
                    }
                    _AttachmentRelPath = null;
                }

                var email_addresses = email_sms_addresses;
                var logged_in_user_email_address = await CommonBusinessLogic.GetUserEmail();
                // Same sending step as in the group method, with a Patient Care subject.
                await MyCode.Utils.SendMail(email_addresses, logged_in_user_email_address, "", "", ca_email,
                        "(HealthSuite) Patient Care " + _ClientName.ToUpper() + " CA", true, "");
                email_addresses = null;
                logged_in_user_email_address = null;
                ca_email = null;
                 
            }

            if (mobile_no != "")
            {
                // Independent of the email branch: sent whenever a mobile number was returned.
                var sms_message = "(HealthSuite) Patient Care " +  _ClientName + " - CA has been added.";
                await MyCode.Utils.SendSMS(mobile_no, sms_message, "", "9421", "", "");
                sms_message = null;
            }
        }

        /// <summary>
        /// Sends the email and SMS for a PatientProfile change, including attachment links built
        /// the same way as for patient care but from PatientProfileAttachment rows.
        /// </summary>
        public static async Task NotifyPatientProfileChange(PatientProfile patient_profile,
       MyCode.Utils.CrudAction crud_action, string remarks = "",
      bool flag = false)
        {
            var _ClientName = MyCode.Utils.GetClientName();

            var email_sms_addresses = "";
            var mobile_no = "";

            (email_sms_addresses, mobile_no) = await MyCode.Utils.GetEmailSmsAddress(patient_profile._TableName, patient_profile.EntryID,
                email_sms_addresses, mobile_no);
            if (email_sms_addresses != "")
            {
                var ca_email = "<strong>Logged CA: ";
                ca_email = ca_email + "<br>EntryID: " + patient_profile.EntryID.ToString() + "</strong>"; 

                if (crud_action == MyCode.Utils.CrudAction.Create) ca_email = ca_email + "<br>CreatedBy: " + patient_profile.CreatedBy.ToString() + "</strong>";
                if (crud_action == MyCode.Utils.CrudAction.Edit) ca_email = ca_email + "<br>UpdatedBy: " + patient_profile.UpdatedBy.ToString() + "</strong>";
                if (crud_action == MyCode.Utils.CrudAction.Delete) ca_email = ca_email + "<br>DeletedBy: " + patient_profile.UpdatedBy.ToString() + "</strong>";

                
                // PatientFK, HealthProfileItemFK and PatientValue are always written. Of these,
                // only PatientValue is text, so only it is HTML-encoded.
                ca_email = ca_email + "<br>PatientFK: " + patient_profile.PatientFK.ToString() + "</strong>";
                ca_email = ca_email + "<br>HealthProfileItemFK: " + patient_profile.HealthProfileItemFK.ToString() + "</strong>";
                ca_email = ca_email + "<br>PatientValue: " + System.Web.HttpUtility.HtmlEncode(patient_profile.PatientValue) + "</strong>";
                // LaboratoryFK, BillingServiceItemFK and DateTaken are included only when set; the
                // numbers use the "0.######" format.
                if (patient_profile.LaboratoryFK != null)
                    ca_email = ca_email + "<br>LaboratoryFK: " + patient_profile.LaboratoryFK.Value.ToString("0.######") + "</strong>";
                if (patient_profile.Notes != null) ca_email = ca_email + "<br>Notes: " + System.Web.HttpUtility.HtmlEncode(patient_profile.Notes) + "</strong>";
                if (patient_profile.BillingServiceItemFK != null)
                    ca_email = ca_email + "<br>BillingServiceItemFK: " + patient_profile.BillingServiceItemFK.Value.ToString("0.######") + "</strong>";
                if (patient_profile.SysRef != null) ca_email = ca_email + "<br>SysRef: " + System.Web.HttpUtility.HtmlEncode(patient_profile.SysRef) + "</strong>";
                if (patient_profile.DateTaken != null) ca_email = ca_email + "<br>DateTaken: " + patient_profile.DateTaken.Value.ToString("MM/dd/yyyy") + "</strong>";
               
                // Existence check only; the rows are queried again at the link-building step
                // below.
                ICollection<PatientProfileAttachment> patientprofileattachments = await patient_profile.PatientProfileAttachmentPatientProfileFKs(" ORDER BY EntryID ASC;");
                if (patientprofileattachments.Any())
                {
                    patientprofileattachments = null;

                    // The folder is keyed by client name and this profile's EntryID.
                    string _AttachmentRelPath = System.Web.HttpContext.Current.Server.MapPath("~/Stuffs/Attachments/" + _ClientName + "/" + patient_profile.EntryID.ToString());
                    if (System.IO.Directory.Exists(_AttachmentRelPath))
                    {
                        ca_email = ca_email + "<br>Attachment(s):";

                        var _PhysicalDir = System.Web.HttpContext.Current.Server.MapPath("~/");
                        var _ApplicationPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        // Converts the physical folder path into a browser URL, as in the patient
                        // care method.
                        var _DownloadLink = _AttachmentRelPath.Replace(_PhysicalDir, _ApplicationPath).Replace("\\", "/");

                        patientprofileattachments = await patient_profile.PatientProfileAttachmentPatientProfileFKs(" ORDER BY EntryID ASC;");
                        foreach (var filerow in patientprofileattachments)
                        {
                            if (filerow != null)
                            {
                                var PhysicalPath = System.IO.Path.Combine(_AttachmentRelPath, filerow.Filename);
                                // Missing files are skipped, so the heading can appear with no
                                // links under it when none of the listed files exist.
                                if (System.IO.File.Exists(PhysicalPath))
                                {
                                    // Spaces in file names are sent as "%20", not "+".
                                    var _FilenameLink = _DownloadLink + "/" + System.Web.HttpUtility.UrlEncode(filerow.Filename).Replace("+", "%20");
                                    ca_email = ca_email + "<br>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"" + _FilenameLink + "\" target=\"__blank\">" + _FilenameLink + "</a>";

                                    _FilenameLink = null;
                                }
                            }
                        }
                        patientprofileattachments = null;

                        _PhysicalDir = null;
                        _ApplicationPath = null;
                        _DownloadLink = null;
                    }
                    _AttachmentRelPath = null;
                }

                var email_addresses = email_sms_addresses;
                var logged_in_user_email_address = await CommonBusinessLogic.GetUserEmail();
                // Subject uses "Patient Health Profile" plus the uppercased client name.
                await MyCode.Utils.SendMail(email_addresses, logged_in_user_email_address, "", "", ca_email,
                        "(HealthSuite) Patient Health Profile " + _ClientName.ToUpper() + " CA", true, "");
                email_addresses = null;
                logged_in_user_email_address = null;
                ca_email = null;
 
            }

            if (mobile_no != "")
            {
                // The SMS text is the same whatever crud_action was.
                var sms_message = "(HealthSuite) Patient Health Profile " +  _ClientName + " - CA has been added.";
                await MyCode.Utils.SendSMS(mobile_no, sms_message, "", "9421", "", "");
                sms_message = null;
            }
        }

        /// <summary>
        /// Sends the email and SMS for a PatientTreatment change. It lists every treatment field
        /// and has no attachment section.
        /// </summary>
        public static async Task NotifyPatientTreatmentChange(PatientTreatment patient_treatment,
         MyCode.Utils.CrudAction crud_action, string remarks = "",
        bool flag = false)
        {
            var _ClientName = MyCode.Utils.GetClientName();

            var email_sms_addresses = "";
            var mobile_no = "";

            (email_sms_addresses, mobile_no) = await MyCode.Utils.GetEmailSmsAddress(patient_treatment._TableName, patient_treatment.EntryID,
                email_sms_addresses, mobile_no);
            if (email_sms_addresses != "")
            {
                var ca_email = "<strong>Logged CA: ";
                ca_email = ca_email + "<br>EntryID: " + patient_treatment.EntryID.ToString() + "</strong>";

                // Same actor-line rule as the other methods; Delete prints UpdatedBy.
                if (crud_action == MyCode.Utils.CrudAction.Create) ca_email = ca_email + "<br>CreatedBy: " + patient_treatment.CreatedBy.ToString() + "</strong>";
                if (crud_action == MyCode.Utils.CrudAction.Edit) ca_email = ca_email + "<br>UpdatedBy: " + patient_treatment.UpdatedBy.ToString() + "</strong>";
                if (crud_action == MyCode.Utils.CrudAction.Delete) ca_email = ca_email + "<br>DeletedBy: " + patient_treatment.UpdatedBy.ToString() + "</strong>";

                
                // Every field here is written unconditionally, so the email always has the same
                // set of lines.
                ca_email = ca_email + "<br>PatientFK: " + patient_treatment.PatientFK.ToString() + "</strong>";
                ca_email = ca_email + "<br>DateStarted: " + patient_treatment.DateStarted.ToString("MM/dd/yyyy") + "</strong>";
                ca_email = ca_email + "<br>SheathFK: " + patient_treatment.SheathFK.ToString() + "</strong>";
                ca_email = ca_email + "<br>LineSetFK: " + patient_treatment.LineSetFK.ToString() + "</strong>";
                ca_email = ca_email + "<br>DialyzerFK: " + patient_treatment.DialyzerFK.ToString() + "</strong>";
                ca_email = ca_email + "<br>NoOfReuse: " + patient_treatment.NoOfReuse.ToString() + "</strong>";
                // The measurement fields use a grouped two-decimal format: 1234.5 prints as
                // "1,234.50". Because of the leading "#", 0.5 prints as ".50" and zero as ".00".
                ca_email = ca_email + "<br>DryWeight: " + patient_treatment.DryWeight.ToString("###,###,###,###,###.00") + "</strong>";
                ca_email = ca_email + "<br>EstimatedWeight: " + patient_treatment.EstimatedWeight.ToString("###,###,###,###,###.00") + "</strong>";
                ca_email = ca_email + "<br>BloodFlow: " + patient_treatment.BloodFlow.ToString("###,###,###,###,###.00") + "</strong>";
                ca_email = ca_email + "<br>Dialysate: " + patient_treatment.Dialysate.ToString("###,###,###,###,###.00") + "</strong>";
                ca_email = ca_email + "<br>TreatmentHour: " + patient_treatment.TreatmentHour.ToString("###,###,###,###,###.00") + "</strong>";
                // TreatmentMinute is formatted with two decimals like the measurements, so 30
                // prints as "30.00".
                ca_email = ca_email + "<br>TreatmentMinute: " + patient_treatment.TreatmentMinute.ToString("###,###,###,###,###.00") + "</strong>";
                ca_email = ca_email + "<br>Anticoagulant: " + patient_treatment.Anticoagulant.ToString("###,###,###,###,###.00") + "</strong>";
                ca_email = ca_email + "<br>DateEnded: " + patient_treatment.DateEnded.ToString("MM/dd/yyyy") + "</strong>";
                // With the null-conditional call, a null BillingServiceItemFK becomes an empty
                // string in the concatenation, so the label is still printed with no value after
                // it.
                ca_email = ca_email + "<br>BillingServiceItemFK: " + patient_treatment.BillingServiceItemFK?.ToString("0.######") + "</strong>";

                var email_addresses = email_sms_addresses;
                var logged_in_user_email_address = await CommonBusinessLogic.GetUserEmail();
                // Subject uses "Treatment Record" plus the uppercased client name.
                await MyCode.Utils.SendMail(email_addresses, logged_in_user_email_address, "", "", ca_email,
                        "(HealthSuite) Treatment Record " + _ClientName.ToUpper() + " CA", true, "");
                email_addresses = null;
                logged_in_user_email_address = null;
                ca_email = null;
            }

            if (mobile_no != "")
            {
                // Sent whenever a mobile number was found, even if the email branch was skipped.
                var sms_message = "(HealthSuite) Treatment Record " +  _ClientName + " - CA has been added.";
                await MyCode.Utils.SendSMS(mobile_no, sms_message, "", "9421", "", "");
                sms_message = null;
            }
        }
    }
}
