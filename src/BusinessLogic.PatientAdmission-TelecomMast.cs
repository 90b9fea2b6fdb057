using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Class exposes methods used to administrate business logic rules upon upsert events that occur on the respective entity model
    /// </summary>
    public partial class BusinessLogic
    {
        //Hospital Management Section

        public async Task NotifyPatientAdmission(PatientAdmission PatientAdmission, ErpWeb.Services.MyCode.Utils.CrudAction action = ErpWeb.Services.MyCode.Utils.CrudAction.Create, string tag = "", bool flag = false)
        {
            
            //A. get clientname
            var clientName = GetClientName();

            //B. Do Email and SMS Notification
            var emailAddress = "";
            var phoneNumber = "";
            // The address and phone strings take what the lookup gives. Each stays empty unless
            // the lookup or this method gives it a value before its check.
            (emailAddress, phoneNumber) = await GetEmailSmsAddress(PatientAdmission._TableName, PatientAdmission.EntryID, emailAddress, phoneNumber);
            
            // The whole e-mail is built only when an address is known. The SMS block below is
            // checked on its own, so either alert can go out without the other.
            if (emailAddress != "")
            {
                // The heading text in this template is fixed and does not depend on the entity or
                // the action. It says "updated" even for a create or a delete.
                var emailBody = $@"Hello Admin,<br /><br />
A LabManagementType has been <b>updated</b><br /><br />
<b>LabManagementType Details</b><br /><br />
<b>EntryID (PK):</b>{PatientAdmission.EntryID}<br />";
                // Only one of these three checks can match a given action, so the body gets
                // exactly one audit line. An action outside the three adds none.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    emailBody += $"<b><i>CreatedBy(FK):</i></b>{PatientAdmission.CreatedBy.ToString()}<br />";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    emailBody += $"<b><i>UpdatedBy(FK):</i></b>{PatientAdmission.UpdatedBy.ToString()}<br />";
                // A delete reports UpdatedBy as the user who deleted the record, because no
                // separate deleted-by value is read.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    emailBody += $"<b><i>DeletedBy(FK):</i></b>{PatientAdmission.UpdatedBy.ToString()}<br />";
                // These fields are always present on the record, so they are written without a
                // null check.
                emailBody += $@"<br />
<b>PatientFK:</b>{PatientAdmission.PatientFK.ToString()}<br />
<b>IsInPatient:</b>{PatientAdmission.IsInPatient.ToString()}<br />
<b>AdmissionStarted:</b>{PatientAdmission.AdmissionStarted.ToString("yyyy-MM-dd")}<br />";
                // Each nullable field is written only when it has a value, so absent fields leave
                // no empty label in the body.
                if (PatientAdmission.AdmissionStopped.HasValue) emailBody += $"<b>AdmissionStopped:</b>{PatientAdmission.AdmissionStopped.Value.ToString("yyyy-MM-dd")}<br />";
                // "#,##0" adds group separators and drops decimals, so 12345 prints as "12,345".
                // The separator follows the current culture.
                if (PatientAdmission.AdmissionStopReasonFK.HasValue) emailBody += $"<b>AdmissionStopReasonFK:</b>{PatientAdmission.AdmissionStopReasonFK.Value.ToString("#,##0")}<br />";
                if (PatientAdmission.HealthInsuranceSubscriptionFK.HasValue) emailBody += $"<b>HealthInsuranceSubscriptionFK:</b>{PatientAdmission.HealthInsuranceSubscriptionFK.Value.ToString("#,##0")}<br />";
                if (PatientAdmission.RetainershipFK.HasValue) emailBody += $"<b>RetainershipFK:</b>{PatientAdmission.RetainershipFK.Value.ToString("#,##0")}<br />";
                if (PatientAdmission.NextOfKin01.HasValue) emailBody += $"<b>NextOfKin01:</b>{PatientAdmission.NextOfKin01.Value.ToString("#,##0")}<br />";
                if (PatientAdmission.NextOfKin02.HasValue) emailBody += $"<b>NextOfKin02:</b>{PatientAdmission.NextOfKin02.Value.ToString("#,##0")}<br />";
                if (PatientAdmission.NextOfKin03.HasValue) emailBody += $"<b>NextOfKin03:</b>{PatientAdmission.NextOfKin03.Value.ToString("#,##0")}<br />";
                // Free text is HTML-encoded because the body is sent as HTML. Markup stored in
                // Notes or SysRef then shows as text instead of being rendered.
                if (PatientAdmission.Notes != null) emailBody += $"<b>Notes:</b>{HttpUtility.HtmlEncode(PatientAdmission.Notes)}<br />";
                if (PatientAdmission.SysRef != null) emailBody += $"<b>SysRef:</b>{HttpUtility.HtmlEncode(PatientAdmission.SysRef)}<br />";
                if (PatientAdmission.BillingServiceItemFK.HasValue) emailBody += $"<b>BillingServiceItemFK:</b>{PatientAdmission.BillingServiceItemFK.Value.ToString("#,##0")}<br />";
                //because some of the recepients being SMTP servers are bouncing the new email address as redundant to verified user account email, this client suggested we include it
                //at least until we can figure out what's going wrong.
                var finalmail = emailAddress;
                // The current user's address goes in the second SendMail argument, so the user is
                // copied alongside the administrator address.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the client name in upper case followed by a fixed label. A client
                // named "north" gives "NORTH - LabManagementType".
                await SendMail(finalmail, userEmail, "", "", emailBody, $"{clientName.ToUpper()} - LabManagementType", true);
                // These assignments only drop the references early. Nothing later in the method
                // reads them.
                emailAddress = null;
                userEmail = null;
                emailBody = null;
            }
            //Send SMS
            if (phoneNumber != "")
            {
                // The SMS carries only the client name, not the record details, so it stays short
                // whatever the record holds.
                await SendSMS
                (
                    phoneNumber
                    , $"A Lab Management Type has beem updated on {clientName}."
                    , ""
                    , "9421"
                    , "", ""
                );
            }

        }

          //ERP

        //Schools Section

        public async Task NotifySchool(School School, ErpWeb.Services.MyCode.Utils.CrudAction action = ErpWeb.Services.MyCode.Utils.CrudAction.Create, string tag = "", bool flag = false)
        {
            //A. get clientname
            var clientName = GetClientName();

            //B. Do Email and SMS Notification
            var emailAddress = "";
            var phoneNumber = "";
            // The school alert follows the same pattern: e-mail only when an address is known, SMS
            // only when a phone number is known.
            (emailAddress, phoneNumber) = await GetEmailSmsAddress(School._TableName, School.EntryID, emailAddress, phoneNumber);
            
            // Everything down to SendMail, including the attachment links, is built only inside
            // this block.
            if (emailAddress != "")
            {
                //Prepare Email Body
                var emailBody = $@"Hello Admin,<br /><br />
A <b>School</b> has been <b>updated</b><br /><br />
<b>School Details</b><br /><br />
<b>EntryID (PK):</b>{School.EntryID}<br />";
                // Only one audit line is added, chosen by the action. Delete reuses UpdatedBy as
                // shown below.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    emailBody += $"<b><i>CreatedBy(FK):</i></b>{School.CreatedBy.ToString()}<br />";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    emailBody += $"<b><i>UpdatedBy(FK):</i></b>{School.UpdatedBy.ToString()}<br />";
                // On delete, the UpdatedBy value is labelled as DeletedBy.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    emailBody += $"<b><i>DeletedBy(FK):</i></b>{School.UpdatedBy.ToString()}<br />";
                // The address line shows the foreign key, then a slash, then the encoded location
                // text from GetAddressLocation. Key 42 with text "Main St" gives "42/Main St".
                emailBody += $@"<b>SchoolName:</b>{HttpUtility.HtmlEncode(School.SchoolName)}<br />
<b>AddressLocation:</b>{School.AddressLocationFK}/{HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(School.AddressLocationAddressLocationFK))}<br />
<b>Department:</b>{School.DepartmentFK}<br />";
                // Capacity is printed with group separators only when set, so 1500 prints as
                // "1,500".
                if (School.StudentCapacity.HasValue) emailBody += $"<b>StudentCapacity:</b>{School.StudentCapacity.Value.ToString("#,##0")}<br />";
                // The boolean flags print as "True" or "False" and are always included, even when
                // false.
                emailBody += $"<b>IsPrimary:</b>{School.IsPrimary.ToString()}<br />";
                emailBody += $"<b>IsSecondary:</b>{School.IsSecondary.ToString()}<br />";
                emailBody += $"<b>IsTertiary:</b>{School.IsTertiary.ToString()}<br />";
                emailBody += $"<b>IsVocational:</b>{School.IsVocational.ToString()}<br />";
                if (School.SysRef != null) emailBody += $"<b>SysRef:</b>{HttpUtility.HtmlEncode(School.SysRef)}<br />";
                if (School.SchoolCaption != null) emailBody += $"<b>SchoolCaption:</b>{HttpUtility.HtmlEncode(School.SchoolCaption)}<br />";
                if (School.SchoolMotto != null) emailBody += $"<b>SchoolMotto:</b>{HttpUtility.HtmlEncode(School.SchoolMotto)}<br />";
                // The date uses a two-digit day, an abbreviated month name and a four-digit year.
                // The month name follows the current culture.
                if (School.DateEstablished.HasValue) emailBody += $"<b>DateEstablished:</b>{School.DateEstablished.Value.ToString("dd-MMM-yyyy")}<br />";
                emailBody += $"<b>IsBoarding:</b>{School.IsBoarding.ToString()}<br />";
                emailBody += $"<b>IsGirlsOnly:</b>{School.IsGirlsOnly.ToString()}<br />";
                emailBody += $"<b>IsBoysOnly:</b>{School.IsBoysOnly.ToString()}<br />";

                //obtain all schoolAttachment records for school
                var SchoolAttachmentSchoolFKs =
                    await School.SchoolAttachmentSchoolFKs("A");

                //If there are SchoolAttachment records that tie to School
                if (SchoolAttachmentSchoolFKs.Any())
                {
                    //Empty it as a List object
                    SchoolAttachmentSchoolFKs = null;

                    #region Send Email of the Attachment(s)

                    //To be used to obtain list of files saved 
                    var fileFolderPath = HttpContext.Current.Server
                        .MapPath($@"/Uploads/School/{clientName}/{School.EntryID.ToString()}");

                    //Check if folder exists
                    if (Directory.Exists(fileFolderPath))
                    {
                        //Continue and add additional detail to Email body
                        emailBody += "<br /><br /><h3><i>Attachments</i></h3><br />";

                        //Obtain Root Folder for the remote URI
                        var UriRootFolder = HttpContext.Current.Server.MapPath(@"/");
                        // Scheme and authority come from the current request, so attachment links
                        // point at the host the user reached. This needs HttpContext.Current,
                        // which exists only while a request is being served.
                        var Uri_Scheme = HttpContext.Current.Request.Url.Scheme;
                        var Uri_Authority = HttpContext.Current.Request.Url.Authority;
                        var remoteHostUrl = $"{Uri_Scheme}://{Uri_Authority}/";

                        //Determine virtual folder path to send
                        var uriVirtualFolder = fileFolderPath.Replace(UriRootFolder, remoteHostUrl).Replace(@"\", @"/");

                        //Obtain all child records
                        SchoolAttachmentSchoolFKs =
                            await School.SchoolAttachmentSchoolFKs("A");

                        //Iterate through listing to send each of the files created/ attached
                        foreach (SchoolAttachment FSchoolAttachment in SchoolAttachmentSchoolFKs)
                        {
                            //Check if object exists on hard drive
                            if (FSchoolAttachment != null &&
                                System.IO.File.Exists(Path.Combine(fileFolderPath, FSchoolAttachment.Filename)))
                            {
                                //Construct the Uri to send as hyperlink within the email
                                var uri = $"{uriVirtualFolder}/{HttpUtility.UrlEncode(FSchoolAttachment.Filename).Replace("+", "%20")}";
                                //Construct email to correspond with available file
                                //Append hyperlink to this iteration's file(s)
                                emailBody +=
                                    $@"View Attachment Link: <a href='{uri}' target='new'>{uri}</a><br /><br />";

                                //empty variables
                                uri = null;
                            }
                        }

                        //empty variables
                        UriRootFolder = null;
                        // These are cleared only to drop references; the links are already in the
                        // body.
                        Uri_Scheme = null;
                        Uri_Authority = null;
                        remoteHostUrl = null;
                        uriVirtualFolder = null;
                    }

                    //empty variables
                    fileFolderPath = null;

                    #endregion
                }

                //because some of the recepients being SMTP servers are bouncing the new email address as redundant to verified user account email, this client suggested we include it
                //at least until we can figure out what's going wrong.
                var finalmail = emailAddress;
                // The current user is copied on the school e-mail as well.
                var userEmail = await CommonBusinessLogic.GetUserEmail(); 
                // The subject is the upper-cased client name plus " - School Management".
                await SendMail(finalmail, userEmail, "", "", emailBody, $"{clientName.ToUpper()} - School Management", true);
                emailAddress = null;
                userEmail = null;
                emailBody = null;
            }

            //Send SMS
            if (phoneNumber != "")
            {
                // The SMS is sent whether or not an e-mail went out, as long as a phone number is
                // known.
                await SendSMS
                (
                    phoneNumber
                    , $"A School has beem updated on {clientName}."
                    , ""
                    , "9421"
                    , "", ""
                );
            }
        }

        //Students Section

        public async Task NotifyStudentRegistration(StudentRegistration StudentRegistration,
            ErpWeb.Services.MyCode.Utils.CrudAction action = ErpWeb.Services.MyCode.Utils.CrudAction.Create, string tag = "", bool flag = false)
        {
            //A. get clientname
            var clientName = GetClientName();

            //B. Do Email and SMS Notification
            var emailAddress = "";
            var phoneNumber = "";
            // The student registration alert has no attachment section. It sends only the field
            // list and the audit line.
            (emailAddress, phoneNumber) = await GetEmailSmsAddress(StudentRegistration._TableName, StudentRegistration.EntryID, emailAddress, phoneNumber);
             
            // The body is built and sent only when an address is present.
            if (emailAddress != "")
            {
                //Prepare Email Body
                var emailBody = $@"Hello Admin,<br /><br />
A <b>Student Registration</b> has been <b>updated</b><br /><br />
<b>Student Registration Details</b><br /><br />
<b>EntryID (PK):</b>{StudentRegistration.EntryID}<br />";
                // Exactly one audit line matches Create, Edit or Delete. Delete shows UpdatedBy.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    emailBody += $"<b><i>CreatedBy(FK):</i></b>{StudentRegistration.CreatedBy.ToString()}<br />";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    emailBody += $"<b><i>UpdatedBy(FK):</i></b>{StudentRegistration.UpdatedBy.ToString()}<br />";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    emailBody += $"<b><i>DeletedBy(FK):</i></b>{StudentRegistration.UpdatedBy.ToString()}<br />";
                // School year, student and enrolment date are always present, so they are written
                // without checks.
                emailBody += $@"<b>SchoolYearFK:</b>{StudentRegistration.SchoolYearFK.ToString()}<br />
<b>StudentFK:</b>{StudentRegistration.StudentFK.ToString()}<br />
<b>DateEnrolled:</b>{StudentRegistration.DateEnrolled.ToString("dd-MMM-yyyy")}<br />";
                // The exit date and exit mode appear only once the student has left, when these
                // fields have values.
                if (StudentRegistration.DateExited.HasValue) emailBody += $"<b>DateExited:</b>{StudentRegistration.DateExited.Value.ToString("dd-MMM-yyyy")}<br />";
                if (StudentRegistration.StudentExitModeFK.HasValue) emailBody += $"<b>StudentExitModeFK:</b>{StudentRegistration.StudentExitModeFK.Value.ToString("#,##0")}<br />";
                // Notes and SysRef are HTML-encoded before going into the HTML body.
                if (StudentRegistration.Notes != null) emailBody += $"<b>Notes:</b>{HttpUtility.HtmlEncode(StudentRegistration.Notes)}<br />";
                if (StudentRegistration.BillingServiceItemFK.HasValue) emailBody += $"<b>BillingServiceItemFK:</b>{StudentRegistration.BillingServiceItemFK.Value.ToString("#,##0")}<br />";
                if (StudentRegistration.SysRef != null) emailBody += $"<b>SysRef:</b>{HttpUtility.HtmlEncode(StudentRegistration.SysRef)}<br />";

                //because some of the recepients being SMTP servers are bouncing the new email address as redundant to verified user account email, this client suggested we include it
                //at least until we can figure out what's going wrong.
                var finalmail = emailAddress;
                // The current user is copied on the registration e-mail.
                var userEmail = await CommonBusinessLogic.GetUserEmail(); 
                // The subject is the upper-cased client name plus " - Students Management".
                await SendMail(finalmail, userEmail, "", "", emailBody, $"{clientName.ToUpper()} - Students Management", true);
                emailAddress = null;
                userEmail = null;
                emailBody = null;
            }

            //Send SMS
            if (phoneNumber != "")
            {
                // The SMS names only the client, not the student, whichever action occurred.
                await SendSMS
                (
                    phoneNumber
                    , $"A Student Registration has beem updated on {clientName}."
                    , ""
                    , "9421"
                    , "", ""
                );
            }
        }

        //Communications Section
        //Telecom Towers Ratings Compliance Check Section

        public async Task NotifyTelecomMast(TelecomMast TelecomMast,
            ErpWeb.Services.MyCode.Utils.CrudAction action = ErpWeb.Services.MyCode.Utils.CrudAction.Create, string tag = "", bool flag = false)
        {
            //A. get clientname
            var clientName = GetClientName();

            //B. Do Email and SMS Notification
            var emailAddress = "";
            var phoneNumber = "";
            // The mast alert follows the school pattern, including attachment links from the
            // upload folder for this client and record.
            (emailAddress, phoneNumber) = await GetEmailSmsAddress(TelecomMast._TableName, TelecomMast.EntryID, emailAddress, phoneNumber);
            
            // The e-mail, including the attachment links, is built only when an address is
            // present.
            if (emailAddress != "")
            {
                //Prepare Email Body
                var emailBody = $@"Hello Admin,<br /><br />
A <b>Tower & Mast</b> asset has been <b>updated</b><br /><br />
<b>Tower & Mast asset Details</b><br /><br />
<b>EntryID (PK):</b>{TelecomMast.EntryID}<br />";
                // One audit line per action. Delete reports UpdatedBy.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    emailBody += $"<b><i>CreatedBy(FK):</i></b>{TelecomMast.CreatedBy.ToString()}<br />";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    emailBody += $"<b><i>UpdatedBy(FK):</i></b>{TelecomMast.UpdatedBy.ToString()}<br />";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    emailBody += $"<b><i>DeletedBy(FK):</i></b>{TelecomMast.UpdatedBy.ToString()}<br />";
                // The mast name is always written and is HTML-encoded because it is free text.
                emailBody += $"<b>MastName:</b>{HttpUtility.HtmlEncode(TelecomMast.MastName)}<br />";
                // Location, vendor and provider keys are written only when set, using their
                // default number formatting.
                if (TelecomMast.Location1FK.HasValue)
                    emailBody +=
                        $"<b>Location1FK:</b>{TelecomMast.Location1FK}<br />";
                if (TelecomMast.Location2FK.HasValue)
                    emailBody +=
                        $"<b>Location2FK:</b>{TelecomMast.Location2FK}<br />";
                if (TelecomMast.TelecomVendorFK.HasValue)
                    emailBody +=
                        $"<b>TelecomVendorFK:</b>{TelecomMast.TelecomVendorFK}<br />";
                if (TelecomMast.TelecomProviderFK.HasValue)
                    emailBody +=
                        $"<b>TelecomProviderFK:</b>{TelecomMast.TelecomProviderFK}<br />";
                // Free-text fields are encoded so that any markup they contain shows as literal
                // text.
                if (TelecomMast.Notes != null) emailBody += $"<b>Notes:</b>{HttpUtility.HtmlEncode(TelecomMast.Notes)}<br />";
                if (TelecomMast.SysRef != null) emailBody += $"<b>SysRef:</b>{HttpUtility.HtmlEncode(TelecomMast.SysRef)}<br />";
                // Tower location and tenancy are formatted with group separators, so 2500 prints
                // as "2,500".
                if (TelecomMast.TowerLocation.HasValue) emailBody += $"<b>TowerLocation:</b>{TelecomMast.TowerLocation.Value.ToString("#,##0")}<br />";
                if (TelecomMast.Tenancy.HasValue) emailBody += $"<b>Tenancy:</b>{TelecomMast.Tenancy.Value.ToString("#,##0")}<br />";

                //obtain all telecommast attachment records for telecommast
                var TelecomMastAttachmentTelecomMastFKs =
                    await TelecomMast.TelecomMastAttachmentTelecomMastFKs("A");

                //If there are TelecomMastAttachment records that tie to TelecomMast
                if (TelecomMastAttachmentTelecomMastFKs.Any())
                {
                    //Empty it as a List object
                    TelecomMastAttachmentTelecomMastFKs = null;

                    #region Send Email of the Attachment(s)

                    //To be used to obtain list of files saved 
                    var fileFolderPath = HttpContext.Current.Server
                        .MapPath($@"/Uploads/TelecomMast/{clientName}/{TelecomMast.EntryID.ToString()}");

                    //Check if folder exists
                    if (Directory.Exists(fileFolderPath))
                    {
                        //Continue and add additional detail to Email body
                        emailBody += "<br /><br /><h3><i>Attachments</i></h3><br />";

                        //Obtain Root Folder for the remote URI
                        var UriRootFolder = HttpContext.Current.Server.MapPath(@"/");
                        // Links are built from the current request's scheme and authority, so this
                        // code must run inside a web request.
                        var Uri_Scheme = HttpContext.Current.Request.Url.Scheme;
                        var Uri_Authority = HttpContext.Current.Request.Url.Authority;
                        var remoteHostUrl = $"{Uri_Scheme}://{Uri_Authority}/";

                        //Determine virtual folder path to send
                        var uriVirtualFolder = fileFolderPath.Replace(UriRootFolder, remoteHostUrl).Replace(@"\", @"/");

                        //Obtain all child records
                        TelecomMastAttachmentTelecomMastFKs =
                            await TelecomMast.TelecomMastAttachmentTelecomMastFKs("A");

                        //Iterate through listing to send each of the files created/ attached
                        foreach (TelecomMastAttachment FTelecomMastAttachment in TelecomMastAttachmentTelecomMastFKs)
                        {
                            //Check if object exists on hard drive
                            if (FTelecomMastAttachment != null &&
                                System.IO.File.Exists(Path.Combine(fileFolderPath,
                                    FTelecomMastAttachment.Filename)))
                            {
                                //Construct the Uri to send as hyperlink within the email
                                var uri = $"{uriVirtualFolder}/{HttpUtility.UrlEncode(FTelecomMastAttachment.Filename).Replace("+", "%20")}";
                                //Construct email to correspond with available file
                                //Append hyperlink to this iteration's file(s)
                                emailBody +=
                                    $@"View Attachment Link: <a href='{uri}' target='new'>{uri}</a><br /><br />";

                                //empty variables
                                uri = null;
                            }
                        }

                        //empty variables
                        UriRootFolder = null;
                        // These clears only release references; the body already holds the links.
                        Uri_Scheme = null;
                        Uri_Authority = null;
                        remoteHostUrl = null;
                        uriVirtualFolder = null;
                    }

                    //empty variables
                    fileFolderPath = null;

                    #endregion
                }

                //because some of the recepients being SMTP servers are bouncing the new email address as redundant to verified user account email, this client suggested we include it
                //at least until we can figure out what's going wrong.
                var finalmail = emailAddress;
                // The current user is copied on the mast e-mail.
                var userEmail = await CommonBusinessLogic.GetUserEmail(); 
                // The subject is the upper-cased client name plus " - Tower & Mast Management".
                await SendMail(finalmail, userEmail, "", "", emailBody, $"{clientName.ToUpper()} - Tower & Mast Management", true);
                emailAddress = null;
                userEmail = null;
                emailBody = null;
            }

            //Send SMS
            if (phoneNumber != "")
            {
                // The SMS is independent of the e-mail and is sent whenever a phone number is
                // known.
                await SendSMS
                (
                    phoneNumber
                    , $"A Tower & Mast asset has beem updated on {clientName}."
                    , ""
                    , "9421"
                    , "", ""
                );
            }
        }
    }
}
