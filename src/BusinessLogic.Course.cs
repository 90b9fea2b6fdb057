/*
 * Post-save hooks for courses, course attachments, attachment types and course attendance
 * attachments, written as overloads of ValidatePostAfter and NotifyAfterPost on the partial
 * BusinessLogic class. Among the validation hooks, only the Course one does any work: it checks
 * the organising customer. Each notify hook gets the saved row's email and SMS recipients from
 * Utils.GetEmailSmsAddress. It then handles the two channels separately, and an empty string turns
 * a channel off. Course and attachment-type mails are built here. The two attachment hooks pass
 * their mail on to the parent record's notify hook.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The Create, Edit and Delete branches are empty, so every action ends in the same
        /// ValidateCustomer call on CorporateOrganisedBy. Any exception from that call reaches the
        /// caller of this hook.
        /// </summary>
        public static async Task ValidatePostAfter(Course Course, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create)
            {
            }
            if (crudAction == Utils.CrudAction.Edit)
            {
            }
            if (crudAction == Utils.CrudAction.Delete)
            {
            }
            await CommonBusinessLogic.ValidateCustomer(Course.CorporateOrganisedBy, false, false);
        }

        /// <summary>
        /// Builds the mail body line by line with Environment.NewLine. When the course folder
        /// exists on disk, it also appends HTML anchors for attachment files. The whole body is
        /// sent to the addresses found for this course row.
        /// </summary>
        public static async Task NotifyAfterPost(Course Course, Utils.CrudAction crudAction, string NotifyUserFullNames, bool EmailAttachments)
        {
            string ClientName = Utils.GetClientName();
            string ToEmailAddresses = "";
            string ToSmsNumbers = "";
            (ToEmailAddresses, ToSmsNumbers) = await Utils.GetEmailSmsAddress(Course._TableName, Course.EntryID, ToEmailAddresses, ToSmsNumbers);
            // GetEmailSmsAddress starts from empty strings, and an empty result means there are no
            // email recipients. In that case the mail branch is skipped, but an SMS may still go
            // out below.
            if (ToEmailAddresses != "")
            {
                string MessageBody = "Dear Sir/Madam" + Environment.NewLine + Environment.NewLine;
                MessageBody = MessageBody + "Record ID: " + Course.EntryID.ToString() + "." + Environment.NewLine;
                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy. Any other
                // action value adds no line here.
                if (crudAction == Utils.CrudAction.Create) MessageBody = MessageBody + "Created" + " record " + Course.CreatedBy.ToString() + "." + Environment.NewLine;
                if (crudAction == Utils.CrudAction.Edit) MessageBody = MessageBody + "Updated" + " record " + Course.UpdatedBy.ToString() + "." + Environment.NewLine;
                if (crudAction == Utils.CrudAction.Delete) MessageBody = MessageBody + "Deleted" + " record " + Course.UpdatedBy.ToString() + "." + Environment.NewLine;

                MessageBody = MessageBody + "Course Name: " + Course.CourseName + "." + Environment.NewLine;
                MessageBody = MessageBody + "Organised By: " + Course.OrganisedBy.ToString() + "." + Environment.NewLine;
                if (Course.TargetGroupFK.HasValue)
                {
                    // The "N0" format adds group separators and no decimals. For example, a value
                    // of 1234 prints as "1,234" under a culture that groups with commas.
                    MessageBody = MessageBody + "Target Group: " + Course.TargetGroupFK.Value.ToString("N0") + "." + Environment.NewLine;
                }
                // Prints the raw key, a slash, and the name from the FrequencyFrequencyFK
                // navigation, as in "Frequency: 3/<name>.". This reads the navigation's name
                // whenever the key has a value.
                if (Course.FrequencyFK.HasValue) MessageBody = MessageBody + "Frequency: " + Course.FrequencyFK.ToString() + "/" + Course.FrequencyFrequencyFK.FrequencyName + "." + Environment.NewLine;
                // Only a null SysRef is left out; an empty string still prints the label.
                if (Course.SysRef != null) MessageBody = MessageBody + "Sys Ref.: " + Course.SysRef + "." + Environment.NewLine;

                // The result is used only to decide whether to look for files on disk. The list is
                // fetched again inside the loop below.
                var FileAttachments = await Course.CourseAttachmentCourseFKs("ALL");
                if (FileAttachments.Any())
                {
                     // The folder is AppFiles under the client name and then the course EntryID.
                     // If that folder does not exist, no link section is added, even when
                     // attachment rows exist.
                     FileAttachments = null; string _AttachmentsDir = HttpContext.Current.Server.MapPath("~\\AppFiles\\" + ClientName + "/" + Course.EntryID.ToString()); if (System.IO.Directory.Exists(_AttachmentsDir))
                    {
                        // The public link is built by swapping the physical AppFiles root for the
                        // request's scheme, authority and /AppFiles, then turning backslashes into forward
                        // slashes, so each link follows the on-disk folder layout under AppFiles.
                        MessageBody += Environment.NewLine; string _AppFilesDir = System.Web.HttpContext.Current.Server.MapPath("~/AppFiles"); string ThisPgPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + @"/AppFiles"; string WebFilesDir = _AttachmentsDir.Replace(_AppFilesDir, ThisPgPath).Replace(@"\", "/"); 
                        // Rows that are null, or whose Filename has no matching file in the
                        // folder, are skipped. This way only files that are present get links.
                        // UrlEncode writes spaces as "+", and the Replace turns them into "%20".
                        // For example, "My File.pdf" becomes "My%20File.pdf". A literal plus sign
                        // is already encoded as "%2B", so it is not touched.
                        foreach (var it in (await Course.CourseAttachmentCourseFKs("ALL"))) { if (it == null || !System.IO.File.Exists(Path.Combine(_AttachmentsDir, it.Filename))) continue; string funcFileUrl = WebFilesDir + "/" + HttpUtility.UrlEncode(it.Filename).Replace(@"+", "%20"); 
                            // Each link is an anchor that opens in a new tab, followed by a line
                            // break tag. The URL is used both as the target and as the visible
                            // text.
                            MessageBody = MessageBody + "<a href = '" + funcFileUrl + "' target='_blank'>" + funcFileUrl + "</a>" + "<br />"; funcFileUrl = null;
                        }
                     _AppFilesDir = null; ThisPgPath = null; WebFilesDir = null; }
                    _AttachmentsDir = null;
                }
                string funcToEmailAddresses = ToEmailAddresses;

                string funcMessageBody = MessageBody;
                // Sends to the looked-up addresses, with the current user's email from
                // GetUserEmail as the second argument. The title text carries the client name in
                // upper case.
                await ErpWeb.Services.MyCode.Utils.SendMail(funcToEmailAddresses, await CommonBusinessLogic.GetUserEmail(), "", "", funcMessageBody, "ERP 2022 @ " + ClientName.ToUpper() + " : A Course has been modified", true, "", new string[] { }); 
                funcToEmailAddresses = null; funcMessageBody = null;
                ToEmailAddresses = null; MessageBody = null;
            }

            // Runs whether or not the mail was sent. The SMS holds only fixed text and the client
            // name, with no record details.
            if (ToSmsNumbers != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(ToSmsNumbers, "DY@" + ClientName + ": Course that requires your attention has been modified", "", "MOBILE", "", "");
            }
            ClientName = null;
            ToSmsNumbers = null;
        }

        /// <summary>
        /// Every branch is empty, so this hook has no effect for any action.
        /// </summary>
        public static async Task ValidatePostAfter(CourseAttachment CourseAttachment, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { } //Created
            if (crudAction == Utils.CrudAction.Edit) { } //Updated
            if (crudAction == Utils.CrudAction.Delete) { } //Deleted
        }

        /// <summary>
        /// Does not build its own mail. Its email recipients decide only whether the parent
        /// course's notify hook runs.
        /// </summary>
        public static async Task NotifyAfterPost(CourseAttachment CourseAttachment, Utils.CrudAction crudAction, string NotifyUserFullNames, bool EmailAttachments)
        {
            string ClientName = Utils.GetClientName();
            string ToEmailAddresses = "";
            string ToSmsNumbers = "";
            (ToEmailAddresses, ToSmsNumbers) = await Utils.GetEmailSmsAddress(CourseAttachment._TableName, CourseAttachment.EntryID, ToEmailAddresses, ToSmsNumbers);
            if (ToEmailAddresses != "")
            {
                // A CourseFK of zero or less skips the parent notification. The parent hook looks
                // up its own recipients from the course row, so the mail goes to the course's
                // recipients, and the course's SMS may go out as well.
                if (CourseAttachment.CourseFK > 0)
                {
                    await NotifyAfterPost(CourseAttachment.CourseCourseFK, crudAction, NotifyUserFullNames, EmailAttachments);
                }
            }

            // This SMS goes to the attachment row's own numbers and is sent as well as any SMS
            // from the parent course hook.
            if (ToSmsNumbers != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(ToSmsNumbers, "DY@" + ClientName + ": Course Attachment that requires your attention has been modified", "", "MOBILE", "", "");
            }
            ClientName = null;
            ToSmsNumbers = null;
        }

        /// <summary>
        /// Every branch is empty, so this hook has no effect for any action.
        /// </summary>
        public static async Task ValidatePostAfter(CourseAttachmentType CourseAttachmentType, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { } //Created
            if (crudAction == Utils.CrudAction.Edit) { } //Updated
            if (crudAction == Utils.CrudAction.Delete) { } //Deleted
        }

        /// <summary>
        /// Sends a plain mail with the type's name and IsRequired flag. A boolean prints as "True"
        /// or "False". No attachment links are added for this record.
        /// </summary>
        public static async Task NotifyAfterPost(CourseAttachmentType CourseAttachmentType, Utils.CrudAction crudAction, string NotifyUserFullNames, bool EmailAttachments)
        {
            string ClientName = Utils.GetClientName();
            string ToEmailAddresses = "";
            string ToSmsNumbers = "";
            (ToEmailAddresses, ToSmsNumbers) = await Utils.GetEmailSmsAddress(CourseAttachmentType._TableName, CourseAttachmentType.EntryID, ToEmailAddresses, ToSmsNumbers);
            if (ToEmailAddresses != "")
            {
                string MessageBody = "Dear Sir/Madam" + Environment.NewLine + Environment.NewLine;
                MessageBody = MessageBody + "Record ID: " + CourseAttachmentType.EntryID.ToString() + "." + Environment.NewLine;
                if (crudAction == Utils.CrudAction.Create) MessageBody = MessageBody + "Created" + " record " + CourseAttachmentType.CreatedBy.ToString() + "." + Environment.NewLine;
                if (crudAction == Utils.CrudAction.Edit) MessageBody = MessageBody + "Updated" + " record " + CourseAttachmentType.UpdatedBy.ToString() + "." + Environment.NewLine;
                if (crudAction == Utils.CrudAction.Delete) MessageBody = MessageBody + "Deleted" + " record " + CourseAttachmentType.UpdatedBy.ToString() + "." + Environment.NewLine;

                MessageBody = MessageBody + "Course Attachment Type Name: " + CourseAttachmentType.CourseAttachmentTypeName + "." + Environment.NewLine;
                MessageBody = MessageBody + "Is Required: " + CourseAttachmentType.IsRequired.ToString() + "." + Environment.NewLine;
                string funcToEmailAddresses = ToEmailAddresses;

                string funcMessageBody = MessageBody;
                await ErpWeb.Services.MyCode.Utils.SendMail(funcToEmailAddresses, await CommonBusinessLogic.GetUserEmail(), "", "", funcMessageBody, "ERP 2022 @ " + ClientName.ToUpper() + " : A Course Attachment Type has been modified", true, "", new string[] { }); 
                funcToEmailAddresses = null; funcMessageBody = null;
                ToEmailAddresses = null; MessageBody = null;
            }

            if (ToSmsNumbers != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(ToSmsNumbers, "DY@" + ClientName + ": Course Attachment Type that requires your attention has been modified", "", "MOBILE", "", "");
            }
            ClientName = null;
            ToSmsNumbers = null;
        }

        /// <summary>
        /// Every branch is empty, so this hook has no effect for any action.
        /// </summary>
        public static async Task ValidatePostAfter(CourseAttendanceAttachment CourseAttendanceAttachment, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { } //Created
            if (crudAction == Utils.CrudAction.Edit) { } //Updated
            if (crudAction == Utils.CrudAction.Delete) { } //Deleted
        }

        /// <summary>
        /// Works like the course attachment hook, but passes the mail on to the NotifyAfterPost
        /// overload for the record in CourseAttendanceCourseAttendanceFK.
        /// </summary>
        public static async Task NotifyAfterPost(CourseAttendanceAttachment CourseAttendanceAttachment, Utils.CrudAction crudAction, string NotifyUserFullNames, bool EmailAttachments)
        {
            string ClientName = Utils.GetClientName();
            string ToEmailAddresses = "";
            string ToSmsNumbers = "";
            (ToEmailAddresses, ToSmsNumbers) = await Utils.GetEmailSmsAddress(CourseAttendanceAttachment._TableName, CourseAttendanceAttachment.EntryID, ToEmailAddresses, ToSmsNumbers);
            if (ToEmailAddresses != "")
            {
                // A CourseAttendanceFK of zero or less skips the parent notification. The
                // attachment's own SMS below is still sent if it has numbers.
                if (CourseAttendanceAttachment.CourseAttendanceFK > 0)
                {
                    await NotifyAfterPost(CourseAttendanceAttachment.CourseAttendanceCourseAttendanceFK, crudAction, NotifyUserFullNames, EmailAttachments);
                }
            }

            if (ToSmsNumbers != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(ToSmsNumbers, "DY@" + ClientName + ": Course Attendance Attachment that requires your attention has been modified", "", "MOBILE", "", "");
            }
            ClientName = null;
            ToSmsNumbers = null;
        }

        /// <summary>
        /// Every branch is empty, so this hook has no effect for any action.
        /// </summary>
        public static async Task ValidatePostAfter(CourseAttendanceAttachmentType CourseAttendanceAttachmentType, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { } //Created
            if (crudAction == Utils.CrudAction.Edit) { } //Updated
            if (crudAction == Utils.CrudAction.Delete) { } //Deleted
        }
    }
}
