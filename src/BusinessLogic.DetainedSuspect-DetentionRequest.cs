/*
 * Builds and sends email and SMS notifications after a detained suspect, detained suspect
 * attachment, attachment type or detention request record is saved. Each four-argument
 * NotifyAfterPost overload looks up an email and a mobile address for the record from its table
 * name and entry ID. It then handles the two channels separately: a non-empty email gets an HTML
 * summary of the record, copied to the current user's email, and a non-empty mobile number gets a
 * short fixed SMS. The attachment overload builds no summary of its own; its email branch hands
 * off to the detained suspect overload for the parent record. The two-argument overloads accept
 * the same records and actions but finish without doing anything.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.IO;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        // detained suspect
        public static async Task NotifyAfterPost(DetainedSuspect detainedSuspect, Utils.CrudAction crudAction, string emailAddress, bool isDetainedSuspect)
        {
            // The client name is used three ways below: upper-cased in the mail subject, inside
            // the SMS text, and as a folder name in the upload path.
            var senderClientName = Utils.GetClientName();
            // Both addresses start empty and are passed into the lookup. An address left empty
            // after the lookup means that channel is skipped, so a record can get email only, SMS
            // only, both or neither.
            var email = "";
            var mobileHp = "";

            (email, mobileHp) = await Utils.GetEmailSmsAddress(detainedSuspect._TableName, detainedSuspect.EntryID, email, mobileHp);

            // Every row of the HTML table is built only inside this branch. When only SMS applies,
            // none of the record's fields are read for the body.
            if (email != "")
            {
                // The body starts with a heading and an Entry ID row. Further rows are appended in
                // a fixed order: who acted, case suspect, room, dates, request, reference, then
                // attachment links.
                var notificationBody = "<div> " +
                    "<p> " +
                    "Detained Suspect" +
                    "<table> " +
                    "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Entry ID" + "</td> " +
                    "<td>" + detainedSuspect.EntryID.ToString() + "</td> " +
                    "</tr> ";

                // Only one of the three who-acted rows is added, chosen by crudAction. Create
                // shows CreatedBy; Edit and Delete both show UpdatedBy under the same "Updated By"
                // label. Any other action value adds no who-acted row.
                if (crudAction == Utils.CrudAction.Create)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Created By" + "</td> " +
                        "<td>" + detainedSuspect.CreatedBy.ToString() + "</td> " +
                        "</tr> ";

                if (crudAction == Utils.CrudAction.Edit)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Updated By" + "</td> " +
                        "<td>" + detainedSuspect.UpdatedBy.ToString() + "</td> " +
                        "</tr> ";

                if (crudAction == Utils.CrudAction.Delete)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Updated By" + "</td> " +
                        "<td>" + detainedSuspect.UpdatedBy.ToString() + "</td> " +
                        "</tr> ";

                notificationBody += "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Case Suspect FK" + "</td> " +
                    "<td>" + detainedSuspect.CaseSuspectFK.ToString() + "</td> " +
                    "</tr> ";
                notificationBody += "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Detention Room FK" + "</td> " +
                    "<td>" + detainedSuspect.DetentionRoomFK.ToString() + "</td> " +
                    "</tr> ";
                // DateDetained is written with a four-digit year, then two-digit month and day,
                // separated by hyphens. Any time part is dropped.
                notificationBody += "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Date Detained" + "</td> " +
                    "<td>" + detainedSuspect.DateDetained.ToString("yyyy-MM-dd") + "</td> " +
                    "</tr> ";

                // DateReleased is nullable. When it is null the row is left out entirely, rather
                // than shown with an empty cell.
                if (detainedSuspect.DateReleased != null)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Date Released" + "</td> " +
                        "<td>" + detainedSuspect.DateReleased.Value.ToString("yyyy-MM-dd") + "</td> " +
                        "</tr> ";

                notificationBody += "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Detention Request FK" + "</td> " +
                    "<td>" + detainedSuspect.DetentionRequestFK.ToString() + "</td> " +
                    "</tr> ";
                // SysRef is free text, so it is HTML-encoded before it goes into the cell. The
                // numeric and date fields above are written as plain ToString output.
                if (detainedSuspect.SysRef != null)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Sys Ref" + "</td> " +
                        "<td>" + HttpUtility.HtmlEncode(detainedSuspect.SysRef) + "</td> " +
                        "</tr> ";
                // The attachment list is fetched here only to test whether any attachments exist.
                // The rows themselves come from a second fetch, made only if the upload folder is
                // also present.
                var detainedSuspectAttachmentDetainedSuspectFKs = await detainedSuspect.DetainedSuspectAttachmentDetainedSuspectFKs("");
                if (detainedSuspectAttachmentDetainedSuspectFKs.Any())
                {
                    detainedSuspectAttachmentDetainedSuspectFKs = null;
                    // Attachments are looked for on disk under the web root at
                    // UploadDirectory/<client name>/<entry ID>. Both the client name and the
                    // record's EntryID must match the folder layout.
                    var dfilepath = System.Web.HttpContext.Current.Server.MapPath("~/UploadDirectory/" + senderClientName + "/" + detainedSuspect.EntryID.ToString());
                    if (Directory.Exists(dfilepath))
                    {
                        // This markup is appended once, before the attachment link rows, and only
                        // when the upload folder exists.
                        notificationBody += "</table></td></tr>";

                        var mapPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        var current = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var url = dfilepath.Replace(mapPath, current).Replace(@"\", "/");
                        var detainedSuspectAttachments = await detainedSuspect.DetainedSuspectAttachmentDetainedSuspectFKs("");
                        foreach (var detainedSuspectAttachment in detainedSuspectAttachments)
                        {
                            // A link row is written only for a non-null attachment whose file
                            // actually exists in the folder. Attachments listed in data but
                            // missing on disk are skipped without a message.
                            if (detainedSuspectAttachment == null) continue;
                            if (!File.Exists(Path.Combine(dfilepath, detainedSuspectAttachment.Filename))) continue;
                            // UrlEncode writes spaces as plus signs, so they are then replaced
                            // with %20 for the path. For example, "my file.pdf" becomes
                            // "my%20file.pdf". A literal plus in a name is encoded as %2b first,
                            // so this replace does not touch it.
                            var downloadUrl = url + "/" + HttpUtility.UrlEncode(detainedSuspectAttachment.Filename).Replace("+", "%20");
                            notificationBody += "<tr>" +
                            "<td style='background-color: #edf2fa'></td>" +
                            "<td>" +
                            "<a class='nav - link text - dark' href='" + downloadUrl + "' target='_blank'>" + downloadUrl + "</a>" +
                            "</td>" +
                            "</tr>";
                        }
                        detainedSuspectAttachments = null;
                    }
                }

                var fromEmail = email;
                // The looked-up address is passed first and the current user's email second. This
                // is the same argument order the other overloads use.
                var ccEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name between a fixed prefix and the record
                // kind. For example, client "acme" gives "NOTIFICATION: ACME - Detained Suspect".
                await Utils.SendMail(fromEmail, ccEmail, "", "", notificationBody, "NOTIFICATION: " + senderClientName.ToUpper() + " - Detained Suspect", true);

                // These null assignments only clear locals before the method returns. They have no
                // effect on the mail already sent.
                notificationBody = null;
                fromEmail = null;
                ccEmail = null;
            }

            // The SMS is sent whether or not an email went out. It carries only the record kind
            // and client name, not any field values.
            if (mobileHp != "")
            {
                var senderSms = ("Detained Suspect: " + senderClientName + " NOTIFY");
                await Utils.SendSMS(mobileHp, senderSms, "", "6565", "", "");

                senderSms = null;
            }

            senderClientName = null;
            email = null;
            mobileHp = null;
        }
        // detained suspect--

        //detained suspect attachment
        public static async Task NotifyAfterPost(DetainedSuspectAttachment detainedSuspectAttachment, Utils.CrudAction crudAction)
        {
            // Every case is empty, so this overload does nothing for any action. Because it never
            // awaits, it returns an already-completed task.
            switch (crudAction)
            {
                case Utils.CrudAction.Create:
                    {
                        break;
                    }
                case Utils.CrudAction.Edit:
                    {
                        break;
                    }
                case Utils.CrudAction.Delete:
                    {
                        break;
                    }
            }
        }
        public static async Task NotifyAfterPost(DetainedSuspectAttachment detainedSuspectAttachment, Utils.CrudAction crudAction, string emailAddress, bool isDetainedSuspect)
        {
            // The lookup here uses the attachment's own table and entry ID. So whether the parent
            // is notified depends on the attachment record having an email, not on the parent
            // having one.
            var senderClientName = Utils.GetClientName();
            var email = "";
            var mobileHp = "";

            (email, mobileHp) = await Utils.GetEmailSmsAddress(detainedSuspectAttachment._TableName, detainedSuspectAttachment.EntryID, email, mobileHp);

            if (email != "")
            {
                // A DetainedSuspectFK of zero or less means there is no parent to summarise, and
                // no email is sent. Otherwise the parent overload runs with the same action and
                // arguments. It then repeats the address lookup for the parent's own table and ID,
                // and may send its own SMS as well.
                if (detainedSuspectAttachment.DetainedSuspectFK > 0)
                {
                    await NotifyAfterPost(detainedSuspectAttachment.DetainedSuspectDetainedSuspectFK, crudAction, emailAddress, isDetainedSuspect);
                }
            }

            // This SMS uses the attachment's mobile number and its own text. A single attachment
            // post can therefore produce two SMS messages: this one and the parent's.
            if (mobileHp != "")
            {
                var senderSms = ("Detained Suspect Attachment: " + senderClientName + " NOTIFY");
                await Utils.SendSMS(mobileHp, senderSms, "", "6565", "", "");

                senderSms = null;
            }

            senderClientName = null;
            email = null;
            mobileHp = null;
        }
        //detained suspect attachment --

        //detained suspect attachment type
        public static async Task NotifyAfterPost(DetainedSuspectAttachmentType detainedSuspectAttachmentType, Utils.CrudAction crudAction)
        {
            // Every case is empty, so this overload completes at once for any action.
            switch (crudAction)
            {
                case Utils.CrudAction.Create:
                    {
                        break;
                    }
                case Utils.CrudAction.Edit:
                    {
                        break;
                    }
                case Utils.CrudAction.Delete:
                    {
                        break;
                    }
            }
        }
        public static async Task NotifyAfterPost(DetainedSuspectAttachmentType detainedSuspectAttachmentType, Utils.CrudAction crudAction, string emailAddress, bool isDetainedSuspect)
        {
            var senderClientName = Utils.GetClientName();
            var email = "";
            var mobileHp = "";

            (email, mobileHp) = await Utils.GetEmailSmsAddress(detainedSuspectAttachmentType._TableName, detainedSuspectAttachmentType.EntryID, email, mobileHp);

            // The attachment type summary has no attachment or child-list section. It is just the
            // header rows, the name and the required flag.
            if (email != "")
            {
                var notificationBody = "<div> " +
                    "<p> " +
                    "Detained Suspect Attachment Type" +
                    "<table> " +
                    "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Entry ID" + "</td> " +
                    "<td>" + detainedSuspectAttachmentType.EntryID.ToString() + "</td> " +
                    "</tr> ";

                if (crudAction == Utils.CrudAction.Create)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Created By" + "</td> " +
                        "<td>" + detainedSuspectAttachmentType.CreatedBy.ToString() + "</td> " +
                        "</tr> ";

                if (crudAction == Utils.CrudAction.Edit)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Updated By" + "</td> " +
                        "<td>" + detainedSuspectAttachmentType.UpdatedBy.ToString() + "</td> " +
                        "</tr> ";

                if (crudAction == Utils.CrudAction.Delete)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Updated By" + "</td> " +
                        "<td>" + detainedSuspectAttachmentType.UpdatedBy.ToString() + "</td> " +
                        "</tr> ";

                // The type name is HTML-encoded. The required flag below is written with
                // bool.ToString, which gives "True" or "False".
                notificationBody += "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Detained Suspect Attachment Type Name" + "</td> " +
                    "<td>" + HttpUtility.HtmlEncode(detainedSuspectAttachmentType.DetainedSuspectAttachmentTypeName) + "</td> " +
                    "</tr> ";
                notificationBody += "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Is Required" + "</td> " +
                    "<td>" + detainedSuspectAttachmentType.IsRequired.ToString() + "</td> " +
                    "</tr> ";

                var fromEmail = email;
                var ccEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromEmail, ccEmail, "", "", notificationBody, "NOTIFICATION: " + senderClientName.ToUpper() + " - Detained Suspect Attachment Type", true);
                notificationBody = null;
                fromEmail = null;
                ccEmail = null;
            }

            if (mobileHp != "")
            {
                var senderSms = ("Detained Suspect Attachment Type: " + senderClientName + " NOTIFY");
                await Utils.SendSMS(mobileHp, senderSms, "", "6565", "", "");

                senderSms = null;
            }

            senderClientName = null;
            email = null;
            mobileHp = null;
        }
        // detained suspect attachment type --
        // // detention request

        public static async Task NotifyAfterPost(DetentionRequest detentionRequest, Utils.CrudAction crudAction)
        {
            // Every case is empty, so this overload does nothing for any action.
            switch (crudAction)
            {
                case Utils.CrudAction.Create:
                    {
                        break;
                    }
                case Utils.CrudAction.Edit:
                    {
                        break;
                    }
                case Utils.CrudAction.Delete:
                    {
                        break;
                    }
            }
        }
        public static async Task NotifyAfterPost(DetentionRequest detentionRequest, Utils.CrudAction crudAction, string emailAddress, bool isDetainedSuspect)
        {
            var senderClientName = Utils.GetClientName();
            var email = "";
            var mobileHp = "";

            (email, mobileHp) = await Utils.GetEmailSmsAddress(detentionRequest._TableName, detentionRequest.EntryID, email, mobileHp);

            // Unlike the detained suspect summary, this body closes its field table and then
            // appends a second table of processing actions, built from a list rather than by hand.
            if (email != "")
            {
                var notificationBody = "<div> " +
                    "<p> " +
                    "Detention Request" +
                    "<table> " +
                    "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Entry ID" + "</td> " +
                    "<td>" + detentionRequest.EntryID.ToString() + "</td> " +
                    "</tr> ";

                if (crudAction == Utils.CrudAction.Create)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Created By" + "</td> " +
                        "<td>" + detentionRequest.CreatedBy.ToString() + "</td> " +
                        "</tr> ";

                if (crudAction == Utils.CrudAction.Edit)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Updated By" + "</td> " +
                        "<td>" + detentionRequest.UpdatedBy.ToString() + "</td> " +
                        "</tr> ";

                if (crudAction == Utils.CrudAction.Delete)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Updated By" + "</td> " +
                        "<td>" + detentionRequest.UpdatedBy.ToString() + "</td> " +
                        "</tr> ";

                notificationBody += "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Case Suspect FK" + "</td> " +
                    "<td>" + detentionRequest.CaseSuspectFK.ToString() + "</td> " +
                    "</tr> ";
                notificationBody += "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Requested Duration" + "</td> " +
                    "<td>" + detentionRequest.RequestedDuration.ToString() + "</td> " +
                    "</tr> ";
                // DetentionReason is free text and is HTML-encoded. RequestedDuration above is
                // written as plain ToString output.
                notificationBody += "<tr> " +
                    "<td style='background-color: #edf2fa'>" + "Detention Reason" + "</td> " +
                    "<td>" + HttpUtility.HtmlEncode(detentionRequest.DetentionReason) + "</td> " +
                    "</tr> ";
                if (detentionRequest.SysRef != null)
                    notificationBody += "<tr> " +
                        "<td style='background-color: #edf2fa'>" + "Sys Ref" + "</td> " +
                        "<td>" + HttpUtility.HtmlEncode(detentionRequest.SysRef) + "</td> " +
                        "</tr> ";
                
                // The field table is closed before the processing actions table is appended. The
                // two tables therefore render one after the other.
                notificationBody += "</table></div>";

                // The query is called with the column name DetentionRequestFK. Nothing from this
                // detentionRequest is passed in the call.
                var detentionRequestProcessingActionDetentionRequestFKs = await DTO.DetentionRequestProcessingAction("DetentionRequestFK");
                // Each action is reduced to four values: status name, start date, days approved
                // and comment. The status name is the action's DetentionStatus text, which may be
                // null. Select is deferred, so the projection runs when
                // HtmlTableFromList enumerates it. Setting the
                // source variable to null on the next line does not affect the projection, which
                // keeps its own reference to the source.
                var detentionRequestProcessingActions = detentionRequestProcessingActionDetentionRequestFKs.Select(s => new { DetentionStatus = s.DetentionStatus, s.StartDate, s.DaysApproved, s.Comment });
                detentionRequestProcessingActionDetentionRequestFKs = null;

                // HtmlTableFromList is given the projected rows, a bold h4 heading and an empty
                // string. This is where the deferred projection is enumerated.
                notificationBody += Utils.HtmlTableFromList(detentionRequestProcessingActions, "<h4><strong>Detention Request Processing Actions</strong></h4>", "");
                notificationBody += "</div>";

                var fromEmail = email;
                var ccEmail = await CommonBusinessLogic.GetUserEmail();
                // Same sender and copy arrangement as the detained suspect mail; only the subject
                // suffix differs.
                await Utils.SendMail(fromEmail, ccEmail, "", "", notificationBody, "NOTIFICATION: " + senderClientName.ToUpper() + " - Detention Request", true);

                notificationBody = null;
                fromEmail = null;
                ccEmail = null;
                detentionRequestProcessingActions = null;
            }

            // The SMS path is independent of the email path and never reads the processing
            // actions.
            if (mobileHp != "")
            {
                var senderSms = ("Detention Request: " + senderClientName + " NOTIFY");
                await Utils.SendSMS(mobileHp, senderSms, "", "6565", "", "");

                senderSms = null;
            }

            senderClientName = null;
            email = null;
            mobileHp = null;
        }
    }
}
