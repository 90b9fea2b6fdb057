/*
 * Sends a notification about one correspondence record, by email and/or SMS. The destinations come
 * from a lookup on the record's table and EntryID. When an email address is returned, the method
 * builds a text body of the correspondence fields and adds links to attachment files that exist
 * under the site's CorrespondenceAttachments folder for this client and record. It then mails the
 * result to that address and to the GetUserEmail address. An SMS is sent separately whenever a
 * number came back. Building the links reads the current HTTP request, so a live HttpContext is
 * required.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// action picks the audit line (Create shows CreatedBy, and Edit and Delete both print
        /// UpdatedBy). The note and flag parameters are not read here.
        /// </summary>
        public static async Task BegForCorrespondenceNotifications(
            Correspondence correspondence,
            MyCode.Utils.CrudAction action,
            string note,
            bool flag
        )
        {
            var clientName = MyCode.Utils.GetClientName();
            var email = string.Empty;
            var sms = string.Empty;

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(
                correspondence._TableName,
                correspondence.EntryID,
                email,
                sms
            );
            // Only an exact string.Empty skips this section. A null address still enters it.
            if (!(email == string.Empty))
            {
                // Unlike the location and staffing versions, each line here starts with a newline
                // instead of ending with one. The body therefore has no trailing newline, and each
                // optional field that is null leaves no empty line. Free text such as Subject and
                // Body is HTML-encoded, so characters like "<" arrive as entities next to the raw
                // anchor tags added later.
                var body =
                    $""
                    + $"Client ID: {correspondence.EntryID}"
                    + (
                        action == MyCode.Utils.CrudAction.Create
                            ? $"{Environment.NewLine}Created By: {System.Web.HttpUtility.HtmlEncode(correspondence.CreatedBy)}"
                            : string.Empty
                    )
                    + (
                        action == MyCode.Utils.CrudAction.Edit
                            ? $"{Environment.NewLine}Updated By: {System.Web.HttpUtility.HtmlEncode(correspondence.UpdatedBy)}"
                            : string.Empty
                    )
                    + (
                        action == MyCode.Utils.CrudAction.Delete
                            ? $"{Environment.NewLine}Updated By: {System.Web.HttpUtility.HtmlEncode(correspondence.UpdatedBy)}"
                            : string.Empty
                    )
                    + $"{Environment.NewLine}Enquiry FK: {correspondence.EnquiryFK}"
                    + $"{Environment.NewLine}Correspondence Source Target: {System.Web.HttpUtility.HtmlEncode(correspondence.CorrespondenceSourceTarget)}"
                    + $"{Environment.NewLine}Correspondence Date: {correspondence.CorrespondenceDate.ToString("yyyy-MMM-dd")}"
                    + (
                        correspondence.Subject != null
                            ? $"{Environment.NewLine}Subject: {System.Web.HttpUtility.HtmlEncode(correspondence.Subject)}"
                            : string.Empty
                    )
                    + (
                        correspondence.Body != null
                            ? $"{Environment.NewLine}Body: {System.Web.HttpUtility.HtmlEncode(correspondence.Body)}"
                            : string.Empty
                    )
                    + (
                        correspondence.SysRef != null
                            ? $"{Environment.NewLine}System Ref: {System.Web.HttpUtility.HtmlEncode(correspondence.SysRef)}"
                            : string.Empty
                    )
                    + (
                        correspondence.CorrespondenceTypeFK.HasValue
                            ? $"{Environment.NewLine}Correspondence Type FK: {correspondence.CorrespondenceTypeFK.Value.ToString("#,0")}"
                            : string.Empty
                    )
                    + (
                        correspondence.ContactMethodFK.HasValue
                            ? $"{Environment.NewLine}Contact Method FK: {correspondence.ContactMethodFK.Value.ToString("#,0")}"
                            : string.Empty
                    )
                    + (
                        correspondence.Phone != null
                            ? $"{Environment.NewLine}Phone: {System.Web.HttpUtility.HtmlEncode(correspondence.Phone)}"
                            : string.Empty
                    )
                    + (
                        correspondence.URL != null
                            ? $"{Environment.NewLine}URL: {System.Web.HttpUtility.HtmlEncode(correspondence.URL)}"
                            : string.Empty
                    );
                // The first fetch only checks whether any rows exist; the rows are fetched again
                // before the loop.
                ICollection<CorrespondenceAttachment> correspondenceAttachments =
                    await correspondence.CorrespondenceAttachmentCorrespondenceFKs(
                        "FileName Ascending"
                    );
                if (correspondenceAttachments.Any())
                {
                    correspondenceAttachments = null;
                    // The virtual folder ~/CorrespondenceAttachments/{clientName}/{EntryID} is
                    // mapped to disk. If it is missing, the body gets no Attachments heading even
                    // when rows exist.
                    var baseDir = System.Web.HttpContext.Current.Server.MapPath(
                        $"~/CorrespondenceAttachments/{clientName}/{correspondence.EntryID}"
                    );
                    if (System.IO.Directory.Exists(baseDir))
                    {
                        // Because the body has no trailing newline, the heading follows the last
                        // field line directly, with no blank line between them.
                        body = body + $"{Environment.NewLine}Attachments:";
                        var root = System.Web.HttpContext.Current.Server.MapPath("~/");
                        var baseUrl =
                            $"{System.Web.HttpContext.Current.Request.Url.Scheme}://{System.Web.HttpContext.Current.Request.Url.Authority}/";
                        var path = baseDir.Replace(root, baseUrl).Replace("\\", "/");
                        correspondenceAttachments = await correspondence.CorrespondenceAttachmentCorrespondenceFKs(
                            "FileName Ascending"
                        );
                        foreach (var item in correspondenceAttachments)
                        {
                            if (item == null)
                                continue;
                            // Rows whose file is not on disk are skipped, so only files that can
                            // actually be found get a link.
                            if (
                                !System.IO.File.Exists(
                                    System.IO.Path.Combine(baseDir, item.Filename)
                                )
                            )
                                continue;
                            // Spaces encoded as "+" by UrlEncode become %20, while a literal "+"
                            // stays %2B. For example, "reply 2.docx" becomes "reply%202.docx".
                            var url =
                                $"{path}/{System.Web.HttpUtility.UrlEncode(item.Filename).Replace("+", "%20")}";
                            body = body + $"{Environment.NewLine}<a href=\"{url}\">{url}</a>";
                            url = null;
                        }
                        correspondenceAttachments = null;
                        root = null;
                        baseUrl = null;
                        path = null;
                    }
                    baseDir = null;
                }
                var userEmail = email;
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                // The second address comes from CommonBusinessLogic.GetUserEmail. The subject uses
                // the upper-cased client name, which throws if clientName is null.
                await MyCode.Utils.SendMail(
                    userEmail,
                    adminEmail,
                    string.Empty,
                    string.Empty,
                    body,
                    $"{clientName.ToUpper()}: Correspondence Notification",
                    true,
                    string.Empty,
                    new string[] { }
                );

                userEmail = null;
                adminEmail = null;
                body = null;
            }
            // The SMS carries only the client name and a fixed label, none of the record fields,
            // and it is sent even when no email went out.
            if (sms != string.Empty)
            {
                await MyCode.Utils.SendSMS(
                    sms,
                    $"{clientName} : Correspondence Notification",
                    string.Empty,
                    "320",
                    string.Empty,
                    string.Empty
                );
            }
        }
    }
}
