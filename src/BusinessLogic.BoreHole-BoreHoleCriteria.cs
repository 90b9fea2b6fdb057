/*
 * Sends change notices for bore holes, their attachments, attachment types and siting criteria.
 * Each NotifyAfterPost overload gets the e-mail and SMS targets for the record's table and EntryID
 * from Utils.GetEmailSmsAddress. When an address comes back, it builds an HTML body and mails it
 * with the current user's e-mail as the second address. When a number comes back, it sends a short
 * fixed SMS. The attachment overload hands its e-mail to the bore hole overload. The
 * NotifyBeforePost overloads have empty bodies.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The body is empty, so awaiting this completes at once and changes nothing.
        /// </summary>
        public static async Task NotifyBeforePost(
            BoreHole model,
            Utils.CrudAction action
        )
        {
        }
        /// <summary>
        /// dbTransact and skipNotify have defaults so callers can omit them; this overload does not
        /// read either one.
        /// </summary>
        public static async Task NotifyAfterPost(
            BoreHole model,
            Utils.CrudAction action,
            string dbTransact = "",
            bool skipNotify = false
        )
        {
            // The client name is used three times: upper-cased in the subject, as a folder name in
            // the attachment path, and as-is in the SMS text.
            string ClientName = Utils.GetClientName();
            // Both targets start empty and go into the lookup, whose returned pair replaces them.
            // Each branch below tests only for the empty string.
            string OfficialUserEmail = "";
            string OfficialUserMobile = "";
            (OfficialUserEmail, OfficialUserMobile) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, OfficialUserEmail, OfficialUserMobile);

            // Email and SMS are independent, so either can be sent without the other.
            if (OfficialUserEmail != "")
            {
                // Each field ends with its own <br>, so lines can be added or dropped without
                // touching their neighbours.
                var EmailBody = "<b>ENTRY DETAILS</b>:<br>";

                EmailBody += "<b>ENTRY ID</b>: " + model.EntryID + "<br>";

                // Only one of these three lines matches the action. A delete reports UpdatedBy as
                // the remover.
                if (action == Utils.CrudAction.Create)
                    EmailBody += "<b>CREATED BY</b>: " + HttpUtility.HtmlEncode(model.CreatedBy) + "<br>";
                if (action == Utils.CrudAction.Edit)
                    EmailBody += "<b>UPDATED BY</b>: " + HttpUtility.HtmlEncode(model.UpdatedBy) + "<br>";
                if (action == Utils.CrudAction.Delete)
                    EmailBody += "<b>REMOVED BY</b>: " + HttpUtility.HtmlEncode(model.UpdatedBy) + "<br>";

                // User-entered text is HTML-encoded because the body is HTML markup.
                EmailBody += "<b>BILLED PROPERTY</b>: " + HttpUtility.HtmlEncode(model.BilledPropertyFK) + "<br>";

                // A null BoreHoleId drops the line, but an empty string still adds a label with no
                // value.
                if (model.BoreHoleId != null)
                    EmailBody += "<b>BORE HOLE ID</b>: " + HttpUtility.HtmlEncode(model.BoreHoleId) + "<br>";
                // The pattern gives a day, short month name, year and a 12-hour time with AM/PM.
                // The month name follows the current culture.
                if (model.DateDrilled.HasValue)
                    EmailBody += "<b>DATE DRILLED</b>: " + model.DateDrilled.Value.ToString("dd MMM yyyy hh:mm tt") + "<br>";
                // "#,##0" adds group separators and no decimals, so an id of 1234 reads "1,234"
                // where the culture's separator is a comma.
                if (model.DrilledByFK.HasValue)
                    EmailBody += "<b>DRILLED BY</b>: " + model.DrilledByFK.Value.ToString("#,##0") + "<br>";

                // Booleans concatenate as "True" or "False".
                EmailBody +=
                    "<b>DEPTH</b>: " + HttpUtility.HtmlEncode(model.Depth) + "<br>" +
                    "<b>IS METERED?</b>: " + model.IsMetered + "<br>" +
                    "<b>IS TREATED?</b>: " + model.IsTreated + "<br>" +
                    "<b>IS POTABLE?</b>: " + model.IsPotable + "<br>";

                if (model.DateAbandoned.HasValue)
                    EmailBody += "<b>DATE ABANDONED</b>: " + model.DateAbandoned.Value.ToString("dd MMM yyyy hh:mm tt") + "<br>";
                // With "#,##0", fractions are rounded away: 12.6 would show as "13".
                if (model.DistanceToNearestSepticTank.HasValue)
                    EmailBody += "<b>DISTANCE TO NEAREST SEPTIC TANK</b>: " + model.DistanceToNearestSepticTank.Value.ToString("#,##0") + "<br>";
                if (model.PumpCapacity.HasValue)
                    EmailBody += "<b>PUMP CAPACITY</b>: " + model.PumpCapacity.Value.ToString("#,##0") + "<br>";
                if (model.LastInspectionDate.HasValue)
                    EmailBody += "<b>LAST INSPECTION DATE</b>: " + model.LastInspectionDate.Value.ToString("dd MMM yyyy hh:mm tt") + "<br>";
                if (model.SysRef != null)
                    EmailBody += "<b>SYS REF</b>: " + HttpUtility.HtmlEncode(model.SysRef) + "<br>";

                // This fetch only decides whether to look for the attachment folder. The list used
                // for the links is fetched again below.
                var attachments = await model.BoreHoleAttachmentBoreHoleFKs("");

                if (attachments.Any())
                {
                    attachments = null;

                    // Attachment files are expected under
                    // ~/Attachments/BoreHole/{client}/{EntryID}. The ATTACHMENTS heading appears
                    // only when that folder exists.
                    var attachmentPath = HttpContext.Current.Server.MapPath("~/Attachments/BoreHole/" + ClientName + "/" + model.EntryID);

                    if (Directory.Exists(attachmentPath))
                    {
                        EmailBody += "<b>ATTACHMENTS</b>:<br><font style='color: blue; font-style: italic; font-size: smaller'>Click any attachment to download/view</font>";

                        // The next three lines turn the folder path into a URL. The physical web
                        // root prefix is swapped for the request's scheme and authority, then
                        // backslashes become slashes. The result ends in
                        // Attachments/BoreHole/{client}/{EntryID}. The swap only works if the
                        // mapped root is an exact prefix of attachmentPath, because Replace is
                        // case-sensitive.
                        var webRootPath = HttpContext.Current.Server.MapPath("~/");
                        // Authority includes the port only when it is not the scheme's default.
                        var currURL = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var urlPath = attachmentPath.Replace(webRootPath, currURL).Replace(@"\", "/");

                        // This second fetch supplies the records whose files are checked and
                        // linked.
                        var BoreHoleAttachments = await model.BoreHoleAttachmentBoreHoleFKs("");

                        foreach (var attachment in BoreHoleAttachments)
                        {
                            // Records with no file on disk are skipped so the email carries no
                            // dead links.
                            if (attachment == null || !File.Exists(Path.Combine(attachmentPath, attachment.Filename))) continue;

                            // UrlEncode turns spaces into "+", which a URL path reads as a literal
                            // plus, so "+" is replaced with %20. For example, "bore log.pdf"
                            // becomes "bore%20log.pdf".
                            var fileURL = urlPath + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");

                            // The href is attribute-encoded and the visible text HTML-encoded,
                            // because file names are user supplied.
                            EmailBody += "<br>&bull;&nbsp;<a href='" + HttpUtility.HtmlAttributeEncode(fileURL) + "' target='_blank'>" + HttpUtility.HtmlEncode(fileURL) + "</a>";
                        }
                    }
                }

                // The subject reads "LOG | CLIENT | BORE HOLE", with the client name upper-cased.
                // The body is sent even when no attachment lines were added.
                await Utils.SendMail(OfficialUserEmail, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBody, "LOG | " + ClientName.ToUpper() + " | BORE HOLE", true, "");
            }


            // This check does not depend on the e-mail branch, so a text goes out whenever a
            // number was returned.
            if (OfficialUserMobile != "")
            {
                // The SMS holds only a fixed tag and client name, never record details.
                await Utils.SendSMS(OfficialUserMobile, "BORE HOLE : " + ClientName + " | LOG", "", WebConfig.SmsSenderId, "", "");
            }
        }
        /// <summary>
        /// Empty body; it completes at once.
        /// </summary>
        public static async Task NotifyBeforePost(
            BoreHoleAttachment model,
            Utils.CrudAction action
        )
        {
        }
        /// <summary>
        /// When an attachment changes, the parent borehole's notification sends the email. That
        /// email lists every attachment of the parent, not just this one, and only runs when
        /// BoreHoleFK is positive.
        /// </summary>
        public static async Task NotifyAfterPost(
            BoreHoleAttachment model,
            Utils.CrudAction action,
            string dbTransact = "",
            bool skipNotify = false
        )
        {
            // The attachment's own table name and EntryID pick these targets. The parent call then
            // does a separate lookup for the bore hole.
            string ClientName = Utils.GetClientName();
            string OfficialUserEmail = "";
            string OfficialUserMobile = "";
            (OfficialUserEmail, OfficialUserMobile) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, OfficialUserEmail, OfficialUserMobile);

            if (OfficialUserEmail != "")
            {
                // A BoreHoleFK of zero or less sends no e-mail at all, but the SMS below still
                // goes out.
                if (model.BoreHoleFK > 0)
                {
                    // The parent lookup uses the borehole's own table name and EntryID. The action
                    // is passed through, so an attachment delete shows as REMOVED BY with the
                    // borehole's UpdatedBy.
                    await NotifyAfterPost(
                        model.BoreHoleBoreHoleFK, action, dbTransact, skipNotify
                    );
                }
            }


            if (OfficialUserMobile != "")
            {
                // This SMS is separate from any SMS the parent call sends, so one attachment
                // change can produce two texts.
                await Utils.SendSMS(OfficialUserMobile, "BORE HOLE ATTACHMENT : " + ClientName + " | LOG", "", WebConfig.SmsSenderId, "", "");
            }
        }
        public static async Task NotifyBeforePost(
            BoreHoleAttachmentType model,
            Utils.CrudAction action
        )
        {
        }
        /// <summary>
        /// Unlike the attachment overload, this one builds its own body and does not refer to any
        /// bore hole.
        /// </summary>
        public static async Task NotifyAfterPost(
            BoreHoleAttachmentType model,
            Utils.CrudAction action,
            string dbTransact = "",
            bool skipNotify = false
        )
        {
            string ClientName = Utils.GetClientName();
            string OfficialUserEmail = "";
            string OfficialUserMobile = "";
            (OfficialUserEmail, OfficialUserMobile) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, OfficialUserEmail, OfficialUserMobile);

            if (OfficialUserEmail != "")
            {
                var EmailBody = "<b>ENTRY DETAILS</b>:<br>";

                EmailBody += "<b>ENTRY ID</b>: " + model.EntryID + "<br>";

                // Only one of these three lines can match. Any other action value leaves the body
                // with no "by" line.
                if (action == Utils.CrudAction.Create)
                    EmailBody += "<b>CREATED BY</b>: " + HttpUtility.HtmlEncode(model.CreatedBy) + "<br>";
                if (action == Utils.CrudAction.Edit)
                    EmailBody += "<b>UPDATED BY</b>: " + HttpUtility.HtmlEncode(model.UpdatedBy) + "<br>";
                if (action == Utils.CrudAction.Delete)
                    EmailBody += "<b>REMOVED BY</b>: " + HttpUtility.HtmlEncode(model.UpdatedBy) + "<br>";

                // Booleans concatenate as "True" or "False". Only the type name is HTML-encoded.
                EmailBody +=
                    "<b>BORE HOLE ATTACHMENT TYPE NAME</b>: " + HttpUtility.HtmlEncode(model.BoreHoleAttachmentTypeName) + "<br>" +
                    "<b>IS REQUIRED?</b>: " + model.IsRequired + "<br>";

                // The subject ends in "BORE HOLE ATTACHMENT TYPE", which sets it apart from the
                // bore hole mail for the same client.
                await Utils.SendMail(OfficialUserEmail, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBody, "LOG | " + ClientName.ToUpper() + " | BORE HOLE ATTACHMENT TYPE", true, "");
            }


            if (OfficialUserMobile != "")
            {
                await Utils.SendSMS(OfficialUserMobile, "BORE HOLE ATTACHMENT TYPE : " + ClientName + " | LOG", "", WebConfig.SmsSenderId, "", "");
            }
        }
        public static async Task NotifyBeforePost(
            BoreHoleCriteria model,
            Utils.CrudAction action
        )
        {
        }
        /// <summary>
        /// This overload reports no user fields, only the criteria values and a heading chosen by
        /// the action.
        /// </summary>
        public static async Task NotifyAfterPost(
            BoreHoleCriteria model,
            Utils.CrudAction action,
            string dbTransact = "",
            bool skipNotify = false
        )
        {
            string ClientName = Utils.GetClientName();
            string OfficialUserEmail = "";
            string OfficialUserMobile = "";
            // The table name is a literal here rather than model._TableName.
            (OfficialUserEmail, OfficialUserMobile) = await Utils.GetEmailSmsAddress("BoreHoleCriteria", model.EntryID, OfficialUserEmail, OfficialUserMobile);

            if (OfficialUserEmail != "")
            {
                // The body starts empty, so when none of the three actions matches, the field list
                // below is all the e-mail holds.
                var EmailBody = "";

                // The heading wording depends on the action. Any other action leaves the body
                // without a heading.
                if (action == Utils.CrudAction.Create)
                    EmailBody = "<b>ENTRY DETAILS</b>:<br>";
                if (action == Utils.CrudAction.Edit)
                    EmailBody = "<b>DETAILS BEFORE UPDATE</b>:<br>";
                if (action == Utils.CrudAction.Delete)
                    EmailBody = "<b>DETAILS BEFORE REMOVAL</b>:<br>";

                // "?." skips ToString for a null distance, and the null concatenates as nothing,
                // so the label still appears with an empty value. "#,##0.0#" keeps one to two
                // decimals: 3 gives "3.0", 2.5 gives "2.5" and 1234.567 gives "1,234.57".
                EmailBody +=
                    "<b>ENTRY ID</b>: " + model.EntryID + "<br>" +
                    "<b>CATEGORY</b>: " + HttpUtility.HtmlEncode(model.Category) + "<br>" +
                    "<b>MIN DISTANCE TO HOUSE</b>: " + model.MinDistanceToHouse?.ToString("#,##0.0#") + "<br>" +
                    "<b>MIN DISTANCE TO SEPTIC TANK</b>: " + model.MinDistanceToSepticTank?.ToString("#,##0.0#") + "<br>" +
                    "<b>MIN DISTANCE TO TREE</b>: " + model.MinDistanceToTree?.ToString("#,##0.0#") + "<br>";

                // The same body layout serves create, edit and delete. Only the heading above
                // tells them apart.
                await Utils.SendMail(OfficialUserEmail, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBody, "LOG | " + ClientName.ToUpper() + " | BORE HOLE CRITERIA", true, "");
            }


            if (OfficialUserMobile != "")
            {
                // The text names only the record type and client, the same for every action.
                await Utils.SendSMS(OfficialUserMobile, "BORE HOLE CRITERIA : " + ClientName + " | LOG", "", WebConfig.SmsSenderId, "", "");
            }
        }
    }
}
