/*
 * Sends the notification for a meeting record. Recipients are looked up by table name and entry
 * ID. An HTML email with the meeting's details, attendance counts and attachment links is sent
 * only when addresses were found and the Comment flag is true. With Comment false no email goes
 * out, yet the SMS is still sent when phone numbers exist. Attachment links are built from the
 * current request's scheme and host, so a live HttpContext is required.
 */
using System.IO;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task SendMeetingNotification(Meeting Meeting, Utils.CrudAction Action, string FAMCode, bool Comment)
        {
            string clientCode = Utils.GetClientName();
            string sEmailAddress = "";
            string sSmsNumbers = "";

            // get all email addresses associated to table and record
            (sEmailAddress, sSmsNumbers) = await Utils.GetEmailSmsAddress(Meeting._TableName, Meeting.EntryID, sEmailAddress, sSmsNumbers);
            if (sEmailAddress != "")
            {
                // The body starts empty, and the header text is added only for a create action, so
                // edits and deletes begin with their audit line.
                string sBody = "";
                // Everything up to SendMail sits inside this check, so Comment decides whether any
                // email is sent.
                if (Comment == true)
                {
                    if (Action == Utils.CrudAction.Create)
                        sBody = Resources.Header1 + Meeting.EntryID.ToString() + Resources.ACommentsHeaderP1;

                    // Each line ends with a line break taken from the verbatim string; edit and
                    // delete both report UpdatedBy.
                    if (Action == Utils.CrudAction.Create)
                        sBody += @"<b>Created By:</b> " + Meeting.CreatedBy.ToString() + @"
";
                    if (Action == Utils.CrudAction.Edit)
                        sBody += @"<b>Updated By:</b> " + Meeting.UpdatedBy.ToString() + @"
";
                    if (Action == Utils.CrudAction.Delete)
                        sBody += @"<b>Deleted By:</b> " + Meeting.UpdatedBy.ToString() + @"
";
                    sBody += @"<b>Bill for " + Resources.SharedStreet + ":</b> " + Meeting.BilledPropertyFK.ToString() + @"
";
                    // MeetingDate and Venue are always written, and Venue is HTML-encoded because
                    // the body is HTML.
                    sBody += @"<b>Meeting Date: </b> " + Meeting.MeetingDate.ToString("dd MMM yyyy") + @"
";
                    sBody += @"<b>Venue: </b> " + HttpUtility.HtmlEncode(Meeting.Venue) + @"
";
                    // The counts of invited members, present members and proxies each appear only
                    // when they have a value.
                    if (Meeting.Nos.HasValue)
                        sBody += @"<b>Number of Members Invited: </b> " + Meeting.Nos.Value.ToString() + @"
";
                    if (Meeting.Attendees.HasValue)
                        sBody += @"<b>Number of Members Present: </b> " + Meeting.Attendees.Value.ToString() + @"
";
                    if (Meeting.Proxies.HasValue)
                        sBody += @"<b>Number of Proxies: </b> " + Meeting.Proxies.Value.ToString() + @"
";
                    // Valid is printed through its nullable value, giving True or False.
                    if (Meeting.Valid.HasValue)
                        sBody += @"<b>Is Quorate: </b> " + Meeting.Valid + @"
";
                    if (Meeting.SysRef != null)
                        sBody += @"<b>Process: </b> " + HttpUtility.HtmlEncode(Meeting.SysRef) + @"
";
                    var attachments = await Meeting.MeetingAttachmentMeetingFKs("");

                    // The table header is appended as soon as attachment rows exist, before
                    // checking whether their upload folder exists.
                    if (attachments.Any())

                    {
                        // we have attachments
                        sBody += @"<br><table class=""r8"">
<thead class=""r8"">
<tr class=""r8"">
<th>Attachment/Document</th>
<th>Type</th>
</tr>
</thead>
<tbody class=""r8"">
";
                        // Meeting files sit in a MeetingAttachments subfolder of the client's
                        // upload area, keyed by entry ID.
                        string sUploadPath = HttpContext.Current.Server.MapPath("~/Scripts/JSTree/jQuery-FileTree-master/Uploads/" + clientCode + @"/MeetingAttachments/" + Meeting.EntryID.ToString());
                        if (Directory.Exists(sUploadPath))
                        {
                            // we have uploaded files
                            string sBasePath = HttpContext.Current.Server.MapPath("~");
                            string sHostName = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";
                            // Replacing the physical root with the scheme, host and a slash turns
                            // the folder path into a URL, with backslashes changed to slashes.
                            string sServerPath = sUploadPath.Replace(sBasePath, sHostName).Replace(@"\", @"/");
                            var attachmentsResult = await Meeting.MeetingAttachmentMeetingFKs("");
                            foreach (MeetingAttachment attachment in attachmentsResult)
                            {
                                if (attachment != null)
                                {
                                    // Only rows whose file exists on disk get a link; spaces that
                                    // UrlEncode turns into plus signs are rewritten as %20.
                                    if (File.Exists(Path.Combine(sUploadPath, attachment.Filename)))
                                    {
                                        // found file - include it in email notification
                                        string sFullFilePath = sServerPath + @"/" + HttpUtility.UrlEncode(attachment.Filename).Replace(@"+", @"%20");
                                        sBody += @"<tr class=""r8"">
<td class=""r8"">
<a href=""" + sFullFilePath + @""" target=""_blank"">" + sFullFilePath + @"</a>
</td>
<td class=""r8"">
<i>Ellelio Attachment</i>
</td>
</tr>
";
                                    }
                                }
                            }
                            // The table is closed only inside the folder check.
                            sBody += @"
</tbody>
</table>";
                        }
                    }
                    // The subject joins Header1, the upper-cased client code, the meeting subject
                    // text, this SMS number string and Header2.
                    string sSubject = sSmsNumbers;
                    string email2 = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(sEmailAddress, email2, "", "", sBody, Resources.Header1 + clientCode.ToUpper() + Resources.MeetingEmailSubject + sSubject + Resources.Header2, true, "", new string[] { });
                }
            }

            // This runs whether or not Comment allowed the email.
            if (sSmsNumbers != "")
            {
                await Utils.SendSMS(sSmsNumbers, Resources.MeetingSmsMessage + clientCode + Resources.SmsGreetings, "", Resources.MeetingFollowUpLink, "", "");
            }
        }
    }
}
