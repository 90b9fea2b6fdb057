/*
 * Sends the notification for a create, edit or delete of a correspondence record. It looks up the
 * email and mobile targets for the record and builds an HTML body from the record's fields. When
 * the record's attachment folder exists, it appends links to the files found there. The body is
 * then mailed from the current user's address, and a short title is texted to the mobile number.
 * The email and SMS branches run on their own, so either, both or neither may fire.
 */
using System.Linq;
using System.Web.Mvc;

using System.Data.Entity;


using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Data.Entity.Core.Mapping;
using System.Linq.Expressions;
using System.Linq.Dynamic.Core;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.IO;
using System.Security.Cryptography;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task UpdateCorrespondence(Correspondence Correspondence, Services.MyCode.Utils.CrudAction Action)
        {
            var CompanyName = Services.MyCode.Utils.GetClientName();

            #region "Notification"

            // Both targets start empty and are replaced by the lookup for this table name and
            // entry; a channel whose value is still empty after the lookup is skipped.
            var Email = "";
            var Mobile = "";

            (Email, Mobile) = await Services.MyCode.Utils.GetEmailSmsAddress(Correspondence._TableName, Correspondence.EntryID, Email, Mobile);

            if (Email != "")
            {
                var Subject = "";

                // Only Create, Edit and Delete set a subject prefix, and any other action leaves
                // Subject empty; e.g. Edit on entry 42 gives the edit prefix, the correspondence
                // subject text and "(<ID title> :42)".
                if (Action == Services.MyCode.Utils.CrudAction.Create) Subject = Resources.GeneralNotificationSubjectAdd + " " + Resources.CorrespondenceNotificationSubject + " (" + Resources.IDNumberTitle + " :" + Correspondence.EntryID + ") ";
                if (Action == Services.MyCode.Utils.CrudAction.Edit) Subject = Resources.GeneralNotificationSubjectEdit + " " + Resources.CorrespondenceNotificationSubject + " (" + Resources.IDNumberTitle + " :" + Correspondence.EntryID + ") ";
                if (Action == Services.MyCode.Utils.CrudAction.Delete) Subject = Resources.GeneralNotificationSubjectDelete + " " + Resources.CorrespondenceNotificationSubject + " (" + Resources.IDNumberTitle + " :" + Correspondence.EntryID + ") ";

                // The shared template takes the action text for %x and the upper-cased client name
                // for %y. Each optional line is added only when its key or value is non-null, and
                // navigation objects are read without a further check, so they must be reachable
                // whenever their key is set. Delete reports UpdatedBy as the deleting user. The
                // "#" format turns a parent key of 0 into an empty string.
                var MessageBody = Resources.GeneralNotificationBodyCreation.Replace("%x", Resources.CorrespondenceNotificationAction).Replace("%y", Services.MyCode.Utils.InternetSafe(CompanyName).ToUpper())
                    + "<p>" + Resources.IDNumberTitle + ": " + Correspondence.EntryID + "</p>"
                    + (Action == Services.MyCode.Utils.CrudAction.Create ? "<p>" + Resources.NotificationCreatedBy + ": " + HttpUtility.HtmlEncode(Correspondence.CreatedBy) + "</p>" : "")
                    + (Action == Services.MyCode.Utils.CrudAction.Edit ? "<p>" + Resources.NotificationUpdatedBy + ": " + HttpUtility.HtmlEncode(Correspondence.UpdatedBy) + "</p>" : "")
                    + (Action == Services.MyCode.Utils.CrudAction.Delete ? "<p>" + Resources.NotificationDeletedBy + ": " + HttpUtility.HtmlEncode(Correspondence.UpdatedBy) + "</p>" : "")
                    + (Correspondence.SentBy != null ? "<p>" + Resources.SentByTitle + ": " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(Correspondence.CustomerSentBy)) + "</p>" : "")
                    + (Correspondence.SentTo != null ? "<p>" + Resources.SentToTitle + ": " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(Correspondence.CustomerSentTo)) + "</p>" : "")
                    + (Correspondence.CorrespondenceModeFK != null ? "<p>" + Resources.CorrespondenceModeIDTitle + ": " + HttpUtility.HtmlEncode(Correspondence.CorrespondenceModeCorrespondenceModeFK.CorrespondenceModeName) + "</p>" : "")
                    + "<p>" + Resources.CorrespondenceDateTitle + ": " + Correspondence.CorrespondenceDate.ToString("dd/MM/yyyy") + "</p>"
                    + (Correspondence.DateReceived != null ? "<p>" + Resources.DateReceivedTitle + ": " + Correspondence.DateReceived.Value.ToString("yyyy-MM-dd") + "</p>" : "")
                    + "<p>" + Resources.SubjectTitle + ": " + HttpUtility.HtmlEncode(Correspondence.Subject) + "</p>"
                    + (Correspondence.Content != null ? "<p>" + Resources.ContentTitle + ": " + HttpUtility.HtmlEncode(Correspondence.Content) + "</p>" : "")
                    + (Correspondence.Reference != null ? "<p>" + Resources.ReferenceTitle + ": " + HttpUtility.HtmlEncode(Correspondence.Reference) + "</p>" : "")
                    + (Correspondence.ParentFK != null ? "<p>" + Resources.ParentFKTitle + ": " + Correspondence.ParentFK.Value.ToString("#") + "</p>" : "")
                    + (Correspondence.ProjectFK != null ? "<p>" + Resources.ProjectFKNotification + ": " + HttpUtility.HtmlEncode(Correspondence.ProjectProjectFK.ProjectName) + "</p>" : "")
                    + "<p>" + Resources.IsResponseRequiredTitle + ": " + Correspondence.IsResponseRequired + "</p>"
                    + (Correspondence.SysRef != null ? "<p>" + Resources.SysRefTitle + ": " + HttpUtility.HtmlEncode(Correspondence.SysRef) + "</p>" : "")
                    ;

                // The attachment rows act only as a gate: the folder is looked at only if at least
                // one row exists, and the rows are read again below to build the links.
                var Attachments = await Correspondence.CorrespondenceAttachmentCorrespondenceFKs("false");
                if (Attachments.Any())
                {
                    Attachments = null;

                    // Files are expected under
                    // CommonReportFolder/Temp/Correspondence/<client>/<EntryID>; if that folder is
                    // missing, no attachment section is added even when rows exist.
                    var AttachedFilesFolder = HttpContext.Current.Server.MapPath("~/CommonReportFolder/Temp/Correspondence/" + CompanyName + "/" + Correspondence.EntryID);
                    if (Directory.Exists(AttachedFilesFolder))
                    {
                        MessageBody += "<p>" + Resources.AttachmentsTitle + ": </p>";

                        string RootDir = HttpContext.Current.Server.MapPath("~/");
                        string Protocol = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        string NewDir = AttachedFilesFolder.Replace(RootDir, Protocol).Replace(@"\", "/");

                        var Files = await Correspondence.CorrespondenceAttachmentCorrespondenceFKs("false");
                        foreach (var file in Files)
                        {
                            // Null rows and rows whose file is not in the folder are skipped, so
                            // only files present on disk are linked.
                            if (file == null || !System.IO.File.Exists(Path.Combine(AttachedFilesFolder, file.Filename))) continue;
                            // UrlEncode writes spaces as "+", which is rewritten to %20, so "a
                            // b.pdf" becomes "a%20b.pdf".
                            string lnk = NewDir + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                            MessageBody += @" <p><u><a href='" + HttpUtility.HtmlAttributeEncode(lnk) + "' target='_blank'>" + HttpUtility.HtmlEncode(lnk) + "</a></u></p>";
                            lnk = null;
                        }

                        RootDir = null;
                        Protocol = null;
                        NewDir = null;
                    }
                    AttachedFilesFolder = null;
                }
                var Recipient = Email;

                var Sender = await CommonBusinessLogic.GetUserEmail();

                // The mail goes from the signed-in user's address to the looked-up address, titled
                // with the general title, the upper-cased client name and the software title.
                await Services.MyCode.Utils.SendMail(Recipient, Sender, "", "", MessageBody, Resources.GeneralNotificationTitle + " " + CompanyName.ToUpper() + " - " + Resources.ERPSoftwareTitle, true);

                Recipient = null;
                Sender = null;
                MessageBody = null;
            }

            if (Mobile != "")
            {
                // The SMS carries only the title text, not the body, and the client name keeps its
                // original case here.
                await Services.MyCode.Utils.SendSMS(Mobile, Resources.GeneralNotificationTitle + " " + CompanyName + " - " + Resources.ERPSoftwareTitle, "", "CP", "", "");
            }

            #endregion

        }
    }
}
