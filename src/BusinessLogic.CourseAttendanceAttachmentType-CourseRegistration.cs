/*
 * Runs per-entity save hooks for four course records: attachment types, attendances, proceedings
 * and registrations. Before-save hooks check the linked customer records through
 * CommonBusinessLogic.ValidateCustomer. After-save overloads of
 * RecordTimelineAfterSaveChangesCommon, chosen by entity type, look up notification addresses for
 * the record's table and EntryID. They mail an HTML summary of the record's fields when an email
 * address comes back, and send a fixed SMS when a mobile number comes back. The attendance
 * overload also appends download links for attachment files found on disk under the tenant's
 * folder.
 */
using System;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Web;
using System.Web.SessionState;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.IO;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Security.Claims;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{

		public async Task CourseAttendanceAttachmentTypeBeforeSaveChangesCommon(CourseAttendanceAttachmentType CourseAttendanceAttachmentType, Utils.CrudAction action)
		{

		}

		/// <summary>
		/// Sends notifications for a saved attachment type; the email and SMS branches run
		/// independently, so one save can produce both, either, or neither.
		/// </summary>
		public async Task RecordTimelineAfterSaveChangesCommon(CourseAttendanceAttachmentType CourseAttendanceAttachmentType, Utils.CrudAction action, string Message = "", bool IsSilent = false)
		{
			var ClientName = Utils.GetClientName();
			var Email = "";
			var Mobile = "";
			(Email, Mobile) = await Utils.GetEmailSmsAddress(CourseAttendanceAttachmentType._TableName, CourseAttendanceAttachmentType.EntryID, Email, Mobile);
			if (Email != "")
			{
				var MailBody = "<html><body>";
				MailBody = MailBody + "Entry ID : " + CourseAttendanceAttachmentType.EntryID.ToString() + "<br />";
				// These three checks are separate ifs, so any other action value adds no actor
				// line; for Delete the actor shown is read from UpdatedBy.
				if (action == Utils.CrudAction.Create) MailBody = MailBody + "Created By : " + CourseAttendanceAttachmentType.CreatedBy.ToString() + "<br />";
				if (action == Utils.CrudAction.Edit) MailBody = MailBody + "Updated By : " + CourseAttendanceAttachmentType.UpdatedBy.ToString() + "<br />";
				if (action == Utils.CrudAction.Delete) MailBody = MailBody + "Deleted By : " + CourseAttendanceAttachmentType.UpdatedBy.ToString() + "<br />";
				// Free text is HTML-encoded because the body is HTML, so a name like "a<b" is sent
				// as "a&lt;b"; booleans print as "True" or "False".
				MailBody = MailBody + "Course Attendance Attachment Type Name : " + HttpUtility.HtmlEncode(CourseAttendanceAttachmentType.CourseAttendanceAttachmentTypeName) + "<br />";
				MailBody = MailBody + "Is Required : " + CourseAttendanceAttachmentType.IsRequired.ToString() + "<br />";
				var UserEmail = Email;
				// The looked-up address is the first address argument and the current user's email
				// the second; the subject upper-cases the client name, e.g. "acme" becomes "ACME",
				// while the SMS text keeps it as is.
				var MyEmailNotificationEmailAddress = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(UserEmail, MyEmailNotificationEmailAddress, "", "", MailBody, "VelvoFen CRM : " + ClientName.ToUpper() + " : Course Attendance Attachment Type Data Notification");
				UserEmail = null;
				MyEmailNotificationEmailAddress = null;
				MailBody = null;
			}
			// The SMS carries only the client name and entity label, not the record's fields.
			if (Mobile != "")
			{
				await Utils.SendSMS(Mobile, "VelvoFen CRM : " + ClientName + " : Course Attendance Attachment Type Data Notification" + "Data has been inserted or updated.", "", "+921234567890", "", "");
			}
			return;
		}

		/// <summary>
		/// The awaited call runs before the attendance is saved, so anything it raises reaches the
		/// caller of this hook.
		/// </summary>
		public async Task CourseAttendanceBeforeSaveChangesCommon(CourseAttendance CourseAttendance, Utils.CrudAction action)
        {
			await CommonBusinessLogic.ValidateCustomer(CourseAttendance.NoncorporateNoncorporateFK);
		}

		/// <summary>
		/// Works like the other overloads, and adds an Attachments section built from the
		/// attendance's related attachment records and the files on disk.
		/// </summary>
		public async Task RecordTimelineAfterSaveChangesCommon(CourseAttendance CourseAttendance, Utils.CrudAction action, string Message = "", bool IsSilent = false)
		{
			var ClientName = Utils.GetClientName();
			var Email = "";
			var Mobile = "";
			(Email, Mobile) = await Utils.GetEmailSmsAddress(CourseAttendance._TableName, CourseAttendance.EntryID, Email, Mobile);
			if (Email != "")
			{
				var MailBody = "<html><body>";
				MailBody = MailBody + "Entry ID : " + CourseAttendance.EntryID.ToString() + "<br />";
				if (action == Utils.CrudAction.Create) MailBody = MailBody + "Created By : " + CourseAttendance.CreatedBy.ToString() + "<br />";
				if (action == Utils.CrudAction.Edit) MailBody = MailBody + "Updated By : " + CourseAttendance.UpdatedBy.ToString() + "<br />";
				if (action == Utils.CrudAction.Delete) MailBody = MailBody + "Deleted By : " + CourseAttendance.UpdatedBy.ToString() + "<br />";
				MailBody = MailBody + "Course Proceedings : " + CourseAttendance.CourseProceedingsFK.ToString() + "<br />";
				MailBody = MailBody + "Noncorporate : " + CourseAttendance.NoncorporateFK.ToString() + "<br />";
				if (CourseAttendance.SysRef != null) MailBody = MailBody + "System Ref : " + HttpUtility.HtmlEncode(CourseAttendance.SysRef) + "<br />";
				MailBody = MailBody + "Is Lecturer : " + CourseAttendance.IsLecturer.ToString() + "<br />";
				// This fetch only decides whether the attachment section is attempted; the records
				// are fetched again for the loop below.
				var CourseAttendanceAttachmentCourseAttendanceFKs = await CourseAttendance.CourseAttendanceAttachmentCourseAttendanceFKs("CourseAttendanceAttachment");
				if (CourseAttendanceAttachmentCourseAttendanceFKs.Any())
				{
					CourseAttendanceAttachmentCourseAttendanceFKs = null;
					// Tenant files path, client name and EntryID form the folder, e.g. client
					// "acme" and entry 42 give TenantFilesPath + "acme/42", mapped to a physical
					// path.
					var FolderPath = HttpContext.Current.Server.MapPath(ModelCommon.TenantFilesPath + ClientName + "/" + CourseAttendance.EntryID.ToString());
					// If attachment records exist but the folder does not, no heading or links are
					// added.
					if (Directory.Exists(FolderPath))
					{
						MailBody += @"<h3>Attachments</h3>";
						var MyImagesServerPath = HttpContext.Current.Server.MapPath(ModelCommon.TenantPath);
						var MyImagesClientPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						var FolderDownloadLink = FolderPath.Replace(MyImagesServerPath, MyImagesClientPath).Replace(@"\", "/");
						var AttachmentCourseAttendanceFKs = await CourseAttendance.CourseAttendanceAttachmentCourseAttendanceFKs("CourseAttendanceAttachment");
						foreach (var CourseAttendanceAttachment in AttachmentCourseAttendanceFKs)
						{
							// Null entries and records whose file is not in the folder are
							// skipped, so every link points at a file that existed when the mail
							// was built.
							if (CourseAttendanceAttachment != null && File.Exists(Path.Combine(FolderPath, CourseAttendanceAttachment.Filename)))
							{
								// UrlEncode writes spaces as "+", which is then replaced by "%20",
								// so "my file.pdf" becomes "my%20file.pdf" as a path segment.
								var AttachmentDownloadLink = FolderDownloadLink + "/" + HttpUtility.UrlEncode(CourseAttendanceAttachment.Filename).Replace(@"+", "%20");
								// The same link is attribute-encoded inside href and HTML-encoded
								// as the visible text.
								MailBody = MailBody + @"<a href='" + HttpUtility.HtmlAttributeEncode(AttachmentDownloadLink) + @"' target='_blank'>" + HttpUtility.HtmlEncode(AttachmentDownloadLink) + @"</a><br />";
							}
						}
						MyImagesServerPath = null;
						MyImagesClientPath = null;
						FolderDownloadLink = null;
					}
					FolderPath = null;
				}
				var UserEmail = Email;
				var MyEmailNotificationEmailAddress = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(UserEmail, MyEmailNotificationEmailAddress, "", "", MailBody, "VelvoFen CRM : " + ClientName.ToUpper() + " : Course Attendance Data Notification");
				UserEmail = null;
				MyEmailNotificationEmailAddress = null;
				MailBody = null;
			}
			if (Mobile != "")
			{
				await Utils.SendSMS(Mobile, "VelvoFen CRM : " + ClientName + " : Course Attendance Data Notification" + "Data has been inserted or updated.", "", "+921234567890", "", "");
			}
			return;
		}

        public async Task CourseProceedingsBeforeSaveChangesCommon(CourseProceedings CourseProceedings, Utils.CrudAction action)
        {

		}

		/// <summary>
		/// Same flow for proceedings; the body lists the scheduling key, topic, summary and the
		/// optional reference and date.
		/// </summary>
		public async Task RecordTimelineAfterSaveChangesCommon(CourseProceedings CourseProceedings, Utils.CrudAction action, string Message = "", bool IsSilent = false)
		{
			var ClientName = Utils.GetClientName();
			var Email = "";
			var Mobile = "";
			(Email, Mobile) = await Utils.GetEmailSmsAddress(CourseProceedings._TableName, CourseProceedings.EntryID, Email, Mobile);
			if (Email != "")
			{
				var MailBody = "<html><body>";
				MailBody = MailBody + "Entry ID : " + CourseProceedings.EntryID.ToString() + "<br />";
				if (action == Utils.CrudAction.Create) MailBody = MailBody + "Created By : " + CourseProceedings.CreatedBy.ToString() + "<br />";
				if (action == Utils.CrudAction.Edit) MailBody = MailBody + "Updated By : " + CourseProceedings.UpdatedBy.ToString() + "<br />";
				if (action == Utils.CrudAction.Delete) MailBody = MailBody + "Deleted By : " + CourseProceedings.UpdatedBy.ToString() + "<br />";
				MailBody = MailBody + "Course Scheduling : " + CourseProceedings.CourseSchedulingFK.ToString() + "<br />";
				MailBody = MailBody + "Topic Name : " + HttpUtility.HtmlEncode(CourseProceedings.TopicName) + "<br />";
				MailBody = MailBody + "Summary : " + HttpUtility.HtmlEncode(CourseProceedings.Summary) + "<br />";
				if (CourseProceedings.SysRef != null) MailBody = MailBody + "System Ref : " + HttpUtility.HtmlEncode(CourseProceedings.SysRef) + "<br />";
				// Added only when a proceeding date is present, written as two-digit day,
				// two-digit month and four-digit year separated by dashes.
				if (CourseProceedings.ProceedingDate != null) MailBody = MailBody + "Proceeding Date : " + CourseProceedings.ProceedingDate?.ToString("dd-MM-yyyy") + "<br />";
				var UserEmail = Email;
				var MyEmailNotificationEmailAddress = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(UserEmail, MyEmailNotificationEmailAddress, "", "", MailBody, "VelvoFen CRM : " + ClientName.ToUpper() + " : Course Proceedings Data Notification");
				UserEmail = null;
				MyEmailNotificationEmailAddress = null;
				MailBody = null;
			}
			if (Mobile != "")
			{
				await Utils.SendSMS(Mobile, "VelvoFen CRM : " + ClientName + " : Course Proceedings Data Notification" + "Data has been inserted or updated.", "", "+921234567890", "", "");
			}
			return;
		}

        /// <summary>
        /// The corporate customer is checked only when CorporateFK is set, while the noncorporate
        /// customer is checked on every save, after the corporate one.
        /// </summary>
        public async Task CourseRegistrationBeforeSaveChangesCommon(CourseRegistration CourseRegistration, Utils.CrudAction action)
        {
			if (CourseRegistration.CorporateFK != null) await CommonBusinessLogic.ValidateCustomer(CourseRegistration.CorporateCorporateFK);
			await CommonBusinessLogic.ValidateCustomer(CourseRegistration.NoncorporateNoncorporateFK);

		}

		/// <summary>
		/// Same flow for registrations; the body lists both customer keys, attendance flag, date,
		/// status, percentage and optional reference and grade.
		/// </summary>
		public async Task RecordTimelineAfterSaveChangesCommon(CourseRegistration CourseRegistration, Utils.CrudAction action, string Message = "", bool IsSilent = false)
		{
			var ClientName = Utils.GetClientName();
			var Email = "";
			var Mobile = "";
			(Email, Mobile) = await Utils.GetEmailSmsAddress(CourseRegistration._TableName, CourseRegistration.EntryID, Email, Mobile);
			if (Email != "")
			{
				var MailBody = "<html><body>";
				MailBody = MailBody + "Entry ID : " + CourseRegistration.EntryID.ToString() + "<br />";
				if (action == Utils.CrudAction.Create) MailBody = MailBody + "Created By : " + CourseRegistration.CreatedBy.ToString() + "<br />";
				if (action == Utils.CrudAction.Edit) MailBody = MailBody + "Updated By : " + CourseRegistration.UpdatedBy.ToString() + "<br />";
				if (action == Utils.CrudAction.Delete) MailBody = MailBody + "Deleted By : " + CourseRegistration.UpdatedBy.ToString() + "<br />";
				// Unlike SysRef and Grade, both customer keys are printed without a null check.
				MailBody = MailBody + "Corporate : " + CourseRegistration.CorporateFK.ToString() + "<br />";
				MailBody = MailBody + "Noncorporate : " + CourseRegistration.NoncorporateFK.ToString() + "<br />";
				MailBody = MailBody + "Is First Attendance : " + CourseRegistration.IsFirstAttendance.ToString() + "<br />";
				if (CourseRegistration.SysRef != null) MailBody = MailBody + "System Ref : " + HttpUtility.HtmlEncode(CourseRegistration.SysRef) + "<br />";
				// The registration date is written without a null check, as two-digit day,
				// two-digit month and four-digit year.
				MailBody = MailBody + "Registration Date : " + CourseRegistration.RegistrationDate.ToString("dd-MM-yyyy") + "<br />";
				MailBody = MailBody + "Status : " + HttpUtility.HtmlEncode(CourseRegistration.Status) + "<br />";
				MailBody = MailBody + "Final Percentage : " + CourseRegistration.FinalPercentage.ToString() + "<br />";
				// Grade is added only when set; Status above is always written, HTML-encoded.
				if (CourseRegistration.Grade != null) MailBody = MailBody + "Grade : " + HttpUtility.HtmlEncode(CourseRegistration.Grade) + "<br />";
				var UserEmail = Email;
				var MyEmailNotificationEmailAddress = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(UserEmail, MyEmailNotificationEmailAddress, "", "", MailBody, "VelvoFen CRM : " + ClientName.ToUpper() + " : Course Registration Data Notification");
				UserEmail = null;
				MyEmailNotificationEmailAddress = null;
				MailBody = null;
			}
			// As in the other overloads, the SMS is sent whenever a mobile number was returned,
			// whether or not an email went out.
			if (Mobile != "")
			{
				await Utils.SendSMS(Mobile, "VelvoFen CRM : " + ClientName + " : Course Registration Data Notification" + "Data has been inserted or updated.", "", "+921234567890", "", "");
			}
			return;
		}
	}
}
