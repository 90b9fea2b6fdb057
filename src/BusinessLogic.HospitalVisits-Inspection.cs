/*
 * Builds and sends notification emails, and short SMS texts, about saved hospital visit, hotel
 * stay and inspection records. Each method takes the same path: it reads the client name, fetches
 * the email and SMS recipients for the record's table and entry ID, and builds an HTML body from
 * the record's fields. It then adds download links for attachments that are both listed on the
 * record and present on disk under an upload folder. Finally it sends the mail and, as a separate
 * check, the SMS. The file-path and URL steps use HttpContext.Current, so they need a live web
 * request.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region HospitalVisitsSendEmail
        /// <summary>
        /// The crudAction value picks the audit line: Create shows CreatedBy, while Edit and Delete
        /// both show UpdatedBy; any other value adds no audit line.
        /// </summary>
        public async Task sendHospitalVisitsEMail(HospitalVisits added, Utils.CrudAction crudAction)
        {
            // The client name is reused in the upload folder path, the mail subject and the SMS
            // text.
            var _clientName = Utils.GetClientName();
            var emailAddress = "";
            string smSd = "";
            (emailAddress, smSd) = await Utils.GetEmailSmsAddress(added._TableName, added.EntryID, emailAddress, smSd);
            // Only the email body depends on this check; the SMS check further down runs whether
            // or not an email was sent.
            if (emailAddress != "")
            {
                var sb = "<p>'Site Personnel Medical Records' Details have been saved, Kindly review the Details below:</p>";
                sb += "<p>Entry ID = " + added.EntryID.ToString() + "</p>";
                if (crudAction == Utils.CrudAction.Create) sb += "<p>Created By = " + added.CreatedBy.ToString() + "</p>";
                if (crudAction == Utils.CrudAction.Edit) sb += "<p>Updated By = " + added.UpdatedBy.ToString() + "</p>";
                if (crudAction == Utils.CrudAction.Delete) sb += "<p>Deleted By = " + added.UpdatedBy.ToString() + "</p>";
                sb += "<p>Hospital = " + added.HospitalFK.ToString() + "</p>";
                sb += "<p>Patient = " + added.PatientFK.ToString() + "</p>";
                sb += "<p>Primary Doctor = " + added.PrimaryDoctorFK.ToString() + "</p>";
                sb += "<p>Date Of Visit = " + added.DateOfVisit.ToString("yyyy-MM-dd") + "</p>";
                // Nullable fields add a line only when they hold a value, so absent dates or bill
                // details leave no empty entry.
                if (added.DateAdmitted.HasValue) sb += "<p>Date Admitted = " + added.DateAdmitted.Value.ToString("yyyy-MM-dd") + "</p>";
                if (added.DateDischarged.HasValue) sb += "<p>Date Discharged = " + added.DateDischarged.Value.ToString("yyyy-MM-dd") + "</p>";
                if (added.BillDetailsFK.HasValue) sb += "<p>Bill Details = " + added.BillDetailsFK.Value.ToString("D") + "</p>";
                // Free text is HTML-encoded, so characters such as < or & in notes show literally
                // instead of being read as markup.
                if (added.Notes != null) sb += "<p>Notes = " + HttpUtility.HtmlEncode(added.Notes) + "</p>";
                if (added.SysRef != null) sb += "<p>System Reference = " + HttpUtility.HtmlEncode(added.SysRef) + "</p>";

                // The attachment list is awaited here for the Any check and again for the loop, so
                // it is fetched twice.
                if ((await added.HospitalVisitsAttachmentHospitalVisitsFKs()).Any())
                {
                    // The folder layout is /Uploads/Temp/HospitalVisits/{client}/{EntryID}; for
                    // example, client acme and entry 42 map /Uploads/Temp/HospitalVisits/acme/42
                    // to a physical path.
                    var directoryPath = HttpContext.Current.Server.MapPath("/Uploads/Temp/HospitalVisits/" + _clientName + "/" + added.EntryID);
                    if (Directory.Exists(directoryPath))
                    {
                        sb += "<p>Below is the list of attached files. Click on a link to download the file:</p><ul>";

                        var virtualDirectory = HttpContext.Current.Server.MapPath("/");
                        var host = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var attachmentsUrlPath = directoryPath.Replace(virtualDirectory, host).Replace("\\", "/");

                        foreach (var fileInfo in (await added.HospitalVisitsAttachmentHospitalVisitsFKs()))
                        {
                            // Null entries and files missing on disk get no link; if every one is
                            // skipped, the heading still appears with an empty list.
                            if (fileInfo == null) continue;
                            if (!File.Exists(Path.Combine(directoryPath, fileInfo.Filename))) continue;
                            // UrlEncode writes spaces as +, which is then swapped for %20 because
                            // + in a path is not a space; "scan report.pdf" becomes
                            // "scan%20report.pdf".
                            var fileAttUrl = $"{attachmentsUrlPath}/{HttpUtility.UrlEncode(fileInfo.Filename).Replace("+", "%20")}";
                            // The link text here is the full download URL.
                            sb += $"<li><a href=\"{fileAttUrl}\">{fileAttUrl}</a></li>";
                        }
                    }
                }
                // The body string goes to SendMail with the current user's email address as the
                // second argument; the subject reads "New Hospital Visit" for every crudAction.
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", sb, "Notification FROM " + _clientName.ToUpper() + ": New Hospital Visit", true);
            }
            if (smSd != "")
            {
                // The SMS text is fixed and carries no record details, whatever the crudAction.
                var smsMessage = "New Hospital Visit Created by " + _clientName + ".";
                await Utils.SendSMS(smSd, smsMessage);
            }
        }
        #endregion

        #region HotelStaysSendEmail
        /// <summary>
        /// Follows the same sequence as the hospital visit method, with hotel stay fields and a
        /// HotelStays upload folder.
        /// </summary>
        public async Task sendHotelStaysEMail(HotelStays added, Utils.CrudAction crudAction, string displayData, bool hasNonDefaultHeader)
        {
            var _clientName = Utils.GetClientName();
            var emailAddress = "";
            string smSd = "";
            (emailAddress, smSd) = await Utils.GetEmailSmsAddress(added._TableName, added.EntryID, emailAddress, smSd);
            if (emailAddress != "")
            {
                var sb = "<p>'Site Personnel Hotel Stay' Details have been saved, Kindly review the Details below:</p>";
                sb += "<p>Entry ID = " + added.EntryID.ToString() + "</p>";
                if (crudAction == Utils.CrudAction.Create) sb += "<p>Created By = " + added.CreatedBy.ToString() + "</p>";
                if (crudAction == Utils.CrudAction.Edit) sb += "<p>Updated By = " + added.UpdatedBy.ToString() + "</p>";
                if (crudAction == Utils.CrudAction.Delete) sb += "<p>Deleted By = " + added.UpdatedBy.ToString() + "</p>";
                // Hotel, Guest and Identification are turned into strings with ToString and then
                // HTML-encoded before they are inserted.
                sb += "<p>Hotel = " + HttpUtility.HtmlEncode(added.Hotel.ToString()) + "</p>";
                sb += "<p>Guest = " + HttpUtility.HtmlEncode(added.Guest.ToString()) + "</p>";
                sb += "<p>Check-in = " + added.Checkin.ToString("yyyy-MM-dd") + "</p>";
                if (added.Checkout.HasValue) sb += "<p>Check-out = " + added.Checkout.Value.ToString("yyyy-MM-dd") + "</p>";
                sb += "<p>Identification = " + HttpUtility.HtmlEncode(added.Identification.ToString()) + "</p>";
                if (added.Notes != null) sb += "<p>Notes = " + HttpUtility.HtmlEncode(added.Notes) + "</p>";
                if (added.SysRef != null) sb += "<p>System Reference = " + HttpUtility.HtmlEncode(added.SysRef) + "</p>";

                if ((await added.HotelStaysAttachmentHotelStaysFKs()).Any())
                {
                    // The folder layout is /Uploads/Temp/HotelStays/{client}/{EntryID}, with the
                    // category before the client name.
                    var directoryPath = HttpContext.Current.Server.MapPath("/Uploads/Temp/HotelStays/" + _clientName + "/" + added.EntryID);
                    if (Directory.Exists(directoryPath))
                    {
                        sb += "<p>Below is the list of attached files. Click on a link to download the file:</p><ul>";

                        var virtualDirectory = HttpContext.Current.Server.MapPath("/");
                        var host = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // The URL is derived the same way as for hospital visits: the physical
                        // root is replaced by scheme and authority, and backslashes become
                        // slashes.
                        var attachmentsUrlPath = directoryPath.Replace(virtualDirectory, host).Replace("\\", "/");

                        foreach (var fileInfo in (await added.HotelStaysAttachmentHotelStaysFKs()))
                        {
                            if (fileInfo == null) continue;
                            if (!File.Exists(Path.Combine(directoryPath, fileInfo.Filename))) continue;
                            var fileAttUrl = $"{attachmentsUrlPath}/{HttpUtility.UrlEncode(fileInfo.Filename).Replace("+", "%20")}";
                            sb += $"<li><a href=\"{fileAttUrl}\">{fileAttUrl}</a></li>";
                        }
                    }
                }
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", sb, "Notification FROM " + _clientName.ToUpper() + ": New Hotel Stay", true);
            }
            if (smSd != "")
            {
                var smsMessage = "New Hotel Stay Created by " + _clientName + ".";
                await Utils.SendSMS(smSd, smsMessage);
            }
        }
        #endregion

        #region CVSendEmail
        /// <summary>
        /// Handles Inspection records; the body is wrapped in html and body tags and names the
        /// person who made the entry.
        /// </summary>
        public async Task sendCVEMail(Inspection added, Utils.CrudAction crudAction, string displayData, bool hasNonDefaultHeader)
        {
            var _clientName = Utils.GetClientName();
            var emailAddress = "";
            string smSd = "";
            (emailAddress, smSd) = await Utils.GetEmailSmsAddress(added._TableName, added.EntryID, emailAddress, smSd);
            if (emailAddress != "")
            {
                var sb = "<html><body>";
                // Reading the name fields dereferences added.Personnel, so a null Personnel throws
                // before any mail is sent.
                sb += "<p>" + HttpUtility.HtmlEncode(added.Personnel.Firstname_Othernames1) + " " + HttpUtility.HtmlEncode(added.Personnel.Surname_LastName) + " has Created New 'Site Personnel Career Vision' Details for Staff with Entry ID: " + added.EntryID + ", Kindly review the Details attached, The Link to the Site Personnel Career Visionis given below (copy &amp; paste address if not automatic):</p>";
                // Staff and Notes are added only for Create; Staff is the HTML-encoded string form
                // of the Personnel object.
                if (crudAction == Utils.CrudAction.Create) sb += "<p>Staff = " + HttpUtility.HtmlEncode(added.Personnel) + "</p>";
                if (crudAction == Utils.CrudAction.Create) sb += "<p>Notes = " + HttpUtility.HtmlEncode(added.Notes) + "</p>";
                sb += "<br />";
                if ((await added.InspectionAttachmentInspectionFKs()).Any())
                {
                    // In this layout the client comes before the category:
                    // /Uploads/Temp/{client}/SitePersonnelCV/{EntryID}.
                    var directoryPath = HttpContext.Current.Server.MapPath($"/Uploads/Temp/{_clientName}/SitePersonnelCV/" + added.EntryID);
                    if (Directory.Exists(directoryPath))
                    {
                        sb += "<p>Below is the list of attached files. Click on a link to download the file:</p><ul>";

                        var virtualDirectory = HttpContext.Current.Server.MapPath("/");
                        var host = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var attachmentsUrlPath = directoryPath.Replace(virtualDirectory, host).Replace("\\", "/");

                        foreach (var fileInfo in (await added.InspectionAttachmentInspectionFKs()))
                        {
                            if (fileInfo == null) continue;
                            if (!File.Exists(Path.Combine(directoryPath, fileInfo.Filename))) continue;
                            var fileAttUrl = $"{attachmentsUrlPath}/{HttpUtility.UrlEncode(fileInfo.Filename).Replace("+", "%20")}";
                            // The link text is the HTML-encoded file name, while the href keeps
                            // the full URL-encoded address.
                            sb += $"<li><a href=\"{fileAttUrl}\">{HttpUtility.HtmlEncode(fileInfo.Filename)}</a></li>";
                        }
                        sb += "</ul>";
                    }
                }
                // The subject line does not change with crudAction.
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", sb, "New CV Created Notification FROM " + _clientName.ToUpper(), true);
            }
            if (smSd != "")
            {
                var smsMessage = "New CV Created by " + _clientName;
                await Utils.SendSMS(smSd, smsMessage);
            }
        }
        #endregion
    }
}
