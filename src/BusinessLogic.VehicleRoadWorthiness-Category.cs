/*
 * Builds and sends email and SMS notifications for a changed vehicle roadworthiness record or
 * admission application. Both methods follow the same path: they look up the notification email
 * address and phone number for the record's table and entry, build an HTML email body from the
 * record's fields, add links to attachment files found on disk, send the mail, and then send a
 * short SMS if a phone number came back. The admission method also adds an HTML table of the
 * application's processing actions, read with a SQL query, before the attachment links. Both read
 * the current HTTP request to map folders and build URLs, so they need a live HttpContext.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the notifications for one roadworthiness record after a create, edit or delete,
        /// with the record and the action passed in by the caller.
        /// </summary>
        public static async Task VehicleRoadWorthinessNotification(VehicleRoadWorthiness VehicleRoadWorthiness, Utils.CrudAction Action)
        {
            // The client name picks the per-client attachment folder and appears in the mail
            // subject and the SMS text.
            string clientName = Utils.GetClientName();

            // - send the email and sms notifications
            string EmailAddress = "";
            string PhoneNumber = "";

            // Get the email and sms notification addresses
            (EmailAddress, PhoneNumber) = await Utils.GetEmailSmsAddress(VehicleRoadWorthiness._TableName, VehicleRoadWorthiness.EntryID, EmailAddress, PhoneNumber);

            // A null or empty address skips the whole email part, but the SMS check further down
            // still runs.
            if (EmailAddress != null && EmailAddress != "")
            {
                // Build the email body
                string Body = "";
                Body += $"EntryID: {VehicleRoadWorthiness.EntryID}" + $"<br>";

                // Only Create, Edit and Delete add a user line, and any other action adds none;
                // Delete shows UpdatedBy because the record holds no separate deleting-user field.
                if (Action == Utils.CrudAction.Create)
                    Body += $"Created By: {HttpUtility.HtmlEncode(VehicleRoadWorthiness.CreatedBy)}" + $"<br>";

                if (Action == Utils.CrudAction.Edit)
                    Body += $"Updated By: {HttpUtility.HtmlEncode(VehicleRoadWorthiness.UpdatedBy)}" + $"<br>";

                if (Action == Utils.CrudAction.Delete)
                    Body += $"Deleted By: {HttpUtility.HtmlEncode(VehicleRoadWorthiness.UpdatedBy)}" + $"<br>";

                // Foreign keys and dates always appear, while the optional fields below are added
                // only when not null; "N0" formats whole numbers with group separators, so 12345
                // shows as "12,345" in a culture that uses commas.
                Body += $"VehicleFK: {VehicleRoadWorthiness.VehicleFK}" + $"<br>";
                Body += $"RoadWorthinessStartDate: {VehicleRoadWorthiness.RoadWorthinessStartDate.ToString("dd-MMM-yyyy")}" + $"<br>";
                Body += $"RoadWorthinessExpiryDate: {VehicleRoadWorthiness.RoadWorthinessExpiryDate.ToString("dd-MMM-yyyy")}" + $"<br>";

                // Free-text values are HTML-encoded so that characters such as "<" or "&" display
                // as text in the HTML mail.
                if (VehicleRoadWorthiness.RoadWorthinessNumber != null)
                    Body += $"RoadWorthinessNumber: {HttpUtility.HtmlEncode(VehicleRoadWorthiness.RoadWorthinessNumber)}" + $"<br>";

                if (VehicleRoadWorthiness.IssuedBy != null)
                    Body += $"IssuedBy: {VehicleRoadWorthiness.IssuedBy.Value.ToString("N0")}" + $"<br>";

                if (VehicleRoadWorthiness.BillDetailsFK != null)
                    Body += $"BillDetailsFK: {VehicleRoadWorthiness.BillDetailsFK.Value.ToString("N0")}" + $"<br>";

                if (VehicleRoadWorthiness.SysRef != null)
                    Body += $"SysRef: {HttpUtility.HtmlEncode(VehicleRoadWorthiness.SysRef)}" + $"<br>";

                // Check if there is an attachment
                ICollection<VehicleRoadWorthinessAttachment> VehicleRoadWorthinessAttachments = await VehicleRoadWorthiness.VehicleRoadWorthinessAttachmentVehicleRoadWorthinessFKs("");

                // This count check only decides whether to look for the attachment folder; the
                // list is loaded again below before any links are built.
                if (VehicleRoadWorthinessAttachments.Any())
                {
                    VehicleRoadWorthinessAttachments = null;

                    // Attachments live under a folder per client and per entry, so the path
                    // depends on both the client name and EntryID.
                    var _sourcePath = HttpContext.Current.Server.MapPath(@$"~/Areas/Services/Files/VehicleRoadWorthinessAttachments/{clientName}/{VehicleRoadWorthiness.EntryID}");

                    // If the folder is missing, no attachment heading or links are added, even
                    // when attachment rows exist.
                    if (Directory.Exists(_sourcePath))
                    {
                        Body += $"<hr><b>Vehicle Roadworthiness Attachment(s):</b><br>";

                        // Define your absolute path
                        var localhostDrive = HttpContext.Current.Server.MapPath(@$"~/");
                        var currentUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var urlFolder = _sourcePath.Replace(localhostDrive, currentUrl).Replace(@$"\", "/"); ;

                        VehicleRoadWorthinessAttachments = await VehicleRoadWorthiness.VehicleRoadWorthinessAttachmentVehicleRoadWorthinessFKs("");

                        foreach (var attachment in VehicleRoadWorthinessAttachments)
                        {
                            // Null rows and rows whose file is not on disk are skipped, so only
                            // files that exist get a link.
                            if (attachment == null || !File.Exists(Path.Combine(_sourcePath, attachment.Filename)))
                                continue;

                            // UrlEncode turns spaces into "+", which is then changed to "%20", so
                            // "my file.pdf" becomes "my%20file.pdf" in the link.
                            var fileProperty = urlFolder + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace(@"+", "%20");

                            Body += $"<a href='{fileProperty}' target='_blank'>{fileProperty}</a>" + $"<br>";
                        }

                        localhostDrive = null;
                        currentUrl = null;
                        urlFolder = null;
                    }
                    _sourcePath = null;
                }

                // The notification address found above is passed to SendMail in its sender
                // argument, and the value from GetUserEmail goes in the next argument; the last
                // argument true marks the body as HTML.
                string SenderEmail = EmailAddress;
                string SenderEmailPassword = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(SenderEmail, SenderEmailPassword, "", "", Body, $"Notification from ERP {clientName.ToUpper()}", true);

                SenderEmail = null;
                SenderEmailPassword = null;
                Body = null;
            }

            // The SMS is sent whenever the phone number differs from the empty string, with the
            // same fixed text for every action and the dialling prefix passed to SendSMS.
            if (PhoneNumber != "")
                await Utils.SendSMS(PhoneNumber, $"Vehicle Roadworthiness Entry Added to ERP {clientName}", "", "+263", "", "");
        }

        /// <summary>
        /// Sends the notifications for one admission application in the same way as the
        /// roadworthiness method, adding a table of its processing actions to the email.
        /// </summary>
        public static async Task AdmissionApplicationNotification(AdmissionApplication AdmissionApplication, Utils.CrudAction Action, string Category, bool excludeAttachedFilesAndDocuments)
        {

            string clientName = Utils.GetClientName();

            // - send the email and sms notifications
            string EmailAddress = "";
            string PhoneNumber = "";

            // Get the email and sms notification addresses
            (EmailAddress, PhoneNumber) = await Utils.GetEmailSmsAddress(AdmissionApplication._TableName, AdmissionApplication.EntryID, EmailAddress, PhoneNumber);

            if (EmailAddress != null && EmailAddress != "")
            {
                // Build the email body
                string Body = "";
                Body += $"EntryID: {AdmissionApplication.EntryID}" + $"<br>";

                if (Action == Utils.CrudAction.Create)
                    Body += $"Created By: {HttpUtility.HtmlEncode(AdmissionApplication.CreatedBy)}" + $"<br>";

                if (Action == Utils.CrudAction.Edit)
                    Body += $"Updated By: {HttpUtility.HtmlEncode(AdmissionApplication.UpdatedBy)}" + $"<br>";

                if (Action == Utils.CrudAction.Delete)
                    Body += $"Deleted By: {HttpUtility.HtmlEncode(AdmissionApplication.UpdatedBy)}" + $"<br>";

                Body += $"SchoolClassFK: {AdmissionApplication.SchoolClassFK}" + $"<br>";
                Body += $"ApplicantFK: {AdmissionApplication.ApplicantFK}" + $"<br>";
                Body += $"AcademicPeriodFK: {AdmissionApplication.AcademicPeriodFK}" + $"<br>";
                Body += $"ApplicationDate: {AdmissionApplication.ApplicationDate.ToString("dd-MMM-yyyy")}" + $"<br>";

                if (AdmissionApplication.BillingServiceItemFK != null)
                    Body += $"BillingServiceItemFK: {AdmissionApplication.BillingServiceItemFK.Value.ToString("N0")}" + $"<br>";

                if (AdmissionApplication.SysRef != null)
                    Body += $"SysRef: {HttpUtility.HtmlEncode(AdmissionApplication.SysRef)}" + $"<br>";

                // The processing-actions section always appears in the email, even when the
                // application has no actions.
                Body += @$"<hr><b><u>Application Processing Actions:</u></b>{ "<br>"}";

                // Joins each processing action to its action definition for the name, looks up the
                // user name, and keeps only rows for this application, oldest first by TimeStamp.
                List<AdmissionApplicationProcessingAction> AdmissionApplicationProcessingActions = await DTO.AdmissionApplicationProcessingAction(
                    @"SELECT " +
                    	@"T.EntryID, " +
                    	@"T.ActionCodeFK, " +
                    	@"T.TimeStamp, " +
                    	@"X.ProcessingActionName, " +
                    	@"X.ProcessingActionDescr, " +
                    	@"X.ProcessingActionSortOrder, " +
                    	@"T.ActionedBy, " +
                    	@"(SELECT UserName FROM Users Z WHERE Z.EntryID = T.ActionedBy) AS 'ActionedByName', " +
                    	@"T.ActionComment, " +
                    	@"T.ProcessingStartDate, " +
                    	@"T.ProcessingCompletedDate, " +
                    	@"T.ProcessingPeriodInHrs " +
                    @"FROM " +
                    @"AdmissionApplicationProcessingActions AS T " +
                    @"JOIN " +
                    	@"ApplicationProcessingActions AS X " +
                    @"ON X.EntryID = T.ActionCodeFK " +
                    @"WHERE T.AdmissionApplicationFK = " + AdmissionApplication.EntryID + " " +
                    @"ORDER BY T.TimeStamp"
                );

                // The anonymous columns are in the same order as the table header passed below:
                // action name, timestamp, actioner and comment; a null TimeStamp gives an empty
                // cell.
                var AdmissionApplicationProcessingActionsMod = AdmissionApplicationProcessingActions.Select(TableLine => new
                {
                    Col01 = TableLine.ProcessingActionName.Trim(),
                    Col02 = TableLine.TimeStamp?.ToString("dd-MMM-yyyy HH:mm"),
                    Col03 = TableLine.ActionedBy,
                    Col04 = TableLine.ActionComment.Trim(),
                });

                // The opening table tag and header row are passed into the helper, and the closing
                // tag is appended on the next line.
                Body += Utils.HtmlTableFromList(AdmissionApplicationProcessingActionsMod, @"<table align='center' style='width:100%'>", @"<thead><tr><th>Action Name</th><th>Timestamp</th><th>Actioned By</th><th>Action Comment</th></tr></thead>");

                Body += "</table>";
                AdmissionApplicationProcessingActions = null;
                AdmissionApplicationProcessingActionsMod = null;

                // Check if there is an attachment
                ICollection<AdmissionApplicationAttachment> AdmissionApplicationAttachments = await AdmissionApplication.AdmissionApplicationAttachmentAdmissionApplicationFKs("");

                // As above, the count only triggers the folder check, and the list is reloaded
                // before the links are built.
                if (AdmissionApplicationAttachments.Any())
                {
                    AdmissionApplicationAttachments = null;

                    var _sourcePath = HttpContext.Current.Server.MapPath(@$"~/Areas/Services/Files/AdmissionApplicationAttachments/{clientName}/{AdmissionApplication.EntryID}");

                    if (Directory.Exists(_sourcePath))
                    {
                        Body += $"<hr><b>Admission Application Attachment(s):</b><br>";

                        // Define your absolute path
                        var localhostDrive = HttpContext.Current.Server.MapPath(@$"~/");
                        var currentUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var urlFolder = _sourcePath.Replace(localhostDrive, currentUrl).Replace(@$"\", "/"); ;

                        AdmissionApplicationAttachments = await AdmissionApplication.AdmissionApplicationAttachmentAdmissionApplicationFKs("");

                        foreach (var attachment in AdmissionApplicationAttachments)
                        {
                            if (attachment == null || !File.Exists(Path.Combine(_sourcePath, attachment.Filename)))
                                continue;

                            // Spaces in file names are written as "%20" rather than "+" so the
                            // link opens the file on disk.
                            var fileProperty = urlFolder + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace(@"+", "%20");

                            Body += $"<a href='{fileProperty}' target='_blank'>{fileProperty}</a>" + $"<br>";
                        }

                        localhostDrive = null;
                        currentUrl = null;
                        urlFolder = null;
                    }
                    _sourcePath = null;
                }

                string SenderEmail = EmailAddress;
                string SenderEmailPassword = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(SenderEmail, SenderEmailPassword, "", "", Body, $"Notification from ERP {clientName.ToUpper()}", true);

                SenderEmail = null;
                SenderEmailPassword = null;
                Body = null;
            }

            // Same SMS rule as the roadworthiness method: any number other than the empty string
            // gets the fixed message.
            if (PhoneNumber != "")
                await Utils.SendSMS(PhoneNumber, $"Admission Application Entry Added to ERP {clientName}", "", "+263", "", "");
        }
    }
}
