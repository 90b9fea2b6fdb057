/*
 * Builds and sends notifications after a record is saved, with one NotifyAfterPost overload each
 * for activity report attachment types, staff attendance records, attendance attachments and
 * attendance attachment types. Each overload asks GetEmailSmsAddress for the email and SMS
 * recipients of the record's table and entry ID. A non-empty email list leads to an HTML summary
 * sent through SendMail, and a non-empty SMS list leads to a fixed text message. The attendance
 * overload also links attachment files found on disk. The attachment overload builds no email of
 * its own and instead calls the attendance overload for the parent record.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Security.Cryptography;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Summarises an activity report attachment type by its entry ID, one audit user, name and
        /// required flag.
        /// </summary>
        async static Task NotifyAfterPost(StaffActivityReportAttachmentType staffactivityreportattachmenttype, ErpWeb.Services.MyCode.Utils.CrudAction CRUD, string ClientUserName, bool IsDMisUser)
        {
            var ClientInitials = ErpWeb.Services.MyCode.Utils.GetClientName();
            var ToList = "";
            var ToList1 = "";
            (ToList, ToList1) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(staffactivityreportattachmenttype._TableName, staffactivityreportattachmenttype.EntryID, ToList, ToList1);
            if (ToList != "")
            {
                var html = "<center><H1> ORACLE ERP</H1></center><br>";
                html += "<H2> staffactivityreportattachmenttype SUMMARY/H2><br>";
                html += "<b>EntryID</b>: " + staffactivityreportattachmenttype.EntryID + "<br>";
                // The CRUD value adds at most one of these three lines, and any other action adds
                // none. A delete shows the UpdatedBy value under the DeletedBy label.
                if (CRUD == ErpWeb.Services.MyCode.Utils.CrudAction.Create) html += "<b>CreatedBy</b>: " + HttpUtility.HtmlEncode(staffactivityreportattachmenttype.CreatedBy) + "<br>";
                if (CRUD == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) html += "<b>UpdatedBy</b>: " + HttpUtility.HtmlEncode(staffactivityreportattachmenttype.UpdatedBy) + "<br>";
                if (CRUD == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) html += "<b>DeletedBy</b>: " + HttpUtility.HtmlEncode(staffactivityreportattachmenttype.UpdatedBy) + "<br>";
                // Free text such as names is HTML-encoded before it goes into the body, while the
                // entry ID and the boolean are appended as they are.
                html += "<b>Name</b>: " + HttpUtility.HtmlEncode(staffactivityreportattachmenttype.StaffActivityReportAttachmentTypeName) + "<br>";
                html += "<b>IsRequired</b>: " + staffactivityreportattachmenttype.IsRequired.ToString() + "<br>";

                var ToAddress = ToList;
                // The current user's email is passed as the second argument of SendMail, next to
                // the recipient list. The subject upper-cases the client initials, and the SMS
                // text uses them unchanged.
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(ToAddress, UserEmail, "", "", html, "ORACLE ERP - " + ClientInitials.ToUpper() + " - staffactivityreportattachmenttype SUMMARY", true, "", new String[] { });

                ToAddress = null;
                UserEmail = null;
                html = null;
            }
            // The SMS step does not depend on the email branch and runs even when no email was
            // sent.
            if (ToList1 != "") { await ErpWeb.Services.MyCode.Utils.SendSMS(ToList1, "ORACLE ERP - " + ClientInitials + " - staffactivityreportattachmenttype", "", "000000000000", "", ""); }
        }
        /// <summary>
        /// Builds the fullest summary, with location, device and time fields, plus links to
        /// uploaded attachment files.
        /// </summary>
        async static Task NotifyAfterPost(StaffAttendance staffattendance, ErpWeb.Services.MyCode.Utils.CrudAction CRUD, string ClientUserName, bool IsDMisUser)
        {
            var ClientInitials = ErpWeb.Services.MyCode.Utils.GetClientName();
            var ToList = "";
            var ToList1 = "";
            (ToList, ToList1) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(staffattendance._TableName, staffattendance.EntryID, ToList, ToList1);
            if (ToList != "")
            {
                var html = "<center><H1> ORACLE ERP</H1></center><br>";
                html += "<H2> StaffAttendance SUMMARY/H2><br>";
                html += "<b>EntryID</b>: " + staffattendance.EntryID + "<br>";
                if (CRUD == ErpWeb.Services.MyCode.Utils.CrudAction.Create) html += "<b>CreatedBy</b>: " + HttpUtility.HtmlEncode(staffattendance.CreatedBy) + "<br>";
                if (CRUD == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) html += "<b>UpdatedBy</b>: " + HttpUtility.HtmlEncode(staffattendance.UpdatedBy) + "<br>";
                if (CRUD == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) html += "<b>DeletedBy</b>: " + HttpUtility.HtmlEncode(staffattendance.UpdatedBy) + "<br>";
                html += "<b>Status</b>: " + HttpUtility.HtmlEncode(staffattendance.TagId) + "<br>";
                html += "<b>DeviceID</b>: " + HttpUtility.HtmlEncode(staffattendance.DeviceID) + "<br>";
                // Nullable fields appear only when they hold a value. The "n0" format adds group
                // separators and no decimals, so 12345 prints as "12,345" under a culture that
                // uses commas.
                if (staffattendance.NfcCardFK != null) html += "<b>NfcCardFK</b>: " + staffattendance.NfcCardFK.Value.ToString("n0") + "<br>";
                if (staffattendance.UserDeviceFK != null) html += "<b>UserDeviceFK</b>: " + staffattendance.UserDeviceFK.Value.ToString("n0") + "<br>";
                if (staffattendance.GoogleStreetName != null) html += "<b>Address</b>: " + HttpUtility.HtmlEncode(staffattendance.GoogleStreetName) + "<br>";
                if (staffattendance.Lat != null) html += "<b>Lat</b>: " + staffattendance.Lat.Value.ToString() + "<br>";
                if (staffattendance.Lng != null) html += "<b>Lng</b>: " + staffattendance.Lng.Value.ToString() + "<br>";
                // EntryTime is always printed in 12-hour form, so an entry at 14:05 shows its time
                // as "02:05 PM". ExitTime prints only when it is set.
                html += "<b>EntryTime</b>: " + staffattendance.EntryTime.ToString("dd-MMM-yyyy hh:mm tt") + "<br>";
                if (staffattendance.ExitTime != null) html += "<b>ExitTime</b>: " + staffattendance.ExitTime.Value.ToString("dd-MMM-yyyy hh:mm tt") + "<br>";
                if (staffattendance.SysRef != null) html += "<b>SYSREF</b>: " + HttpUtility.HtmlEncode(staffattendance.SysRef) + "<br>";

                // This first fetch only checks that any attachment rows exist and is then dropped.
                // The rows are fetched again for the loop below.
                var StaffAttendanceAttachments = await staffattendance.StaffAttendanceAttachmentStaffAttendanceFKs("");
                if (StaffAttendanceAttachments.Any())
                {
                    StaffAttendanceAttachments = null;
                    // Files are looked up under ~/Content/jsc/UploadedFiles/<client
                    // initials>/<attendance EntryID>. If that folder is absent, no ATTACHMENTS
                    // heading is written even when attachment rows exist.
                    var StorageFolderPath = HttpContext.Current.Server.MapPath(@"~/Content/jsc/UploadedFiles/" + ClientInitials + @"/" + staffattendance.EntryID.ToString());
                    if (Directory.Exists(StorageFolderPath))
                    {
                        html += "<H2><b><u>ATTACHMENTS";
                        var RootServerUploadFolderPath = HttpContext.Current.Server.MapPath(@"~/Content/jsc");
                        var AppUri = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + @"/Content/jsc";
                        // The part of the physical path below ~/Content/jsc is appended to the
                        // site base URL plus /Content/jsc, and backslashes become forward slashes to form a link
                        // prefix.
                        var FilePath1 = StorageFolderPath.Replace(RootServerUploadFolderPath, AppUri).Replace("\\", @"/");
                        var StaffAttendanceAttachmentStaffAttendances1 = await staffattendance.StaffAttendanceAttachmentStaffAttendanceFKs("");
                        foreach (var staffattendanceattachment in StaffAttendanceAttachmentStaffAttendances1)
                        {
                            if (staffattendanceattachment == null) continue;
                            // Null rows and rows whose file is not on disk are skipped without
                            // notice, so the email lists only files that exist at send time.
                            if (!File.Exists(Path.Combine(StorageFolderPath, staffattendanceattachment.Filename))) continue;
                            // UrlEncode writes spaces as "+", which are turned into "%20", so "my
                            // file.pdf" becomes "my%20file.pdf". The href value is then
                            // attribute-encoded and the visible text HTML-encoded.
                            var FilePath = FilePath1 + "/" + HttpUtility.UrlEncode(staffattendanceattachment.Filename).Replace("+", "%20");
                            html += "<a href = '" + HttpUtility.HtmlAttributeEncode(FilePath) + @"'>" + HttpUtility.HtmlEncode(FilePath) + "</a><br/>";
                            FilePath = null;

                        }
                        RootServerUploadFolderPath = null;
                        AppUri = null;
                        FilePath1 = null;
                    }
                    StorageFolderPath = null;
                }

                var ToAddress = ToList;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The body now holds the summary and, when files were found, the ATTACHMENTS
                // heading followed by one link per file.
                await ErpWeb.Services.MyCode.Utils.SendMail(ToAddress, UserEmail, "", "", html, "ORACLE ERP - " + ClientInitials.ToUpper() + " - StaffAttendance SUMMARY", true, "", new String[] { });

                ToAddress = null;
                UserEmail = null;
                html = null;
            }
            // The SMS text is fixed and carries no field from the record.
            if (ToList1 != "") { await ErpWeb.Services.MyCode.Utils.SendSMS(ToList1, "ORACLE ERP - " + ClientInitials + " -StaffAttendance bio recorded successfully at your end", "", "000000000000", "", ""); }
        }
        /// <summary>
        /// The attachment's own email recipients only decide whether the parent attendance overload
        /// runs. That overload then looks up the recipients for the attendance table and sends them
        /// the full attendance summary, including every attachment link.
        /// </summary>
        async static Task NotifyAfterPost(StaffAttendanceAttachment staffattendanceattachment, ErpWeb.Services.MyCode.Utils.CrudAction CRUD, string ClientUserName, bool IsDMisUser)
        {
            var ClientInitials = ErpWeb.Services.MyCode.Utils.GetClientName();
            var ToList = "";
            var ToList1 = "";
            (ToList, ToList1) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(staffattendanceattachment._TableName, staffattendanceattachment.EntryID, ToList, ToList1);
            if (ToList != "")
            {
                // A StaffAttendanceFK of zero or less means there is no parent record, so no email
                // follows. The same CRUD action is passed on, so the parent summary shows the
                // audit line that matches the attachment change.
                if (staffattendanceattachment.StaffAttendanceFK > 0) await NotifyAfterPost(staffattendanceattachment.StaffAttendanceStaffAttendanceFK, CRUD, ClientUserName, IsDMisUser);
            }
            // The attachment's SMS is sent on its own, apart from any SMS the parent attendance
            // record may send.
            if (ToList1 != "") { await ErpWeb.Services.MyCode.Utils.SendSMS(ToList1, "ORACLE ERP - " + ClientInitials + " - staffattendanceattachment", "", "000000000000", "", ""); }
        }
        /// <summary>
        /// Mirrors the activity report attachment type overload but reads the attendance attachment
        /// type's name and required flag.
        /// </summary>
        async static Task NotifyAfterPost(StaffAttendanceAttachmentType staffattendanceattachmenttype, ErpWeb.Services.MyCode.Utils.CrudAction CRUD, string ClientUserName, bool IsDMisUser)
        {
            var ClientInitials = ErpWeb.Services.MyCode.Utils.GetClientName();
            var ToList = "";
            var ToList1 = "";
            (ToList, ToList1) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(staffattendanceattachmenttype._TableName, staffattendanceattachmenttype.EntryID, ToList, ToList1);
            if (ToList != "")
            {
                var html = "<center><H1> ORACLE ERP</H1></center><br>";
                html += "<H2> staffattendanceattachmenttype SUMMARY/H2><br>";
                html += "<b>EntryID</b>: " + staffattendanceattachmenttype.EntryID + "<br>";
                if (CRUD == ErpWeb.Services.MyCode.Utils.CrudAction.Create) html += "<b>CreatedBy</b>: " + HttpUtility.HtmlEncode(staffattendanceattachmenttype.CreatedBy) + "<br>";
                if (CRUD == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) html += "<b>UpdatedBy</b>: " + HttpUtility.HtmlEncode(staffattendanceattachmenttype.UpdatedBy) + "<br>";
                if (CRUD == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) html += "<b>DeletedBy</b>: " + HttpUtility.HtmlEncode(staffattendanceattachmenttype.UpdatedBy) + "<br>";
                html += "<b>Name</b>: " + HttpUtility.HtmlEncode(staffattendanceattachmenttype.StaffAttendanceAttachmentTypeName) + "<br>";
                html += "<b>IsRequired</b>: " + staffattendanceattachmenttype.IsRequired.ToString() + "<br>";

                var ToAddress = ToList;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject names the attendance attachment type, so recipients can tell this
                // message from the activity report version that has the same layout.
                await ErpWeb.Services.MyCode.Utils.SendMail(ToAddress, UserEmail, "", "", html, "ORACLE ERP - " + ClientInitials.ToUpper() + " - staffattendanceattachmenttype SUMMARY", true, "", new String[] { });

                ToAddress = null;
                UserEmail = null;
                html = null;
            }
            // As in the other overloads, this SMS goes out whether or not an email was sent.
            if (ToList1 != "") { await ErpWeb.Services.MyCode.Utils.SendSMS(ToList1, "ORACLE ERP - " + ClientInitials + " - staffattendanceattachmenttype", "", "000000000000", "", ""); }
        }
    }
}
