/*
 * Runs as save hooks for four entity types: before a write it validates an appointment request's
 * requester, and after a write it notifies by email and SMS. Each notifying AfterSave looks up an
 * email address and a mobile number for the entity's table and EntryID, then builds an HTML
 * message listing the entity's fields. It sends that message from the current user's address and
 * sends a short fixed SMS; each channel is used only if its address is non-empty. Appointment
 * request mails also carry links to attachment files found on disk, while ApplicationTemplate,
 * ApplicationType and attachment saves run no validation, and attachment saves notify no one.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models {
    using System;
    using System.Web;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Web.Mvc;
    using System.Threading.Tasks;

    /// <summary>
    /// Contains the business logic run before and after entities (i.e. tables in the database or views) are stored.
    /// </summary>
    public partial class BusinessLogic {

        /// <summary>
        /// Called just before AppointmentRequests data are stored in the database.
        /// Validates the requester of the appointment.
        /// </summary>
        public static async Task BeforeSave(AppointmentRequest entity, MyCode.Utils.CrudAction action) {
            // Only NoncorporateRequestedBy is checked here; the two false flags are passed as they
            // stand and no other field of the request is validated in this hook.
            await CommonBusinessLogic.ValidateCustomer(entity.NoncorporateRequestedBy, false, false); // Test the requested by
        }

        /// <summary>
        /// Called just after AppointmentRequests data have been stored in the database.
        /// </summary>
        public static async Task AfterSave(AppointmentRequest entity, MyCode.Utils.CrudAction action, string userName, bool isBatch) {

            // The client name is used three times below: as a folder in the upload path,
            // upper-cased in the sender label of the mail, and inside the SMS text.
            string clientName = MyCode.Utils.GetClientName();

            // Both values start as empty strings, and the comparisons with "" further down decide
            // whether mail and SMS are sent, so a lookup that finds nothing keeps a channel
            // switched off.
            string email = "";
            string mobileNumber = "";

            (email, mobileNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, mobileNumber);
            // Mail and SMS are decided separately, so a save can send both, either one or neither.
            if (email != "") {
                #region Setup Email Parameters
                string subject;
                string msg;

                // Any action other than Create, Edit or Delete falls back to the create subject,
                // which also leaves subject definitely assigned for its use below.
                switch (action) {
                    case MyCode.Utils.CrudAction.Create:
                        subject = HtmlSource.SFOB_EMAIL_SUBJECT_CREATE;
                        break;
                    case MyCode.Utils.CrudAction.Edit:
                        subject = HtmlSource.SFOB_EMAIL_SUBJECT_EDIT;
                        break;
                    case MyCode.Utils.CrudAction.Delete:
                        subject = HtmlSource.SFOB_EMAIL_SUBJECT_DELETE;
                        break;
                    default:
                        subject = HtmlSource.SFOB_EMAIL_SUBJECT_CREATE;
                        break;
                }
                // The subject is repeated as its own paragraph, and a second paragraph is opened
                // that each field line, ended by DESCRIPTION_CLOSING, is appended to.
                msg = "<p>" + subject + "</p>";
                msg += "<p>";
                msg += HtmlSource.SFOB_EntryID + entity.EntryID.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy under the same
                // label; any other action shows neither.
                if (action == MyCode.Utils.CrudAction.Create) msg += HtmlSource.SFOB_CreatedBy + entity.CreatedBy.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                if (action == MyCode.Utils.CrudAction.Edit) msg += HtmlSource.SFOB_UpdatedBy + entity.UpdatedBy.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                if (action == MyCode.Utils.CrudAction.Delete) msg += HtmlSource.SFOB_UpdatedBy + entity.UpdatedBy.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                // Free-text fields are HTML-encoded because they are placed inside an HTML body,
                // whereas ids, flags and dates are appended as they are.
                msg += HtmlSource.SFOB_RequestedBy + HttpUtility.HtmlEncode(entity.RequestedBy.ToString()) + HtmlSource.DESCRIPTION_CLOSING;
                msg += HtmlSource.SFOB_RequestForName + HttpUtility.HtmlEncode(entity.RequestForName.ToString()) + HtmlSource.DESCRIPTION_CLOSING;
                // The rank is printed with the "c" currency format of the current culture, so a
                // value of 1500 shows as "$1,500.00" under en-US; it is left out when it has no
                // value.
                if (entity.RequestForRank.HasValue) msg += HtmlSource.SFOB_RequestForRank + entity.RequestForRank.Value.ToString("c") + HtmlSource.DESCRIPTION_CLOSING;
                msg += HtmlSource.SFOB_AppointmentTypeFK + entity.AppointmentTypeFK.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                // Dates are written as day, month, four-digit year, then 24-hour hours and
                // minutes, with dashes between the date parts.
                msg += HtmlSource.SFOB_ExpectedStart + entity.ExpectedStart.ToString("dd-MM-yyyy HH:mm") + HtmlSource.DESCRIPTION_CLOSING;
                msg += HtmlSource.SFOB_ExpectedEnd + entity.ExpectedEnd.ToString("dd-MM-yyyy HH:mm") + HtmlSource.DESCRIPTION_CLOSING;
                msg += HtmlSource.SFOB_IsFlexible + entity.IsFlexible.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                msg += HtmlSource.SFOB_Purpose + HttpUtility.HtmlEncode(entity.Purpose) + HtmlSource.DESCRIPTION_CLOSING;
                // Optional fields, both the nullable dates and the nullable strings, are only
                // listed when they hold a value.
                if (entity.ActualStart.HasValue) msg += HtmlSource.SFOB_ActualStart + entity.ActualStart.Value.ToString("dd-MM-yyyy HH:mm") + HtmlSource.DESCRIPTION_CLOSING;
                if (entity.ActualEnd.HasValue) msg += HtmlSource.SFOB_ActualEnd + entity.ActualEnd.Value.ToString("dd-MM-yyyy HH:mm") + HtmlSource.DESCRIPTION_CLOSING;
                if (entity.SysRef != null) msg += HtmlSource.SFOB_SysRef + HttpUtility.HtmlEncode(entity.SysRef) + HtmlSource.DESCRIPTION_CLOSING;
                if (entity.DateCancelled.HasValue) msg += HtmlSource.SFOB_DateCancelled + entity.DateCancelled.Value.ToString("dd-MM-yyyy HH:mm") + HtmlSource.DESCRIPTION_CLOSING;
                if (entity.CancellationNotes != null) msg += HtmlSource.SFOB_CancellationNotes + HttpUtility.HtmlEncode(entity.CancellationNotes) + HtmlSource.DESCRIPTION_CLOSING;

                // This first fetch of the attachments is used only to test whether there are any
                // before the upload folder is looked at.
                ICollection<AppointmentRequestAttachment> attachments = await entity.AppointmentRequestAttachmentAppointmentRequestFKs(); // Including AppointmentRequestAttachment Entities


                if (attachments.Any()) {
                    //loop to get all annex.  at the same time adjust the message    
                    attachments = null;

                    // The folder is Uploads\Docs, then the client name, then the EntryID, mapped
                    // to a physical path from the application root; this needs
                    // HttpContext.Current, so the hook has to run inside a web request.
                    string getFileSource = System.Web.HttpContext.Current.Server.MapPath(@"\Uploads\Docs\" + clientName + "/" + entity.EntryID.ToString()); 

                    // If the folder does not exist, no links are added but the mail is still sent.
                    if (System.IO.Directory.Exists(getFileSource)) {
                        msg += @"<br />";

                        string fileVirtualPath = System.Web.HttpContext.Current.Server.MapPath(@"~");
                        var appServer = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        string remoteSource = getFileSource.Replace(fileVirtualPath, appServer).Replace(@"\", "/");

                        // The attachments are fetched a second time for the loop, since the first
                        // collection was dropped above.
                        ICollection<AppointmentRequestAttachment> annexColl = await entity.AppointmentRequestAttachmentAppointmentRequestFKs();

                        foreach (AppointmentRequestAttachment list in annexColl) {
                            if (list is null) continue;
                            // Null entries and attachments whose file is not in the folder are
                            // skipped, so only files actually on disk get a link.
                            if (!System.IO.File.Exists(System.IO.Path.Combine(getFileSource, list.Filename))) continue; //If file not exist then ignore

                            // UrlEncode turns spaces into "+", which is replaced with "%20" so the
                            // name works in a URL path; "site plan.pdf" becomes "site%20plan.pdf".
                            var hyperLink = remoteSource + "/" + HttpUtility.UrlEncode(list.Filename).Replace("+", "%20");

                            // Each link is shown with the same URL as its target and its visible
                            // text, one per line.
                            msg += $"<a href='{hyperLink}'" + ">" + hyperLink + "</a>" + "<br />";
                            hyperLink = null;
                        }

                        annexColl = null;
                        fileVirtualPath = null;
                        appServer = null;
                        remoteSource = null;
                    }
                    getFileSource = null;
                }

                // The current user's address is passed as the second argument next to the
                // recipient from the lookup, and the third argument is left empty.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // Sending happens only after the body is complete, so the attachment links are
                // included; the last argument combines SFOB_EMAIL_FROM, the upper-cased client
                // name and ERP_NOTIFICATION.
                await MyCode.Utils.SendMail(email, userEmail, "", subject, msg, HtmlSource.SFOB_EMAIL_FROM + clientName.ToUpper() + HtmlSource.ERP_NOTIFICATION, true);
                msg = null;
                subject = null;
                #endregion // Setup Email Parameters
            }


            if (mobileNumber != "") {
                // The SMS carries only the client name between two fixed texts and no details of
                // the saved entity.
                var smsMsg = HtmlSource.SFOB_SMS_FROM + clientName + HtmlSource.SFOB_SMS_BODY;

                await MyCode.Utils.SendSMS(mobileNumber, smsMsg, "", HtmlSource.ERP_NOTIFICATION, "", "");
                smsMsg = null;
                clientName = null;
                email = null;
                mobileNumber = null;
            } // Block SMS

        }


        /// <summary>
        /// Called just before ApplicationTemplate data are stored in the database.
        /// </summary>
        public static async Task BeforeSave(ApplicationTemplate entity, MyCode.Utils.CrudAction action) {
        }


        /// <summary>
        /// Called just after ApplicationTemplate data have been stored in the database.
        /// </summary>
        public static async Task AfterSave(ApplicationTemplate entity, MyCode.Utils.CrudAction action, string userName, bool isBatch) {
            // Same notification flow as for appointment requests, with the OFOB texts and without
            // attachment links.
            string clientName = MyCode.Utils.GetClientName();

            string email = "";
            string mobileNumber = "";

            (email, mobileNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, mobileNumber);
            if (email != "") {
                #region Setup Email Parameters
                string subject;
                string msg;

                switch (action) {
                    case MyCode.Utils.CrudAction.Create:
                        subject = HtmlSource.OFOB_EMAIL_SUBJECT_CREATE;
                        break;
                    case MyCode.Utils.CrudAction.Edit:
                        subject = HtmlSource.OFOB_EMAIL_SUBJECT_EDIT;
                        break;
                    case MyCode.Utils.CrudAction.Delete:
                        subject = HtmlSource.OFOB_EMAIL_SUBJECT_DELETE;
                        break;
                    default:
                        subject = HtmlSource.OFOB_EMAIL_SUBJECT_CREATE;
                        break;
                }
                msg = "<p>" + subject + "</p>";
                msg += "<p>";
                msg += HtmlSource.OFOB_EntryID + entity.EntryID.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                if (action == MyCode.Utils.CrudAction.Create) msg += HtmlSource.OFOB_CreatedBy + entity.CreatedBy.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                if (action == MyCode.Utils.CrudAction.Edit) msg += HtmlSource.OFOB_UpdatedBy + entity.UpdatedBy.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                if (action == MyCode.Utils.CrudAction.Delete) msg += HtmlSource.OFOB_UpdatedBy + entity.UpdatedBy.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                msg += HtmlSource.OFOB_ApplicationTypeFK + entity.ApplicationTypeFK.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                msg += HtmlSource.OFOB_ApplicationItemFK + entity.ApplicationItemFK.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                // SortOrder is only listed when it is not null and is appended without formatting.
                if (entity.SortOrder != null) msg += HtmlSource.OFOB_SortOrder + entity.SortOrder + HtmlSource.DESCRIPTION_CLOSING;
                msg += HtmlSource.OFOB_IsRequired + entity.IsRequired.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                if (entity.SysRef != null) msg += HtmlSource.OFOB_SysRef + HttpUtility.HtmlEncode(entity.SysRef) + HtmlSource.DESCRIPTION_CLOSING;

                // The lookup's address is copied to toEmail and used as the recipient, with the
                // current user's address passed next to it.
                string toEmail = email;

                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toEmail, userEmail, "", subject, msg, HtmlSource.OFOB_EMAIL_FROM + clientName.ToUpper() + HtmlSource.ERP_NOTIFICATION, true);
                toEmail = null;
                msg = null;
                #endregion // Setup Email Parameters
            }


            // The SMS is sent whether or not a mail went out, as long as a mobile number was
            // found.
            if (mobileNumber != "") {
                var smsMsg = HtmlSource.OFOB_SMS_FROM + clientName + HtmlSource.OFOB_SMS_BODY;

                await MyCode.Utils.SendSMS(mobileNumber, smsMsg, "", HtmlSource.ERP_NOTIFICATION, "", "");
                smsMsg = null;
            }
        }


        /// <summary>
        /// Called just before ApplicationType data are stored in the database.
        /// </summary>
        public static async Task BeforeSave(ApplicationType entity, MyCode.Utils.CrudAction action) {
        }


        /// <summary>
        /// Called just after ApplicationType data have been stored in the database.
        /// </summary>
        public static async Task AfterSave(ApplicationType entity, MyCode.Utils.CrudAction action, string userName, bool isBatch) {

            // Same notification flow again, with the PFOB texts and the ApplicationType fields.
            string clientName = MyCode.Utils.GetClientName();

            string email = "";
            string mobileNumber = "";

            (email, mobileNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, mobileNumber);
            if (email != "") {
                #region Setup Email Parameters
                string subject;
                string msg;

                switch (action) {
                    case MyCode.Utils.CrudAction.Create:
                        subject = HtmlSource.PFOB_EMAIL_SUBJECT_CREATE;
                        break;
                    case MyCode.Utils.CrudAction.Edit:
                        subject = HtmlSource.PFOB_EMAIL_SUBJECT_EDIT;
                        break;
                    case MyCode.Utils.CrudAction.Delete:
                        subject = HtmlSource.PFOB_EMAIL_SUBJECT_DELETE;
                        break;
                    default:
                        subject = HtmlSource.PFOB_EMAIL_SUBJECT_CREATE;
                        break;
                }
                msg = "<p>" + subject + "</p>";
                msg += "<p>";
                msg += HtmlSource.PFOB_EntryID + entity.EntryID.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                if (action == MyCode.Utils.CrudAction.Create) msg += HtmlSource.PFOB_CreatedBy + entity.CreatedBy.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                if (action == MyCode.Utils.CrudAction.Edit) msg += HtmlSource.PFOB_UpdatedBy + entity.UpdatedBy.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                if (action == MyCode.Utils.CrudAction.Delete) msg += HtmlSource.PFOB_UpdatedBy + entity.UpdatedBy.ToString() + HtmlSource.DESCRIPTION_CLOSING;
                // ApplicationTypeName is always listed and HTML-encoded, while ViewTemplate and
                // ReportTemplate are only listed when not null.
                msg += HtmlSource.PFOB_ApplicationTypeName + HttpUtility.HtmlEncode(entity.ApplicationTypeName) + HtmlSource.DESCRIPTION_CLOSING;
                if (entity.ViewTemplate != null) msg += HtmlSource.PFOB_ViewTemplate + HttpUtility.HtmlEncode(entity.ViewTemplate) + HtmlSource.DESCRIPTION_CLOSING;
                if (entity.ReportTemplate != null) msg += HtmlSource.PFOB_ReportTemplate + HttpUtility.HtmlEncode(entity.ReportTemplate) + HtmlSource.DESCRIPTION_CLOSING;

                string toEmail = email;

                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The sender label is made of PFOB_EMAIL_FROM, the upper-cased client name and
                // ERP_NOTIFICATION.
                await MyCode.Utils.SendMail(toEmail, userEmail, "", subject, msg, HtmlSource.PFOB_EMAIL_FROM + clientName.ToUpper() + HtmlSource.ERP_NOTIFICATION, true);
                toEmail = null;
                msg = null;
                #endregion // Setup Email Parameters
            }


            // As in the other hooks, the SMS depends only on the mobile number and not on the
            // email result.
            if (mobileNumber != "") {
                var smsMsg = HtmlSource.PFOB_SMS_FROM + clientName + HtmlSource.PFOB_SMS_BODY;

                await MyCode.Utils.SendSMS(mobileNumber, smsMsg, "", HtmlSource.ERP_NOTIFICATION, "", "");
                smsMsg = null;
            }
        }


        /// <summary>
        /// Called just before AppointmentRequestAttachment data are stored in the database.
        /// </summary>
        public static async Task BeforeSave(AppointmentRequestAttachment entity, MyCode.Utils.CrudAction action) {
        }


        /// <summary>
        /// Called just after AppointmentRequestAttachment data have been stored in the database.
        /// </summary>
        public static async Task AfterSave(AppointmentRequestAttachment entity, MyCode.Utils.CrudAction action, string userName, bool isBatch) {
            // Attachment saves send nothing themselves; their files only show up as links in the
            // appointment request mail built above.
            return;
        }
    }
}
#pragma warning restore 1591
